/*
 * Converts parsed spreadsheet styling and layout into the protocol's message types. Cell formats,
 * colors, fill patterns, drawing anchors and conditional formatting each come from their SDK
 * elements. Every converter copies a value only when the source element carries it, so absent
 * attributes leave the protocol defaults in place. Conditional formatting runs in two passes per
 * sheet: the Excel 2010+ rules in the worksheet extension list are indexed by id first, and then
 * each standard block is converted with that index. Anchor placement is extracted once and then
 * applied both to the drawing message and, if it has no box yet, to the drawn element's bounding
 * box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Office2010 = DocumentFormat.OpenXml.Office2010;
using TwoCellAnchor = DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor;
using OneCellAnchor = DocumentFormat.OpenXml.Drawing.Spreadsheet.OneCellAnchor;
using AbsoluteAnchor = DocumentFormat.OpenXml.Drawing.Spreadsheet.AbsoluteAnchor;

public static partial class XlsxReader
{
    /// <summary>
    /// Builds the protocol cell format from one cell format entry of the stylesheet. Numeric ids
    /// are copied only when the attribute is present with a value, and are cast from unsigned to
    /// int. The apply flags, protection, alignment and feature property bag index follow the same
    /// rule. Any attribute the source omits keeps the protocol's default.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.CellFormat BuildProtoCellFormat(CellFormat cellFormat)
    {
        var proto = new Bradavel.Coworker.Xlsx.CellFormat();

        if (cellFormat.NumberFormatId != null && cellFormat.NumberFormatId.HasValue)
        {
            proto.NumFmtId = (int)cellFormat.NumberFormatId.Value;
        }
        if (cellFormat.FontId != null && cellFormat.FontId.HasValue)
        {
            proto.FontId = (int)cellFormat.FontId.Value;
        }
        if (cellFormat.FillId != null && cellFormat.FillId.HasValue)
        {
            proto.FillId = (int)cellFormat.FillId.Value;
        }
        if (cellFormat.BorderId != null && cellFormat.BorderId.HasValue)
        {
            proto.BorderId = (int)cellFormat.BorderId.Value;
        }
        if (cellFormat.FormatId != null && cellFormat.FormatId.HasValue)
        {
            proto.XfId = (int)cellFormat.FormatId.Value;
        }
        // The apply flags are tested only for a non-null attribute, unlike the ids above, which
        // also require HasValue.
        if (cellFormat.ApplyFont != null)
        {
            proto.ApplyFont = cellFormat.ApplyFont.Value;
        }
        if (cellFormat.ApplyFill != null)
        {
            proto.ApplyFill = cellFormat.ApplyFill.Value;
        }
        if (cellFormat.ApplyBorder != null)
        {
            proto.ApplyBorder = cellFormat.ApplyBorder.Value;
        }
        if (cellFormat.ApplyAlignment != null)
        {
            proto.ApplyAlignment = cellFormat.ApplyAlignment.Value;
        }
        if (cellFormat.ApplyNumberFormat != null)
        {
            proto.ApplyNumberFormat = cellFormat.ApplyNumberFormat.Value;
        }
        if (cellFormat.ApplyProtection != null)
        {
            proto.ApplyProtection = cellFormat.ApplyProtection.Value;
        }

        // Protection and alignment are optional child elements, so the null-conditional access
        // lets a format without them skip every branch below.
        var protection = cellFormat.Protection;
        if (protection?.Locked != null && protection.Locked.HasValue)
        {
            proto.Locked = protection.Locked.Value;
        }
        if (protection?.Hidden != null && protection.Hidden.HasValue)
        {
            proto.FormulaHidden = protection.Hidden.Value;
        }

        var alignment = cellFormat.Alignment;
        if (alignment?.Horizontal != null)
        {
            proto.HorizontalAlignment = alignment.Horizontal.ToString()!;
        }
        if (alignment?.Vertical != null)
        {
            proto.VerticalAlignment = alignment.Vertical.ToString()!;
        }
        if (alignment?.WrapText != null)
        {
            proto.WrapText = alignment.WrapText.Value;
        }
        if (alignment?.ShrinkToFit != null)
        {
            proto.ShrinkToFit = alignment.ShrinkToFit.Value;
        }

        // xfComplement inside the featurePropertyBag extension carries the
        // index of the cell format's feature property bag entry.
        var extensions = cellFormat.ExtensionList?.Elements<Extension>();
        if (extensions != null)
        {
            foreach (var extension in extensions)
            {
                // Only the extension with this exact identifier, compared case-insensitively, can
                // hold xfComplement; all others are skipped.
                if (!string.Equals(extension.Uri?.Value, "{C7286773-470A-42A8-94C5-96B5CB345126}", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // The strongly typed lookup is tried first. If it finds no xfComplement, or one
                // without an i value, the raw-child scan below is the fallback.
                var complement =
                    extension.GetFirstChild<DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.XfComplement>();
                if (complement?.I != null && complement.I.HasValue)
                {
                    proto.FeaturePropertyBagIndex = complement.I.Value;
                    // The first index found wins; later matching extensions are not read.
                    break;
                }

                // Recognize xfComplement by namespace and local name regardless
                // of the namespace prefix the producer happened to use.
                var rawChild = extension.ChildElements.FirstOrDefault(
                    child => string.Equals(child.LocalName, "xfComplement", StringComparison.Ordinal)
                        && string.Equals(
                            child.NamespaceUri,
                            "http://schemas.microsoft.com/office/spreadsheetml/2022/featurepropertybag",
                            StringComparison.Ordinal));
                if (rawChild != null)
                {
                    // The index is read as an unprefixed attribute. A value that is not a valid
                    // unsigned integer is ignored, and the loop moves on to the next matching
                    // extension.
                    var iAttribute = rawChild.GetAttribute("i", string.Empty);
                    if (!string.IsNullOrEmpty(iAttribute.Value) && uint.TryParse(iAttribute.Value, out var featureBagIndex))
                    {
                        proto.FeaturePropertyBagIndex = featureBagIndex;
                        break;
                    }
                }
            }
        }

        return proto;
    }

    /// <summary>
    /// Maps a spreadsheet color to the protocol color by taking the first source that is present,
    /// in the order RGB, theme, auto and indexed. For example, a color with Theme 3 and no RGB
    /// becomes a Scheme color with value "theme:3". Auto set to false does not count and falls
    /// through to the indexed check. A color with none of these yields null. The tint transform is
    /// attached in every case.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Color? ToProtoColor(Color? color)
    {
        if (color == null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(color.Rgb?.Value))
        {
            return new Bradavel.Coworker.Pptx.Color
            {
                Type = Bradavel.Coworker.Pptx.ColorType.Rgb,
                Value = color.Rgb.Value,
                Transform = ToProtoColorTransform(color),
            };
        }

        if (color.Theme != null && color.Theme.HasValue)
        {
            return new Bradavel.Coworker.Pptx.Color
            {
                Type = Bradavel.Coworker.Pptx.ColorType.Scheme,
                Value = $"theme:{color.Theme.Value}",
                Transform = ToProtoColorTransform(color),
            };
        }

        // Auto and indexed colors both map to the System type and differ only in their value
        // string.
        if (color.Auto != null && color.Auto.HasValue && color.Auto.Value)
        {
            return new Bradavel.Coworker.Pptx.Color
            {
                Type = Bradavel.Coworker.Pptx.ColorType.System,
                Value = "auto",
                Transform = ToProtoColorTransform(color),
            };
        }

        if (color.Indexed != null && color.Indexed.HasValue)
        {
            return new Bradavel.Coworker.Pptx.Color
            {
                Type = Bradavel.Coworker.Pptx.ColorType.System,
                Value = $"indexed:{color.Indexed.Value}",
                Transform = ToProtoColorTransform(color),
            };
        }

        return null;
    }

    // Excel's color "tint" is a signed, normalized value in the inclusive
    // range [-1.0, +1.0]: a positive tint brightens (tints toward white) and
    // a negative tint darkens (shades toward black).  The protocol represents
    // the same thing as discrete tint/shade values in [0, 100000], so the
    // signed input goes into either a tint or a shade bucket.
    private static Bradavel.Coworker.Pptx.ColorTransform? ToProtoColorTransform(Color color)
    {
        if (color.Tint == null || !color.Tint.HasValue)
        {
            return null;
        }

        // Worked examples: a tint of 0.4 gives Tint 40000, and -0.25 gives Shade 25000. A tint of
        // exactly 0 sets neither field.
        double tint = color.Tint.Value;
        var transformProto = new Bradavel.Coworker.Pptx.ColorTransform();
        if (tint > 0)
        {
            // Math.Min clamps out-of-range input, so a tint of 1.3 still gives 100000.
            transformProto.Tint = (int)Math.Round(Math.Min(1.0, tint) * 100000);
        }
        else if (tint < 0)
        {
            transformProto.Shade = (int)Math.Round(Math.Min(1.0, -tint) * 100000);
        }

        // A transform with nothing set is returned as null. This covers a zero tint, and also one
        // small enough to round to zero: 0.000001 × 100000 = 0.1, which rounds to 0.
        return transformProto.Tint == 0 && transformProto.Shade == 0 ? null : transformProto;
    }

    /// <summary>
    /// Translates the SDK fill pattern to the protocol pattern one value at a time. The pattern
    /// values are compared with == in a chain of ifs rather than in a switch statement.
    /// </summary>
    private static Bradavel.Coworker.Pptx.PatternFill.Types.PatternType MapPatternValuesToProto(PatternValues? pattern)
    {
        if (!pattern.HasValue)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None;
        }

        var p = pattern.Value;
        if (p == PatternValues.None)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None;
        }

        if (p == PatternValues.Solid)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Solid;
        }

        if (p == PatternValues.MediumGray)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.MediumGray;
        }

        if (p == PatternValues.DarkGray)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkGray;
        }

        if (p == PatternValues.LightGray)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightGray;
        }

        if (p == PatternValues.DarkHorizontal)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkHorizontal;
        }

        if (p == PatternValues.DarkVertical)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkVertical;
        }

        if (p == PatternValues.DarkDown)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkDown;
        }

        if (p == PatternValues.DarkUp)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkUp;
        }

        if (p == PatternValues.DarkGrid)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkGrid;
        }

        if (p == PatternValues.DarkTrellis)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkTrellis;
        }

        if (p == PatternValues.LightHorizontal)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightHorizontal;
        }

        if (p == PatternValues.LightVertical)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightVertical;
        }

        if (p == PatternValues.LightDown)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightDown;
        }

        if (p == PatternValues.LightUp)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightUp;
        }

        if (p == PatternValues.LightGrid)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightGrid;
        }

        if (p == PatternValues.LightTrellis)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightTrellis;
        }

        if (p == PatternValues.Gray125)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Gray125;
        }

        if (p == PatternValues.Gray0625)
        {
            return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Gray0625;
        }

        // Any pattern not listed above falls back to None, the same result as a missing pattern.
        return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None;
    }

    /// <summary>
    /// Copies placement data onto the drawing message without clearing fields the placement lacks.
    /// Markers are assigned as they are, while the extents are stored as strings, unlike the
    /// numeric bounding box set by ApplyExtentToElementBbox.
    /// </summary>
    private static void ApplyAnchorPlacement(Bradavel.Coworker.Xlsx.Drawing drawingProto, AnchorPlacement placement)
    {
        if (placement.FromAnchor != null)
        {
            drawingProto.FromAnchor = placement.FromAnchor;
        }

        if (placement.ToAnchor != null)
        {
            drawingProto.ToAnchor = placement.ToAnchor;
        }

        if (placement.ExtentCx.HasValue)
        {
            drawingProto.ExtentCx = placement.ExtentCx.Value.ToString();
        }

        if (placement.ExtentCy.HasValue)
        {
            drawingProto.ExtentCy = placement.ExtentCy.Value.ToString();
        }
    }

    /// <summary>
    /// Gives the element a bounding box from the anchor extents, but only when it has none yet, so
    /// a box set earlier wins. A box is created only if at least one extent exists. A missing width
    /// or height keeps the box's default.
    /// </summary>
    private static void ApplyExtentToElementBbox(Bradavel.Coworker.Pptx.Element? element, AnchorPlacement placement)
    {
        if (element == null || element.Bbox != null)
        {
            return;
        }

        if (!placement.ExtentCx.HasValue && !placement.ExtentCy.HasValue)
        {
            return;
        }

        element.Bbox = new Bradavel.Coworker.Pptx.BoundingBox();
        if (placement.ExtentCx.HasValue)
        {
            element.Bbox.WidthEmu = placement.ExtentCx.Value;
        }

        if (placement.ExtentCy.HasValue)
        {
            element.Bbox.HeightEmu = placement.ExtentCy.Value;
        }
    }

    /// <summary>
    /// Reduces the three drawing anchor kinds to one placement value. A two-cell anchor gives from
    /// and to markers with no extents. A one-cell anchor gives a from marker plus its extent. An
    /// absolute anchor gives only its extent, and its position is not carried. A null or unknown
    /// element returns the type's default value.
    /// </summary>
    private static AnchorPlacement ExtractAnchorPlacement(OpenXmlCompositeElement? anchorElement)
    {
        if (anchorElement == null)
        {
            return default;
        }

        switch (anchorElement)
        {
            case TwoCellAnchor twoCellAnchor:
            {
                var from = ConvertAnchorMarker(twoCellAnchor.FromMarker);
                var to = ConvertAnchorMarker(twoCellAnchor.ToMarker);
                return new AnchorPlacement(from, to, null, null);
            }

            case OneCellAnchor oneCellAnchor:
            {
                var from = ConvertAnchorMarker(oneCellAnchor.FromMarker);
                return new AnchorPlacement(
                    from,
                    null,
                    oneCellAnchor.Extent?.Cx?.Value,
                    oneCellAnchor.Extent?.Cy?.Value);
            }

            case AbsoluteAnchor absoluteAnchor:
            {
                return new AnchorPlacement(
                    null,
                    null,
                    absoluteAnchor.Extent?.Cx?.Value,
                    absoluteAnchor.Extent?.Cy?.Value);
            }

            default:
                return default;
        }
    }

    /// <summary>
    /// The Excel 2010+ rules are gathered once per sheet, before the loop, so every block shares
    /// the same id lookup. Each block is converted ranges first and then rules. A block is kept
    /// only if it produced at least one range or rule, and the document order of the kept blocks is
    /// preserved.
    /// </summary>
    private static void AddConditionalFormatting(WorksheetPart sheetPart, Bradavel.Coworker.Xlsx.Sheet sheetProto)
    {
        var x14Rules = ExtractX14ConditionalFormattingRules(sheetPart);
        foreach (var formattingNode in sheetPart.Worksheet.Elements<ConditionalFormatting>())
        {
            var formattingProto = new Bradavel.Coworker.Xlsx.ConditionalFormatting();
            PopulateConditionalFormattingRanges(sheetProto, formattingNode, formattingProto);
            PopulateConditionalFormattingRules(formattingNode, formattingProto, x14Rules);

            if (formattingProto.Ranges.Count > 0 || formattingProto.Rules.Count > 0)
            {
                sheetProto.ConditionalFormattings.Add(formattingProto);
            }
        }
    }

    private static void PopulateConditionalFormattingRanges(
        Bradavel.Coworker.Xlsx.Sheet sheetProto,
        ConditionalFormatting formattingNode,
        Bradavel.Coworker.Xlsx.ConditionalFormatting formattingProto)
    {
        // A block without a reference list, or with an empty one, contributes no ranges but can
        // still contribute rules.
        var referenceText = formattingNode.SequenceOfReferences?.InnerText ?? string.Empty;
        if (string.IsNullOrEmpty(referenceText))
        {
            return;
        }

        // The reference list is space-separated, and repeated spaces yield no empty entries. For
        // example, "A1:B5 D3" produces the ranges (A1, B5) and (D3, D3).
        var refParts = referenceText.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        foreach (var refPart in refParts)
        {
            var start = refPart;
            var end = refPart;
            var rangeEnds = refPart.Split(':', StringSplitOptions.None);
            // Only a token with exactly one colon is split. A single cell, or any other shape,
            // uses the whole token as both start and end.
            if (rangeEnds.Length == 2)
            {
                start = rangeEnds[0];
                end = rangeEnds[1];
            }

            formattingProto.Ranges.Add(
                new Bradavel.Coworker.Xlsx.RangeTarget
                {
                    SheetName = sheetProto.Name,
                    SheetId = sheetProto.Id ?? string.Empty,
                    StartAddress = start,
                    EndAddress = end,
                });
        }
    }

    /// <summary>
    /// Converts each rule of one block into a protocol rule, in document order. Type and Operator
    /// take the attribute text, or an empty string when the attribute is absent. Every other
    /// attribute is copied only when present.
    /// </summary>
    private static void PopulateConditionalFormattingRules(
        ConditionalFormatting formattingNode,
        Bradavel.Coworker.Xlsx.ConditionalFormatting formattingProto,
        Dictionary<string, Office2010.Excel.ConditionalFormattingRule> x14Rules)
    {
        foreach (var ruleNode in formattingNode.Elements<ConditionalFormattingRule>())
        {
            var ruleProto = new Bradavel.Coworker.Xlsx.CfRule
            {
                Type = ruleNode.Type?.InnerText ?? string.Empty,
                Operator = ruleNode.Operator?.InnerText ?? string.Empty,
            };

            if (ruleNode.Priority != null && ruleNode.Priority.HasValue)
            {
                ruleProto.Priority = ruleNode.Priority.Value;
            }

            if (ruleNode.FormatId != null && ruleNode.FormatId.HasValue)
            {
                ruleProto.DxfId = (int)ruleNode.FormatId.Value;
            }

            if (ruleNode.StopIfTrue != null && ruleNode.StopIfTrue.HasValue)
            {
                ruleProto.StopIfTrue = ruleNode.StopIfTrue.Value;
            }

            if (ruleNode.AboveAverage != null && ruleNode.AboveAverage.HasValue)
            {
                ruleProto.AboveAverage = ruleNode.AboveAverage.Value;
            }

            if (ruleNode.Percent != null && ruleNode.Percent.HasValue)
            {
                ruleProto.Percent = ruleNode.Percent.Value;
            }

            if (ruleNode.Bottom != null && ruleNode.Bottom.HasValue)
            {
                ruleProto.Bottom = ruleNode.Bottom.Value;
            }

            if (!string.IsNullOrEmpty(ruleNode.Text?.Value))
            {
                ruleProto.Text = ruleNode.Text.Value;
            }

            if (!string.IsNullOrEmpty(ruleNode.TimePeriod?.InnerText))
            {
                ruleProto.TimePeriod = ruleNode.TimePeriod.InnerText;
            }

            if (ruleNode.Rank != null && ruleNode.Rank.HasValue)
            {
                // Rank is unsigned in the source and is cast to int here, in the same way as
                // FormatId to DxfId above.
                ruleProto.Rank = (int)ruleNode.Rank.Value;
            }

            if (ruleNode.StdDev != null && ruleNode.StdDev.HasValue)
            {
                ruleProto.StdDev = ruleNode.StdDev.Value;
            }

            if (ruleNode.EqualAverage != null && ruleNode.EqualAverage.HasValue)
            {
                ruleProto.EqualAverage = ruleNode.EqualAverage.Value;
            }

            // The rule id is set only when non-empty. Ids are what link a standard rule to its
            // entry in the x14 lookup.
            var cfRuleId = ExtractCfRuleId(ruleNode);
            if (!string.IsNullOrEmpty(cfRuleId))
            {
                ruleProto.Id = cfRuleId;
            }

            foreach (var formulaNode in ruleNode.Elements<Formula>())
            {
                // Text is tried first and InnerText is the fallback. Formulas that are empty
                // either way are dropped, so the list can be shorter than the number of formula
                // elements.
                var formulaText = formulaNode.Text;
                if (string.IsNullOrEmpty(formulaText))
                {
                    formulaText = formulaNode.InnerText;
                }

                if (!string.IsNullOrEmpty(formulaText))
                {
                    ruleProto.Formula.Add(formulaText);
                }
            }

            // Color scale, data bar and icon set details are filled in last. Only the data bar
            // step receives the x14 lookup.
            PopulateColorScale(ruleNode, ruleProto);
            PopulateDataBar(ruleNode, ruleProto, x14Rules);
            PopulateIconSet(ruleNode, ruleProto);

            formattingProto.Rules.Add(ruleProto);
        }
    }

    // Collects the Excel 2010+ rules from the worksheet's
    // <x14:conditionalFormattings> extension, keyed case-insensitively by
    // their id so the standard rules can be linked to them.
    private static Dictionary<string, Office2010.Excel.ConditionalFormattingRule> ExtractX14ConditionalFormattingRules(
        WorksheetPart sheetPart)
    {
        // Keys compare case-insensitively, so ids that differ only in letter case find the same
        // rule.
        var dictionary = new Dictionary<string, Office2010.Excel.ConditionalFormattingRule>(StringComparer.OrdinalIgnoreCase);
        var extensionList = sheetPart.Worksheet.GetFirstChild<WorksheetExtensionList>();
        if (extensionList == null)
        {
            return dictionary;
        }

        // Every worksheet extension is searched for an x14 conditional formatting list, whatever
        // its URI.
        foreach (var ext in extensionList.Elements<WorksheetExtension>())
        {
            var x14Rules = ext.GetFirstChild<Office2010.Excel.ConditionalFormattings>();
            if (x14Rules == null)
            {
                continue;
            }

            foreach (var x14Cf in x14Rules.Elements<Office2010.Excel.ConditionalFormatting>())
            {
                foreach (var x14Rule in x14Cf.Elements<Office2010.Excel.ConditionalFormattingRule>())
                {
                    var id = x14Rule.Id?.Value;
                    if (!string.IsNullOrEmpty(id))
                    {
                        // Rules without an id cannot be linked and are skipped. When two rules
                        // share an id, the later one replaces the earlier.
                        dictionary[id] = x14Rule;
                    }
                }
            }
        }

        return dictionary;
    }
}
