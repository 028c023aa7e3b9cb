/*
 * Loads the game's tab-separated tables from Resources into static string arrays and also writes
 * derived tables out as text files. Each loader reads a TextAsset's bytes, XORs them with a fixed
 * repeating key in GetEncryptString, splits the text on newlines and tabs, and fills its array by
 * line index. GetLayerData runs every loader once and uses a flag to skip later calls. Apart from
 * the research list, the writers read these same arrays, so the matching loader must run first.
 * Their output is plain text under Application.dataPath and is not passed through the key.
 */
using UnityEngine;
using System.IO;

public class DataUtil
{
    /// <summary>
    /// Indexed [level-1, row, field] for 30 levels of 800 rows. GetLayerData drops each line's
    /// first and last fields, so field 0 here is the file's second column.
    /// </summary>
    public static string[,,] levelData = new string[30, 800, 6];
    /// <summary>
    /// Same field-shifting layout as levelData. GetElevator10_100OpenData sums column 0 of these
    /// rows.
    /// </summary>
    public static string[,] elevatorData = new string[2400, 5];
    /// <summary>
    /// Same field-shifting layout as levelData, filled by GetWarehouseData.
    /// </summary>
    public static string[,] warehouseData = new string[2400, 6];
    /// <summary>
    /// Holds 269 rows of two fields, read as they are. WriteMangerData fills gaps in column 0 from
    /// row 90 on.
    /// </summary>
    public static string[,] managerData = new string[269, 2];

    /// <summary>
    /// Indexed [level-1, row, 0 or 1], holding the 10-row and 100-row window sums that
    /// GenStore10_100OpenData writes into the N_open files.
    /// </summary>
    public static string[,,] levelOpenData = new string[30, 800, 2];

    /// <summary>
    /// Writes managerData back out as tab-separated text. Rows 0–89 are copied as they are, with a
    /// tab after each field.
    /// </summary>
    public static void WriteMangerData()
    {
        string path = Application.dataPath + "/Resources/DataNew/managers.txt";
        StreamWriter sw = new StreamWriter(path);

        for (int i = 0; i < 90; i++)
        {
            for (int j = 0; j < 2; j++)
            {
                sw.Write(managerData[i, j]);
                sw.Write("\t");
            }
            sw.Write("\n");
        }

        // From row 90 on, a column-0 value shorter than three characters counts as a gap and
        // becomes the previous row's value times 8. The result is stored back into managerData, so
        // consecutive gaps compound: if rows 90 and 91 are both gaps, row 91 becomes row 89 × 64.
        for (int i = 90; i < 269; i++)
        {
            if (managerData[i, 0].Length < 3)
            {
                BigNum preV = new BigNum(managerData[i - 1, 0]);
                managerData[i, 0] = (preV * 8).GetStringForShow();
            }

            // These rows end without a trailing tab, unlike rows 0–89.
            sw.Write(managerData[i, 0]);
            sw.Write("\t");
            sw.Write(managerData[i, 1]);
            sw.Write("\n");
        }

        sw.Close();
    }

    public static void GetManagerData()
    {
        // Expects at least 269 lines, each with at least two tab-separated fields; anything
        // shorter throws IndexOutOfRangeException.
        TextAsset fileManagers = (TextAsset)Resources.Load("DataEn/managers");
        string fileTemp = new string(GetEncryptString(fileManagers.bytes));
        // Carriage returns are stripped so that CRLF line endings do not leave \r at the end of
        // the second field.
        fileTemp = fileTemp.Replace("\r", string.Empty);
        string[] lines = fileTemp.Split('\n');

        for (int i = 0; i < 269; i++)
        {
            string[] rows = lines[i].Split('\t');
            for (int j = 0; j < 2; j++)
            {
                managerData[i, j] = rows[j];
            }
        }
    }

