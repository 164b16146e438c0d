/*
 * Converts a Word section's properties (break type, page size and margins, columns, document grid,
 * headers, footers and page numbering) into a DocumentSection. Once the section's elements are
 * collected, it moves tables and images onto that section's bounds. Header and footer parts are
 * found through relationship ids on the main document part, and their paragraphs and tables are
 * walked recursively into HeaderFooterContent. It also builds paragraph, character and table style
 * definitions from the styles part. Document defaults are merged only into styles with no base,
 * and whole-table conditional formatting is folded into the table style's base part.
 */
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using OpenXmlVml = DocumentFormat.OpenXml.Vml;
using OpenXmlPackaging = DocumentFormat.OpenXml.Packaging;
using OpenXmlWord = DocumentFormat.OpenXml.Wordprocessing;
using O = DocumentFormat.OpenXml;
using Math = System.Math;

public static partial class DocxReader
{
    /// <summary>
    /// Each optional part is assigned only when its extractor returns non-null, so a section whose
    /// properties lack an element keeps whatever value it already had. The default header and
    /// footer use fallback, so a document with only an even or first reference still gets a header.
    /// The first-page variants disable fallback so that a missing first-page reference leaves
    /// FirstHeader or FirstFooter null instead of copying the default.
    /// </summary>
    private static void ApplySectionProperties(DocumentSection section, SectionProperties sectionProperties, OpenXmlPackaging.MainDocumentPart mainPart, IDictionary<string, List<string>> activeReviewers, DocxReader.ReviewMarkCollector reviewCollector, IReadOnlyDictionary<string, string> themeSchemeMap, DocxReader.DocxChartCollector chartCollector)
    {
        section.BreakType = ResolveSectionBreakType(sectionProperties);

        var pageSetup = ExtractPageSetup(sectionProperties);
        if (pageSetup != null) section.PageSetup = pageSetup;

        var columns = ExtractColumns(sectionProperties);
        if (columns != null) section.Columns = columns;

        var documentGrid = ExtractDocumentGrid(sectionProperties);
        if (documentGrid != null) section.DocumentGrid = documentGrid;

        // The presence of titlePg alone turns on the first-page variant. This must be set before
        // the two lookups below that depend on it.
        section.DifferentFirstPage = sectionProperties.GetFirstChild<TitlePage>() != null;

        var header = ExtractHeaderFooter(mainPart, sectionProperties.Elements<HeaderReference>(), OpenXmlWord.HeaderFooterValues.Default, activeReviewers, reviewCollector, themeSchemeMap, chartCollector);
        if (header != null) section.Header = header;

        if (section.DifferentFirstPage)
        {
            var firstHeader = ExtractHeaderFooter(mainPart, sectionProperties.Elements<HeaderReference>(), OpenXmlWord.HeaderFooterValues.First, activeReviewers, reviewCollector, themeSchemeMap, chartCollector, fallback: false);
            if (firstHeader != null) section.FirstHeader = firstHeader;
        }

        var footer = ExtractHeaderFooter(mainPart, sectionProperties.Elements<FooterReference>(), OpenXmlWord.HeaderFooterValues.Default, activeReviewers, reviewCollector, themeSchemeMap, chartCollector);
        if (footer != null) section.Footer = footer;

        if (section.DifferentFirstPage)
        {
            var firstFooter = ExtractHeaderFooter(mainPart, sectionProperties.Elements<FooterReference>(), OpenXmlWord.HeaderFooterValues.First, activeReviewers, reviewCollector, themeSchemeMap, chartCollector, fallback: false);
            if (firstFooter != null) section.FirstFooter = firstFooter;
        }

        var pageNumberType = sectionProperties.GetFirstChild<PageNumberType>();
        // PageNumberStart is written only when the start attribute exists, so a pgNumType with
        // only a format leaves the start untouched.
        if (pageNumberType?.Start?.Value != null) section.PageNumberStart = pageNumberType.Start.Value;

        var pageNumberFormat = GetOpenXmlEnumToken(pageNumberType?.Format);
        if (!string.IsNullOrEmpty(pageNumberFormat)) section.PageNumberFormat = pageNumberFormat;
    }

