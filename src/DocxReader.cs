/*
 * Converts a Word package given as bytes into a protobuf Document and returns its serialized
 * bytes, exported to JavaScript in browser builds. ExtractDocxProto opens the package read-only
 * and reads package-level data: images, styles, comments, settings, theme and fonts. It then walks
 * the body's children in order, adding paragraphs and tables to a current section that is closed
 * and restarted at each section-properties marker. A closed section may be split into page-started
 * fragments. Collectors for note references, comment ranges, review marks, numbering and charts
 * are shared by every paragraph and table call and are drained into the document after the walk.
 * Helper methods map Word colors and shading into the slide color and fill model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.JavaScript;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Google.Protobuf;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using Break = DocumentFormat.OpenXml.Wordprocessing.Break;
using Color = DocumentFormat.OpenXml.Wordprocessing.Color;
using Drawing = DocumentFormat.OpenXml.Wordprocessing.Drawing;
using Element = Bradavel.Coworker.Pptx.Element;
using Fill = Bradavel.Coworker.Pptx.Fill;
using Hyperlink = DocumentFormat.OpenXml.Wordprocessing.Hyperlink;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Math = System.Math;

public static partial class DocxReader
{
    /// <summary>
    /// Wraps the converted color in a solid fill, and returns null whenever the conversion yields
    /// no color.
    /// </summary>
    private static Fill WordColorToFill(Color color)
    {
        var protoColor = WordColorToProtoColor(color);
        return protoColor == null
            ? null
            : new Fill { Type = FillType.Solid, Color = protoColor };
    }

    private static Bradavel.Coworker.Pptx.Color WordColorToProtoColor(Color color)
    {
        // A theme color takes precedence over the hex Val. Val is kept only as LastColor, the
        // rendered fallback, unless it is empty or "auto". Example: theme accent1 with Val
        // "4472c4" gives a Scheme color carrying the theme token and LastColor "4472C4".
        if (color == null) return null;

        var rawValue = color.Val?.Value;
        if (color.ThemeColor?.Value != null)
        {
            var protoColor = new Bradavel.Coworker.Pptx.Color
            {
                Type = ColorType.Scheme,
                Value = GetOpenXmlEnumToken(color.ThemeColor) ?? string.Empty,
            };
            if (!string.IsNullOrEmpty(rawValue) && !string.Equals(rawValue, "auto", StringComparison.OrdinalIgnoreCase))
                protoColor.LastColor = rawValue.ToUpperInvariant();
            ApplyWordColorTransform(protoColor, color.ThemeTint?.Value, color.ThemeShade?.Value);
            return protoColor;
        }

        // Without a theme, an empty Val means no color. "auto" becomes a System color with value
        // "auto", and any other value is uppercased and kept as RGB hex.
        if (string.IsNullOrEmpty(rawValue)) return null;
        if (string.Equals(rawValue, "auto", StringComparison.OrdinalIgnoreCase))
            return new Bradavel.Coworker.Pptx.Color { Type = ColorType.System, Value = "auto" };
        return new Bradavel.Coworker.Pptx.Color
        {
            Type = ColorType.Rgb,
            Value = rawValue.ToUpperInvariant(),
        };
    }

    /// <summary>
    /// Word shading has three parts: a background (Fill and its theme attributes), a pattern token
    /// (Val), and a foreground pattern color (Color and its theme attributes).
    /// </summary>
    private static Fill WordShadingToFill(Shading shading)
    {
        if (shading == null) return null;

        var background = WordThemeOrHexColorToProtoColor(
            shading.ThemeFill,
            shading.Fill?.Value,
            shading.ThemeFillTint?.Value,
            shading.ThemeFillShade?.Value);
        // Without a background there is no fill at all, even when a pattern or foreground color is
        // present.
        if (background == null) return null;

        var fill = new Fill
        {
            Type = FillType.Solid,
            Color = background,
        };
        var pattern = GetOpenXmlEnumToken(shading.Val);
        if (!string.IsNullOrEmpty(pattern))
        {
            fill.Pattern = new PatternFill { Preset = pattern };
            // Every pattern token is recorded, but "clear" keeps the type Solid because the
            // background alone shows.
            if (!string.Equals(pattern, "clear", StringComparison.OrdinalIgnoreCase))
                fill.Type = FillType.Pattern;
        }

        var foreground = WordThemeOrHexColorToProtoColor(
            shading.ThemeColor,
            shading.Color?.Value,
            shading.ThemeTint?.Value,
            shading.ThemeShade?.Value);
        if (foreground != null)
        {
            // A foreground color can arrive without a pattern token. A PatternFill is then created
            // only to hold that color, and the fill type stays Solid.
            fill.Pattern ??= new PatternFill();
            fill.Pattern.Color = foreground;
        }
        return fill;
    }

    /// <summary>
    /// Uses the same rules as WordColorToProtoColor, but takes the theme, value, tint and shade
    /// separately because shading stores two such sets in different attributes.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Color WordThemeOrHexColorToProtoColor(
        EnumValue<ThemeColorValues> theme,
        string rawValue,
        string tint,
        string shade)
    {
        if (theme?.Value != null)
        {
            var protoColor = new Bradavel.Coworker.Pptx.Color
            {
                Type = ColorType.Scheme,
                Value = GetOpenXmlEnumToken(theme) ?? string.Empty,
            };
            if (!string.IsNullOrEmpty(rawValue) && !string.Equals(rawValue, "auto", StringComparison.OrdinalIgnoreCase))
                protoColor.LastColor = rawValue.ToUpperInvariant();
            ApplyWordColorTransform(protoColor, tint, shade);
            return protoColor;
        }
        if (string.IsNullOrEmpty(rawValue)) return null;
        return string.Equals(rawValue, "auto", StringComparison.OrdinalIgnoreCase)
            ? new Bradavel.Coworker.Pptx.Color { Type = ColorType.System, Value = "auto" }
            : new Bradavel.Coworker.Pptx.Color { Type = ColorType.Rgb, Value = rawValue.ToUpperInvariant() };
    }

    private static void ApplyWordColorTransform(Bradavel.Coworker.Pptx.Color target, string tint, string shade)
    {
        // A transform is attached only when the tint or the shade parses, so absent or unreadable
        // attributes leave Transform unset rather than empty.
        var transform = new ColorTransform();
        var hasTransform = false;
        if (TryParseWordTint(tint, out var rawTint))
        {
            transform.Tint = rawTint;
            hasTransform = true;
        }
        if (TryParseWordShade(shade, out var rawShade))
        {
            transform.Shade = rawShade;
            hasTransform = true;
        }
        if (hasTransform) target.Transform = transform;
    }

    private static bool TryParseWordTransformByte(string raw, out int value)
    {
        value = 0;
        if (string.IsNullOrWhiteSpace(raw)) return false;
        // The attribute is read as hex after trimming. On failure the method returns false, and
        // the callers then discard the out value.
        if (!int.TryParse(raw.Trim(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value))
            return false;
        // Out-of-range values are clamped, so "1FF" (511) becomes 255.
        value = Math.Clamp(value, 0, 255);
        return true;
    }

    // Word tint/shade bytes mix towards white/black; the byte is scaled to 0..100000.
    private static bool TryParseWordTint(string raw, out int value)
    {
        value = 0;
        if (!TryParseWordTransformByte(raw, out var wordTint)) return false;
        // Tint is inverted: Word tint FF gives 0, and tint 99 (153) gives round(102 / 255 ×
        // 100000) = 40000.
        value = (int)Math.Round((255 - wordTint) / 255.0 * 100000.0);
        return true;
    }

    private static bool TryParseWordShade(string raw, out int value)
    {
        value = 0;
        if (!TryParseWordTransformByte(raw, out var wordShade)) return false;
        // Shade is not inverted: shade BF (191) gives round(191 / 255 × 100000) = 74902, and FF
        // gives 100000.
        value = (int)Math.Round(wordShade / 255.0 * 100000.0);
        return true;
    }

    /// <summary>
    /// Reads the comments part and returns an empty list when there is none.
    /// </summary>
    private static List<Bradavel.Coworker.Docx.Comment> ExtractComments(MainDocumentPart mainPart)
    {
        var result = new List<Bradavel.Coworker.Docx.Comment>();
        var commentsPart = mainPart?.WordprocessingCommentsPart;
        var comments = commentsPart?.Comments;
        if (comments == null) return result;

        // Hyperlinks inside comments are resolved against the comments part's own relationships,
        // not the main part's.
        var relationships = BuildHyperlinkRelationshipMap(commentsPart);
        foreach (var item in comments.Elements<DocumentFormat.OpenXml.Wordprocessing.Comment>())
        {
            if (item == null) continue;
            var comment = new Bradavel.Coworker.Docx.Comment
            {
                Id = item.Id?.Value?.ToString() ?? string.Empty,
                Author = item.Author?.Value ?? string.Empty,
                Initials = item.Initials?.Value ?? string.Empty,
                CreatedAt = item.Date?.Value == null ? string.Empty : item.Date.Value.ToString("o"),
            };
            foreach (var paragraph in item.Elements<Paragraph>())
            {
                // Comment paragraphs get a fresh footnote map and null for every other collector,
                // section and image argument, so they are kept apart from the body's shared
                // extraction state.
                var extracted = ExtractParagraph(
                    paragraph,
                    commentsPart,
                    relationships,
                    new Dictionary<string, List<string>>(),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);
                if (extracted != null) comment.Paragraphs.Add(extracted);
            }
            result.Add(comment);
        }
        return result;
    }

    [System.Runtime.Versioning.SupportedOSPlatform("browser")]
    [JSExport]
    internal static byte[] ExtractDocxProto(byte[] docxBytes, bool extractFontFiles = false)
    {
        // The package is opened read-only over the caller's bytes; both the stream and the
        // document are disposed on return.
        using var memory = new MemoryStream(docxBytes);
        using var doc = WordprocessingDocument.Open(memory, false);
        var mainPart = doc.MainDocumentPart;
        var body = mainPart?.Document.Body;
        var docProto = new Bradavel.Coworker.Docx.Document();
        // A case-insensitive map filled by ExtractAllImages and then passed to every paragraph,
        // table and section call in the body walk.
        var imagesByFingerprint = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var charts = new DocxChartCollector();
        // Package-level parts are read only when a main document part exists; otherwise the result
        // has no images, styles, comments or body sections.
        if (mainPart != null)
        {
            var diagrams = ExtractAllImages(doc, imagesByFingerprint);
            if (diagrams.Count > 0) docProto.Images.AddRange(diagrams);
            docProto.TextStyles.AddRange(ExtractNamedTextStyles(mainPart));
            docProto.TableStyleDefinitions.AddRange(ExtractTableStyleDefinitions(mainPart));
            docProto.Comments.AddRange(ExtractComments(mainPart));
            docProto.Settings = ExtractDocumentSettings(mainPart);
            docProto.Theme = ExtractDocumentTheme(mainPart);
            docProto.Fonts.AddRange(ExtractFonts(mainPart));
        }

        // These collectors live for the whole body walk, so references from every section build up
        // in one place before being copied into the document.
        var footnoteReferences = new Dictionary<string, List<string>>();
        var endnoteReferences = new Dictionary<string, List<string>>();
        var comments = new CommentReferenceCollector();
        var reviewMarks = new ReviewMarkCollector();
        var paragraphNumberings = new List<ParagraphNumbering>();
        var paragraphIds = new ParagraphIdSource { paragraphCounter = 0 };

        if (body != null && mainPart != null)
        {
            var relationships = BuildHyperlinkRelationshipMap(mainPart);
            var section = CreateSection();
            docProto.NumberingDefinitions.AddRange(ExtractNumberingDefinitions(mainPart));
            // True right after a section was closed, so the next paragraph does not split off a
            // fresh section a second time.
            var previousStartedWithSectionPageBreak = false;
            // Element indices in the current section where a page-started fragment should begin;
            // they are consumed when the section closes.
            var pendingFragmentStarts = new List<int>();

            foreach (var child in body.ChildElements)
            {
                if (child is Paragraph paragraph)
                {
                    if (ShouldStartSyntheticPageSection(
                            paragraph,
                            section,
                            previousStartedWithSectionPageBreak))
                    {
                        // The index is taken before this paragraph is added, so the paragraph
                        // becomes the first element of the new fragment.
                        pendingFragmentStarts.Add(section.Elements.Count);
                    }

                    // Visuals extracted from the paragraph become sibling elements
                    // placed after the paragraph's text.
                    var visuals = new List<Element>();
                    var extracted = ExtractParagraph(
                        paragraph, mainPart, relationships, footnoteReferences, endnoteReferences,
                        visuals, comments, reviewMarks, paragraphNumberings, paragraphIds.NextId,
                        section, imagesByFingerprint, charts);
                    // When no paragraph is produced, the visuals collected from it are still
                    // added.
                    if (extracted != null)
                    {
                        var element = new Element { Type = ElementType.Text };
                        element.Paragraphs.Add(extracted);
                        section.Elements.Add(element);
                    }
                    foreach (var visual in visuals) section.Elements.Add(visual);

                    // Section properties inside a paragraph end the section after that paragraph,
                    // so the paragraph belongs to the section it closes.
                    var sectionProperties = paragraph.ParagraphProperties?.GetFirstChild<SectionProperties>();
                    if (sectionProperties != null)
                    {
                        ApplySectionProperties(
                            section,
                            sectionProperties,
                            mainPart,
                            footnoteReferences,
                            reviewMarks,
                            imagesByFingerprint,
                            charts);
                        AddSectionFragments(
                            docProto,
                            section,
                            pendingFragmentStarts);
                        pendingFragmentStarts.Clear();
                        section = CreateSection();
                    }
                    // Only a paragraph that closed a section sets the flag; any other paragraph
                    // clears it.
                    previousStartedWithSectionPageBreak = sectionProperties != null;
                }
                else if (child is Table table)
                {
                    var tableEl = ExtractTableElement(
                        table, mainPart, relationships, footnoteReferences, endnoteReferences,
                        comments, reviewMarks, paragraphNumberings, paragraphIds.NextId,
                        section, imagesByFingerprint, charts);
                    if (tableEl != null) section.Elements.Add(tableEl);
                    // A table clears the flag, so a paragraph after a table may start a fragment.
                    previousStartedWithSectionPageBreak = false;
                }
                else if (child is SectionProperties sectionProperties)
                {
                    // Body-level section properties describe the section that has just been
                    // filled, so they close it the same way a paragraph marker does.
                    ApplySectionProperties(
                        section,
                        sectionProperties,
                        mainPart,
                        footnoteReferences,
                        reviewMarks,
                        imagesByFingerprint,
                        charts);
                    AddSectionFragments(
                        docProto,
                        section,
                        pendingFragmentStarts);
                    pendingFragmentStarts.Clear();
                    section = CreateSection();
                    previousStartedWithSectionPageBreak = true;
                }
            }

            // Flushes whatever follows the last marker. AddSection drops it when it is empty, as
            // is usual after a trailing body-level marker.
            AddSectionFragments(
                docProto,
                section,
                pendingFragmentStarts);
        }

        docProto.ParagraphNumberings.AddRange(paragraphNumberings);
        // Runs only after every section has been added, because it rebuilds the flat element list
        // from them.
        FlattenSectionsToLegacyFields(docProto);
        docProto.Charts.AddRange(charts.Charts);
        docProto.CommentReferences.AddRange(comments.ToProto());
        docProto.ReviewMarks.AddRange(reviewMarks.ToProto());
        // Notes are read after the body walk because the reference maps they use are filled during
        // it; the review-mark collector is still shared with them.
        ExtractFootnotes(doc, docProto, footnoteReferences, reviewMarks);
        ExtractEndnotes(doc, docProto, endnoteReferences, reviewMarks);

        // Runs last, once sections, headers and footers hold all their image references.
        PruneUnreferencedImages(docProto);

        using var bufferStream = new MemoryStream();
        docProto.WriteTo(bufferStream);
        using var finalStream = new MemoryStream();
        docProto.WriteTo(finalStream);
        return finalStream.ToArray();
    }

    private static void PruneUnreferencedImages(Bradavel.Coworker.Docx.Document document)
    {
        // Collects image ids referenced from the flat element list and from each section's body,
        // header, footer and first-page header and footer. Images with an empty or unreferenced id
        // are removed.
        if (document.Images.Count == 0) return;
        var referenced = new HashSet<string>(StringComparer.Ordinal);
        foreach (var element in document.Elements) CollectImageReferences(element, referenced);
        foreach (var section in document.Sections)
        {
            foreach (var element in section.Elements) CollectImageReferences(element, referenced);
            foreach (var element in section.Header?.Elements ?? Enumerable.Empty<Element>()) CollectImageReferences(element, referenced);
            foreach (var element in section.Footer?.Elements ?? Enumerable.Empty<Element>()) CollectImageReferences(element, referenced);
            foreach (var element in section.FirstHeader?.Elements ?? Enumerable.Empty<Element>()) CollectImageReferences(element, referenced);
            foreach (var element in section.FirstFooter?.Elements ?? Enumerable.Empty<Element>()) CollectImageReferences(element, referenced);
        }
        // Iterates backwards so RemoveAt does not shift entries that have not been checked yet.
        for (var i = document.Images.Count - 1; i >= 0; i--)
        {
            var image = document.Images[i];
            if (string.IsNullOrEmpty(image.Id) || !referenced.Contains(image.Id)) document.Images.RemoveAt(i);
        }
    }

    /// <summary>
    /// Recurses through child elements and through every table cell's elements, and also picks up
    /// ids from element, shape and cell fills.
    /// </summary>
    private static void CollectImageReferences(Element element, ISet<string> ids)
    {
        if (element == null) return;
        if (!string.IsNullOrEmpty(element.ImageReference?.Id)) ids.Add(element.ImageReference.Id);
        CollectImageReference(element.Fill, ids);
        CollectImageReference(element.Shape?.Fill, ids);
        if (element.Table != null)
            foreach (var row in element.Table.Rows)
                foreach (var cell in row.Cells)
                {
                    CollectImageReference(cell.Fill, ids);
                    foreach (var child in cell.Elements) CollectImageReferences(child, ids);
                }
        foreach (var child in element.Children) CollectImageReferences(child, ids);
    }

    private static void CollectImageReference(Fill fill, ISet<string> ids)
    {
        if (!string.IsNullOrEmpty(fill?.ImageReference?.Id)) ids.Add(fill.ImageReference.Id);
    }

    private static void AddSection(Bradavel.Coworker.Docx.Document document, DocumentSection section)
    {
        if (!HasSectionContent(section)) return;
        document.Sections.Add(section);
    }

    /// <summary>
    /// A section counts as content when it has elements or any layout data; DifferentFirstPage
    /// alone is enough to keep it.
    /// </summary>
    private static bool HasSectionContent(DocumentSection section)
    {
        return section != null
            && (section.Elements.Count > 0
                || section.PageSetup != null
                || section.Columns != null
                || section.Header != null
                || section.Footer != null
                || section.FirstHeader != null
                || section.FirstFooter != null
                || section.DifferentFirstPage);
    }

    /// <summary>
    /// Replaces the flat element list with the concatenation of all section elements. Width and
    /// height each come from the first section whose page setup gives a nonzero value. When there
    /// are no sections, the existing list is left as it is.
    /// </summary>
    private static void FlattenSectionsToLegacyFields(Bradavel.Coworker.Docx.Document document)
    {
        if (document.Sections.Count == 0) return;
        document.Elements.Clear();
        foreach (var section in document.Sections)
        {
            if (section.Elements.Count > 0)
                document.Elements.AddRange(section.Elements);
            if (document.WidthEmu == 0 && section.PageSetup != null)
                document.WidthEmu = section.PageSetup.WidthEmu;
            if (document.HeightEmu == 0 && section.PageSetup != null)
                document.HeightEmu = section.PageSetup.HeightEmu;
        }
    }

    private static bool ShouldStartSyntheticPageSection(
        Paragraph paragraph,
        DocumentSection section,
        bool previousStartedWithSectionPageBreak)
    {
        // No split right after a section boundary, and none while the section is still empty, so a
        // leading page break does not create an empty fragment.
        if (previousStartedWithSectionPageBreak || !HasSectionContent(section))
            return false;
        var pageBreakBefore = paragraph.ParagraphProperties?.PageBreakBefore;
        // A PageBreakBefore element without Val counts as on.
        if (pageBreakBefore != null && (pageBreakBefore.Val?.Value ?? true))
            return true;
        return HasLeadingPaginationMarker(paragraph);
    }

    /// <summary>
    /// The first direct Run decides the answer. For a hyperlink or an insertion, its first Run
    /// decides; if it has none, scanning moves on. Deleted runs, comment range markers and any
    /// other children are skipped.
    /// </summary>
    private static bool HasLeadingPaginationMarker(Paragraph paragraph)
    {
        foreach (var child in paragraph.ChildElements)
        {
            switch (child)
            {
                case Run run:
                    return RunStartsWithPaginationMarker(run);
                case Hyperlink hyperlink:
                    foreach (var run in hyperlink.Elements<Run>())
                        return RunStartsWithPaginationMarker(run);
                    break;
                case InsertedRun inserted:
                    foreach (var run in inserted.Elements<Run>())
                        return RunStartsWithPaginationMarker(run);
                    break;
                case DeletedRun:
                case CommentRangeStart:
                case CommentRangeEnd:
                    break;
                default:
                    break;
            }
        }
        return false;
    }

    private static bool RunStartsWithPaginationMarker(Run run)
    {
        // A page break counts only when it comes before any visible content. Empty Text nodes are
        // skipped, and non-empty text, a tab, a drawing or a footnote reference first means false.
        // Example: run properties, then an empty text, then a page break gives true.
        foreach (var child in run.ChildElements)
        {
            switch (child)
            {
                case Break lineBreak:
                    if (lineBreak.Type?.Value == BreakValues.Page) return true;
                    break;
                case Text text:
                    if (!string.IsNullOrEmpty(text.Text)) return false;
                    break;
                case TabChar:
                case Drawing:
                case FootnoteReference:
                    return false;
                default:
                    break;
            }
        }
        return false;
    }

    private static void AddSectionFragments(
        Bradavel.Coworker.Docx.Document document,
        DocumentSection section,
        IReadOnlyList<int> pendingStarts)
    {
        // Starts are kept only when strictly inside the section, then de-duplicated and sorted; 0
        // is dropped because the section already begins there. Example: 5 elements and starts [3,
        // 0, 3] give [3].
        var fragmentStarts = pendingStarts
            .Where(start => start > 0 && start < section.Elements.Count)
            .Distinct()
            .OrderBy(start => start)
            .ToList();
        // With no usable start, the section is finalized and added whole.
        if (fragmentStarts.Count == 0)
        {
            FinalizeSectionLayout(section);
            AddSection(document, section);
            return;
        }

        var first = 0;
        var pendingBreakType = section.BreakType;
        // Continuing the example: the fragments are elements [0, 3) with the section's own break
        // type and [3, 5), which starts with a page break.
        foreach (var last in fragmentStarts.Append(section.Elements.Count))
        {
            var fragment = CreateSectionFragment(
                section,
                pendingBreakType,
                startsWithPageBreak: section.StartsWithPageBreak || first > 0,
                // This is continuation content introduced by a separate
                // section; retaining first-page duty in the preceding section
                // too repeats the page's first header/footer.
                continuingSectionContent: first > 0);
            for (var i = first; i < last; i++) fragment.Elements.Add(section.Elements[i]);
            FinalizeSectionLayout(fragment);
            AddSection(document, fragment);
            first = last;
            // Only the first fragment keeps the section's break type; every later one begins on a
            // new page.
            pendingBreakType = SectionBreakType.NextPage;
        }
    }

    private static DocumentSection CreateSectionFragment(
        DocumentSection section,
        SectionBreakType breakType,
        bool startsWithPageBreak,
        bool continuingSectionContent)
    {
        // The clone keeps page setup, columns, headers and footers; it gets a new id, and its
        // elements are cleared for the caller to refill.
        var fragment = section.Clone();
        fragment.Id = CreateSectionId();
        fragment.BreakType = breakType;
        fragment.StartsWithPageBreak = startsWithPageBreak;
        fragment.Elements.Clear();
        if (continuingSectionContent)
        {
            fragment.DifferentFirstPage = false;
            fragment.FirstHeader = null;
            fragment.FirstFooter = null;
        }
        return fragment;
    }
}
