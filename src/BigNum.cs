/*
 * Holds an amount as a double and turns it to and from short text in which a unit suffix stands
 * for a power of 1000: K to T, then two letters from aa on. Parsing rewrites the suffix as an E
 * exponent for double.Parse. Formatting rounds to a digit count in scientific notation, then
 * places the point by the exponent modulo 3. Arithmetic and comparisons act on the raw doubles.
 */
using System;
using System.Globalization;

/// <summary>
/// Large amount held as a double. Text form: plain below 1000, then K, M, B, T, aa..az, ba..bz, each step x1000.
/// </summary>
public class BigNum
{
    const string shortUnits = "KMBT";

    double value;

    public BigNum(string text)
    {
        int unitStart = text.Length;
        // Walks back over trailing letters, so in "1.5aa" the unit is "aa" and unitStart is 3.
        while (unitStart > 0 && char.IsLetter(text[unitStart - 1]))
        {
            unitStart--;
        }
        int unitIndex = UnitIndex(text.Substring(unitStart));
        string number = text;
        if (unitIndex != 0)
        {
            // Unit index n means 1000^n, so "1.5aa" (index 5) becomes "1.5E15".
            number = text.Substring(0, unitStart) + "E" + (unitIndex * 3);
        }
        value = double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    public BigNum(int number)
    {
        value = number;
    }

    public BigNum(float number)
    {
        value = number;
    }

    BigNum(double number)
    {
        value = number;
    }

    public float bigNumValue
    {
        get { return (float)value; }
    }

    public static implicit operator BigNum(int number) { return new BigNum(number); }

    public static BigNum operator +(BigNum left, BigNum right) { return new BigNum(left.value + right.value); }
    public static BigNum operator -(BigNum left, BigNum right) { return new BigNum(left.value - right.value); }
    public static BigNum operator *(BigNum left, BigNum right) { return new BigNum(left.value * right.value); }
    public static BigNum operator *(BigNum left, float right) { return new BigNum(left.value * right); }
    public static BigNum operator *(BigNum left, int right) { return new BigNum(left.value * right); }
    public static BigNum operator /(BigNum left, BigNum right) { return new BigNum(left.value / right.value); }
    public static BigNum operator /(BigNum left, float right) { return new BigNum(left.value / right); }
    public static bool operator <(BigNum left, BigNum right) { return left.value < right.value; }
    public static bool operator >(BigNum left, BigNum right) { return left.value > right.value; }
    public static bool operator <=(BigNum left, BigNum right) { return left.value <= right.value; }
    public static bool operator >=(BigNum left, BigNum right) { return left.value >= right.value; }

    // 3 significant digits, e.g. "8.51aa", "121aa"
    public string GetStringForShow()
    {
        return Format(3);
    }

    public string GetString()
    {
        return Format(5);
    }

    // Shortest form that parses back to the same value
    public string GetRealString()
    {
        int digits = 1;
        // Adds digits until rounding gives the exact double back; 17 significant digits suffice
        // for any double, so the loop stops there.
        while (digits < 17 && Rounded(digits) != value)
        {
            digits++;
        }
        return Format(digits);
    }

    double Rounded(int digits)
    {
        string scientific = value.ToString("E" + (digits - 1), CultureInfo.InvariantCulture);
        return double.Parse(scientific, CultureInfo.InvariantCulture);
    }

    string Format(int digits)
    {
        if (value < 0)
        {
            // Formats the magnitude and puts the sign in front.
            return "-" + new BigNum(-value).Format(digits);
        }
        string scientific = value.ToString("E" + (digits - 1), CultureInfo.InvariantCulture);
        int exponent = int.Parse(scientific.Substring(scientific.IndexOf('E') + 1), CultureInfo.InvariantCulture);
        // Chosen after rounding, so 999.6 at 3 digits becomes 1.00E+003 and shows as "1K", not
        // "1000".
        if (exponent < 3)
        {
            double plain = double.Parse(scientific, CultureInfo.InvariantCulture);
            return plain.ToString("R", CultureInfo.InvariantCulture);
        }
        // Mantissa digits without the point, padded to 3 so up to three whole digits always exist;
        // 8.51e15 gives "851", exponent 15, one whole digit, "8.51aa".
        string significant = (scientific.Substring(0, 1) + scientific.Substring(2, digits - 1)).PadRight(3, '0');
        // Digits before the point: exponent 5 gives 3, as in "121K".
        int wholeDigits = exponent % 3 + 1;
        string text = significant.Substring(0, wholeDigits);
        string fraction = significant.Substring(wholeDigits).TrimEnd('0');
        if (fraction.Length > 0)
        {
            text += "." + fraction;
        }
        return text + UnitName(exponent / 3);
    }

    // 0 for no unit (an unknown single letter too), 1 to 4 for K, M, B, T, 5 on for aa, ab, ...
    static int UnitIndex(string unit)
    {
        if (unit.Length == 0)
        {
            return 0;
        }
        if (unit.Length == 1)
        {
            return shortUnits.IndexOf(unit) + 1;
        }
        // Two letters count in base 26 from aa = 5, so ab = 6 and ba = 31.
        return 5 + (unit[0] - 'a') * 26 + (unit[1] - 'a');
    }

    static string UnitName(int unitIndex)
    {
        if (unitIndex < 5)
        {
            return shortUnits[unitIndex - 1].ToString();
        }
        // Inverse of UnitIndex; the index here is always 1 or more, since Format reaches this only
        // for exponents of 3 or more.
        char first = (char)('a' + (unitIndex - 5) / 26);
        char second = (char)('a' + (unitIndex - 5) % 26);
        return first.ToString() + second;
    }
}