    private static SectionBreakType ResolveSectionBreakType(SectionProperties sectionProperties)
    {
        // A sectPr with no type element is treated as "nextpage". Any token outside the four
        // listed maps to Unspecified rather than throwing.
        var token = GetNormalizedOpenXmlEnumToken(sectionProperties.GetFirstChild<SectionType>()?.Val) ?? "nextpage";
        return token switch
        {
            "continuous" => SectionBreakType.Continuous,
            "nextpage" => SectionBreakType.NextPage,
            "evenpage" => SectionBreakType.EvenPage,
            "oddpage" => SectionBreakType.OddPage,
            _ => SectionBreakType.Unspecified
        };
    }

    /// <summary>
    /// Runs after the section's elements are gathered. Item2 and Item3 of the bounds tuples are
    /// used as X and width. Geometry that is zero or still equals the no-section default is treated
    /// as unset and rebased onto this section's bounds. Values that differ from the default are
    /// left as they are.
    /// </summary>
    private static void FinalizeSectionLayout(DocumentSection section)
    {
        if (section.Elements.Count == 0) return;

        var defaultBounds = ResolveSectionBoundsEmu(null);
        var sectionBounds = ResolveSectionBoundsEmu(section);
        Element precedingTextElement = null;

        foreach (var element in section.Elements)
        {
            if (IsTableElement(element))
            {
                element.Bbox ??= new BoundingBox();
                // A table width that is non-positive, or equal to the default width, becomes the
                // section's content width.
                if (element.Bbox.WidthEmu <= 0 || element.Bbox.WidthEmu == defaultBounds.Item3)
                    element.Bbox.WidthEmu = sectionBounds.Item3;
                if (element.Bbox.XEmu == 0 || element.Bbox.XEmu == defaultBounds.Item2)
                    element.Bbox.XEmu = sectionBounds.Item2;
            }
            else if (IsImageElement(element) && element.Bbox != null)
            {
                // An image takes its horizontal alignment from the last text element before it.
                // Example: section X 914400, width 5486400, image width 1828800. Centered gives
                // 914400 + 3657600/2 = 2743200, and right-aligned gives 914400 + 3657600 =
                // 4572000.
                var followingAlignment = ResolveFollowingElementAlignment(precedingTextElement);
                if (followingAlignment == AlignmentType.Center)
                    element.Bbox.XEmu = sectionBounds.Item2 + Math.Max(0, (sectionBounds.Item3 - element.Bbox.WidthEmu) / 2);
                else if (followingAlignment == AlignmentType.Right)
                    element.Bbox.XEmu = sectionBounds.Item2 + Math.Max(0, sectionBounds.Item3 - element.Bbox.WidthEmu);
                else if (element.Bbox.XEmu == 0 || element.Bbox.XEmu == defaultBounds.Item2)
                    element.Bbox.XEmu = sectionBounds.Item2;
            }

            // The tracker is updated after the positioning step, so an image never aligns on
            // itself. An image element that also carries paragraphs becomes the preceding text for
            // the next element.
            if (IsTextElement(element))
                precedingTextElement = element;
        }
    }

    private static bool IsTextElement(Element element)
    {
        // An element counts as text either by its Type or by having any paragraphs. The table and
        // image checks below likewise accept either the Type or a populated payload.
        return element.Type == ElementType.Text || element.Paragraphs.Count > 0;
    }

    private static bool IsTableElement(Element element)
    {
        return element.Type == ElementType.Table || element.Table != null;
    }

    private static bool IsImageElement(Element element)
    {
        return element.Type == ElementType.Image || element.Type == ElementType.ImageReference
            || element.Image != null || element.ImageReference != null;
    }

