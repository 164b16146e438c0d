/*
 * Converts a serialized protobuf document into the bytes of a Word .docx package using the Open
 * XML SDK, and exposes that conversion to JavaScript in the browser. ExportProtoToDocx parses the
 * input and builds lookup maps plus one shared text context. It writes the settings, theme, font,
 * style and numbering parts, then writes the body either section by section through AppendSections
 * or as a flat element list ending in one section-properties element. AppendElement sends each
 * element to a builder by kind, and can instead add a drawing as a run to the last existing
 * paragraph when the element carries anchor markers. A single drawing-id counter is passed by ref
 * through every builder, so each call continues from the value the previous one left, in the body,
 * headers and footers alike.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.JavaScript;
using System.Runtime.Versioning;
using Bradavel.Coworker.Docx;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Pptx;
using Document = Bradavel.Coworker.Docx.Document;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Break = DocumentFormat.OpenXml.Wordprocessing.Break;
using Image = Bradavel.Coworker.Pptx.Image;
using Chart = Bradavel.Coworker.Pptx.Chart;
using Math = System.Math;
using PageMargin = DocumentFormat.OpenXml.Wordprocessing.PageMargin;

public static partial class DocxExport
{
    /// <summary>
    /// Entry point: takes protobuf bytes and returns the finished package bytes. A null input is
    /// replaced with an empty array before parsing.
    /// </summary>
    [JSExport]
    [SupportedOSPlatform("browser")]
    internal static byte[] ExportProtoToDocx(byte[] proto)
    {
        var doc = Document.Parser.ParseFrom(proto ?? Array.Empty<byte>());

        // The inner using must close the WordprocessingDocument before ToArray runs below, because
        // disposing the package is what writes its parts into this stream.
        using var stream = new MemoryStream();
        using (var wordDocument = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document, autoSave: true))
        {
            var mainPart = wordDocument.AddMainDocumentPart();
            mainPart.Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new Body());
            // The body was just created on the line above, so this throw only satisfies
            // nullability.
            var body = mainPart.Document.Body ?? throw new InvalidOperationException("Word body was not created.");
            // These maps are built before any paragraph is written, so the run-level builders can
            // look up, per run, the footnote, endnote, comment or review mark attached to it.
            var footnoteRunMap = ExportDocxFootnotes.BuildRunToFootnoteMap(doc.Footnotes);
            var endnoteRunMap = ExportDocxFootnotes.BuildRunToEndnoteMap(doc.Endnotes);
            var commentRunMap = ExportDocxComments.BuildRunToCommentMap(doc.CommentReferences);
            var commentIdMap = ExportDocxComments.BuildCommentIdMap(doc.Comments);
            var reviewMarkRunMap = ExportDocxReviewMarks.BuildRunToReviewMap(doc);
            var reviewMarkLookup = ExportDocxReviewMarks.BuildReviewMarkLookup(doc.ReviewMarks);
            // The numbering plan comes first because its paragraph lookup and bullet map feed the
            // text context, while its definitions are written to the numbering part further down.
            var numberingPlan = ExportDocxNumbering.BuildExportPlan(doc);
            var paragraphNumberingLookup = numberingPlan.ParagraphNumberingLookup;
            var hyperlinkManager = new ExportDocxHyperlinks(mainPart);
            var fontResolver = new ExportDocxFontResolver(doc.Fonts);
            // One context is shared by every paragraph builder in the body, headers and footers,
            // so the maps, the hyperlink manager and the font resolver are the same objects
            // throughout.
            var textContext = new ExportDocxTextContext(
                mainPart,
                footnoteRunMap,
                endnoteRunMap,
                hyperlinkManager,
                commentRunMap,
                commentIdMap,
                reviewMarkRunMap,
                reviewMarkLookup,
                paragraphNumberingLookup,
                numberingPlan.BulletNumberingByCharacter,
                fontResolver,
                true,
                true);
            ExportDocxReviewMarks.EnsureTrackRevisions(mainPart, doc);

            ExportDocxDocumentMetadata.WriteSettings(mainPart, doc.Settings);
            ExportDocxDocumentMetadata.WriteTheme(mainPart, doc.Theme);
            ExportDocxDocumentMetadata.WriteFonts(mainPart, doc.Fonts);
            // Styles receive the same font resolver as the runs, so style-level and run-level
            // fonts resolve in the same way.
            ExportDocxStyles.WriteStyles(mainPart, doc.TextStyles, doc.TableStyleDefinitions, fontResolver);
            ExportDocxNumbering.WriteNumbering(mainPart, numberingPlan.NumberingDefinitions);

            var imageLookup = ExportDocxImages.BuildImageLookup(doc.Images);
            var chartLookup = ExportDocxCharts.BuildChartLookup(doc.Charts);
            // Keys compare case-insensitively. This dictionary is shared by all body content,
            // while each header and footer gets its own fresh dictionary in
            // BuildSectionProperties.
            var insertedRunIds = new Dictionary<string, (string Id, string Date)>(StringComparer.OrdinalIgnoreCase);
            // Drawing property ids start at 1; every image, shape, group and chart builder
            // advances this counter through its ref parameter.
            uint nextDocPrId = 1;
            // When the document has sections, AppendSections writes the whole body and returns
            // true. Otherwise the top-level elements are written flat, followed by a single
            // section derived from the document's own width and height.
            if (!AppendSections(body, mainPart, doc, textContext, imageLookup, chartLookup, insertedRunIds, ref nextDocPrId))
            {
                foreach (var element in doc.Elements)
                {
                    AppendElement(body, element, mainPart, textContext, imageLookup, chartLookup, insertedRunIds, ref nextDocPrId);
                }

                ApplyLegacySectionProperties(body, doc);
            }

            // Notes and comments are written after the body, reusing the hyperlink manager and
            // review-mark maps that the body text used.
            ExportDocxFootnotes.WriteFootnotes(wordDocument, doc.Footnotes, hyperlinkManager, reviewMarkRunMap, reviewMarkLookup, fontResolver);
            ExportDocxFootnotes.WriteEndnotes(wordDocument, doc.Endnotes, hyperlinkManager, reviewMarkRunMap, reviewMarkLookup, fontResolver);
            ExportDocxComments.WriteComments(mainPart, doc.Comments, hyperlinkManager, commentIdMap, reviewMarkRunMap, reviewMarkLookup, fontResolver);

            mainPart.Document.Save();
        }

        return stream.ToArray();
    }

    /// <summary>
    /// Tries the element kinds in a fixed order: group with children, shape, chart, text
    /// paragraphs, table, image. The first kind present wins and returns, so an element with both a
    /// shape and paragraphs exports only the shape. A null element, or one with none of these
    /// kinds, adds nothing.
    /// </summary>
    internal static void AppendElement(
        OpenXmlCompositeElement parent,
        Element? element,
        OpenXmlPartContainer documentPartContainer,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        IReadOnlyDictionary<string, Chart>? chartLookup,
        Dictionary<string, (string Id, string Date)> insertedRunIds,
        ref uint nextDocPrId)
    {
        if (element is null)
        {
            return;
        }

        // A group with zero children is not handled here and falls through to the shape, chart,
        // text, table and image checks below.
        if (element.Type == ElementType.Group && element.Children.Count > 0)
        {
            // First choice is a run inside the previous paragraph; if that is refused, the group
            // becomes its own paragraph.
            if (TryAppendGroupToAnchorParagraph(parent, documentPartContainer, element, textContext, imageLookup, insertedRunIds, ref nextDocPrId))
            {
                return;
            }

            var inlineGroupParagraph = ExportDocxGroups.BuildGroupParagraph(
                documentPartContainer,
                element,
                textContext,
                imageLookup,
                insertedRunIds,
                ref nextDocPrId);
            if (inlineGroupParagraph is not null)
            {
                parent.Append(inlineGroupParagraph);
                return;
            }

            // When the group cannot be built as one paragraph, each child is exported on its own
            // through this same method, with the same counter and dictionaries.
            foreach (var child in element.Children)
            {
                AppendElement(parent, child, documentPartContainer, textContext, imageLookup, chartLookup, insertedRunIds, ref nextDocPrId);
            }

            return;
        }

        if (element.Shape is not null)
        {
            if (TryAppendShapeToAnchorParagraph(parent, documentPartContainer, element, textContext, imageLookup, insertedRunIds, ref nextDocPrId))
            {
                return;
            }

            var shapeParagraph = ExportDocxShapes.BuildShapeParagraph(
                documentPartContainer,
                element,
                textContext,
                imageLookup,
                insertedRunIds,
                ref nextDocPrId);
            // A null result from the builder means the shape adds nothing to the output.
            if (shapeParagraph is not null)
            {
                parent.Append(shapeParagraph);
            }

            return;
        }

        if (element.ChartReference is not null)
        {
            if (TryAppendChartToAnchorParagraph(parent, documentPartContainer, element, chartLookup, ref nextDocPrId))
            {
                return;
            }

            var chartParagraph = ExportDocxCharts.BuildChartParagraph(
                documentPartContainer,
                element,
                chartLookup,
                ref nextDocPrId);
            if (chartParagraph is not null)
            {
                parent.Append(chartParagraph);
            }

            return;
        }

        if (element.Paragraphs is not null && element.Paragraphs.Count > 0)
        {
            // One source element may yield several Word paragraphs; they are appended in the order
            // the builder yields them.
            foreach (var paragraph in ExportDocxText.BuildParagraphs(element, textContext))
            {
                parent.Append(paragraph);
            }

            return;
        }

        if (element.Table is not null)
        {
            // The table builder receives the image and chart lookups and the counter, so content
            // inside cells continues the same drawing-id sequence.
            var table = ExportDocxTables.BuildTable(element, documentPartContainer, textContext, imageLookup, chartLookup, insertedRunIds, ref nextDocPrId);
            if (table is not null)
            {
                parent.Append(table);
            }

            return;
        }

        if (element.ImageReference is not null)
        {
            if (TryAppendImageToAnchorParagraph(parent, documentPartContainer, element, imageLookup, insertedRunIds, ref nextDocPrId))
            {
                return;
            }

            var paragraph = ExportDocxImages.BuildImageParagraph(
                documentPartContainer,
                element,
                imageLookup,
                insertedRunIds,
                ref nextDocPrId);
            if (paragraph is not null)
            {
                parent.Append(paragraph);
            }
        }
    }

    /// <summary>
    /// Adds a group as a run at the end of the last paragraph of parent. It returns true only when
    /// the element is marked for attachment, parent already has a paragraph, and the builder
    /// produced a run. Every false return leaves parent untouched, so the caller can fall back to a
    /// standalone paragraph.
    /// </summary>
    private static bool TryAppendGroupToAnchorParagraph(
        OpenXmlCompositeElement parent,
        OpenXmlPartContainer documentPartContainer,
        Element groupElement,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string Id, string Date)> insertedRunIds,
        ref uint nextDocPrId)
    {
        if (!ShouldAttachToPreviousParagraph(groupElement))
        {
            return false;
        }

        // Elements<Paragraph>() looks only at direct children, so this is the last top-level
        // paragraph, even if a table was appended after it; paragraphs inside tables are not
        // considered.
        var paragraph = parent.Elements<Paragraph>().LastOrDefault();
        if (paragraph is null)
        {
            return false;
        }

        var run = ExportDocxGroups.BuildGroupRun(
            documentPartContainer,
            groupElement,
            textContext,
            imageLookup,
            insertedRunIds,
            ref nextDocPrId);
        if (run is null)
        {
            return false;
        }

        paragraph.Append(run);
        return true;
    }

    /// <summary>
    /// Same pattern as the group version, but builds the run from a shape.
    /// </summary>
    private static bool TryAppendShapeToAnchorParagraph(
        OpenXmlCompositeElement parent,
        OpenXmlPartContainer documentPartContainer,
        Element shapeElement,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string Id, string Date)> insertedRunIds,
        ref uint nextDocPrId)
    {
        if (!ShouldAttachToPreviousParagraph(shapeElement))
        {
            return false;
        }

        var paragraph = parent.Elements<Paragraph>().LastOrDefault();
        if (paragraph is null)
        {
            return false;
        }

        var run = ExportDocxShapes.BuildShapeRun(
            documentPartContainer,
            shapeElement,
            textContext,
            imageLookup,
            insertedRunIds,
            ref nextDocPrId);
        if (run is null)
        {
            return false;
        }

        paragraph.Append(run);
        return true;
    }

    /// <summary>
    /// Same pattern for images. The image run builder takes no text context.
    /// </summary>
    private static bool TryAppendImageToAnchorParagraph(
        OpenXmlCompositeElement parent,
        OpenXmlPartContainer documentPartContainer,
        Element imageElement,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string Id, string Date)> insertedRunIds,
        ref uint nextDocPrId)
    {
        if (!ShouldAttachToPreviousParagraph(imageElement))
        {
            return false;
        }

        var paragraph = parent.Elements<Paragraph>().LastOrDefault();
        if (paragraph is null)
        {
            return false;
        }

        var run = ExportDocxImages.BuildImageRun(
            documentPartContainer,
            imageElement,
            imageLookup,
            insertedRunIds,
            ref nextDocPrId);
        if (run is null)
        {
            return false;
        }

        paragraph.Append(run);
        return true;
    }

    /// <summary>
    /// Same pattern for charts. The chart run builder needs neither the text context nor the
    /// inserted-run dictionary.
    /// </summary>
    private static bool TryAppendChartToAnchorParagraph(
        OpenXmlCompositeElement parent,
        OpenXmlPartContainer documentPartContainer,
        Element chartElement,
        IReadOnlyDictionary<string, Chart>? chartLookup,
        ref uint nextDocPrId)
    {
        if (!ShouldAttachToPreviousParagraph(chartElement))
        {
            return false;
        }

        var paragraph = parent.Elements<Paragraph>().LastOrDefault();
        if (paragraph is null)
        {
            return false;
        }

        var run = ExportDocxCharts.BuildChartRun(
            documentPartContainer,
            chartElement,
            chartLookup,
            ref nextDocPrId);
        if (run is null)
        {
            return false;
        }

        paragraph.Append(run);
        return true;
    }

    /// <summary>
    /// True when the element id contains either marker substring (ordinal, case-sensitive), or when
    /// its placement names a non-empty anchor paragraph id. For example, an id of
    /// "s1__docxInlineParagraphId:p3" returns true. The anchor id itself is never matched against a
    /// paragraph; callers always use the last one.
    /// </summary>
    private static bool ShouldAttachToPreviousParagraph(Element element)
    {
        var id = element.Id;
        if (!string.IsNullOrEmpty(id)
            && (id.Contains("__docxAnchorParagraphId:", StringComparison.Ordinal)
                || id.Contains("__docxInlineParagraphId:", StringComparison.Ordinal)))
        {
            return true;
        }

        return !string.IsNullOrEmpty(element.Placement?.AnchorParagraphId);
    }

    /// <summary>
    /// Used only on the flat, section-less path. Any body-level section properties are removed
    /// first, so the body ends with exactly one, and that one is appended even when both width and
    /// height are zero.
    /// </summary>
    private static void ApplyLegacySectionProperties(Body? body, Document source)
    {
        if (body is null)
        {
            return;
        }

        body.RemoveAllChildren<SectionProperties>();
        var sectionProperties = new SectionProperties();

        if (source.WidthEmu > 0 || source.HeightEmu > 0)
        {
            var pageSize = new PageSize();
            if (source.WidthEmu > 0)
            {
                // Positive values above uint.MaxValue are capped before the cast.
                pageSize.Width = (uint)Math.Max(0, Math.Min(uint.MaxValue, source.WidthEmu));
            }

            if (source.HeightEmu > 0)
            {
                pageSize.Height = (uint)Math.Max(0, Math.Min(uint.MaxValue, source.HeightEmu));
            }

            // Landscape is set only when both sides are positive and width exceeds height. For
            // example, width 15840 with height 12240 gives landscape, while 12240 by 15840 leaves
            // orientation unset.
            if (source.WidthEmu > 0
                && source.HeightEmu > 0
                && source.WidthEmu > source.HeightEmu)
            {
                pageSize.Orient = PageOrientationValues.Landscape;
            }

            sectionProperties.Append(pageSize);
        }

        body.Append(sectionProperties);
    }

    /// <summary>
    /// Returns false without touching the body when there are no sections. For each section it
    /// writes the elements and then closes the section in one of four ways. A page-break paragraph
    /// is used when the next section matches. The last section's properties go at body level.
    /// Earlier sections' properties go into the paragraph properties of a carrier paragraph or a
    /// new empty paragraph. Nothing is written when the section sets nothing, so its content merges
    /// into the following section.
    /// </summary>
    internal static bool AppendSections(
        Body body,
        MainDocumentPart mainPart,
        Document source,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        IReadOnlyDictionary<string, Chart>? chartLookup,
        Dictionary<string, (string Id, string Date)> insertedRunIds,
        ref uint nextDocPrId)
    {
        if (source?.Sections is null || source.Sections.Count == 0)
        {
            return false;
        }

        // Cleared so that the only body-level section properties are the ones appended for the
        // last section.
        body.RemoveAllChildren<SectionProperties>();

        for (var index = 0; index < source.Sections.Count; index++)
        {
            var section = source.Sections[index];
            foreach (var element in section.Elements)
            {
                AppendElement(body, element, mainPart, textContext, imageLookup, chartLookup, insertedRunIds, ref nextDocPrId);
            }

            var isLast = index == source.Sections.Count - 1;
            // A plain page break stands in for the section break. This loses nothing, because the
            // next section's properties are equal and cover both sections.
            if (!isLast && ShouldExportPageBreakBoundary(section, source.Sections[index + 1]))
            {
                AppendPageBreakParagraph(body);
                continue;
            }

            var sectionProperties = BuildSectionProperties(mainPart, section, textContext, imageLookup, chartLookup, ref nextDocPrId);
            if (sectionProperties is null)
            {
                continue;
            }

            // If the last section builds no properties, the body ends with no body-level section
            // properties.
            if (isLast)
            {
                body.Append(sectionProperties);
            }
            else if (!TryApplySectionPropertiesToCarrier(body, section, sectionProperties))
            {
                // A non-final section ends at a paragraph whose properties hold its section
                // properties; an empty paragraph is added for this when no carrier applies.
                var paragraph = new Paragraph();
                var paragraphProperties = new ParagraphProperties();
                paragraphProperties.Append((SectionProperties)sectionProperties.CloneNode(true));
                paragraph.Append(paragraphProperties);
                body.Append(paragraph);
            }
        }

        return true;
    }

    /// <summary>
    /// True only when the next section starts with a page break and every compared section property
    /// is equal. The compared properties are: break type, page-number-start flag, start value
    /// (checked only when the flag is set), number format (ordinal), page setup, columns, grid,
    /// both header/footer pairs and the different-first-page flag. The static Equals is true when
    /// both sides are null and false when only one is.
    /// </summary>
    private static bool ShouldExportPageBreakBoundary(DocumentSection currentSection, DocumentSection nextSection)
    {
        return nextSection.StartsWithPageBreak
            && currentSection.BreakType == nextSection.BreakType
            && currentSection.HasPageNumberStart == nextSection.HasPageNumberStart
            && (!currentSection.HasPageNumberStart || currentSection.PageNumberStart == nextSection.PageNumberStart)
            && string.Equals(
                currentSection.PageNumberFormat,
                nextSection.PageNumberFormat,
                StringComparison.Ordinal)
            && Equals(currentSection.PageSetup, nextSection.PageSetup)
            && Equals(currentSection.Columns, nextSection.Columns)
            && Equals(currentSection.DocumentGrid, nextSection.DocumentGrid)
            && Equals(currentSection.Header, nextSection.Header)
            && Equals(currentSection.Footer, nextSection.Footer)
            && currentSection.DifferentFirstPage == nextSection.DifferentFirstPage
            && Equals(currentSection.FirstHeader, nextSection.FirstHeader)
            && Equals(currentSection.FirstFooter, nextSection.FirstFooter);
    }

    /// <summary>
    /// Appends a paragraph holding one run with a page-type break.
    /// </summary>
    private static void AppendPageBreakParagraph(Body body)
    {
        body.Append(
                new Paragraph(
                    new Run(
                        new Break
                        {
                            Type = BreakValues.Page
                        })));
    }

    /// <summary>
    /// Writes a section's properties into the last Word paragraph of the body. It does so only when
    /// the section's last element ends with a paragraph flagged as a section-break carrier and the
    /// body's last child is a paragraph. It returns false otherwise, and the caller then adds an
    /// empty paragraph.
    /// </summary>
    private static bool TryApplySectionPropertiesToCarrier(
        Body body,
        DocumentSection section,
        SectionProperties sectionProperties)
    {
        if (section.Elements.LastOrDefault()?.Paragraphs.LastOrDefault() is not { } paragraph
            || !paragraph.HasDocxSectionBreakCarrier)
        {
            return false;
        }

        if (body.LastChild is not Paragraph wordParagraph)
        {
            return false;
        }

        var paragraphProperties = wordParagraph.ParagraphProperties;
        if (paragraphProperties is null)
        {
            paragraphProperties = new ParagraphProperties();
            // Paragraph properties go first in a paragraph's children in the Word schema, hence
            // prepend rather than append.
            wordParagraph.PrependChild(paragraphProperties);
        }

        // Any section properties already on the paragraph are replaced, so the carrier holds
        // exactly one.
        paragraphProperties.RemoveAllChildren<SectionProperties>();
        paragraphProperties.Append((SectionProperties)sectionProperties.CloneNode(true));
        return true;
    }

    /// <summary>
    /// Returns null when the section sets nothing at all, which tells the caller to write no
    /// section break. Keep the append order below when adding children, since section-property
    /// children form a fixed sequence in the schema. The order is: header/footer references, type,
    /// page size, margins, page numbering, columns, title page, grid.
    /// </summary>
    private static SectionProperties? BuildSectionProperties(
        MainDocumentPart mainPart,
        DocumentSection section,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        IReadOnlyDictionary<string, Chart>? chartLookup,
        ref uint nextDocPrId)
    {
        var hasPageSetup = section.PageSetup is not null;
        var hasColumns = section.Columns is not null;
        var hasDocumentGrid = section.DocumentGrid is not null;
        // The null-conditional comparison is false when the header is null, so an absent or empty
        // header writes no part.
        var hasHeader = section.Header?.Elements.Count > 0;
        var hasFooter = section.Footer?.Elements.Count > 0;
        var hasFirstHeader = section.FirstHeader?.Elements.Count > 0;
        var hasFirstFooter = section.FirstFooter?.Elements.Count > 0;
        var hasPageNumberProperties = section.HasPageNumberStart || !string.IsNullOrEmpty(section.PageNumberFormat);

        if (!hasPageSetup
            && !hasColumns
            && !hasDocumentGrid
            && !hasHeader
            && !hasFooter
            && !hasFirstHeader
            && !hasFirstFooter
            && !section.DifferentFirstPage
            && !hasPageNumberProperties
            && section.BreakType == SectionBreakType.Unspecified)
        {
            return null;
        }

        var sectionProperties = new SectionProperties();

        if (hasHeader)
        {
            // Each header and footer gets its own part and its own inserted-run dictionary, while
            // sharing the drawing-id counter with the body. The new part is passed as the
            // container for any parts its content adds.
            var headerPart = mainPart.AddNewPart<HeaderPart>();
            var header = new Header();
            var headerInsertedRunIds = new Dictionary<string, (string Id, string Date)>(StringComparer.OrdinalIgnoreCase);
            AppendHeaderFooterElements(header, headerPart, section.Header!.Elements, textContext, imageLookup, chartLookup, headerInsertedRunIds, ref nextDocPrId);
            headerPart.Header = header;
            // The header XML is saved into its part, and the reference below points at it by the
            // relationship id from the main part.
            headerPart.Header.Save();
            sectionProperties.Append(
                new HeaderReference
                {
                    Type = HeaderFooterValues.Default,
                    Id = mainPart.GetIdOfPart(headerPart)
                });
        }

        if (hasFirstHeader)
        {
            var headerPart = mainPart.AddNewPart<HeaderPart>();
            var header = new Header();
            var headerInsertedRunIds = new Dictionary<string, (string Id, string Date)>(StringComparer.OrdinalIgnoreCase);
            AppendHeaderFooterElements(header, headerPart, section.FirstHeader!.Elements, textContext, imageLookup, chartLookup, headerInsertedRunIds, ref nextDocPrId);
            headerPart.Header = header;
            headerPart.Header.Save();
            sectionProperties.Append(
                new HeaderReference
                {
                    Type = HeaderFooterValues.First,
                    Id = mainPart.GetIdOfPart(headerPart)
                });
        }

        if (hasFooter)
        {
            var footerPart = mainPart.AddNewPart<FooterPart>();
            var footer = new Footer();
            var footerInsertedRunIds = new Dictionary<string, (string Id, string Date)>(StringComparer.OrdinalIgnoreCase);
            AppendHeaderFooterElements(footer, footerPart, section.Footer!.Elements, textContext, imageLookup, chartLookup, footerInsertedRunIds, ref nextDocPrId);
            footerPart.Footer = footer;
            footerPart.Footer.Save();
            sectionProperties.Append(
                new FooterReference
                {
                    Type = HeaderFooterValues.Default,
                    Id = mainPart.GetIdOfPart(footerPart)
                });
        }

        if (hasFirstFooter)
        {
            var footerPart = mainPart.AddNewPart<FooterPart>();
            var footer = new Footer();
            var footerInsertedRunIds = new Dictionary<string, (string Id, string Date)>(StringComparer.OrdinalIgnoreCase);
            AppendHeaderFooterElements(footer, footerPart, section.FirstFooter!.Elements, textContext, imageLookup, chartLookup, footerInsertedRunIds, ref nextDocPrId);
            footerPart.Footer = footer;
            footerPart.Footer.Save();
            sectionProperties.Append(
                new FooterReference
                {
                    Type = HeaderFooterValues.First,
                    Id = mainPart.GetIdOfPart(footerPart)
                });
        }

        // An unspecified break type maps to null, so no section type element is written.
        var sectionTypeValue = MapSectionBreakType(section.BreakType);
        if (sectionTypeValue is not null)
        {
            sectionProperties.Append(
                new SectionType
                {
                    Val = sectionTypeValue.Value
                });
        }

        if (section.PageSetup is not null)
        {
            ApplyPageSetup(sectionProperties, section.PageSetup);
        }

        if (hasPageNumberProperties)
        {
            var pageNumberType = new PageNumberType();
            if (section.HasPageNumberStart)
            {
                // The start is written only when its flag is set, so a start of 0 can still be
                // expressed on purpose.
                pageNumberType.Start = section.PageNumberStart;
            }

            if (!string.IsNullOrEmpty(section.PageNumberFormat))
            {
                // The format string is used as the raw attribute token, for example "lowerRoman",
                // without translation.
                pageNumberType.Format = new NumberFormatValues(section.PageNumberFormat);
            }

            sectionProperties.Append(pageNumberType);
        }

        if (section.Columns is not null)
        {
            ApplyColumns(sectionProperties, section.Columns);
        }

        if (section.DifferentFirstPage)
        {
            sectionProperties.Append(new TitlePage());
        }

        if (section.DocumentGrid is not null)
        {
            ApplyDocumentGrid(sectionProperties, section.DocumentGrid);
        }

        return sectionProperties;
    }

    /// <summary>
    /// Writes page size only when at least one side is positive; no orientation is set here, unlike
    /// the legacy path. When a margin object exists, all seven margin attributes are written, even
    /// when zero.
    /// </summary>
    private static void ApplyPageSetup(SectionProperties scope, PageSetup pageSetup)
    {
        var pageSize = new PageSize();
        if (pageSetup.WidthEmu > 0)
        {
            pageSize.Width = (uint)Math.Max(0, Math.Min(uint.MaxValue, pageSetup.WidthEmu));
        }

        if (pageSetup.HeightEmu > 0)
        {
            pageSize.Height = (uint)Math.Max(0, Math.Min(uint.MaxValue, pageSetup.HeightEmu));
        }

        if (pageSize.Width is not null || pageSize.Height is not null)
        {
            scope.Append(pageSize);
        }

        if (pageSetup.PageMargin is not null)
        {
            scope.Append(
                new PageMargin
                {
                    Top = pageSetup.PageMargin.Top,
                    Bottom = pageSetup.PageMargin.Bottom,
                    Left = (uint)Math.Max(0, pageSetup.PageMargin.Left),
                    Right = (uint)Math.Max(0, pageSetup.PageMargin.Right),
                    Header = (uint)Math.Max(0, pageSetup.PageMargin.Header),
                    Footer = (uint)Math.Max(0, pageSetup.PageMargin.Footer),
                    Gutter = (uint)Math.Max(0, pageSetup.PageMargin.Gutter)
                });
        }
    }

    /// <summary>
    /// Writes the column layout: the count is raised to at least 1, so 0 or -2 becomes 1, and the
    /// spacing is clamped at 0 and formatted with the invariant culture. One column child is added
    /// per width, in order, and the number of widths is not checked against the count.
    /// </summary>
    private static void ApplyColumns(SectionProperties scope, ColumnLayout columns)
    {
        var element = new Columns
        {
            ColumnCount = (Int16Value)(short)Math.Max(1, columns.Count),
            Space = Math.Max(0, columns.Space).ToString(System.Globalization.CultureInfo.InvariantCulture),
            Separator = columns.HasSeparatorLine
        };

        foreach (var width in columns.Widths)
        {
            element.Append(
                new Column
                {
                    Width = width.ToString(System.Globalization.CultureInfo.InvariantCulture)
                });
        }

        scope.Append(element);
    }

    /// <summary>
    /// Sets the grid type only from a non-empty token, and sets line pitch and character spacing
    /// only when their flags are set, so a zero can be written on purpose. The grid element is
    /// appended even when none of these apply.
    /// </summary>
    private static void ApplyDocumentGrid(SectionProperties scope, DocumentGrid documentGrid)
    {
        var element = new DocGrid();
        if (!string.IsNullOrEmpty(documentGrid.Type))
        {
            element.Type = new DocGridValues(documentGrid.Type);
        }

        if (documentGrid.HasLinePitch)
        {
            element.LinePitch = documentGrid.LinePitch;
        }

        if (documentGrid.HasCharSpace)
        {
            element.CharacterSpace = documentGrid.CharSpace;
        }

        scope.Append(element);
    }

    /// <summary>
    /// Exports header or footer content with nearly the same ordering as AppendElement. Groups with
    /// children are handed to AppendElement whole. A table does not end the checks, so an element
    /// that has both a table and an image reference exports both.
    /// </summary>
    private static void AppendHeaderFooterElements(
        OpenXmlCompositeElement parent,
        OpenXmlPartContainer documentPartContainer,
        IEnumerable<Element> elements,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        IReadOnlyDictionary<string, Chart>? chartLookup,
        Dictionary<string, (string Id, string Date)> insertedRunIds,
        ref uint nextDocPrId)
    {
        foreach (var element in elements)
        {
            if (element is null)
            {
                continue;
            }

            if (element.Type == ElementType.Group && element.Children.Count > 0)
            {
                AppendElement(parent, element, documentPartContainer, textContext, imageLookup, chartLookup, insertedRunIds, ref nextDocPrId);
                continue;
            }

            if (element.Shape is not null)
            {
                if (TryAppendShapeToAnchorParagraph(parent, documentPartContainer, element, textContext, imageLookup, insertedRunIds, ref nextDocPrId))
                {
                    continue;
                }

                var shapeParagraph = ExportDocxShapes.BuildShapeParagraph(documentPartContainer, element, textContext, imageLookup, insertedRunIds, ref nextDocPrId);
                if (shapeParagraph is not null)
                {
                    parent.Append(shapeParagraph);
                }
                continue;
            }

            if (element.ChartReference is not null)
            {
                if (TryAppendChartToAnchorParagraph(parent, documentPartContainer, element, chartLookup, ref nextDocPrId))
                {
                    continue;
                }

                var chartParagraph = ExportDocxCharts.BuildChartParagraph(documentPartContainer, element, chartLookup, ref nextDocPrId);
                if (chartParagraph is not null)
                {
                    parent.Append(chartParagraph);
                }
                continue;
            }

            if (element.Paragraphs is not null && element.Paragraphs.Count > 0)
            {
                foreach (var paragraph in ExportDocxText.BuildParagraphs(element, textContext))
                {
                    parent.Append(paragraph);
                }

                continue;
            }

            if (element.Table is not null)
            {
                var table = ExportDocxTables.BuildTable(element, documentPartContainer, textContext, imageLookup, chartLookup, insertedRunIds, ref nextDocPrId);
                if (table is not null)
                {
                    parent.Append(table);
                }
            }

            // The image is attached to the previous paragraph when marked for that, and otherwise
            // gets its own paragraph.
            if (element.ImageReference is not null
                && !TryAppendImageToAnchorParagraph(parent, documentPartContainer, element, imageLookup, insertedRunIds, ref nextDocPrId))
            {
                var imageParagraph = ExportDocxImages.BuildImageParagraph(documentPartContainer, element, imageLookup, insertedRunIds, ref nextDocPrId);
                if (imageParagraph is not null)
                {
                    parent.Append(imageParagraph);
                }
            }
        }
    }

    /// <summary>
    /// Maps the four known break types to schema values; Unspecified and any other value give null.
    /// </summary>
    private static SectionMarkValues? MapSectionBreakType(SectionBreakType breakType)
    {
        return breakType switch
        {
            SectionBreakType.Continuous => SectionMarkValues.Continuous,
            SectionBreakType.NextPage => SectionMarkValues.NextPage,
            SectionBreakType.EvenPage => SectionMarkValues.EvenPage,
            SectionBreakType.OddPage => SectionMarkValues.OddPage,
            _ => null
        };
    }
}
