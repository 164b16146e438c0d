using System;
using System.Linq;

public static partial class DocxReader
{
    /// <summary>
    /// VML colours are "#RRGGBB", "#RGB" or one of the sixteen named colours, optionally
    /// followed by a palette index ("#4472c4 [3204]"); returns upper-case RRGGBB, or null
    /// for anything else (system colours, fill/line references).
    /// </summary>
    private static string? NormalizeVmlColor(string? value)
    {
        // Only the first space-separated token is kept, so a trailing palette index such as
        // "[3204]" is dropped; a null value stays null through the switch and fails the final
        // check.
        var token = value?.Trim().Split(' ', 2)[0].TrimStart('#').ToLowerInvariant();
        // Three-digit tokens double each digit, so "f0a" becomes "ff00aa".
        token = token switch
        {
            "black" => "000000", "silver" => "c0c0c0", "gray" => "808080", "white" => "ffffff",
            "maroon" => "800000", "red" => "ff0000", "purple" => "800080", "fuchsia" => "ff00ff",
            "green" => "008000", "lime" => "00ff00", "olive" => "808000", "yellow" => "ffff00",
            "navy" => "000080", "blue" => "0000ff", "teal" => "008080", "aqua" => "00ffff",
            { Length: 3 } rgb => string.Concat(rgb.Select(digit => $"{digit}{digit}")),
            _ => token
        };
        return token is { Length: 6 } && token.All(Uri.IsHexDigit) ? token.ToUpperInvariant() : null;
    }
}
