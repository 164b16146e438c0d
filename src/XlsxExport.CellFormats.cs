/*
 * Converts cell-format records from the source model into OpenXML xf elements, and turns schema
 * string names into OpenXML enum values for borders, underline, alignment, conditional-formatting
 * rule types, operators, value objects, time periods and data-bar direction. BuildCellFormat
 * copies only the fields the source marks as present, then appends alignment, protection and
 * extension children in that order. Every Map helper returns null for null, empty or unrecognized
 * input, so a caller can omit the attribute, as BuildCellFormat does for alignment. The four
 * styling helpers trim and lower-case input before matching, while the conditional-formatting
 * helpers need the exact, case-sensitive spelling.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag;
using ExtensionList = DocumentFormat.OpenXml.Spreadsheet.ExtensionList;

// Export engine for .xlsx workbooks. Reads a SpreadsheetDocument proto and
// writes a real .xlsx; the helpers here turn cell formats and the string
// names used by the quatebex schema into their OOXML counterparts.
public static partial class XlsxExport {

    /// <summary>
    /// Builds one xf from a source record. Each attribute is written only when its presence flag is
    /// set, so unset fields stay absent from the XML rather than being written as zero or false.
    /// </summary>
    private static CellFormat BuildCellFormat(Bradavel.Coworker.Xlsx.CellFormat cf) {
        var xf = new CellFormat();

        // -------- Per-element fields that map directly to XSD attributes ---------
        if (cf.HasNumFmtId) xf.NumberFormatId = (uint)cf.NumFmtId;
        if (cf.HasFontId) xf.FontId = (uint)cf.FontId;
        if (cf.HasFillId) xf.FillId = (uint)cf.FillId;
        if (cf.HasBorderId) xf.BorderId = (uint)cf.BorderId;
        // XfId is stored in FormatId, which the SDK writes as the xfId attribute that links this
        // format to a cell style record.
        if (cf.HasXfId) xf.FormatId = (uint)cf.XfId;
        // Apply flags are copied as given and never inferred from the ids above, so a FontId
        // without HasApplyFont set produces no applyFont attribute.
        if (cf.HasApplyFill) xf.ApplyFill = cf.ApplyFill;
        if (cf.HasApplyFont) xf.ApplyFont = cf.ApplyFont;
        if (cf.HasApplyBorder) xf.ApplyBorder = cf.ApplyBorder;
        if (cf.HasApplyAlignment) xf.ApplyAlignment = cf.ApplyAlignment;
        if (cf.HasApplyNumberFormat) xf.ApplyNumberFormat = cf.ApplyNumberFormat;
        if (cf.HasApplyProtection) xf.ApplyProtection = cf.ApplyProtection;

        // -------- <alignment> child element (only emit when any attribute is set) ---------
        bool hasAlignment = !string.IsNullOrEmpty(cf.HorizontalAlignment) ||
                            !string.IsNullOrEmpty(cf.VerticalAlignment) ||
                            cf.HasWrapText ||
                            cf.HasShrinkToFit;
        if (hasAlignment) {
            var alignment = new Alignment();
            // Example: HorizontalAlignment " Center" is trimmed and lower-cased to "center" and
            // becomes Center. An unrecognized name still makes hasAlignment true, so the alignment
            // element is appended without a horizontal attribute.
            var horiz = MapHorizontal(cf.HorizontalAlignment);
            if (horiz.HasValue) alignment.Horizontal = horiz.Value;
            var vert = MapVertical(cf.VerticalAlignment);
            if (vert.HasValue) alignment.Vertical = vert.Value;
            if (cf.HasWrapText) alignment.WrapText = cf.WrapText;
            if (cf.HasShrinkToFit) alignment.ShrinkToFit = cf.ShrinkToFit;
            // Children are appended in the order alignment, protection, extension list, which is
            // the sequence the xf schema requires; moving these blocks around would break that
            // order.
            xf.Append(alignment);
        }

        // -------- <protection> child element (only emit when any flag is set) ---------
        if (cf.HasLocked || cf.HasFormulaHidden) {
            // Locked maps to the locked attribute and FormulaHidden maps to the hidden attribute.
            // Either flag alone is enough to emit the element.
            var protection = new Protection();
            if (cf.HasLocked) protection.Locked = cf.Locked;
            if (cf.HasFormulaHidden) protection.Hidden = cf.FormulaHidden;
            xf.Append(protection);
        }

        // -------- XfComplement extension -----------------------
        // Emits <extLst><ext uri=XfComplement><xfpb:xfComplement i/></ext></extLst>
        // on the <xf> when the format carries a FeaturePropertyBag index; only
        // the `i` attribute is written.
        if (cf.HasFeaturePropertyBagIndex) {
            // Reuses an extension list already on the xf if one exists. Nothing earlier in this
            // method adds one, so in practice a new list is created here.
            var extLst = xf.GetFirstChild<ExtensionList>();
            if (extLst == null) {
                extLst = new ExtensionList();
                xf.Append(extLst);
            }
            // The extension is identified only by this fixed URI string, so it must stay exactly
            // as written.
            var ext = new DocumentFormat.OpenXml.Spreadsheet.Extension {
                Uri = "{C7286773-470A-42A8-94C5-96B5CB345126}"
            };
            // The index is copied unchanged, with no range check in this method.
            var xfComplement = new XfComplement {
                I = cf.FeaturePropertyBagIndex
            };
            ext.Append(xfComplement);
            extLst.Append(ext);
        }

        return xf;
    }

    /// <summary>
    /// Example: " MediumDashed" is trimmed and lower-cased to "mediumdashed" and returns
    /// MediumDashed. "medium-dashed" matches no case and returns null.
    /// </summary>
    private static BorderStyleValues? MapBorderStyle(string name) {
        if (string.IsNullOrEmpty(name)) return null;
        switch (name.Trim().ToLowerInvariant()) {
            case "none": return BorderStyleValues.None;
            case "thin": return BorderStyleValues.Thin;
            case "medium": return BorderStyleValues.Medium;
            case "dashed": return BorderStyleValues.Dashed;
            case "dotted": return BorderStyleValues.Dotted;
            case "thick": return BorderStyleValues.Thick;
            case "double": return BorderStyleValues.Double;
            case "hair": return BorderStyleValues.Hair;
            case "mediumdashed": return BorderStyleValues.MediumDashed;
            case "dashdot": return BorderStyleValues.DashDot;
            case "mediumdashdot": return BorderStyleValues.MediumDashDot;
            case "dashdotdot": return BorderStyleValues.DashDotDot;
            case "mediumdashdotdot": return BorderStyleValues.MediumDashDotDot;
            case "slantdashdot": return BorderStyleValues.SlantDashDot;
            default: return null;
        }
    }

    /// <summary>
    /// "none" returns an explicit UnderlineValues.None, which a caller can write as an attribute.
    /// This is different from null, which means no value at all.
    /// </summary>
    private static UnderlineValues? MapUnderline(string name) {
        if (string.IsNullOrEmpty(name)) return null;
        switch (name.Trim().ToLowerInvariant()) {
            case "single": return UnderlineValues.Single;
            case "double": return UnderlineValues.Double;
            case "singleaccounting": return UnderlineValues.SingleAccounting;
            case "doubleaccounting": return UnderlineValues.DoubleAccounting;
            case "none": return UnderlineValues.None;
            default: return null;
        }
    }

    /// <summary>
    /// Matching is case-insensitive, so "CenterContinuous" and "centercontinuous" both return
    /// CenterContinuous.
    /// </summary>
    private static HorizontalAlignmentValues? MapHorizontal(string name) {
        if (string.IsNullOrEmpty(name)) return null;
        switch (name.Trim().ToLowerInvariant()) {
            case "left": return HorizontalAlignmentValues.Left;
            case "center": return HorizontalAlignmentValues.Center;
            case "right": return HorizontalAlignmentValues.Right;
            case "justify": return HorizontalAlignmentValues.Justify;
            case "distributed": return HorizontalAlignmentValues.Distributed;
            case "fill": return HorizontalAlignmentValues.Fill;
            case "general": return HorizontalAlignmentValues.General;
            case "centercontinuous": return HorizontalAlignmentValues.CenterContinuous;
            default: return null;
        }
    }

    /// <summary>
    /// Only five vertical names are recognized. Any other name, such as "middle", returns null.
    /// </summary>
    private static VerticalAlignmentValues? MapVertical(string name) {
        if (string.IsNullOrEmpty(name)) return null;
        switch (name.Trim().ToLowerInvariant()) {
            case "top": return VerticalAlignmentValues.Top;
            case "center": return VerticalAlignmentValues.Center;
            case "bottom": return VerticalAlignmentValues.Bottom;
            case "justify": return VerticalAlignmentValues.Justify;
            case "distributed": return VerticalAlignmentValues.Distributed;
            default: return null;
        }
    }

    /// <summary>
    /// Matching is case-sensitive with no trimming, so "cellIs" maps to CellIs but "CellIs" or "
    /// cellIs" returns null. Several rule types accept two spellings that both produce the same
    /// value.
    /// </summary>
    private static ConditionalFormatValues? MapCfType(string t) {
        if (string.IsNullOrEmpty(t)) return null;
        switch (t) {
            // Foundational value-comparison rules.
            case "cellIs": return ConditionalFormatValues.CellIs;
            // Data-driven visuals.
            case "colorScale": return ConditionalFormatValues.ColorScale;
            case "dataBar": return ConditionalFormatValues.DataBar;
            // Rule-type extensions; alternate spellings map onto the same
            // OOXML rule type.
            case "expression": return ConditionalFormatValues.Expression;
            case "containsText": return ConditionalFormatValues.ContainsText;
            case "notContainsText":
            case "notContains":
                return ConditionalFormatValues.NotContainsText;
            case "beginsWith": return ConditionalFormatValues.BeginsWith;
            case "endsWith": return ConditionalFormatValues.EndsWith;
            case "timePeriod": return ConditionalFormatValues.TimePeriod;
            case "duplicates":
            case "duplicateValues":
                return ConditionalFormatValues.DuplicateValues;
            case "uniqueValues": return ConditionalFormatValues.UniqueValues;
            case "top10": return ConditionalFormatValues.Top10;
            case "aboveAverage": return ConditionalFormatValues.AboveAverage;
            case "blanks":
            case "containsBlanks":
                return ConditionalFormatValues.ContainsBlanks;
            case "noBlanks":
            case "notContainsBlanks":
                return ConditionalFormatValues.NotContainsBlanks;
            case "containsErrors": return ConditionalFormatValues.ContainsErrors;
            case "notContainsErrors": return ConditionalFormatValues.NotContainsErrors;
            case "iconSet": return ConditionalFormatValues.IconSet;
            default: return null;
        }
    }

    /// <summary>
    /// The same string can mean different things in different helpers. Here "notContains" is the
    /// NotContains operator, while MapCfType reads it as an alias for the NotContainsText rule
    /// type.
    /// </summary>
    private static ConditionalFormattingOperatorValues? MapCfOperator(string o) {
        if (string.IsNullOrEmpty(o)) return null;
        switch (o) {
            case "lessThan": return ConditionalFormattingOperatorValues.LessThan;
            case "lessThanOrEqual": return ConditionalFormattingOperatorValues.LessThanOrEqual;
            case "greaterThan": return ConditionalFormattingOperatorValues.GreaterThan;
            case "greaterThanOrEqual": return ConditionalFormattingOperatorValues.GreaterThanOrEqual;
            case "equal": return ConditionalFormattingOperatorValues.Equal;
            case "notEqual": return ConditionalFormattingOperatorValues.NotEqual;
            case "between": return ConditionalFormattingOperatorValues.Between;
            case "notBetween": return ConditionalFormattingOperatorValues.NotBetween;
            // Text-rule operators.
            case "containsText": return ConditionalFormattingOperatorValues.ContainsText;
            case "notContains": return ConditionalFormattingOperatorValues.NotContains;
            case "beginsWith": return ConditionalFormattingOperatorValues.BeginsWith;
            case "endsWith": return ConditionalFormattingOperatorValues.EndsWith;
            default: return null;
        }
    }

    /// <summary>
    /// Case-sensitive like the other conditional-formatting helpers, so "Min" returns null.
    /// </summary>
    private static ConditionalFormatValueObjectValues? MapCfvoType(string t) {
        if (string.IsNullOrEmpty(t)) return null;
        // Note: X14 has its own ST_ConditionalFormattingValueObjectType enum; the
        // MapX14CfvoType helper converts the same string set to that enum. The OOXML
        // CFVO uses `Max` for value=`max`, while X14 uses `AutoMax` -- callers route
        // through the right helper based on which descriptor slot the data sits in.
        switch (t) {
            case "min": return ConditionalFormatValueObjectValues.Min;
            case "max": return ConditionalFormatValueObjectValues.Max;
            // The source string "num" becomes Number here but Numeric in the X14 helper.
            case "num": return ConditionalFormatValueObjectValues.Number;
            case "percent": return ConditionalFormatValueObjectValues.Percent;
            case "percentile": return ConditionalFormatValueObjectValues.Percentile;
            case "formula": return ConditionalFormatValueObjectValues.Formula;
            // autoMin and autoMax collapse onto Min and Max, so after this mapping "autoMax" and
            // "max" give the same output.
            case "autoMin": return ConditionalFormatValueObjectValues.Min;
            case "autoMax": return ConditionalFormatValueObjectValues.Max;
            default: return null;
        }
    }

    /// <summary>
    /// Takes the same string set as MapCfvoType but keeps autoMin and autoMax distinct from min and
    /// max. For example, "autoMax" returns AutoMax here but Max there.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues? MapX14CfvoType(string t) {
        if (string.IsNullOrEmpty(t)) return null;
        switch (t) {
            case "min": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.Min;
            case "max": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.Max;
            case "num": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.Numeric;
            case "percent": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.Percent;
            case "percentile": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.Percentile;
            case "formula": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.Formula;
            case "autoMin": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.AutoMin;
            case "autoMax": return DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObjectTypeValues.AutoMax;
            default: return null;
        }
    }

    /// <summary>
    /// Names must match the exact camel-case spelling. For example, "last7Days" returns Last7Days,
    /// while "Last7Days" or "last7days" returns null.
    /// </summary>
    private static TimePeriodValues? MapCfTimePeriod(string t) {
        if (string.IsNullOrEmpty(t)) return null;
        switch (t) {
            case "today": return TimePeriodValues.Today;
            case "yesterday": return TimePeriodValues.Yesterday;
            case "tomorrow": return TimePeriodValues.Tomorrow;
            case "last7Days": return TimePeriodValues.Last7Days;
            case "thisWeek": return TimePeriodValues.ThisWeek;
            case "lastWeek": return TimePeriodValues.LastWeek;
            case "nextWeek": return TimePeriodValues.NextWeek;
            case "thisMonth": return TimePeriodValues.ThisMonth;
            case "lastMonth": return TimePeriodValues.LastMonth;
            case "nextMonth": return TimePeriodValues.NextMonth;
            default: return null;
        }
    }

    /// <summary>
    /// Only the three exact names are recognized. Any other value, including a different casing
    /// such as "LeftToRight", returns null.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2010.Excel.DataBarDirectionValues? MapX14DataBarDirection(string d) {
        if (string.IsNullOrEmpty(d)) return null;
        switch (d) {
            case "context": return DocumentFormat.OpenXml.Office2010.Excel.DataBarDirectionValues.Context;
            case "leftToRight": return DocumentFormat.OpenXml.Office2010.Excel.DataBarDirectionValues.LeftToRight;
            case "rightToLeft": return DocumentFormat.OpenXml.Office2010.Excel.DataBarDirectionValues.RightToLeft;
            default: return null;
        }
    }
}
