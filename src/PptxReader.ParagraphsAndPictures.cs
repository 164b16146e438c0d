/*
 * Converts DrawingML paragraph and picture markup from a PowerPoint package into protobuf message
 * objects. Paragraph conversion walks each paragraph's children in document order, turning runs,
 * fields and breaks into text runs and math into inline nodes. A shared helper fills a TextStyle
 * from run properties and reports whether it set anything. Picture conversion builds an Element in
 * a fixed sequence where later steps read or override what earlier ones set, notably the element
 * type and the line reference. Hyperlinks and embedded video are resolved through relationships
 * only when the owning part passed in is a slide part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Google.Protobuf;
using Bradavel.Coworker.Pptx;
using PowerPointA = DocumentFormat.OpenXml.Drawing;
using PowerPointP = DocumentFormat.OpenXml.Presentation;

/// <summary>
/// Provides methods to read pptx file.
/// </summary>
public partial class PptxReader
{
    /// <summary>
    /// Converts paragraphs in order, each into a Paragraph whose Runs and InlineNodes lists share
    /// the same TextRun objects. Returns null both for a null input and for an input that yields no
    /// paragraphs, so callers never receive an empty list.
    /// </summary>
    public static List<Paragraph> ParseParagraphs(IEnumerable<PowerPointA.Paragraph> openXmlParagraphs, OpenXmlPart? openXmlPart = null)
    {
        if (openXmlParagraphs == null)
        {
            return null;
        }

        var protoParagraphs = new List<Paragraph>();

        foreach (var openxmlParagraph in openXmlParagraphs)
        {
            var proto = new Paragraph();

            var openXmlParaProperties = openxmlParagraph.ParagraphProperties;

            // Level is copied only when the attribute is present, so absent levels stay at the
            // proto default instead of being written as zero explicitly.
            if (openXmlParaProperties?.Level?.Value is int level)
            {
                proto.Level = level;
            }

            var paraStyle = ExtractParagraphStyle(openXmlParaProperties);
            if (paraStyle != null)
            {
                proto.ParagraphStyle = paraStyle;
            }

            var openXmlParaAlignment = openXmlParaProperties?.Alignment?.Value;
            var openXmlParaDefaultRunProps = openXmlParaProperties?.GetFirstChild<PowerPointA.DefaultRunProperties>();
            // Falls back to an empty TextStyle when there are no default run properties so the
            // alignment below still has somewhere to go. This means every paragraph gets a
            // non-null TextStyle, even one with nothing set.
            var protoParaDefaultTextStyle = DefaultRunPropertiesToTextStyle(openXmlParaDefaultRunProps, openXmlPart) ?? new TextStyle();
            if (openXmlParaAlignment != null)
            {
                protoParaDefaultTextStyle.Alignment = AlignmentToAlignmentType(openXmlParaAlignment);
            }
            proto.TextStyle = protoParaDefaultTextStyle;

            // The end-of-paragraph style is stored whenever the element exists, even if it carries
            // no attributes, because the helper's "anything set" result is ignored here.
            var endRunProps = openxmlParagraph.GetFirstChild<PowerPointA.EndParagraphRunProperties>();
            if (endRunProps != null)
            {
                var protoEndStyle = new TextStyle();
                PopulateTextStyleFromRunProperties(protoEndStyle, endRunProps, openXmlPart);
                proto.EndParagraphTextStyle = protoEndStyle;
            }

            var protoRuns = new List<TextRun>();
            var protoNodes = new List<InlineNode>();

            // Children are visited in document order, and unrecognised element types fall through
            // the switch and are dropped.
            foreach (var child in openxmlParagraph.ChildElements)
            {
                switch (child)
                {
                    case PowerPointA.Run openXmlRun:
                        var protoRun = ParseTextRun(openXmlRun.Text?.Text, openXmlRun.RunProperties, openXmlPart);
                        if (protoRun == null) 
                        {
                            // Because this sits in a switch inside the foreach, continue skips to
                            // the next child; a run with no text element produces neither a run
                            // nor an inline node.
                            continue;
                        }
                        protoRuns.Add(protoRun);
                        protoNodes.Add(new InlineNode { TextRun = protoRun });
                        break;

                    case PowerPointA.Field openXmlField:
                        var protoField = ParseTextRun(openXmlField.Text?.Text, openXmlField.RunProperties, openXmlPart);
                        if (protoField == null)
                        {
                            continue;
                        }

                        // Field id and type are copied only when non-empty, so a field without
                        // them is indistinguishable from an ordinary run apart from its position.
                        if (!string.IsNullOrEmpty(openXmlField.Id?.Value))
                        {
                            protoField.Id = openXmlField.Id.Value;
                        }
                        if (!string.IsNullOrEmpty(openXmlField.Type?.Value))
                        {
                            protoField.FieldType = openXmlField.Type.Value;
                        }

                        protoRuns.Add(protoField);
                        protoNodes.Add(new InlineNode { TextRun = protoField });
                        break;

                    // A line break becomes a style-less run containing a single newline, so
                    // concatenating run texts reproduces the visual line breaks.
                    case PowerPointA.Break:
                        var protoBreak = new TextRun { Text = "\n" };
                        protoRuns.Add(protoBreak);
                        protoNodes.Add(new InlineNode { TextRun = protoBreak });
                        break;

                    // Math goes only into InlineNodes, not Runs, so consumers that read Runs alone
                    // will not see the equation; a null parse result is dropped silently.
                    case DocumentFormat.OpenXml.Office2010.Drawing.TextMath openXmlMath:
                        var protoMath = ParseTextMath(openXmlMath, openXmlPart);
                        if (protoMath != null)
                        {
                            protoNodes.Add(new InlineNode { Math = protoMath });
                        }
                        break;
                }
            }

            proto.Runs.AddRange(protoRuns);
            proto.InlineNodes.AddRange(protoNodes);

            protoParagraphs.Add(proto);
        }
        return protoParagraphs.Count > 0 ? protoParagraphs : null;
    }

    /// <summary>
    /// Builds one TextRun from text plus optional run properties. A null text returns null, but an
    /// empty string still yields a run. TextStyle stays null when the properties set nothing, so an
    /// unstyled run carries no empty style object.
    /// </summary>
    private static TextRun ParseTextRun(string text, PowerPointA.TextCharacterPropertiesType? openXmlRunProperties, OpenXmlPart? openXmlPart)
    {
        if (text == null)
        {
            return null;
        }

        var hyperLinkOnClick = openXmlRunProperties?.GetFirstChild<PowerPointA.HyperlinkOnClick>();
        Hyperlink protoWebHyperlink = null;
        // Hyperlink ids are relationship ids, which can only be resolved against the slide part's
        // relationship list; for any other part type, or an id with no matching relationship, the
        // run has no hyperlink.
        if (hyperLinkOnClick != null && openXmlPart is SlidePart slidePart)
        {
            var openXmlHyperLinkRelation = slidePart.HyperlinkRelationships.FirstOrDefault(hr => hr.Id == hyperLinkOnClick.Id);
            if (openXmlHyperLinkRelation != null)
            {
                protoWebHyperlink = new Hyperlink { Uri = openXmlHyperLinkRelation.Uri.ToString(), IsExternal = openXmlHyperLinkRelation.IsExternal };
            }
        }

        var protoRunStyle = new TextStyle();
        var hasAnyStyle = PopulateTextStyleFromRunProperties(protoRunStyle, openXmlRunProperties, openXmlPart);

        return new TextRun
        {
            Text = text,
            TextStyle = hasAnyStyle ? protoRunStyle : null,
            Hyperlink = protoWebHyperlink
        };
    }

    /// <summary>
    /// Unlike ParseTextRun, this returns a TextStyle whenever the input is non-null, even if no
    /// property was recognised; only a null input yields null.
    /// </summary>
    public static TextStyle DefaultRunPropertiesToTextStyle(PowerPointA.DefaultRunProperties defaultRunProperties, OpenXmlPart? openXmlPart = null)
    {
        if (defaultRunProperties == null)
        {
            return null;
        }

        var proto = new TextStyle();
        PopulateTextStyleFromRunProperties(proto, defaultRunProperties, openXmlPart);
        return proto;
    }

    /// <summary>
    /// Copies each recognised run attribute or child into the given style and returns true if at
    /// least one was set. Nothing is cleared, so fields already on the style survive unless
    /// overwritten. Numeric values such as size, spacing, baseline and kerning are stored as the
    /// raw markup integers without unit conversion.
    /// </summary>
    private static bool PopulateTextStyleFromRunProperties(TextStyle proto, PowerPointA.TextCharacterPropertiesType openXmlProperties, OpenXmlPart? openXmlPart = null)
    {
        if (proto == null || openXmlProperties == null)
        {
            // A null style or null properties returns false, which is what lets ParseTextRun drop
            // the style for runs without properties.
            return false;
        }

        bool hasAnyStyle = false;

        var protoFill = ToProtoFill(openXmlProperties, openXmlPart);
        if (protoFill != null)
        {
            proto.Fill = protoFill;
            hasAnyStyle = true;
        }

        var openXmlHighlight = openXmlProperties.GetFirstChild<PowerPointA.Highlight>();
        var protoHighlight = ToProtoColor(openXmlHighlight);
        if (protoHighlight != null)
        {
            proto.Highlight = protoHighlight;
            hasAnyStyle = true;
        }

        var openXmlOutline = openXmlProperties.GetFirstChild<PowerPointA.Outline>();
        var outlineResult = ParseOutline(openXmlOutline, openXmlPart);
        var protoLine = outlineResult.Line;
        bool outlineNoFill = outlineResult.NoFill;
        // An outline counts as present when it parsed to a line or explicitly said no fill. The
        // no-fill case without a parsed line is stored as a Line whose fill type is Unspecified,
        // keeping it distinguishable from "no outline at all".
        if (protoLine != null || outlineNoFill)
        {
            proto.Outline = protoLine ?? new Line { Fill = new Fill { Type = FillType.Unspecified } };
            hasAnyStyle = true;
        }

        var openXmlEffectList = openXmlProperties.GetFirstChild<PowerPointA.EffectList>();
        var protoShadow = ToProtoTextShadow(openXmlEffectList?.OuterShadow);
        if (protoShadow != null)
        {
            proto.Shadow = protoShadow;
            hasAnyStyle = true;
        }

        if (openXmlProperties.Bold != null)
        {
            proto.Bold = openXmlProperties.Bold.Value;
            hasAnyStyle = true;
        }

        if (openXmlProperties.Italic != null)
        {
            proto.Italic = openXmlProperties.Italic.Value;
            hasAnyStyle = true;
        }

        var underline = openXmlProperties.Underline;
        if (underline != null)
        {
            // The underline value is stored as its string form rather than mapped to an enum, and
            // the property is marked as set even if that string is empty.
            proto.Underline = underline.ToString() ?? string.Empty;
            hasAnyStyle = true;
        }

        if (openXmlProperties.FontSize?.Value is int fontSize)
        {
            proto.FontSize = fontSize;
            hasAnyStyle = true;
        }

        if (openXmlProperties.Spacing?.Value is int spacing)
        {
            proto.CharacterSpacing = spacing;
            hasAnyStyle = true;
        }

        if (openXmlProperties.Baseline?.Value is int baseline)
        {
            proto.Baseline = baseline;
            hasAnyStyle = true;
        }

        if (openXmlProperties.Kerning?.Value is int kerning)
        {
            proto.KerningMinimumFontSize = kerning;
            hasAnyStyle = true;
        }

        // Capitalisation is only marked as set when the value maps to a known proto value; any
        // other value is ignored without affecting hasAnyStyle.
        if (openXmlProperties.Capital?.Value is PowerPointA.TextCapsValues capital)
        {
            var protoCap = TextCapsValuesToProto(capital);
            if (protoCap != null)
            {
                proto.Capitalization = protoCap.Value;
                hasAnyStyle = true;
            }
        }

        // Only the Latin typeface is read; other script typefaces in the run properties are not
        // consulted, and an empty or whitespace-free empty typeface is ignored.
        var latinTypeface = openXmlProperties.GetFirstChild<PowerPointA.LatinFont>()?.Typeface?.Value;
        if (!string.IsNullOrEmpty(latinTypeface))
        {
            proto.Typeface = latinTypeface;
            hasAnyStyle = true;
        }
        return hasAnyStyle;
    }

    /// <summary>
    /// Maps the three known caps values; anything else returns null, which callers treat as "leave
    /// unset".
    /// </summary>
    private static TextCapitalization? TextCapsValuesToProto(PowerPointA.TextCapsValues capsValue)
    {
        if (capsValue == PowerPointA.TextCapsValues.None)
        {
            return TextCapitalization.None;
        }
        else if (capsValue == PowerPointA.TextCapsValues.Small)
        {
            return TextCapitalization.Small;
        }
        else if (capsValue == PowerPointA.TextCapsValues.All)
        {
            return TextCapitalization.All;
        }
        return null;
    }

    /// <summary>
    /// Builds a text shadow from an outer shadow element, copying each attribute only when present
    /// so absent ones keep proto defaults. Returns null only for a null element, so an
    /// attribute-less shadow still yields an empty shadow.
    /// </summary>
    private static TextShadowEffect ToProtoTextShadow(PowerPointA.OuterShadow openXmlShadow)
    {
        if (openXmlShadow == null)
        {
            return null;
        }

        var proto = new TextShadowEffect();

        var protoColor = ToProtoColor(openXmlShadow);
        if (protoColor != null)
        {
            proto.Color = protoColor;
        }

        // Blur radius and distance arrive as 64-bit values and are narrowed to int to fit the
        // proto fields.
        if (openXmlShadow.BlurRadius?.Value is long blurRadius)
        {
            proto.BlurRadius = (int)blurRadius;
        }

        if (openXmlShadow.Distance?.Value is long distance)
        {
            proto.Distance = (int)distance;
        }

        if (openXmlShadow.Direction?.Value is int direction)
        {
            proto.Direction = direction;
        }

        if (openXmlShadow.Alignment?.Value is PowerPointA.RectangleAlignmentValues alignment)
        {
            proto.AlignmentType = RectangleAlignmentMapper.MapFromSdk(alignment);
        }

        if (openXmlShadow.RotateWithShape?.Value is bool rotateWithShape)
        {
            proto.RotateWithShape = rotateWithShape;
        }

        return proto;
    }

    /// <summary>
    /// Parses an OpenXML picture element into the protobuf 
    /// <see cref="Element"/> model: name, bounding box, fill, style
    /// references, line, 3D settings and effects, plus picture-specific
    /// pieces like <see cref="VideoElement"/> and the image mask.
    /// </summary>
    public static Element ParsePicture(PowerPointP.Picture openXmlPicture, OpenXmlPart openXmlPart)
    {
        var proto = new Element();

        // The name, hidden flag and bounding box come first; each is set only when the source
        // provides it.
        var nonVisualPicProps = openXmlPicture.NonVisualPictureProperties;
        string shapeName = nonVisualPicProps?.NonVisualDrawingProperties?.Name?.Value;
        var openXmlShapeProps = openXmlPicture.ShapeProperties;
        var boundingBox = ParseBoundingBox(openXmlShapeProps?.Transform2D);

        if (shapeName != null)
        {
            proto.Name = shapeName;
        }
        ApplyHiddenProperty(proto, nonVisualPicProps?.NonVisualDrawingProperties);

        if (boundingBox != null)
        {
            proto.Bbox = boundingBox;
        }

        // Pictures always have a blip fill
        var blipFill = ParseBlipFill(openXmlPicture.BlipFill, openXmlPart);

        proto.Fill = blipFill;

        var nonVisualAppProps = openXmlPicture.NonVisualPictureProperties?.ApplicationNonVisualDrawingProperties;

        var openXmlShapeStyle = openXmlPicture.ShapeStyle;
        // Style references must be applied before the outline is parsed further down, because a
        // no-fill outline there clears the line reference set here.
        ApplyStyleReferences(proto, openXmlShapeStyle);

        // Picture type
        var videoFromFile = nonVisualAppProps?.GetFirstChild<PowerPointA.VideoFromFile>();
        // Video detection runs before the image-reference step so that step can see VideoReference
        // and keep it. The whole video part is copied into memory and embedded as bytes.
        if (videoFromFile != null)
        {
            proto.Type = ElementType.VideoReference;
            var videoRelationshipId = videoFromFile.Link?.Value;
            if (videoRelationshipId != null)
            {
                if (openXmlPart is SlidePart slidePart)
                {
                    if (slidePart.GetReferenceRelationship(videoRelationshipId) is VideoReferenceRelationship r)
                    {
                        // The null-forgiving operator asserts the relationship always has a data
                        // part; no check guards it.
                        var dataPart = r.DataPart!;
                        using (var sourceStream = dataPart.GetStream())
                        using (var memoryStream = new MemoryStream())
                        {
                            sourceStream.CopyTo(memoryStream);
                            proto.Video = new VideoElement
                            {
                                ContentType = dataPart.ContentType,
                                Data = ByteString.CopyFrom(memoryStream.ToArray())
                            };
                        }
                    }
                }
            }
        }

        if ( openXmlPart != null )
        {
            // A picture with a resolvable blip embed id becomes an ImageReference unless it was
            // already marked as video, in which case it keeps VideoReference and still gains the
            // image reference (the poster image). The reference id is the target part's URI, or an
            // empty string when the lookup yields null.
            var embedId = ResolveBlipEmbedId(openXmlPicture.BlipFill?.Blip);
            if (embedId != null)
            {
                var referencedPart = openXmlPart.GetPartById(embedId);
                proto.Type = proto.Type == ElementType.VideoReference ? ElementType.VideoReference : ElementType.ImageReference;
                proto.ImageReference = new ImageReference { Id = referencedPart?.Uri.ToString() ?? "" };
            }
        }
        

        var shapeOutline = openXmlShapeProps?.GetFirstChild<PowerPointA.Outline>();
        var shapeOutlineResult = ParseOutline(shapeOutline, openXmlPart);
        var protoPicLine = shapeOutlineResult.Line;
        bool shapeOutlineNoFill = shapeOutlineResult.NoFill;
        // A parsed outline replaces the line, and an explicit no-fill outline removes any line
        // reference from the shape style. Both can happen together.
        if (protoPicLine != null)
        {
            proto.Line = protoPicLine;
        }
        if (shapeOutlineNoFill)
        {
            proto.LineReference = null;
        }

        var protoScene3D = ParseScene3D(openXmlShapeProps?.GetFirstChild<PowerPointA.Scene3DType>());
        if (protoScene3D != null)
        {
            proto.Scene3D = protoScene3D;
        }

        var protoShape3D = ParseShape3D(openXmlShapeProps?.GetFirstChild<PowerPointA.Shape3DType>());
        if (protoShape3D != null)
        {
            proto.Shape3D = protoShape3D;
        }

        // Effects from an effect list and from an effect DAG are appended to the same collection,
        // list effects first.
        var protoEffectList = ParseEffectList(openXmlShapeProps?.GetFirstChild<PowerPointA.EffectList>());
        if (protoEffectList != null)
        {
            proto.Effects.AddRange(protoEffectList);
        }
        var protoEffectDag = ParseEffectDag(openXmlShapeProps?.GetFirstChild<PowerPointA.EffectDag>());
        if (protoEffectDag != null)
        {
            proto.Effects.AddRange(protoEffectDag);
        }

        var imageMask = ParseImageMask(openXmlShapeProps);
        if (imageMask != null)
        {
            proto.ImageMask = imageMask;
        }

        // This flag is true for any preset geometry including a plain rectangle, whereas the image
        // mask above is null for a bare rectangle, so the two can disagree.
        proto.PictureHasPresetGeometry = openXmlShapeProps?.GetFirstChild<PowerPointA.PresetGeometry>() != null;

        var ph = nonVisualAppProps?.PlaceholderShape;
        if (ph != null)
        {
            // A placeholder without an index is recorded as index 0, so a missing index cannot be
            // told apart from an explicit 0.
            uint placeholderIndex = ph.Index?.Value ?? 0u;
            var phType = ph.Type?.ToString();
            if (phType != null)
            {
                proto.PlaceholderType = phType;
            }
            proto.PlaceholderIndex = (int)placeholderIndex;

            // If we didn't already flag this as a reference above (e.g. ImageReference),
            // mark it as a placeholder.
            if (proto.Type == ElementType.Unspecified)
            {
                // Only pictures not already typed as image or video references take their type
                // from the placeholder; for example, an image placeholder holding an embedded
                // picture stays ImageReference.
                proto.Type = PlaceholderTypeToElementType(phType);
            }

            // The custom-prompt flag is copied only when the attribute is present, leaving the
            // proto default otherwise.
            if (ph.HasCustomPrompt?.HasValue ?? false)
            {
                proto.PlaceholderHasCustomPrompt = ph.HasCustomPrompt.Value;
            }
        }

        return proto;
    }

    /// <summary>
    /// Reads the optional preset geometry embedded as <c>&lt;a:prstGeom&gt;</c>
    /// inside a Picture's <c>&lt;p:spPr&gt;</c>. Returns <c>null</c> when there
    /// is no preset geometry, or when the picture is a plain rectangle with no
    /// adjustment list.
    /// </summary>
    private static ImageMask? ParseImageMask(PowerPointP.ShapeProperties openXmlShapeProps)
    {
        if (openXmlShapeProps == null)
        {
            return null;
        }
        var prstGeom = openXmlShapeProps.GetFirstChild<PowerPointA.PresetGeometry>();
        if (prstGeom == null)
        {
            return null;
        }

        // The preset name is compared case-insensitively against "rect"; a blank name is treated
        // like a rectangle.
        string presetName = prstGeom.Preset?.InnerText;
        bool hasNonRectPreset = !string.IsNullOrWhiteSpace(presetName) && !presetName.Equals("rect", StringComparison.OrdinalIgnoreCase);

        var imageMask = new ImageMask();
        if (hasNonRectPreset && presetName != null)
        {
            imageMask.Geometry = presetName;
        }

        // Adjustment guides are kept even for a rectangle, so a rect preset with guides still
        // yields a mask with no geometry set. Missing guide names or formulas become empty
        // strings.
        var adjustValueList = prstGeom.AdjustValueList;
        if (adjustValueList != null)
        {
            foreach (var gd in adjustValueList.Elements<PowerPointA.ShapeGuide>())
            {
                var adjust = new AvLst
                {
                    Name = gd.Name?.Value ?? "",
                    Formula = gd.Formula?.Value ?? ""
                };
                imageMask.AdjustmentList.Add(adjust);
            }
        }

        // Worked cases: rect with no guides returns null; rect with one guide returns a mask with
        // one adjustment and no geometry; "ellipse" with no guides returns a mask whose geometry
        // is "ellipse".
        if (!hasNonRectPreset && imageMask.AdjustmentList.Count == 0)
        {
            return null;
        }

        return imageMask;
    }
    /// <summary>
    /// Populates the four <c>*_reference</c> fields on an <see cref="Element"/>
    /// proto from the corresponding child references of an
    /// <c>&lt;p:style&gt;</c> element. Each child reference is independently
    /// optional.
    /// </summary>
    internal static void ApplyStyleReferences(Element proto, DocumentFormat.OpenXml.OpenXmlElement? openXmlShapeStyle)
    {
        // A null style element makes every lookup null, so nothing is changed. Existing references
        // are never cleared here, only overwritten when the child exists.
        var protoLineRef = ToProtoStyleReference(openXmlShapeStyle?.GetFirstChild<PowerPointA.LineReference>());
        if (protoLineRef != null)
        {
            proto.LineReference = protoLineRef;
        }
        var protoFillRef = ToProtoStyleReference(openXmlShapeStyle?.GetFirstChild<PowerPointA.FillReference>());
        if (protoFillRef != null)
        {
            proto.FillReference = protoFillRef;
        }
        var protoEffectRef = ToProtoStyleReference(openXmlShapeStyle?.GetFirstChild<PowerPointA.EffectReference>());
        if (protoEffectRef != null)
        {
            proto.EffectReference = protoEffectRef;
        }
        var protoFontRef = ToProtoStyleReference(openXmlShapeStyle?.GetFirstChild<PowerPointA.FontReference>());
        if (protoFontRef != null)
        {
            proto.FontReference = protoFontRef;
        }
    }

    /// <summary>
    /// Shared by the line, fill and effect references. The index is stored as its string form, and
    /// the colour comes from the reference's colour child when one converts.
    /// </summary>
    private static StyleReference? ToProtoStyleReference(PowerPointA.StyleMatrixReferenceType openXmlReference)
    {
        if (openXmlReference == null)
        {
            return null;
        }

        var proto = new StyleReference();

        if (openXmlReference.Index != null)
        {
            proto.Index = openXmlReference.Index.ToString();
        }

        var protoColor = ToProtoColor(openXmlReference);
        if (protoColor != null)
        {
            proto.Color = protoColor;
        }

        return proto;
    }

    /// <summary>
    /// Separate overload for font references, which are a different markup type; it builds the same
    /// StyleReference shape with index text and optional colour.
    /// </summary>
    private static StyleReference? ToProtoStyleReference(PowerPointA.FontReference openXmlReference)
    {
        if (openXmlReference == null)
        {
            return null;
        }

        var proto = new StyleReference();

        if (openXmlReference.Index != null)
        {
            proto.Index = openXmlReference.Index.ToString();
        }

        var protoColor = ToProtoColor(openXmlReference);
        if (protoColor != null)
        {
            proto.Color = protoColor;
        }

        return proto;
    }
}
