using System;
using System.Globalization;

/// <summary>
/// Large amount held as a double. Text form: plain below 1000, then K, M, B, T, aa..az, ba..bz, each step x1000.
/// </summary>
public class BigNum
{
	double value;

	public BigNum(string s)
	{
		int i = s.Length;
		while (i > 0 && char.IsLetter(s[i - 1])) i--;
		string u = s.Substring(i);
		int n = u.Length == 0 ? 0 : u.Length == 1 ? "KMBT".IndexOf(u) + 1 : 5 + (u[0] - 'a') * 26 + (u[1] - 'a');
		value = double.Parse(n == 0 ? s : s.Substring(0, i) + "E" + (n * 3), NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	public BigNum(int v)
	{
		value = v;
	}

	public BigNum(float v)
	{
		value = v;
	}

	BigNum(double v)
	{
		value = v;
	}

	public float bigNumValue
	{
		get { return (float)value; }
	}

	public static implicit operator BigNum(int v) { return new BigNum(v); }

	public static BigNum operator +(BigNum a, BigNum b) { return new BigNum(a.value + b.value); }
	public static BigNum operator -(BigNum a, BigNum b) { return new BigNum(a.value - b.value); }
	public static BigNum operator *(BigNum a, BigNum b) { return new BigNum(a.value * b.value); }
	public static BigNum operator *(BigNum a, float b) { return new BigNum(a.value * b); }
	public static BigNum operator *(BigNum a, int b) { return new BigNum(a.value * b); }
	public static BigNum operator /(BigNum a, BigNum b) { return new BigNum(a.value / b.value); }
	public static BigNum operator /(BigNum a, float b) { return new BigNum(a.value / b); }
	public static bool operator <(BigNum a, BigNum b) { return a.value < b.value; }
	public static bool operator >(BigNum a, BigNum b) { return a.value > b.value; }
	public static bool operator <=(BigNum a, BigNum b) { return a.value <= b.value; }
	public static bool operator >=(BigNum a, BigNum b) { return a.value >= b.value; }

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
		int d = 1;
		while (d < 17 && double.Parse(value.ToString("E" + (d - 1), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) != value) d++;
		return Format(d);
	}

	string Format(int digits)
	{
		if (value < 0) return "-" + new BigNum(-value).Format(digits);
		string s = value.ToString("E" + (digits - 1), CultureInfo.InvariantCulture);
		int e = int.Parse(s.Substring(s.IndexOf('E') + 1), CultureInfo.InvariantCulture);
		if (e < 3) return double.Parse(s, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
		string d = (s.Substring(0, 1) + s.Substring(2, digits - 1)).PadRight(3, '0');
		int n = e / 3, k = e % 3 + 1;
		string f = d.Substring(k).TrimEnd('0');
		string u = n < 5 ? "KMBT"[n - 1].ToString() : "" + (char)('a' + (n - 5) / 26) + (char)('a' + (n - 5) % 26);
		return d.Substring(0, k) + (f.Length > 0 ? "." + f : "") + u;
	}
}