    private static AlignmentType ResolveFollowingElementAlignment(Element element)
    {
        // A null element, an element with no paragraphs, or an Unspecified alignment all give
        // Left. Only the last paragraph's explicit alignment is considered.
        if (element == null || element.Paragraphs.Count == 0) return AlignmentType.Left;

        var paragraph = element.Paragraphs.LastOrDefault();
        if (paragraph?.TextStyle?.HasAlignment == true && paragraph.TextStyle.Alignment != AlignmentType.Unspecified)
            return paragraph.TextStyle.Alignment;

        return AlignmentType.Left;
    }

    private static PageSetup ExtractPageSetup(SectionProperties sectionProperties)
    {
        var pageSizeElement = sectionProperties.GetFirstChild<PageSize>();
        var pageMargin = sectionProperties.GetFirstChild<OpenXmlWord.PageMargin>();
        // Returns null only when both pgSz and pgMar are absent. Otherwise any missing size or
        // margin attribute becomes 0.
        if (pageSizeElement == null && pageMargin == null) return null;

        return new PageSetup
        {
            WidthEmu = pageSizeElement?.Width?.Value ?? 0,
            HeightEmu = pageSizeElement?.Height?.Value ?? 0,
            PageMargin = pageMargin != null ? new Bradavel.Coworker.Docx.PageMargin
            {
                Top = pageMargin.Top?.Value ?? 0,
                Bottom = pageMargin.Bottom?.Value ?? 0,
                Left = Convert.ToInt32(pageMargin.Left?.Value ?? 0U, CultureInfo.InvariantCulture),
                Right = Convert.ToInt32(pageMargin.Right?.Value ?? 0U, CultureInfo.InvariantCulture),
                Header = Convert.ToInt32(pageMargin.Header?.Value ?? 0U, CultureInfo.InvariantCulture),
                Footer = Convert.ToInt32(pageMargin.Footer?.Value ?? 0U, CultureInfo.InvariantCulture),
                Gutter = Convert.ToInt32(pageMargin.Gutter?.Value ?? 0U, CultureInfo.InvariantCulture)
            } : null
        };
    }

    /// <summary>
    /// A cols element with no num attribute, or one that cannot be parsed, gives Count 1. A missing
    /// space gives 0.
    /// </summary>
    private static ColumnLayout ExtractColumns(SectionProperties sectionProperties)
    {
        var columns = sectionProperties.GetFirstChild<Columns>();
        if (columns == null) return null;

        var column = new ColumnLayout
        {
            Count = ParseWordInt(columns.ColumnCount?.Value.ToString(), 1),
            Space = ParseWordInt(columns.Space?.Value?.ToString(), 0),
            HasSeparatorLine = IsWordTrue(columns.Separator?.Value.ToString())
        };

        // Only col children with an integer width are kept, so Widths can be shorter than Count or
        // empty.
        foreach (var widthElement in columns.Elements<Column>())
        {
            if (widthElement.Width != null && int.TryParse(widthElement.Width.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var width))
                column.Widths.Add(width);
        }

        return column;
    }

    private static DocumentGrid ExtractDocumentGrid(SectionProperties sectionProperties)
    {
        var grid = sectionProperties.GetFirstChild<DocGrid>();
        if (grid == null) return null;

        var documentGrid = new DocumentGrid();
        // hasValue ensures that a docGrid element with no type, linePitch or charSpace yields null
        // rather than an empty grid.
        var hasValue = false;

        var type = GetOpenXmlEnumToken(grid.Type);
        if (!string.IsNullOrEmpty(type))
        {
            documentGrid.Type = type;
            hasValue = true;
        }

        // A missing attribute makes ToString return null, TryParse then fails, and the field is
        // skipped.
        if (int.TryParse(grid.LinePitch?.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var linePitch))
        {
            documentGrid.LinePitch = linePitch;
            hasValue = true;
        }

        if (int.TryParse(grid.CharacterSpace?.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var characterSpace))
        {
            documentGrid.CharSpace = characterSpace;
            hasValue = true;
        }

        return hasValue ? documentGrid : null;
    }

