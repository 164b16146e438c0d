/*
 * Converts a Bradavel math tree into Office Math (OMML) and wraps it in an a14:m element so it can
 * be embedded in a PowerPoint part. Four public overloads take a slide, layout, master or notes
 * part and pass it to one core routine. That routine checks the display mode and root, builds an
 * inline m:oMath or a block m:oMathPara, and re-parses the serialized result inside the wrapper.
 * Conversion is recursive: AppendMathNodeContents flattens sequences and sends every other node to
 * a per-kind builder, whose argument slots are filled through BuildRequiredArgument and
 * BuildOptionalArgument, which call back into AppendMathNodeContents. The part, image list and
 * image context are passed down every call so that token runs can apply text styles and picture
 * fills.
 */
using ExportDrawing = ExportDrawingUtils;
using OpenXmlMath = DocumentFormat.OpenXml.Math;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;
using Script = DocumentFormat.OpenXml.Math.Script;

internal static class ExportMathPptx
{
    /// <summary>
    /// Overload for slide parts. Like the other three overloads, it only fixes the static part type
    /// and forwards to BuildTextMathCore, so callers get the same output whichever part the math is
    /// placed in.
    /// </summary>
    public static OpenXmlElement BuildTextMath(
        SlidePart slidePart,
        Bradavel.Coworker.Pptx.Math source,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        return BuildTextMathCore(slidePart, source, images, imageContext);
    }

    /// <summary>
    /// Overload for slide layout parts; it behaves exactly like the slide overload.
    /// </summary>
    public static OpenXmlElement BuildTextMath(
        SlideLayoutPart slideLayoutPart,
        Bradavel.Coworker.Pptx.Math source,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        return BuildTextMathCore(slideLayoutPart, source, images, imageContext);
    }

    /// <summary>
    /// Overload for slide master parts; it behaves exactly like the slide overload.
    /// </summary>
    public static OpenXmlElement BuildTextMath(
        SlideMasterPart slideMasterPart,
        Bradavel.Coworker.Pptx.Math source,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        return BuildTextMathCore(slideMasterPart, source, images, imageContext);
    }

    /// <summary>
    /// Overload for notes slide parts; it behaves exactly like the slide overload.
    /// </summary>
    public static OpenXmlElement BuildTextMath(
        NotesSlidePart notesSlidePart,
        Bradavel.Coworker.Pptx.Math source,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        return BuildTextMathCore(notesSlidePart, source, images, imageContext);
    }

    /// <summary>
    /// Checks the source, builds the OMML body for the chosen display mode, and returns it as an
    /// a14:m element created against the given part. The part is used here for CreateUnknownElement
    /// and is handed down to the run builders.
    /// </summary>
    private static OpenXmlElement BuildTextMathCore(
        OpenXmlPart openXmlPart,
        Bradavel.Coworker.Pptx.Math source,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        // The display mode has an explicit presence flag. An unset mode is rejected here, before
        // DisplayMode is read, so its default value is never mistaken for a chosen mode.
        if (!source.HasDisplayMode)
        {
            throw new NotSupportedException("PPTX math export requires Math.display_mode.");
        }

        // Every builder below assumes the root exists. BuildMathParagraph and
        // BuildInlineOfficeMath pass source.Root on without checking it again.
        if (source.Root is null)
        {
            throw new NotSupportedException("PPTX math export requires Math.root.");
        }

        // Inline math becomes a bare m:oMath, and block math becomes an m:oMathPara that can carry
        // justification. The cast on the first arm gives both arms a common type. Any other mode
        // value, including an unrecognised one, throws instead of falling back to a default.
        var mathBody = source.DisplayMode switch
        {
            MathDisplayMode.Inline => (OpenXmlElement)BuildInlineOfficeMath(source, openXmlPart, images, imageContext),
            MathDisplayMode.Block => BuildMathParagraph(source, openXmlPart, images, imageContext),
            _ => throw new NotSupportedException($"Unsupported math display mode '{source.DisplayMode}'.")
        };

        // The OMML body is serialized with OuterXml and placed as text inside an a14:m start and
        // end tag that declare the drawing 2010 namespace. The order matters: the wrapper has to
        // surround the complete body markup so that it parses as one element.
        var wrapped =
            "<a14:m xmlns:a14=\"http://schemas.microsoft.com/office/drawing/2010/main\">" +
            mathBody.OuterXml +
            "</a14:m>";

        // CreateUnknownElement parses the combined markup into a single element tied to this part.
        // The returned value is that a14:m element, with the OMML as its child.
        return openXmlPart.CreateUnknownElement(wrapped);
    }

    /// <summary>
    /// Builds the inline form. It has no paragraph wrapper, so it has nowhere to put paragraph
    /// properties.
    /// </summary>
    private static OfficeMath BuildInlineOfficeMath(
        Bradavel.Coworker.Pptx.Math source,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        // Paragraph-level properties such as justification only exist on m:oMathPara. Inline math
        // that carries them is rejected rather than having them dropped without notice.
        if (source.ParagraphProperties is not null)
        {
            throw new NotSupportedException("Inline math cannot carry paragraph-level OMML properties.");
        }

        return BuildOfficeMath(source.Root, openXmlPart, images, imageContext);
    }