    public static void GetWarehouseData()
    {
        TextAsset warehouseFile = (TextAsset)Resources.Load("DataEn/warehouse");
        string fileTemp = new string(GetEncryptString(warehouseFile.bytes));
        string[] lines = fileTemp.Split('\n');

        // The row index follows the line index, so a file with more lines than the array's 2400
        // rows throws.
        for (int i = 0; i < lines.Length; i++)
        {
            string[] rows = lines[i].Split('\t');
            // Only the fields between the first and the last are kept, shifted down by one. For
            // "7\ta\tb\t" the split gives 7, a, b and an empty string, so a goes to column 0 and b
            // to column 1. A line with two or fewer fields stores nothing.
            for (int j = 1; j < rows.Length - 1; j++)
            {
                warehouseData[i, j - 1] = rows[j];
            }
        }
    }

    /// <summary>
    /// For each elevator row i, writes "sum10\tsum100": the sum of column 0 over rows i to i+9 and
    /// over rows i to i+99. Windows stop at row 2400, so row 2395's 100-row sum covers only rows
    /// 2395–2399. elevatorData must be loaded first.
    /// </summary>
    public static void GetElevator10_100OpenData()
    {
        string path = Application.dataPath + "/Resources/DataNew/elevator_open.txt";
        StreamWriter sw = new StreamWriter(path);

        for (int i = 0; i < 2400; i++)
        {
            BigNum num100 = new BigNum(0.0f);
            for (int k = 0; k < 100; k++)
            {
                if (i + k < 2400)
                {
                    BigNum num1 = new BigNum(elevatorData[i + k, 0]);
                    num100 += num1;
                }
            }

           

            BigNum num10 = new BigNum(0.0f);
            for (int k = 0; k < 10; k++)
            {
                if (i + k < 2400)
                {
                    BigNum num1 = new BigNum(elevatorData[i + k, 0]);
                    num10 += num1;
                }
            }

            sw.Write(num10.GetStringForShow());
            sw.Write("\t");
            sw.Write(num100.GetStringForShow());
            sw.Write("\n");
        }
           
        sw.Close();
    }

    public static void GetElevatorData()
    {
        TextAsset elevatorFile = (TextAsset)Resources.Load("DataEn/elevator");
        string fileTemp = new string(GetEncryptString(elevatorFile.bytes));
        string[] lines = fileTemp.Split('\n');

        // Uses the same rule as GetWarehouseData: each line's first and last fields are dropped
        // and the rest shift down by one.
        for (int i = 0; i < lines.Length; i++)
        {
            string[] rows = lines[i].Split('\t');
            for (int j = 1; j < rows.Length - 1; j++)
            {
                elevatorData[i, j - 1] = rows[j];
            }
        }
    }

    /// <summary>
    /// Writes 673 values as a quoted, comma-separated list, each 1.7 times the one before, so entry
    /// k is 8.5aa × 1.7^k in BigNum terms.
    /// </summary>
    public static void GenResearchCashArray()
    {
        string path = Application.dataPath + "/Resources/DataNew/research.txt";
        StreamWriter sw = new StreamWriter(path);

        BigNum num = new BigNum("8.5aa");

        for (int j = 0; j < 673; j++)
        {
            sw.Write("\"");
            sw.Write(num.GetStringForShow());
            sw.Write("\",");
            num *= 1.7f;
        }

        sw.Close();
    }




    /// <summary>
    /// Computes the same 10-row and 100-row window sums as GetElevator10_100OpenData, per level
    /// over 800 rows. Indexes 2 to 29 produce 3_open.txt through 30_open.txt, since the file number
    /// is the index plus one. This matches GetStore10_100Data, which loads N_open into
    /// levelOpenData[N-1].
    /// </summary>
    public static void GenStore10_100OpenData()
    {
        for (int lvl = 2; lvl < 30; lvl++)
        {
            string path = Application.dataPath + "/Resources/DataNew/" + (lvl + 1) + "_open.txt";
            StreamWriter sw = new StreamWriter(path);

            for (int i = 0; i < 800; i++)
            {
                BigNum num100 = new BigNum(0.0f);
                for (int k = 0; k < 100; k++)
                {
                    if (i + k < 800)
                    {
                        BigNum num1 = new BigNum(levelData[lvl, i + k, 0]);
                        num100 += num1;
                    }
                }

           

                BigNum num10 = new BigNum(0.0f);
                for (int k = 0; k < 10; k++)
                {
                    if (i + k < 800)
                    {
                        BigNum num1 = new BigNum(levelData[lvl, i + k, 0]);
                        num10 += num1;
                    }
                }

                sw.Write(num10.GetStringForShow());
                sw.Write("\t");
                sw.Write(num100.GetStringForShow());
                sw.Write("\n");
            }
            sw.Close();
        }
    }

