/*
 * Turns image references on exported elements and picture fills into DOCX drawing markup, adding
 * the image bytes as image parts of a main document, header or footer part. BuildImageLookup
 * builds the lookup that resolves an element's image id, tried first as given and then with
 * leading slashes removed. A caller-owned relationship cache maps each lookup key to the
 * relationship ids created for it, so repeat references through the same cache reuse those ids
 * instead of adding parts again. SVG images are stored as an SVG part plus a fixed PNG part; the
 * blip embeds the PNG and names the SVG through an extension. The nextDrawingId counter is passed
 * by ref and advanced for every picture and drawing wrapper, so callers must thread one variable
 * through all calls to keep ids distinct.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;
using O = DocumentFormat.OpenXml;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using SVG = DocumentFormat.OpenXml.Office2019.Drawing.SVG;
using W = DocumentFormat.OpenXml.Wordprocessing;
using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;

internal static class ExportDocxImages
{
    /// <summary>
    /// Fallback extents in EMU, used for width and height separately whenever the element's
    /// bounding box is missing or gives zero or a negative size.
    /// </summary>
    private const long DefaultImageCx = 914400L;
    private const long DefaultImageCy = 914400L;

    /// <summary>
    /// Fixed PNG bytes fed as the raster part that accompanies every SVG image.
    /// </summary>
    private static readonly byte[] TransparentPng1x1 =
        {
            137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 1,
            0, 0, 0, 1, 8, 6, 0, 0, 0, 31, 21, 196, 137, 0, 0, 0, 10, 73, 68, 65, 84,
            120, 156, 99, 96, 0, 0, 0, 2, 0, 1, 226, 33, 190, 167, 0, 0, 0, 0, 73, 69,
            78, 68, 174, 66, 96, 130
        };

    /// <summary>
    /// Returns an empty lookup for a null sequence; otherwise indexes each image by its id and by
    /// that id with leading slashes trimmed.
    /// </summary>
    internal static IReadOnlyDictionary<string, Image> BuildImageLookup(IEnumerable<Image> images)
    {
        // Case-insensitive keys, so ids differing only in letter case resolve to the same image; a
        // later duplicate id overwrites an earlier one.
        var lookup = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

        if(images == null)
            return lookup;

        foreach(var image in images)
        {
            // Images without an id cannot be referenced, so they are left out rather than stored
            // under an empty key.
            if(image == null || string.IsNullOrEmpty(image.Id))
                continue;

            lookup[image.Id] = image;

            // The trimmed alias is added only if no image already owns that key. For example,
            // "/media/a.png" also registers "media/a.png", but an image whose own id is
            // "media/a.png" keeps that key.
            var trimmedId = image.Id.TrimStart('/');
            if(!lookup.ContainsKey(trimmedId))
                lookup[trimmedId] = image;
        }

        return lookup;
    }

    /// <summary>
    /// Returns null when no run can be built, for example when the element has no resolvable image,
    /// so callers can skip the element.
    /// </summary>
    internal static DocumentFormat.OpenXml.Wordprocessing.Paragraph BuildImageParagraph(
        OpenXmlPartContainer partContainer,
        Bradavel.Coworker.Pptx.Element element,
        IReadOnlyDictionary<string, Image> imageLookup,
        System.Collections.Generic.Dictionary<string, (string RelationshipId, string SvgRelationshipId)> imageRelationshipCache,
        ref uint nextDrawingId)
    {
        var run = BuildImageRun(partContainer, element, imageLookup, imageRelationshipCache, ref nextDrawingId);
        return run != null ? ExportDocxDrawingPlacement.BuildInlineDrawingParagraph(element, run) : null;
    }

    internal static W.Run BuildImageRun(
        OpenXmlPartContainer partContainer,
        Bradavel.Coworker.Pptx.Element element,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string SvgRelationshipId)> imageRelationshipCache,
        ref uint nextDrawingId)
    {
        // Both the picture and the drawing take an id from the counter. Starting at 5, the picture
        // gets 5, the drawing's document properties get 6, and the counter ends at 7.
        var picture = BuildPicture(partContainer, element, imageLookup, imageRelationshipCache, ref nextDrawingId);
        if(picture == null)
            return null;

        var drawing = BuildDrawing(element, picture, ref nextDrawingId);
        if(drawing == null)
            return null;

        // The run wraps the drawing with proofing turned off and carries no other content.
        return new W.Run(
            new W.RunProperties(new W.NoProof()),
            drawing);
    }

    internal static PIC.Picture BuildPicture(
        OpenXmlPartContainer partContainer,
        Bradavel.Coworker.Pptx.Element element,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string SvgRelationshipId)> imageRelationshipCache,
        ref uint nextDrawingId)
    {
        // An element without an image reference, or with an empty id, produces no picture.
        var imageId = element.ImageReference?.Id;
        if(string.IsNullOrEmpty(imageId))
            return null;

        // The key that matched is kept, because the relationship cache is indexed by it, not
        // always by the raw id.
        var lookupKey = imageId;
        if(!imageLookup.TryGetValue(imageId, out var image))
        {
            lookupKey = imageId.TrimStart('/');
            if(!imageLookup.TryGetValue(lookupKey, out image))
                return null;
        }

        if(!imageRelationshipCache.TryGetValue(lookupKey, out var relationshipIds))
        {
            // Parts are created only on a cache miss. When creation yields no relationship id,
            // nothing is cached and null is returned, so a later call tries again.
            relationshipIds = EnsureImageParts(partContainer, image);
            if(string.IsNullOrEmpty(relationshipIds.RelationshipId))
                return null;
            imageRelationshipCache[lookupKey] = relationshipIds;
        }

        return BuildPictureElement(element, relationshipIds.RelationshipId, relationshipIds.SvgRelationshipId, ref nextDrawingId);
    }

    /// <summary>
    /// Builds a DrawingML blip fill for a shape whose fill is a picture, resolving and caching the
    /// image exactly as BuildPicture does. It returns null for a non-picture fill or an image it
    /// cannot resolve.
    /// </summary>
    internal static A.BlipFill BuildBlipFill(
        OpenXmlPartContainer partContainer,
        Bradavel.Coworker.Pptx.Fill fill,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string SvgRelationshipId)> imageRelationshipCache)
    {
        if(fill == null ||
            fill.Type != FillType.Picture)
        {
            return null;
        }

        var imageId = fill.ImageReference?.Id;
        if(string.IsNullOrEmpty(imageId))
            return null;

        var lookupKey = imageId;
        if(!imageLookup.TryGetValue(imageId, out var image))
        {
            lookupKey = imageId.TrimStart('/');
            if(!imageLookup.TryGetValue(lookupKey, out image))
                return null;
        }

        if(!imageRelationshipCache.TryGetValue(lookupKey, out var relationshipIds))
        {
            relationshipIds = EnsureImageParts(partContainer, image);
            if(string.IsNullOrEmpty(relationshipIds.RelationshipId))
                return null;
            imageRelationshipCache[lookupKey] = relationshipIds;
        }

        var blipFill = new A.BlipFill
        {
            Blip = CreateBlip(relationshipIds.RelationshipId, relationshipIds.SvgRelationshipId, fill)
        };

        var sourceRectangle = BuildSourceRectangle(fill.SrcRect);
        if(sourceRectangle != null)
            blipFill.SourceRectangle = sourceRectangle;

        // A stretch element is appended only when the fill has a stretch rectangle; otherwise the
        // blip fill has no stretch child at all.
        var fillRectangle = BuildFillRectangle(fill.StretchFillRect);
        if(fillRectangle != null)
        {
            blipFill.Append(new A.Stretch(fillRectangle));
        }

        return blipFill;
    }

    private static (string RelationshipId, string SvgRelationshipId) EnsureImageParts(OpenXmlPartContainer partContainer, Image image)
    {
        // An empty relationship id is the failure signal checked by both callers.
        if(image?.Data == null)
            return (string.Empty, null);

        // The content type is normalised before comparing: parameters after ';' are dropped, then
        // it is trimmed and lowercased. "Image/SVG+XML; charset=utf-8" becomes "image/svg+xml".
        if((image.ContentType ?? string.Empty).Split(';')[0].Trim().ToLowerInvariant() == "image/svg+xml")
        {
            var svgPart = AddImagePart(partContainer, ImagePartType.Svg);
            using var svgStream = new MemoryStream(image.Data.ToByteArray());
            svgPart.FeedData(svgStream);

            // The PNG part becomes the primary relationship that the blip embeds, while the SVG
            // part's id is returned second for the blip extension.
            var pngPart = AddImagePart(partContainer, ImagePartType.Png);
            using var pngStream = new MemoryStream(TransparentPng1x1);
            pngPart.FeedData(pngStream);

            return (
                partContainer.GetIdOfPart(pngPart) ?? string.Empty,
                partContainer.GetIdOfPart(svgPart));
        }

        // Non-SVG bytes are copied into the part unchanged; only the declared part type follows
        // the content type.
        var imagePart = CreateImagePart(partContainer, image);
        using var imageStream = new MemoryStream(image.Data.ToByteArray());
        imagePart.FeedData(imageStream);
        return (partContainer.GetIdOfPart(imagePart) ?? string.Empty, null);
    }

    private static ImagePart CreateImagePart(OpenXmlPartContainer partContainer, Image image)
    {
        // Normalised the same way as in EnsureImageParts, so parameters and letter case do not
        // affect the match.
        var contentType = (image.ContentType ?? string.Empty).Split(';')[0].Trim().ToLowerInvariant();

        switch(contentType)
        {
            case "image/png":
                return AddImagePart(partContainer, ImagePartType.Png);
            case "image/jpg":
            case "image/jpeg":
                return AddImagePart(partContainer, ImagePartType.Jpeg);
            case "image/gif":
                return AddImagePart(partContainer, ImagePartType.Gif);
            case "image/bmp":
                return AddImagePart(partContainer, ImagePartType.Bmp);
            case "image/tif":
            case "image/tiff":
                return AddImagePart(partContainer, ImagePartType.Tiff);
            case "image/x-emf":
                return AddImagePart(partContainer, ImagePartType.Emf);
            case "image/x-wmf":
                return AddImagePart(partContainer, ImagePartType.Wmf);
            // Unknown or missing content types are declared as PNG without converting the data.
            default:
                return AddImagePart(partContainer, ImagePartType.Png);
        }
    }

    /// <summary>
    /// Image parts can only be added to a main document, header or footer part; any other container
    /// throws InvalidOperationException.
    /// </summary>
    private static ImagePart AddImagePart(OpenXmlPartContainer partContainer, PartTypeInfo partType)
    {
        switch(partContainer)
        {
            case MainDocumentPart mainDocumentPart:
                return mainDocumentPart.AddImagePart(partType);
            case HeaderPart headerPart:
                return headerPart.AddImagePart(partType);
            case FooterPart footerPart:
                return footerPart.AddImagePart(partType);
            default:
                throw new InvalidOperationException("Unsupported DOCX image relationship container.");
        }
    }

    private static W.Drawing BuildDrawing(
        Bradavel.Coworker.Pptx.Element element,
        PIC.Picture picture,
        ref uint nextDrawingId)
    {
        if(picture == null)
            return null;

        // Width and height fall back independently, so a box with only a valid width keeps it and
        // gets the default height.
        var widthEmu = element.Bbox?.WidthEmu ?? 0;
        var heightEmu = element.Bbox?.HeightEmu ?? 0;

        if(widthEmu <= 0)
            widthEmu = DefaultImageCx;
        if(heightEmu <= 0)
            heightEmu = DefaultImageCy;

        // The graphic data URI tells consumers that the payload is a picture element.
        var graphic = new A.Graphic(
            new A.GraphicData(picture)
            {
                Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"
            });

        // Elements placed as floating content get an anchor; all others become inline drawings
        // with zero wrap distances.
        if(ExportDocxDrawingPlacement.ShouldUseAnchor(element))
        {
            return new W.Drawing(
                BuildAnchor(element, graphic, widthEmu, heightEmu, ref nextDrawingId));
        }

        var inline = new DW.Inline
        {
            DistanceFromTop = 0U,
            DistanceFromBottom = 0U,
            DistanceFromLeft = 0U,
            DistanceFromRight = 0U,
            Extent = new DW.Extent
            {
                Cx = widthEmu,
                Cy = heightEmu
            },
            EffectExtent = new DW.EffectExtent
            {
                LeftEdge = 0L,
                TopEdge = 0L,
                RightEdge = 0L,
                BottomEdge = 0L
            },
            DocProperties = new DW.DocProperties
            {
                Id = nextDrawingId++,
                Name = element.Name ?? "Image"
            },
            NonVisualGraphicFrameDrawingProperties = new DW.NonVisualGraphicFrameDrawingProperties(
                new A.GraphicFrameLocks
                {
                    NoChangeAspect = true
                }),
            Graphic = graphic
        };

        // Runs after the zero distances are set, so distances taken from the element's placement
        // replace them.
        ExportDocxDrawingPlacement.ApplyInlineDistances(inline, element);

        return new W.Drawing(inline);
    }

    private static PIC.Picture BuildPictureElement(
        Bradavel.Coworker.Pptx.Element element,
        string relationshipId,
        string svgRelationshipId,
        ref uint nextDrawingId)
    {
        // A drawing cannot exist without an embedded relationship, so an empty id yields no
        // picture.
        if(string.IsNullOrEmpty(relationshipId))
            return null;

        var widthEmu = element.Bbox?.WidthEmu ?? 0;
        var heightEmu = element.Bbox?.HeightEmu ?? 0;
        if(widthEmu <= 0)
            widthEmu = DefaultImageCx;
        if(heightEmu <= 0)
            heightEmu = DefaultImageCy;

        var blipFill = new PIC.BlipFill
        {
            Blip = CreateBlip(relationshipId, svgRelationshipId, element.Fill)
        };

        // Cropping comes from the element's own fill source rectangle, if it has one.
        var sourceRectangle = BuildSourceRectangle(element.Fill?.SrcRect);
        if(sourceRectangle != null)
            blipFill.SourceRectangle = sourceRectangle;

        // The picture always stretches to its frame with an empty fill rectangle, unlike
        // BuildBlipFill, which stretches only on request.
        blipFill.Append(new A.Stretch(new A.FillRectangle()));

        var shapeProperties = new PIC.ShapeProperties(
            BuildPictureTransform(element, widthEmu, heightEmu),
            BuildPictureGeometry(element.ImageMask));

        // The second argument reports whether the element carries a line reference.
        var outline = ExportShapesPptx.BuildOutlineFromProtoLine(element.Line, element.LineReference != null);
        if(outline != null)
            shapeProperties.Append(outline);

        // An empty effect list is never appended, even when effects were present but produced no
        // children.
        if(element.Effects.Count > 0)
        {
            var effectList = new A.EffectList();
            ExportShapeEffects.AppendEffectsToList(element.Effects, effectList, true);
            if(effectList.HasChildren)
                shapeProperties.Append(effectList);
        }

        var scene3D = ExportDrawingUtils.FromProtoScene3D(element.Scene3D);
        if(scene3D != null)
            shapeProperties.Append(scene3D);

        var shape3D = ExportDrawingUtils.FromProtoShape3D(element.Shape3D);
        if(shape3D != null)
            shapeProperties.Append(shape3D);

        return new PIC.Picture(
            new PIC.NonVisualPictureProperties(
                new PIC.NonVisualDrawingProperties
                {
                    Id = nextDrawingId++,
                    Name = element.Name ?? "Image"
                },
                new PIC.NonVisualPictureDrawingProperties()),
            blipFill,
            shapeProperties);
    }

    /// <summary>
    /// Offset coordinates default to 0 when the bounding box is missing or lacks them. Rotation and
    /// flips are set only when flagged present, so absent values stay out of the markup.
    /// </summary>
    private static A.Transform2D BuildPictureTransform(Bradavel.Coworker.Pptx.Element element, long widthEmu, long heightEmu)
    {
        var bbox = element.Bbox;

        var transform = new A.Transform2D(
            new A.Offset
            {
                X = bbox?.HasXEmu == true ? bbox.XEmu : 0L,
                Y = bbox?.HasYEmu == true ? bbox.YEmu : 0L
            },
            new A.Extents
            {
                Cx = widthEmu,
                Cy = heightEmu
            });

        if(bbox?.HasRotation == true)
            transform.Rotation = bbox.Rotation;
        if(bbox?.HasHorizontalFlip == true)
            transform.HorizontalFlip = bbox.HorizontalFlip;
        if(bbox?.HasVerticalFlip == true)
            transform.VerticalFlip = bbox.VerticalFlip;

        return transform;
    }

    /// <summary>
    /// The anchor's simple position is fixed at 0, 0; the actual position comes from the horizontal
    /// and vertical position elements built from the element. The children are passed in schema
    /// order: simple position, positions, extent, effect extent, wrap, properties, frame locks,
    /// graphic.
    /// </summary>
    private static WP.Anchor BuildAnchor(
        Bradavel.Coworker.Pptx.Element element,
        A.Graphic graphic,
        long widthEmu,
        long heightEmu,
        ref uint nextDrawingId)
    {
        var anchor = new WP.Anchor(
            new WP.SimplePosition
            {
                X = 0L,
                Y = 0L
            },
            ExportDocxDrawingPlacement.BuildHorizontalPosition(element),
            ExportDocxDrawingPlacement.BuildVerticalPosition(element),
            new WP.Extent
            {
                Cx = widthEmu,
                Cy = heightEmu
            },
            new WP.EffectExtent
            {
                LeftEdge = 0L,
                TopEdge = 0L,
                RightEdge = 0L,
                BottomEdge = 0L
            },
            ExportDocxDrawingPlacement.BuildWrap(element.Placement),
            new WP.DocProperties
            {
                Id = nextDrawingId++,
                Name = element.Name ?? "Image"
            },
            new WP.NonVisualGraphicFrameDrawingProperties(
                new A.GraphicFrameLocks
                {
                    NoChangeAspect = true
                }),
            graphic);

        // Anchor attributes taken from the element's placement are applied after construction,
        // onto the finished anchor.
        ExportDocxDrawingPlacement.ApplyAnchorAttributes(anchor, element);

        return anchor;
    }

    /// <summary>
    /// A mask with a geometry name supplies the preset through its raw text along with its
    /// adjustment values; without one the picture gets a rectangle with an empty adjustment list.
    /// </summary>
    private static A.PresetGeometry BuildPictureGeometry(ImageMask imageMask)
    {
        if(imageMask != null && !string.IsNullOrWhiteSpace(imageMask.Geometry))
        {
            return new A.PresetGeometry(
                ExportShapesPptx.BuildAdjustValueList(imageMask.AdjustmentList))
            {
                Preset = new EnumValue<A.ShapeTypeValues>
                {
                    InnerText = imageMask.Geometry
                }
            };
        }

        return new A.PresetGeometry(new A.AdjustValueList())
        {
            Preset = A.ShapeTypeValues.Rectangle
        };
    }

    private static A.Blip CreateBlip(string embedId, string svgEmbedId, Bradavel.Coworker.Pptx.Fill fill)
    {
        var blip = new A.Blip
        {
            Embed = embedId
        };

        // The grayscale effect is appended before any extension list, so it precedes the extension
        // list among the blip's children.
        if(fill?.Grayscale == true)
        {
            blip.Append(new A.Grayscale());
        }

        // Only SVG images get the extension, which holds the SVG relationship alongside the PNG
        // embed.
        if(!string.IsNullOrEmpty(svgEmbedId))
        {
            var svgExtension = new A.BlipExtension
            {
                Uri = "{96DAC541-7B7A-43D3-8B79-37D633B846F1}"
            };
            svgExtension.Append(new SVG.SVGBlip
            {
                Embed = svgEmbedId
            });

            blip.Append(
                new A.BlipExtensionList(svgExtension));
        }

        return blip;
    }

    /// <summary>
    /// Sides not flagged present are left unset rather than written as zero; a rectangle with no
    /// sides present still yields an empty element.
    /// </summary>
    private static A.SourceRectangle BuildSourceRectangle(Bradavel.Coworker.Pptx.FillToRect rect)
    {
        if(rect == null)
            return null;

        var sourceRectangle = new A.SourceRectangle();
        if(rect.HasL)
            sourceRectangle.Left = rect.L;
        if(rect.HasT)
            sourceRectangle.Top = rect.T;
        if(rect.HasR)
            sourceRectangle.Right = rect.R;
        if(rect.HasB)
            sourceRectangle.Bottom = rect.B;

        return sourceRectangle;
    }

    /// <summary>
    /// Builds a fill rectangle from the same kind of source, with the same rule: only sides flagged
    /// present are set, and a null source returns null.
    /// </summary>
    private static A.FillRectangle BuildFillRectangle(Bradavel.Coworker.Pptx.FillToRect rect)
    {
        if(rect == null)
            return null;

        var fillRectangle = new A.FillRectangle();
        if(rect.HasL)
            fillRectangle.Left = rect.L;
        if(rect.HasT)
            fillRectangle.Top = rect.T;
        if(rect.HasR)
            fillRectangle.Right = rect.R;
        if(rect.HasB)
            fillRectangle.Bottom = rect.B;

        return fillRectangle;
    }
}
