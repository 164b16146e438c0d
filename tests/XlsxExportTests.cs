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
    static readonly byte[] Png = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

    static P.Color Scheme(string name) => new() { Type = P.ColorType.Scheme, Value = name };

    static X.Cell Cell(string address, string value, X.CellDataType type, string? formula = null, int? style = null)
    {
        var cell = new X.Cell { Address = address, Value = value, DataType = type };
        if (formula is not null) cell.Formula = formula;
        if (style is not null) cell.StyleIndex = style.Value;
        return cell;
    }

    // A small budget sheet: strings, numbers, a formula, a merged range, a bold accent font,
    // a note, a validation, a conditional format, a picture, a defined name and a theme.
    static X.Workbook Budget()
    {
        var wb = new X.Workbook
        {
            Theme = new P.Theme
            {
                Name = "Office Theme",
                ColorScheme = new P.ColorScheme { Name = "Office" },
                FontScheme = new P.ThemeFontScheme
                {
                    Name = "Office",
                    MajorFont = new P.ThemeFontCollection { LatinTypeface = "Calibri Light" },
                    MinorFont = new P.ThemeFontCollection { LatinTypeface = "Calibri" },
                },
            },
            Styles = new X.Styles(),
            DefinedNames = new X.DefinedNames(),
        };
        foreach (var name in new[] { "accent1", "lt1", "dk1", "dk2", "lt2", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" })
            wb.Theme.ColorScheme.Colors.Add(new P.ThemeColor { Name = name, Color = new P.Color { Type = P.ColorType.Rgb, Value = "4472C4" } });
        for (var i = 0; i < 3; i++)
        {
            wb.Theme.FillStyleList.Add(new P.Fill { Type = P.FillType.Solid, Color = Scheme("phClr") });
            wb.Theme.BackgroundFillStyleList.Add(new P.Fill { Type = P.FillType.Solid, Color = Scheme("phClr") });
            wb.Theme.LineStyleList.Add(new P.Line { WidthEmu = 6350, Fill = new P.Fill { Type = P.FillType.Solid, Color = Scheme("phClr") } });
            wb.Theme.EffectStyleList.Add(new P.EffectStyle());
        }

        wb.Styles.Fonts.Add(new P.TextStyle { Typeface = "Calibri", FontSize = 11 });
        wb.Styles.Fonts.Add(new P.TextStyle { Typeface = "Calibri", FontSize = 11, Bold = true, Fill = new P.Fill { Type = P.FillType.Solid, Color = Scheme("accent1") } });
        wb.Styles.Fills.Add(new P.Fill { Pattern = new P.PatternFill { PatternType = P.PatternFill.Types.PatternType.None } });
        wb.Styles.Borders.Add(new X.Border());
        wb.Styles.CellXfs.Add(new X.CellFormat { FontId = 0 });
        wb.Styles.CellXfs.Add(new X.CellFormat { FontId = 1, ApplyFont = true });
        wb.Styles.Dxfs.Add(new X.DifferentialFormat { Font = new P.TextStyle { Bold = true } });

        var sheet = new X.Sheet { Name = "Budget" };
        sheet.Rows.Add(new X.Row { Index = 1, Cells = { Cell("A1", "Item", X.CellDataType.SharedString, style: 1), Cell("D1", "Total", X.CellDataType.SharedString) } });
        sheet.Rows.Add(new X.Row { Index = 2, Cells = { Cell("B2", "4.5", X.CellDataType.Number), Cell("C2", "10", X.CellDataType.Number), Cell("D2", "45", X.CellDataType.Number, "B2*C2") } });
        sheet.MergedCells.Add(new X.RangeTarget { StartAddress = "A5", EndAddress = "D5" });
        sheet.ConditionalFormattings.Add(new X.ConditionalFormatting
        {
            Ranges = { new X.RangeTarget { StartAddress = "D2", EndAddress = "D3" } },
            Rules = { new X.CfRule { Type = "cellIs", Operator = "greaterThan", Priority = 1, DxfId = 0, Formula = { "50" } } },
        });
        sheet.DataValidations = new X.DataValidations
        {
            Items = { new X.DataValidation { Sqref = "C2", Type = X.DataValidationType.Whole, Operator = X.DataValidationOperator.Between, Formula1 = "1", Formula2 = "100" } },
        };
        sheet.Drawings.Add(new X.Drawing
        {
            FromAnchor = new X.AnchorMarker { ColId = "5", ColOffset = "0", RowId = "1", RowOffset = "0" },
            ToAnchor = new X.AnchorMarker { ColId = "7", ColOffset = "0", RowId = "5", RowOffset = "0" },
            ImageReference = new P.ImageReference { Id = "/xl/media/image1.png" },
        });
        wb.Sheets.Add(sheet);
        wb.Images.Add(new P.Image { Id = "/xl/media/image1.png", ContentType = "image/png", Data = ByteString.CopyFrom(Png) });
        wb.Notes.Add(new X.Note { Id = "n1", Target = new X.AnnotationTarget { Cell = new X.CellTarget { SheetName = "Budget", Address = "A1" } }, Body = new X.TextBody { PlainText = "Check prices" } });
        wb.DefinedNames.Names.Add(new X.DefineName { Name = "Totals", Text = "Budget!$D$2:$D$3" });
        return wb;
    }

    static SpreadsheetDocument Open(byte[] xlsx) => SpreadsheetDocument.Open(new MemoryStream(xlsx), false);

    static string CellText(WorkbookPart wbPart, DocumentFormat.OpenXml.Spreadsheet.Cell cell) =>
        cell.DataType?.Value == CellValues.SharedString
            ? wbPart.SharedStringTablePart!.SharedStringTable.ElementAt(int.Parse(cell.CellValue!.Text)).InnerText
            : cell.CellValue?.Text ?? string.Empty;

    [Fact]
    public void ExportsWorkbookMessageToValidXlsx()
    {
        var bytes = XlsxExport.ExportProtoToXlsx(Budget().ToByteArray());

        using var doc = Open(bytes);
        var wbPart = doc.WorkbookPart!;
        var sheet = wbPart.Workbook.Sheets!.Elements<Sheet>().Single();
        Assert.Equal("Budget", sheet.Name!.Value);
        var wsPart = (WorksheetPart)wbPart.GetPartById(sheet.Id!);
        var cells = wsPart.Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToDictionary(c => c.CellReference!.Value!);
        Assert.Equal("Item", CellText(wbPart, cells["A1"]));
        Assert.Equal("4.5", CellText(wbPart, cells["B2"]));
        Assert.Equal("B2*C2", cells["D2"].CellFormula!.Text);
        Assert.Equal(1u, cells["A1"].StyleIndex!.Value);
        Assert.Equal("A5:D5", wsPart.Worksheet.Descendants<MergeCell>().Single().Reference!.Value);
        Assert.Equal("C2", wsPart.Worksheet.Descendants<DataValidation>().Single().SequenceOfReferences!.InnerText);
        Assert.Equal("50", wsPart.Worksheet.Descendants<ConditionalFormattingRule>().Single().GetFirstChild<Formula>()!.Text);
        Assert.Equal("Check prices", wsPart.WorksheetCommentsPart!.Comments.Descendants<Comment>().Single().InnerText);
        Assert.Equal(Png, ReadAll(wsPart.DrawingsPart!.ImageParts.Single()));
        Assert.Equal("Budget!$D$2:$D$3", wbPart.Workbook.DefinedNames!.Elements<DefinedName>().Single().Text);
        Assert.Equal("Calibri Light", wbPart.ThemePart!.Theme.ThemeElements!.FontScheme!.MajorFont!.LatinFont!.Typeface!.Value);
        Assert.Empty(new OpenXmlValidator().Validate(doc));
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
        using (var doc = Open(XlsxExport.ExportProtoToXlsx(Array.Empty<byte>())))
        {
            Assert.Empty(doc.WorkbookPart!.Workbook.Sheets!.ChildElements);
            Assert.Null(doc.WorkbookPart.ThemePart);
        }

        Assert.Throws<InvalidProtocolBufferException>(() => XlsxExport.ExportProtoToXlsx(new byte[] { 0x0A, 0x05, 0x01 }));
    }

    [Fact]
    public void ThemeColorsKeepSchemaOrderAndSchemeNamesMapToThemeIndices()
    {
        using var doc = Open(XlsxExport.ExportProtoToXlsx(Budget().ToByteArray()));
        var wbPart = doc.WorkbookPart!;

        var slots = wbPart.ThemePart!.Theme.ThemeElements!.ColorScheme!.ChildElements.Select(e => e.LocalName);
        Assert.Equal(new[] { "dk1", "lt1", "dk2", "lt2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" }, slots);

        // The bold font's colour is scheme colour "accent1": SpreadsheetML theme index 4.
        var font = wbPart.WorkbookStylesPart!.Stylesheet.Fonts!.Elements<Font>().ElementAt(1);
        Assert.Equal(4u, font.Color!.Theme!.Value);
    }

    [Fact]
    public void RichDataPartsCarryValuesAndTypes()
    {
        var wb = Budget();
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
        wb.Metadata = new X.Metadata { RichData = richData, MetadataTypes = { new X.MetadataType { Name = "XLRICHVALUE" } } };

        using var doc = Open(XlsxExport.ExportProtoToXlsx(wb.ToByteArray()));
        var wbPart = doc.WorkbookPart!;

        var value = wbPart.GetPartsOfType<RdRichValuePart>().Single().RichValueData!
            .Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData.RichValue>().Single();
        Assert.Equal(0u, value.S!.Value);
        Assert.Equal(new[] { "0", "5" }, value.Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData.Value>().Select(v => v.Text));

        var key = wbPart.GetPartsOfType<RdRichValueTypesPart>().Single().RichValueTypesInfo!.RichValueGlobalType!
            .RichValueTypeKeyFlags!.Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData2.RichValueTypeReservedKey>().Single();
        Assert.Equal("_Self", key.Name!.Value);
        Assert.True(key.Elements<DocumentFormat.OpenXml.Office2019.Excel.RichData2.RichValueTypeReservedKeyFlag>().Single().Value!.Value);
        Assert.Single(wbPart.GetPartsOfType<RdRichValueStructurePart>());
    }

    [Fact]
    public void PictureFilledShapeGetsBlipFillOrFailsWithoutItsImage()
    {
        var wb = Budget();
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
            Assert.Equal(Png, ReadAll(drawingsPart.GetPartById(blipFill.Blip!.Embed!.Value!)));
            Assert.Equal(10000, blipFill.SourceRectangle!.Left!.Value);
            Assert.NotNull(blipFill.GetFirstChild<A.Stretch>());
        }

        shape.Shape.Fill.ImageReference.Id = "/xl/media/missing.png";
        Assert.Throws<InvalidOperationException>(() => XlsxExport.ExportProtoToXlsx(wb.ToByteArray()));
    }
}
