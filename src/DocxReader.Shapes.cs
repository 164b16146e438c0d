/*
 * Converts Word drawing objects into the shared Element model. Legacy VML shapes and DrawingML
 * wordprocessing shapes each become an Element with an id, name, fill, line, bounding box,
 * placement and any text-box paragraphs. For VML, the shape's CSS-like style attribute is parsed
 * once into a case-insensitive dictionary. That dictionary then feeds the bounding box, placement,
 * wrap and stroke width, with lengths converted to EMUs. For DrawingML shapes, shape properties
 * and style references go to PptxReader, then ApplyDrawingBounds replaces the box with the inline
 * or anchor extent and BuildDrawingPlacement copies positioning, distances, wrap and flags.
 */
using System.Globalization;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;
using Bradavel.Coworker.Pptx;
using O = DocumentFormat.OpenXml;
using Bradavel.Coworker.Docx;
using O14wd = DocumentFormat.OpenXml.Office2010.Word.Drawing;
using O14wdg = DocumentFormat.OpenXml.Office2010.Word.DrawingGroup;
using O14wds = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using w = DocumentFormat.OpenXml.Wordprocessing;
using P = DocumentFormat.OpenXml.Presentation;
using Vml = DocumentFormat.OpenXml.Vml;
using Wp14 = DocumentFormat.OpenXml.Office2010.Word.Drawing;
using Math = System.Math;

public static partial class DocxReader
{
    /// <summary>
    /// Builds one Element from a VML shape: an image reference when its imagedata relationship
    /// resolves to an image part, otherwise a Shape with fill, stroke and text-box paragraphs. Id,
    /// name, bounding box and placement are then set the same way for both kinds.
    /// </summary>
    private static Element? BuildVmlShapeElement(Vml.Shape shape, OpenXmlPart sourcePart, string? hintParagraphId, IReadOnlyDictionary<string, string>? imageIdByUri)
    {
        // Style is parsed once here and reused for stroke width, bounding box and placement below;
        // a missing style gives an empty dictionary, so those steps simply find no keys.
        var styleValues = ParseVmlStyle(shape.Style?.Value);
        var imageData = shape.GetFirstChild<Vml.ImageData>();
        // Either relationship attribute of the imagedata element is accepted, the first one
        // preferred when both are set.
        var relId = imageData?.RelationshipId?.Value ?? imageData?.RelId?.Value;

        Element? element;
        // A relationship id that resolves to a non-image part, or not at all, falls through to the
        // plain shape branch instead of failing.
        if (!string.IsNullOrEmpty(relId) && TryResolveImagePart(sourcePart, relId, out var imagePart))
        {
            // The same resolved image id is stored both as the element's image reference and as a
            // picture fill, and the fill also keeps the raw relationship id.
            element = new Element
            {
                Id = CreateElementId(),
                Type = ElementType.ImageReference,
                ImageReference = new ImageReference
                {
                    Id = ResolveImageId(imagePart!.Uri.ToString(), imageIdByUri)
                },
                Fill = new Fill
                {
                    Type = FillType.Picture,
                    RelId = relId,
                    ImageReference = new ImageReference
                    {
                        Id = ResolveImageId(imagePart.Uri.ToString(), imageIdByUri)
                    }
                }
            };

            // The imagedata title names the element, but a title on the shape itself, applied
            // further down, replaces it.
            var title = imageData?.Title?.Value;
            if (!string.IsNullOrEmpty(title))
            {
                element.Name = title;
            }
        }
        else
        {
            element = new Element
            {
                Id = CreateElementId(),
                Type = ElementType.Shape,
                Shape = new ShapeElement
                {
                    Geometry = ResolveVmlShapeGeometry(shape)
                }
            };

            var fill = BuildVmlShapeFill(shape);
            if (fill != null)
            {
                element.Shape.Fill = fill;
            }

            var line = BuildVmlShapeLine(shape, styleValues);
            if (line != null)
            {
                element.Shape.Line = line;
            }

            // Only the first text box child is read, and within it only the first TextBoxContent
            // found among its descendants.
            var textBoxContent = shape.GetFirstChild<Vml.TextBox>()?.Descendants<w.TextBoxContent>().FirstOrDefault();
            if (textBoxContent != null)
            {
                // A fresh hyperlink map and field-state dictionary are made for each text box, so
                // field state gathered from these paragraphs starts empty and is shared only among
                // paragraphs of this one box.
                var vmlHyperlinkRelationshipMap = BuildHyperlinkRelationshipMap(sourcePart);
                var vmlFieldStateByParent = new Dictionary<string, List<string>>();
                foreach (var paragraph in textBoxContent.Elements<w.Paragraph>())
                {
                    var extractedParagraph = ExtractParagraph(
                        paragraph,
                        sourcePart,
                        vmlHyperlinkRelationshipMap,
                        vmlFieldStateByParent,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        imageIdByUri,
                        null);
                    // Paragraphs for which ExtractParagraph returns null are dropped, so the
                    // element may end with no paragraphs at all.
                    if (extractedParagraph != null)
                    {
                        element.Paragraphs.Add(extractedParagraph);
                    }
                }
            }
        }

        // A VML id replaces the generated id, for example id shape1 gives vml-shape1; shapes
        // without one keep the generated id.
        var vmlId = shape.Id?.Value;
        if (!string.IsNullOrEmpty(vmlId))
        {
            element.Id = $"vml-{vmlId}";
        }

        if (!string.IsNullOrEmpty(shape.Title?.Value))
        {
            element.Name = shape.Title!.Value!;
        }

        // Bbox stays unset when none of left, top, width or height parses from the style.
        var vmlBbox = BuildVmlBoundingBox(styleValues);
        if (vmlBbox != null)
        {
            element.Bbox = vmlBbox;
        }

        element.Placement = BuildVmlPlacement(shape, styleValues, hintParagraphId);
        return element;
    }

