/*
 * Turns worksheet drawing anchors and legacy cell comments into workbook model objects.
 * ProcessDrawingAnchor reads the anchor's placement once, then hands each child to a builder
 * chosen by element kind: graphic frame, connector, shape or picture. Chart frames are followed
 * through relationship ids to chart parts and passed to PptxReader for extraction. Pictures copy
 * image bytes into the workbook's image list, keyed by part URI. ExtractLegacyNotes registers
 * comment authors as people in a set shared across calls, then adds one note per comment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Charts = DocumentFormat.OpenXml.Drawing.Charts;
using Spreadsheet = DocumentFormat.OpenXml.Drawing.Spreadsheet;

public static partial class XlsxReader
{
    /// <summary>
    /// Adds at most one drawing per anchor: placement is computed up front and shared by whichever
    /// builder succeeds.
    /// </summary>
    private static void ProcessDrawingAnchor(
        OpenXmlCompositeElement anchor,
        DrawingsPart drawingsPart,
        Bradavel.Coworker.Xlsx.Workbook workbook,
        List<Bradavel.Coworker.Xlsx.Drawing> drawings)
    {
        var placement = ExtractAnchorPlacement(anchor);

        foreach (var child in anchor.ChildElements)
        {
            // A builder may return null, and unrecognised child elements give null too; in both
            // cases the loop moves on to the next child.
            Bradavel.Coworker.Xlsx.Drawing? drawing = child switch
            {
                Spreadsheet.GraphicFrame gf => CreateDrawingFromGraphicFrame(gf, drawingsPart, placement),
                Spreadsheet.ConnectionShape cs => CreateDrawingFromConnectionShape(cs, drawingsPart, placement),
                Spreadsheet.Shape shape => CreateDrawingFromShape(shape, drawingsPart, placement),
                Spreadsheet.Picture pic => CreateDrawingFromPicture(pic, drawingsPart, workbook, placement),
                _ => null
            };

            if (drawing != null)
            {
                drawings.Add(drawing);
                // Returning on the first drawing means any later children of the same anchor are
                // never examined.
                return;
            }
        }
    }

    private static Bradavel.Coworker.Xlsx.Drawing? CreateDrawingFromGraphicFrame(
        Spreadsheet.GraphicFrame graphicFrame,
        DrawingsPart drawingsPart,
        AnchorPlacement placement)
    {
        // Check for regular chart
        var chartRef = graphicFrame.Graphic?.GraphicData?.GetFirstChild<Charts.ChartReference>();
        // The chart reference holds a relationship id, which is resolved against the drawings part
        // on the next branch.
        string? chartId = chartRef?.Id?.Value;

        if (!string.IsNullOrEmpty(chartId))
        {
            var chartSpacePart = (ChartPart)drawingsPart.GetPartById(chartId);
            var chart = PptxReader.ExtractFromChartSpace(chartSpacePart.ChartSpace);
            // A chart the extractor cannot read gives no drawing, so the anchor falls through to
            // its remaining children.
            if (chart == null) return null;
            var drawing = new Bradavel.Coworker.Xlsx.Drawing { Chart = chart };
            ApplyAnchorPlacement(drawing, placement);
            return drawing;
        }

        // Check for extended chart (cx: namespace)
        var graphicData = graphicFrame.Graphic?.GraphicData;
        // Comparing with != true treats a missing graphic data or URI the same as a non-chartex
        // URI, and both return null.
        if (graphicData?.Uri?.Value?.Contains("chartex") != true)
            return null;

        // The extended chart element is found by its local name and a namespace substring, not by
        // a typed class.
        var chartEx = graphicData.ChildElements.FirstOrDefault(e => e.LocalName == "chart" && e.NamespaceUri.Contains("chartex"));
        // The id lives in the relationships namespace, so it is read as a raw attribute; a missing
        // element or attribute leaves exChartId null.
        var idAttr = chartEx?.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        var exChartId = idAttr.HasValue ? idAttr.Value.Value : null;
        if (string.IsNullOrEmpty(exChartId))
            return null;

        var extPart = (ExtendedChartPart)drawingsPart.GetPartById(exChartId);
        var protoChart = PptxReader.ExtractFromExtendedChartSpace(extPart.ChartSpace);
        if (protoChart == null)
            return null;

        var chartStylePart = extPart.ChartStyleParts.FirstOrDefault();
        var colorStylePart = extPart.ChartColorStyleParts.FirstOrDefault();
        // A style reference is created only when a chart style part or a color style part exists;
        // any id that cannot be read stays at its default.
        if (chartStylePart != null || colorStylePart != null)
        {
            protoChart.Style = new Bradavel.Coworker.Pptx.ChartStyleRef();
            if (chartStylePart?.ChartStyle?.Id?.Value is uint styleId)
                protoChart.Style.StyleId = (int)styleId;
            if (colorStylePart?.ColorStyle?.Id?.Value is uint colorStyleId)
                protoChart.Style.ColorStyleId = (int)colorStyleId;
            if (colorStylePart?.ColorStyle is { } cs)
            {
                // Only direct RgbColorModelHex children become palette entries, kept in document
                // order; other color forms are skipped.
                foreach (var child in cs.ChildElements.OfType<Drawing.RgbColorModelHex>())
                {
                    var pc = PptxReader.ToProtoColor(child);
                    if (pc != null) protoChart.Style.Palette.Add(pc);
                }
            }
        }

        var exDrawing = new Bradavel.Coworker.Xlsx.Drawing { Chart = protoChart };
        ApplyAnchorPlacement(exDrawing, placement);
        return exDrawing;
    }

    private static Bradavel.Coworker.Xlsx.Drawing? CreateDrawingFromConnectionShape(
        Spreadsheet.ConnectionShape connectionShape,
        DrawingsPart drawingsPart,
        AnchorPlacement placement)
    {
        var element = ParseSheetConnectionShape(connectionShape, drawingsPart);
        if (element == null) return null;

        var drawing = new Bradavel.Coworker.Xlsx.Drawing { Shape = element };
        ApplyAnchorPlacement(drawing, placement);
        // Connectors and plain shapes also copy the anchor extent into the element's bounding box,
        // which chart and picture drawings do not get.
        ApplyExtentToElementBbox(element, placement);
        return drawing;
    }

    private static Bradavel.Coworker.Xlsx.Drawing? CreateDrawingFromShape(
        Spreadsheet.Shape shape,
        DrawingsPart drawingsPart,
        AnchorPlacement placement)
    {
        var element = ParseSheetShape(shape, drawingsPart);
        if (element == null) return null;

        var drawing = new Bradavel.Coworker.Xlsx.Drawing { Shape = element };
        ApplyAnchorPlacement(drawing, placement);
        ApplyExtentToElementBbox(element, placement);
        return drawing;
    }

    private static Bradavel.Coworker.Xlsx.Drawing? CreateDrawingFromPicture(
        Spreadsheet.Picture picture,
        DrawingsPart drawingsPart,
        Bradavel.Coworker.Xlsx.Workbook workbook,
        AnchorPlacement placement)
    {
        var blip = picture.BlipFill?.Blip;
        var embedId = blip?.Embed?.Value;
        // A picture with no embedded blip id produces no drawing.
        if (string.IsNullOrEmpty(embedId)) return null;

        try
        {
            var imagePart = (ImagePart)drawingsPart.GetPartById(embedId);
            using var stream = imagePart.GetStream();
            using var ms = new MemoryStream();
            stream.CopyTo(ms);

            // The part URI serves as the image id. For example, two anchors pointing at the same
            // image part share one stored Image and two references to it.
            var imageId = imagePart.Uri.ToString();
            if (!workbook.Images.Any(i => i.Id == imageId))
            {
                var image = new Bradavel.Coworker.Pptx.Image
                {
                    ContentType = imagePart.ContentType,
                    Data = Google.Protobuf.ByteString.CopyFrom(ms.ToArray()),
                    Id = imageId,
                };
                workbook.Images.Add(image);
            }

            var drawing = new Bradavel.Coworker.Xlsx.Drawing
            {
                ImageReference = new Bradavel.Coworker.Pptx.ImageReference { Id = imageId },
            };
            ApplyAnchorPlacement(drawing, placement);
            return drawing;
        }
        catch
        {
            return null;
        }
    }

    private static void ExtractLegacyNotes(
        WorksheetPart worksheetPart,
        Bradavel.Coworker.Xlsx.Sheet sheet,
        Bradavel.Coworker.Xlsx.Workbook workbook,
        HashSet<string> knownPeopleIds)
    {
        var comments = worksheetPart.WorksheetCommentsPart?.Comments;
        if (comments == null)
            return;

        // Pairs each author with its position, because comments refer to authors by zero-based
        // index.
        var authorList = new List<(int idx, string name)>();
        if (comments.Authors != null)
        {
            int i = 0;
            foreach (var author in comments.Authors.Elements<Author>())
                authorList.Add((i++, author.InnerText ?? string.Empty));
        }

        foreach (var (idx, name) in authorList)
        {
            // Blank author names are not registered, and comments by them get an empty AuthorId
            // below.
            if (string.IsNullOrWhiteSpace(name)) continue;
            // For example, the second author on sheet "Sales" becomes "authors/Sales/1".
            var id = $"authors/{sheet.Name}/{idx}";
            // HashSet.Add returns false for an id already seen, so each person is added to the
            // workbook once, even when this runs again with the same set.
            if (knownPeopleIds.Add(id))
                workbook.People.Add(new Bradavel.Coworker.Pptx.Person { Id = id, DisplayName = name });
        }

        foreach (var comment in comments.CommentList?.Elements<Comment>() ?? Enumerable.Empty<Comment>())
        {
            var cellRef = comment.Reference?.Value ?? string.Empty;
            // A comment with no author id is credited to index 0.
            int authorIdx = (int)(comment.AuthorId?.Value ?? 0);
            // An index outside the list gives a default tuple with a null name, which the
            // whitespace check turns into an empty author id.
            var authorId = string.IsNullOrWhiteSpace(authorList.FirstOrDefault(x => x.idx == authorIdx).name) ? "" : $"authors/{sheet.Name}/{authorIdx}";
            string text = string.Empty;
            var ct = comment.CommentText;
            if (ct != null)
            {
                // Rich-text runs are joined into plain text and their formatting is dropped; a
                // comment without runs falls back to its inner text.
                var runs = ct.Elements<Run>();
                if (runs.Any())
                    text = string.Concat(runs.Select(r => r.Text?.Text ?? string.Empty));
                else
                    text = ct.InnerText ?? string.Empty;
            }
            // The note id joins sheet name and cell reference, e.g. "Sales:B3", so two comments on
            // the same cell would share an id.
            var note = new Bradavel.Coworker.Xlsx.Note
            {
                Id = sheet.Name + ":" + cellRef,
                Target = new Bradavel.Coworker.Xlsx.AnnotationTarget
                {
                    Cell = new Bradavel.Coworker.Xlsx.CellTarget
                    {
                        SheetName = sheet.Name,
                        SheetId = sheet.Id ?? string.Empty,
                        Address = cellRef,
                    },
                },
                AuthorId = authorId,
                CreatedAt = string.Empty,
                Body = new Bradavel.Coworker.Xlsx.TextBody { PlainText = text },
            };
            workbook.Notes.Add(note);
        }
    }
}
