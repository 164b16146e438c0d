using Bradavel.Coworker.Pptx;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using ThemeColorValues = DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues;
using Color = Bradavel.Coworker.Pptx.Color;
using Math = System.Math;

internal static class ExportDocxColors
{
    internal static DocumentBackground? ToDocumentBackground(Fill? fill)
    {
        // A missing fill, a missing color or a color that cannot be resolved all give a null
        // background.
        var color = ToRunColor(fill?.Color);
        if (color is null)
            return null;
        return new DocumentBackground
        {
            Color = color.Val,
            ThemeColor = color.ThemeColor,
            ThemeTint = color.ThemeTint,
            ThemeShade = color.ThemeShade,
        };
    }

    internal static DocumentFormat.OpenXml.Wordprocessing.Color? ToRunColor(Color? color)
    {
        if (color is null)
            return null;

        var run = new DocumentFormat.OpenXml.Wordprocessing.Color();
        var resolved = false;
        switch (color.Type)
        {
            case ColorType.Rgb:
            {
                var val = NormalizeRgb(color.Value);
                if (!string.IsNullOrEmpty(val))
                {
                    run.Val = val;
                    resolved = true;
                }
                break;
            }
            case ColorType.Scheme:
            {
                // A scheme name that is not recognized leaves the color unresolved, so the method
                // returns null. A recognized name without a valid LastColor throws, because the
                // Val attribute needs a concrete hex fallback next to the theme color.
                var themeColor = MapThemeColor(color.Value);
                if (themeColor.HasValue)
                {
                    var lastColor = NormalizeRgb(color.LastColor);
                    if (string.IsNullOrEmpty(lastColor))
                        throw new InvalidOperationException(
                            $"DOCX run color export requires last_color for scheme color '{color.Value}'.");
                    run.ThemeColor = themeColor.Value;
                    run.Val = lastColor;
                    resolved = true;
                }
                break;
            }
            case ColorType.System:
            {
                // The value "auto" is matched case-insensitively and written as Word's automatic
                // color. Any other system color falls back to LastColor.
                if (!string.IsNullOrEmpty(color.Value)
                    && color.Value.Equals("auto", StringComparison.OrdinalIgnoreCase))
                {
                    run.Val = "auto";
                    resolved = true;
                    break;
                }
                var lastColor = NormalizeRgb(color.LastColor);
                if (!string.IsNullOrEmpty(lastColor))
                {
                    run.Val = lastColor;
                    resolved = true;
                }
                break;
            }
            default:
            {
                var lastColor = NormalizeRgb(color.LastColor);
                if (!string.IsNullOrEmpty(lastColor))
                {
                    run.Val = lastColor;
                    resolved = true;
                }
                break;
            }
        }

        // Tint takes priority, and LumOff is used as the tint only when Tint is zero. Shade
        // likewise takes priority, and LumMod is used as the shade only when LumOff is zero and
        // LumMod is below 100000.
        if (color.Transform is not null)
        {
            if (color.Transform.Tint != 0)
                run.ThemeTint = ConvertTintPercentage(color.Transform.Tint);
            else if (color.Transform.LumOff != 0)
                run.ThemeTint = ConvertTintPercentage(color.Transform.LumOff);

            if (color.Transform.Shade != 0)
                run.ThemeShade = ConvertShadePercentage(color.Transform.Shade);
            else if (color.Transform.LumOff == 0 && color.Transform.LumMod != 0 && color.Transform.LumMod < 100000)
                run.ThemeShade = ConvertShadePercentage(color.Transform.LumMod);
        }

        return resolved ? run : null;
    }

    /// <summary>
    /// Surrounding whitespace and leading '#' characters are removed, and only the length is
    /// checked: 6 or 8 characters pass and are upper-cased. For example, " #ff8800 " becomes
    /// "FF8800", and "#fff" gives null.
    /// </summary>
    private static string? NormalizeRgb(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return null;
        var trimmed = value.Trim().TrimStart('#');
        if (trimmed.Length is 6 or 8)
            return trimmed.ToUpperInvariant();
        return null;
    }

    internal static string? ToHex(Color? color)
    {
        if (color is null)
            return null;
        // For an RGB color its own value is used. For every other type the LastColor hex is used.
        return color.Type == ColorType.Rgb
            ? NormalizeRgb(color.Value)
            : NormalizeRgb(color.LastColor);
    }

    private static ThemeColorValues? MapThemeColor(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return null;
        // The match ignores case and surrounding whitespace, and it accepts both short names like
        // "tx1" and long names like "text1".
        return value.Trim().ToLowerInvariant() switch
        {
            "accent1" => ThemeColorValues.Accent1,
            "accent2" => ThemeColorValues.Accent2,
            "accent3" => ThemeColorValues.Accent3,
            "accent4" => ThemeColorValues.Accent4,
            "accent5" => ThemeColorValues.Accent5,
            "accent6" => ThemeColorValues.Accent6,
            "bg1" or "background1" => ThemeColorValues.Background1,
            "bg2" or "background2" => ThemeColorValues.Background2,
            "tx1" or "text1" => ThemeColorValues.Text1,
            "tx2" or "text2" => ThemeColorValues.Text2,
            "lt1" or "light1" => ThemeColorValues.Light1,
            "lt2" or "light2" => ThemeColorValues.Light2,
            "dk1" or "dark1" => ThemeColorValues.Dark1,
            "dk2" or "dark2" => ThemeColorValues.Dark2,
            "hlink" or "hyperlink" => ThemeColorValues.Hyperlink,
            "folhlink" or "followedhyperlink" => ThemeColorValues.FollowedHyperlink,
            _ => null,
        };
    }

    /// <summary>
    /// The input uses 100000 to mean 100 percent and is clamped to 0..100000. For example, 40000
    /// gives (1 − 0.4) × 255 = 153, written as "99". An input of 100000 gives "00".
    /// </summary>
    private static string ConvertTintPercentage(int hundredthsPercentage)
    {
        var clamped = Math.Clamp(hundredthsPercentage, 0, 100000);
        return ((int)Math.Round((1 - clamped / 100000.0) * 255)).ToString("X2");
    }

    /// <summary>
    /// The clamped input is scaled directly. For example, 75000 gives 0.75 × 255 = 191.25, which
    /// rounds to 191 and is written as "BF".
    /// </summary>
    private static string ConvertShadePercentage(int hundredthsPercentage) =>
        ((int)Math.Round(Math.Clamp(hundredthsPercentage, 0, 100000) / 100000.0 * 255)).ToString("X2");
}