    /// <summary>
    /// Builds the block form: an m:oMathPara with optional m:oMathParaPr, followed by a single
    /// m:oMath holding the root.
    /// </summary>
    private static OpenXmlMath.Paragraph BuildMathParagraph(
        Bradavel.Coworker.Pptx.Math source,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var paragraph = new OpenXmlMath.Paragraph();
        // A null result means there is nothing to write, so no empty m:oMathParaPr element is
        // emitted.
        var paragraphProperties = BuildMathParagraphProperties(source.ParagraphProperties);
        if (paragraphProperties is not null)
        {
            paragraph.ParagraphProperties = paragraphProperties;
        }

        paragraph.Append(BuildOfficeMath(source.Root, openXmlPart, images, imageContext));
        return paragraph;
    }

    /// <summary>
    /// Returns null when properties is null, or when justification is absent or Unspecified. Only
    /// then does it create the properties element. For example, CenterGroup maps to the OMML value
    /// "centerGroup".
    /// </summary>
    private static OpenXmlMath.ParagraphProperties? BuildMathParagraphProperties(MathParagraphProperties? properties)
    {
        if (properties is null)
        {
            return null;
        }

        var paragraphProperties = new OpenXmlMath.ParagraphProperties();
        var hasContent = false;

        if (properties.HasJustification && properties.Justification != MathJustification.Unspecified)
        {
            paragraphProperties.Justification = new OpenXmlMath.Justification
            {
                Val = BuildEnumValue<JustificationValues>(MapMathJustification(properties.Justification))
            };
            hasContent = true;
        }

        // Returning null when nothing was set keeps the paragraph free of an empty properties
        // element.
        return hasContent ? paragraphProperties : null;
    }

    /// <summary>
    /// Builds the m:oMath for the root. If the root is a Sequence, its children are appended
    /// directly rather than being wrapped.
    /// </summary>
    private static OfficeMath BuildOfficeMath(
        MathNode node,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var officeMath = new OfficeMath();
        AppendMathNodeContents(officeMath, node, openXmlPart, images, imageContext);
        // A tree that flattens to nothing, such as a Sequence with zero children or with only
        // nested empty sequences, would give an empty m:oMath. It is rejected here.
        if (!officeMath.ChildElements.Any())
        {
            throw new NotSupportedException("Math.root did not produce any OMML content.");
        }

        return officeMath;
    }

    /// <summary>
    /// Appends the OMML for node to parent. A null node adds nothing. A Sequence recurses into each
    /// child with the same parent, so nested sequences flatten into one flat list in source order.
    /// Every other kind adds exactly one element. This flattening is why BuildMathElement can
    /// refuse Sequence nodes.
    /// </summary>
    private static void AppendMathNodeContents(
        OpenXmlCompositeElement parent,
        MathNode? node,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        if (node is null)
        {
            return;
        }

        if (node.KindCase == MathNode.KindOneofCase.Sequence)
        {
            foreach (var child in node.Sequence.Children)
            {
                AppendMathNodeContents(parent, child, openXmlPart, images, imageContext);
            }
            return;
        }

        parent.Append(BuildMathElement(node, openXmlPart, images, imageContext));
    }

