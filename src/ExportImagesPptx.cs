/*
 * Writes image parts and builds DrawingML picture fills. CreateImageRelationshipsForRef turns an
 * image reference into relationship ids on a host part. ImageExportContext makes each image's part
 * be written once per package, and each host relationship be made once.
 * BuildDrawingPictureBlipFill then takes those ids and the fill message and builds the a:blipFill.
 * The same context object has to be passed for the whole package, or images get duplicated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = Bradavel.Coworker.Pptx;
using SVG = DocumentFormat.OpenXml.Office2019.Drawing.SVG;

/// Image parts and a:blipFill for picture fills, shared by the pptx, xlsx and docx writers.
internal static class ExportImagesPptx
{
    // PNG fallback blip written next to an SVG image.
    private static readonly byte[] TransparentPng1x1 =
    {
        137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 1,
        0, 0, 0, 1, 8, 6, 0, 0, 0, 31, 21, 196, 137, 0, 0, 0, 10, 73, 68, 65, 84,
        120, 156, 99, 96, 0, 0, 0, 2, 0, 1, 226, 33, 190, 167, 0, 0, 0, 0, 73, 69,
        78, 68, 174, 66, 96, 130
    };

    /// Image parts written so far in one package, and the relationship ids each host part holds to them.
    internal sealed class ImageExportContext
    {
        /// <summary>
        /// Key is the image id with any leading '/' removed, matched ignoring case; the value is
        /// the raster part plus, for SVG images, the SVG part.
        /// </summary>
        internal readonly Dictionary<string, (ImagePart Image, ImagePart? Svg)> PartsByImageId = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keyed by host part and image id, so an image used twice on one slide reuses one
        /// relationship, while each other host gets its own.
        /// </summary>
        internal readonly Dictionary<(OpenXmlPart Host, string ImageId), (string EmbedRelId, string? SvgRelId)> RelIdsByHost = new();
    }

    /// Relates hostPart to the image of imageRef (writing the image part once per package). For an SVG
    /// image the embed id points to a PNG fallback and the second id to the SVG part.
    /// Returns an empty embed id when the image is not in images.
    internal static (string EmbedRelId, string? SvgRelId) CreateImageRelationshipsForRef(
        OpenXmlPart hostPart,
        P.ImageReference imageRef,
        IList<P.Image>? images,
        ImageExportContext context)
    {
        // Removing the leading slash makes "/media/a.png" and "media/a.png" the same key; a null
        // reference or id becomes the empty string, which never matches an image.
        var imageId = imageRef?.Id?.TrimStart('/') ?? string.Empty;
        if (context.RelIdsByHost.TryGetValue((hostPart, imageId), out var relIds))
        {
            return relIds;
        }

        // The first host that uses an image creates its parts; later hosts only add relationships
        // to those same parts.
        if (!context.PartsByImageId.TryGetValue(imageId, out var parts))
        {
            var image = images?.FirstOrDefault(i => string.Equals(i.Id?.TrimStart('/'), imageId, StringComparison.OrdinalIgnoreCase));
            // The empty-id and unknown-image cases return before anything is cached, so they are
            // looked up again on every call.
            if (image is null || string.IsNullOrEmpty(imageId))
            {
                return (string.Empty, null);
            }

            // Parameters and case are dropped first, so "Image/SVG+xml; charset=utf-8" becomes
            // "image/svg+xml".
            var contentType = (image.ContentType ?? string.Empty).Split(';')[0].Trim().ToLowerInvariant();
            if (contentType == "image/svg+xml")
            {
                // The fallback PNG part comes first because the embed id must point to a raster
                // image; the SVG data goes into a second part.
                parts = (AddImagePart(hostPart, "image/png", TransparentPng1x1), AddImagePart(hostPart, contentType, image.Data.ToByteArray()));
            }
            else
            {
                // A missing type is written as PNG, and the short "jpg" and "tif" forms become
                // "image/jpeg" and "image/tiff"; any other type passes through unchanged.
                contentType = contentType switch { "" => "image/png", "image/jpg" => "image/jpeg", "image/tif" => "image/tiff", _ => contentType };
                parts = (AddImagePart(hostPart, contentType, image.Data.ToByteArray()), null);
            }

            context.PartsByImageId[imageId] = parts;
        }

        // The host that created the parts already holds relationships to them, so RelationshipIdOf
        // returns those ids instead of adding duplicates.
        relIds = (RelationshipIdOf(hostPart, parts.Image), parts.Svg is null ? null : RelationshipIdOf(hostPart, parts.Svg));
        context.RelIdsByHost[(hostPart, imageId)] = relIds;
        return relIds;
    }

    private static ImagePart AddImagePart(OpenXmlPart hostPart, string contentType, byte[] data)
    {
        // A null id lets the SDK choose the relationship id from the host to the new part.
        var imagePart = hostPart.AddNewPart<ImagePart>(contentType, null);
        using var stream = new MemoryStream(data);
        imagePart.FeedData(stream);
        return imagePart;
    }

    private static string RelationshipIdOf(OpenXmlPart hostPart, ImagePart imagePart)
    {
        // A linear scan of the host's child parts, done once per host and image because the result
        // is cached.
        foreach (var pair in hostPart.Parts)
        {
            if (pair.OpenXmlPart == imagePart)
            {
                return pair.RelationshipId;
            }
        }

        // Only reached for a host other than the one that created the part, and it adds the
        // relationship that the cache then records.
        return hostPart.CreateRelationshipToPart(imagePart);
    }

    /// The DrawingML a:blipFill of a picture fill: the blip (embed id, picture effects, SVG extension),
    /// then a:srcRect and a:tile or a:stretch.
    internal static A.BlipFill BuildDrawingPictureBlipFill(string embedRelId, string? svgRelId, P.Fill fill)
    {
        var blip = new A.Blip { Embed = embedRelId };
        // Effects keep the order of the fill message; types that BuildPictureEffect does not
        // handle give null and are skipped.
        foreach (var effect in fill.PictureEffects)
        {
            var effectElement = BuildPictureEffect(effect);
            if (effectElement is not null)
            {
                blip.Append(effectElement);
            }
        }

        if (!string.IsNullOrEmpty(svgRelId))
        {
            // The SVG blip sits in an extension of the blip, next to the PNG embed id; the
            // extension Uri string is written exactly as given.
            blip.Append(new A.BlipExtensionList(
                new A.BlipExtension(new SVG.SVGBlip { Embed = svgRelId })
                { Uri = "{96DAC541-7B7A-43D3-8B79-37D633B846F1}" }));
        }

        var blipFill = new A.BlipFill { Blip = blip };
        if (fill.HasRotateWithShape)
        {
            blipFill.RotateWithShape = fill.RotateWithShape;
        }

        // Each crop side is written only when it is set, so unset sides stay as absent attributes.
        if (fill.SrcRect is not null)
        {
            blipFill.SourceRectangle = new A.SourceRectangle
            {
                Left = fill.SrcRect.HasL ? fill.SrcRect.L : null,
                Top = fill.SrcRect.HasT ? fill.SrcRect.T : null,
                Right = fill.SrcRect.HasR ? fill.SrcRect.R : null,
                Bottom = fill.SrcRect.HasB ? fill.SrcRect.B : null,
            };
        }

        // Tiling and stretching exclude each other: a fill with a Tile message tiles, and every
        // other fill stretches.
        if (fill.Tile is { } tile)
        {
            var tileElement = new A.Tile
            {
                HorizontalOffset = tile.HasOffsetX ? tile.OffsetX : null,
                VerticalOffset = tile.HasOffsetY ? tile.OffsetY : null,
                HorizontalRatio = tile.HasScaleX ? tile.ScaleX : null,
                VerticalRatio = tile.HasScaleY ? tile.ScaleY : null,
            };
            if (tile.HasFlip)
            {
                // Flip and alignment arrive as schema token strings and are passed straight to the
                // enum value constructors.
                tileElement.Flip = new A.TileFlipValues(tile.Flip);
            }

            if (tile.HasAlignment)
            {
                tileElement.Alignment = new A.RectangleAlignmentValues(tile.Alignment);
            }

            blipFill.Append(tileElement);
        }
        else
        {
            // With no stretch rectangle the sides are all null, which gives an empty a:fillRect
            // inside a:stretch.
            var fillRect = fill.StretchFillRect;
            blipFill.Append(new A.Stretch(new A.FillRectangle
            {
                Left = fillRect?.HasL == true ? fillRect.L : null,
                Top = fillRect?.HasT == true ? fillRect.T : null,
                Right = fillRect?.HasR == true ? fillRect.R : null,
                Bottom = fillRect?.HasB == true ? fillRect.B : null,
            }));
        }

        return blipFill;
    }

    private static OpenXmlElement? BuildPictureEffect(P.PictureEffect effect)
    {
        // Returns null for any effect type not listed here, and the caller then leaves it out.
        switch (effect.Type)
        {
            case P.PictureEffectType.AlphaModFix:
                return new A.AlphaModulationFixed { Amount = effect.HasAlphaModFix ? effect.AlphaModFix : null };
            case P.PictureEffectType.Luminance:
                return new A.LuminanceEffect
                {
                    Brightness = effect.Luminance?.HasBrightness == true ? effect.Luminance.Brightness : null,
                    Contrast = effect.Luminance?.HasContrast == true ? effect.Luminance.Contrast : null,
                };
            case P.PictureEffectType.Grayscale:
                return new A.Grayscale();
            case P.PictureEffectType.Duotone:
                var duotone = new A.Duotone();
                // Dark colour first, then light; a colour that does not convert is skipped.
                foreach (var color in new[] { effect.Duotone?.DarkColor, effect.Duotone?.LightColor })
                {
                    var colorElement = ExportDrawingUtils.FromProtoColor(color);
                    if (colorElement is not null)
                    {
                        duotone.Append(colorElement);
                    }
                }

                return duotone;
            case P.PictureEffectType.BiLevel:
                return new A.BiLevel { Threshold = effect.HasBiLevelThreshold ? effect.BiLevelThreshold : null };
            case P.PictureEffectType.ColorChange:
                // The from and to elements are always created; each gets a colour only when the
                // message's colour converts.
                var colorChange = new A.ColorChange
                {
                    ColorFrom = new A.ColorFrom(),
                    ColorTo = new A.ColorTo(),
                };
                if (ExportDrawingUtils.FromProtoColor(effect.ColorChange?.FromColor) is { } from)
                {
                    colorChange.ColorFrom.Append(from);
                }

                if (ExportDrawingUtils.FromProtoColor(effect.ColorChange?.ToColor) is { } to)
                {
                    colorChange.ColorTo.Append(to);
                }

                if (effect.ColorChange?.HasUseAlpha == true)
                {
                    colorChange.UseAlpha = effect.ColorChange.UseAlpha;
                }

                return colorChange;
            default:
                return null;
        }
    }
}
