/*
 * Converts WordprocessingML style property elements into the Bradavel.Coworker.Pptx style model:
 * whole-table, cell, paragraph and run properties from table styles, document defaults and
 * paragraph style chains. Each Extract method creates an empty target, sets only the fields whose
 * source element exists and parses, and returns null when nothing was set. Property containers of
 * any element type are deep-cloned child by child into a fresh RunProperties or
 * ParagraphProperties, so the shared converters read one known type and the source tree is left
 * untouched. The Merge methods layer a primary style over a fallback, field by field, and
 * ResolveParagraphSpacing walks basedOn chains with a visited set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Pptx;
using ProtoTextStyle = Bradavel.Coworker.Pptx.TextStyle;
using ProtoParagraphStyle = Bradavel.Coworker.Pptx.ParagraphStyle;
using DocxRun = DocumentFormat.OpenXml.Wordprocessing.Run;
using TableBorders = DocumentFormat.OpenXml.Wordprocessing.TableBorders;
using TableCellBorders = DocumentFormat.OpenXml.Wordprocessing.TableCellBorders;
using ParagraphBorders = Bradavel.Coworker.Pptx.ParagraphBorders;
using Theme = Bradavel.Coworker.Pptx.Theme;
using TableStylePart = Bradavel.Coworker.Pptx.TableStylePart;
using AlignmentType = Bradavel.Coworker.Pptx.AlignmentType;

public static partial class DocxReader
{
    /// <summary>
    /// Builds one conditional part of a table style from its four property containers. Any
    /// container may be null, and each one is converted on its own. The part is returned only if at
    /// least one field was filled; otherwise the result is null.
    /// </summary>
    private static TableStylePart ExtractTableStylePart(
        OpenXmlElement? wholeTableProperties,
        OpenXmlElement? wholeTableCellProperties,
        OpenXmlCompositeElement? wholeTableParagraphProperties,
        OpenXmlCompositeElement? wholeTableRunProperties,
        Theme theme)
    {
        var part = new TableStylePart();
        var hasContent = false;

        // Table-level settings: fill, alignment, outer and inside borders, and default cell
        // margins.
        var tableProperties = ExtractTableStyleTableProperties(wholeTableProperties);
        if (tableProperties != null)
        {
            part.TableProperties = tableProperties;
            hasContent = true;
        }

        // Cell-level settings: fill, borders, border lines, margins, vertical anchor and text
        // direction.
        var cellStyle = ExtractTableCellStyle(wholeTableCellProperties);
        if (cellStyle != null)
        {
            part.CellStyle = cellStyle;
            hasContent = true;
        }

        // Run properties become the part's text style, with theme colours and fonts resolved
        // through the theme.
        var textStyle = ConvertToRunTextStyle(wholeTableRunProperties, theme);
        if (textStyle != null)
        {
            part.TextStyle = textStyle;
            hasContent = true;
        }

        // Paragraph spacing is read again from the same container and stored on the part itself,
        // in addition to the paragraph style, so it stays available as raw before and after
        // values.
        var paragraphStyle = ConvertParagraphPropertiesToParagraphStyle(wholeTableParagraphProperties);
        if (paragraphStyle != null)
        {
            part.ParagraphStyle = paragraphStyle;
            hasContent = true;
        }

        // Values are the unconverted integers from the spacing element's before and after
        // attributes. A missing or non-integer attribute leaves that side unset.
        var (spaceBefore, spaceAfter) = ExtractParagraphSpacing(wholeTableParagraphProperties);
        if (spaceBefore.HasValue)
        {
            part.SpaceBefore = spaceBefore.Value;
            hasContent = true;
        }

        if (spaceAfter.HasValue)
        {
            part.SpaceAfter = spaceAfter.Value;
            hasContent = true;
        }

        return hasContent ? part : null!;
    }

    /// <summary>
    /// Collects fill, justification, borders and default cell margins from the table-level
    /// properties element. Each child is looked up with GetFirstChild, so repeated children after
    /// the first are ignored.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TableProperties ExtractTableStyleTableProperties(OpenXmlElement? tableProperties)
    {
        if (tableProperties == null)
        {
            return null!;
        }

        var properties = new Bradavel.Coworker.Pptx.TableProperties();
        var hasContent = false;

        var shading = tableProperties.GetFirstChild<Shading>();
        var fill = WordShadingToFill(shading);
        if (fill != null)
        {
            properties.Fill = fill;
            hasContent = true;
        }

        // Only left, center and right map to an alignment. Any other token, or a missing jc
        // element, leaves Alignment unset.
        var alignment = ResolveTableStyleAlignment(tableProperties.GetFirstChild<TableJustification>()?.Val);
        if (alignment.HasValue)
        {
            properties.Alignment = alignment.Value;
            hasContent = true;
        }

        var borders = ExtractTableStyleBorders(tableProperties.GetFirstChild<TableBorders>());
        if (borders != null)
        {
            properties.Borders = borders;
            hasContent = true;
        }

        var cellMargins = ReadTableCellMarginDefault(tableProperties.GetFirstChild<TableCellMarginDefault>());
        if (cellMargins != null)
        {
            properties.CellMargins = cellMargins;
            hasContent = true;
        }

        return hasContent ? properties : null!;
    }

    /// <summary>
    /// Reads a table style's cell properties. The tcBorders element feeds two outputs: Borders,
    /// which keeps the nil/none versus absent distinction, and Lines, which holds only the line
    /// descriptions that ParseWordBorderLine produces for each side.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TableCellStyle ExtractTableCellStyle(OpenXmlElement? tableCellProperties)
    {
        if (tableCellProperties == null)
        {
            return null!;
        }

        var style = new Bradavel.Coworker.Pptx.TableCellStyle();
        var hasContent = false;

        var shading = tableCellProperties.GetFirstChild<Shading>();
        var fill = WordShadingToFill(shading);
        if (fill != null)
        {
            style.Fill = fill;
            hasContent = true;
        }

        var borderData = tableCellProperties.GetFirstChild<TableCellBorders>();
        var borders = ExtractTableCellBorders(borderData);
        if (borders != null)
        {
            style.Borders = borders;
            hasContent = true;
        }

        // The null-conditional access lets a missing tcBorders element produce four null lines, so
        // Lines is only created when at least one side parses.
        var topLine = ParseWordBorderLine(borderData?.TopBorder);
        var rightLine = ParseWordBorderLine(borderData?.RightBorder);
        var bottomLine = ParseWordBorderLine(borderData?.BottomBorder);
        var leftLine = ParseWordBorderLine(borderData?.LeftBorder);
        if (topLine != null || rightLine != null || bottomLine != null || leftLine != null)
        {
            style.Lines = new Bradavel.Coworker.Pptx.TableCell.Types.Lines();
            if (topLine != null)
            {
                style.Lines.Top = topLine;
            }
            if (rightLine != null)
            {
                style.Lines.Right = rightLine;
            }
            if (bottomLine != null)
            {
                style.Lines.Bottom = bottomLine;
            }
            if (leftLine != null)
            {
                style.Lines.Left = leftLine;
            }
            hasContent = true;
        }

        // Each margin side is parsed independently. A side whose width text is missing or not an
        // integer is skipped, while the other sides are still set. For example, a left width of
        // "108" is converted from twips to EMU and stored.
        var margin = tableCellProperties.GetFirstChild<TableCellMargin>();
        if (margin != null)
        {
            // Only the width attribute is read here. The margin's type attribute is not consulted.
            if (TryParseTwipsToEmu(margin.LeftMargin?.Width, out var left))
            {
                style.MarginLeft = left;
                hasContent = true;
            }
            if (TryParseTwipsToEmu(margin.RightMargin?.Width, out var right))
            {
                style.MarginRight = right;
                hasContent = true;
            }
            if (TryParseTwipsToEmu(margin.TopMargin?.Width, out var top))
            {
                style.MarginTop = top;
                hasContent = true;
            }
            if (TryParseTwipsToEmu(margin.BottomMargin?.Width, out var bottom))
            {
                style.MarginBottom = bottom;
                hasContent = true;
            }
        }

        // The raw enum token is stored as-is, for example "center". An empty token counts as
        // absent.
        var anchor = GetOpenXmlEnumToken(tableCellProperties.GetFirstChild<TableCellVerticalAlignment>()?.Val);
        if (!string.IsNullOrEmpty(anchor))
        {
            style.Anchor = anchor;
            hasContent = true;
        }

        var textDirection = GetOpenXmlEnumToken(tableCellProperties.GetFirstChild<TextDirection>()?.Val);
        if (!string.IsNullOrEmpty(textDirection))
        {
            style.TextDirection = textDirection;
            hasContent = true;
        }

        return hasContent ? style : null;
    }

    /// <summary>
    /// Maps the six table border sides, including the inside horizontal and vertical rules. The
    /// object is discarded (null is returned) when every side parsed to null.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TableBorders ExtractTableStyleBorders(TableBorders? borderData)
    {
        if (borderData == null)
        {
            return null;
        }

        var borders = new Bradavel.Coworker.Pptx.TableBorders
        {
            Top = ParseWordTableBorder(borderData.TopBorder),
            Right = ParseWordTableBorder(borderData.RightBorder),
            Bottom = ParseWordTableBorder(borderData.BottomBorder),
            Left = ParseWordTableBorder(borderData.LeftBorder),
            InsideHorizontal = ParseWordTableBorder(borderData.InsideHorizontalBorder),
            InsideVertical = ParseWordTableBorder(borderData.InsideVerticalBorder),
        };

        return HasTableBorders(borders) ? borders : null;
    }

    /// <summary>
    /// Same pattern as the table borders, for cells: the two diagonal borders replace the inside
    /// rules. Top-left-to-bottom-right becomes DiagonalDown and top-right-to-bottom-left becomes
    /// DiagonalUp.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TableCellBorders ExtractTableCellBorders(TableCellBorders? borderData)
    {
        if (borderData == null)
        {
            return null!;
        }

        var borders = new Bradavel.Coworker.Pptx.TableCellBorders
        {
            Top = ParseWordTableBorder(borderData.TopBorder),
            Right = ParseWordTableBorder(borderData.RightBorder),
            Bottom = ParseWordTableBorder(borderData.BottomBorder),
            Left = ParseWordTableBorder(borderData.LeftBorder),
            DiagonalDown = ParseWordTableBorder(borderData.TopLeftToBottomRightCellBorder),
            DiagonalUp = ParseWordTableBorder(borderData.TopRightToBottomLeftCellBorder),
        };

        return HasTableCellBorders(borders) ? borders : null!;
    }

    /// <summary>
    /// Produces three outcomes. A null result means the side is not specified. A result with None
    /// set means the side is explicitly removed, from val nil or none. Otherwise the result wraps
    /// the parsed line.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TableBorder? ParseWordTableBorder(BorderType? border)
    {
        // The normalized token is compared below in lower case, so "Nil" and "nil" are treated
        // alike as long as normalization lowercases.
        var val = GetNormalizedOpenXmlEnumToken(border?.Val);
        if (string.IsNullOrEmpty(val))
        {
            return null;
        }

        if (val == "nil" || val == "none")
        {
            return new Bradavel.Coworker.Pptx.TableBorder { None = true };
        }

        var line = ParseWordBorderLine(border);
        // A border whose val is set but which ParseWordBorderLine cannot turn into a line is
        // treated as unspecified, not as none.
        return line == null ? null : new Bradavel.Coworker.Pptx.TableBorder { Line = line };
    }

    /// <summary>
    /// Reports whether any of the six sides is set. Callers pass the object they have just built.
    /// </summary>
    private static bool HasTableBorders(Bradavel.Coworker.Pptx.TableBorders? borders)
    {
        return borders.Top != null
            || borders.Right != null
            || borders.Bottom != null
            || borders.Left != null
            || borders.InsideHorizontal != null
            || borders.InsideVertical != null;
    }

    private static bool HasTableCellBorders(Bradavel.Coworker.Pptx.TableCellBorders? borders)
    {
        return borders.Top != null
            || borders.Right != null
            || borders.Bottom != null
            || borders.Left != null
            || borders.DiagonalDown != null
            || borders.DiagonalUp != null;
    }

    /// <summary>
    /// Parses an integer twips string with the invariant culture and converts it to EMU through
    /// TwipsToEmu. On missing or non-integer input it returns false, and emu stays 0.
    /// </summary>
    private static bool TryParseTwipsToEmu(StringValue? value, out int emu)
    {
        emu = 0;
        // NumberStyles.Integer allows surrounding whitespace and a leading sign, so " -20" parses.
        // "12.5" and "auto" fail.
        if (value == null || !int.TryParse(value.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var twips))
        {
            return false;
        }

        emu = Convert.ToInt32(TwipsToEmu(twips), CultureInfo.InvariantCulture);
        return true;
    }

    /// <summary>
    /// Translates a table justification token into the model's alignment enum. Unknown tokens
    /// return a null AlignmentType, not a default member.
    /// </summary>
    private static AlignmentType? ResolveTableStyleAlignment(EnumValue<TableRowAlignmentValues>? value)
    {
        var token = GetNormalizedOpenXmlEnumToken(value);
        return token switch
        {
            "left" => AlignmentType.Left,
            "center" => AlignmentType.Center,
            "right" => AlignmentType.Right,
            _ => default(AlignmentType?),
        };
    }

    /// <summary>
    /// Maps a tblStylePr type token to a table-style condition. The raw, non-normalized token is
    /// matched, so the comparison is case-sensitive against the schema spellings. band1 maps to the
    /// odd banding and band2 to the even banding. Any unrecognized token becomes Unspecified.
    /// </summary>
    static Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition MapTableStyleCondition(EnumValue<TableStyleOverrideValues> value)
    {
        var token = GetOpenXmlEnumToken(value);
        return token switch
        {
            "wholeTable" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.WholeTable,
            "firstRow" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.FirstRow,
            "lastRow" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.LastRow,
            "firstCol" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.FirstColumn,
            "lastCol" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.LastColumn,
            "band1Horz" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.BandedRowOdd,
            "band2Horz" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.BandedRowEven,
            "band1Vert" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.BandedColumnOdd,
            "band2Vert" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.BandedColumnEven,
            "nwCell" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.TopLeftCell,
            "neCell" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.TopRightCell,
            "swCell" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.BottomLeftCell,
            "seCell" => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.BottomRightCell,
            _ => Bradavel.Coworker.Pptx.ConditionalTableStyle.Types.Condition.Unspecified,
        };
    }

    /// <summary>
    /// An explicit, non-empty style id wins. Otherwise the document's default paragraph style id is
    /// looked up, which may be null.
    /// </summary>
    internal static string ResolveParagraphStyleId(MainDocumentPart mainDocumentPart, string styleId)
    {
        return !string.IsNullOrEmpty(styleId) ? styleId : GetDefaultParagraphStyleId(mainDocumentPart);
    }

    /// <summary>
    /// Scans the styles in document order and returns the first paragraph style whose id or display
    /// name equals "Normal", ignoring case. A style named Normal that appears before one whose id
    /// is Normal is therefore chosen first. Without a match, the first paragraph style in the list
    /// is used. The result is null when there is no styles part or no paragraph style.
    /// </summary>
    internal static string GetDefaultParagraphStyleId(MainDocumentPart mainDocumentPart)
    {
        var stylesPart = mainDocumentPart?.StyleDefinitionsPart?.Styles;
        if (stylesPart == null)
        {
            return null;
        }

        foreach (var style in stylesPart.Elements<Style>())
        {
            if (IsParagraphStyle(style) && style.StyleId?.Value is { Length: > 0 } styleId)
            {
                if (string.Equals(styleId, "Normal", StringComparison.OrdinalIgnoreCase))
                {
                    return styleId;
                }

                if (string.Equals(style.StyleName?.Val?.Value, "Normal", StringComparison.OrdinalIgnoreCase))
                {
                    return styleId;
                }
            }
        }

        // The fallback style may itself have no id, in which case null is returned.
        var fallbackStyle = stylesPart.Elements<Style>().FirstOrDefault(IsParagraphStyle);
        return fallbackStyle?.StyleId?.Value;
    }

    /// <summary>
    /// Returns the part directly when it is already the main document part. For any other part,
    /// such as a header, the main part is taken from the owning package, and the result is null
    /// when that package is not a WordprocessingDocument.
    /// </summary>
    internal static MainDocumentPart ResolveMainDocumentPart(OpenXmlPart part)
    {
        return part switch
        {
            MainDocumentPart mainDocumentPart => mainDocumentPart,
            _ => part.OpenXmlPackage is WordprocessingDocument document ? document.MainDocumentPart : null!,
        };
    }

    /// <summary>
    /// Copies the children of any run-property container, such as a doc-default rPr or a table
    /// style's rPr, into a new RunProperties so RunPropertiesToTextStyle can read it. A null
    /// container yields null.
    /// </summary>
    private static ProtoTextStyle ConvertToRunTextStyle(OpenXmlCompositeElement? properties, Theme? theme = null)
    {
        if (properties == null)
        {
            return null;
        }

        var runProperties = new RunProperties();
        foreach (var child in properties.ChildElements)
        {
            runProperties.Append(child.CloneNode(true));
        }
        return RunPropertiesToTextStyle(runProperties, theme);
    }

    /// <summary>
    /// Paragraph properties can carry run-level settings, so they are also converted to a text
    /// style. The null case flows through CreateParagraphProperties as a null argument.
    /// </summary>
    private static ProtoTextStyle ConvertParagraphPropertiesToTextStyle(OpenXmlCompositeElement? properties, Theme? theme = null)
    {
        var paragraphProperties = CreateParagraphProperties(properties);
        return ParagraphPropertiesToTextStyle(paragraphProperties, theme);
    }

    internal static ProtoParagraphStyle ConvertParagraphPropertiesToParagraphStyle(OpenXmlCompositeElement? properties)
    {
        var paragraphProperties = CreateParagraphProperties(properties);
        return ParagraphPropertiesToParagraphStyle(paragraphProperties);
    }

    /// <summary>
    /// Deep-clones each child into a new ParagraphProperties. Cloning leaves the original elements
    /// attached to their parent, which a plain move would not. It returns null only for a null
    /// input.
    /// </summary>
    private static ParagraphProperties? CreateParagraphProperties(OpenXmlCompositeElement? properties)
    {
        if (properties == null)
        {
            return null;
        }

        var paragraphProperties = new ParagraphProperties();
        foreach (var child in properties.ChildElements)
        {
            paragraphProperties.Append(child.CloneNode(true));
        }

        return paragraphProperties;
    }

    /// <summary>
    /// An on/off element present without val means on. For example, a bare contextualSpacing
    /// element gives true, and val="0" gives false. An absent element gives false.
    /// </summary>
    private static bool HasContextualSpacing(OpenXmlCompositeElement? properties)
    {
        var paragraphProperties = CreateParagraphProperties(properties);
        var contextualSpacing = paragraphProperties?.ContextualSpacing;
        if (contextualSpacing == null)
        {
            return false;
        }

        return contextualSpacing.Val == null || contextualSpacing.Val.Value;
    }

    /// <summary>
    /// Document-default paragraph properties are the primary input and document-default run
    /// properties the fallback. Where both set the same field, the paragraph default wins.
    /// </summary>
    private static ProtoTextStyle ResolveDefaultTextStyle(Styles styles, Theme theme)
    {
        var paragraphDefaultStyle = ConvertParagraphPropertiesToTextStyle(styles.DocDefaults?.ParagraphPropertiesDefault?.ParagraphPropertiesBaseStyle, theme);
        var runDefaultStyle = ConvertToRunTextStyle(styles.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle, theme);
        return MergeTextStyles(paragraphDefaultStyle, runDefaultStyle);
    }

    private static ProtoParagraphStyle ResolveDefaultParagraphStyle(Styles styles)
    {
        return ConvertParagraphPropertiesToParagraphStyle(styles.DocDefaults?.ParagraphPropertiesDefault?.ParagraphPropertiesBaseStyle);
    }

    /// <summary>
    /// Resolves before and after spacing through a basedOn chain. The parent chain is resolved
    /// first, and then the style's own values override it side by side. Example: Heading1 with
    /// before 240, based on Normal with after 160, yields (240, 160).
    /// </summary>
    private static (int? SpaceBefore, int? SpaceAfter) ResolveParagraphSpacing(
        IReadOnlyDictionary<string, Style> styleLookup,
        string styleId,
        (int? SpaceBefore, int? SpaceAfter) inherited,
        HashSet<string> visited)
    {
        // A repeated id means a basedOn cycle, so the walk stops and passes the inherited values
        // through unchanged.
        if (string.IsNullOrEmpty(styleId) || !visited.Add(styleId))
        {
            return inherited;
        }

        // An id that is not in the lookup ends the chain. It is removed from visited so the set
        // only holds ids on the chain currently being walked.
        if (!styleLookup.TryGetValue(styleId, out var style))
        {
            visited.Remove(styleId);
            return inherited;
        }

        var basedOn = ResolveParagraphSpacing(styleLookup, style.BasedOn?.Val?.Value, inherited, visited);
        // Removing the id after the recursive call keeps the same set reusable for sibling
        // lookups. Only true cycles are cut, not repeated visits from separate chains.
        visited.Remove(styleId);

        var own = ExtractParagraphSpacing(style.StyleParagraphProperties);
        return (own.SpaceBefore ?? basedOn.SpaceBefore, own.SpaceAfter ?? basedOn.SpaceAfter);
    }

    /// <summary>
    /// Returns the before and after attributes as raw integers, with no unit conversion. A null
    /// container gives (null, null).
    /// </summary>
    private static (int? SpaceBefore, int? SpaceAfter) ExtractParagraphSpacing(OpenXmlCompositeElement? properties)
    {
        var paragraphProperties = CreateParagraphProperties(properties);
        if (paragraphProperties == null)
        {
            return (null, null);
        }

        var spacing = paragraphProperties.SpacingBetweenLines;
        var spaceBefore = TryParseInt(spacing?.Before, out var before) ? before : (int?)null;
        var spaceAfter = TryParseInt(spacing?.After, out var after) ? after : (int?)null;
        return (spaceBefore, spaceAfter);
    }

    /// <summary>
    /// Overlays every field that is present on primary onto a clone of fallback. Presence uses the
    /// Has flags, or non-null for Fill. Neither input is modified. When one side is null, a clone
    /// of the other is returned, and when both are null, the result is null.
    /// </summary>
    internal static ProtoTextStyle MergeTextStyles(ProtoTextStyle primary, ProtoTextStyle fallback)
    {
        if (primary == null)
        {
            return fallback?.Clone();
        }

        if (fallback == null)
        {
            return primary.Clone();
        }

        var merged = fallback.Clone();
        if (primary.HasBold) merged.Bold = primary.Bold;
        if (primary.HasItalic) merged.Italic = primary.Italic;
        if (primary.HasUnderline) merged.Underline = primary.Underline;
        if (primary.HasFontSize) merged.FontSize = primary.FontSize;
        if (primary.Fill != null) merged.Fill = primary.Fill;
        // Scheme tokens are combined through MergeSchemeTokens instead of being replaced, and
        // fallback's scheme is passed in as the base.
        if (primary.HasScheme) merged.Scheme = MergeSchemeTokens(primary.Scheme, fallback.Scheme);
        if (primary.HasTypeface) merged.Typeface = primary.Typeface;
        if (primary.HasName) merged.Name = primary.Name;
        if (primary.HasAlignment) merged.Alignment = primary.Alignment;
        return merged;
    }

    /// <summary>
    /// Same overlay rule as MergeTextStyles for paragraph fields. Tab stops and borders follow
    /// their own rules below.
    /// </summary>
    internal static ProtoParagraphStyle MergeParagraphStyles(ProtoParagraphStyle primary, ProtoParagraphStyle fallback)
    {
        if (primary == null)
        {
            return fallback?.Clone();
        }

        if (fallback == null)
        {
            return primary.Clone();
        }

        var merged = fallback.Clone();
        if (primary.HasBulletCharacter) merged.BulletCharacter = primary.BulletCharacter;
        if (primary.HasMarginLeft) merged.MarginLeft = primary.MarginLeft;
        if (primary.HasIndent) merged.Indent = primary.Indent;
        if (primary.HasLineSpacingPercent) merged.LineSpacingPercent = primary.LineSpacingPercent;
        if (primary.HasLineSpacingPoints) merged.LineSpacingPoints = primary.LineSpacingPoints;
        if (primary.HasSnapToGrid) merged.SnapToGrid = primary.SnapToGrid;
        if (primary.HasAutoNumberType) merged.AutoNumberType = primary.AutoNumberType;
        if (primary.HasAutoNumberStartAt) merged.AutoNumberStartAt = primary.AutoNumberStartAt;
        if (primary.HasOutlineLevel) merged.OutlineLevel = primary.OutlineLevel;
        // Tab stops are taken as a whole list from primary when it has any, otherwise from
        // fallback. The two lists are never combined stop by stop.
        if (primary.TabStops.Count > 0)
        {
            merged.TabStops.Clear();
            merged.TabStops.Add(primary.TabStops.Select(tabStop => tabStop.Clone()));
        }
        else if (fallback.TabStops.Count > 0)
        {
            merged.TabStops.Clear();
            merged.TabStops.Add(fallback.TabStops.Select(tabStop => tabStop.Clone()));
        }

        // Borders merge side by side, so a primary top border can sit alongside a fallback bottom
        // border.
        var mergedBorders = MergeParagraphBorders(primary.Borders, fallback.Borders);
        if (mergedBorders != null)
        {
            merged.Borders = mergedBorders;
        }
        if (primary.Fill != null)
        {
            merged.Fill = primary.Fill.Clone();
        }
        else if (fallback.Fill != null)
        {
            merged.Fill = fallback.Fill.Clone();
        }

        return merged;
    }

    /// <summary>
    /// Primary wins on each side, and sides absent on both stay null. The merged object is cloned
    /// from the inputs, and null is returned when no side ends up set.
    /// </summary>
    private static ParagraphBorders MergeParagraphBorders(ParagraphBorders primary, ParagraphBorders fallback)
    {
        if (primary == null)
        {
            return fallback?.Clone();
        }

        if (fallback == null)
        {
            return primary.Clone();
        }

        var merged = new ParagraphBorders();
        if (primary.Top != null)
        {
            merged.Top = primary.Top.Clone();
        }
        else if (fallback.Top != null)
        {
            merged.Top = fallback.Top.Clone();
        }

        if (primary.Right != null)
        {
            merged.Right = primary.Right.Clone();
        }
        else if (fallback.Right != null)
        {
            merged.Right = fallback.Right.Clone();
        }

        if (primary.Bottom != null)
        {
            merged.Bottom = primary.Bottom.Clone();
        }
        else if (fallback.Bottom != null)
        {
            merged.Bottom = fallback.Bottom.Clone();
        }

        if (primary.Left != null)
        {
            merged.Left = primary.Left.Clone();
        }
        else if (fallback.Left != null)
        {
            merged.Left = fallback.Left.Clone();
        }

        if (merged.Top == null && merged.Right == null && merged.Bottom == null && merged.Left == null)
        {
            return null;
        }

        return merged;
    }

    /// <summary>
    /// Invariant-culture integer parse. A null value or non-integer text gives false with parsed
    /// set to 0.
    /// </summary>
    private static bool TryParseInt(StringValue? value, out int parsed)
    {
        if (value == null)
        {
            parsed = 0;
            return false;
        }

        return int.TryParse(value.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed);
    }
}
