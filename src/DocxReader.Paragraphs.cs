/*
 * Converts one Word paragraph into the internal paragraph model. It walks the paragraph's children
 * in document order and turns each run into a text run plus a matching inline node, including runs
 * inside simple fields, hyperlinks, content controls and tracked insertions or deletions. Inline
 * math becomes math nodes. Drawings found in runs go into the shared element collector. Several
 * objects are shared across calls and filled as a side effect: the footnote and endnote maps from
 * note id to run ids, the comment collector and the review mark collector. Once the content is
 * collected, paragraph style, spacing, numbering and indent cleanup are applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentSection = Bradavel.Coworker.Docx.DocumentSection;
using Theme = Bradavel.Coworker.Pptx.Theme;
using M = DocumentFormat.OpenXml.Math;

/// <summary>
///     Reads OpenXML Word (.docx) files and converts them to the internal Document format.
/// </summary>
public static partial class DocxReader
{
    /// <summary>
    /// Returns null when the paragraph yields no runs or nodes and holds only page-break markers.
    /// Otherwise it returns the built paragraph. Children are handled strictly in order, so comment
    /// range starts and ends interleave correctly with the runs they enclose.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Paragraph ExtractParagraph(
        Paragraph paragraph,
        OpenXmlPart part,
        IDictionary<string, HyperlinkRelationship> hyperlinks,
        IDictionary<string, List<string>> footnoteRunMap,
        IDictionary<string, List<string>> endnoteRunMap,
        List<Bradavel.Coworker.Pptx.Element> elementsCollector,
        CommentReferenceCollector? commentCollector = null,
        ReviewMarkCollector? reviewMarkCollector = null,
        List<Bradavel.Coworker.Docx.ParagraphNumbering>? numbering = null,
        Func<string>? generateId = null,
        DocumentSection? section = null,
        IReadOnlyDictionary<string, string>? fieldValues = null,
        DocxChartCollector? chartCollector = null)
    {
        // Uses the caller's id generator when one is given, so ids can be deterministic; otherwise
        // a random GUID-based id is used.
        var para = new Bradavel.Coworker.Pptx.Paragraph
        {
            Id = generateId?.Invoke() ?? $"paragraph-{Guid.NewGuid():N}"
        };
        var textRuns = new List<Bradavel.Coworker.Pptx.TextRun>();
        var inlineNodes = new List<Bradavel.Coworker.Pptx.InlineNode>();
        var paraProps = paragraph.ParagraphProperties;
        // The theme is resolved once per paragraph and handed to every run and to the paragraph
        // text style, rather than looked up per run.
        var mainDocPart = ResolveMainDocumentPart(part);
        var docTheme = mainDocPart != null ? ExtractDocumentTheme(mainDocPart) : null;
        // Complex-field state exists only for this paragraph, so every paragraph starts outside
        // any field.
        var dynamicFieldInstruction = new StringBuilder();
        var suppressDynamicFieldResult = false;
        var inDynamicField = false;
        // Becomes true once a run with visible text or a math node has been added, and is passed
        // to each later CreateTextRun call.
        var paragraphHasVisibleContentBeforeRun = false;

        // Adds the run to both lists so they stay in step, then registers its id with the comment
        // collector after whatever comment starts and ends came earlier in child order.
        void AddTextRun(Bradavel.Coworker.Pptx.TextRun run)
        {
            textRuns.Add(run);
            inlineNodes.Add(new Bradavel.Coworker.Pptx.InlineNode { TextRun = run });
            if (RunHasVisibleTextContent(run))
                paragraphHasVisibleContentBeforeRun = true;
            commentCollector?.RegisterRun(run.Id);
        }

        foreach (var child in paragraph.ChildElements)
            switch (child)
            {
                case Run run:
                {
                    // The count before the call marks where any run added by the field handler
                    // begins.
                    var addedBeforeRun = textRuns.Count;
                    if (TryHandleDynamicFieldRun(
                            run,
                            textRuns,
                            dynamicFieldInstruction,
                            ref inDynamicField,
                            ref suppressDynamicFieldResult))
                    {
                        // The field handler adds at most one run per call, at a separate marker,
                        // so only the last run needs checking for visible text.
                        if (textRuns.Count > addedBeforeRun)
                        {
                            var addedRun = textRuns[^1];
                            if (RunHasVisibleTextContent(addedRun))
                                paragraphHasVisibleContentBeforeRun = true;
                        }

                        // Runs added by the field handler go into the lists directly instead of
                        // through AddTextRun, so they are not registered with the comment
                        // collector.
                        for (var i = addedBeforeRun; i < textRuns.Count; i++)
                            inlineNodes.Add(new Bradavel.Coworker.Pptx.InlineNode { TextRun = textRuns[i] });

                        break;
                    }

                    // Between a recognised field's separate and end markers, the stored result
                    // runs (for example a cached page number "3") are dropped, because a
                    // placeholder run already stands in for them.
                    if (suppressDynamicFieldResult) break;

                    var tr = CreateTextRun(
                        run,
                        part,
                        footnoteRunMap,
                        endnoteRunMap,
                        elementsCollector,
                        null,
                        paragraphHasVisibleContentBeforeRun,
                        para.Id,
                        section,
                        fieldValues,
                        chartCollector,
                        docTheme);
                    if (tr != null) AddTextRun(tr);
                    break;
                }
                // Math has no text run, but it counts as visible content for the runs that follow.
                case M.OfficeMath officeMath:
                {
                    var inlineMath = PptxReader.ExtractInlineOfficeMath(officeMath, part);
                    inlineNodes.Add(new Bradavel.Coworker.Pptx.InlineNode { Math = inlineMath });
                    paragraphHasVisibleContentBeforeRun = true;
                    break;
                }
                case M.Paragraph mathParagraph:
                {
                    var mathParagraphValue = PptxReader.ExtractOfficeMathParagraph(mathParagraph, part);
                    inlineNodes.Add(new Bradavel.Coworker.Pptx.InlineNode { Math = mathParagraphValue });
                    paragraphHasVisibleContentBeforeRun = true;
                    break;
                }
                // A recognised PAGE or NUMPAGES simple field becomes one placeholder run. Any
                // other field keeps its cached result runs as ordinary text.
                case SimpleField simpleField:
                {
                    var fieldKind = ResolveDocxDynamicFieldKind(simpleField.Instruction?.Value);
                    if (fieldKind != DocxDynamicFieldKind.None)
                    {
                        AddTextRun(CreateDocxDynamicFieldRun(fieldKind));
                        break;
                    }

                    foreach (var fieldRun in simpleField.Elements<Run>())
                    {
                        var tr = CreateTextRun(
                            fieldRun,
                            part,
                            footnoteRunMap,
                            endnoteRunMap,
                            elementsCollector,
                            null,
                            paragraphHasVisibleContentBeforeRun, para.Id, section, fieldValues, chartCollector,
                            docTheme);
                        if (tr != null) AddTextRun(tr);
                    }

                    break;
                }
                // The hyperlink target is resolved once and copied onto every direct child run.
                // Runs nested deeper inside the hyperlink are not visited.
                case Hyperlink hyperlink:
                {
                    var ptHyperlink = ResolveHyperlink(hyperlink, hyperlinks);
                    foreach (var hyperlinkRun in hyperlink.Elements<Run>())
                    {
                        var tr = CreateTextRun(
                            hyperlinkRun,
                            part,
                            footnoteRunMap,
                            endnoteRunMap,
                            elementsCollector,
                            ptHyperlink,
                            paragraphHasVisibleContentBeforeRun, para.Id, section, fieldValues, chartCollector,
                            docTheme);
                        if (tr != null) AddTextRun(tr);
                    }

                    break;
                }
                // Only runs and hyperlinks placed directly in the content control's content are
                // read; any other child is skipped. These runs bypass complex-field handling.
                case SdtRun sdtRun:
                {
                    var content = sdtRun.SdtContentRun;
                    if (content == null) break;
                    foreach (var sdtChild in content.ChildElements)
                        switch (sdtChild)
                        {
                            case Run sdtOwnedRun:
                            {
                                var tr = CreateTextRun(
                                    sdtOwnedRun,
                                    part,
                                    footnoteRunMap,
                                    endnoteRunMap,
                                    elementsCollector,
                                    null,
                                    paragraphHasVisibleContentBeforeRun, para.Id, section, fieldValues, chartCollector,
                                    docTheme);
                                if (tr != null) AddTextRun(tr);
                                break;
                            }
                            case Hyperlink sdtHyperlink:
                            {
                                var ptHyperlink = ResolveHyperlink(sdtHyperlink, hyperlinks);
                                foreach (var sdtHyperlinkRun in sdtHyperlink.Elements<Run>())
                                {
                                    var tr = CreateTextRun(
                                        sdtHyperlinkRun,
                                        part,
                                        footnoteRunMap,
                                        endnoteRunMap,
                                        elementsCollector,
                                        ptHyperlink,
                                        paragraphHasVisibleContentBeforeRun, para.Id, section, fieldValues, chartCollector,
                                        docTheme);
                                    if (tr != null) AddTextRun(tr);
                                }

                                break;
                            }
                        }

                    break;
                }
                case InsertedRun inserted:
                {
                    // One insertion is registered per revision element, and its id is attached to
                    // every run it holds. Without a collector the id is null and no tag is added.
                    var changeId = reviewMarkCollector?.RegisterInsertion(inserted);
                    foreach (var insertedRun in inserted.Elements<Run>())
                    {
                        var tr = CreateTextRun(
                            insertedRun,
                            part,
                            footnoteRunMap,
                            endnoteRunMap,
                            elementsCollector,
                            null,
                            paragraphHasVisibleContentBeforeRun, para.Id, section, fieldValues, chartCollector,
                            docTheme);
                        if (tr == null) continue;
                        AddTextRun(tr);
                        if (!string.IsNullOrEmpty(changeId))
                            tr.ReviewMarkIds.Add(changeId);
                    }

                    break;
                }
                case DeletedRun deleted:
                {
                    // Deleted runs still produce text runs, because CreateTextRun appends deleted
                    // text; the revision id tags them as deletions.
                    var changeId = reviewMarkCollector?.RegisterDeletion(deleted);
                    foreach (var deletedRun in deleted.Elements<Run>())
                    {
                        var tr = CreateTextRun(
                            deletedRun,
                            part,
                            footnoteRunMap,
                            endnoteRunMap,
                            elementsCollector,
                            null,
                            paragraphHasVisibleContentBeforeRun, para.Id, section, fieldValues, chartCollector,
                            docTheme);
                        if (tr == null) continue;
                        AddTextRun(tr);
                        if (!string.IsNullOrEmpty(changeId))
                            tr.ReviewMarkIds.Add(changeId);
                    }

                    break;
                }
                case CommentRangeStart commentStart:
                    // A missing id is passed on as null.
                    commentCollector?.Start(commentStart.Id?.Value?.ToString());
                    break;
                case CommentRangeEnd commentEnd:
                    commentCollector?.End(commentEnd.Id?.Value?.ToString());
                    break;
            }

        // An empty paragraph is dropped only when it contains nothing but page breaks. A paragraph
        // with no children at all has no pagination marker, so it is kept.
        if (textRuns.Count == 0 && inlineNodes.Count == 0 && !ShouldPreserveEmptyParagraph(paragraph)) return null;

        if (textRuns.Count > 0)
            para.Runs.AddRange(textRuns);
        if (inlineNodes.Count > 0)
            para.InlineNodes.AddRange(inlineNodes);

        // ParagraphStyle
        var styleId = paraProps?.ParagraphStyleId?.Val?.Value;
        // An empty paragraph whose properties hold section properties is flagged so the section
        // break it carries is not lost.
        var preservedSectionBreakCarrier = textRuns.Count == 0 &&
                                           inlineNodes.Count == 0 &&
                                           paraProps?.GetFirstChild<SectionProperties>() != null;

        var textStyle = ParagraphPropertiesToTextStyle(paraProps, docTheme);
        if (textStyle != null) para.TextStyle = textStyle;

        var paraStyle = ParagraphPropertiesToParagraphStyle(paraProps);
        if (paraStyle != null) para.ParagraphStyle = paraStyle;

        // Direct spacing wins. Style spacing fills in only the sides the paragraph does not set,
        // so a direct space-before of 0 is kept while space-after may still come from the style.
        ApplyParagraphSpacing(paraProps, para);
        if (!para.HasSpaceBefore || !para.HasSpaceAfter)
        {
            var (styleSpaceBefore, styleSpaceAfter) = ResolveParagraphStyleSpacing(mainDocPart, styleId);
            if (!para.HasSpaceBefore && styleSpaceBefore.HasValue)
                para.SpaceBefore = styleSpaceBefore.Value;
            if (!para.HasSpaceAfter && styleSpaceAfter.HasValue)
                para.SpaceAfter = styleSpaceAfter.Value;
        }

        ApplyParagraphNumbering(part, paraProps, para, numbering);
        RemoveRedundantDirectParagraphIndent(para);
        if (!string.IsNullOrEmpty(styleId)) para.StyleId = styleId;
        if (preservedSectionBreakCarrier)
            para.DocxSectionBreakCarrier = true;
        return para;
    }

    /// <summary>
    /// Clears a direct left margin or first-line indent when it equals the paragraph style's value,
    /// so that only the style value remains. The direct values are in twips and the style values in
    /// EMU. For example, a style margin of 914400 EMU converts to 1440 twips, so a direct 1440 is
    /// cleared.
    /// </summary>
    private static void RemoveRedundantDirectParagraphIndent(Bradavel.Coworker.Pptx.Paragraph paragraph)
    {
        var paragraphStyle = paragraph.ParagraphStyle;
        if (paragraphStyle == null) return;

        if (paragraph.HasMarginLeft && paragraphStyle.HasMarginLeft &&
            paragraph.MarginLeft == EmuToTwips(paragraphStyle.MarginLeft))
            paragraph.ClearMarginLeft();
        if (paragraph.HasIndent && paragraphStyle.HasIndent &&
            paragraph.Indent == EmuToTwips(paragraphStyle.Indent))
            paragraph.ClearIndent();
    }

    /// <summary>
    /// There are 635 EMU per twip (914400 per inch divided by 1440 per inch). Halves round away
    /// from zero: 318 EMU is 0.5008, giving 1, while 317 EMU gives 0.
    /// </summary>
    private static int EmuToTwips(int emu)
    {
        return (int)Math.Round(emu / 635.0, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Every empty paragraph is kept except one made only of page-break markers.
    /// </summary>
    private static bool ShouldPreserveEmptyParagraph(Paragraph paragraph)
    {
        return !IsPaginationMarkerOnlyParagraph(paragraph);
    }

    /// <summary>
    /// Returns true only when every child is of an allowed kind and at least one page marker was
    /// seen. Section properties return false so that section-break carriers survive. Deleted runs
    /// and comment range marks are ignored. Any other child, such as a bookmark, math or a content
    /// control, returns false.
    /// </summary>
    private static bool IsPaginationMarkerOnlyParagraph(Paragraph paragraph)
    {
        var hasPaginationMarker = false;

        foreach (var child in paragraph.ChildElements)
            switch (child)
            {
                case ParagraphProperties paraProps:
                    if (paraProps.GetFirstChild<SectionProperties>() != null)
                        return false;
                    break;
                case Run run:
                    if (!RunContainsOnlyPaginationMarkers(run, ref hasPaginationMarker))
                        return false;
                    break;
                case Hyperlink hyperlink:
                    foreach (var hyperlinkRun in hyperlink.Elements<Run>())
                        if (!RunContainsOnlyPaginationMarkers(hyperlinkRun, ref hasPaginationMarker))
                            return false;
                    break;
                case InsertedRun insertedRun:
                    foreach (var insertedRunChild in insertedRun.Elements<Run>())
                        if (!RunContainsOnlyPaginationMarkers(insertedRunChild, ref hasPaginationMarker))
                            return false;
                    break;
                case DeletedRun:
                case CommentRangeStart:
                case CommentRangeEnd:
                    break;
                default:
                    return false;
            }

        return hasPaginationMarker;
    }

    /// <summary>
    /// A run qualifies when its children are only properties, page breaks, last-rendered page
    /// breaks or whitespace text. A plain line break or any other child returns false. The ref flag
    /// accumulates across runs so the caller knows whether any marker was seen at all.
    /// </summary>
    private static bool RunContainsOnlyPaginationMarkers(Run run, ref bool hasPaginationMarker)
    {
        foreach (var child in run.ChildElements)
            switch (child)
            {
                case RunProperties:
                    break;
                // A break with no type is not a page break, so it falls through to the default
                // case and disqualifies the run.
                case Break brk when brk.Type?.Value == BreakValues.Page:
                    hasPaginationMarker = true;
                    break;
                case LastRenderedPageBreak:
                    hasPaginationMarker = true;
                    break;
                case Text text when string.IsNullOrWhiteSpace(text.Text):
                    break;
                default:
                    return false;
            }

        return true;
    }

    /// <summary>
    /// Returns true when the run has a field character or an instruction element; the caller then
    /// skips normal text creation for that run. Only the first of each kind in the run is
    /// inspected. The state passed by ref carries the field across the successive runs of the same
    /// paragraph.
    /// </summary>
    private static bool TryHandleDynamicFieldRun(
        Run run,
        List<Bradavel.Coworker.Pptx.TextRun> textRuns,
        StringBuilder dynamicFieldInstruction,
        ref bool inDynamicField,
        ref bool suppressDynamicFieldResult)
    {
        var handled = false;

        if (run.GetFirstChild<FieldChar>() is { } fieldChar)
        {
            handled = true;
            var charType = fieldChar.FieldCharType?.Value;
            // A begin marker clears any instruction already collected, including one from an
            // enclosing field.
            if (charType == FieldCharValues.Begin)
            {
                inDynamicField = true;
                suppressDynamicFieldResult = false;
                dynamicFieldInstruction.Clear();
            }
            else if (charType == FieldCharValues.Separate)
            {
                // The field kind is decided only at the separate marker. A field that ends without
                // a separate marker produces no placeholder, and its later runs are not
                // suppressed.
                if (inDynamicField)
                {
                    var fieldKind = ResolveDocxDynamicFieldKind(dynamicFieldInstruction.ToString());
                    if (fieldKind != DocxDynamicFieldKind.None)
                    {
                        textRuns.Add(CreateDocxDynamicFieldRun(fieldKind));
                        suppressDynamicFieldResult = true;
                    }
                }
            }
            else if (charType == FieldCharValues.End)
            {
                // End resets all state, so the runs that follow are processed normally again.
                inDynamicField = false;
                suppressDynamicFieldResult = false;
                dynamicFieldInstruction.Clear();
            }
        }

        // Instruction text found outside a field is still consumed as handled, but it is not
        // recorded.
        if (run.GetFirstChild<FieldCode>() is { } fieldCode)
        {
            handled = true;
            if (inDynamicField)
                dynamicFieldInstruction.Append(fieldCode.Text);
        }

        return handled;
    }

    /// <summary>
    /// Matches on the instruction's leading word, ignoring case and surrounding space. For example,
    /// " PAGE \* MERGEFORMAT " gives Page, "PAGEREF _Toc1" gives None, and "numpages" gives
    /// NumPages.
    /// </summary>
    private static DocxDynamicFieldKind ResolveDocxDynamicFieldKind(string? instruction)
    {
        if (string.IsNullOrWhiteSpace(instruction)) return DocxDynamicFieldKind.None;

        var normalized = instruction.Trim();
        if (normalized.StartsWith("PAGE", StringComparison.OrdinalIgnoreCase) &&
            !normalized.StartsWith("PAGEREF", StringComparison.OrdinalIgnoreCase)) return DocxDynamicFieldKind.Page;
        if (normalized.StartsWith("NUMPAGES", StringComparison.OrdinalIgnoreCase)) return DocxDynamicFieldKind.NumPages;
        return DocxDynamicFieldKind.None;
    }

    /// <summary>
    /// Builds a run whose text is a fixed token for the field kind, with a new id and no style. The
    /// None kind yields empty text.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TextRun CreateDocxDynamicFieldRun(DocxDynamicFieldKind fieldKind)
    {
        return new Bradavel.Coworker.Pptx.TextRun
        {
            Id = $"run-{Guid.NewGuid():N}",
            Text = fieldKind switch
            {
                DocxDynamicFieldKind.Page => "__docxField:PAGE__",
                DocxDynamicFieldKind.NumPages => "__docxField:NUMPAGES__",
                _ => string.Empty
            }
        };
    }

    /// <summary>
    /// Drawings are extracted into the element collector as a side effect, even when the method
    /// then returns null. Null is returned when the run has no text and no footnote or endnote
    /// reference. Each returned run gets a new random id and is recorded under the ids of the notes
    /// it references.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TextRun CreateTextRun(
        Run run,
        OpenXmlPart part,
        IDictionary<string, List<string>> footnoteRunMap,
        IDictionary<string, List<string>> endnoteRunMap,
        List<Bradavel.Coworker.Pptx.Element> elementsCollector,
        Bradavel.Coworker.Pptx.Hyperlink hyperlink,
        bool paragraphHasVisibleTextBeforeRun,
        string paragraphId,
        DocumentSection section,
        IReadOnlyDictionary<string, string> fieldValues,
        DocxChartCollector chartCollector,
        Theme docTheme)
    {
        if (elementsCollector != null)
        {
            var drawings = CollectRunDrawings(run).ToList();
            foreach (var drawing in drawings)
            {
                var element = ExtractDrawingElement(drawing, part, paragraphId, section, fieldValues, chartCollector);
                if (element != null) elementsCollector.Add(element);
            }

            // VML pictures are only looked for when the run has no DrawingML drawing, so the same
            // image is not extracted twice.
            if (drawings.Count == 0)
                foreach (var picture in CollectRunPictures(run))
                {
                    var element = ExtractPictElement(picture, part, paragraphId, section, fieldValues, chartCollector);
                    if (element != null) elementsCollector.Add(element);
                }
        }

        var textBuilder = new StringBuilder();
        // A local copy: changes made while appending text do not reach the caller's flag.
        var env = paragraphHasVisibleTextBeforeRun;
        foreach (var child in run.ChildElements) AppendRunTextContent(textBuilder, child, ref env);

        var content = textBuilder.ToString();
        var hasFootnote = run.Elements<FootnoteReference>().Any();
        var hasEndnote = run.Elements<EndnoteReference>().Any();
        // A run holding only a footnote reference still yields a run with empty text, so that the
        // note can be linked to it.
        if (string.IsNullOrEmpty(content) && !hasFootnote && !hasEndnote)
            return null;

        var tr = new Bradavel.Coworker.Pptx.TextRun
        {
            Id = $"run-{Guid.NewGuid():N}",
            Text = content
        };

        var textStyle = RunPropertiesToTextStyle(run.RunProperties, docTheme);
        if (textStyle != null) tr.TextStyle = textStyle;

        var runStyleVal = run.RunProperties?.RunStyle?.Val?.Value;
        if (!string.IsNullOrEmpty(runStyleVal)) tr.StyleId = runStyleVal;

        if (hyperlink != null)
            tr.Hyperlink = new Bradavel.Coworker.Pptx.Hyperlink
            {
                Uri = hyperlink.Uri,
                IsExternal = hyperlink.IsExternal,
                Action = hyperlink.Action
            };

        foreach (var fnRef in run.Elements<FootnoteReference>())
        {
            // A reference without an id gives null and is skipped. A note referenced several times
            // collects every referencing run id in its list.
            var id = fnRef.Id?.Value.ToString();
            if (!string.IsNullOrEmpty(id))
            {
                if (!footnoteRunMap.TryGetValue(id, out var list))
                {
                    list = new List<string>();
                    footnoteRunMap[id] = list;
                }

                list.Add(tr.Id);
            }
        }

        // The endnote map may be null, in which case endnote references are not recorded. The
        // footnote map is used without such a check.
        if (endnoteRunMap != null)
            foreach (var edRef in run.Elements<EndnoteReference>())
            {
                var id = edRef.Id?.Value.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    if (!endnoteRunMap.TryGetValue(id, out var list))
                    {
                        list = new List<string>();
                        endnoteRunMap[id] = list;
                    }

                    list.Add(tr.Id);
                }
            }

        return tr;
    }

    /// <summary>
    /// Yields drawings that are direct children of the run or that sit in the first fallback branch
    /// of alternate content; the choice branches are never read. The sequence is lazy, which is why
    /// the caller materialises it before counting.
    /// </summary>
    private static IEnumerable<Drawing> CollectRunDrawings(Run run)
    {
        foreach (var child in run.ChildElements)
            switch (child)
            {
                case Drawing drawing:
                    yield return drawing;
                    break;
                case AlternateContent alternateContent:
                {
                    var fallback = alternateContent.Elements<AlternateContentFallback>().FirstOrDefault();
                    // Inside the foreach, continue moves on to the run's next child.
                    if (fallback == null) continue;

                    foreach (var fallbackChild in fallback.ChildElements)
                        if (fallbackChild is Drawing fallbackDrawing)
                            yield return fallbackDrawing;

                    break;
                }
            }
    }

    /// <summary>
    /// Uses the same lookup rules as CollectRunDrawings, but for VML pictures.
    /// </summary>
    private static IEnumerable<Picture> CollectRunPictures(Run run)
    {
        foreach (var child in run.ChildElements)
            switch (child)
            {
                case Picture picture:
                    yield return picture;
                    break;
                case AlternateContent alternateContent:
                {
                    var fallback = alternateContent.Elements<AlternateContentFallback>().FirstOrDefault();
                    if (fallback == null) continue;

                    foreach (var fallbackChild in fallback.ChildElements)
                        if (fallbackChild is Picture fallbackPicture)
                            yield return fallbackPicture;

                    break;
                }
            }
    }

    /// <summary>
    /// Appends the text that a run child contributes. Text and deleted text are appended as they
    /// are, a tab becomes '\t' and a non-page break becomes '\n'. Every other child, page breaks
    /// included, adds nothing. The flag is set only when something non-empty is appended.
    /// </summary>
    private static void AppendRunTextContent(StringBuilder builder, OpenXmlElement child, ref bool hasVisibleContent)
    {
        switch (child)
        {
            case Text text:
            {
                var value = text.Text ?? string.Empty;
                builder.Append(value);
                if (!string.IsNullOrEmpty(value)) hasVisibleContent = true;
                break;
            }
            case DeletedText deletedText:
            {
                var value = deletedText.Text ?? string.Empty;
                builder.Append(value);
                if (!string.IsNullOrEmpty(value)) hasVisibleContent = true;
                break;
            }
            case TabChar:
                builder.Append('\t');
                hasVisibleContent = true;
                break;
            case Break br:
            {
                // A break with no type is a text-wrapping line break here, so it becomes a
                // newline.
                if (br.Type?.Value != BreakValues.Page)
                {
                    builder.Append('\n');
                    hasVisibleContent = true;
                }

                break;
            }
        }
    }
}
