/*
 * Converts the slide-style paragraph model into WordprocessingML paragraphs for DOCX export.
 * BuildParagraphs passes each source paragraph to BuildParagraph, which turns text runs and math
 * nodes into Word elements. Each text run then passes through BuildRun, ApplyReviewMarks and
 * AppendRunWithComments, in that order. After the content, ApplyParagraphMetadata fills in
 * paragraph properties: style, alignment, paragraph-mark formatting, indentation, tabs, spacing,
 * numbering, borders and shading. It finishes by reordering the property children. Per-run data
 * comes from the shared ExportDocxTextContext, looked up by run or paragraph id. That data covers
 * footnotes, endnotes, review marks, comments, numbering, hyperlinks and font resolution.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Pptx;
using Math = System.Math;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using TabStop = Bradavel.Coworker.Pptx.TabStop;
using ParagraphBorders = DocumentFormat.OpenXml.Wordprocessing.ParagraphBorders;

internal static class ExportDocxText
{
    /// <summary>
    /// Lazily yields one Word paragraph per source paragraph, in source order, and drops any null
    /// result. The element's TextStyle is passed down as the fallback style for paragraphs and runs
    /// that have none of their own.
    /// </summary>
    public static IEnumerable<Paragraph> BuildParagraphs(Element element, ExportDocxTextContext context)
    {
        foreach (var paragraph in element.Paragraphs)
        {
            var exported = BuildParagraph(paragraph, element.TextStyle, context);
            if (exported != null)
            {
                yield return exported;
            }
        }
    }

    /// <summary>
    /// Overload with no element-level fallback style, so only the paragraph's and runs' own
    /// TextStyle values apply.
    /// </summary>
    internal static Paragraph BuildParagraph(Bradavel.Coworker.Pptx.Paragraph paragraph, ExportDocxTextContext context)
    {
        return BuildParagraph(paragraph, null, context);
    }

    /// <summary>
    /// Builds the paragraph body first and applies paragraph properties last, because
    /// ApplyParagraphMetadata needs to know the finished content. The element style is passed
    /// separately so that alignment can fall back to it while the paragraph-mark formatting does
    /// not.
    /// </summary>
    internal static Paragraph BuildParagraph(Bradavel.Coworker.Pptx.Paragraph paragraph, TextStyle elementTextStyle, ExportDocxTextContext context)
    {
        var docxParagraph = new Paragraph();
        var appendedContent = false;
        // Runs without their own TextStyle inherit the paragraph's style, or failing that the
        // element's.
        var effectiveTextStyle = paragraph.TextStyle ?? elementTextStyle;

        // When InlineNodes is non-empty it wins, and the plain Runs list is ignored entirely. The
        // two sources are never merged.
        if (paragraph.InlineNodes.Count > 0)
        {
            foreach (var inlineNode in paragraph.InlineNodes)
            {
                switch (inlineNode.KindCase)
                {
                    case InlineNode.KindOneofCase.TextRun:
                    {
                        var run = inlineNode.TextRun;
                        // BuildRun returns null for a run with no text and no note references, and
                        // such runs add nothing to the paragraph.
                        var exportedRun = BuildRun(run, effectiveTextStyle, context);
                        if (exportedRun == null)
                        {
                            continue;
                        }

                        var runId = run.Id ?? string.Empty;
                        // Review wrapping must come before comment placement, so that the comment
                        // range brackets the whole ins/del wrapper rather than only the inner run.
                        var reviewWrapped = ApplyReviewMarks(exportedRun, runId, context);
                        AppendRunWithComments(docxParagraph, reviewWrapped, runId, context);
                        appendedContent = true;
                        break;
                    }

                    case InlineNode.KindOneofCase.Math:
                    {
                        var math = inlineNode.Math;
                        // Inline math becomes an OfficeMath element inside the paragraph, and
                        // block math becomes a math paragraph element. Both are appended in line
                        // with the runs, in node order.
                        OpenXmlElement mathElement = math.DisplayMode switch
                        {
                            MathDisplayMode.Inline => ExportDocxMath.BuildInlineOfficeMath(math),
                            MathDisplayMode.Block => ExportDocxMath.BuildMathParagraph(math),
                            _ => throw new NotSupportedException($"Unsupported DOCX math display mode '{math.DisplayMode}'."),
                        };
                        docxParagraph.Append(mathElement);
                        appendedContent = true;
                        break;
                    }

                    // A node whose kind is unset is rejected with an exception rather than skipped
                    // silently, which aborts the export of this paragraph.
                    case InlineNode.KindOneofCase.None:
                        throw new NotSupportedException("Inline node kind is required for DOCX export.");

                    default:
                        throw new NotSupportedException($"Unsupported inline node kind '{inlineNode.KindCase}'.");
                }
            }
        }
        else
        {
            foreach (var run in paragraph.Runs)
            {
                var exportedRun = BuildRun(run, effectiveTextStyle, context);
                if (exportedRun == null)
                {
                    continue;
                }

                var runId = run.Id ?? string.Empty;
                var reviewWrapped = ApplyReviewMarks(exportedRun, runId, context);
                AppendRunWithComments(docxParagraph, reviewWrapped, runId, context);
                appendedContent = true;
            }
        }

        // ShouldEmitEmptyParagraph returns true for any non-null paragraph. A paragraph with no
        // emitted content therefore still becomes an empty Word paragraph that carries its spacing
        // and style.
        if (!appendedContent && !ShouldEmitEmptyParagraph(paragraph, context))
        {
            return null;
        }

        ApplyParagraphMetadata(docxParagraph, paragraph, elementTextStyle, context);
        return docxParagraph;
    }

    /// <summary>
    /// Zeroes the space before and after unless the source sets them explicitly; explicit values
    /// already on the spacing element are left in place. It then reorders the properties, because
    /// SpacingBetweenLines may have been added after other children.
    /// </summary>
    internal static void ApplyTextBoxParagraphDefaults(Paragraph paragraph, Bradavel.Coworker.Pptx.Paragraph source)
    {
        var paragraphProperties = EnsureParagraphProperties(paragraph);
        var spacing = paragraphProperties.SpacingBetweenLines ?? new SpacingBetweenLines();
        if (!source.HasSpaceBefore)
        {
            spacing.Before = "0";
        }

        if (!source.HasSpaceAfter)
        {
            spacing.After = "0";
        }

        paragraphProperties.SpacingBetweenLines = spacing;

        NormalizeParagraphPropertiesOrder(paragraphProperties);
    }

    private static bool ShouldEmitEmptyParagraph(Bradavel.Coworker.Pptx.Paragraph paragraph, ExportDocxTextContext context)
    {
        return paragraph != null;
    }

    /// <summary>
    /// Produces a Run, a field Run, or a hyperlink-wrapped Run, or null when the text is empty and
    /// the context has no footnote or endnote references under the run's id.
    /// </summary>
    private static OpenXmlElement BuildRun(TextRun source, TextStyle elementTextStyle, ExportDocxTextContext context)
    {
        var text = source.Text ?? string.Empty;
        var runId = source.Id ?? string.Empty;

        // Both lookups may fail, leaving the note lists null. The checks below treat null and
        // empty alike.
        context.RunFootnoteMap.TryGetValue(runId, out var footnoteRefs);
        context.RunEndnoteMap.TryGetValue(runId, out var endnoteRefs);

        if (string.IsNullOrEmpty(text) &&
            (footnoteRefs == null || footnoteRefs.Count == 0) &&
            (endnoteRefs == null || endnoteRefs.Count == 0))
        {
            return null;
        }

        var properties = BuildRunProperties(source.TextStyle ?? elementTextStyle, context.FontResolver);
        if (!string.IsNullOrEmpty(source.StyleId))
        {
            // A character style id alone is enough to create run properties, even when the
            // TextStyle produced none.
            properties ??= new RunProperties();
            properties.RunStyle = new RunStyle { Val = source.StyleId };
        }

        // Marker texts are swapped for PAGE or NUMPAGES fields before any normal text handling. In
        // that case note references and hyperlinks are not added to the run.
        if (TryBuildDocxDynamicField(text, properties, out var dynamicField))
        {
            return dynamicField;
        }

        var run = new Run();

        if (properties != null)
        {
            run.Append(properties);
        }

        AppendText(run, text);

        // Note ids are stored as strings. Any value that does not parse as an invariant integer is
        // skipped without error, and the rest still become references after the run's text.
        if (footnoteRefs != null)
        {
            foreach (var refValue in footnoteRefs)
            {
                if (int.TryParse(refValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out var fnId))
                {
                    run.Append(new FootnoteReference { Id = fnId });
                }
            }
        }

        if (endnoteRefs != null)
        {
            foreach (var refValue in endnoteRefs)
            {
                if (int.TryParse(refValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out var enId))
                {
                    run.Append(new EndnoteReference { Id = enId });
                }
            }
        }

        // Hyperlink wrapping happens only when the context supplies a helper; otherwise the link
        // is dropped and the bare run is returned.
        if (source.Hyperlink != null && context.HyperlinkHelper != null)
        {
            return context.HyperlinkHelper.WrapRunWithHyperlink(source.Hyperlink, run);
        }

        return run;
    }

    /// <summary>
    /// Recognises only the two exact marker strings, compared case-sensitively. For these it builds
    /// a complex field in one run, in the order begin, instruction, separate, result text "1", end.
    /// The instruction is padded with spaces and kept with xml:space preserve.
    /// </summary>
    private static bool TryBuildDocxDynamicField(string text, RunProperties properties, out OpenXmlElement element)
    {
        var instruction = text switch
        {
            "__docxField:PAGE__" => "PAGE",
            "__docxField:NUMPAGES__" => "NUMPAGES",
            _ => null
        };

        if (instruction == null)
        {
            element = null;
            return false;
        }

        var run = new Run();
        if (properties != null)
        {
            // The properties are cloned, so the run gets its own copy and the RunProperties object
            // passed in stays without a parent.
            run.Append(properties.CloneNode(true));
        }

        run.Append(new FieldChar { FieldCharType = FieldCharValues.Begin });
        run.Append(new FieldCode($" {instruction} ") { Space = SpaceProcessingModeValues.Preserve });
        run.Append(new FieldChar { FieldCharType = FieldCharValues.Separate });
        run.Append(new Text("1"));
        run.Append(new FieldChar { FieldCharType = FieldCharValues.End });

        element = run;
        return true;
    }

    /// <summary>
    /// Wraps the element once for each review id resolved through the context. The first id becomes
    /// the innermost wrapper: for ids A then B the result is B(A(element)). Ids with no stored
    /// mark, or with a type other than insertion or deletion, are skipped.
    /// </summary>
    private static OpenXmlElement ApplyReviewMarks(OpenXmlElement element, string runId, ExportDocxTextContext context)
    {
        if (!context.EmitReviewMarks ||
            string.IsNullOrEmpty(runId) ||
            !context.TryGetReviewMarkIds(runId, out var reviewIds) ||
            reviewIds == null ||
            reviewIds.Count == 0)
        {
            return element;
        }

        var wrapped = element;
        foreach (var reviewId in reviewIds)
        {
            if (context.TryGetReviewMark(reviewId, out var reviewMark))
            {
                var reviewElement = CreateReviewElement(reviewMark);
                if (reviewElement != null)
                {
                    // Inside a deletion wrapper Word expects delText, not t. Every Text below the
                    // current wrapped element is therefore replaced by a DeletedText with the same
                    // content and space setting. The list is copied first because the tree is
                    // changed during the loop.
                    if (reviewElement is DeletedRun)
                        foreach (var text in wrapped.Descendants<Text>().ToList())
                            text.Parent!.ReplaceChild(new DeletedText(text.Text) { Space = text.Space }, text);
                    reviewElement.Append(wrapped);
                    wrapped = reviewElement;
                }
            }
        }

        return wrapped;
    }

    /// <summary>
    /// Maps only Insertion to w:ins and Deletion to w:del. Any other type yields null, which makes
    /// the caller skip that mark.
    /// </summary>
    private static OpenXmlCompositeElement CreateReviewElement(ReviewMark reviewMark)
    {
        if (reviewMark == null)
        {
            return null;
        }

        OpenXmlCompositeElement element = reviewMark.Type switch
        {
            ReviewMarkType.Insertion => new InsertedRun(),
            ReviewMarkType.Deletion => new DeletedRun(),
            _ => null
        };

        if (element == null)
        {
            return null;
        }

        // Both InsertedRun and DeletedRun derive from RunTrackChangeType, so the cast succeeds for
        // every element that reaches this line.
        ApplyReviewMetadata(element as RunTrackChangeType, reviewMark);
        return element;
    }

    /// <summary>
    /// Copies id and author only when they are non-empty. The date is set only when CreatedAt
    /// parses with the current culture's DateTime rules; an unparseable date leaves both date
    /// attributes unset.
    /// </summary>
    private static void ApplyReviewMetadata(RunTrackChangeType element, ReviewMark reviewMark)
    {
        if (element == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(reviewMark.Id))
        {
            element.Id = reviewMark.Id;
        }

        if (!string.IsNullOrEmpty(reviewMark.Author))
        {
            element.Author = reviewMark.Author;
        }

        if (!string.IsNullOrEmpty(reviewMark.CreatedAt) &&
            DateTime.TryParse(reviewMark.CreatedAt, out var parsedDate))
        {
            element.Date = parsedDate;
            // DateUtc gets the parsed time converted to UTC, while Date keeps the parsed value as
            // it is.
            element.DateUtc = parsedDate.ToUniversalTime();
        }
    }

    /// <summary>
    /// Surrounds the element with comment range markers for every comment id that resolves to a
    /// numeric id. With no usable comment data the element is appended unchanged.
    /// </summary>
    private static void AppendRunWithComments(Paragraph paragraph, OpenXmlElement element, string runId, ExportDocxTextContext context)
    {
        if (!context.EmitCommentReferences ||
            string.IsNullOrEmpty(runId) ||
            !context.TryGetCommentIds(runId, out var commentIds) ||
            commentIds == null ||
            commentIds.Count == 0)
        {
            paragraph.Append(element);
            return;
        }

        var resolvedNumericIds = new List<int>();
        foreach (var commentId in commentIds)
        {
            if (context.TryGetCommentNumericId(commentId, out var numericId))
            {
                // All range starts go before the element, in id order, and all ends go after it in
                // reverse order, so the ranges nest. For numeric ids 3 and 5 the output is start
                // 3, start 5, element, end 5, reference 5, end 3, reference 3.
                paragraph.Append(new CommentRangeStart
                {
                    Id = numericId.ToString(CultureInfo.InvariantCulture)
                });

                resolvedNumericIds.Add(numericId);
            }
        }

        paragraph.Append(element);

        // If none of the comment ids resolved, no starts were written, so no ends or references
        // are written either.
        if (resolvedNumericIds.Count == 0)
        {
            return;
        }

        for (var i = resolvedNumericIds.Count - 1; i >= 0; i--)
        {
            var numericId = resolvedNumericIds[i];

            paragraph.Append(new CommentRangeEnd
            {
                Id = numericId.ToString(CultureInfo.InvariantCulture)
            });

            // Each CommentReference sits in its own run right after its range end, which is the
            // anchor Word uses to show the comment.
            paragraph.Append(new Run(new CommentReference
            {
                Id = numericId.ToString(CultureInfo.InvariantCulture)
            }));
        }
    }

    /// <summary>
    /// Returns null when the style is null or sets nothing, so callers can leave out an empty rPr.
    /// Children are appended in the order the WordprocessingML run-property sequence requires:
    /// fonts, bold, italic, caps, color, size, complex-script size, highlight, underline.
    /// </summary>
    internal static RunProperties BuildRunProperties(TextStyle style, ExportDocxFontResolver resolver = null)
    {
        if (style == null)
        {
            return null;
        }

        var properties = new RunProperties();
        var hasContent = false;
        resolver ??= ExportDocxFontResolver.Empty;
        // East Asian and complex-script typefaces are not separate TextStyle fields. They are read
        // from semicolon-separated entries in the Scheme string.
        var eastAsiaTypeface = ResolveSchemeValue(style.Scheme, "__docxEastAsiaTypeface:");
        var complexScriptTypeface = ResolveSchemeValue(style.Scheme, "__docxComplexScriptTypeface:");
        var resolvedTypeface = !string.IsNullOrEmpty(style.Typeface) ? resolver.ResolveTypeface(style.Typeface) : null;
        var resolvedEastAsiaTypeface = !string.IsNullOrEmpty(eastAsiaTypeface) ? resolver.ResolveTypeface(eastAsiaTypeface) : null;
        var resolvedComplexScriptTypeface = !string.IsNullOrEmpty(complexScriptTypeface) ? resolver.ResolveTypeface(complexScriptTypeface) : null;

        // RunFonts is written if any of the three typefaces is present. Slots whose name is
        // missing stay null, so a style with only an East Asian face gets no Ascii or HighAnsi
        // attributes.
        if (!string.IsNullOrEmpty(style.Typeface) ||
            !string.IsNullOrEmpty(eastAsiaTypeface) ||
            !string.IsNullOrEmpty(complexScriptTypeface))
        {
            properties.Append(new RunFonts
            {
                Ascii = resolvedTypeface,
                HighAnsi = resolvedTypeface,
                EastAsia = resolvedEastAsiaTypeface,
                ComplexScript = resolvedComplexScriptTypeface
            });
            hasContent = true;
        }

        if (style.HasBold)
        {
            properties.Append(new Bold { Val = style.Bold });
            hasContent = true;
        }

        if (style.HasItalic)
        {
            properties.Append(new Italic { Val = style.Italic });
            hasContent = true;
        }

        var caps = ResolveCaps(style.Scheme);
        if (caps.HasValue)
        {
            properties.Append(new Caps { Val = caps.Value });
            hasContent = true;
        }

        var color = ExportDocxColors.ToRunColor(style.Fill?.Color);
        if (color != null)
        {
            properties.Append(color);
            hasContent = true;
        }

        if (style.FontSize > 0)
        {
            // Integer division by 50 gives Word half-points: for example 1200 gives 24, which is
            // 12 pt. The floor of 1 keeps very small values such as 30 from becoming 0.
            var size = Math.Max(1, style.FontSize / 50);
            properties.Append(new FontSize { Val = size.ToString(CultureInfo.InvariantCulture) });
            hasContent = true;
        }

        // Written only when the scheme entry parses as an integer greater than zero; the canonical
        // integer string is passed through without scaling.
        var complexScriptFontSize = ResolvePositiveIntegerSchemeValue(style.Scheme, "__docxComplexScriptFontSize:");
        if (!string.IsNullOrEmpty(complexScriptFontSize))
        {
            properties.Append(new FontSizeComplexScript { Val = complexScriptFontSize });
            hasContent = true;
        }

        var highlight = MapHighlight(style.Scheme);
        if (highlight.HasValue)
        {
            properties.Append(new Highlight { Val = highlight.Value });
            hasContent = true;
        }

        var underline = MapUnderline(style.Underline);
        if (underline.HasValue)
        {
            properties.Append(new Underline { Val = underline.Value });
            hasContent = true;
        }

        return hasContent ? properties : null;
    }

    /// <summary>
    /// Splits the text into Word elements: carriage returns are dropped, tabs become TabChar, and
    /// line feeds become Break. Each stretch of text in between becomes its own Text node. For
    /// example "a\tb\r\nc" gives Text "a", tab, Text "b", break, Text "c".
    /// </summary>
    private static void AppendText(Run run, string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        var buffer = new System.Text.StringBuilder();

        // Writes out any pending characters as one Text node and then clears the buffer, so that
        // tab and break elements land between the text pieces in order.
        void Flush()
        {
            if (buffer.Length == 0)
            {
                return;
            }

            var value = buffer.ToString();
            var text = new Text(value);
            if (NeedsPreserveSpace(value))
            {
                text.Space = SpaceProcessingModeValues.Preserve;
            }

            run.Append(text);
            buffer.Clear();
        }

        foreach (var ch in text)
        {
            switch (ch)
            {
                case '\r':
                    continue;
                case '\t':
                    Flush();
                    run.Append(new TabChar());
                    continue;
                case '\n':
                    Flush();
                    run.Append(new Break());
                    continue;
                default:
                    buffer.Append(ch);
                    break;
            }
        }

        Flush();
    }

    /// <summary>
    /// Word trims leading and trailing spaces and collapses repeated spaces unless
    /// xml:space="preserve" is set. Only texts with one of those three patterns get the attribute.
    /// </summary>
    private static bool NeedsPreserveSpace(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }

        return text.StartsWith(" ", StringComparison.Ordinal) ||
               text.EndsWith(" ", StringComparison.Ordinal) ||
               text.Contains("  ", StringComparison.Ordinal);
    }

    /// <summary>
    /// The order of the steps matters. Style id and alignment come first; style-derived indentation
    /// and spacing are next, then numbering, and the paragraph's own spacing is applied last so its
    /// explicit values override the style's. Normalisation runs at the end because each step may
    /// append properties out of schema order.
    /// </summary>
    private static void ApplyParagraphMetadata(Paragraph p, Bradavel.Coworker.Pptx.Paragraph source, TextStyle elementTextStyle, ExportDocxTextContext context)
    {
        if (p == null || source == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(source.StyleId))
        {
            var paragraphProperties = EnsureParagraphProperties(p);
            paragraphProperties.ParagraphStyleId = new ParagraphStyleId { Val = source.StyleId };
        }

        var effectiveStyle = source.TextStyle ?? elementTextStyle;
        ApplyParagraphAlignment(p, effectiveStyle);
        // The paragraph-mark formatting uses only the paragraph's own TextStyle, not the element
        // fallback, unlike the alignment above.
        ApplyParagraphMarkTextStyle(p, source.TextStyle, context.FontResolver);
        ApplyParagraphStyleProperties(p, source);
        ApplyParagraphNumbering(p, source, context);
        ApplyParagraphSpacing(p, source);

        var paragraphPropertiesElement = p.GetFirstChild<ParagraphProperties>();
        if (paragraphPropertiesElement != null)
        {
            NormalizeParagraphPropertiesOrder(paragraphPropertiesElement);
        }
    }

    /// <summary>
    /// Applies settings from the paragraph style, with the source paragraph winning. Style margin
    /// and indent are used only when the paragraph has no value of its own. A right indent taken
    /// from the paragraph's scheme is applied whether or not a paragraph style exists.
    /// </summary>
    private static void ApplyParagraphStyleProperties(Paragraph p, Bradavel.Coworker.Pptx.Paragraph source)
    {
        var paragraphStyle = source.ParagraphStyle;
        var rightIndent = ResolveSchemeValue(source.TextStyle?.Scheme ?? string.Empty, "__docxParagraphRightIndent:");
        if (paragraphStyle == null)
        {
            if (!string.IsNullOrEmpty(rightIndent))
            {
                var paragraphPropertiesWithRightIndent = EnsureParagraphProperties(p);
                var indentation = paragraphPropertiesWithRightIndent.Indentation ?? new Indentation();
                // The scheme value is written as the raw string without any unit conversion.
                indentation.Right = rightIndent;
                paragraphPropertiesWithRightIndent.Indentation = indentation;
            }

            return;
        }

        if ((!source.HasMarginLeft && paragraphStyle.HasMarginLeft) ||
            (!source.HasIndent && paragraphStyle.HasIndent) ||
            !string.IsNullOrEmpty(rightIndent))
        {
            var paragraphProperties = EnsureParagraphProperties(p);
            var indentation = paragraphProperties.Indentation ?? new Indentation();

            if (!source.HasMarginLeft && paragraphStyle.HasMarginLeft)
            {
                indentation.Left = ConvertEmuToTwipsString(paragraphStyle.MarginLeft);
            }

            if (!source.HasIndent && paragraphStyle.HasIndent)
            {
                if (paragraphStyle.Indent < 0)
                {
                    // A negative style indent becomes a hanging indent of the same size. For
                    // example -457200 EMU gives 720 twips hanging, and a positive value becomes a
                    // first-line indent.
                    indentation.Hanging = ConvertEmuToTwipsString(-1L * paragraphStyle.Indent);
                }
                else
                {
                    indentation.FirstLine = ConvertEmuToTwipsString(paragraphStyle.Indent);
                }
            }

            if (!string.IsNullOrEmpty(rightIndent))
            {
                indentation.Right = rightIndent;
            }

            paragraphProperties.Indentation = indentation;
        }

        // BuildTabs returns null when no stop has a position, in which case any existing tabs are
        // left alone.
        if (paragraphStyle.TabStops.Count > 0)
        {
            var paragraphProperties = EnsureParagraphProperties(p);
            var tabs = BuildTabs(paragraphStyle.TabStops);
            if (tabs != null)
            {
                paragraphProperties.Tabs = tabs;
            }
        }

        if (paragraphStyle.HasLineSpacingPercent || paragraphStyle.HasLineSpacingPoints)
        {
            var paragraphProperties = EnsureParagraphProperties(p);
            var spacing = paragraphProperties.SpacingBetweenLines ?? new SpacingBetweenLines();

            if (paragraphStyle.HasLineSpacingPercent)
            {
                spacing.LineRule = LineSpacingRuleValues.Auto;
                spacing.Line = ConvertLineSpacingPercentToWordLine(paragraphStyle.LineSpacingPercent);
            }
            else if (paragraphStyle.HasLineSpacingPoints)
            {
                spacing.LineRule = LineSpacingRuleValues.Exact;
                spacing.Line = ConvertHundredthsOfPointToTwipsString(paragraphStyle.LineSpacingPoints);
            }

            paragraphProperties.SpacingBetweenLines = spacing;
        }

        if (paragraphStyle.HasSnapToGrid)
        {
            var paragraphProperties = EnsureParagraphProperties(p);
            paragraphProperties.SnapToGrid = new SnapToGrid { Val = paragraphStyle.SnapToGrid };
        }

        if (paragraphStyle.Borders != null)
        {
            var paragraphProperties = EnsureParagraphProperties(p);
            var paragraphBorders = ExportDocxStyles.BuildParagraphBorders(paragraphStyle.Borders);
            if (paragraphBorders != null)
            {
                paragraphProperties.ParagraphBorders = paragraphBorders;
            }
        }

        if (paragraphStyle.Fill != null)
        {
            var paragraphProperties = EnsureParagraphProperties(p);
            var shading = ExportDocxStyles.BuildShading(paragraphStyle.Fill);
            if (shading != null)
            {
                paragraphProperties.Shading = shading;
            }
        }
    }

    /// <summary>
    /// Converts tab positions from EMU to twips, dividing by 635 with half-away-from-zero rounding;
    /// for example 914400 gives 1440. Stops without a position are skipped.
    /// </summary>
    internal static Tabs BuildTabs(IEnumerable<TabStop> tabStops)
    {
        if (tabStops == null)
        {
            return null;
        }

        var tabs = new Tabs();

        foreach (var source in tabStops)
        {
            if (!source.HasPosition)
            {
                continue;
            }

            var tabStop = new DocumentFormat.OpenXml.Wordprocessing.TabStop
            {
                Position = checked((int)Math.Round(source.Position / 635.0, MidpointRounding.AwayFromZero)),
            };

            var val = MapTabStopAlignment(source.Alignment);
            if (val.HasValue)
            {
                tabStop.Val = val.Value;
            }

            if (!string.IsNullOrEmpty(source.Leader))
            {
                // The leader string is handed to the SDK enum value as it is, without mapping or
                // validation here.
                tabStop.Leader = new EnumValue<TabStopLeaderCharValues>(new TabStopLeaderCharValues(source.Leader));
            }

            tabs.Append(tabStop);
        }

        // Returns null rather than an empty tabs element when every stop was skipped.
        return tabs.ChildElements.Count > 0 ? tabs : null;
    }

    private static TabStopValues? MapTabStopAlignment(TabStopAlignment alignment)
    {
        return alignment switch
        {
            TabStopAlignment.Left => TabStopValues.Left,
            TabStopAlignment.Center => TabStopValues.Center,
            TabStopAlignment.Right => TabStopValues.Right,
            TabStopAlignment.Decimal => TabStopValues.Decimal,
            TabStopAlignment.Bar => TabStopValues.Bar,
            TabStopAlignment.Clear => TabStopValues.Clear,
            _ => null
        };
    }

    /// <summary>
    /// The numbering entry stored for the paragraph id takes precedence over the bullet-derived
    /// one. A NumId that does not parse as an integer leaves the paragraph unnumbered. Negative
    /// levels are raised to 0.
    /// </summary>
    private static void ApplyParagraphNumbering(Paragraph p, Bradavel.Coworker.Pptx.Paragraph source, ExportDocxTextContext context)
    {
        var paragraphId = source.Id ?? string.Empty;
        if (!context.TryGetParagraphNumbering(paragraphId, out var numbering) &&
            !context.TryGetBulletNumbering(source, out numbering))
        {
            return;
        }

        if (!int.TryParse(numbering.NumId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var numId))
        {
            return;
        }

        var paragraphProperties = EnsureParagraphProperties(p);
        var numberingProperties = paragraphProperties.NumberingProperties ?? new NumberingProperties();
        numberingProperties.NumberingLevelReference = new NumberingLevelReference
        {
            Val = Math.Max(0, numbering.Level)
        };
        numberingProperties.NumberingId = new NumberingId
        {
            Val = numId
        };
        paragraphProperties.NumberingProperties = numberingProperties;
    }

    /// <summary>
    /// Writes the paragraph's own indentation and spacing values straight into the Word attributes
    /// as invariant integer strings, with no unit conversion. Because it runs after the style step,
    /// these values overwrite the style-derived ones.
    /// </summary>
    private static void ApplyParagraphSpacing(Paragraph p, Bradavel.Coworker.Pptx.Paragraph source)
    {
        var hasIndentation = source.HasMarginLeft || source.HasIndent;
        var hasSpacing = source.HasSpaceBefore || source.HasSpaceAfter;
        if (!hasIndentation && !hasSpacing)
        {
            return;
        }

        var paragraphProperties = EnsureParagraphProperties(p);

        if (hasIndentation)
        {
            var indentation = paragraphProperties.Indentation ?? new Indentation();
            if (source.HasMarginLeft)
            {
                indentation.Left = source.MarginLeft.ToString(CultureInfo.InvariantCulture);
            }

            if (source.HasIndent)
            {
                if (source.Indent < 0)
                {
                    // Word treats hanging and first-line indents as alternatives. Setting one
                    // clears the other, so that a value left over from the style step cannot
                    // remain alongside.
                    indentation.Hanging = (-1 * source.Indent).ToString(CultureInfo.InvariantCulture);
                    indentation.FirstLine = null;
                }
                else
                {
                    indentation.FirstLine = source.Indent.ToString(CultureInfo.InvariantCulture);
                    indentation.Hanging = null;
                }
            }

            paragraphProperties.Indentation = indentation;
        }

        if (hasSpacing)
        {
            var spacing = paragraphProperties.SpacingBetweenLines ?? new SpacingBetweenLines();
            if (source.HasSpaceBefore)
            {
                spacing.Before = source.SpaceBefore.ToString(CultureInfo.InvariantCulture);
            }

            if (source.HasSpaceAfter)
            {
                spacing.After = source.SpaceAfter.ToString(CultureInfo.InvariantCulture);
            }

            paragraphProperties.SpacingBetweenLines = spacing;
        }
    }

    /// <summary>
    /// One twip is 635 EMU, since there are 914400 EMU and 1440 twips per inch. The result is
    /// rounded half away from zero.
    /// </summary>
    private static string ConvertEmuToTwipsString(long value)
    {
        var twips = (long)Math.Round(value / 635.0, MidpointRounding.AwayFromZero);
        return twips.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The percent is in thousandths of a percent, so 100000 maps to 240, Word's single line, and
    /// 150000 maps to 360. Negative results are raised to 0.
    /// </summary>
    private static string ConvertLineSpacingPercentToWordLine(int percent)
    {
        var twips = (int)Math.Round(percent * 240.0 / 100000.0, MidpointRounding.AwayFromZero);
        return Math.Max(0, twips).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// One point is 20 twips, so hundredths of a point divide by 5: 1200 gives 240. Negative
    /// results are raised to 0.
    /// </summary>
    private static string ConvertHundredthsOfPointToTwipsString(int hundredthsOfPoint)
    {
        var twips = (int)Math.Round(hundredthsOfPoint / 5.0, MidpointRounding.AwayFromZero);
        return Math.Max(0, twips).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Replaces any existing paragraph-mark run properties with ones built from the style. It
    /// places them before SectionProperties, which must follow them in the schema.
    /// </summary>
    private static void ApplyParagraphMarkTextStyle(Paragraph p, TextStyle style, ExportDocxFontResolver resolver)
    {
        var markProperties = BuildParagraphMarkRunProperties(style, resolver);
        if (markProperties == null)
        {
            return;
        }

        var paragraphProperties = EnsureParagraphProperties(p);
        var existing = paragraphProperties.GetFirstChild<ParagraphMarkRunProperties>();
        existing?.Remove();

        var sectionProperties = paragraphProperties.GetFirstChild<SectionProperties>();
        if (sectionProperties != null)
        {
            paragraphProperties.InsertBefore(markProperties, sectionProperties);
        }
        else
        {
            paragraphProperties.Append(markProperties);
        }
    }

    private static void ApplyParagraphAlignment(Paragraph p, TextStyle style)
    {
        if (p == null || style == null)
        {
            return;
        }

        var justification = MapAlignment(style.Alignment);
        if (!justification.HasValue)
        {
            return;
        }

        var paragraphProperties = EnsureParagraphProperties(p);
        paragraphProperties.Justification = new Justification { Val = justification.Value };
    }

    /// <summary>
    /// The children are cloned because they still belong to the RunProperties built here, and an
    /// OpenXML element cannot have two parents.
    /// </summary>
    private static ParagraphMarkRunProperties BuildParagraphMarkRunProperties(TextStyle style, ExportDocxFontResolver resolver)
    {
        var runProperties = BuildRunProperties(style, resolver);
        if (runProperties == null)
        {
            return null;
        }

        var markProperties = new ParagraphMarkRunProperties();
        foreach (var child in runProperties.ChildElements)
        {
            markProperties.Append(child.CloneNode(true));
        }

        return markProperties;
    }

    /// <summary>
    /// Each call removes every child of the given type and appends it again. Running the calls in
    /// schema sequence leaves the listed children in that order at the end. Child types not in the
    /// list keep their positions ahead of them.
    /// </summary>
    private static void NormalizeParagraphPropertiesOrder(ParagraphProperties paragraphProperties)
    {
        MoveExisting<ParagraphStyleId>(paragraphProperties);
        MoveExisting<KeepNext>(paragraphProperties);
        MoveExisting<KeepLines>(paragraphProperties);
        MoveExisting<PageBreakBefore>(paragraphProperties);
        MoveExisting<FrameProperties>(paragraphProperties);
        MoveExisting<WidowControl>(paragraphProperties);
        MoveExisting<NumberingProperties>(paragraphProperties);
        MoveExisting<SuppressLineNumbers>(paragraphProperties);
        MoveExisting<ParagraphBorders>(paragraphProperties);
        MoveExisting<Shading>(paragraphProperties);
        MoveExisting<Tabs>(paragraphProperties);
        MoveExisting<SuppressAutoHyphens>(paragraphProperties);
        MoveExisting<Kinsoku>(paragraphProperties);
        MoveExisting<WordWrap>(paragraphProperties);
        MoveExisting<OverflowPunctuation>(paragraphProperties);
        MoveExisting<TopLinePunctuation>(paragraphProperties);
        MoveExisting<AutoSpaceDE>(paragraphProperties);
        MoveExisting<AutoSpaceDN>(paragraphProperties);
        MoveExisting<BiDi>(paragraphProperties);
        MoveExisting<AdjustRightIndent>(paragraphProperties);
        MoveExisting<SnapToGrid>(paragraphProperties);
        MoveExisting<SpacingBetweenLines>(paragraphProperties);
        MoveExisting<Indentation>(paragraphProperties);
        MoveExisting<ContextualSpacing>(paragraphProperties);
        MoveExisting<MirrorIndents>(paragraphProperties);
        MoveExisting<SuppressOverlap>(paragraphProperties);
        MoveExisting<Justification>(paragraphProperties);
        MoveExisting<TextDirection>(paragraphProperties);
        MoveExisting<TextAlignment>(paragraphProperties);
        MoveExisting<TextBoxTightWrap>(paragraphProperties);
        MoveExisting<OutlineLevel>(paragraphProperties);
        MoveExisting<DivId>(paragraphProperties);
        MoveExisting<ConditionalFormatStyle>(paragraphProperties);
        MoveExisting<ParagraphMarkRunProperties>(paragraphProperties);
        MoveExisting<SectionProperties>(paragraphProperties);
        MoveExisting<ParagraphPropertiesChange>(paragraphProperties);
    }

    private static void MoveExisting<T>(OpenXmlCompositeElement parent) where T : OpenXmlElement
    {
        foreach (var child in parent.Elements<T>().ToList())
        {
            child.Remove();
            parent.Append(child);
        }
    }

    /// <summary>
    /// A newly created pPr is prepended because it must be the first child of w:p, ahead of any
    /// runs already appended.
    /// </summary>
    private static ParagraphProperties EnsureParagraphProperties(Paragraph p)
    {
        var pPr = p.GetFirstChild<ParagraphProperties>();
        if (pPr == null)
        {
            pPr = new ParagraphProperties();
            p.PrependChild(pPr);
        }
        return pPr;
    }

    /// <summary>
    /// Only left, center and right alignment map to Word values. Any other alignment returns null,
    /// and no justification element is written.
    /// </summary>
    private static JustificationValues? MapAlignment(AlignmentType alignment)
    {
        return alignment switch
        {
            AlignmentType.Left => JustificationValues.Left,
            AlignmentType.Center => JustificationValues.Center,
            AlignmentType.Right => JustificationValues.Right,
            _ => null
        };
    }

    /// <summary>
    /// The trimmed text goes directly to the SDK enum value constructor; blank input returns null,
    /// and then no underline is written.
    /// </summary>
    private static UnderlineValues? MapUnderline(string underline)
    {
        if (string.IsNullOrWhiteSpace(underline))
        {
            return null;
        }

        return new UnderlineValues(underline.Trim());
    }

    private static HighlightColorValues? MapHighlight(string scheme)
    {
        var value = ResolveSchemeValue(scheme, "__docxHighlight:");
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        // Matching ignores case and surrounding spaces. Both "gray" and "darkgray" map to
        // DarkGray, and unlisted names return null, leaving the run without a highlight.
        return value.Trim().ToLowerInvariant() switch
        {
            "yellow" => HighlightColorValues.Yellow,
            "darkyellow" => HighlightColorValues.DarkYellow,
            "green" => HighlightColorValues.Green,
            "darkgreen" => HighlightColorValues.DarkGreen,
            "cyan" => HighlightColorValues.Cyan,
            "magenta" => HighlightColorValues.Magenta,
            "blue" => HighlightColorValues.Blue,
            "darkblue" => HighlightColorValues.DarkBlue,
            "red" => HighlightColorValues.Red,
            "darkred" => HighlightColorValues.DarkRed,
            "gray" => HighlightColorValues.DarkGray,
            "darkgray" => HighlightColorValues.DarkGray,
            "lightgray" => HighlightColorValues.LightGray,
            "black" => HighlightColorValues.Black,
            _ => null
        };
    }

    private static bool? ResolveCaps(string scheme)
    {
        var value = ResolveSchemeValue(scheme, "__docxCaps:");
        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        // Accepts the usual true and false words. Anything else returns null, so no caps element
        // is written at all rather than one set to false.
        return value.Trim().ToLowerInvariant() switch
        {
            "1" or "true" or "yes" or "on" => true,
            "0" or "false" or "no" or "off" => false,
            _ => null
        };
    }

    /// <summary>
    /// Returns a value only for integers above zero, written back in canonical form; for example "
    /// +24" becomes "24", while "0" or "abc" become null.
    /// </summary>
    private static string ResolvePositiveIntegerSchemeValue(string scheme, string prefix)
    {
        return int.TryParse(ResolveSchemeValue(scheme, prefix), NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed) &&
               parsed > 0
            ? parsed.ToString(CultureInfo.InvariantCulture)
            : null;
    }

    /// <summary>
    /// The scheme is a semicolon-separated list of entries, each a prefix followed by its value,
    /// and prefixes match without regard to case. The first entry with a non-empty value wins. For
    /// example, in "__docxCaps: ; __docxCaps:yes" the second entry supplies "yes".
    /// </summary>
    private static string ResolveSchemeValue(string scheme, string prefix)
    {
        if (string.IsNullOrWhiteSpace(scheme))
        {
            return null;
        }

        var segments = scheme.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        foreach (var segment in segments)
        {
            if (!segment.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            var value = segment.Substring(prefix.Length).Trim();
            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }
        }

        return null;
    }
}
