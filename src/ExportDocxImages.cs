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
    private const long DefaultImageCx = 914400L;
    private const long DefaultImageCy = 914400L;

    private static readonly byte[] TransparentPng1x1 =
        {
            137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 1,
            0, 0, 0, 1, 8, 6, 0, 0, 0, 31, 21, 196, 137, 0, 0, 0, 10, 73, 68, 65, 84,
            120, 156, 99, 96, 0, 0, 0, 2, 0, 1, 226, 33, 190, 167, 0, 0, 0, 0, 73, 69,
            78, 68, 174, 66, 96, 130
        };

    internal static IReadOnlyDictionary<string, Image> BuildImageLookup(IEnumerable<Image> a)
    {
        var b = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

        if(a == null)
            return b;

        foreach(var c in a)
        {
            if(c == null || string.IsNullOrEmpty(c.Id))
                continue;

            b[c.Id] = c;

            var d = c.Id.TrimStart('/');
            if(!b.ContainsKey(d))
                b[d] = c;
        }

        return b;
    }

    internal static DocumentFormat.OpenXml.Wordprocessing.Paragraph BuildImageParagraph(
        OpenXmlPartContainer a,
        Bradavel.Coworker.Pptx.Element b,
        IReadOnlyDictionary<string, Image> c,
        System.Collections.Generic.Dictionary<string, (string RelationshipId, string RasterRelationshipId)> d,
        ref uint e)
    {
        var f = BuildImageRun(a, b, c, d, ref e);
        return f != null ? ExportDocxDrawingPlacement.BuildInlineDrawingParagraph(b, f) : null;
    }

    internal static W.Run BuildImageRun(
        OpenXmlPartContainer a,
        Bradavel.Coworker.Pptx.Element b,
        IReadOnlyDictionary<string, Image> c,
        Dictionary<string, (string RelationshipId, string RasterRelationshipId)> d,
        ref uint e)
    {
        var f = BuildPicture(a, b, c, d, ref e);
        if(f == null)
            return null;

        var h = BuildDrawing(b, f, ref e);
        if(h == null)
            return null;

        return new W.Run(
            new W.RunProperties(new W.NoProof()),
            h);
    }

    internal static PIC.Picture BuildPicture(
        OpenXmlPartContainer a,
        Bradavel.Coworker.Pptx.Element b,
        IReadOnlyDictionary<string, Image> c,
        Dictionary<string, (string RelationshipId, string RasterRelationshipId)> d,
        ref uint e)
    {
        var f = b.ImageReference?.Id;
        if(string.IsNullOrEmpty(f))
            return null;

        var g = f;
        if(!c.TryGetValue(f, out var h))
        {
            g = f.TrimStart('/');
            if(!c.TryGetValue(g, out h))
                return null;
        }

        if(!d.TryGetValue(g, out var i))
        {
            i = EnsureImageParts(a, h);
            if(string.IsNullOrEmpty(i.RelationshipId))
                return null;
            d[g] = i;
        }

        return BuildPictureElement(b, i.RelationshipId, i.RasterRelationshipId, ref e);
    }

    internal static A.BlipFill BuildBlipFill(
        OpenXmlPartContainer a,
        Bradavel.Coworker.Pptx.Fill b,
        IReadOnlyDictionary<string, Image> c,
        Dictionary<string, (string RelationshipId, string RasterRelationshipId)> d)
    {
        if(b == null ||
            b.Type != FillType.Picture)
        {
            return null;
        }

        var e = b.ImageReference?.Id;
        if(string.IsNullOrEmpty(e))
            return null;

        var f = e;
        if(!c.TryGetValue(e, out var g))
        {
            f = e.TrimStart('/');
            if(!c.TryGetValue(f, out g))
                return null;
        }

        if(!d.TryGetValue(f, out var h))
        {
            h = EnsureImageParts(a, g);
            if(string.IsNullOrEmpty(h.RelationshipId))
                return null;
            d[f] = h;
        }

        var i = new A.BlipFill
        {
            Blip = CreateBlip(h.RelationshipId, h.RasterRelationshipId, b)
        };

        var j = BuildSourceRectangle(b.SrcRect);
        if(j != null)
            i.SourceRectangle = j;

        var k = BuildFillRectangle(b.StretchFillRect);
        if(k != null)
        {
            i.Append(new A.Stretch(k));
        }

        return i;
    }

    private static (string RelationshipId, string RasterRelationshipId) EnsureImageParts(OpenXmlPartContainer a, Image b)
    {
        if(b?.Data == null)
            return (string.Empty, null);

        if((b.ContentType ?? string.Empty).Split(';')[0].Trim().ToLowerInvariant() == "image/svg+xml")
        {
            var c = AddImagePart(a, ImagePartType.Svg);
            using var d = new MemoryStream(b.Data.ToByteArray());
            c.FeedData(d);

            var e = AddImagePart(a, ImagePartType.Png);
            using var f = new MemoryStream(TransparentPng1x1);
            e.FeedData(f);

            return (
                a.GetIdOfPart(e) ?? string.Empty,
                a.GetIdOfPart(c));
        }

        var g = CreateImagePart(a, b);
        using var i = new MemoryStream(b.Data.ToByteArray());
        g.FeedData(i);
        return (a.GetIdOfPart(g) ?? string.Empty, null);
    }

    private static ImagePart CreateImagePart(OpenXmlPartContainer a, Image b)
    {
        var c = (b.ContentType ?? string.Empty).Split(';')[0].Trim().ToLowerInvariant();

        switch(c)
        {
            case "image/png":
                return AddImagePart(a, ImagePartType.Png);
            case "image/jpg":
            case "image/jpeg":
                return AddImagePart(a, ImagePartType.Jpeg);
            case "image/gif":
                return AddImagePart(a, ImagePartType.Gif);
            case "image/bmp":
                return AddImagePart(a, ImagePartType.Bmp);
            case "image/tif":
            case "image/tiff":
                return AddImagePart(a, ImagePartType.Tiff);
            case "image/x-emf":
                return AddImagePart(a, ImagePartType.Emf);
            case "image/x-wmf":
                return AddImagePart(a, ImagePartType.Wmf);
            default:
                return AddImagePart(a, ImagePartType.Png);
        }
    }

    private static ImagePart AddImagePart(OpenXmlPartContainer a, PartTypeInfo b)
    {
        switch(a)
        {
            case MainDocumentPart c:
                return c.AddImagePart(b);
            case HeaderPart d:
                return d.AddImagePart(b);
            case FooterPart e:
                return e.AddImagePart(b);
            default:
                throw new InvalidOperationException("Unsupported DOCX image relationship container.");
        }
    }

    private static W.Drawing BuildDrawing(
        Bradavel.Coworker.Pptx.Element a,
        PIC.Picture b,
        ref uint c)
    {
        if(b == null)
            return null;

        var d = a.Bbox?.WidthEmu ?? 0;
        var e = a.Bbox?.HeightEmu ?? 0;

        if(d <= 0)
            d = DefaultImageCx;
        if(e <= 0)
            e = DefaultImageCy;

        var g = new A.Graphic(
            new A.GraphicData(b)
            {
                Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"
            });

        if(ExportDocxDrawingPlacement.ShouldUseAnchor(a))
        {
            return new W.Drawing(
                BuildAnchor(a, g, d, e, ref c));
        }

        var h = new DW.Inline
        {
            DistanceFromTop = 0U,
            DistanceFromBottom = 0U,
            DistanceFromLeft = 0U,
            DistanceFromRight = 0U,
            Extent = new DW.Extent
            {
                Cx = d,
                Cy = e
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
                Id = c++,
                Name = a.Name ?? "Image"
            },
            NonVisualGraphicFrameDrawingProperties = new DW.NonVisualGraphicFrameDrawingProperties(
                new A.GraphicFrameLocks
                {
                    NoChangeAspect = true
                }),
            Graphic = g
        };

        ExportDocxDrawingPlacement.ApplyInlineDistances(h, a);

        return new W.Drawing(h);
    }

    private static PIC.Picture BuildPictureElement(
        Bradavel.Coworker.Pptx.Element a,
        string b,
        string c,
        ref uint d)
    {
        if(string.IsNullOrEmpty(b))
            return null;

        var e = a.Bbox?.WidthEmu ?? 0;
        var f = a.Bbox?.HeightEmu ?? 0;
        if(e <= 0)
            e = DefaultImageCx;
        if(f <= 0)
            f = DefaultImageCy;

        var g = new PIC.BlipFill
        {
            Blip = CreateBlip(b, c, a.Fill)
        };

        var h = BuildSourceRectangle(a.Fill?.SrcRect);
        if(h != null)
            g.SourceRectangle = h;

        g.Append(new A.Stretch(new A.FillRectangle()));

        var i = new PIC.ShapeProperties(
            BuildPictureTransform(a, e, f),
            BuildPictureGeometry(a.ImageMask));

        var j = ExportShapesPptx.BuildOutlineFromProtoLine(a.Line, a.LineReference != null);
        if(j != null)
            i.Append(j);

        if(a.Effects.Count > 0)
        {
            var k = new A.EffectList();
            ExportShapeEffects.AppendEffectsToList(a.Effects, k, true);
            if(k.HasChildren)
                i.Append(k);
        }

        var k2 = ExportDrawingUtils.FromProtoScene3D(a.Scene3D);
        if(k2 != null)
            i.Append(k2);

        var j2 = ExportDrawingUtils.FromProtoShape3D(a.Shape3D);
        if(j2 != null)
            i.Append(j2);

        return new PIC.Picture(
            new PIC.NonVisualPictureProperties(
                new PIC.NonVisualDrawingProperties
                {
                    Id = d++,
                    Name = a.Name ?? "Image"
                },
                new PIC.NonVisualPictureDrawingProperties()),
            g,
            i);
    }

    private static A.Transform2D BuildPictureTransform(Bradavel.Coworker.Pptx.Element a, long b, long c)
    {
        var d = a.Bbox;

        var e = new A.Transform2D(
            new A.Offset
            {
                X = d?.HasXEmu == true ? d.XEmu : 0L,
                Y = d?.HasYEmu == true ? d.YEmu : 0L
            },
            new A.Extents
            {
                Cx = b,
                Cy = c
            });

        if(d?.HasRotation == true)
            e.Rotation = d.Rotation;
        if(d?.HasHorizontalFlip == true)
            e.HorizontalFlip = d.HorizontalFlip;
        if(d?.HasVerticalFlip == true)
            e.VerticalFlip = d.VerticalFlip;

        return e;
    }

    private static WP.Anchor BuildAnchor(
        Bradavel.Coworker.Pptx.Element a,
        A.Graphic b,
        long c,
        long d,
        ref uint e)
    {
        var f = new WP.Anchor(
            new WP.SimplePosition
            {
                X = 0L,
                Y = 0L
            },
            ExportDocxDrawingPlacement.BuildHorizontalPosition(a),
            ExportDocxDrawingPlacement.BuildVerticalPosition(a),
            new WP.Extent
            {
                Cx = c,
                Cy = d
            },
            new WP.EffectExtent
            {
                LeftEdge = 0L,
                TopEdge = 0L,
                RightEdge = 0L,
                BottomEdge = 0L
            },
            ExportDocxDrawingPlacement.BuildWrap(a.Placement),
            new WP.DocProperties
            {
                Id = e++,
                Name = a.Name ?? "Image"
            },
            new WP.NonVisualGraphicFrameDrawingProperties(
                new A.GraphicFrameLocks
                {
                    NoChangeAspect = true
                }),
            b);

        ExportDocxDrawingPlacement.ApplyAnchorAttributes(f, a);

        return f;
    }

    private static A.PresetGeometry BuildPictureGeometry(ImageMask a)
    {
        if(a != null && !string.IsNullOrWhiteSpace(a.Geometry))
        {
            return new A.PresetGeometry(
                ExportShapesPptx.BuildAdjustValueList(a.AdjustmentList))
            {
                Preset = new EnumValue<A.ShapeTypeValues>
                {
                    InnerText = a.Geometry
                }
            };
        }

        return new A.PresetGeometry(new A.AdjustValueList())
        {
            Preset = A.ShapeTypeValues.Rectangle
        };
    }

    private static A.Blip CreateBlip(string a, string b, Bradavel.Coworker.Pptx.Fill c)
    {
        var d = new A.Blip
        {
            Embed = a
        };

        if(c?.Grayscale == true)
        {
            d.Append(new A.Grayscale());
        }

        if(!string.IsNullOrEmpty(b))
        {
            var e = new A.BlipExtension
            {
                Uri = "{96DAC541-7B7A-43D3-8B79-37D633B846F1}"
            };
            e.Append(new SVG.SVGBlip
            {
                Embed = b
            });

            d.Append(
                new A.BlipExtensionList(e));
        }

        return d;
    }

    private static A.SourceRectangle BuildSourceRectangle(Bradavel.Coworker.Pptx.FillToRect a)
    {
        if(a == null)
            return null;

        var b = new A.SourceRectangle();
        if(a.HasL)
            b.Left = a.L;
        if(a.HasT)
            b.Top = a.T;
        if(a.HasR)
            b.Right = a.R;
        if(a.HasB)
            b.Bottom = a.B;

        return b;
    }

    private static A.FillRectangle BuildFillRectangle(Bradavel.Coworker.Pptx.FillToRect a)
    {
        if(a == null)
            return null;

        var b = new A.FillRectangle();
        if(a.HasL)
            b.Left = a.L;
        if(a.HasT)
            b.Top = a.T;
        if(a.HasR)
            b.Right = a.R;
        if(a.HasB)
            b.Bottom = a.B;

        return b;
    }
}