    /// <summary>
    /// Each of the 30 files needs at least 800 lines of at least two fields. Unlike the other
    /// loaders, it reads fields 0 and 1 directly and does not drop the first field.
    /// </summary>
    public static void GetStore10_100Data()
    {
        for (int lvl = 1; lvl <= 30; lvl++)
        {
            TextAsset fileOpen = (TextAsset)Resources.Load("DataEn/" + lvl + "_open");
            string fileTemp = new string(GetEncryptString(fileOpen.bytes));
            string[] lines = fileTemp.Split('\n');

            for (int i = 0; i < 800; i++)
            {
                string[] rows = lines[i].Split('\t');
                for (int j = 0; j < 2; j++)
                {
                    levelOpenData[lvl - 1, i, j] = rows[j];
                }
            }
        }
    }

    /// <summary>
    /// XORs the string's UTF-16 bytes with the key's UTF-16 bytes, cycled by position, then decodes
    /// the result as UTF-16.
    /// </summary>
    public static string GetEncryptString(string original)
    {
        var key = "ihaveadreamtoday";

        // Convert the strings into byte arrays
        var oBytes = System.Text.Encoding.Unicode.GetBytes(original);
        var kBytes = System.Text.Encoding.Unicode.GetBytes(key);

        // Get the length of the strings
        var oLength = oBytes.Length;
        // kLength counts the key's characters, while kBytes has two bytes per character. The cycle
        // therefore repeats every kLength bytes and uses only the first kLength bytes of kBytes.
        // The byte overload follows the same rule.
        var kLength = key.Length;

        // Create a byte array to hold the result, note the result will be the same length as the original
        var output = new byte[oLength];

        for (int i = 0; i < oLength; i++)
        {
            output[i] = (byte)(oBytes[i] ^ kBytes[i % kLength]);
        }

        // Convert the result back into a string
        return System.Text.Encoding.Unicode.GetString(output);
    }

    /// <summary>
    /// Decodes a resource's raw bytes. Each byte is XORed with the key byte at its position modulo
    /// kLength and widened to one char, so the result has one char per byte in the range 0–255 and
    /// applies no text encoding.
    /// </summary>
    public static char[] GetEncryptString(byte[] oBytes)
    {
        var key = "ihaveadreamtoday";

        var kBytes = System.Text.Encoding.Unicode.GetBytes(key);

        var oLength = oBytes.Length;
        var kLength = key.Length;

        var output = new char[oLength];

        for (int i = 0; i < oLength; i++)
        {
            output[i] =(char) (oBytes[i] ^ kBytes[i % kLength]);
        }

        return output;
    }

    /// <summary>
    /// Set only once every load in GetLayerData has finished. An exception skips the assignment, so
    /// a failed load is tried again on the next call.
    /// </summary>
    private static bool haveReadData = false;
    /// <summary>
    /// Loads every table into the static arrays; later calls after a successful load do nothing.
    /// </summary>
    public static void GetLayerData()
    {
        if (!haveReadData)
        {
            GetElevatorData();
            GetWarehouseData();
            GetManagerData();
            GetStore10_100Data();
            for (int lvl = 1; lvl <= 30; lvl++)
            {
                TextAsset levelFile = (TextAsset)Resources.Load("DataEn/" + lvl);
                string fileTemp = new string(GetEncryptString(levelFile.bytes));
                string[] lines = fileTemp.Split('\n');

                // Level N's file fills levelData[N-1] with the same first-and-last-field dropping;
                // a file with more than 800 lines throws.
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] rows = lines[i].Split('\t');
                    for (int j = 1; j < rows.Length - 1; j++)
                    {
                        levelData[lvl - 1, i, j - 1] = rows[j];
                    }
                }
            }
        }

        haveReadData = true;

    }


}
