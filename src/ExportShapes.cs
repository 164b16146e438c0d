/*
 * Converts the shape drawings of one workbook sheet into SpreadsheetML drawing anchors.
 * WriteShapesForSheet keeps only the drawings that carry a Shape, makes sure a drawings part with
 * a WorksheetDrawing root exists and is referenced from the worksheet, then builds a Shape element
 * for each drawing, wraps it in a two-cell or one-cell anchor and passes it to the caller's
 * callback to place. Each Shape is built from four parts: non-visual properties with sequential
 * ids, shape properties (transform, custom or preset geometry, fill, outline), an optional text
 * body and optional theme style references. Picture fills embed workbook images into the drawings
 * part, and a dictionary shared across the whole sheet pass makes sure each image id is embedded
 * only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;
using Bradavel.Coworker.Xlsx;
using XlsxDrawing = Bradavel.Coworker.Xlsx.Drawing;
using Shape = DocumentFormat.OpenXml.Drawing.Spreadsheet.Shape;
using ShapeProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeProperties;
using ShapeStyle = DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeStyle;
using TextBody = DocumentFormat.OpenXml.Drawing.Spreadsheet.TextBody;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties;
using NonVisualShapeProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualShapeProperties;
using NonVisualShapeDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualShapeDrawingProperties;
using BlipFill = DocumentFormat.OpenXml.Drawing.BlipFill;
using Path = DocumentFormat.OpenXml.Drawing.Path;
using Image = Bradavel.Coworker.Pptx.Image;
using Element = Bradavel.Coworker.Pptx.Element;
using Fill = Bradavel.Coworker.Pptx.Fill;
using Paragraph = Bradavel.Coworker.Pptx.Paragraph;
using Sheet = Bradavel.Coworker.Xlsx.Sheet;
using Workbook = Bradavel.Coworker.Xlsx.Workbook;
using BodyProperties = DocumentFormat.OpenXml.Drawing.BodyProperties;

static class ExportShapes
{
    /// <summary>
    /// Returns without touching the package when no drawing has a Shape, so sheets without shapes
    /// never get a drawings part. The built anchor is not appended here; the callback receives the
    /// source drawing and its anchor and decides where to write it.
    /// </summary>
    public static void WriteShapesForSheet(
        WorksheetPart worksheetPart,
        Sheet sheet,
        Workbook proto,
        Action<XlsxDrawing, OpenXmlElement> writeDrawingToAnchor)
    {
        if (sheet.Drawings is null || sheet.Drawings.Count == 0)
        {
            return;
        }

        // The null-conditional access also drops null entries in the drawings list.
        var shapeDrawings = sheet.Drawings
            .Where(ch => ch?.Shape is not null)
            .ToList();

        if (shapeDrawings.Count == 0)
        {
            return;
        }

        // Reuses an existing drawings part, and ??= keeps an existing root, so shapes are added
        // beside anything already written to the same drawing.
        var drawingsPart = worksheetPart.DrawingsPart ?? worksheetPart.AddNewPart<DrawingsPart>();
        drawingsPart.WorksheetDrawing ??= new WorksheetDrawing();
        XlsxExport.EnsureWorksheetHasDrawingReference(worksheetPart, drawingsPart);

        // Ids continue after the highest id already in the part. For example, existing ids 1, 2
        // and 5 give the first shape 6 and the next one 7, because of the post-increment in the
        // loop.
        uint nextShapeId = GetNextNonVisualId(drawingsPart);
        var imageLookup = BuildImageLookup(proto);
        // Shared by every shape on the sheet, so an image used as a fill by several shapes is
        // embedded once and its relationship id is reused.
        var importedImages = new Dictionary<string, (string RelationshipId, string Extension)>();

        foreach (var drawing in shapeDrawings)
        {
            var shape = BuildShape(drawing, drawingsPart, imageLookup, importedImages, nextShapeId++);
            var anchor = BuildAnchor(drawing, shape);
            writeDrawingToAnchor(drawing, anchor);
        }
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if two workbook images share an id.
    /// </summary>
    private static Dictionary<string, Image> BuildImageLookup(Workbook proto)
    {
        var dict = new Dictionary<string, Image>();
        foreach (var image in proto.Images)
        {
            dict.Add(image.Id, image);
        }
        return dict;
    }

    /// <summary>
    /// Scans every cNvPr element under the drawing root and returns the highest id plus one, or 1
    /// when there are none. Any exception during the scan also gives 1.
    /// </summary>
    private static uint GetNextNonVisualId(DrawingsPart drawingsPart)
    {
        uint candidate = 1;
        try
        {
            var descendants = drawingsPart.WorksheetDrawing?.Descendants<NonVisualDrawingProperties>()
                              ?? Enumerable.Empty<NonVisualDrawingProperties>();
            foreach (var props in descendants)
            {
                if (props is null)
                {
                    continue;
                }

                var value = props.Id?.Value;
                // A missing Id makes the lifted nullable comparison false, so that element is
                // ignored.
                if (value >= candidate)
                {
                    candidate = props.Id!.Value + 1;
                }
            }
        }
        catch
        {
            candidate = 1;
        }

        return candidate;
    }

    /// <summary>
    /// If both markers exist, the result is a TwoCellAnchor with editAs set to oneCell. Otherwise
    /// it is a OneCellAnchor that uses the from marker, or a zero marker at column 0 and row 0,
    /// plus an extent parsed from strings. Children are appended in schema order: from, to (or
    /// ext), shape, clientData.
    /// </summary>
    private static OpenXmlElement BuildAnchor(XlsxDrawing chart, Shape shape)
    {
        bool hasFrom = chart.FromAnchor is not null;
        bool hasTo = chart.ToAnchor is not null;

        // An extent string that cannot be parsed gives 0. For example, "abc" becomes an extent of
        // 0.
        bool hasExtentCx = long.TryParse(chart.ExtentCx, out var cx);
        bool hasExtentCy = long.TryParse(chart.ExtentCy, out var cy);

        if (hasFrom && hasTo)
        {
            var anchor = new TwoCellAnchor()
            {
                EditAs = EditAsValues.OneCell
            };
            anchor.Append(BuildFromMarker(chart));
            anchor.Append(BuildToMarker(chart));
            anchor.Append(shape);
            anchor.Append(new ClientData());
            return anchor;
        }

        // When only ToAnchor is present it is not used, and the shape is anchored at the zero
        // origin.
        var oneCell = new OneCellAnchor();
        oneCell.Append(hasFrom
            ? BuildFromMarker(chart)
            : new FromMarker(new ColumnId("0"), new ColumnOffset("0"), new RowId("0"), new RowOffset("0")));
        // Set after the from marker and before the shape, so ext sits where the one-cell anchor
        // sequence expects it.
        oneCell.Extent = new Extent
        {
            Cx = hasExtentCx ? cx : 0,
            Cy = hasExtentCy ? cy : 0
        };
        oneCell.Append(shape);
        oneCell.Append(new ClientData());
        return oneCell;
    }

    /// <summary>
    /// A missing anchor or field falls back to "0". The strings are passed through as they are,
    /// with no parsing.
    /// </summary>
    private static FromMarker BuildFromMarker(XlsxDrawing chart)
    {
        return new FromMarker(
            new ColumnId(chart.FromAnchor?.ColId ?? "0"),
            new ColumnOffset(chart.FromAnchor?.ColOffset ?? "0"),
            new RowId(chart.FromAnchor?.RowId ?? "0"),
            new RowOffset(chart.FromAnchor?.RowOffset ?? "0"));
    }

    /// <summary>
    /// Same fallback as BuildFromMarker, applied to ToAnchor.
    /// </summary>
    private static ToMarker BuildToMarker(XlsxDrawing chart)
    {
        return new ToMarker(
            new ColumnId(chart.ToAnchor?.ColId ?? "0"),
            new ColumnOffset(chart.ToAnchor?.ColOffset ?? "0"),
            new RowId(chart.ToAnchor?.RowId ?? "0"),
            new RowOffset(chart.ToAnchor?.RowOffset ?? "0"));
    }

    /// <summary>
    /// Without a name, the shape is called "Shape" plus its id; for example, id 6 gives "Shape 6".
    /// The shape locks set noGrp.
    /// </summary>
    private static Shape BuildShape(
        XlsxDrawing chart,
        DrawingsPart drawingsPart,
        IReadOnlyDictionary<string, Image> images,
        Dictionary<string, (string RelationshipId, string Extension)> importedImages,
        uint shapeId)
    {
        var element = chart.Shape;
        var nonVisual = new NonVisualShapeProperties(
            new NonVisualDrawingProperties
            {
                Id = shapeId,
                Name = string.IsNullOrEmpty(element.Name) ? $"Shape {shapeId}" : element.Name
            },
            new NonVisualShapeDrawingProperties(
                new ShapeLocks
                {
                    NoGrouping = true
                }));

        var shape = new Shape
        {
            NonVisualShapeProperties = nonVisual,
            ShapeProperties = BuildShapeProperties(element, drawingsPart, images, importedImages)
        };

        // The text body and style are attached only when their builders return something, so
        // shapes without text or theme references omit those elements.
        var textBody = BuildTextBody(element);
        if (textBody is not null)
        {
            shape.TextBody = textBody;
        }

        var shapeStyle = BuildShapeStyle(element);
        if (shapeStyle is not null)
        {
            shape.ShapeStyle = shapeStyle;
        }

        return shape;
    }

    /// <summary>
    /// Elements are appended in the order xfrm, geometry, fill, ln. This matches the spPr schema
    /// sequence, so reordering these steps would produce an out-of-order element list.
    /// </summary>
    private static ShapeProperties BuildShapeProperties(
        Element element,
        DrawingsPart drawingsPart,
        IReadOnlyDictionary<string, Image> images,
        Dictionary<string, (string RelationshipId, string Extension)> importedImages)
    {
        var properties = new ShapeProperties();

        // Transform
        if (element.Bbox is not null)
        {
            var transform = new Transform2D
            {
                Offset = new Offset
                {
                    X = element.Bbox.XEmu,
                    Y = element.Bbox.YEmu
                },
                Extents = new Extents
                {
                    Cx = element.Bbox.WidthEmu,
                    Cy = element.Bbox.HeightEmu
                }
            };
            // Flip attributes are written only when true, so unflipped shapes leave them off.
            try
            {
                if (element.Bbox.HorizontalFlip) transform.HorizontalFlip = true;
                if (element.Bbox.VerticalFlip) transform.VerticalFlip = true;
            }
            catch { }
            properties.Transform2D = transform;
        }

        // Custom paths take precedence over preset geometry; the preset branch runs only when
        // there are no paths.
        bool hasCustomPath = element.Shape?.CustomPaths is { Count: > 0 };
        bool hasReferenceBox = element.Shape?.RectFormula is not null;

        if (hasCustomPath)
        {
            var custGeom = new CustomGeometry();
            // The text rectangle is appended before pathLst, which follows the custGeom child
            // order. Each side is set only when its formula string is not empty.
            if (hasReferenceBox)
            {
                var rect = element.Shape!.RectFormula;
                var guideRect = new Rectangle();
                if (!string.IsNullOrEmpty(rect.T)) guideRect.Top = rect.T;
                if (!string.IsNullOrEmpty(rect.L)) guideRect.Left = rect.L;
                if (!string.IsNullOrEmpty(rect.R)) guideRect.Right = rect.R;
                if (!string.IsNullOrEmpty(rect.B)) guideRect.Bottom = rect.B;
                custGeom.Append(guideRect);
            }

            var pathList = new PathList();
            foreach (var cust in element.Shape!.CustomPaths)
            {
                var path = new Path();
                // Non-positive sizes are left off the path element, not written as zero.
                if (cust.WidthEmu > 0) path.Width = cust.WidthEmu;
                if (cust.HeightEmu > 0) path.Height = cust.HeightEmu;

                // Each command becomes one moveTo, lnTo or close element, checked in that order. A
                // command with none of them set adds nothing.
                foreach (var cmd in cust.Commands)
                {
                    if (cmd.MoveTo is not null)
                    {
                        path.Append(new MoveTo(new DocumentFormat.OpenXml.Drawing.Point
                        {
                            X = $"{cmd.MoveTo.X}",
                            Y = $"{cmd.MoveTo.Y}"
                        }));
                    }
                    else if (cmd.LineTo is not null)
                    {
                        path.Append(new LineTo(new DocumentFormat.OpenXml.Drawing.Point
                        {
                            X = $"{cmd.LineTo.X}",
                            Y = $"{cmd.LineTo.Y}"
                        }));
                    }
                    else if (cmd.Close is not null)
                    {
                        path.Append(new CloseShapePath());
                    }
                }
                pathList.Append(path);
            }
            custGeom.Append(pathList);
            properties.Append(custGeom);
        }
        else
        {
            // Falls back to a rectangle when there is no Shape or its geometry is Unspecified.
            var geom = ShapeTypeValues.Rectangle;
            if (element.Shape is not null &&
                element.Shape.Geometry != Bradavel.Coworker.Pptx.ShapeGeometry.Unspecified)
            {
                geom = ExportDrawingUtils.MapProtoGeometry(element.Shape.Geometry);
            }
            properties.Append(new PresetGeometry(new AdjustValueList())
            {
                Preset = geom
            });
        }

        // A picture fill wins over any other fill. When ExportDrawingUtils also returns nothing,
        // no fill element is written and the fill is left to the style or defaults.
        var pictureFill = BuildPictureFill(drawingsPart, element.Shape?.Fill, images, importedImages);
        if (pictureFill is not null)
        {
            properties.Append(pictureFill);
        }
        else
        {
            var drawingFill = ExportDrawingUtils.FromProtoFill(element.Shape?.Fill);
            if (drawingFill is not null)
            {
                properties.Append(drawingFill);
            }
        }

        // An outline is considered when either the shape has a line or the connector has a line
        // style. The shape line is applied first, then the connector style.
        bool hasLine = element.Shape?.Line is not null
                       || element.Connector?.LineStyle is not null;
        if (hasLine)
        {
            var outline = new Outline();
            var line = element.Shape?.Line;
            bool lineApplied = line is not null;
            if (line is not null)
            {
                if (line.HasWidthEmu) outline.Width = line.WidthEmu;
                var lineFill = ExportDrawingUtils.FromProtoFill(line.Fill);
                if (lineFill is not null)
                {
                    outline.Append(lineFill);
                }
                var dash = ExportDrawingUtils.MapLineStyleToPresetDash(line.Style);
                // Solid is not written as a preset dash; other styles are written only when the
                // mapper returns a value.
                if (dash is not null && line.Style != Bradavel.Coworker.Pptx.Line.Types.LineStyle.Solid)
                {
                    outline.Append(new PresetDash { Val = dash.Value });
                }
            }
            ConnectorLineStyleUtils.ApplyToOutline(outline, element.Connector?.LineStyle);
            // A shape line always produces ln, even an empty one. A connector-only style produces
            // ln only if it added children, a width or a cap type.
            if (lineApplied || outline.ChildElements.Count > 0 || outline.Width != null || outline.CapType != null)
            {
                properties.Append(outline);
            }
        }
        else if (pictureFill is not null)
        {
            // A picture-filled shape without any line gets an explicit no-fill outline instead of
            // an absent ln element.
            properties.Append(new Outline(new NoFill()));
        }

        return properties;
    }

    /// <summary>
    /// Returns null for any fill that is not a picture fill. Throws InvalidOperationException when
    /// the image reference is missing, when the id is not among the workbook images, or when
    /// embedding returns no relationship id. A result is cached only after a successful embed.
    /// </summary>
    private static BlipFill? BuildPictureFill(
        DrawingsPart drawingsPart,
        Fill? fill,
        IReadOnlyDictionary<string, Image> images,
        Dictionary<string, (string RelationshipId, string Extension)> importedImages)
    {
        if (fill?.Type != Bradavel.Coworker.Pptx.FillType.Picture)
        {
            return null;
        }

        var imageReference = fill.ImageReference;
        if (imageReference is null || string.IsNullOrEmpty(imageReference.Id))
        {
            throw new InvalidOperationException("Picture shape fill must include an image reference.");
        }

        if (!importedImages.TryGetValue(imageReference.Id, out var imagePart))
        {
            if (!images.TryGetValue(imageReference.Id, out var image))
            {
                throw new InvalidOperationException(
                    $"Workbook image not found for picture shape fill: {imageReference.Id}");
            }

            imagePart = ExportImages.AddImageParts(drawingsPart, image);
            if (string.IsNullOrEmpty(imagePart.RelationshipId))
            {
                throw new InvalidOperationException(
                    $"Workbook image could not be embedded for picture shape fill: {imageReference.Id}");
            }

            importedImages[imageReference.Id] = imagePart;
        }

        // The relationship id and extension come from the cache or the new embed; the original
        // fill is passed on as well.
        return ExportImagesPptx.BuildDrawingPictureBlipFill(
            imagePart.RelationshipId,
            imagePart.Extension,
            fill);
    }

    /// <summary>
    /// Returns null only when there are no paragraphs and no text style. A text style alone still
    /// produces a body with one empty paragraph.
    /// </summary>
    private static TextBody? BuildTextBody(Element element)
    {
        if ((element.Paragraphs is null || element.Paragraphs.Count == 0) && element.TextStyle is null)
        {
            return null;
        }

        var bodyProps = new BodyProperties();
        if (element.TextStyle is not null)
        {
            ExportDrawingUtils.ApplyTextStyleToBodyProperties(element.TextStyle, bodyProps);
        }

        // Per PML/Drawing schemas, txBody must be: a:bodyPr, then a:lstStyle, then one or
        // more a:p (and a:extLst at the very end). BuildListStyle() may return null when
        // an element (e.g. stock FlowChart*) does not supply custom levels-style data.
        // PowerPoint requires a(n empty) a:lstStyle here, otherwise the file is considered "bad".
        //
        // At least one a:p child must be added; otherwise PowerPoint may skip the text box
        // during shape rendering even if other font attributes are specified.
        var listStyle = BuildListStyle(element) ?? new ListStyle();

        var textBody = new TextBody(bodyProps, listStyle);
        if (element.Paragraphs is { Count: > 0 })
        {
            foreach (var paragraph in element.Paragraphs)
            {
                textBody.Append(BuildParagraph(paragraph));
            }
        }
        else
        {
            textBody.Append(new DocumentFormat.OpenXml.Drawing.Paragraph());
        }

        return textBody;
    }

    /// <summary>
    /// Returns null when none of the four references is set. Otherwise ShapeStyle needs all four,
    /// so missing ones are filled with defaults: index 0 with phClr for line, fill and effect, and
    /// the minor font for the font.
    /// </summary>
    private static ShapeStyle? BuildShapeStyle(Element element)
    {
        bool hasLine = element.LineReference is not null;
        bool hasFill = element.FillReference is not null;
        bool hasEffect = element.EffectReference is not null;
        bool hasFont = element.FontReference is not null;

        if (!hasLine && !hasFill && !hasEffect && !hasFont)
        {
            return null;
        }

        var shapeStyle = new ShapeStyle
        {
            LineReference = hasLine ? BuildLineReference(element.LineReference!) : CreateDefaultLineReference(),
            FillReference = new FillReference(new SchemeColor { Val = SchemeColorValues.PhColor }) { Index = 0 },
            EffectReference = new EffectReference(new SchemeColor { Val = SchemeColorValues.PhColor }) { Index = 0 },
            FontReference = new FontReference { Index = FontCollectionIndexValues.Minor }
        };

        if (hasFill)
        {
            var fillReference = new FillReference();
            // A non-numeric index leaves idx unset instead of failing. A color is appended only
            // when the proto color maps to one.
            if (uint.TryParse(element.FillReference!.Index, out var fillIndex))
            {
                fillReference.Index = fillIndex;
            }

            var color = ExportDrawingUtils.FromProtoColor(element.FillReference.Color);
            if (color is not null)
            {
                fillReference.Append(color);
            }

            shapeStyle.FillReference = fillReference;
        }

        if (hasEffect)
        {
            var effectReference = new EffectReference();
            // Same index and color handling as the fill reference.
            if (uint.TryParse(element.EffectReference!.Index, out var effectIndex))
            {
                effectReference.Index = effectIndex;
            }

            var color = ExportDrawingUtils.FromProtoColor(element.EffectReference.Color);
            if (color is not null)
            {
                effectReference.Append(color);
            }

            shapeStyle.EffectReference = effectReference;
        }

        if (hasFont)
        {
            var fontReference = new FontReference();
            // Only the exact strings "minor" and "major" are recognised; any other value,
            // including null, leaves idx unset.
            var index = element.FontReference!.Index ?? string.Empty;
            if (index == "minor")
            {
                fontReference.Index = FontCollectionIndexValues.Minor;
            }
            else if (index == "major")
            {
                fontReference.Index = FontCollectionIndexValues.Major;
            }

            var color = ExportDrawingUtils.FromProtoColor(element.FontReference.Color);
            if (color is not null)
            {
                fontReference.Append(color);
            }

            shapeStyle.FontReference = fontReference;
        }

        return shapeStyle;
    }

    /// <summary>
    /// Index parsing and color handling are the same as for the fill and effect references in
    /// BuildShapeStyle.
    /// </summary>
    private static LineReference BuildLineReference(StyleReference lineReference)
    {
        var reference = new LineReference();
        if (uint.TryParse(lineReference.Index, out var index))
        {
            reference.Index = index;
        }

        var color = ExportDrawingUtils.FromProtoColor(lineReference.Color);
        if (color is not null)
        {
            reference.Append(color);
        }

        return reference;
    }

    /// <summary>
    /// Used when the element has other style references but no line reference, so lnRef is still
    /// present.
    /// </summary>
    private static LineReference CreateDefaultLineReference()
    {
        var reference = new LineReference
        {
            Index = 0
        };
        reference.Append(new SchemeColor
        {
            Val = SchemeColorValues.PhColor
        });
        return reference;
    }

    /// <summary>
    /// Returns null when there are no level styles, and the caller then uses an empty lstStyle.
    /// Levels are written in input order, and any level number outside 1 to 9 is written as level
    /// 1.
    /// </summary>
    private static ListStyle? BuildListStyle(Element element)
    {
        if (element.LevelsStyles is not { Count: > 0 })
        {
            return null;
        }

        var listStyle = new ListStyle();
        foreach (var level in element.LevelsStyles)
        {
            TextParagraphPropertiesType lvl = level.Level switch
            {
                1 => new Level1ParagraphProperties(),
                2 => new Level2ParagraphProperties(),
                3 => new Level3ParagraphProperties(),
                4 => new Level4ParagraphProperties(),
                5 => new Level5ParagraphProperties(),
                6 => new Level6ParagraphProperties(),
                7 => new Level7ParagraphProperties(),
                8 => new Level8ParagraphProperties(),
                9 => new Level9ParagraphProperties(),
                _ => new Level1ParagraphProperties(),
            };

            if (level.TextStyle is not null)
            {
                // Only left, center and right set algn; any other alignment leaves it unset.
                switch (level.TextStyle.Alignment)
                {
                    case Bradavel.Coworker.Pptx.AlignmentType.Left:
                        lvl.Alignment = TextAlignmentTypeValues.Left;
                        break;
                    case Bradavel.Coworker.Pptx.AlignmentType.Center:
                        lvl.Alignment = TextAlignmentTypeValues.Center;
                        break;
                    case Bradavel.Coworker.Pptx.AlignmentType.Right:
                        lvl.Alignment = TextAlignmentTypeValues.Right;
                        break;
                }

                var defaultRunProps = new DefaultRunProperties();
                ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(level.TextStyle, defaultRunProps);
                lvl.Append(defaultRunProps);
            }

            if (level.ParagraphStyle is not null)
            {
                ExportParagraph.ApplyParagraphStyle(lvl, level.ParagraphStyle, ExportParagraph.WithoutBullets);
            }

            listStyle.Append(lvl);
        }

        return listStyle;
    }

    /// <summary>
    /// Each run gets its own RunProperties, filled from its text style before ExportRun builds the
    /// run. endParaRPr is appended last in every case, so a paragraph without runs still has that
    /// element.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Paragraph BuildParagraph(Paragraph paragraph)
    {
        var drawingParagraph = new DocumentFormat.OpenXml.Drawing.Paragraph();

        var paragraphProperties = BuildParagraphProperties(paragraph);
        if (paragraphProperties is not null)
        {
            drawingParagraph.ParagraphProperties = paragraphProperties;
        }

        if (paragraph.Runs is not null && paragraph.Runs.Count > 0)
        {
            foreach (var run in paragraph.Runs)
            {
                var runProperties = new RunProperties();
                ExportDrawingUtils.ApplyTextStyleToRunProperties(
                    run.TextStyle,
                    runProperties);

                var drawingRun = ExportRun.BuildRun(run, runProperties);
                drawingParagraph.Append(drawingRun);
            }
        }

        drawingParagraph.Append(new EndParagraphRunProperties());
        return drawingParagraph;
    }

    /// <summary>
    /// Returns null unless something was written. That happens when the alignment is not
    /// Unspecified, or when ApplyParagraphStyle reports Wrote. A paragraph style that writes
    /// nothing, with no alignment, gives null even though properties were allocated.
    /// </summary>
    private static ParagraphProperties? BuildParagraphProperties(Paragraph paragraph)
    {
        ParagraphProperties? result = null;
        bool changed = false;

        // Alignment via TextStyle.Alignment.
        if (paragraph.TextStyle is not null)
        {
            var alignment = paragraph.TextStyle.Alignment;
            // Any value other than Unspecified marks the properties as changed, even one outside
            // left, center and right, which leaves algn unset.
            if (alignment != AlignmentType.Unspecified)
            {
                result ??= new ParagraphProperties();
                switch (alignment)
                {
                    case AlignmentType.Left:
                        result.Alignment = TextAlignmentTypeValues.Left;
                        break;
                    case AlignmentType.Center:
                        result.Alignment = TextAlignmentTypeValues.Center;
                        break;
                    case AlignmentType.Right:
                        result.Alignment = TextAlignmentTypeValues.Right;
                        break;
                }

                changed = true;
            }
        }

        // Full ParagraphStyle: bullets, indents, margins, space.
        if (paragraph.ParagraphStyle is not null)
        {
            result ??= new ParagraphProperties();
            var paragraphResult = ExportParagraph.ApplyParagraphStyle(result, paragraph.ParagraphStyle, null);
            // The |= keeps a change already made by the alignment step when the paragraph style
            // writes nothing.
            changed |= paragraphResult.Wrote;
        }

        return changed ? result : null;
    }
}