    private static Bradavel.Coworker.Docx.HeaderFooterContent ExtractHeaderFooter(OpenXmlPackaging.MainDocumentPart mainPart, IEnumerable<HeaderFooterReferenceType> references, OpenXmlWord.HeaderFooterValues preferredType, IDictionary<string, List<string>> activeReviewers, DocxReader.ReviewMarkCollector reviewCollector, IReadOnlyDictionary<string, string> themeSchemeMap, DocxReader.DocxChartCollector chartCollector, bool fallback = true)
    {
        // Example: with only an "even" reference, a Default lookup with fallback returns that even
        // reference. A First lookup without fallback returns null.
        var reference = references.FirstOrDefault(candidate => candidate.Type?.HasValue == true && candidate.Type.Value == preferredType);
        if (reference == null && fallback)
            reference = references.FirstOrDefault();

        var relationshipId = reference?.Id?.Value;
        if (string.IsNullOrEmpty(relationshipId)) return null;

        // Relationship ids are local to the main document part, so the referenced part is resolved
        // there. Parts that are neither header nor footer produce no content.
        var part = mainPart.GetPartById(relationshipId);
        var root = part switch
        {
            OpenXmlPackaging.HeaderPart headerPart => headerPart.Header as OpenXmlElement,
            OpenXmlPackaging.FooterPart footerPart => footerPart.Footer,
            _ => null
        };

        if (root == null) return null;

        // Hyperlink relationships are read from the header or footer part itself, because ids
        // inside it refer to that part's own relationships.
        var relationships = BuildHyperlinkRelationshipMap(part);
        var content = new Bradavel.Coworker.Docx.HeaderFooterContent();

        foreach (var child in root.ChildElements)
            AppendHeaderFooterChildContent(child, mainPart, part, relationships, activeReviewers, reviewCollector, themeSchemeMap, chartCollector, content);

        // Empty headers and footers return null, so ApplySectionProperties does not assign them.
        return content.Elements.Count > 0 ? content : null;
    }

    private static void AppendHeaderFooterChildContent(OpenXmlElement child, OpenXmlPackaging.MainDocumentPart mainPart, OpenXmlPackaging.OpenXmlPart part, IDictionary<string, OpenXmlPackaging.HyperlinkRelationship> relationships, IDictionary<string, List<string>> activeReviewers, DocxReader.ReviewMarkCollector reviewCollector, IReadOnlyDictionary<string, string> themeSchemeMap, DocxReader.DocxChartCollector chartCollector, Bradavel.Coworker.Docx.HeaderFooterContent content)
    {
        // Paragraphs and tables are extracted. Any other element is treated as a container and its
        // children are recursed into, so nested paragraphs and tables are kept in document order.
        switch (child)
        {
            case OpenXmlWord.Paragraph paragraph:
            {
                var handledParagraphElements = new List<Element>();
                // handledParagraphElements gathers elements the paragraph extractor produced
                // separately from the paragraph's own content. They are added after the
                // paragraph's text element so that they follow it in the content.
                var paragraphContent = ExtractParagraph(paragraph, part, relationships, activeReviewers, null, handledParagraphElements, null, reviewCollector, fieldValues: themeSchemeMap, chartCollector: chartCollector);
                if (paragraphContent != null)
                    content.Elements.Add(new Element { Type = ElementType.Text, Paragraphs = { paragraphContent } });

                foreach (var element in handledParagraphElements)
                    content.Elements.Add(element);

                break;
            }
            case OpenXmlWord.Table table:
            {
                var tableElement = ExtractTableElement(table, part, relationships, activeReviewers, null, null, reviewCollector, null, null, null, themeSchemeMap, chartCollector);
                if (tableElement != null)
                    content.Elements.Add(tableElement);
                break;
            }
            default:
            {
                foreach (var nested in child.ChildElements)
                    AppendHeaderFooterChildContent(nested, mainPart, part, relationships, activeReviewers, reviewCollector, themeSchemeMap, chartCollector, content);
                break;
            }
        }
    }