    /// <summary>
    /// Absolute positioning in the style means Anchored, anything else Inline. Each optional
    /// property is set only when its style key is present and parses, so unset properties keep the
    /// ElementPlacement defaults.
    /// </summary>
    private static ElementPlacement BuildVmlPlacement(
        Vml.Shape shape,
        IReadOnlyDictionary<string, string> styleValues,
        string? hintParagraphId)
    {
        var placement = new ElementPlacement
        {
            Type = IsVmlAbsolute(styleValues)
                ? ElementPlacementType.Anchored
                : ElementPlacementType.Inline,
        };

        if (!string.IsNullOrEmpty(hintParagraphId))
        {
            placement.AnchorParagraphId = hintParagraphId;
        }

        // Relative-from values are trimmed and lowercased, so Page and " page " both give page.
        if (TryGetNormalizedVmlStyleValue(styleValues, "mso-position-horizontal-relative", out var horizontalRelativeFrom))
        {
            placement.HorizontalRelativeFrom = horizontalRelativeFrom;
        }

        if (TryGetNormalizedVmlStyleValue(styleValues, "mso-position-vertical-relative", out var verticalRelativeFrom))
        {
            placement.VerticalRelativeFrom = verticalRelativeFrom;
        }

        // Margins are the VML offsets; margin-left:36pt gives XOffsetEmu 457200.
        if (TryParseVmlLength(styleValues, "margin-left", out var xOffsetEmu))
        {
            placement.XOffsetEmu = xOffsetEmu;
        }

        if (TryParseVmlLength(styleValues, "margin-top", out var yOffsetEmu))
        {
            placement.YOffsetEmu = yOffsetEmu;
        }

        // Wrap distances use the same length parser, so a bare number is taken as EMUs.
        if (TryParseVmlLength(styleValues, "mso-wrap-distance-top", out var distanceTopEmu))
        {
            placement.DistanceTopEmu = distanceTopEmu;
        }

        if (TryParseVmlLength(styleValues, "mso-wrap-distance-bottom", out var distanceBottomEmu))
        {
            placement.DistanceBottomEmu = distanceBottomEmu;
        }

        if (TryParseVmlLength(styleValues, "mso-wrap-distance-left", out var distanceLeftEmu))
        {
            placement.DistanceLeftEmu = distanceLeftEmu;
        }

        if (TryParseVmlLength(styleValues, "mso-wrap-distance-right", out var distanceRightEmu))
        {
            placement.DistanceRightEmu = distanceRightEmu;
        }

        var wrap = BuildVmlWrap(shape, styleValues);
        if (wrap != null)
        {
            placement.Wrap = wrap;
        }

        // The allowincell attribute accepts t, true, 1, f, false and 0 in any case; any other text
        // leaves LayoutInCell unset.
        if (TryParseVmlBoolean(
                shape.AllowInCell?.InnerText,
                out var layoutInCell))
        {
            placement.LayoutInCell = layoutInCell;
        }

        return placement;
    }

