/*
 * Turns a source paragraph's inline content into DrawingML run, field and math elements and
 * appends them to an OpenXml paragraph on a slide, layout, master or notes part. The public
 * overloads differ only in part type: each binds its part into two builders and hands them to
 * AppendParagraphContentCore, which walks inline nodes or, failing those, plain runs. For each
 * text run, BuildTextRunElementCore stacks run properties in layers: inherited style, then
 * paragraph style, then the run's own style. Each layer first strips the fill, outline, effect and
 * font children it is about to replace, so the later layer wins. Runs carrying a field type become
 * fields with stable ids; all others become ordinary runs.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Google.Protobuf;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using GalronixPptx = Bradavel.Coworker.Pptx;
using ImageExportContext = ExportImagesPptx.ImageExportContext;

internal static class ExportParagraphContentPptx
{
    /// <summary>
    /// Slide overload: the slide part is captured in both lambdas, so image fills, hyperlinks and
    /// math built for this paragraph are created against the slide part.
    /// </summary>
    public static void AppendParagraphContent(
        SlidePart slidePart,
        Paragraph paragraph,
        GalronixPptx.Paragraph sourceParagraph,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle = null,
        GalronixPptx.TextStyle? paragraphTextStyle = null,
        string? fieldType = null)
    {
        AppendParagraphContentCore(
            paragraph,
            sourceParagraph,
            run => BuildTextRunElement(
                slidePart,
                run,
               allImages,
                imageContext,
                inheritedTextStyle,
                paragraphTextStyle,
                fieldType),
            math => ExportMathPptx.BuildTextMath(
                slidePart,
                math,
                allImages,
                imageContext));
    }

    /// <summary>
    /// Same flow as the slide overload, with the layout part passed to the run and math builders.
    /// </summary>
    public static void AppendParagraphContent(
        SlideLayoutPart slideLayoutPart,
        Paragraph paragraph,
        GalronixPptx.Paragraph sourceParagraph,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle = null,
        GalronixPptx.TextStyle? paragraphTextStyle = null,
        string? fieldType = null)
    {
        AppendParagraphContentCore(
            paragraph,
            sourceParagraph,
            run => BuildTextRunElement(
                slideLayoutPart,
                run,
                allImages,
                imageContext,
                inheritedTextStyle,
                paragraphTextStyle,
                fieldType),
            math => ExportMathPptx.BuildTextMath(
                slideLayoutPart,
                math,
                allImages,
                imageContext));
    }

    /// <summary>
    /// Same flow as the slide overload, with the master part passed to the run and math builders.
    /// </summary>
    public static void AppendParagraphContent(
        SlideMasterPart slideMasterPart,
        Paragraph paragraph,
        GalronixPptx.Paragraph sourceParagraph,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle = null,
        GalronixPptx.TextStyle? paragraphTextStyle = null,
        string? fieldType = null)
    {
        AppendParagraphContentCore(
            paragraph,
            sourceParagraph,
            run => BuildTextRunElement(
                slideMasterPart,
                run,
                allImages,
                imageContext,
                inheritedTextStyle,
                paragraphTextStyle,
                fieldType),
            math => ExportMathPptx.BuildTextMath(
                slideMasterPart,
                math,
                allImages,
                imageContext));
    }

    /// <summary>
    /// Same flow as the slide overload, with the notes slide part passed to the run and math
    /// builders.
    /// </summary>
    public static void AppendParagraphContent(
        NotesSlidePart notesSlidePart,
        Paragraph paragraph,
        GalronixPptx.Paragraph sourceParagraph,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle = null,
        GalronixPptx.TextStyle? paragraphTextStyle = null,
        string? fieldType = null)
    {
        AppendParagraphContentCore(
            paragraph,
            sourceParagraph,
            run => BuildTextRunElement(
                notesSlidePart,
                run,
                allImages,
                imageContext,
                inheritedTextStyle,
                paragraphTextStyle,
                fieldType),
            math => ExportMathPptx.BuildTextMath(
                notesSlidePart,
                math,
                allImages,
                imageContext));
    }

    /// <summary>
    /// Appends elements in source order, with no separators added between them. The builders decide
    /// how each node is rendered; this method only chooses which builder handles which node.
    /// </summary>
    private static void AppendParagraphContentCore(
        Paragraph paragraph,
        GalronixPptx.Paragraph sourceParagraph,
        Func<GalronixPptx.TextRun, OpenXmlElement> buildTextRun,
        Func<GalronixPptx.Math, OpenXmlElement> buildMath)
    {
        // A non-empty InlineNodes list takes precedence and Runs is then ignored entirely, even if
        // it also holds entries.
        if (sourceParagraph.InlineNodes is not null && sourceParagraph.InlineNodes.Count > 0)
        {
            foreach (var inlineNode in sourceParagraph.InlineNodes)
            {
                switch (inlineNode.KindCase)
                {
                    case GalronixPptx.InlineNode.KindOneofCase.TextRun:
                        // The oneof case has just been checked, so the payload is not null here.
                        paragraph.Append(buildTextRun(inlineNode.TextRun!));
                        break;
                    case GalronixPptx.InlineNode.KindOneofCase.Math:
                        paragraph.Append(buildMath(inlineNode.Math!));
                        break;
                    // A node with no kind set stops the whole export instead of being dropped
                    // silently.
                    case GalronixPptx.InlineNode.KindOneofCase.None:
                        throw new NotSupportedException("Inline node kind is required for PPTX export.");
                    // Any kind other than TextRun, Math or None also throws, so a newly added
                    // inline kind fails loudly here until it is handled.
                    default:
                        throw new NotSupportedException($"Unsupported inline node kind '{inlineNode.KindCase}'.");
                }
            }

            return;
        }

        // With no inline nodes and no runs, the paragraph is left unchanged.
        if (sourceParagraph.Runs is null)
        {
            return;
        }

        foreach (var run in sourceParagraph.Runs)
        {
            paragraph.Append(buildTextRun(run));
        }
    }

    /// <summary>
    /// The four typed BuildTextRunElement overloads exist so the lambdas above can call them with a
    /// concrete part type; each forwards unchanged to the core, which only needs OpenXmlPart.
    /// </summary>
    private static OpenXmlElement BuildTextRunElement(
        SlidePart slidePart,
        GalronixPptx.TextRun textRun,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle,
        GalronixPptx.TextStyle? paragraphTextStyle,
        string? fallbackFieldType)
    {
        return BuildTextRunElementCore(
            slidePart,
            textRun,
            allImages,
            imageContext,
            inheritedTextStyle,
            paragraphTextStyle,
            fallbackFieldType);
    }

    private static OpenXmlElement BuildTextRunElement(
        SlideLayoutPart slideLayoutPart,
        GalronixPptx.TextRun textRun,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle,
        GalronixPptx.TextStyle? paragraphTextStyle,
        string? fallbackFieldType)
    {
        return BuildTextRunElementCore(
            slideLayoutPart,
            textRun,
            allImages,
            imageContext,
            inheritedTextStyle,
            paragraphTextStyle,
            fallbackFieldType);
    }

    private static OpenXmlElement BuildTextRunElement(
        SlideMasterPart slideMasterPart,
        GalronixPptx.TextRun textRun,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle,
        GalronixPptx.TextStyle? paragraphTextStyle,
        string? fallbackFieldType)
    {
        return BuildTextRunElementCore(
            slideMasterPart,
            textRun,
            allImages,
            imageContext,
            inheritedTextStyle,
            paragraphTextStyle,
            fallbackFieldType);
    }

    private static OpenXmlElement BuildTextRunElement(
        NotesSlidePart notesSlidePart,
        GalronixPptx.TextRun textRun,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle,
        GalronixPptx.TextStyle? paragraphTextStyle,
        string? fallbackFieldType)
    {
        return BuildTextRunElementCore(
            notesSlidePart,
            textRun,
            allImages,
            imageContext,
            inheritedTextStyle,
            paragraphTextStyle,
            fallbackFieldType);
    }

    /// <summary>
    /// Builds one run or field. A new RunProperties is created for every run, so styling never
    /// leaks from one run into the next even when both share the same inherited styles.
    /// </summary>
    private static OpenXmlElement BuildTextRunElementCore(
        OpenXmlPart part,
        GalronixPptx.TextRun textRun,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        GalronixPptx.TextStyle? inheritedTextStyle,
        GalronixPptx.TextStyle? paragraphTextStyle,
        string? fallbackFieldType)
    {
        var inheritedRunProperties = new RunProperties();
        ApplyInheritedTextStyleToRunProperties(part, inheritedTextStyle, allImages, imageContext, inheritedRunProperties);
        // The paragraph style is applied after the inherited style, so where both set fills,
        // outlines, shadows or fonts, the paragraph's values replace the inherited ones.
        ApplyInheritedTextStyleToRunProperties(part, paragraphTextStyle, allImages, imageContext, inheritedRunProperties);

        // The run's own style is the last layer. Conflicting children are cleared first so, for
        // example, an inherited SolidFill and a run GradientFill do not both end up in one rPr.
        RemoveRunPropertiesOverriddenBy(inheritedRunProperties, textRun.TextStyle);
        ExportDrawingUtils.ApplyTextStyleToRunProperties(textRun.TextStyle, inheritedRunProperties);
        // Picture fills are applied separately from the other text style settings because they
        // need the part, the image list and the image context.
        ExportDrawingUtils.ApplyPictureFillToTextProperties(
            part,
            textRun.TextStyle?.Fill,
            allImages,
            imageContext,
            inheritedRunProperties);

        var hyperlinkOnClick = ExportHyperlinkUtils.CreateHyperlinkOnClick(part, textRun.Hyperlink);
        if (hyperlinkOnClick is not null)
        {
            // Any hyperlink already present is removed first, so the run's own link is the only
            // HyperlinkOnClick in the properties.
            inheritedRunProperties.RemoveAllChildren<HyperlinkOnClick>();
            inheritedRunProperties.Append(hyperlinkOnClick);
        }

        // A run's field type that is empty or only whitespace falls back to the caller's
        // fallbackFieldType.
        var effectiveFieldType = !string.IsNullOrWhiteSpace(textRun.FieldType)
            ? textRun.FieldType
            : fallbackFieldType;

        if (!string.IsNullOrEmpty(effectiveFieldType)
            && !string.Equals(textRun.Text, "\n", StringComparison.Ordinal))
        {
            var field = new DocumentFormat.OpenXml.Drawing.Field
            {
                Id = GetFieldId(textRun, effectiveFieldType),
                Type = effectiveFieldType
            };
            // Run properties are attached to the field only when they hold content, so no empty
            // rPr is written.
            if (ExportRun.HasRunPropertyContent(inheritedRunProperties))
            {
                field.RunProperties = inheritedRunProperties;
            }

            // A null text becomes an empty text element, so the field always has a text child.
            field.Text = new Text(textRun.Text ?? string.Empty);
            return field;
        }

        // ExportRun.BuildRun turns non-field runs, including the "\n" case above, into the output
        // element.
        return ExportRun.BuildRun(textRun, inheritedRunProperties);
    }

    /// <summary>
    /// Uses the run's own Id when it is not blank. Otherwise it derives a deterministic id, so the
    /// same field type and text produce the same id on every export.
    /// </summary>
    private static string GetFieldId(GalronixPptx.TextRun textRun, string fieldType)
    {
        if (!string.IsNullOrWhiteSpace(textRun.Id))
        {
            return textRun.Id;
        }

        // The "\0" separator keeps boundaries distinct: type "ab" with text "c" and type "a" with
        // text "bc" hash different strings.
        var hash = SHA256.HashData(Encoding.UTF8.GetBytes(fieldType + "\0" + (textRun.Text ?? string.Empty)));
        var guidBytes = new byte[16];
        // A GUID takes 16 bytes, so only the first 16 of the 32 SHA-256 bytes are used.
        Array.Copy(hash, guidBytes, guidBytes.Length);
        // The result is an upper-case GUID string wrapped in braces.
        return "{" + new Guid(guidBytes).ToString().ToUpperInvariant() + "}";
    }

    /// <summary>
    /// Layers one inherited style onto runProperties using the same remove-then-apply order as the
    /// run's own style. Styles that set nothing are skipped, so they clear nothing already in
    /// place.
    /// </summary>
    private static void ApplyInheritedTextStyleToRunProperties(
        OpenXmlPart part,
        GalronixPptx.TextStyle? inheritedTextStyle,
        IList<GalronixPptx.Image> allImages,
        ImageExportContext imageContext,
        RunProperties? runProperties)
    {
        if (inheritedTextStyle is null)
        {
            return;
        }

        // Without this check, a style with only an empty Fill object would still remove the
        // existing fill children, even though it replaces none of them.
        if (!TextStyleDefinesRunProperties(inheritedTextStyle))
        {
            return;
        }

        RemoveRunPropertiesOverriddenBy(runProperties, inheritedTextStyle);
        ExportDrawingUtils.ApplyTextStyleToRunProperties(inheritedTextStyle, runProperties);
        ExportDrawingUtils.ApplyPictureFillToTextProperties(
            part,
            inheritedTextStyle.Fill,
            allImages,
            imageContext,
            runProperties);
    }

    /// <summary>
    /// Returns true as soon as any run-level setting is present. The checks are independent, so
    /// their order only affects how early the method returns.
    /// </summary>
    private static bool TextStyleDefinesRunProperties(GalronixPptx.TextStyle? value)
    {
        if (value is null)
        {
            return false;
        }

        if (value.HasBold)
        {
            return true;
        }

        if (value.HasItalic)
        {
            return true;
        }

        if (value.HasFontSize)
        {
            return true;
        }

        // An underline counts only when it is set and non-empty. An explicitly empty underline
        // does not make the style count.
        if (value.HasUnderline && !string.IsNullOrEmpty(value.Underline))
        {
            return true;
        }

        if (value.HasFamily)
        {
            return true;
        }

        if (value.HasCharacterSpacing)
        {
            return true;
        }

        if (value.HasBaseline)
        {
            return true;
        }

        if (value.HasKerningMinimumFontSize)
        {
            return true;
        }

        if (value.HasCapitalization)
        {
            return true;
        }

        if (!string.IsNullOrEmpty(value.Typeface))
        {
            return true;
        }

        // A fill whose type is Unspecified does not count, while any Outline or Shadow object
        // counts whatever its contents.
        if (value.Fill is not null && value.Fill.Type != GalronixPptx.FillType.Unspecified)
        {
            return true;
        }

        if (value.Outline is not null)
        {
            return true;
        }

        if (value.Shadow is not null)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Clears the children of runProperties that textStyle will supply, so applying it afterwards
    /// replaces them instead of adding duplicates. A null style removes nothing.
    /// </summary>
    private static void RemoveRunPropertiesOverriddenBy(RunProperties? runProperties, GalronixPptx.TextStyle? textStyle)
    {
        if (textStyle is null)
        {
            return;
        }

        // Any fill in the style clears every fill kind. This is needed because the new fill's kind
        // may differ from the old one, and a run should carry only one fill.
        if (textStyle.Fill is not null)
        {
            runProperties.RemoveAllChildren<NoFill>();
            runProperties.RemoveAllChildren<SolidFill>();
            runProperties.RemoveAllChildren<GradientFill>();
            runProperties.RemoveAllChildren<BlipFill>();
            runProperties.RemoveAllChildren<PatternFill>();
            runProperties.RemoveAllChildren<GroupFill>();
        }

        if (textStyle.Outline is not null)
        {
            runProperties.RemoveAllChildren<DocumentFormat.OpenXml.Drawing.Outline>();
        }

        if (textStyle.Shadow is not null)
        {
            // A shadow is stored inside EffectList, so the whole effect list is dropped when the
            // style brings a shadow.
            runProperties.RemoveAllChildren<EffectList>();
        }

        // Setting a family or a typeface clears the Latin, East Asian and complex-script fonts
        // together, so none of the old faces remain next to the new one.
        if (textStyle.HasFamily || !string.IsNullOrEmpty(textStyle.Typeface))
        {
            runProperties.RemoveAllChildren<LatinFont>();
            runProperties.RemoveAllChildren<EastAsianFont>();
            runProperties.RemoveAllChildren<ComplexScriptFont>();
        }
    }
}
