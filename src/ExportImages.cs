/*
 * Exports the pictures referenced by a worksheet's drawings into the sheet's OpenXML drawings
 * part. WriteImagesForSheet keeps only drawings with an image reference, makes sure a drawings
 * part exists and is linked from the worksheet, and resolves each reference against the workbook's
 * images. Through AddImageParts it adds image parts once per reference ID, then builds an anchor
 * with BuildImageAnchor. Each anchor goes to the caller's callback rather than being appended
 * here. CreateImagePart picks the part type from the content type or, failing that, from the
 * data's leading bytes, and SVG images get an extra PNG part that the anchor's blip links to
 * alongside the SVG.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Office2019.Drawing.SVG;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using Google.Protobuf;

using BlipFill                          = DocumentFormat.OpenXml.Drawing.Spreadsheet.BlipFill;
using NonVisualDrawingProperties        = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties;
using NonVisualPictureDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureDrawingProperties;
using NonVisualPictureProperties        = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualPictureProperties;
using Picture                           = DocumentFormat.OpenXml.Drawing.Spreadsheet.Picture;
using ShapeProperties                   = DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeProperties;

using Drawing        = Bradavel.Coworker.Xlsx.Drawing;
using Image          = Bradavel.Coworker.Pptx.Image;
using XlsxSheet      = Bradavel.Coworker.Xlsx.Sheet;
using XlsxWorkbook   = Bradavel.Coworker.Xlsx.Workbook;

/// <summary>
/// Holds no state of its own; everything lives in the locals of WriteImagesForSheet and in the
/// package parts it is given.
/// </summary>
internal static class ExportImages
{
    /// <summary>
    /// Writes the pictures of a worksheet into its drawing part and passes
    /// each built anchor, together with its drawing, to the callback.
    /// </summary>
    public static void WriteImagesForSheet(WorksheetPart worksheetPart, XlsxSheet sheet,
        XlsxWorkbook workbook, System.Action<Drawing, OpenXmlElement> registerAnchor)
    {
        // Returning before any part is touched means a sheet without drawings gets no drawings
        // part and no drawing reference.
        if (sheet.Drawings == null || sheet.Drawings.Count == 0) return;

        // Filter drawings to only those with an ImageReference
        var imageDrawings = new List<Drawing>();
        foreach (var d in sheet.Drawings)
            if (d?.ImageReference != null) imageDrawings.Add(d);
        // Also returns before creating a part, so a sheet whose drawings carry no image reference
        // is left unchanged.
        if (imageDrawings.Count == 0) return;

        // Get or create the worksheet drawing part and the spreadsheet drawing
        var drawingsPart = worksheetPart.DrawingsPart ?? worksheetPart.AddNewPart<DrawingsPart>();
        // Only a missing root is created, so any anchors already in an existing drawings part are
        // kept.
        if (drawingsPart.WorksheetDrawing == null)
            drawingsPart.WorksheetDrawing = new WorksheetDrawing();

        // Ensure the worksheet references the drawing part
        XlsxExport.EnsureWorksheetHasDrawingReference(worksheetPart, drawingsPart);

        // Determine next available shape ID
        uint nextShapeId = 1u;
        // New shape IDs continue after the highest one already in the drawing; for example,
        // existing IDs 1, 2 and 5 give a first new ID of 6.
        try
        {
            foreach (var cNvPr in drawingsPart.WorksheetDrawing.Descendants<NonVisualDrawingProperties>())
            {
                // Entries without an Id are skipped, and smaller IDs never lower the running
                // value.
                if (cNvPr.Id?.Value is uint id && id >= nextShapeId)
                    nextShapeId = id + 1;
            }
        }
        catch { nextShapeId = 1u; }

        // Build a lookup of workbook images by ID
        var wbImages = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);
        // With no workbook images the lookup stays empty, and every drawing is skipped at the
        // lookup below.
        if (workbook.Images != null)
        {
            foreach (var im in workbook.Images)
            {
                // Matching ignores case, TryAdd keeps the first image for a duplicate ID, and
                // images with an empty ID can never be matched.
                if (!string.IsNullOrEmpty(im.Id))
                    wbImages.TryAdd(im.Id, im);
            }
        }

        // Cache of image ID → EmbedID mapping
        var imageCache = new Dictionary<string, (string embedId, string svgEmbedId)>(StringComparer.OrdinalIgnoreCase);

        foreach (var d in imageDrawings)
        {
            var imageRef = d.ImageReference;
            if (imageRef is null || string.IsNullOrEmpty(imageRef.Id)) continue;
            if (!wbImages.TryGetValue(imageRef.Id, out var img))
            {
                // Try trimming leading slash
                var trimmedId = imageRef.Id.TrimStart('/');
                if (!wbImages.TryGetValue(trimmedId, out img)) continue;
            }

            // Get or create image parts (handling SVG replacement)
            if (!imageCache.TryGetValue(imageRef.Id, out var imageParts))
            {
                imageParts = AddImageParts(drawingsPart, img);
                imageCache[imageRef.Id] = imageParts;
            }

            // Build anchor element
            var anchorElement = BuildImageAnchor(d, imageParts.embedId, imageParts.svgEmbedId, nextShapeId++);
            // The callback decides where the anchor is placed, because this method never appends
            // it to the WorksheetDrawing.
            registerAnchor(d, anchorElement);
        }
    }

    /// <summary>
    /// These bytes are written into the PNG part that AddImageParts adds next to every SVG image.
    /// </summary>
    private static readonly byte[] TransparentPng1x1 =
    [
        0x89,0x50,0x4E,0x47,0x0D,0x0A,0x1A,0x0A,0x00,0x00,0x00,0x0D,0x49,0x48,0x44,0x52,
        0x00,0x00,0x00,0x01,0x00,0x00,0x00,0x01,0x08,0x06,0x00,0x00,0x00,0x1F,0x15,0xC4,
        0x89,0x00,0x00,0x00,0x0A,0x49,0x44,0x41,0x54,0x78,0x9C,0x63,0x60,0x00,0x00,0x00,
        0x02,0x00,0x01,0xE2,0x21,0xBE,0xA7,0x00,0x00,0x00,0x00,0x49,0x45,0x4E,0x44,0xAE,
        0x42,0x60,0x82
    ];

    private static ImagePart CreateImagePart(DrawingsPart drawingsPart, Image img)
    {
        // Parameters after ';' are dropped and case is folded, so "Image/PNG; q=1" becomes
        // "image/png".
        var ctRaw = img.ContentType ?? string.Empty;
        var semi = ctRaw.Split(';');
        var ct = semi.Length > 0 ? semi[0].Trim().ToLowerInvariant() : string.Empty;
        // A recognised content type decides the part type at once, and the data is inspected only
        // when the content type is unknown or empty.
        switch (ct)
        {
            case "image/png": return drawingsPart.AddImagePart(ImagePartType.Png);
            case "image/jpg":
            case "image/jpeg": return drawingsPart.AddImagePart(ImagePartType.Jpeg);
            case "image/gif": return drawingsPart.AddImagePart(ImagePartType.Gif);
            case "image/bmp": return drawingsPart.AddImagePart(ImagePartType.Bmp);
            case "image/tif":
            case "image/tiff": return drawingsPart.AddImagePart(ImagePartType.Tiff);
            case "image/svg+xml": return drawingsPart.AddImagePart(ImagePartType.Svg);
            default:
                // Signatures are tried in the order PNG, JPEG, GIF, BMP, TIFF, and the first match
                // wins.
                if (img.Data != null)
                {
                    var data = img.Data.ToByteArray();
                    // PNG: 137 080 078 071 013 010 026 010
                    if (data.Length >= 8
                        && data[0] == 137 && data[1] == 80 && data[2] == 78 && data[3] == 71
                        && data[4] == 13 && data[5] == 10 && data[6] == 26 && data[7] == 10)
                        return drawingsPart.AddImagePart(ImagePartType.Png);
                    // JPEG: 0xFF 0xD8
                    if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xD8)
                        return drawingsPart.AddImagePart(ImagePartType.Jpeg);
                    // GIF: GIF87a or GIF89a (6 bytes)
                    if (data.Length >= 6 && data[0]=='G' && data[1]=='I' && data[2]=='F' && data[3]=='8'
                        && (data[4]=='7' || data[4]=='9') && data[5]=='a')
                        return drawingsPart.AddImagePart(ImagePartType.Gif);
                    // BMP: "BM"
                    if (data.Length >= 2 && data[0]=='B' && data[1]=='M')
                        return drawingsPart.AddImagePart(ImagePartType.Bmp);
                    // TIFF: little-endian "II*\0" or big-endian "MM\0*"
                    if (data.Length >= 4
                        && ((data[0] == 'I' && data[1] == 'I' && data[2] == 42 && data[3] == 0)
                         || (data[0] == 'M' && data[1] == 'M' && data[2] == 0 && data[3] == 42)))
                        return drawingsPart.AddImagePart(ImagePartType.Tiff);
                }
                // Fallback: use the string content type directly if provided
                if (!string.IsNullOrEmpty(ct))
                    return drawingsPart.AddNewPart<ImagePart>(ct, null);
                // Reached only when the content type is empty and the data is missing or matches
                // none of the signatures.
                return drawingsPart.AddImagePart(ImagePartType.Png);
        }
    }

    /// <summary>
    /// Adds image part(s) to the drawingsPart for the given Image message.
    /// For SVG images, also adds a PNG fallback part.
    /// Returns (embedId, svgEmbedId) where svgEmbedId is null for non-SVG images.
    /// </summary>
    internal static (string embedId, string svgEmbedId) AddImageParts(DrawingsPart drawingsPart, Image img)
    {
        string embedId;
        string svgEmbedId = null;
        var ctRaw = img.ContentType ?? string.Empty;
        var semi = ctRaw.Split(';');
        // Uses the same normalisation as CreateImagePart, so both agree on whether an image is
        // SVG.
        var ct = semi.Length > 0 ? semi[0].Trim().ToLowerInvariant() : string.Empty;

        // SVG images produce two parts: the SVG itself and a PNG whose ID becomes the main embed.
        if (ct == "image/svg+xml")
        {
            var svgPart = drawingsPart.AddImagePart(ImagePartType.Svg);
            // With no data, the SVG part stays empty but still receives a relationship ID.
            if (img.Data != null)
            {
                using var ms = new MemoryStream(img.Data.ToByteArray());
                svgPart.FeedData(ms);
            }
            // GetIdOfPart returns the relationship ID from the drawings part, which the blip
            // extension will reference.
            svgEmbedId = drawingsPart.GetIdOfPart(svgPart);

            var pngPart = drawingsPart.AddImagePart(ImagePartType.Png);
            using var tms = new MemoryStream(TransparentPng1x1);
            tms.Position = 0;
            pngPart.FeedData(tms);
            // Because the PNG part supplies the primary embed, a reader that ignores the SVG
            // extension still finds an image relationship.
            embedId = drawingsPart.GetIdOfPart(pngPart);
        }
        else
        {
            // Non-SVG images get a single part, and svgEmbedId stays null, so no extension is
            // written later.
            var imagePart = CreateImagePart(drawingsPart, img);
            if (img.Data != null)
            {
                using var ms = new MemoryStream(img.Data.ToByteArray());
                imagePart.FeedData(ms);
            }
            embedId = drawingsPart.GetIdOfPart(imagePart);
        }

        // A null relationship ID becomes an empty string, so callers always receive a non-null
        // embedId.
        return (embedId ?? string.Empty, svgEmbedId);
    }

    private static OpenXmlElement BuildImageAnchor(Drawing drawing, string embedId, string svgEmbedId, uint shapeId)
    {
        bool hasFrom = drawing.FromAnchor != null;
        bool hasTo   = drawing.ToAnchor   != null;
        // Extents are parsed as EMU longs; null or non-numeric text makes TryParse fail and the
        // extent falls back to 0 below.
        bool useCx   = long.TryParse(drawing.ExtentCx, out long cx);
        bool useCy   = long.TryParse(drawing.ExtentCy, out long cy);

        // When both markers exist the picture spans cells, and the parsed extents are not used.
        if (hasFrom && hasTo)
        {
            // TwoCellAnchor: explicit from/to anchors with editAs=oneCell
            var twoCellAnchor = new TwoCellAnchor() { EditAs = EditAsValues.OneCell };
            twoCellAnchor.Append(BuildFromMarker(drawing));
            twoCellAnchor.Append(BuildToMarker(drawing));
            twoCellAnchor.Append(BuildPicture(drawing, embedId, svgEmbedId, shapeId));
            twoCellAnchor.Append(new ClientData());
            return twoCellAnchor;
        }

        // OneCellAnchor fallback
        var oca = new OneCellAnchor();
        // A missing from marker places the picture at column 0, row 0 with zero offsets.
        oca.Append(hasFrom
            ? BuildFromMarker(drawing)
            : new FromMarker(new ColumnId("0"), new ColumnOffset("0"), new RowId("0"), new RowOffset("0")));
        oca.Extent = new Extent { Cx = useCx ? cx : 0L, Cy = useCy ? cy : 0L };
        oca.Append(BuildPicture(drawing, embedId, svgEmbedId, shapeId));
        oca.Append(new ClientData());
        return oca;
    }

    /// <summary>
    /// Anchor values are copied as strings without validation, and any missing field becomes "0".
    /// </summary>
    private static FromMarker BuildFromMarker(Drawing drawing) =>
        new FromMarker(
            new ColumnId(drawing.FromAnchor?.ColId ?? "0"),
            new ColumnOffset(drawing.FromAnchor?.ColOffset ?? "0"),
            new RowId(drawing.FromAnchor?.RowId ?? "0"),
            new RowOffset(drawing.FromAnchor?.RowOffset ?? "0"));

    private static ToMarker BuildToMarker(Drawing drawing) =>
        new ToMarker(
            new ColumnId(drawing.ToAnchor?.ColId ?? "0"),
            new ColumnOffset(drawing.ToAnchor?.ColOffset ?? "0"),
            new RowId(drawing.ToAnchor?.RowId ?? "0"),
            new RowOffset(drawing.ToAnchor?.RowOffset ?? "0"));

    private static Picture BuildPicture(Drawing drawing, string embedId, string svgEmbedId, uint shapeId)
    {

        // The shape is named after the image reference ID, or "Image" when there is none, and the
        // aspect-ratio lock is set on the picture.
        var nvPicPr = new NonVisualPictureProperties(
            new NonVisualDrawingProperties
            {
                Id   = shapeId,
                Name = drawing.ImageReference?.Id ?? "Image"
            },
            new NonVisualPictureDrawingProperties(
                new PictureLocks { NoChangeAspect = true }
            )
        );

        // For SVG images this embed points to the PNG part; for other images it points to the
        // single image part.
        var blip = new Blip { Embed = embedId };
        // The SVG relationship travels in a blip extension with this fixed URI, and it is present
        // only when AddImageParts returned an SVG ID.
        if (!string.IsNullOrEmpty(svgEmbedId))
        {
            blip.Append(new BlipExtensionList(
                new BlipExtension(new SVGBlip { Embed = svgEmbedId })
                { Uri = "{96DAC541-7B7A-43D3-8B79-37D633B846F1}" }));
        }

        // Stretch with an empty FillRectangle fills the picture's whole frame with the image.
        var blipFill = new BlipFill(
            blip,
            new Stretch(new FillRectangle())
        );

        // A preset rectangle geometry gives the picture a plain rectangular outline.
        var shapeProperties = new ShapeProperties(
            new PresetGeometry { Preset = ShapeTypeValues.Rectangle }
        );

        return new Picture(nvPicPr, blipFill, shapeProperties);
    }
}