    /// <summary>
    /// Reports success only for image parts. An unknown id makes GetPartById throw
    /// ArgumentOutOfRangeException, which is turned into false, and a non-image target also gives
    /// false.
    /// </summary>
    private static bool TryResolveImagePart(OpenXmlPart sourcePart, string relationshipId, out ImagePart? imagePart)
    {
        imagePart = null;

        try
        {
            if (sourcePart.GetPartById(relationshipId) is ImagePart resolvedImagePart)
            {
                imagePart = resolvedImagePart;
                return true;
            }
        }
        catch (ArgumentOutOfRangeException)
        {
            return false;
        }

        return false;
    }

    /// <summary>
    /// Splits a CSS-like VML style into pairs, e.g. "position:absolute; width:100pt" gives
    /// position=absolute and width=100pt. Segments without a colon, or starting or ending with one,
    /// are skipped; a repeated key keeps the last value; keys compare case-insensitively. Only the
    /// first colon splits, so values may hold further colons.
    /// </summary>
    private static Dictionary<string, string> ParseVmlStyle(string? styleValue)
    {
        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (string.IsNullOrWhiteSpace(styleValue))
        {
            return values;
        }

        foreach (var segment in styleValue.Split(';', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
        {
            var separatorIndex = segment.IndexOf(':');
            if (separatorIndex <= 0 || separatorIndex >= segment.Length - 1)
            {
                continue;
            }

            var key = segment[..separatorIndex].Trim();
            var value = segment[(separatorIndex + 1)..].Trim();
            values[key] = value;
        }

        return values;
    }

    /// <summary>
    /// Maps left, top, width and height onto the box; any subset is enough, and missing sides stay
    /// at BoundingBox defaults. Returns null only when none parses.
    /// </summary>
    private static BoundingBox? BuildVmlBoundingBox(IReadOnlyDictionary<string, string> styleValues)
    {
        var bbox = new BoundingBox();
        var hasAnyDimension = false;

        if (TryParseVmlLength(styleValues, "left", out var left))
        {
            bbox.XEmu = left;
            hasAnyDimension = true;
        }

        if (TryParseVmlLength(styleValues, "top", out var top))
        {
            bbox.YEmu = top;
            hasAnyDimension = true;
        }

        if (TryParseVmlLength(styleValues, "width", out var width))
        {
            bbox.WidthEmu = width;
            hasAnyDimension = true;
        }

        if (TryParseVmlLength(styleValues, "height", out var height))
        {
            bbox.HeightEmu = height;
            hasAnyDimension = true;
        }

        return hasAnyDimension
            ? bbox
            : null;
    }

    /// <summary>
    /// Only the value absolute, in any case, counts; relative or a missing position means inline.
    /// </summary>
    private static bool IsVmlAbsolute(IReadOnlyDictionary<string, string> styleValues)
    {
        return styleValues.TryGetValue("position", out var position)
               && string.Equals(position, "absolute", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Resolves text wrapping from a child wrap element first, then from the mso-wrap-style style
    /// key.
    /// </summary>
    private static ElementWrap? BuildVmlWrap(
        Vml.Shape shape,
        IReadOnlyDictionary<string, string> styleValues)
    {
        // The wrap child is matched by local name alone, and its type attribute only when it has
        // no namespace, so prefixed type attributes are ignored.
        var wrapElement = shape.ChildElements.FirstOrDefault(child => child.LocalName == "wrap");
        var wrapType = wrapElement?.GetAttributes().FirstOrDefault(attribute =>
            attribute.LocalName == "type" && attribute.NamespaceUri == string.Empty).Value?.Trim().ToLowerInvariant();
        // A present but unrecognised wrap type returns null without consulting mso-wrap-style; the
        // style fallback is used only when the child or its type is absent or empty.
        if (!string.IsNullOrEmpty(wrapType))
        {
            return wrapType switch
            {
                "topandbottom" => new ElementWrap { Type = ElementWrapType.TopAndBottom },
                "square" => new ElementWrap { Type = ElementWrapType.Square },
                "tight" => new ElementWrap { Type = ElementWrapType.Tight },
                "through" => new ElementWrap { Type = ElementWrapType.Through },
                "none" => new ElementWrap { Type = ElementWrapType.None },
                _ => null
            };
        }

        if (!TryGetNormalizedVmlStyleValue(styleValues, "mso-wrap-style", out var wrapStyle))
        {
            return null;
        }

        return wrapStyle switch
        {
            "square" => new ElementWrap { Type = ElementWrapType.Square },
            "tight" => new ElementWrap { Type = ElementWrapType.Tight },
            "through" => new ElementWrap { Type = ElementWrapType.Through },
            "topandbottom" => new ElementWrap { Type = ElementWrapType.TopAndBottom },
            "none" => new ElementWrap { Type = ElementWrapType.None },
            _ => null
        };
    }

    /// <summary>
    /// Hands back the trimmed, lowercased value of a style key; a missing key or a blank value
    /// returns false with an empty string.
    /// </summary>
    private static bool TryGetNormalizedVmlStyleValue(
        IReadOnlyDictionary<string, string> styleValues,
        string key,
        out string normalizedValue)
    {
        normalizedValue = string.Empty;
        if (!styleValues.TryGetValue(key, out var rawValue))
        {
            return false;
        }

        var normalized = rawValue.Trim().ToLowerInvariant();
        if (string.IsNullOrEmpty(normalized))
        {
            return false;
        }

        normalizedValue = normalized;
        return true;
    }

    /// <summary>
    /// Null or whitespace input returns false with value false, so callers leave the target
    /// property unset.
    /// </summary>
    private static bool TryParseVmlBoolean(string? rawValue, out bool value)
    {
        value = false;
        if (string.IsNullOrWhiteSpace(rawValue))
        {
            return false;
        }

        switch (rawValue.Trim().ToLowerInvariant())
        {
            case "t":
            case "true":
            case "1":
                value = true;
                return true;
            case "f":
            case "false":
            case "0":
                value = false;
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Converts a style length to EMUs. A trailing comma is dropped, then a two-letter suffix pt,
    /// in, cm, mm or px is stripped and picks the factor; with no suffix the number is taken as
    /// EMUs already. Example: 1.5in gives 1.5 × 914400 = 1371600.
    /// </summary>
    private static bool TryParseVmlLength(
        IReadOnlyDictionary<string, string> styleValues,
        string key,
        out long valueEmu)
    {
        valueEmu = 0;
        if (!styleValues.TryGetValue(key, out var rawValue))
        {
            return false;
        }

        rawValue = rawValue.Trim().TrimEnd(',');
        if (rawValue.Length == 0)
        {
            return false;
        }

        var unitToken = string.Empty;
        if (rawValue.EndsWith("pt", StringComparison.OrdinalIgnoreCase)
            || rawValue.EndsWith("in", StringComparison.OrdinalIgnoreCase)
            || rawValue.EndsWith("cm", StringComparison.OrdinalIgnoreCase)
            || rawValue.EndsWith("mm", StringComparison.OrdinalIgnoreCase)
            || rawValue.EndsWith("px", StringComparison.OrdinalIgnoreCase))
        {
            unitToken = rawValue[^2..].ToLowerInvariant();
            rawValue = rawValue[..^2];
        }

        // Any other suffix, such as em or %, leaves letters in the text, so this invariant-culture
        // parse fails and the key is treated as absent.
        if (!double.TryParse(rawValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var numericValue))
        {
            return false;
        }

        var emuFactor = unitToken switch
        {
            "pt" => 12700d,
            "in" => 914400d,
            "cm" => 360000d,
            "mm" => 36000d,
            "px" => 9525d,
            _ => 1d
        };

        // Rounding is away from zero, so 2.5px = 23812.5 EMU becomes 23813 before the cast to
        // long.
        valueEmu = (long)Math.Round(numericValue * emuFactor, MidpointRounding.AwayFromZero);
        return true;
    }

    /// <summary>
    /// Returns rectangle geometry for every VML shape, whatever its type or path.
    /// </summary>
    private static ShapeGeometry ResolveVmlShapeGeometry(Vml.Shape shape)
    {
        return ShapeGeometry.Rect;
    }

    /// <summary>
    /// A fillcolor that NormalizeVmlColor turns into null or empty gives no fill, leaving the
    /// shape's fill unset.
    /// </summary>
    private static Fill? BuildVmlShapeFill(Vml.Shape shape)
    {
        var fillColor = NormalizeVmlColor(shape.FillColor?.Value);
        return !string.IsNullOrEmpty(fillColor)
            ? CreateSolidRgbFill(fillColor)
            : null;
    }

    /// <summary>
    /// Builds a solid stroke unless stroked is explicitly false; an absent stroked attribute still
    /// yields a line.
    /// </summary>
    private static Line? BuildVmlShapeLine(Vml.Shape shape, IReadOnlyDictionary<string, string> styleValues)
    {
        if (shape.Stroked?.Value == false)
        {
            return null;
        }

        // Stroke color defaults to black when strokecolor is absent or NormalizeVmlColor returns
        // null.
        var strokeColor = NormalizeVmlColor(shape.StrokeColor?.Value) ?? "000000";
        var line = new Line
        {
            Style = Line.Types.LineStyle.Solid,
            Fill = CreateSolidRgbFill(strokeColor)
        };

        // The strokeweight style entry is wrapped in a one-entry dictionary so TryParseVmlLength
        // can convert it; 1pt gives 12700 EMU.
        if (styleValues.TryGetValue("strokeweight", out var strokeWeight)
            && TryParseVmlLength(new Dictionary<string, string> { ["strokeweight"] = strokeWeight }, "strokeweight", out var widthEmu))
        {
            // Width is clamped into 1..int.MaxValue, so a zero or negative weight becomes 1 EMU
            // and a huge one cannot overflow the int.
            line.WidthEmu = (int)Math.Max(1, Math.Min(int.MaxValue, widthEmu));
        }

        return line;
    }

    /// <summary>
    /// Parses a simple type's text as an invariant-culture integer; a null value or unparsable text
    /// returns false with 0.
    /// </summary>
    private static bool TryParseOpenXmlInt(OpenXmlSimpleType? value, out int number)
    {
        number = 0;
        return value != null && int.TryParse(value.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
    }

    /// <summary>
    /// Invariant culture makes offsets such as -914400 parse the same under any machine culture;
    /// null input gives false.
    /// </summary>
    private static bool TryParseInt64(string? value, out long number)
    {
        return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
    }

    /// <summary>
    /// Handles a drawing whose graphic data holds a wordprocessing shape: builds the element, then
    /// lets ApplyDrawingBounds overwrite its box and placement from the inline or anchor. Returns
    /// null when the graphic holds no such shape.
    /// </summary>
    private static Element? ExtractWordprocessingShapeElement(
        A.Graphic graphic,
        DW.Inline? inline,
        DW.Anchor? anchor,
        OpenXmlPart sourcePart,
        string? hintParagraphId,
        DocumentSection section,
        IReadOnlyDictionary<string, string>? imageIdByUri,
        DocxChartCollector? docxChartCollector)
    {
        var wordprocessingShape = graphic.GraphicData?.GetFirstChild<O14wds.WordprocessingShape>();
        if (wordprocessingShape == null)
        {
            return null;
        }

        // true is passed as baseShapePropertiesAlreadyApplied and forwarded unchanged to
        // PptxReader.ParseShapeProperties.
        var element = BuildWordprocessingShapeElement(wordprocessingShape, inline, anchor, sourcePart, section, imageIdByUri, docxChartCollector, true);
        if (element == null)
        {
            return null;
        }

        ApplyDrawingBounds(element, inline, anchor, hintParagraphId, section);
        return element;
    }

    /// <summary>
    /// Naming and id follow a priority: docPr on the inline or anchor overrides the shape's own
    /// non-visual properties, so a shape with cNvPr id 5 inside docPr id 12 gets id shape-12.
    /// </summary>
    private static Element? BuildWordprocessingShapeElement(
        O14wds.WordprocessingShape wordprocessingShape,
        DW.Inline? inline,
        DW.Anchor? anchor,
        OpenXmlPart sourcePart,
        DocumentSection section,
        IReadOnlyDictionary<string, string>? imageIdByUri,
        DocxChartCollector? docxChartCollector,
        bool baseShapePropertiesAlreadyApplied)
    {
        var element = new Element
        {
            Id = CreateElementId(),
            Type = ElementType.Shape,
            Shape = new ShapeElement()
        };

        var nonVisualProps = wordprocessingShape.GetFirstChild<O14wds.NonVisualDrawingProperties>();
        if (!string.IsNullOrWhiteSpace(nonVisualProps?.Name?.Value))
        {
            element.Name = nonVisualProps.Name.Value!;
        }
        if (nonVisualProps?.Id?.Value is { } nonVisualId)
        {
            element.Id = $"shape-{nonVisualId.ToString(CultureInfo.InvariantCulture)}";
        }

        // The inline is searched first, so with both present the anchor's docPr is ignored.
        var docProperties =
            inline?.GetFirstChild<DW.DocProperties>()
            ?? anchor?.GetFirstChild<DW.DocProperties>();
        if (!string.IsNullOrWhiteSpace(docProperties?.Name?.Value))
        {
            element.Name = docProperties.Name!.Value!;
        }
        if (docProperties?.Id?.Value is { } docPropertiesId)
        {
            element.Id = $"shape-{docPropertiesId.ToString(CultureInfo.InvariantCulture)}";
        }

        // PptxReader also receives the element itself; a null result keeps whatever Shape the
        // element already holds, or gives it a new empty one.
        var shape = PptxReader.ParseShapeProperties(
            wordprocessingShape.GetFirstChild<O14wds.ShapeProperties>(),
            sourcePart,
            element,
            baseShapePropertiesAlreadyApplied);
        if (shape != null)
        {
            element.Shape = shape;
        }
        else if (element.Shape == null)
        {
            element.Shape = new ShapeElement();
        }

        // Runs after shape properties are parsed, since only then can the fill carry an image
        // reference to remap.
        ResolveShapeFillImageReferences(element, imageIdByUri);

        var shapeStyle = wordprocessingShape.GetFirstChild<O14wds.ShapeStyle>();
        // Style references are applied after explicit shape properties, and ApplyStyleReferences
        // receives the shape style even when it is null.
        PptxReader.ApplyStyleReferences(element, shapeStyle);

        var textStyle = ParseWordShapeTextStyle(wordprocessingShape.GetFirstChild<O14wds.TextBodyProperties>());
        if (textStyle != null)
        {
            element.TextStyle = textStyle;
        }

        // Only the content of the text box info child is read; shapes without one get no
        // paragraphs.
        var textBoxContent = wordprocessingShape.GetFirstChild<O14wds.TextBoxInfo2>()?.TextBoxContent;

        if (textBoxContent != null)
        {
            var hyperlinkRelationshipMap = BuildHyperlinkRelationshipMap(sourcePart);
            var fieldStateByParent = new Dictionary<string, List<string>>();
            foreach (var paragraph in textBoxContent.Elements<w.Paragraph>())
            {
                // Unlike the VML path, the section and chart collector are forwarded here, while
                // the VML path passes null for both.
                var extractedParagraph = ExtractParagraph(
                    paragraph,
                    sourcePart,
                    hyperlinkRelationshipMap,
                    fieldStateByParent,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    section,
                    imageIdByUri,
                    docxChartCollector);
                if (extractedParagraph != null)
                {
                    element.Paragraphs.Add(extractedParagraph);
                }
            }
        }

        return element;
    }

    /// <summary>
    /// Rewrites a picture-fill image id through ResolveImageId; a missing fill, image reference or
    /// empty id leaves the element untouched.
    /// </summary>
    private static void ResolveShapeFillImageReferences(Element element, IReadOnlyDictionary<string, string>? imageIdByUri)
    {
        var imageReference = element.Shape?.Fill?.ImageReference;
        if (imageReference == null || string.IsNullOrEmpty(imageReference.Id))
        {
            return;
        }

        imageReference.Id = ResolveImageId(imageReference.Id, imageIdByUri);
    }

    /// <summary>
    /// Replaces the element's bounding box with the drawing extent and sets its placement. Without
    /// an extent on the inline or anchor nothing changes, not even placement.
    /// </summary>
    private static void ApplyDrawingBounds(
        Element element,
        DW.Inline? inline,
        DW.Anchor? anchor,
        string? hintParagraphId,
        DocumentSection section)
    {
        var extent = inline?.Extent ?? anchor?.Extent;
        if (extent == null)
        {
            return;
        }

        var placement = BuildDrawingPlacement(inline, anchor, hintParagraphId);
        if (placement != null)
        {
            element.Placement = placement;
        }

        // A missing cx or cy gives a zero size instead of skipping the box.
        var width = extent.Cx != null ? extent.Cx.Value : 0L;
        var height = extent.Cy != null ? extent.Cy.Value : 0L;
        var sectionBounds = ResolveSectionBoundsEmu(section);
        // X comes from the anchor when ResolveAnchorXEmu yields one, else from the second
        // component of the section bounds; Y always starts at 0.
        var anchorX = ResolveAnchorXEmu(anchor, width, sectionBounds);
        var x = anchorX ?? sectionBounds.Item2;

        // Rotation and flips are copied from the previous box only when it flags them set, since
        // the new BoundingBox would otherwise drop them.
        var previousBbox = element.Bbox;
        var applied = new BoundingBox
        {
            WidthEmu = width,
            HeightEmu = height,
            XEmu = x,
            YEmu = 0
        };
        if (previousBbox?.HasRotation == true)
        {
            applied.Rotation = previousBbox.Rotation;
        }
        if (previousBbox?.HasHorizontalFlip == true)
        {
            applied.HorizontalFlip = previousBbox.HorizontalFlip;
        }
        if (previousBbox?.HasVerticalFlip == true)
        {
            applied.VerticalFlip = previousBbox.VerticalFlip;
        }
        element.Bbox = applied;

        // A paragraph-relative vertical offset becomes the box's Y and a paragraph marker is
        // appended to the id, but only with a hint paragraph id. Inline drawings with a hint get
        // an inline marker instead; other anchored drawings get none.
        var anchoredParagraphYOffset = ResolveParagraphRelativeAnchorYOffsetEmu(anchor);
        if (anchoredParagraphYOffset.HasValue && !string.IsNullOrEmpty(hintParagraphId))
        {
            element.Bbox.YEmu = anchoredParagraphYOffset.Value;
            element.Id = AppendElementIdMarker(element.Id, "__docxAnchorParagraphId:" + hintParagraphId);
        }
        else if (inline != null && !string.IsNullOrEmpty(hintParagraphId))
        {
            element.Id = AppendElementIdMarker(element.Id, "__docxInlineParagraphId:" + hintParagraphId);
        }
    }

    /// <summary>
    /// Returns null when neither inline nor anchor is given. When both are given the type is
    /// Anchored, yet the inline branch returns first with only the inline distances.
    /// </summary>
    private static ElementPlacement? BuildDrawingPlacement(
        DW.Inline? inline,
        DW.Anchor? anchor,
        string? hintParagraphId)
    {
        if (inline == null && anchor == null)
        {
            return null;
        }

        var placement = new ElementPlacement
        {
            Type = anchor == null
                ? ElementPlacementType.Inline
                : ElementPlacementType.Anchored
        };

        if (!string.IsNullOrEmpty(hintParagraphId))
        {
            placement.AnchorParagraphId = hintParagraphId;
        }

        // Inline drawings carry only wrap distances, so nothing else is read for them.
        if (inline != null)
        {
            ApplyDrawingDistances(
                placement,
                inline.DistanceFromTop,
                inline.DistanceFromBottom,
                inline.DistanceFromLeft,
                inline.DistanceFromRight);
            return placement;
        }

        if (anchor == null)
        {
            return placement;
        }

        ApplyDrawingDistances(
            placement,
            anchor.DistanceFromTop,
            anchor.DistanceFromBottom,
            anchor.DistanceFromLeft,
            anchor.DistanceFromRight);

        var horizontalPosition = anchor.HorizontalPosition;
        if (horizontalPosition != null)
        {
            // RelativeFrom is read as its enum token, and empty tokens are skipped.
            var relativeFrom = GetOpenXmlEnumToken(horizontalPosition.RelativeFrom);
            if (!string.IsNullOrEmpty(relativeFrom))
            {
                placement.HorizontalRelativeFrom = relativeFrom;
            }

            // The offset text is parsed as whole EMUs; a position given only by alignment has no
            // offset and leaves XOffsetEmu unset.
            if (TryParseInt64(horizontalPosition.PositionOffset?.InnerText, out var xOffsetEmu))
            {
                placement.XOffsetEmu = xOffsetEmu;
            }

            // Alignment is kept as the raw attribute text.
            var horizontalAlignment = horizontalPosition.HorizontalAlignment?.InnerText;
            if (!string.IsNullOrEmpty(horizontalAlignment))
            {
                placement.HorizontalAlignment = horizontalAlignment;
            }
        }

        var verticalPosition = anchor.VerticalPosition;
        if (verticalPosition != null)
        {
            var relativeFrom = GetOpenXmlEnumToken(verticalPosition.RelativeFrom);
            if (!string.IsNullOrEmpty(relativeFrom))
            {
                placement.VerticalRelativeFrom = relativeFrom;
            }

            if (TryParseInt64(verticalPosition.PositionOffset?.InnerText, out var yOffsetEmu))
            {
                placement.YOffsetEmu = yOffsetEmu;
            }

            var verticalAlignment = verticalPosition.VerticalAlignment?.InnerText;
            if (!string.IsNullOrEmpty(verticalAlignment))
            {
                placement.VerticalAlignment = verticalAlignment;
            }
        }

        // BuildDrawingWrap reads the anchor; a null result leaves Wrap unset.
        var wrap = BuildDrawingWrap(anchor);
        if (wrap != null)
        {
            placement.Wrap = wrap;
        }

        // Each flag and the relative height are copied only when the attribute is present, so
        // absent ones keep the ElementPlacement defaults.
        if (anchor.BehindDoc != null)
        {
            placement.BehindDocument = anchor.BehindDoc!.Value;
        }

        if (anchor.LayoutInCell != null)
        {
            placement.LayoutInCell = anchor.LayoutInCell!.Value;
        }

        if (anchor.AllowOverlap != null)
        {
            placement.AllowOverlap = anchor.AllowOverlap!.Value;
        }

        if (anchor.RelativeHeight != null)
        {
            placement.RelativeHeight = anchor.RelativeHeight!.Value;
        }

        if (anchor.Locked != null)
        {
            placement.Locked = anchor.Locked!.Value;
        }

        return placement;
    }
}
