/*
 * Converts Word run and paragraph formatting from Open XML into the library's TextStyle and
 * ParagraphStyle models, and attaches list numbering to paragraphs. Run formatting that has no
 * matching TextStyle field is stored as "key:value" tokens in the semicolon-separated Scheme
 * string, where AppendSchemeToken and MergeSchemeTokens let a newer token replace an older one
 * with the same key. Paragraph geometry, tabs, borders and shading are converted from twips to
 * EMU. Numbering goes from the paragraph's numId through the numbering instance and abstract
 * numbering to one level, whose properties are merged into the paragraph style. Each converter
 * returns null when nothing it recognises is present.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Color = Bradavel.Coworker.Pptx.Color;
using TableCell = Bradavel.Coworker.Pptx.TableCell;
using TableRow = Bradavel.Coworker.Pptx.TableRow;
using Paragraph = Bradavel.Coworker.Pptx.Paragraph;
using TabStop = Bradavel.Coworker.Pptx.TabStop;
using ParagraphBorders = Bradavel.Coworker.Pptx.ParagraphBorders;
using Math = System.Math;

public static partial class DocxReader
{
    /// <summary>
    /// The rendered-break marker is removed before the whitespace check, so a run holding only that
    /// marker, or the marker plus whitespace, counts as having no visible text.
    /// </summary>
    private static bool RunHasVisibleTextContent(TextRun run)
    {
        string text = (run.Text ?? string.Empty).Replace("__docxBreak:rendered__", string.Empty, StringComparison.Ordinal);
        return !string.IsNullOrWhiteSpace(text);
    }

    /// <summary>
    /// Returns null when runProperties is null or none of the handled properties is present. On/off
    /// elements such as Bold, Italic and Caps count as on when their val attribute is absent.
    /// </summary>
    private static TextStyle RunPropertiesToTextStyle(RunProperties runProperties, Theme theme = null)
    {
        if (runProperties == null) return null;
        TextStyle style = new TextStyle();
        bool hasStyle = false;
        if (runProperties.Bold != null)
        {
            style.Bold = runProperties.Bold.Val?.Value ?? true;
            hasStyle = true;
        }
        if (runProperties.Italic != null)
        {
            style.Italic = runProperties.Italic.Val?.Value ?? true;
            hasStyle = true;
        }
        // Unlike Bold and Italic, an underline element without a val attribute is not recorded.
        Underline underline = runProperties.Underline;
        if (underline?.Val != null)
        {
            style.Underline = GetOpenXmlEnumToken(underline.Val);
            hasStyle = true;
        }
        // w:sz counts half-points, so the multiplier gives hundredths of a point: sz 24 (12 pt)
        // becomes 1200.
        if (TryParseLatinFontSize(runProperties, out int latinFontSize))
        {
            style.FontSize = latinFontSize * 50;
            hasStyle = true;
        }
        // The complex-script size is kept as the raw half-point number inside a scheme token, not
        // scaled like the Latin size.
        if (TryParseComplexScriptFontSize(runProperties, out int complexScriptFontSize))
        {
            style.Scheme = AppendSchemeToken(
                style.Scheme,
                $"__docxComplexScriptFontSize:{complexScriptFontSize.ToString(CultureInfo.InvariantCulture)}");
            hasStyle = true;
        }
        Fill fill = WordColorToFill(runProperties.Color);
        if (fill != null)
        {
            style.Fill = fill;
            hasStyle = true;
        }
        string highlight = GetOpenXmlEnumToken(runProperties.Highlight?.Val);
        if (!string.IsNullOrEmpty(highlight))
        {
            style.Scheme = AppendSchemeToken(style.Scheme, $"__docxHighlight:{highlight}");
            hasStyle = true;
        }
        // An explicit val of false still writes a token with "false", so an explicit off stays
        // distinct from an absent element.
        if (runProperties.Caps != null)
        {
            bool enabled = runProperties.Caps.Val?.Value ?? true;
            style.Scheme = AppendSchemeToken(style.Scheme, $"__docxCaps:{(enabled ? "true" : "false")}");
            hasStyle = true;
        }
        RunFonts fonts = runProperties.RunFonts;
        if (fonts != null)
        {
            // Explicit ascii, then hAnsi, then the theme font for ascii, then the theme font for
            // hAnsi; the first non-null value wins.
            string typeface = fonts.Ascii?.Value ??
                fonts.HighAnsi?.Value ??
                ResolveThemeTypeface(theme, fonts.AsciiTheme) ??
                ResolveThemeTypeface(theme, fonts.HighAnsiTheme);
            if (!string.IsNullOrEmpty(typeface))
            {
                style.Typeface = typeface;
                hasStyle = true;
            }
            // East Asian and complex-script fonts follow the same pattern: the explicit name
            // first, then the theme lookup. They go into scheme tokens rather than Typeface.
            string eastAsiaTypeface = fonts.EastAsia?.Value ?? ResolveThemeTypeface(theme, fonts.EastAsiaTheme);
            if (!string.IsNullOrEmpty(eastAsiaTypeface))
            {
                style.Scheme = AppendSchemeToken(style.Scheme, $"__docxEastAsiaTypeface:{eastAsiaTypeface}");
                hasStyle = true;
            }
            string complexScriptTypeface = fonts.ComplexScript?.Value ?? ResolveThemeTypeface(theme, fonts.ComplexScriptTheme);
            if (!string.IsNullOrEmpty(complexScriptTypeface))
            {
                style.Scheme = AppendSchemeToken(style.Scheme, $"__docxComplexScriptTypeface:{complexScriptTypeface}");
                hasStyle = true;
            }
        }
        return hasStyle ? style : null;
    }

    private static bool TryParseLatinFontSize(RunProperties runProperties, out int fontSize)
    {
        // A missing element or attribute passes null to int.TryParse, which returns false and sets
        // fontSize to 0.
        return int.TryParse(runProperties.FontSize?.Val?.Value, out fontSize);
    }

    private static bool TryParseComplexScriptFontSize(RunProperties runProperties, out int fontSize)
    {
        return int.TryParse(runProperties.FontSizeComplexScript?.Val?.Value, out fontSize);
    }

    /// <summary>
    /// The new token is the overlay. If a token with the same key exists, it is replaced in its
    /// current position; otherwise the token is appended. Example:
    /// "__docxCaps:true;__docxHighlight:yellow" plus "__docxCaps:false" gives
    /// "__docxCaps:false;__docxHighlight:yellow".
    /// </summary>
    private static string AppendSchemeToken(string currentScheme, string token)
    {
        return MergeSchemeTokens(token, currentScheme) ?? token;
    }

    /// <summary>
    /// Base tokens are added first and overlay tokens second, so on a key collision the overlay
    /// value wins. Keys from the base keep their original order.
    /// </summary>
    private static string MergeSchemeTokens(string overlayScheme, string baseScheme)
    {
        if (string.IsNullOrWhiteSpace(overlayScheme) && string.IsNullOrWhiteSpace(baseScheme))
            return null;
        List<string> tokens = new();
        AddSchemeTokens(tokens, baseScheme);
        AddSchemeTokens(tokens, overlayScheme);
        return tokens.Count > 0 ? string.Join(";", tokens) : null;
    }

    private static void AddSchemeTokens(List<string> tokens, string scheme)
    {
        if (string.IsNullOrWhiteSpace(scheme))
            return;
        // Duplicate keys within one scheme also collapse, with the later token kept. Key matching
        // ignores case, and the linear search makes each added token cost a pass over the list.
        foreach (string token in scheme.Split(';', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
        {
            string trimmedToken = token.Trim();
            if (string.IsNullOrEmpty(trimmedToken))
                continue;
            string key = GetSchemeTokenKey(trimmedToken);
            bool replaced = false;
            for (int i = 0; i < tokens.Count; i++)
            {
                if (string.Equals(GetSchemeTokenKey(tokens[i]), key, StringComparison.OrdinalIgnoreCase))
                {
                    tokens[i] = trimmedToken;
                    replaced = true;
                    break;
                }
            }
            if (!replaced)
                tokens.Add(trimmedToken);
        }
    }

    /// <summary>
    /// The key includes the colon, so "__docxCaps:true" has the key "__docxCaps:". A token without
    /// a colon is its own key, which means "x" and "x:1" do not replace each other.
    /// </summary>
    private static string GetSchemeTokenKey(string token)
    {
        int separatorIndex = token.IndexOf(':');
        return separatorIndex < 0 ? token : token.Substring(0, separatorIndex + 1);
    }

    /// <summary>
    /// Starts from the paragraph-mark run properties and works on a clone of that style, then adds
    /// alignment and right indent. Returns null only if there is neither mark formatting nor either
    /// paragraph property.
    /// </summary>
    private static TextStyle ParagraphPropertiesToTextStyle(ParagraphProperties paragraphProperties, Theme theme = null)
    {
        ParagraphMarkRunProperties paragraphMarkRunProperties = paragraphProperties?.GetFirstChild<ParagraphMarkRunProperties>();
        TextStyle style = ConvertToRunTextStyle(paragraphMarkRunProperties, theme);
        TextStyle defaultStyle = style?.Clone() ?? new TextStyle();
        bool hasStyle = style != null;

        // Center and Right are matched on the enum value, while justified text is matched on its
        // XML token ("both" or "justify"). Any other justification still sets Alignment, falling
        // back to Left.
        JustificationValues? justification = paragraphProperties?.Justification?.Val?.Value;
        if (justification.HasValue)
        {
            AlignmentType alignment = AlignmentType.Left;
            string justificationToken = GetOpenXmlEnumToken(paragraphProperties?.Justification?.Val);
            if (justification.Value == JustificationValues.Center)
                alignment = AlignmentType.Center;
            else if (justification.Value == JustificationValues.Right)
                alignment = AlignmentType.Right;
            else if (string.Equals(justificationToken, "both", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(justificationToken, "justify", StringComparison.OrdinalIgnoreCase))
                alignment = AlignmentType.Justified;
            defaultStyle.Alignment = alignment;
            hasStyle = true;
        }

        Indentation indentation = paragraphProperties?.Indentation;
        // The right indent is stored as a raw twips scheme token, and a value of zero is skipped.
        if (indentation != null &&
            TryParseParagraphInt(indentation.Right, out int rightIndent) &&
            rightIndent != 0)
        {
            defaultStyle.Scheme = AppendSchemeToken(
                defaultStyle.Scheme,
                $"__docxParagraphRightIndent:{rightIndent.ToString(CultureInfo.InvariantCulture)}");
            hasStyle = true;
        }

        return hasStyle ? defaultStyle : null;
    }

    /// <summary>
    /// Accepts any composite element, so both a paragraph's pPr and a numbering level's pPr (see
    /// ResolveParagraphNumberingStyle) can be passed in.
    /// </summary>
    private static ParagraphStyle ParagraphPropertiesToParagraphStyle(DocumentFormat.OpenXml.OpenXmlCompositeElement paragraphProperties)
    {
        if (paragraphProperties == null)
            return null;
        ParagraphStyle style = new();
        bool hasStyle = false;

        Indentation indentation = paragraphProperties.GetFirstChild<Indentation>();
        if (indentation != null)
        {
            if (TryParseParagraphInt(indentation.Left, out int left))
            {
                style.MarginLeft = (int)TwipsToEmu(left);
                hasStyle = true;
            }
            // firstLine takes precedence over hanging. A positive hanging value becomes a negative
            // first-line Indent in EMU, and a zero or negative hanging value is ignored.
            if (TryParseParagraphInt(indentation.FirstLine, out int firstLine))
            {
                style.Indent = (int)TwipsToEmu(firstLine);
                hasStyle = true;
            }
            else if (TryParseParagraphInt(indentation.Hanging, out int hanging) && hanging > 0)
            {
                style.Indent = (int)(-TwipsToEmu(hanging));
                hasStyle = true;
            }
        }

        SpacingBetweenLines spacing = paragraphProperties.GetFirstChild<SpacingBetweenLines>();
        // With the auto rule, the line value is in 240ths of a line, giving a percent in
        // thousandths: 360 becomes 150000 (150%). With exact or atLeast, the value is in
        // twentieths of a point, and multiplying by 5 gives hundredths: 240 becomes 1200 (12 pt).
        // The checked arithmetic throws OverflowException on overflow.
        if (spacing?.Line != null && int.TryParse(spacing.Line.Value, out int lineTwips))
        {
            if (spacing.LineRule == null || spacing.LineRule.Value == LineSpacingRuleValues.Auto)
                style.LineSpacingPercent = (int)Math.Round(lineTwips / 240d * 100000d, MidpointRounding.AwayFromZero);
            else
                style.LineSpacingPoints = checked(lineTwips * 5);
            hasStyle = true;
        }

        SnapToGrid snapToGrid = paragraphProperties.GetFirstChild<SnapToGrid>();
        if (snapToGrid != null)
        {
            style.SnapToGrid = snapToGrid.Val?.Value ?? true;
            hasStyle = true;
        }

        Tabs tabs = paragraphProperties.GetFirstChild<Tabs>();
        if (tabs != null)
        {
            foreach (DocumentFormat.OpenXml.Wordprocessing.TabStop tabStop in tabs.Elements<DocumentFormat.OpenXml.Wordprocessing.TabStop>())
            {
                // Tab stops without a position are skipped. A Tabs element whose stops all lack
                // positions therefore adds nothing and does not set hasStyle.
                int? positionTwips = tabStop.Position?.Value;
                if (!positionTwips.HasValue)
                    continue;

                TabStop normalizedTabStop = new()
                {
                    Position = checked((int)TwipsToEmu(positionTwips.Value))
                };

                // Unspecified leaves the model's default alignment in place instead of writing a
                // value.
                TabStopAlignment alignment = MapWordTabStopAlignment(tabStop.Val);
                if (alignment != TabStopAlignment.Unspecified)
                    normalizedTabStop.Alignment = alignment;

                string leader = GetOpenXmlEnumToken(tabStop.Leader);
                if (!string.IsNullOrEmpty(leader))
                    normalizedTabStop.Leader = leader;

                style.TabStops.Add(normalizedTabStop);
                hasStyle = true;
            }
        }

        DocumentFormat.OpenXml.Wordprocessing.ParagraphBorders paragraphBorders = paragraphProperties.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.ParagraphBorders>();
        if (paragraphBorders != null)
        {
            // Borders are attached only if at least one side yields a line, so an empty pBdr
            // produces no Borders object.
            ParagraphBorders borders = new();
            bool hasBorder = false;

            Line top = ParseWordBorderLine(paragraphBorders.TopBorder);
            if (top != null)
            {
                borders.Top = top;
                hasBorder = true;
            }

            Line right = ParseWordBorderLine(paragraphBorders.RightBorder);
            if (right != null)
            {
                borders.Right = right;
                hasBorder = true;
            }

            Line bottom = ParseWordBorderLine(paragraphBorders.BottomBorder);
            if (bottom != null)
            {
                borders.Bottom = bottom;
                hasBorder = true;
            }

            Line left = ParseWordBorderLine(paragraphBorders.LeftBorder);
            if (left != null)
            {
                borders.Left = left;
                hasBorder = true;
            }

            if (hasBorder)
            {
                style.Borders = borders;
                hasStyle = true;
            }
        }

        Fill fill = WordShadingToFill(paragraphProperties.GetFirstChild<Shading>());
        if (fill != null)
        {
            style.Fill = fill;
            hasStyle = true;
        }

        return hasStyle ? style : null;
    }

    private static TabStopAlignment MapWordTabStopAlignment(EnumValue<TabStopValues> value)
    {
        // Matching is on the exact lower-case XML token. Null, and any token not listed, maps to
        // Unspecified.
        return GetOpenXmlEnumToken(value) switch
        {
            "left" => TabStopAlignment.Left,
            "center" => TabStopAlignment.Center,
            "right" => TabStopAlignment.Right,
            "decimal" => TabStopAlignment.Decimal,
            "bar" => TabStopAlignment.Bar,
            "clear" => TabStopAlignment.Clear,
            _ => TabStopAlignment.Unspecified
        };
    }

    /// <summary>
    /// Copies indentation and spacing as raw twips with no EMU conversion. Only firstLine feeds
    /// Indent, and a hanging indent is ignored here.
    /// </summary>
    private static void ApplyParagraphSpacing(ParagraphProperties paragraphProperties, Paragraph paragraph)
    {
        if (paragraphProperties == null)
            return;

        Indentation indentation = paragraphProperties.Indentation;
        if (indentation != null)
        {
            if (TryParseParagraphInt(indentation.Left, out int left))
                paragraph.MarginLeft = left;
            if (TryParseParagraphInt(indentation.FirstLine, out int firstLine))
                paragraph.Indent = firstLine;
        }

        SpacingBetweenLines spacing = paragraphProperties.SpacingBetweenLines;
        if (spacing != null)
        {
            if (TryParseParagraphInt(spacing.Before, out int before))
                paragraph.SpaceBefore = before;
            if (TryParseParagraphInt(spacing.After, out int after))
                paragraph.SpaceAfter = after;
        }
    }

    /// <summary>
    /// Must run after paragraph.Runs are filled, because both the id hash and the list-marker check
    /// read the run text. The paragraph id and the ParagraphNumbering entry are written only when a
    /// list is supplied, but the numbering style is resolved either way.
    /// </summary>
    private static void ApplyParagraphNumbering(
        OpenXmlPart part,
        ParagraphProperties paragraphProperties,
        Paragraph paragraph,
        List<ParagraphNumbering> paragraphNumbering)
    {
        NumberingProperties numbering = paragraphProperties?.NumberingProperties;
        if (numbering == null)
            return;

        // A missing numId element or val yields null and the method returns. When the level
        // reference is missing, level 0 is used.
        string numId = numbering.NumberingId?.Val?.Value.ToString();
        if (string.IsNullOrEmpty(numId))
            return;

        int level = numbering.NumberingLevelReference?.Val?.Value ?? 0;
        if (paragraphNumbering != null)
        {
            paragraph.Id = BuildNumberedParagraphId(paragraph, numId, level);
            paragraphNumbering.Add(new ParagraphNumbering
            {
                ParagraphId = paragraph.Id,
                NumId = numId,
                Level = level
            });
        }

        ParagraphStyle numberedStyle = ResolveParagraphNumberingStyle(part, numId, level, paragraph);
        if (numberedStyle != null)
            paragraph.ParagraphStyle = MergeParagraphStyles(paragraph.ParagraphStyle, numberedStyle);
    }

    /// <summary>
    /// The id is the first 16 lowercase hex characters (64 bits) of a SHA-256 hash of
    /// "numId|level|text". For example, numId "3", level 0 and text "Intro" hash the payload
    /// "3|0|Intro". Paragraphs with the same numId, level and text therefore get the same id.
    /// </summary>
    private static string BuildNumberedParagraphId(Paragraph paragraph, string numId, int level)
    {
        string text = string.Concat(paragraph.Runs.Select(run => run.Text));
        string payload = $"{numId}|{level}|{text}";
        string digest = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(payload))).ToLowerInvariant();
        return $"paragraph-num-{digest[..16]}";
    }

    private static ParagraphStyle ResolveParagraphNumberingStyle(OpenXmlPart part, string numId, int level, Paragraph paragraph)
    {
        // Follows the chain: numbering instance by numId, then its abstractNumId, then the
        // abstract numbering, then the level with a matching ilvl. A missing link at any step
        // returns null, and where duplicates exist the first match is used.
        Numbering numbering = ResolveMainDocumentPart(part)?.NumberingDefinitionsPart?.Numbering;
        if (numbering == null)
            return null;

        NumberingInstance instance = numbering.Elements<NumberingInstance>()
            .FirstOrDefault(candidate => candidate.NumberID?.Value.ToString() == numId);
        string abstractNumId = instance?.GetFirstChild<AbstractNumId>()?.Val?.Value.ToString();
        if (string.IsNullOrEmpty(abstractNumId))
            return null;

        AbstractNum abstractNum = numbering.Elements<AbstractNum>()
            .FirstOrDefault(candidate => candidate.AbstractNumberId?.Value.ToString() == abstractNumId);
        Level levelNode = abstractNum?.Elements<Level>()
            .FirstOrDefault(candidate => candidate.LevelIndex?.Value == level);
        if (levelNode == null)
            return null;

        ParagraphStyle numberedStyle = ParagraphPropertiesToParagraphStyle(levelNode.GetFirstChild<PreviousParagraphProperties>());
        bool hasNumberedStyle = numberedStyle != null;
        // A blank style is created so auto-number settings can still be attached when the level
        // has no pPr of its own.
        numberedStyle ??= new ParagraphStyle();

        string autoNumberType = ResolveAutoNumberType(levelNode);
        Int32Value startNumberValue = levelNode.GetFirstChild<StartNumberingValue>()?.Val;
        int autoNumberStartAt = startNumberValue != null ? startNumberValue.Value : 1;
        // If the text already begins with something ListMarkerPrefixRegex matches, no auto-number
        // type is set. In that case the result carries only the level's paragraph properties, or
        // is null if there are none. The start value defaults to 1 when the level has no start
        // element.
        if (!string.IsNullOrEmpty(autoNumberType) && !ParagraphTextStartsWithListMarker(paragraph))
        {
            numberedStyle.AutoNumberType = autoNumberType;
            numberedStyle.AutoNumberStartAt = autoNumberStartAt;
            hasNumberedStyle = true;
        }

        return hasNumberedStyle ? numberedStyle : null;
    }

    private static string ResolveAutoNumberType(Level level)
    {
        string numberFormat = GetOpenXmlEnumToken(level.GetFirstChild<NumberingFormat>()?.Val);
        string levelText = level.GetFirstChild<LevelText>()?.Val?.Value;
        if (string.IsNullOrEmpty(numberFormat))
            return null;

        // A decimal format with level text "[%1]" becomes arabicBracketBoth, and "%1" becomes
        // arabicPlain. Any other decimal text, such as "%1)" or "%1.%2", becomes arabicPeriod.
        // Letter and roman formats ignore the level text, and bullet or unlisted formats give
        // null.
        return numberFormat.Trim().ToLowerInvariant() switch
        {
            "decimal" when string.Equals(levelText, "[%1]", StringComparison.Ordinal) => "arabicBracketBoth",
            "decimal" when string.Equals(levelText, "%1", StringComparison.Ordinal) => "arabicPlain",
            "decimal" => "arabicPeriod",
            "lowerletter" => "alphaLcPeriod",
            "upperletter" => "alphaUcPeriod",
            "lowerroman" => "romanLcPeriod",
            "upperroman" => "romanUcPeriod",
            _ => null
        };
    }

    private static bool ParagraphTextStartsWithListMarker(Paragraph paragraph)
    {
        string paragraphText = string.Concat(paragraph.Runs.Select(run => run.Text));
        return ListMarkerPrefixRegex.IsMatch(paragraphText);
    }

    private static bool TryParseParagraphInt(StringValue value, out int result)
    {
        result = 0;
        // A null attribute or non-numeric text returns false, leaving result at 0.
        return value != null && int.TryParse(value.Value, out result);
    }

    private static DocumentSection CreateSection()
    {
        // Each call gets a fresh id from CreateSectionId, and the break type starts as
        // Unspecified.
        return new DocumentSection
        {
            Id = CreateSectionId(),
            BreakType = SectionBreakType.Unspecified
        };
    }
}
