/*
 * Converts between A1-style cell references and 1-based column and row numbers.
 * TryParseCellAddress strips an optional '$' before the column letters and before the row, turns
 * the letters into a number with ColumnLettersToIndex and parses the rest as the row.
 * BuildCellReference goes the other way through ColumnIndexToLetters. Columns use bijective base
 * 26, so A is 1, Z is 26 and AA is 27.
 */
using System;
using System.Globalization;
using System.Text;

namespace Quatebex.Xlsx.Utils;

internal static class AddressHelpers
{
    public static bool TryParseCellAddress(string address, out int col, out int row)
    {
        col = 0;
        row = 0;

        if (string.IsNullOrEmpty(address))
        {
            return false;
        }

        int index = 0;

        if (index < address.Length && address[index] == '$')
        {
            index++;
        }

        int colStart = index;
        while (index < address.Length && char.IsLetter(address[index]))
        {
            index++;
        }

        if (index == colStart)
        {
            return false;
        }

        string letters = address.Substring(colStart, index - colStart);

        if (index < address.Length && address[index] == '$')
        {
            index++;
        }

        // A reference made only of letters, such as "B" or "B$", has no row part and is rejected
        // here.
        if (index >= address.Length)
        {
            return false;
        }

        if (!int.TryParse(address.Substring(index), out row))
        {
            return false;
        }

        col = ColumnLettersToIndex(letters);
        // ColumnLettersToIndex never returns less than 1, so in practice this only rejects a row
        // of zero or below.
        return col > 0 && row > 0;
    }

    public static string BuildCellReference(int col, int row)
    {
        return ColumnIndexToLetters(col) + row.ToString(CultureInfo.InvariantCulture);
    }

    public static int ColumnLettersToIndex(string letters)
    {
        int result = 0;
        string upper = letters.ToUpperInvariant();

        for (int i = 0; i < upper.Length; i++)
        {
            char ch = upper[i];

            if (ch is >= 'A' and <= 'Z')
            {
                // Each letter is worth 1 to 26, not 0 to 25. For example, "AB" gives 0*26+1 = 1
                // and then 1*26+2 = 28.
                result = result * 26 + (ch - 'A' + 1);
            }
        }

        // Characters outside A–Z add nothing, and a string with no such letters becomes column 1.
        return Math.Max(1, result);
    }

    public static string ColumnIndexToLetters(int column)
    {
        // Zero or negative input is treated as column 1 and gives "A".
        column = Math.Max(1, column);

        var sb = new StringBuilder();

        while (column > 0)
        {
            // Subtracting 1 first handles the missing zero digit. For 28: (27%26)=1 gives 'B',
            // then 27/26=1, and (0%26)=0 gives 'A', so the result is "AB".
            int remainder = (column - 1) % 26;
            sb.Insert(0, (char)('A' + remainder));
            column = (column - 1) / 26;
        }

        return sb.ToString();
    }
}