    /// <summary>
    /// Turns one non-sequence node into its single OMML element by dispatching on KindCase. Each
    /// builder recurses through the argument helpers for its sub-nodes.
    /// </summary>
    private static OpenXmlElement BuildMathElement(
        MathNode node,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        // Styling can only be expressed on OMML runs, so a style on a fraction, matrix or other
        // structural node throws here instead of being lost.
        if (node.Style is not null && node.KindCase != MathNode.KindOneofCase.Token)
        {
            throw new NotSupportedException(
                $"MathStyle export is only supported on token nodes, not '{node.KindCase}'.");
        }

        // A Sequence or None kind reaching this switch throws. Any unknown kind also throws, so
        // new node kinds must be added here explicitly.
        return node.KindCase switch
        {
            MathNode.KindOneofCase.Token => BuildMathRun(node.Token, node.Style, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Fraction => BuildFraction(node.Fraction, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Radical => BuildRadical(node.Radical, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Scripts => BuildScripts(node.Scripts, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Nary => BuildNary(node.Nary, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Delimited => BuildDelimiter(node.Delimited, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Function => BuildFunction(node.Function, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Matrix => BuildMatrix(node.Matrix, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Accent => BuildAccent(node.Accent, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Bar => BuildBar(node.Bar, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Enclosure => BuildEnclosure(node.Enclosure, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Limit => BuildLimit(node.Limit, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Phantom => BuildPhantom(node.Phantom, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.EquationArray => BuildEquationArray(node.EquationArray, openXmlPart, images, imageContext),
            MathNode.KindOneofCase.Sequence => throw new NotSupportedException("Math sequence nodes must be flattened by the caller."),
            MathNode.KindOneofCase.None => throw new NotSupportedException("Math node kind is required."),
            _ => throw new NotSupportedException($"Unsupported math node kind '{node.KindCase}'.")
        };
    }

    /// <summary>
    /// Builds an m:r for a token: the math run properties, then the drawing run properties (font,
    /// fill, language), then the text. The drawing properties are appended before the text so that
    /// they come ahead of m:t inside the run.
    /// </summary>
    private static OpenXmlMath.Run BuildMathRun(
        MathToken token,
        MathStyle? mathStyle,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var run = new OpenXmlMath.Run();
        var runProperties = BuildMathRunProperties(mathStyle);
        if (runProperties is not null)
        {
            run.MathRunProperties = runProperties;
        }

        // Returns null when the style and token give nothing to write, in which case the run has
        // no a:rPr.
        var drawingProperties = BuildDrawingRunProperties(token, mathStyle, openXmlPart, images, imageContext);
        if (drawingProperties is not null)
        {
            run.Append(drawingProperties);
        }

        // A null token text becomes an empty m:t, so a run is always emitted, even with no
        // characters.
        var text = new OpenXmlMath.Text(token.Text ?? string.Empty);
        // XML consumers may trim leading or trailing whitespace. For example, " x" or "x " gets
        // xml:space="preserve", while "a b" does not.
        if (NeedsPreserveSpace(text.Text))
        {
            text.Space = SpaceProcessingModeValues.Preserve;
        }

        run.Append(text);
        return run;
    }

    /// <summary>
    /// Maps the math-specific parts of a style (literal, normal text, and variant) into m:rPr. It
    /// returns null when the style is null or none of these parts produce an element.
    /// </summary>
    private static OpenXmlMath.RunProperties? BuildMathRunProperties(MathStyle? mathStyle)
    {
        if (mathStyle is null)
        {
            return null;
        }

        var runProperties = new OpenXmlMath.RunProperties();
        var hasContent = false;

        // Literal is written whenever it is present, so an explicit false is emitted as "off"
        // rather than left out.
        if (mathStyle.HasLiteral)
        {
            runProperties.Literal = new Literal
            {
                Val = BuildBooleanValue(mathStyle.Literal)
            };
            hasContent = true;
        }

        // Normal text is only written when it is present and true. A present false value adds
        // nothing.
        if (mathStyle.HasNormalText && mathStyle.NormalText)
        {
            runProperties.Append(new NormalText());
            hasContent = true;
        }

        // A variant can set a script, a style or both. For example, BoldSansSerif adds m:scr
        // "sans-serif" and m:sty "b", while Fraktur adds only m:scr "fraktur".
        if (mathStyle.HasVariant && mathStyle.Variant != MathVariant.Unspecified)
        {
            var (scriptValue, styleValue) = MapMathVariant(mathStyle.Variant);
            if (scriptValue is not null)
            {
                runProperties.Append(
                    new Script
                    {
                        Val = BuildEnumValue<ScriptValues>(scriptValue)
                    });
                hasContent = true;
            }

            if (styleValue is not null)
            {
                runProperties.Append(
                    new Style
                    {
                        Val = BuildEnumValue<StyleValues>(styleValue)
                    });
                hasContent = true;
            }
        }

        return hasContent ? runProperties : null;
    }

    /// <summary>
    /// Builds the DrawingML a:rPr for a token from the non-math parts of its style, plus a
    /// language. It returns the element re-parsed from its XML through CreateUnknownElement, so it
    /// sits in the math run as raw markup rather than as a typed child.
    /// </summary>
    private static OpenXmlElement? BuildDrawingRunProperties(
        MathToken token,
        MathStyle? mathStyle,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var drawingStyle = ToTextStyle(mathStyle);
        var properties = new DocumentFormat.OpenXml.Drawing.RunProperties();

        // The style is applied to the properties first, and then any picture fill from the same
        // style. The part, images and context are needed only by the picture-fill step.
        if (drawingStyle is not null)
        {
            ExportDrawing.ApplyTextStyleToRunProperties(drawingStyle, properties);
            ExportDrawing.ApplyPictureFillToTextProperties(
                openXmlPart,
                drawingStyle.Fill,
                images,
                imageContext,
                properties);
        }

        // A language on the style takes precedence over one on the token. For example, a style
        // language "en-US" and a token language "fr-FR" give "en-US". A style whose language is
        // set but blank still shadows the token's language, and the blank value is then skipped by
        // the check below.
        var language = mathStyle?.HasLanguage == true
            ? mathStyle.Language
            : token.HasLanguage
                ? token.Language
                : null;

        if (!string.IsNullOrWhiteSpace(language))
        {
            properties.Language = language;
        }

        // When the check reports that the properties carry nothing, null is returned and the run
        // is built without a:rPr.
        if (!ExportRun.HasRunPropertyContent(properties))
        {
            return null;
        }

        return openXmlPart.CreateUnknownElement(properties.OuterXml);
    }

    /// <summary>
    /// Copies only the present fields (bold, italic, size, typeface, fill) into a TextStyle. It
    /// returns null for a null style or one with none of these set, which tells the caller to skip
    /// applying a style. Fill is checked by null rather than by a presence flag.
    /// </summary>
    private static TextStyle? ToTextStyle(MathStyle? mathStyle)
    {
        if (mathStyle is null)
        {
            return null;
        }

        var style = new TextStyle();
        var hasContent = false;

        if (mathStyle.HasBold)
        {
            style.Bold = mathStyle.Bold;
            hasContent = true;
        }

        if (mathStyle.HasItalic)
        {
            style.Italic = mathStyle.Italic;
            hasContent = true;
        }

        if (mathStyle.HasFontSize)
        {
            style.FontSize = mathStyle.FontSize;
            hasContent = true;
        }

        if (mathStyle.HasTypeface)
        {
            style.Typeface = mathStyle.Typeface;
            hasContent = true;
        }

        if (mathStyle.Fill is not null)
        {
            style.Fill = mathStyle.Fill;
            hasContent = true;
        }

        return hasContent ? style : null;
    }

    /// <summary>
    /// Builds m:f. The numerator and denominator are both required, so a null or empty one throws
    /// and names its field. The fraction type is written only for a specified kind; for example,
    /// Skewed becomes "skw" and NoBar becomes "noBar".
    /// </summary>
    private static OpenXmlElement BuildFraction(
        MathFraction fraction,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var element = new OpenXmlMath.Fraction
        {
            Numerator = BuildRequiredArgument<Numerator>(fraction.Numerator, "fraction.numerator", openXmlPart, images, imageContext),
            Denominator = BuildRequiredArgument<Denominator>(fraction.Denominator, "fraction.denominator", openXmlPart, images, imageContext)
        };

        var properties = new FractionProperties();
        var hasContent = false;

        if (fraction.HasKind && fraction.Kind != MathFractionKind.Unspecified)
        {
            properties.FractionType = new FractionType
            {
                Val = BuildEnumValue<FractionTypeValues>(MapFractionKind(fraction.Kind))
            };
            hasContent = true;
        }

        // Properties are attached only when a type was set, so a plain fraction has no m:fPr.
        if (hasContent)
        {
            element.FractionProperties = properties;
        }

        return element;
    }

    /// <summary>
    /// Builds m:rad. The radicand is required, while the degree is optional: a null degree or one
    /// that yields no content leaves m:deg unset.
    /// </summary>
    private static OpenXmlElement BuildRadical(
        MathRadical radical,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var element = new OpenXmlMath.Radical
        {
            Base = BuildRequiredArgument<OpenXmlMath.Base>(radical.Radicand, "radical.radicand", openXmlPart, images, imageContext)
        };

        var degree = BuildOptionalArgument<DocumentFormat.OpenXml.Math.Degree>(radical.Degree, openXmlPart, images, imageContext);
        if (degree is not null)
        {
            element.Degree = degree;
        }

        // The hide-degree flag is written whenever it is present, including an explicit false
        // ("off"). m:radPr exists only in that case.
        if (radical.HasHideDegree)
        {
            element.RadicalProperties = new OpenXmlMath.RadicalProperties
            {
                HideDegree = new HideDegree
                {
                    Val = BuildBooleanValue(radical.HideDegree)
                }
            };
        }

        return element;
    }

    /// <summary>
    /// Picks one OMML script form from which script slots are non-null. Pre-scripts give m:sPre,
    /// both post-scripts give m:sSubSup, and a single post-script gives m:sSub or m:sSup. Mixing
    /// pre-scripts and post-scripts throws.
    /// </summary>
    private static OpenXmlElement BuildScripts(
        MathScripts scripts,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        // Presence is judged by non-null nodes, not by whether they render content. So a non-null
        // subscript that yields nothing selects m:sSub, and the required-argument check then
        // throws for it.
        var hasPre = scripts.Presubscript is not null || scripts.Presuperscript is not null;
        var hasSub = scripts.Subscript is not null;
        var hasSup = scripts.Superscript is not null;

        if (hasPre && (hasSub || hasSup))
        {
            throw new NotSupportedException("PPTX OMML cannot export a script node with both pre-scripts and post-scripts.");
        }

        // In the pre-script form, each pre-script is optional. If only the presubscript is given,
        // the superscript slot is left unset rather than filled with an empty argument.
        if (hasPre)
        {
            return new PreSubSuper
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(scripts.Base, "scripts.base", openXmlPart, images, imageContext),
                SubArgument = BuildOptionalArgument<SubArgument>(scripts.Presubscript, openXmlPart, images, imageContext),
                SuperArgument = BuildOptionalArgument<SuperArgument>(scripts.Presuperscript, openXmlPart, images, imageContext)
            };
        }

        if (hasSub && hasSup)
        {
            return new OpenXmlMath.SubSuperscript
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(scripts.Base, "scripts.base", openXmlPart, images, imageContext),
                SubArgument = BuildRequiredArgument<SubArgument>(scripts.Subscript, "scripts.subscript", openXmlPart, images, imageContext),
                SuperArgument = BuildRequiredArgument<SuperArgument>(scripts.Superscript, "scripts.superscript", openXmlPart, images, imageContext)
            };
        }

        if (hasSub)
        {
            return new OpenXmlMath.Subscript
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(scripts.Base, "scripts.base", openXmlPart, images, imageContext),
                SubArgument = BuildRequiredArgument<SubArgument>(scripts.Subscript, "scripts.subscript", openXmlPart, images, imageContext)
            };
        }

        if (hasSup)
        {
            return new OpenXmlMath.Superscript
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(scripts.Base, "scripts.base", openXmlPart, images, imageContext),
                SuperArgument = BuildRequiredArgument<SuperArgument>(scripts.Superscript, "scripts.superscript", openXmlPart, images, imageContext)
            };
        }

        // Reached only when all four script slots are null, which would leave just a bare base.
        throw new NotSupportedException("Math scripts node must carry at least one script argument.");
    }

    /// <summary>
    /// Builds m:nary. The body is required, and the lower and upper limits become m:sub and m:sup
    /// only when they produce content.
    /// </summary>
    private static OpenXmlElement BuildNary(
        MathNary nary,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var element = new OpenXmlMath.Nary
        {
            Base = BuildRequiredArgument<OpenXmlMath.Base>(nary.Body, "nary.body", openXmlPart, images, imageContext)
        };

        var lowerLimit = BuildOptionalArgument<SubArgument>(nary.LowerLimit, openXmlPart, images, imageContext);
        if (lowerLimit is not null)
        {
            element.SubArgument = lowerLimit;
        }

        var upperLimit = BuildOptionalArgument<SuperArgument>(nary.UpperLimit, openXmlPart, images, imageContext);
        if (upperLimit is not null)
        {
            element.SuperArgument = upperLimit;
        }

        var properties = new NaryProperties();
        var hasContent = false;

        // The operator text goes into m:chr. If it is empty or null, no character is written.
        if (!string.IsNullOrEmpty(nary.Operator))
        {
            properties.AccentChar = new AccentChar
            {
                Val = nary.Operator
            };
            hasContent = true;
        }

        // Limit placement is written only when present and specified. For example, UnderOver
        // becomes "undOvr" and SubSup becomes "subSup".
        if (nary.HasLimitPlacement && nary.LimitPlacement != MathLimitPlacement.Unspecified)
        {
            properties.LimitLocation = new LimitLocation
            {
                Val = BuildEnumValue<LimitLocationValues>(MapLimitPlacement(nary.LimitPlacement))
            };
            hasContent = true;
        }

        // Both hide flags are written whenever they are present, so an explicit false is emitted
        // as "off".
        if (nary.HasHideSubscript)
        {
            properties.HideSubArgument = new HideSubArgument
            {
                Val = BuildBooleanValue(nary.HideSubscript)
            };
            hasContent = true;
        }

        if (nary.HasHideSuperscript)
        {
            properties.HideSuperArgument = new HideSuperArgument
            {
                Val = BuildBooleanValue(nary.HideSuperscript)
            };
            hasContent = true;
        }

        // m:naryPr is attached only if at least one property above was set.
        if (hasContent)
        {
            element.NaryProperties = properties;
        }

        return element;
    }

    /// <summary>
    /// Builds m:d with one m:e per item, in order. Every item must yield content or the export
    /// throws. An item list with no entries produces a delimiter with no m:e children.
    /// </summary>
    private static OpenXmlElement BuildDelimiter(
        MathDelimited delimited,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var element = new OpenXmlMath.Delimiter();
        foreach (var item in delimited.Items)
        {
            element.Append(BuildRequiredArgument<OpenXmlMath.Base>(item, "delimited.items", openXmlPart, images, imageContext));
        }

        var properties = new DelimiterProperties();
        var hasContent = false;

        // The begin, separator and end characters are each written only when present and
        // non-empty. An empty string leaves that character out instead of writing it as blank.
        if (delimited.HasBeginDelimiter && !string.IsNullOrEmpty(delimited.BeginDelimiter))
        {
            properties.BeginChar = new OpenXmlMath.BeginChar { Val = delimited.BeginDelimiter };
            hasContent = true;
        }

        if (delimited.HasSeparatorDelimiter && !string.IsNullOrEmpty(delimited.SeparatorDelimiter))
        {
            properties.SeparatorChar = new OpenXmlMath.SeparatorChar { Val = delimited.SeparatorDelimiter };
            hasContent = true;
        }

        if (delimited.HasEndDelimiter && !string.IsNullOrEmpty(delimited.EndDelimiter))
        {
            properties.EndChar = new OpenXmlMath.EndChar { Val = delimited.EndDelimiter };
            hasContent = true;
        }

        // Grow is written whenever it is present, as "on" or "off".
        if (delimited.HasGrow)
        {
            properties.GrowOperators = new OpenXmlMath.GrowOperators
            {
                Val = BuildBooleanValue(delimited.Grow)
            };
            hasContent = true;
        }

        // The shape string is passed through as OMML enum text without any mapping, so the source
        // value must already be in that form.
        if (delimited.HasShape && !string.IsNullOrEmpty(delimited.Shape))
        {
            properties.Shape = new OpenXmlMath.Shape
            {
                Val = BuildEnumValue<ShapeDelimiterValues>(delimited.Shape)
            };
            hasContent = true;
        }

        if (hasContent)
        {
            element.DelimiterProperties = properties;
        }

        return element;
    }

    /// <summary>
    /// Builds m:func. The function name and the argument are both required, and each throws with
    /// its own label when null or empty.
    /// </summary>
    private static OpenXmlElement BuildFunction(
        Bradavel.Coworker.Pptx.MathFunction function,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        return new OpenXmlMath.MathFunction
        {
            FunctionName = BuildRequiredArgument<FunctionName>(function.Name, "function.name", openXmlPart, images, imageContext),
            Base = BuildRequiredArgument<OpenXmlMath.Base>(function.Argument, "function.argument", openXmlPart, images, imageContext)
        };
    }

    /// <summary>
    /// Builds m:m. Column properties (m:mPr/m:mcs) are written only when columns or a column count
    /// are given. The rows follow, each row as m:mr with one m:e per cell.
    /// </summary>
    private static OpenXmlElement BuildMatrix(
        MathMatrix matrix,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var element = new OpenXmlMath.Matrix();

        if ((matrix.Columns is not null && matrix.Columns.Count > 0) || matrix.HasColumnCount)
        {
            var matrixProperties = new DocumentFormat.OpenXml.Math.MatrixProperties();
            var columns = new OpenXmlMath.MatrixColumns();

            // Each listed column becomes one m:mc. Its justification is written when specified,
            // and the column is left without m:mcPr when nothing applies to it.
            if (matrix.Columns is not null && matrix.Columns.Count > 0)
            {
                foreach (var column in matrix.Columns)
                {
                    var columnElement = new OpenXmlMath.MatrixColumn();
                    var columnProperties = new OpenXmlMath.MatrixColumnProperties();
                    var hasColumnProperties = false;

                    if (column.Justification != MathMatrixColumnJustification.Unspecified)
                    {
                        columnProperties.MatrixColumnJustification = new OpenXmlMath.MatrixColumnJustification
                        {
                            Val = BuildEnumValue<HorizontalAlignmentValues>(MapMatrixColumnJustification(column.Justification))
                        };
                        hasColumnProperties = true;
                    }

                    // In OMML, m:count says how many columns share an m:mc's properties. The count
                    // is attached only when exactly one column is listed, so that column's
                    // settings cover ColumnCount columns.
                    if (matrix.HasColumnCount && matrix.Columns.Count == 1)
                    {
                        columnProperties.MatrixColumnCount = new MatrixColumnCount
                        {
                            Val = unchecked((uint)matrix.ColumnCount)
                        };
                        hasColumnProperties = true;
                    }

                    if (hasColumnProperties)
                    {
                        columnElement.MatrixColumnProperties = columnProperties;
                    }

                    columns.Append(columnElement);
                }
            }
            else if (matrix.HasColumnCount)
            {
                var columnElement = new OpenXmlMath.MatrixColumn
                {
                    MatrixColumnProperties = new OpenXmlMath.MatrixColumnProperties
                    {
                        MatrixColumnCount = new MatrixColumnCount
                        {
                            Val = unchecked((uint)matrix.ColumnCount)
                        }
                    }
                };

                columns.Append(columnElement);
            }

            if (columns.ChildElements.Count > 0)
            {
                matrixProperties.MatrixColumns = columns;
                element.MatrixProperties = matrixProperties;
            }
        }

        // Each cell is required and must produce content. A row with no cells still adds an empty
        // m:mr.
        foreach (var row in matrix.Rows)
        {
            var rowElement = new OpenXmlMath.MatrixRow();
            foreach (var cell in row.Cells)
            {
                rowElement.Append(BuildRequiredArgument<OpenXmlMath.Base>(cell, "matrix.rows.cells", openXmlPart, images, imageContext));
            }

            element.Append(rowElement);
        }

        return element;
    }

    /// <summary>
    /// Builds an accent over or under the base. m:acc has no position setting, so accents at the
    /// bottom are written as m:groupChr with pos "bot" instead.
    /// </summary>
    private static OpenXmlElement BuildAccent(
        MathAccent accent,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        if (accent.Position == MathAccentPosition.Bottom)
        {
            var groupChar = new OpenXmlMath.GroupChar
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(accent.Base, "accent.base", openXmlPart, images, imageContext)
            };

            var groupCharProperties = new OpenXmlMath.GroupCharProperties();
            // An empty or null character leaves m:chr unset, leaving the character to the
            // consuming application's default.
            if (!string.IsNullOrEmpty(accent.Character))
            {
                groupCharProperties.AccentChar = new OpenXmlMath.AccentChar
                {
                    Val = accent.Character
                };
            }

            groupCharProperties.Position = new OpenXmlMath.Position
            {
                Val = BuildEnumValue<VerticalJustificationValues>("bot")
            };

            groupChar.GroupCharProperties = groupCharProperties;
            return groupChar;
        }

        // Every position other than Bottom, including unspecified values, produces m:acc.
        var element = new OpenXmlMath.Accent
        {
            Base = BuildRequiredArgument<OpenXmlMath.Base>(accent.Base, "accent.base", openXmlPart, images, imageContext)
        };

        if (!string.IsNullOrEmpty(accent.Character))
        {
            element.AccentProperties = new OpenXmlMath.AccentProperties
            {
                AccentChar = new OpenXmlMath.AccentChar
                {
                    Val = accent.Character
                }
            };
        }

        return element;
    }

    /// <summary>
    /// Builds m:bar with a required base. m:barPr is written only when a position is present.
    /// </summary>
    private static OpenXmlElement BuildBar(
        MathBar bar,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var element = new OpenXmlMath.Bar
        {
            Base = BuildRequiredArgument<OpenXmlMath.Base>(bar.Base, "bar.base", openXmlPart, images, imageContext)
        };

        if (bar.HasPosition)
        {
            element.BarProperties = new OpenXmlMath.BarProperties
            {
                Position = new OpenXmlMath.Position
                {
                    Val = BuildEnumValue<VerticalJustificationValues>(MapTopBottomPosition(bar.Position))
                }
            };
        }

        return element;
    }

    /// <summary>
    /// Builds a framed body. With no border or strike flags present, a plain m:box is used. If any
    /// flag is present, an m:borderBox is used carrying only those flags.
    /// </summary>
    private static OpenXmlElement BuildEnclosure(
        MathEnclosure enclosure,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        // Flags are checked by presence, not by value. An explicit false still selects m:borderBox
        // and is written as "off".
        var hasBorderFlags =
            enclosure.HasHideTop ||
            enclosure.HasHideBottom ||
            enclosure.HasHideLeft ||
            enclosure.HasHideRight ||
            enclosure.HasStrikeHorizontal ||
            enclosure.HasStrikeVertical ||
            enclosure.HasStrikeTopLeftToBottomRight ||
            enclosure.HasStrikeBottomLeftToTopRight;

        // For example, an enclosure with no flags at all becomes m:box with just its m:e.
        if (!hasBorderFlags)
        {
            return new OpenXmlMath.Box
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(enclosure.Body, "enclosure.body", openXmlPart, images, imageContext)
            };
        }

        var borderBox = new OpenXmlMath.BorderBox
        {
            Base = BuildRequiredArgument<OpenXmlMath.Base>(enclosure.Body, "enclosure.body", openXmlPart, images, imageContext)
        };

        var properties = new OpenXmlMath.BorderBoxProperties();

        // Each border or strike flag is copied independently. For example, only
        // HasStrikeHorizontal set gives an m:borderBoxPr holding just m:strikeH.
        if (enclosure.HasHideTop)
        {
            properties.HideTop = new OpenXmlMath.HideTop { Val = BuildBooleanValue(enclosure.HideTop) };
        }

        if (enclosure.HasHideBottom)
        {
            properties.HideBottom = new OpenXmlMath.HideBottom { Val = BuildBooleanValue(enclosure.HideBottom) };
        }

        if (enclosure.HasHideLeft)
        {
            properties.HideLeft = new HideLeft { Val = BuildBooleanValue(enclosure.HideLeft) };
        }

        if (enclosure.HasHideRight)
        {
            properties.HideRight = new HideRight { Val = BuildBooleanValue(enclosure.HideRight) };
        }

        if (enclosure.HasStrikeHorizontal)
        {
            properties.StrikeHorizontal = new StrikeHorizontal { Val = BuildBooleanValue(enclosure.StrikeHorizontal) };
        }

        if (enclosure.HasStrikeVertical)
        {
            properties.StrikeVertical = new StrikeVertical { Val = BuildBooleanValue(enclosure.StrikeVertical) };
        }

        if (enclosure.HasStrikeTopLeftToBottomRight)
        {
            properties.StrikeTopLeftToBottomRight = new StrikeTopLeftToBottomRight { Val = BuildBooleanValue(enclosure.StrikeTopLeftToBottomRight) };
        }

        if (enclosure.HasStrikeBottomLeftToTopRight)
        {
            properties.StrikeBottomLeftToTopRight = new StrikeBottomLeftToTopRight { Val = BuildBooleanValue(enclosure.StrikeBottomLeftToTopRight) };
        }

        borderBox.BorderBoxProperties = properties;
        return borderBox;
    }

    /// <summary>
    /// Chooses m:limLow or m:limUpp from the kind. Both the base and the limit are required. An
    /// unset or unknown kind throws.
    /// </summary>
    private static OpenXmlElement BuildLimit(
        MathLimit limit,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        return limit.Kind switch
        {
            MathLimitKind.Lower => new OpenXmlMath.LimitLower
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(limit.Base, "limit.base", openXmlPart, images, imageContext),
                Limit = BuildRequiredArgument<DocumentFormat.OpenXml.Math.Limit>(limit.Limit, "limit.limit", openXmlPart, images, imageContext)
            },
            MathLimitKind.Upper => new OpenXmlMath.LimitUpper
            {
                Base = BuildRequiredArgument<OpenXmlMath.Base>(limit.Base, "limit.base", openXmlPart, images, imageContext),
                Limit = BuildRequiredArgument<DocumentFormat.OpenXml.Math.Limit>(limit.Limit, "limit.limit", openXmlPart, images, imageContext)
            },
            _ => throw new NotSupportedException("Math limit kind is required for PPTX export.")
        };
    }

    /// <summary>
    /// Builds m:phant with a required body. The show and zero-size flags are each written when
    /// present, as "on" or "off", and m:phantPr is attached only if any flag was present.
    /// </summary>
    private static OpenXmlElement BuildPhantom(
        MathPhantom phantom,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        var element = new OpenXmlMath.Phantom
        {
            Base = BuildRequiredArgument<OpenXmlMath.Base>(phantom.Body, "phantom.body", openXmlPart, images, imageContext)
        };

        var properties = new OpenXmlMath.PhantomProperties();
        var hasContent = false;

        if (phantom.HasShow)
        {
            properties.ShowPhantom = new OpenXmlMath.ShowPhantom { Val = BuildBooleanValue(phantom.Show) };
            hasContent = true;
        }

        if (phantom.HasZeroWidth)
        {
            properties.ZeroWidth = new OpenXmlMath.ZeroWidth { Val = BuildBooleanValue(phantom.ZeroWidth) };
            hasContent = true;
        }

        if (phantom.HasZeroAscent)
        {
            properties.ZeroAscent = new OpenXmlMath.ZeroAscent { Val = BuildBooleanValue(phantom.ZeroAscent) };
            hasContent = true;
        }

        if (phantom.HasZeroDescent)
        {
            properties.ZeroDescent = new OpenXmlMath.ZeroDescent { Val = BuildBooleanValue(phantom.ZeroDescent) };
            hasContent = true;
        }

        if (hasContent)
        {
            element.PhantomProperties = properties;
        }

        return element;
    }

    /// <summary>
    /// Builds m:eqArr with one m:e per row. Each row must yield content, and an empty row list
    /// gives an array with no rows.
    /// </summary>
    private static OpenXmlElement BuildEquationArray(
        MathEquationArray equationArray,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
    {
        // This justification field has no OMML counterpart here, so setting it throws rather than
        // being ignored.
        if (equationArray.HasJustification)
        {
            throw new NotSupportedException("MathEquationArray.justification is not currently representable in OMML export.");
        }

        var element = new OpenXmlMath.EquationArray();
        foreach (var row in equationArray.Rows)
        {
            element.Append(BuildRequiredArgument<OpenXmlMath.Base>(row, "equation_array.rows", openXmlPart, images, imageContext));
        }

        // The base justification string is written directly as OMML enum text, and only when it is
        // present and non-empty.
        if (equationArray.HasBaseJustification && !string.IsNullOrEmpty(equationArray.BaseJustification))
        {
            element.EquationArrayProperties = new OpenXmlMath.EquationArrayProperties
            {
                BaseJustification = new BaseJustification
                {
                    Val = BuildEnumValue<VerticalAlignmentValues>(equationArray.BaseJustification)
                }
            };
        }

        return element;
    }

    /// <summary>
    /// Like BuildOptionalArgument, but a null node or one that produces no content throws, with the
    /// label in the message. For example, a missing denominator gives "PPTX math export requires
    /// fraction.denominator."
    /// </summary>
    private static TArgument BuildRequiredArgument<TArgument>(
        MathNode? node,
        string label,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
        where TArgument : OfficeMathArgumentType, new()
    {
        var argument = BuildOptionalArgument<TArgument>(node, openXmlPart, images, imageContext);
        if (argument is null)
        {
            throw new NotSupportedException($"PPTX math export requires {label}.");
        }

        return argument;
    }

    /// <summary>
    /// Creates an empty argument element of the requested OMML type (for example m:num or m:e) and
    /// fills it recursively through AppendMathNodeContents. It returns null when the node is null
    /// or yields no children, such as an empty sequence, so callers can omit the slot.
    /// </summary>
    private static TArgument? BuildOptionalArgument<TArgument>(
        MathNode? node,
        OpenXmlPart openXmlPart,
        IList<Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageContext)
        where TArgument : OfficeMathArgumentType, new()
    {
        if (node is null)
        {
            return null;
        }

        var argument = new TArgument();
        AppendMathNodeContents(argument, node, openXmlPart, images, imageContext);
        return argument.ChildElements.Count > 0 ? argument : null;
    }

    /// <summary>
    /// Sets the enum through its XML text rather than an enum member, which is why the mappers
    /// below return OMML tokens such as "undOvr".
    /// </summary>
    private static EnumValue<T> BuildEnumValue<T>(string value)
        where T : struct, IEnumValue, IEnumValueFactory<T>
    {
        return new EnumValue<T>
        {
            InnerText = value
        };
    }

    /// <summary>
    /// OMML on/off attributes take "on" or "off". Every boolean flag in this converter is written
    /// through here.
    /// </summary>
    private static EnumValue<BooleanValues> BuildBooleanValue(bool value)
    {
        return BuildEnumValue<BooleanValues>(value ? "on" : "off");
    }

    /// <summary>
    /// An empty string returns false before any indexing. Otherwise only the first and last
    /// characters are tested, so inner spaces alone do not trigger preserve.
    /// </summary>
    private static bool NeedsPreserveSpace(string value)
    {
        return !string.IsNullOrEmpty(value) &&
               (char.IsWhiteSpace(value[0]) || char.IsWhiteSpace(value[^1]));
    }

    /// <summary>
    /// Maps paragraph justification to OMML tokens. Unspecified and unknown values throw, which is
    /// why the caller filters out Unspecified first.
    /// </summary>
    private static string MapMathJustification(MathJustification value)
    {
        return value switch
        {
            MathJustification.Left => "left",
            MathJustification.Center => "center",
            MathJustification.Right => "right",
            MathJustification.CenterGroup => "centerGroup",
            _ => throw new NotSupportedException($"Unsupported math justification '{value}'.")
        };
    }

    /// <summary>
    /// Maps fraction kinds to their OMML type tokens. Any value not listed throws.
    /// </summary>
    private static string MapFractionKind(MathFractionKind value)
    {
        return value switch
        {
            MathFractionKind.Bar => "bar",
            MathFractionKind.Skewed => "skw",
            MathFractionKind.Linear => "lin",
            MathFractionKind.NoBar => "noBar",
            _ => throw new NotSupportedException($"Unsupported fraction kind '{value}'.")
        };
    }

    /// <summary>
    /// Maps n-ary limit placement to OMML tokens. Unspecified is excluded by the caller, and any
    /// other unlisted value throws.
    /// </summary>
    private static string MapLimitPlacement(MathLimitPlacement value)
    {
        return value switch
        {
            MathLimitPlacement.SubSup => "subSup",
            MathLimitPlacement.UnderOver => "undOvr",
            _ => throw new NotSupportedException($"Unsupported limit placement '{value}'.")
        };
    }

    /// <summary>
    /// Maps column alignment to OMML tokens. The caller skips Unspecified, and other unlisted
    /// values throw.
    /// </summary>
    private static string MapMatrixColumnJustification(MathMatrixColumnJustification value)
    {
        return value switch
        {
            MathMatrixColumnJustification.Left => "left",
            MathMatrixColumnJustification.Center => "center",
            MathMatrixColumnJustification.Right => "right",
            _ => throw new NotSupportedException($"Unsupported matrix column justification '{value}'.")
        };
    }

    /// <summary>
    /// Maps a bar position to "top" or "bot", the same token BuildAccent writes for bottom accents.
    /// Any other value throws.
    /// </summary>
    private static string MapTopBottomPosition(MathBarPosition value)
    {
        return value switch
        {
            MathBarPosition.Top => "top",
            MathBarPosition.Bottom => "bot",
            _ => throw new NotSupportedException($"Unsupported math bar position '{value}'.")
        };
    }

    /// <summary>
    /// Splits a variant into an m:scr value and an m:sty value, where either can be null. For
    /// example, Normal gives only sty "p", while BoldScript gives both script "script" and style
    /// "b". Unlisted variants throw.
    /// </summary>
    private static (string? Script, string? Style) MapMathVariant(MathVariant value)
    {
        return value switch
        {
            MathVariant.Normal => (null, "p"),
            MathVariant.Bold => (null, "b"),
            MathVariant.Italic => (null, "i"),
            MathVariant.BoldItalic => (null, "bi"),
            MathVariant.Script => ("script", null),
            MathVariant.BoldScript => ("script", "b"),
            MathVariant.Fraktur => ("fraktur", null),
            MathVariant.DoubleStruck => ("double-struck", null),
            MathVariant.SansSerif => ("sans-serif", null),
            MathVariant.BoldSansSerif => ("sans-serif", "b"),
            MathVariant.SansSerifItalic => ("sans-serif", "i"),
            MathVariant.SansSerifBoldItalic => ("sans-serif", "bi"),
            MathVariant.Monospace => ("monospace", null),
            _ => throw new NotSupportedException($"Unsupported math variant '{value}'.")
        };
    }
}
