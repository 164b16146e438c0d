/*
 * Turns the conditional-formatting rules of an Open XML spreadsheet into the reader's own objects:
 * color scales, data bars and icon sets, each with its threshold value objects and colors. A data
 * bar is built from the base-schema element first. Office 2010 extension settings are then merged
 * over it, taken from the rule's own extension list or, failing that, from a rule looked up by id
 * in a dictionary the caller supplies. Colors become the presentation color object, and a tint is
 * turned into a tint or shade transform. Two byte-array entry points forward to one shared core
 * and differ only in a boolean flag.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using System.Runtime.InteropServices.JavaScript;
using System.Collections.Generic;
using System.Linq;
using Bradavel.Coworker.Xlsx;
using Pptx = Bradavel.Coworker.Pptx;
using Xlsx = Bradavel.Coworker.Xlsx;

public static partial class XlsxReader
{
    /// <summary>
    /// Visits the rule's extensions in order and returns the first nonempty id it finds. Within
    /// each extension it tries the typed Office 2010 Id child first, then any child with local name
    /// "id" in the namespace given below, compared ordinally. Returns null when the rule has no
    /// extension list or no extension carries an id.
    /// </summary>
    private static string ExtractCfRuleId(ConditionalFormattingRule rule)
    {
        var ruleExtensions = rule.GetFirstChild<ConditionalFormattingRuleExtensionList>();
        if (ruleExtensions == null)
        {
            return null;
        }

        foreach (var ext in ruleExtensions.Elements<ConditionalFormattingRuleExtension>())
        {
            var idElement = ext.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.Id>();
            if (!string.IsNullOrEmpty(idElement?.Text))
            {
                return idElement.Text;
            }

            // Catches an id child that is not surfaced as the typed Id element by matching on name
            // and namespace instead of type.
            var raw = ext.ChildElements.FirstOrDefault(child =>
                System.String.Equals(child.LocalName, "id", System.StringComparison.Ordinal) &&
                System.String.Equals(child.NamespaceUri, "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main", System.StringComparison.Ordinal));
            if (!string.IsNullOrEmpty(raw?.InnerText))
            {
                return raw.InnerText;
            }
        }

        return null;
    }

    /// <summary>
    /// Leaves target.ColorScale unset when the rule has no colorScale child. Thresholds and colors
    /// are copied in document order by separate loops. A color that ToProtoColor cannot map is
    /// skipped, so Colors can end up shorter than Cfvos and their positions stop lining up.
    /// </summary>
    private static void PopulateColorScale(ConditionalFormattingRule rule, CfRule target)
    {
        var colorScale = rule.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.ColorScale>();
        if (colorScale == null)
        {
            return;
        }

        var output = new Xlsx.ColorScale();
        foreach (var cfvo in colorScale.Elements<ConditionalFormatValueObject>())
        {
            // An absent type becomes the empty string. Val is set only when nonempty and Gte only
            // when the attribute is present, so absent attributes keep the DTO defaults.
            var cType = cfvo.Type?.InnerText ?? string.Empty;
            var cVal = cfvo.Val?.Value;

            var cfvoDto = new Cfvo
            {
                Type = cType
            };
            if (cfvo.GreaterThanOrEqual != null && cfvo.GreaterThanOrEqual.HasValue)
            {
                cfvoDto.Gte = cfvo.GreaterThanOrEqual.Value;
            }
            if (!string.IsNullOrEmpty(cVal))
            {
                cfvoDto.Val = cVal;
            }

            output.Cfvos.Add(cfvoDto);
        }

        foreach (var color in colorScale.Elements<DocumentFormat.OpenXml.Spreadsheet.Color>())
        {
            var colorProto = ToProtoColor(color);
            if (colorProto != null)
            {
                output.Colors.Add(colorProto);
            }
        }

        target.ColorScale = output;
    }

    /// <summary>
    /// The base dataBar element seeds the output, and ApplyExtensionDataBarSettings then overlays
    /// extension values through the ref parameter. That call may also create the output when the
    /// rule has no base dataBar but does have extension data.
    /// </summary>
    private static void PopulateDataBar(ConditionalFormattingRule rule, CfRule target, Dictionary<string, DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule> extByGuid)
    {
        var dataBar = rule.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.DataBar>();
        Xlsx.DataBar output = null;
        if (dataBar != null)
        {
            output = new Xlsx.DataBar();
            foreach (var cfvo in dataBar.Elements<ConditionalFormatValueObject>())
            {
                var cType = cfvo.Type?.InnerText ?? string.Empty;
                var cVal = cfvo.Val?.Value;

                var cfvoDto = new Cfvo
                {
                    Type = cType
                };
                if (cfvo.GreaterThanOrEqual != null && cfvo.GreaterThanOrEqual.HasValue)
                {
                    cfvoDto.Gte = cfvo.GreaterThanOrEqual.Value;
                }
                if (!string.IsNullOrEmpty(cVal))
                {
                    cfvoDto.Val = cVal;
                }

                output.Cfvos.Add(cfvoDto);
            }

            if (dataBar.MinLength != null && dataBar.MinLength.HasValue)
            {
                output.MinLength = dataBar.MinLength.Value;
            }
            if (dataBar.MaxLength != null && dataBar.MaxLength.HasValue)
            {
                output.MaxLength = dataBar.MaxLength.Value;
            }
            if (dataBar.ShowValue != null && dataBar.ShowValue.HasValue)
            {
                output.ShowValue = dataBar.ShowValue.Value;
            }

            // Only the first color child of the data bar is used.
            var dataBarColor = dataBar.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Color>();
            if (dataBarColor != null)
            {
                var colorProto = ToProtoColor(dataBarColor);
                if (colorProto != null)
                {
                    output.Color = colorProto;
                }
            }
        }

        // Merge x14 extension settings, taken from the rule's own extension list or the GUID-linked rule.
        ApplyExtensionDataBarSettings(rule, target.Id, ref output, extByGuid);

        // Output is still null only when neither the base schema nor any extension described a
        // data bar, and then target.DataBar stays untouched.
        if (output != null)
        {
            target.DataBar = output;
        }
    }

    /// <summary>
    /// Finds the x14 dataBar in the first of the rule's extensions that has one. Otherwise it uses
    /// the rule stored under the given id in extByGuid. Each attribute present there overwrites the
    /// matching target value, so extension values win over base values. For example, a base
    /// maxLength of 90 and an extension maxLength of 100 yield 100.
    /// </summary>
    private static void ApplyExtensionDataBarSettings(
        ConditionalFormattingRule rule,
        string guid,
        ref Xlsx.DataBar target,
        Dictionary<string, DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule> extByGuid)
    {
        DocumentFormat.OpenXml.Office2010.Excel.DataBar extData = null;
        var extList = rule.GetFirstChild<ConditionalFormattingRuleExtensionList>();
        if (extList != null)
        {
            foreach (var ext in extList.Elements<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRuleExtension>())
            {
                extData = ext.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.DataBar>();
                if (extData != null)
                {
                    break;
                }
            }
        }

        // The dictionary is consulted only when no inline extension data bar was found. The empty
        // check also keeps a null key out of TryGetValue, which would throw on one.
        if (extData == null && !string.IsNullOrEmpty(guid) && extByGuid.TryGetValue(guid, out var extRule))
        {
            extData = extRule.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.DataBar>();
        }

        if (extData == null)
        {
            return;
        }

        // Creates the data bar here when the rule had no base-schema dataBar, so extension-only
        // data bars are still reported.
        if (target == null)
        {
            target = new Xlsx.DataBar();
        }

        if (extData.MinLength != null && extData.MinLength.HasValue)
        {
            target.MinLength = extData.MinLength.Value;
        }
        if (extData.MaxLength != null && extData.MaxLength.HasValue)
        {
            target.MaxLength = extData.MaxLength.Value;
        }
        if (extData.ShowValue != null && extData.ShowValue.HasValue)
        {
            target.ShowValue = extData.ShowValue.Value;
        }
        if (extData.Border != null && extData.Border.HasValue)
        {
            target.Border = extData.Border.Value;
        }
        if (extData.Gradient != null && extData.Gradient.HasValue)
        {
            target.Gradient = extData.Gradient.Value;
        }
        if (extData.Direction != null && extData.Direction.HasValue)
        {
            // Direction and axis position are kept as the string produced by ToString on the SDK
            // value.
            target.Direction = extData.Direction.Value.ToString();
        }
        if (extData.AxisPosition != null && extData.AxisPosition.HasValue)
        {
            target.AxisPosition = extData.AxisPosition.Value.ToString();
        }
        if (extData.NegativeBarColorSameAsPositive != null && extData.NegativeBarColorSameAsPositive.HasValue)
        {
            target.NegativeBarColorSameAsPositive = extData.NegativeBarColorSameAsPositive.Value;
        }
        if (extData.NegativeBarBorderColorSameAsPositive != null && extData.NegativeBarBorderColorSameAsPositive.HasValue)
        {
            target.NegativeBarBorderColorSameAsPositive = extData.NegativeBarBorderColorSameAsPositive.Value;
        }

        // Any extension thresholds replace the base list entirely rather than being appended to
        // it. With none, the base thresholds stay. Each value comes from the Formula child's text,
        // not from a val attribute.
        var thresholds = extData.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObject>().ToList();
        if (thresholds.Count > 0)
        {
            target.Cfvos.Clear();
            foreach (var threshold in thresholds)
            {
                var cType = threshold.Type?.InnerText ?? string.Empty;
                var cVal = threshold.Formula?.Text;
                var cfvoDto = new Cfvo
                {
                    Type = cType
                };

                if (threshold.GreaterThanOrEqual != null && threshold.GreaterThanOrEqual.HasValue)
                {
                    cfvoDto.Gte = threshold.GreaterThanOrEqual.Value;
                }
                if (!string.IsNullOrEmpty(cVal))
                {
                    cfvoDto.Val = cVal;
                }

                target.Cfvos.Add(cfvoDto);
            }
        }

        // Each extension color overwrites the target only when it maps to a non-null color. A fill
        // color here replaces the base dataBar color set earlier.
        var fillColor = extData.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.FillColor>();
        if (fillColor != null)
        {
            var fillProto = ToProtoColor(fillColor);
            if (fillProto != null)
            {
                target.Color = fillProto;
            }
        }

        var borderColor = extData.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.BorderColor>();
        if (borderColor != null)
        {
            var borderProto = ToProtoColor(borderColor);
            if (borderProto != null)
            {
                target.BorderColor = borderProto;
            }
        }

        var negativeFill = extData.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.NegativeFillColor>();
        if (negativeFill != null)
        {
            var negativeFillProto = ToProtoColor(negativeFill);
            if (negativeFillProto != null)
            {
                target.NegativeFillColor = negativeFillProto;
            }
        }

        var negativeBorderColor = extData.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.NegativeBorderColor>();
        if (negativeBorderColor != null)
        {
            var negativeBorderProto = ToProtoColor(negativeBorderColor);
            if (negativeBorderProto != null)
            {
                target.NegativeBorderColor = negativeBorderProto;
            }
        }

        var axisColor = extData.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.BarAxisColor>();
        if (axisColor != null)
        {
            var axisProto = ToProtoColor(axisColor);
            if (axisProto != null)
            {
                target.AxisColor = axisProto;
            }
        }
    }

    /// <summary>
    /// Leaves target.IconSet unset when the rule has no iconSet child. The icon set name is stored
    /// as the raw attribute text, and optional flags are copied only when present.
    /// </summary>
    private static void PopulateIconSet(ConditionalFormattingRule rule, CfRule target)
    {
        var iconSet = rule.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.IconSet>();
        if (iconSet == null)
        {
            return;
        }

        var output = new Xlsx.IconSet();
        var iconName = iconSet.IconSetValue?.InnerText;
        if (!string.IsNullOrEmpty(iconName))
        {
            output.IconSet_ = iconName;
        }

        var showValue = iconSet.ShowValue;
        if (showValue != null && showValue.HasValue)
        {
            output.ShowValue = showValue.Value;
        }

        var reverse = iconSet.Reverse;
        if (reverse != null && reverse.HasValue)
        {
            output.Reverse = reverse.Value;
        }

        var percent = iconSet.Percent;
        if (percent != null && percent.HasValue)
        {
            output.Percent = percent.Value;
        }

        // Thresholds are copied the same way as for color scales: an empty type for a missing one,
        // and Val and Gte only when present.
        foreach (var cfvo in iconSet.Elements<ConditionalFormatValueObject>())
        {
            var cType = cfvo.Type?.InnerText ?? string.Empty;
            var cVal = cfvo.Val?.Value;

            var cfvoDto = new Cfvo
            {
                Type = cType
            };
            if (cfvo.GreaterThanOrEqual != null && cfvo.GreaterThanOrEqual.HasValue)
            {
                cfvoDto.Gte = cfvo.GreaterThanOrEqual.Value;
            }
            if (!string.IsNullOrEmpty(cVal))
            {
                cfvoDto.Val = cVal;
            }

            output.Cfvos.Add(cfvoDto);
        }

        target.IconSet = output;
    }

    /// <summary>
    /// Checks the color sources in a fixed order, rgb, then theme, then auto, then indexed, and the
    /// first match wins. An element with both rgb and theme becomes an Rgb color. Auto counts only
    /// when true, so auto="0" falls through to indexed. Theme 4 becomes "theme:4" and indexed 64
    /// becomes "indexed:64". Each branch attaches the tint transform. Null comes back when nothing
    /// matches, and callers then skip the color.
    /// </summary>
    private static Pptx.Color ToProtoColor(DocumentFormat.OpenXml.Office2010.Excel.ColorType colorType)
    {
        if (colorType == null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(colorType.Rgb?.Value))
        {
            return new Pptx.Color
            {
                Type = Pptx.ColorType.Rgb,
                Value = colorType.Rgb.Value,
                Transform = ToProtoColorTransform(colorType)
            };
        }

        if (colorType.Theme != null && colorType.Theme.HasValue)
        {
            return new Pptx.Color
            {
                Type = Pptx.ColorType.Scheme,
                Value = $"theme:{colorType.Theme.Value}",
                Transform = ToProtoColorTransform(colorType)
            };
        }

        if (colorType.Auto != null && colorType.Auto.HasValue && colorType.Auto.Value)
        {
            return new Pptx.Color
            {
                Type = Pptx.ColorType.System,
                Value = "auto",
                Transform = ToProtoColorTransform(colorType)
            };
        }

        if (colorType.Indexed != null && colorType.Indexed.HasValue)
        {
            return new Pptx.Color
            {
                Type = Pptx.ColorType.System,
                Value = $"indexed:{colorType.Indexed.Value}",
                Transform = ToProtoColorTransform(colorType)
            };
        }

        return null;
    }

    /// <summary>
    /// Positive tint becomes Tint and negative tint becomes Shade, both scaled to 100000 units with
    /// the magnitude capped at 1.0. A tint of 0.4 gives Tint 40000, -0.25 gives Shade 25000, and
    /// 1.5 is capped to Tint 100000.
    /// </summary>
    private static Pptx.ColorTransform ToProtoColorTransform(DocumentFormat.OpenXml.Office2010.Excel.ColorType colorType)
    {
        if (colorType.Tint == null || !colorType.Tint.HasValue)
        {
            return null;
        }

        var tint = colorType.Tint.Value;
        var transform = new Pptx.ColorTransform();
        if (tint > 0)
        {
            transform.Tint = (int)System.Math.Round(System.Math.Min(1.0, tint) * 100000.0);
        }
        else if (tint < 0)
        {
            transform.Shade = (int)System.Math.Round(System.Math.Min(1.0, -tint) * 100000.0);
        }

        // Returns null when no nonzero value resulted: for a tint of exactly 0, or one so small it
        // rounds to 0, such as 0.000004 × 100000 = 0.4 → 0.
        if (transform.Tint == 0 && transform.Shade == 0)
        {
            return null;
        }

        return transform;
    }

    /// <summary>
    /// Browser-exported entry point. It passes true as the third argument to ExtractXlsxProtoCore,
    /// while ExtractEmbeddedXlsxProto passes false.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("browser")]
    [JSExport]
    internal static byte[] ExtractXlsxProto(byte[] xlsxBytes, bool includeStyles = false)
    {
        return ExtractXlsxProtoCore(xlsxBytes, includeStyles, true);
    }

    /// <summary>
    /// Same conversion as ExtractXlsxProto with the third core argument false. It carries no
    /// JSExport or browser platform attribute.
    /// </summary>
    internal static byte[] ExtractEmbeddedXlsxProto(byte[] xlsxBytes, bool includeStyles = false)
    {
        return ExtractXlsxProtoCore(xlsxBytes, includeStyles, false);
    }
}
