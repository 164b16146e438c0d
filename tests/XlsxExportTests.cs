/*
 * Tests XlsxExport.ExportProtoToXlsx, which turns a serialized Workbook message into .xlsx bytes.
 * Results are checked by opening them with the Open XML SDK, running its validator, or reading
 * them back through XlsxReader.ExtractXlsxProto. Small builds a minimal workbook, one sheet "Data"
 * and one PNG image entry. Each test adds the feature it looks at, then serializes the workbook
 * with ToByteArray before exporting it.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Validation;
using Google.Protobuf;
using Xunit;
using P = Bradavel.Coworker.Pptx;
using X = Bradavel.Coworker.Xlsx;
using A = DocumentFormat.OpenXml.Drawing;

public class XlsxExportTests
{
    /// <summary>
    /// Image data for Small's image entry, compared byte for byte after export.
    /// </summary>
    static readonly byte[] Png = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

    static SpreadsheetDocument Open(byte[] xlsx) => SpreadsheetDocument.Open(new MemoryStream(xlsx), false);

    static X.Workbook Read(byte[] xlsx) => X.Workbook.Parser.ParseFrom(XlsxReader.ExtractXlsxProto(xlsx, false));

    // One sheet and one picture; the tests below add what they look at.
    static X.Workbook Small() => new()
    {
        Sheets = { new X.Sheet { Name = "Data" } },
        Images = { new P.Image { Id = "/xl/media/image1.png", ContentType = "image/png", Data = ByteString.CopyFrom(Png) } },
    };

    [Fact]
    public void RoundTripsTheSampleWorkbook()
    {
        // The sample goes through the reader first, so the round trip starts and ends in proto
        // form.
        var proto = XlsxReader.ExtractXlsxProto(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "sample.xlsx")), false);

        var xlsx = XlsxExport.ExportProtoToXlsx(proto);

        using (var doc = Open(xlsx))
        {
            // The validator must report no schema errors for the exported package.
            Assert.Empty(new OpenXmlValidator(DocumentFormat.OpenXml.FileFormatVersions.Microsoft365).Validate(doc));
        }

        // Read back, the workbook is the one written: sheets (values, formulas, merged range, validation,
        // conditional format, picture), styles, theme, note and names. Only the image part's name differs.
        var before = X.Workbook.Parser.ParseFrom(proto);
        var after = Read(xlsx);
        Assert.Equal("/xl/media/image1.png", before.Sheets[0].Drawings.Single().ImageReference.Id);
        // The image bytes survive even though the part is renamed.
        Assert.Equal(before.Images.Single().Data, after.Images.Single().Data);
        foreach (var drawing in after.Sheets.SelectMany(sheet => sheet.Drawings))
        {
            // Copies the original image id onto each drawing so that the sheet comparison ignores
            // only the part name.
            drawing.ImageReference.Id = before.Sheets[0].Drawings[0].ImageReference.Id;
        }

        // Generated protobuf messages have value equality, so these compare field by field.
        Assert.Equal(before.Sheets, after.Sheets);
        Assert.Equal(before.Styles, after.Styles);
        Assert.Equal(before.Theme, after.Theme);
        Assert.Equal(before.Notes, after.Notes);
        Assert.Equal(before.DefinedNames, after.DefinedNames);
    }

    static byte[] ReadAll(OpenXmlPart part)
    {
        using var stream = part.GetStream();
        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        return copy.ToArray();
    }

    [Fact]
    public void EmptyMessageGivesEmptyWorkbookAndBadBytesThrow()
    {
        // An empty byte array parses as a default Workbook, which gives a package with no sheets
        // and no theme part.
        using (var doc = Open(XlsxExport.ExportProtoToXlsx(Array.Empty<byte>())))
        {
            Assert.Empty(doc.WorkbookPart!.Workbook.Sheets!.ChildElements);
            Assert.Null(doc.WorkbookPart.ThemePart);
        }

        // Tag 0x0A is field 1, length-delimited, with a declared length of 5 but only one byte
        // following, so parsing fails on the truncated input.
        Assert.Throws<InvalidProtocolBufferException>(() => XlsxExport.ExportProtoToXlsx(new byte[] { 0x0A, 0x05, 0x01 }));
    }

    [Fact]
    public void PaletteExtensionPivotCacheTablesWithoutIdsAndAPartialShapeStyleStayValid()
    {
        var wb = Small();
        // A one-colour indexed palette with a single cell format and a single cell style format.
        wb.Styles = new X.Styles { IndexedColors = { new P.Color { Type = P.ColorType.Rgb, Value = "FF0000" } },
            CellXfs = { new X.CellFormat() }, CellStyleXfs = { new X.CellStyleFormat { Format = new X.CellFormat() } } };
        // Cache 1 lives in the workbook extension and cache 2 does not; both must still validate.
        foreach (var (id, inExtension) in new[] { (1, true), (2, false) })
            wb.PivotCaches.Add(new X.PivotCache { Id = id, WorkbookExtensionCache = inExtension, SourceType = X.PivotCacheSourceType.Worksheet,
                WorksheetSourceReference = "A1:A2", WorksheetSourceSheet = "Data", Fields = { new X.CacheField { Name = "A" } } });
        // Tables T and U are given no ids.
        foreach (var name in new[] { "T", "U" })
            wb.Sheets[0].Tables.Add(new X.Table { Name = name, DisplayName = name, Ref = name == "T" ? "A1:A2" : "C1:C2", Columns = { new X.TableColumn { Name = "H" } } });
        // The shape has only a line reference and no other style references.
        wb.Sheets[0].Drawings.Add(new X.Drawing { FromAnchor = new X.AnchorMarker { ColId = "1", ColOffset = "0", RowId = "7", RowOffset = "0" }, ToAnchor = new X.AnchorMarker { ColId = "3", ColOffset = "0", RowId = "9", RowOffset = "0" },
            Shape = new P.Element { Type = P.ElementType.Shape, Shape = new P.ShapeElement { Geometry = P.ShapeGeometry.Rect }, LineReference = new P.StyleReference { Index = "1" } } });

        using var doc = Open(XlsxExport.ExportProtoToXlsx(wb.ToByteArray()));
        Assert.Empty(new OpenXmlValidator(DocumentFormat.OpenXml.FileFormatVersions.Microsoft365).Validate(doc));
        // Export numbers the id-less tables 1 and 2; Order makes the check independent of part
        // order.
        Assert.Equal(new uint[] { 1, 2 }, doc.WorkbookPart!.WorksheetParts.Single().TableDefinitionParts.Select(t => t.Table.Id!.Value).Order());
    }

    [Fact]
    public void SchemeColourNamesBecomeThemeIndices()
    {
        var wb = Small();
        wb.Styles = new X.Styles();
        // The names are expected as theme indices: accent1 → 4, tx1 → dk1 = 1, bg2 → lt2 = 2,
        // folHlink → 11, and "theme:7" passes its number through as 7.
        foreach (var name in new[] { "accent1", "tx1", "bg2", "folHlink", "theme:7" })
            wb.Styles.Fonts.Add(new P.TextStyle { Fill = new P.Fill { Type = P.FillType.Solid, Color = new P.Color { Type = P.ColorType.Scheme, Value = name } } });

        using var doc = Open(XlsxExport.ExportProtoToXlsx(wb.ToByteArray()));

        var fonts = doc.WorkbookPart!.WorkbookStylesPart!.Stylesheet.Fonts!.Elements<Font>();
        Assert.Equal(new uint[] { 4, 1, 2, 11, 7 }, fonts.Select(f => f.Color!.Theme!.Value));
    }

    [Fact]
    public void RichDataPartsCarryValuesAndTypes()
    {
        var wb = Small();
        // One structure with one key, one value using structure 0 with two entries, and a global
        // reserved-key flag.
        var richData = new X.RichData
        {
            Structures = { new X.RichValueStructure { Type = "_localImage", Keys = { new X.RichValueKey { Name = "_rvRel:LocalImageIdentifier", Type = "i" } } } },
            Values = { new X.RichValue { StructureIndex = 0, Values = { "0", "5" } } },
            TypesInfo = new X.RichValueTypesInfo
            {
                GlobalKeyFlags = new X.RichValueTypeKeyFlags
                {
                    Keys = { new X.RichValueTypeReservedKey { Name = "_Self", Flags = { new X.RichValueTypeReservedKeyFlag { Name = "ExcludeFromFile", Value = true } } } },
                },
            },
        };
        // The rich data is attached through a metadata type named XLRICHVALUE.
        wb.Metadata = new X.Metadata { RichData = richData, MetadataTypes = { new X.MetadataType { Name = "XLRICHVALUE" } } };

        using var doc = Open(XlsxExport.ExportProtoToXlsx(wb.ToByteArray()));
        var wbPart = doc.WorkbookPart!;

        var value = wbPart.GetPartsOfType<RdRichValuePart>().Single().RichValueData!
            .Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData.RichValue>().Single();
        // S carries the structure index.
        Assert.Equal(0u, value.S!.Value);
        Assert.Equal(new[] { "0", "5" }, value.Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData.Value>().Select(v => v.Text));

        var key = wbPart.GetPartsOfType<RdRichValueTypesPart>().Single().RichValueTypesInfo!.RichValueGlobalType!
            .RichValueTypeKeyFlags!.Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData2.RichValueTypeReservedKey>().Single();
        Assert.Equal("_Self", key.Name!.Value);
        Assert.True(key.Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData2.RichValueTypeReservedKeyFlag>().Single().Value!.Value);
        // One structure part is written alongside the value and types parts.
        Assert.Single(wbPart.GetPartsOfType<RdRichValueStructurePart>());
    }

    [Fact]
    public void PictureFilledShapeGetsBlipFillOrFailsWithoutItsImage()
    {
        var wb = Small();
        // A picture fill that refers to Small's image by its id. The source rectangle's left is in
        // thousandths of a percent, so 10000 crops 10%.
        var shape = new P.Element
        {
            Type = P.ElementType.Shape,
            Name = "Logo",
            Shape = new P.ShapeElement
            {
                Geometry = P.ShapeGeometry.Rect,
                Fill = new P.Fill { Type = P.FillType.Picture, ImageReference = new P.ImageReference { Id = "/xl/media/image1.png" }, SrcRect = new P.FillToRect { L = 10000 } },
            },
        };
        wb.Sheets[0].Drawings.Add(new X.Drawing
        {
            FromAnchor = new X.AnchorMarker { ColId = "1", ColOffset = "0", RowId = "7", RowOffset = "0" },
            ToAnchor = new X.AnchorMarker { ColId = "3", ColOffset = "0", RowId = "9", RowOffset = "0" },
            Shape = shape,
        });

        using (var doc = Open(XlsxExport.ExportProtoToXlsx(wb.ToByteArray())))
        {
            var drawingsPart = doc.WorkbookPart!.WorksheetParts.Single().DrawingsPart!;
            var blipFill = drawingsPart.WorksheetDrawing.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.Shape>().Single()
                .Descendants<A.BlipFill>().Single();
            // The blip's embed id resolves through the drawings part to bytes equal to Png.
            Assert.Equal(Png, ReadAll(drawingsPart.GetPartById(blipFill.Blip!.Embed!.Value!)));
            Assert.Equal(10000, blipFill.SourceRectangle!.Left!.Value);
            // A stretch element is written with the blip fill.
            Assert.NotNull(blipFill.GetFirstChild<A.Stretch>());
        }

        // shape is the same instance held by the drawing, so this edit changes wb, and the id now
        // names no image entry.
        shape.Shape.Fill.ImageReference.Id = "/xl/media/missing.png";
        // Export throws InvalidOperationException instead of writing a fill with no image.
        Assert.Throws<InvalidOperationException>(() => XlsxExport.ExportProtoToXlsx(wb.ToByteArray()));
    }
}