    private static int ParseWordInt(string value, int defaultValue)
    {
        // Null, empty or non-integer input all return the default. For example, a count of "2"
        // gives 2, while "two" gives the supplied default.
        if (string.IsNullOrEmpty(value)) return defaultValue;
        return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed) ? parsed : defaultValue;
    }

    private static bool IsWordTrue(string value)
    {
        if (string.IsNullOrEmpty(value)) return false;
        // Only "1" and "true" in any case count as true. Any other value, such as "on", gives
        // false.
        return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
    }

    private static string CreateSectionId()
    {
        // The "N" format gives 32 hex digits without hyphens, so each call produces a new id.
        return $"section-{Guid.NewGuid():N}";
    }

    private static TextStyleDefinition ExtractParagraphStyleDefinition(Style style, IReadOnlyDictionary<string, Style> styleMap, TextStyle defaultTextStyle, ParagraphStyle defaultParagraphStyle, (int? before, int? after) defaultSpacing, Theme theme)
    {
        var styleId = style.StyleId?.Value;
        // Styles without an id are skipped. The name falls back to the id when styleName is
        // absent.
        if (string.IsNullOrEmpty(styleId)) return null;

        var styleDefinition = new TextStyleDefinition
        {
            Id = styleId,
            Name = style.StyleName?.Val ?? styleId,
            Type = TextStyleDefinitionType.Paragraph
        };

        var basedOn = style.BasedOn?.Val;
        if (!string.IsNullOrEmpty(basedOn)) styleDefinition.BasedOn = basedOn;

        var next = style.NextParagraphStyle?.Val;
        if (!string.IsNullOrEmpty(next)) styleDefinition.NextId = next;

        // Contextual spacing has no dedicated field, so it is recorded as a tag.
        if (HasContextualSpacing(style.StyleParagraphProperties))
            styleDefinition.Tags.Add("docx:contextualSpacing");

        var styleTextStyle = MergeTextStyles(ConvertParagraphPropertiesToTextStyle(style.StyleParagraphProperties, theme), ConvertToRunTextStyle(style.StyleRunProperties, theme));
        // Document defaults are merged only into root styles. A style with basedOn keeps just its
        // own properties, leaving inherited values to be resolved through its base chain.
        var mergedTextStyle = string.IsNullOrEmpty(basedOn) ? MergeTextStyles(styleTextStyle, defaultTextStyle) : styleTextStyle;
        if (mergedTextStyle != null) styleDefinition.TextStyle = mergedTextStyle;

        var styleParagraphStyle = ConvertParagraphPropertiesToParagraphStyle(style.StyleParagraphProperties);
        var mergedParagraphStyle = string.IsNullOrEmpty(basedOn) ? MergeParagraphStyles(styleParagraphStyle, defaultParagraphStyle) : styleParagraphStyle;
        if (mergedParagraphStyle != null) styleDefinition.ParagraphStyle = mergedParagraphStyle;

        // A fresh case-insensitive set of style ids is passed for each style, so no state carries
        // over between definitions.
        var (before, after) = ResolveParagraphSpacing(styleMap, styleId, defaultSpacing, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
        if (before.HasValue) styleDefinition.SpaceBefore = before.Value;
        if (after.HasValue) styleDefinition.SpaceAfter = after.Value;

        return styleDefinition;
    }

    private static TextStyleDefinition ExtractCharacterStyleDefinition(Style style, Theme theme)
    {
        var styleId = style.StyleId?.Value;
        if (string.IsNullOrEmpty(styleId)) return null;

        var styleDefinition = new TextStyleDefinition
        {
            Id = styleId,
            Name = style.StyleName?.Val ?? styleId,
            Type = TextStyleDefinitionType.Character
        };

        var basedOn = style.BasedOn?.Val;
        if (!string.IsNullOrEmpty(basedOn)) styleDefinition.BasedOn = basedOn;

        // Character styles take only run properties, and no document defaults are merged in.
        var runStyle = ConvertToRunTextStyle(style.StyleRunProperties, theme);
        if (runStyle != null) styleDefinition.TextStyle = runStyle;

        return styleDefinition;
    }

    private static IEnumerable<TableStyleDefinition> ExtractTableStyleDefinitions(OpenXmlPackaging.MainDocumentPart mainPart)
    {
        var styles = mainPart?.StyleDefinitionsPart?.Styles;
        // A missing main part or styles part yields an empty sequence rather than null.
        if (styles == null) return [];

        // The theme is extracted once and shared by every table style part built below.
        var theme = mainPart != null ? ExtractDocumentTheme(mainPart) : null;
        var result = new List<TableStyleDefinition>();
        foreach (var style in styles.Elements<Style>().Where(IsTableStyle))
        {
            var styleId = style.StyleId?.Value;
            if (string.IsNullOrEmpty(styleId)) continue;

            var styleDefinition = new TableStyleDefinition
            {
                Id = styleId,
                Name = style.StyleName?.Val ?? styleId
            };

            var basedOn = style.BasedOn?.Val;
            if (!string.IsNullOrEmpty(basedOn)) styleDefinition.BasedOn = basedOn;

            var wholeTable = ExtractTableStylePart(style.StyleTableProperties, style.StyleTableCellProperties, style.StyleParagraphProperties, style.StyleRunProperties, theme);
            if (wholeTable != null)
                styleDefinition.WholeTable = wholeTable;

            foreach (var conditional in style.Elements<TableStyleProperties>())
            {
                var condition = MapTableStyleCondition(conditional.Type);
                var conditionalStyle = ExtractTableStylePart(conditional.TableStyleConditionalFormattingTableProperties, conditional.TableStyleConditionalFormattingTableCellProperties, conditional.StyleParagraphProperties, conditional.RunPropertiesBaseStyle, theme);
                // Conditional parts with an unmapped type, or that produce no style, are dropped.
                if (condition == ConditionalTableStyle.Types.Condition.Unspecified || conditionalStyle == null) continue;

                // A wholeTable conditional is merged into the base part instead of being listed,
                // so WholeTable can exist even when the style has no base properties of its own.
                if (condition == ConditionalTableStyle.Types.Condition.WholeTable)
                {
                    styleDefinition.WholeTable = MergeTableStyleParts(styleDefinition.WholeTable, conditionalStyle);
                    continue;
                }

                styleDefinition.ConditionalStyles.Add(new ConditionalTableStyle
                {
                    Condition = condition,
                    Style = conditionalStyle
                });
            }

            result.Add(styleDefinition);
        }

        return result;
    }

    /// <summary>
    /// Each section of the override replaces the base section as a whole rather than being merged
    /// field by field. For example, a base with TextStyle and CellStyle plus an override with only
    /// CellStyle keeps the base TextStyle and takes the override's CellStyle. Results are cloned,
    /// and overriddenStyle must be non-null, which the only caller guarantees.
    /// </summary>
    private static TableStylePart MergeTableStyleParts(TableStylePart baseStyle, TableStylePart overriddenStyle)
    {
        if (baseStyle == null) return overriddenStyle.Clone();

        var merged = baseStyle.Clone();
        if (overriddenStyle.TableProperties != null) merged.TableProperties = overriddenStyle.TableProperties.Clone();
        if (overriddenStyle.CellStyle != null) merged.CellStyle = overriddenStyle.CellStyle.Clone();
        if (overriddenStyle.TextStyle != null) merged.TextStyle = overriddenStyle.TextStyle.Clone();
        if (overriddenStyle.ParagraphStyle != null) merged.ParagraphStyle = overriddenStyle.ParagraphStyle.Clone();
        if (overriddenStyle.HasSpaceBefore) merged.SpaceBefore = overriddenStyle.SpaceBefore;
        if (overriddenStyle.HasSpaceAfter) merged.SpaceAfter = overriddenStyle.SpaceAfter;
        return merged;
    }

    /// <summary>
    /// A null style or a style with no type gives false in all three checks.
    /// </summary>
    private static bool IsParagraphStyle(Style style) => style?.Type?.Value == StyleValues.Paragraph;

    private static bool IsCharacterStyle(Style style) => style?.Type?.Value == StyleValues.Character;

    private static bool IsTableStyle(Style style) => style?.Type?.Value == StyleValues.Table;
}
