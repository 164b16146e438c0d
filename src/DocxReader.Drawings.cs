/*
 * Translates drawings in a Word package into Pptx-model elements such as charts, pictures, groups
 * and shapes, plus the package's image list. ExtractAllImages hashes every image part and fills a
 * map from part URI to image id; picture and fill lookups later read that map through
 * ResolveImageId, so it needs filling before drawings are translated. ExtractDrawingElement tries
 * chart, picture, group, canvas and then shape builders in turn, and the first non-null result
 * wins. Group and canvas builders recurse through their members, and legacy VML pictures go
 * through ExtractPictElement. Each element starts with a generated id, which is replaced by a
 * prefixed document object id when one is present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Google.Protobuf;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;

public static partial class DocxReader
{
    /// <summary>
    /// Collects every image part in the package's parts tree, in discovery order,
    /// as an <see cref="Bradavel.Coworker.Pptx.Image"/>. The image id is derived from a
    /// hash of the image bytes and is recorded under the part URI (with and without
    /// the leading slash).
    /// </summary>
    private static List<Bradavel.Coworker.Pptx.Image> ExtractAllImages(
        OpenXmlPackage package, IDictionary<string, string> imageIdsByRelationship)
    {
        // Images are appended in the order AllParts yields them, and every image part is emitted,
        // including parts whose bytes match an earlier one.
        var images = new List<Bradavel.Coworker.Pptx.Image>();
        foreach (var part in AllParts(package))
        {
            if (part is not ImagePart imagePart)
            {
                continue;
            }

            // The part stream is copied into memory so the same byte array can be hashed and then
            // copied into the protobuf ByteString.
            using var source = imagePart.GetStream();
            using var buffer = new MemoryStream();
            source.CopyTo(buffer);
            var bytes = buffer.ToArray();
            // The id is the first 16 lowercase hex characters of the SHA-256 of the bytes, so
            // identical bytes in two parts give the same id. A digest starting 3FA9C2... gives
            // "image-3fa9c2..." cut to 16 hex digits.
            var imageId = "image-" + Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(bytes))
                .ToLowerInvariant()[..16];
            // Despite the dictionary's name, the key is the part URI, not a relationship id.
            var relationshipId = imagePart.Uri.ToString();
            // Both forms are stored, so "/word/media/image1.png" and "word/media/image1.png"
            // resolve to the same id. A later part with the same URI would overwrite the entry.
            imageIdsByRelationship[relationshipId] = imageId;
            imageIdsByRelationship[relationshipId.TrimStart('/')] = imageId;
            // Parts with identical bytes each add an Image with the same Id.
            images.Add(new Bradavel.Coworker.Pptx.Image
            {
                Id = imageId,
                ContentType = imagePart.ContentType,
                Data = ByteString.CopyFrom(bytes),
            });
        }

        return images;
    }

    /// <summary>
    /// Translates a drawing to its semantic element, keeping the source anchor for
    /// positioning: charts produce a chart reference, pictures an image reference,
    /// drawing groups and canvases a group, and <c>wps</c> autoshapes a shape.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Element? ExtractDrawingElement(
        DocumentFormat.OpenXml.Wordprocessing.Drawing drawing,
        OpenXmlPart part,
        string? anchorParagraphId,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship,
        DocxChartCollector? charts)
    {
        // A drawing normally holds either an inline or an anchor. If both are present, the
        // inline's graphic is used.
        var inline = drawing.Inline;
        var anchor = drawing.Anchor;
        // Without a graphic there is nothing to translate, and null tells the caller that no
        // element came from this drawing.
        var graphic = inline?.Graphic ?? anchor?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Graphic>();
        if (graphic is null)
        {
            return null;
        }

        // The order matters because each builder returns null when its content is absent, letting
        // the next one try. A chart reference is checked first, so a graphic with both chart and
        // picture data becomes a chart.
        if (ExtractChartElement(graphic, inline, anchor, part, anchorParagraphId, sectionDefinition, charts)
            is { } chartElement)
        {
            return chartElement;
        }

        if (ExtractPictureElement(graphic, inline, anchor, part, anchorParagraphId, sectionDefinition, imageIdsByRelationship)
            is { } pictureElement)
        {
            return pictureElement;
        }

        // Groups are tried before canvases. An empty group builds to null, so the dispatcher falls
        // through to the canvas and shape builders.
        if (ExtractWordprocessingGroupElement(
                graphic,
                inline,
                anchor,
                part,
                anchorParagraphId,
                sectionDefinition,
                imageIdsByRelationship,
                charts)
            is { } groupElement)
        {
            return groupElement;
        }

        if (ExtractWordprocessingCanvasElement(
                graphic,
                inline,
                anchor,
                part,
                anchorParagraphId,
                sectionDefinition,
                imageIdsByRelationship,
                charts)
            is { } canvasElement)
        {
            return canvasElement;
        }

        // Last fallback. Its result, which may be null, is returned as is.
        return ExtractWordprocessingShapeElement(
            graphic,
            inline,
            anchor,
            part,
            anchorParagraphId,
            sectionDefinition,
            imageIdsByRelationship,
            charts);
    }

    private static Bradavel.Coworker.Pptx.Element? ExtractChartElement(
        DocumentFormat.OpenXml.Drawing.Graphic graphic,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline? inline,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor,
        OpenXmlPart part,
        string? anchorParagraphId,
        DocumentSection sectionDefinition,
        DocxChartCollector? charts)
    {
        // The chart reference sits directly under graphicData. Its r:id is resolved against the
        // part that owns this drawing.
        var chartReference = graphic.GraphicData?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Charts.ChartReference>();
        // Without a non-empty relationship id or a collector there is no chart to register, and
        // returning null lets the picture builder try.
        if (chartReference?.Id?.Value is not { Length: > 0 } chartRelationshipId || charts is null)
        {
            return null;
        }

        // GetPartById throws ArgumentOutOfRangeException when the relationship id is unknown. The
        // catch below turns that into null so the dispatcher moves on to the other builders.
        try
        {
            var chartPart = part.GetPartById(chartRelationshipId);
            // The collector hands back the id under which the chart part is registered. An empty
            // id means no chart element is emitted.
            var chartId = charts.Register(chartPart);
            if (string.IsNullOrEmpty(chartId))
            {
                return null;
            }

            var element = new Bradavel.Coworker.Pptx.Element
            {
                Id = CreateElementId(),
                Type = Bradavel.Coworker.Pptx.ElementType.ChartReference,
                ChartReference = new Bradavel.Coworker.Pptx.ChartReference { Id = chartId },
            };
            // The inline's docPr takes precedence over the anchor's. Its name and id label the
            // element.
            var docProperties =
                inline?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>()
                ?? anchor?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>();
            if (!string.IsNullOrWhiteSpace(docProperties?.Name?.Value))
            {
                element.Name = docProperties.Name.Value;
            }

            if (docProperties?.Id?.Value is { } objectId)
            {
                // A docPr id of 7 gives "chart-7", replacing the generated id.
                element.Id = "chart-" + objectId.ToString(CultureInfo.InvariantCulture);
            }

            // Bounds are applied last, from the inline or anchor and the section, together with
            // the paragraph the drawing is anchored in.
            ApplyDrawingBounds(element, inline, anchor, anchorParagraphId, sectionDefinition);
            return element;
        }
        catch (ArgumentOutOfRangeException)
        {
            return null;
        }
    }

    private static Bradavel.Coworker.Pptx.Element? ExtractPictureElement(
        DocumentFormat.OpenXml.Drawing.Graphic graphic,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline? inline,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor,
        OpenXmlPart part,
        string? anchorParagraphId,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship)
    {
        // Only a pic:pic directly under graphicData counts. Pictures nested in groups reach
        // BuildPictureElement through AppendDrawingGroupChildren instead.
        var pictureElement = graphic.GraphicData?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Pictures.Picture>();
        // Top-level pictures pass true, so their own transform sets Bbox before ApplyDrawingBounds
        // runs.
        return pictureElement is null
            ? null
            : BuildPictureElement(
                pictureElement, inline, anchor, part, anchorParagraphId,
                sectionDefinition, imageIdsByRelationship, true);
    }

    private static Bradavel.Coworker.Pptx.Element? BuildPictureElement(
        DocumentFormat.OpenXml.Drawing.Pictures.Picture pictureElement,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline? inline,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor,
        OpenXmlPart part,
        string? anchorParagraphId,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship,
        bool applyBoundingBox)
    {
        // The SVG relationship, when present, is preferred over the raster embed.
        var relationshipId = ResolveBlipRelationshipId(pictureElement.BlipFill?.Blip);

        // A missing id, or a target that is not an ImagePart, gives null. A relationship id with
        // no matching part makes GetPartById throw, since nothing in this method catches it.
        if (relationshipId is not { Length: > 0 } ||
            part.GetPartById(relationshipId) is not ImagePart imagePart)
        {
            return null;
        }

        var element = new Bradavel.Coworker.Pptx.Element
        {
            Id = CreateElementId(),
            Type = Bradavel.Coworker.Pptx.ElementType.ImageReference,
            ImageReference = new Bradavel.Coworker.Pptx.ImageReference
            {
                Id = ResolveImageId(imagePart.Uri.ToString(), imageIdsByRelationship),
            },
        };

        // The blip fill is kept as well, carrying crop, stretch and grayscale data alongside the
        // image reference.
        if (ParseDocxPictureFill(pictureElement.BlipFill, part, imageIdsByRelationship) is { } fill)
        {
            element.Fill = fill;
        }

        // The picture's own cNvPr name is taken first and is overridden by the outer docPr name
        // when that one is non-blank.
        var picNvProps = pictureElement.NonVisualPictureProperties?.NonVisualDrawingProperties;
        if (!string.IsNullOrWhiteSpace(picNvProps?.Name?.Value))
        {
            element.Name = picNvProps.Name.Value;
        }

        var docProperties = inline?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>()
                            ?? anchor?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>();
        if (!string.IsNullOrWhiteSpace(docProperties?.Name?.Value))
        {
            element.Name = docProperties.Name.Value;
        }

        // A docPr id of 12 gives "image-12". Pictures inside groups have no inline or anchor, so
        // they keep the generated id.
        if (docProperties?.Id?.Value is { } objectId)
        {
            element.Id = "image-" + objectId.ToString(CultureInfo.InvariantCulture);
        }

        // Shape properties run before ApplyDrawingBounds, so the transform's Bbox is in place when
        // the outer drawing bounds are applied.
        ApplyPictureShapeProperties(element, pictureElement.ShapeProperties, part, applyBoundingBox);

        ApplyDrawingBounds(element, inline, anchor, anchorParagraphId, sectionDefinition);
        return element;
    }

    private static void ApplyPictureShapeProperties(
        Bradavel.Coworker.Pptx.Element element,
        DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties? shapeProperties,
        OpenXmlPart part,
        bool applyBoundingBox)
    {
        if (shapeProperties is null)
        {
            return;
        }

        // The flag lets callers skip the picture's own a:xfrm. Every caller shown passes true.
        if (applyBoundingBox &&
            PptxReader.ParseBoundingBox(shapeProperties.Transform2D) is { } boundingBox)
        {
            element.Bbox = boundingBox;
        }

        // ParseOutline reports both a parsed line and whether the theme line reference must be
        // dropped. The two are applied separately, because an outline can suppress the theme line
        // without producing a line.
        var (line, suppressTheme) = PptxReader.ParseOutline(
            shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>(), part);
        if (line is not null)
        {
            element.Line = line;
        }

        if (suppressTheme)
        {
            element.LineReference = null;
        }

        // Effects from an effect list and from an effect DAG are both appended, list first.
        if (PptxReader.ParseEffectList(shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectList>()) is { } effects)
        {
            element.Effects.AddRange(effects);
        }

        if (PptxReader.ParseEffectDag(shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectDag>()) is { } effectDag)
        {
            element.Effects.AddRange(effectDag);
        }

        if (PptxReader.ParseScene3D(shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.Scene3DType>()) is { } scene3D)
        {
            element.Scene3D = scene3D;
        }

        if (PptxReader.ParseShape3D(shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.Shape3DType>()) is { } shape3D)
        {
            element.Shape3D = shape3D;
        }

        // Non-rectangular preset geometry clips the picture. It is recorded as an image mask
        // rather than as shape geometry.
        if (ParsePictureImageMask(shapeProperties) is { } imageMask)
        {
            element.ImageMask = imageMask;
        }
    }
    /// <summary>
    /// Builds a mask only when the preset geometry actually changes the picture's outline or
    /// carries adjustments.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ImageMask? ParsePictureImageMask(
        DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties shapeProperties)
    {
        var presetGeometry = shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetGeometry>();
        if (presetGeometry is null)
        {
            return null;
        }

        var geometry = presetGeometry.Preset?.InnerText;
        // "rect" in any case counts as no geometry, because it clips nothing.
        var hasGeometry = !string.IsNullOrWhiteSpace(geometry) &&
            !string.Equals(geometry, "rect", StringComparison.OrdinalIgnoreCase);
        var mask = new Bradavel.Coworker.Pptx.ImageMask();
        if (hasGeometry)
        {
            mask.Geometry = geometry!;
        }

        var adjustments = presetGeometry.AdjustValueList?.Elements<DocumentFormat.OpenXml.Drawing.ShapeGuide>();
        // A missing avLst yields no adjustments. A guide without a name or formula is stored with
        // an empty string for it.
        foreach (var adjustment in adjustments ?? Enumerable.Empty<DocumentFormat.OpenXml.Drawing.ShapeGuide>())
        {
            mask.AdjustmentList.Add(new Bradavel.Coworker.Pptx.AvLst
            {
                Name = adjustment.Name?.Value ?? string.Empty,
                Formula = adjustment.Formula?.Value ?? string.Empty,
            });
        }

        // "ellipse" with no guides gives a mask with Geometry "ellipse". "rect" with one guide
        // gives a mask with empty geometry and one adjustment. Plain "rect" with no guides gives
        // null.
        return hasGeometry || mask.AdjustmentList.Count > 0 ? mask : null;
    }

    /// <summary>
    /// Any blip fill produces a Picture fill, even when no relationship id or image part can be
    /// found.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Fill? ParseDocxPictureFill(
        DocumentFormat.OpenXml.Drawing.Pictures.BlipFill? blipFill,
        DocumentFormat.OpenXml.Packaging.OpenXmlPart part,
        IReadOnlyDictionary<string, string> imageIdsByRelationship)
    {
        if (blipFill is null)
        {
            return null;
        }

        var fill = new Bradavel.Coworker.Pptx.Fill { Type = Bradavel.Coworker.Pptx.FillType.Picture };

        // The same SVG-first resolution as the image reference is used, so fill and reference
        // point at the same part.
        var relId = ResolveBlipRelationshipId(blipFill.Blip);
        if (!string.IsNullOrEmpty(relId))
        {
            fill.RelId = relId;
            // An unknown relationship id throws ArgumentOutOfRangeException from GetPartById. The
            // catch keeps only RelId, and a target that is not an image also leaves ImageReference
            // unset.
            try
            {
                if (part.GetPartById(relId) is DocumentFormat.OpenXml.Packaging.ImagePart imgPart)
                {
                    fill.ImageReference = new Bradavel.Coworker.Pptx.ImageReference
                    {
                        Id = ResolveImageId(imgPart.Uri.ToString(), imageIdsByRelationship),
                    };
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // No image part for this relationship; keep the relationship id only.
            }
        }

        // Only the presence of a:grayscale under the blip is checked. It has no attributes to
        // read.
        if (blipFill.Blip?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Grayscale>() is not null)
        {
            fill.Grayscale = true;
        }

        // Each side is set only when it parses, and the rectangle is attached only if at least one
        // did. For example, srcRect l="10000" gives L=10000 with the other sides unset.
        var srcRect = blipFill.SourceRectangle;
        if (srcRect is not null)
        {
            var rect = new Bradavel.Coworker.Pptx.FillToRect();
            var any = false;
            if (TryParseOpenXmlInt(srcRect.Left, out var l)) { rect.L = l; any = true; }
            if (TryParseOpenXmlInt(srcRect.Top, out var t)) { rect.T = t; any = true; }
            if (TryParseOpenXmlInt(srcRect.Right, out var r)) { rect.R = r; any = true; }
            if (TryParseOpenXmlInt(srcRect.Bottom, out var b)) { rect.B = b; any = true; }
            if (any) { fill.SrcRect = rect; }
        }

        // The fill rectangle of a:stretch/a:fillRect follows the same partial rule. An empty
        // fillRect with no attributes leaves StretchFillRect unset.
        var stretchRect = blipFill.GetFirstChild<DocumentFormat.OpenXml.Drawing.Stretch>()?.FillRectangle;
        if (stretchRect is not null)
        {
            var rect = new Bradavel.Coworker.Pptx.FillToRect();
            var any = false;
            if (TryParseOpenXmlInt(stretchRect.Left, out var l)) { rect.L = l; any = true; }
            if (TryParseOpenXmlInt(stretchRect.Top, out var t)) { rect.T = t; any = true; }
            if (TryParseOpenXmlInt(stretchRect.Right, out var r)) { rect.R = r; any = true; }
            if (TryParseOpenXmlInt(stretchRect.Bottom, out var b)) { rect.B = b; any = true; }
            if (any) { fill.StretchFillRect = rect; }
        }

        return fill;
    }

    /// <summary>
    /// Resolves the image relationship id from an <c>a:blip</c>, preferring the SVG
    /// extension target over the raster fallback embedded for compatibility.
    /// </summary>
    private static string? ResolveBlipRelationshipId(DocumentFormat.OpenXml.Drawing.Blip? blip)
    {
        // This scans the blip's extensions in order and takes the embed of the first one holding
        // an svgBlip with an r:embed value.
        var svgId = blip?.GetFirstChild<DocumentFormat.OpenXml.Drawing.BlipExtensionList>()
            ?.Elements<DocumentFormat.OpenXml.Drawing.BlipExtension>()
            .Select(extension => extension.GetFirstChild<DocumentFormat.OpenXml.Office2019.Drawing.SVG.SVGBlip>()?.Embed?.Value)
            .FirstOrDefault(id => id is not null);

        // It falls back to the blip's own r:embed, and gives null when there is no blip.
        return svgId ?? blip?.Embed?.Value;
    }

    /// <summary>
    /// Translates a wordprocessing drawing group (<c>wpg</c> <c>wgp</c>) into a
    /// group element with its translated children.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Element? ExtractWordprocessingGroupElement(
        DocumentFormat.OpenXml.Drawing.Graphic graphic,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline? inline,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor,
        OpenXmlPart part,
        string? anchorParagraphId,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship,
        DocxChartCollector? charts)
    {
        // Either wpg:wgp or wpg:grpSp directly under graphicData is accepted, with the first form
        // preferred.
        var groupElement = graphic.GraphicData?
            .GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.WordprocessingGroup>()
            ?? graphic.GraphicData?.GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.GroupShape>()
                as DocumentFormat.OpenXml.OpenXmlElement;
        if (groupElement is null)
        {
            return null;
        }

        // A group whose members all fail to translate comes back null, so this method returns null
        // too.
        var element = BuildDrawingGroupElement(
            groupElement, part, sectionDefinition,
            imageIdsByRelationship, charts);
        if (element is null)
        {
            return null;
        }

        // The outer docPr replaces the name and the "group-" id set from the group's own cNvPr.
        // Docpr id 4 gives "group-4".
        ApplyDrawingNonVisualProperties(element, inline, anchor, "group");
        ApplyDrawingBounds(element, inline, anchor, anchorParagraphId, sectionDefinition);
        return element;
    }

    /// <summary>
    /// Translates a word processing canvas into a group element with its
    /// translated children.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Element? ExtractWordprocessingCanvasElement(
        DocumentFormat.OpenXml.Drawing.Graphic graphic,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline? inline,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor,
        OpenXmlPart part,
        string? anchorParagraphId,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship,
        DocxChartCollector? charts)
    {
        var canvasElement = graphic.GraphicData?
            .GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.DrawingCanvas.WordprocessingCanvas>();
        if (canvasElement is null)
        {
            return null;
        }

        var element = BuildDrawingGroupElement(
            canvasElement, part, sectionDefinition,
            imageIdsByRelationship, charts);
        if (element is null)
        {
            return null;
        }

        // A canvas with docPr id 9 gets "canvas-9". Otherwise it keeps any id derived from its own
        // properties, or the generated one.
        ApplyDrawingNonVisualProperties(element, inline, anchor, "canvas");
        ApplyDrawingBounds(element, inline, anchor, anchorParagraphId, sectionDefinition);
        return element;
    }

    /// <summary>
    /// This is shared by top-level groups, canvases and nested groups, and recurses through
    /// AppendDrawingGroupChildren.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Element? BuildDrawingGroupElement(
        DocumentFormat.OpenXml.OpenXmlElement groupElement,
        OpenXmlPart part,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship,
        DocxChartCollector? charts)
    {
        var element = new Bradavel.Coworker.Pptx.Element
        {
            Id = CreateElementId(),
            Type = Bradavel.Coworker.Pptx.ElementType.Group,
        };
        ApplyGroupNonVisualProperties(element, groupElement);

        var groupShapeProperties = groupElement.GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.GroupShapeProperties>();
        var groupTransform = groupShapeProperties?.GetFirstChild<DocumentFormat.OpenXml.Drawing.TransformGroup>();
        var groupBounds = groupShapeProperties?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Transform2D>();
        // The group transform wins over a plain a:xfrm. With neither, Bbox stays unset.
        if (PptxReader.ParseBoundingBox(groupTransform) is { } transformGroupBounds)
        {
            element.Bbox = transformGroupBounds;
        }
        else if (PptxReader.ParseBoundingBox(groupBounds) is { } boundingBox)
        {
            element.Bbox = boundingBox;
        }

        // Every direct child is visited, including property elements. Only the types matched in
        // AppendDrawingGroupChildren yield elements.
        foreach (var member in groupElement.ChildElements)
        {
            AppendDrawingGroupChildren(
                member, element, part, sectionDefinition,
                imageIdsByRelationship, charts);
        }

        // An empty group is dropped rather than emitted, so nested empty groups vanish and a
        // top-level one falls through to the next builder.
        return element.Children.Count > 0 ? element : null;
    }

    private static void AppendDrawingGroupChildren(
        DocumentFormat.OpenXml.OpenXmlElement child,
        Bradavel.Coworker.Pptx.Element parent,
        OpenXmlPart part,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship,
        DocxChartCollector? charts)
    {
        // Members are translated without an inline, an anchor or an anchor paragraph, so their
        // position comes only from their own transforms.
        switch (child)
        {
            case DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape shape:
            {
                // A shape named exactly "Group coordinate bounds" (case-sensitive) only marks the
                // group's extent and never becomes a child.
                if (IsGroupCoordinateBoundsShape(shape))
                {
                    return;
                }

                // Its inline and anchor are null because a group member has no wp wrapper of its
                // own.
                var shapeElement = BuildWordprocessingShapeElement(
                    shape, null, null, part, sectionDefinition,
                    imageIdsByRelationship, charts, true);
                if (shapeElement is not null)
                {
                    parent.Children.Add(shapeElement);
                }

                break;
            }
            case DocumentFormat.OpenXml.Drawing.Pictures.Picture pictureElement:
            {
                // Nested pictures pass applyBoundingBox: true so their own a:xfrm supplies Bbox.
                var pic = BuildPictureElement(pictureElement, inline: null, anchor: null, part, anchorParagraphId: null,
                    sectionDefinition, imageIdsByRelationship, applyBoundingBox: true);
                if (pic is not null)
                {
                    parent.Children.Add(pic);
                }

                break;
            }
            // Nested groups and canvases recurse into a child group element. A nested group that
            // ends up empty is not added.
            case DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.WordprocessingGroup:
            case DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.GroupShape:
            case DocumentFormat.OpenXml.Office2010.Word.DrawingCanvas.WordprocessingCanvas:
            {
                var nested = BuildDrawingGroupElement(child, part, sectionDefinition, imageIdsByRelationship, charts);
                if (nested is not null)
                {
                    parent.Children.Add(nested);
                }

                break;
            }
            default:
                // Other children (canvas `graphicFrame`s, wrappers) are traversed so
                // their shapes are not lost.
                foreach (var nested in child.ChildElements)
                {
                    // Matches found inside a wrapper are added straight to the same parent, so
                    // wrappers add no level of nesting.
                    AppendDrawingGroupChildren(
                        nested, parent, part, sectionDefinition,
                        imageIdsByRelationship, charts);
                }

                break;
        }
    }

    /// <summary>
    /// Comparison is ordinal, so a differently cased name is treated as a normal shape.
    /// </summary>
    private static bool IsGroupCoordinateBoundsShape(
        DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape shape)
    {
        var name = shape.GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.NonVisualDrawingProperties>()?
            .Name?.Value;
        return string.Equals(name, "Group coordinate bounds", StringComparison.Ordinal);
    }

    /// <summary>
    /// Applies the group's own non-visual drawing properties (name and id) to a
    /// group element.
    /// </summary>
    private static void ApplyGroupNonVisualProperties(
        Bradavel.Coworker.Pptx.Element element,
        DocumentFormat.OpenXml.OpenXmlElement groupElement)
    {
        // The wpg cNvPr is read. With a non-blank name, the name is copied, and an id of 3 becomes
        // "group-3".
        var nvProps = groupElement.GetFirstChild<DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.NonVisualDrawingProperties>();
        if (!string.IsNullOrWhiteSpace(nvProps?.Name?.Value))
        {
            element.Name = nvProps.Name.Value;
        }

        if (nvProps?.Id?.Value is { } objectId)
        {
            element.Id = "group-" + objectId.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Applies the outer drawing metadata (<c>wp:docPr</c>) to a non-image drawing
    /// element, prefixing the generated id with <paramref name="idPrefix"/>.
    /// </summary>
    private static void ApplyDrawingNonVisualProperties(
        Bradavel.Coworker.Pptx.Element element,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline? inline,
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor,
        string idPrefix)
    {
        // As elsewhere, the inline's docPr takes precedence over the anchor's. A blank name leaves
        // any earlier name in place.
        var docProperties = inline?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>()
                            ?? anchor?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>();
        if (!string.IsNullOrWhiteSpace(docProperties?.Name?.Value))
        {
            element.Name = docProperties.Name.Value;
        }

        if (docProperties?.Id?.Value is { } objectId)
        {
            // With prefix "group" and docPr id 5 the id becomes "group-5".
            element.Id = idPrefix + "-" + objectId.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Translates a legacy w:pict into elements built from its VML shapes.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Element? ExtractPictElement(
        DocumentFormat.OpenXml.Wordprocessing.Picture pictureElement,
        OpenXmlPart part,
        string? anchorParagraphId,
        DocumentSection sectionDefinition,
        IReadOnlyDictionary<string, string> imageIdsByRelationship,
        DocxChartCollector? charts)
    {
        var shapeElements = new List<Bradavel.Coworker.Pptx.Element>();
        // Descendants also finds shapes nested inside VML groups, and all of them are flattened
        // into one list in document order.
        foreach (var vmlShape in pictureElement.Descendants<DocumentFormat.OpenXml.Vml.Shape>())
        {
            var shapeElement = BuildVmlShapeElement(
                vmlShape, part, anchorParagraphId, imageIdsByRelationship);
            if (shapeElement is not null)
            {
                shapeElements.Add(shapeElement);
            }
        }

        if (shapeElements.Count == 0)
        {
            return null;
        }

        // A single shape is returned unwrapped, so only two or more shapes produce a group.
        if (shapeElements.Count == 1)
        {
            return shapeElements[0];
        }

        // The wrapper group is placed inline. Its anchor paragraph id is set only when the caller
        // passed a non-empty one.
        var group = new Bradavel.Coworker.Pptx.Element
        {
            Id = CreateElementId(),
            Type = Bradavel.Coworker.Pptx.ElementType.Group,
            Placement = new Bradavel.Coworker.Pptx.ElementPlacement { Type = Bradavel.Coworker.Pptx.ElementPlacementType.Inline },
        };
        if (!string.IsNullOrEmpty(anchorParagraphId))
        {
            group.Placement.AnchorParagraphId = anchorParagraphId;
        }

        group.Children.AddRange(shapeElements);
        return group;
    }

}
