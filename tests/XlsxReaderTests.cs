/*
 * Tests the reader that turns .xlsx bytes into a protobuf Workbook message. Each test builds or
 * loads a package, passes it through XlsxReader.ExtractXlsxProto, parses the result with
 * Workbook.Parser, and checks fields of the parsed message. Most tests build a minimal one-sheet
 * package in memory through Book, whose callback can attach drawing, timeline and slicer parts to
 * the worksheet before the workbook part is written. The sample test reads a file from a data
 * folder beside the test assembly. One test feeds the extracted message back into XlsxExport, and
 * the last checks that input that is not a workbook throws.
 */
using Bradavel.Coworker.Xlsx;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using S = DocumentFormat.OpenXml.Spreadsheet;

public class XlsxReaderTests
{
    /// <summary>
    /// The reader's result is parsed with the generated protobuf parser, so assertions run against
    /// a plain Workbook message; every call in these tests passes false as the second argument.
    /// </summary>
    static Workbook Read(byte[] xlsx) => Workbook.Parser.ParseFrom(XlsxReader.ExtractXlsxProto(xlsx, false));

    // A one-sheet workbook whose worksheet is the given <sheetData>… markup; `more` adds parts to it.
    static byte[] Book(string worksheetBody, Action<WorksheetPart>? more = null)
    {
        using var stream = new MemoryStream();
        // The inner using block must end before ToArray, because disposing the SpreadsheetDocument
        // is what writes the package into the stream; reading the stream any earlier would give an
        // incomplete package.
        using (var document = SpreadsheetDocument.Create(stream, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
        {
            var workbookPart = document.AddWorkbookPart();
            var sheetPart = workbookPart.AddNewPart<WorksheetPart>();
            // The body is wrapped in a worksheet element in the SpreadsheetML main namespace and
            // handed to the outer-XML constructor, so callers write only its children, such as
            // sheetData, sortState or hyperlinks.
            sheetPart.Worksheet = new S.Worksheet(
                "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">" + worksheetBody + "</worksheet>");
            // The callback runs after the worksheet exists but before the workbook element is set,
            // so any parts it adds become children of this sheet part.
            more?.Invoke(sheetPart);
            // The only sheet is named Data and points at the worksheet by relationship id; the
            // hyperlink location Data!C5 in a later test uses this name.
            workbookPart.Workbook = new S.Workbook(new S.Sheets(
                new S.Sheet { Name = "Data", SheetId = 1, Id = workbookPart.GetIdOfPart(sheetPart) }));
        }
        return stream.ToArray();
    }

    [Fact]
    public void ReadsTheSampleWorkbook()
    {
        // sample.xlsx must be copied to the output directory under data, or this throws before any
        // assertion runs.
        var workbook = Read(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "sample.xlsx")));

        Assert.Equal(new[] { "Budget", "Notes" }, workbook.Sheets.Select(s => s.Name));
        var budget = workbook.Sheets[0];
        // Cells are keyed by address so lookups such as A2 are direct; ToDictionary throws if the
        // reader emits two cells with the same address.
        var cells = budget.Rows.SelectMany(r => r.Cells).ToDictionary(c => c.Address);
        Assert.Equal(("Paper", CellDataType.SharedString), (cells["A2"].Value, cells["A2"].DataType));
        Assert.Equal(("B2*C2", "45"), (cells["D2"].Formula, cells["D2"].Value));
        // Bold is found by following the style chain: the cell's StyleIndex indexes CellXfs, and
        // that format's FontId indexes Fonts.
        Assert.True(workbook.Styles.Fonts[workbook.Styles.CellXfs[cells["B1"].StyleIndex].FontId].Bold);
        Assert.Equal(("A5", "D5"), (budget.MergedCells.Single().StartAddress, budget.MergedCells.Single().EndAddress));
        Assert.Equal("Budget!$D$2:$D$3", workbook.DefinedNames.Names.Single(n => n.Name == "Totals").Text);
        var rule = budget.ConditionalFormattings.Single().Rules.Single();
        Assert.Equal(("cellIs", "greaterThan", "50"), (rule.Type, rule.Operator, rule.Formula.Single()));
        var validation = budget.DataValidations.Items.Single();
        Assert.Equal((DataValidationType.Whole, "C2", "1", "100"), (validation.Type, validation.Sqref, validation.Formula1, validation.Formula2));
        var note = workbook.Notes.Single();
        Assert.Equal(("Budget", "D2", "Check the paper price"), (note.Target.Cell.SheetName, note.Target.Cell.Address, note.Body.PlainText));
        var picture = budget.Drawings.Single();
        // Anchor column and row ids are strings in the message, so they are compared as text.
        Assert.Equal(("5", "1"), (picture.FromAnchor.ColId, picture.FromAnchor.RowId));
        // A picture refers to its image only by id; the image and its content type are held in the
        // workbook-level Images list.
        Assert.Equal("image/png", workbook.Images.Single(i => i.Id == picture.ImageReference.Id).ContentType);
        var date = workbook.Sheets[1].Rows.SelectMany(r => r.Cells).Single(c => c.Address == "B2");
        // The date cell keeps its raw serial number as text; only the number format id on its cell
        // format marks it as a date.
        Assert.Equal(("46366", 14), (date.Value, workbook.Styles.CellXfs[date.StyleIndex].NumFmtId));
    }

    [Fact]
    public void ReadsCellTypesAndFormulas()
    {
        // One cell per case: t=b boolean, t=e error with and without a value, inlineStr, str with
        // a formula, a shared formula whose follower F2 carries only si=0, and an array formula
        // with a ref range.
        var workbook = Read(Book(
            "<sheetData><row r=\"1\">" +
            "<c r=\"A1\" t=\"b\"><v>1</v></c>" +
            "<c r=\"B1\" t=\"e\"><v>#DIV/0!</v></c>" +
            "<c r=\"C1\" t=\"e\"/>" +
            "<c r=\"D1\" t=\"inlineStr\"><is><t>inline</t></is></c>" +
            "<c r=\"E1\" t=\"str\"><f>\"a\"&amp;\"b\"</f><v>ab</v></c>" +
            "<c r=\"F1\"><f t=\"shared\" ref=\"F1:F2\" si=\"0\">A1+1</f><v>2</v></c>" +
            "</row><row r=\"2\"><c r=\"F2\"><f t=\"shared\" si=\"0\"/><v>1</v></c>" +
            "<c r=\"G2\"><f t=\"array\" ref=\"G2:G3\">{1;2}</f><v>1</v></c></row></sheetData>"));

        var sheet = workbook.Sheets.Single();
        var cells = sheet.Rows.SelectMany(r => r.Cells).ToDictionary(c => c.Address);
        Assert.Equal((CellDataType.Boolean, "1"), (cells["A1"].DataType, cells["A1"].Value));
        Assert.Equal((CellDataType.Error, "#DIV/0!"), (cells["B1"].DataType, cells["B1"].Value));
        // An error cell with no v element is expected to come back as Unspecified rather than
        // Error.
        Assert.Equal(CellDataType.Unspecified, cells["C1"].DataType);
        Assert.Equal((CellDataType.InlineString, "inline"), (cells["D1"].DataType, cells["D1"].Value));
        // The formula is stored unescaped, so the XML &amp; becomes a plain ampersand.
        Assert.Equal((CellDataType.String, "\"a\"&\"b\"", CellFormulaType.Normal), (cells["E1"].DataType, cells["E1"].Formula, cells["E1"].FormulaType));
        Assert.Equal((CellFormulaType.Shared, "F1:F2", 0), (cells["F1"].FormulaType, cells["F1"].FormulaRef, cells["F1"].SharedFormulaSi));
        // The follower keeps an empty Formula; its text has to be looked up in SharedFormulas by
        // si.
        Assert.Equal((CellFormulaType.Shared, ""), (cells["F2"].FormulaType, cells["F2"].Formula));
        Assert.Equal((CellFormulaType.Array, "G2:G3", "{1;2}"), (cells["G2"].FormulaType, cells["G2"].FormulaRef, cells["G2"].Formula));
        // The shared formula list records si 0 once, with the base text A1+1 and F1, the cell that
        // defined it, as anchor.
        var shared = sheet.SharedFormulas.Single();
        Assert.Equal((0, "A1+1", "F1"), (shared.Si, shared.Base, shared.Anchor));
    }

    [Fact]
    public void ReadsEachAutoFilterKindAndTheSortStates()
    {
        // There are two sortState elements, one directly under the worksheet and one inside
        // autoFilter; the reader keeps them apart as SortState and AutoFilter.SortState. Each of
        // the six filterColumns uses a different filter kind.
        var sheet = Read(Book(
            "<sheetData/>" +
            "<sortState ref=\"A2:F9\" columnSort=\"1\" caseSensitive=\"1\" sortMethod=\"pinYin\">" +
            "<sortCondition ref=\"B2:B9\" descending=\"1\" sortBy=\"icon\" iconSet=\"4Rating\" iconId=\"3\"/></sortState>" +
            "<autoFilter ref=\"A1:F9\">" +
            "<filterColumn colId=\"0\"><filters blank=\"1\"><filter val=\"x\"/><dateGroupItem year=\"2024\" month=\"3\" dateTimeGrouping=\"month\"/></filters></filterColumn>" +
            "<filterColumn colId=\"1\"><customFilters and=\"1\"><customFilter operator=\"greaterThanOrEqual\" val=\"5\"/><customFilter val=\"9\"/></customFilters></filterColumn>" +
            "<filterColumn colId=\"2\"><dynamicFilter type=\"M12\" val=\"1\" valIso=\"2024-03-01T00:00:00\"/></filterColumn>" +
            "<filterColumn colId=\"3\"><top10 top=\"0\" percent=\"1\" val=\"10\" filterVal=\"4.5\"/></filterColumn>" +
            "<filterColumn colId=\"4\" showButton=\"0\"><colorFilter dxfId=\"2\" cellColor=\"0\"/></filterColumn>" +
            "<filterColumn colId=\"5\"><iconFilter iconSet=\"3TrafficLights2\" iconId=\"1\"/></filterColumn>" +
            "<sortState ref=\"A2:A9\"><sortCondition ref=\"A2:A9\" sortBy=\"cellColor\" dxfId=\"4\" customList=\"a,b\"/></sortState>" +
            "</autoFilter>")).Sheets.Single();

        var columns = sheet.AutoFilter.Columns;
        // Type holds the element name of each column's filter kind, in document order.
        Assert.Equal(new[] { "filters", "customFilters", "dynamicFilter", "top10", "colorFilter", "iconFilter" }, columns.Select(c => c.Type));
        var dateItem = columns[0].Filters.DateGroupItems.Single();
        // HasDay is false because the dateGroupItem sets only year and month.
        Assert.Equal((DateTimeGrouping.Month, 2024, 3, false), (dateItem.DateTimeGrouping, dateItem.Year, dateItem.Month, dateItem.HasDay));
        var custom = columns[1].CustomFilters;
        Assert.Equal((true, CustomFilterOperator.GreaterThanOrEqual, "5"), (custom.And, custom.Filters[0].Operator, custom.Filters[0].Value));
        // The second customFilter has no operator attribute, so HasOperator reports that absence
        // instead of a default operator.
        Assert.False(custom.Filters[1].HasOperator);
        var dynamic = columns[2].DynamicFilter;
        // val is parsed as the double 1 while valIso stays text; there is no maxVal attribute, so
        // HasMaxValue is false.
        Assert.Equal((DynamicFilterType.M12, 1d, "2024-03-01T00:00:00", false), (dynamic.Type, dynamic.Value, dynamic.ValueIso, dynamic.HasMaxValue));
        var top = columns[3].Top10;
        // top=0 reads as false and percent=1 as true, while val and filterVal become the doubles
        // 10 and 4.5.
        Assert.Equal((false, true, 10d, 4.5), (top.Top, top.Percent, top.Value, top.FilterValue));
        // cellColor=0 and showButton=0 both read as false.
        Assert.Equal((2, false, false), (columns[4].ColorFilter.DxfId, columns[4].ColorFilter.CellColor, columns[4].ShowButton));
        // The attribute value 3TrafficLights2 maps to the enum member ThreeTrafficLights2.
        Assert.Equal((FilterIconSet.ThreeTrafficLights2, 1), (columns[5].IconFilter.IconSet, columns[5].IconFilter.IconId));

        var filterSort = sheet.AutoFilter.SortState;
        var byColor = filterSort.Conditions.Single();
        // The nested sort state has no columnSort or sortMethod attribute, so HasColumnSort is
        // false and SortMethod stays Unspecified.
        Assert.Equal(("A2:A9", false, SortMethod.Unspecified), (filterSort.Ref, filterSort.HasColumnSort, filterSort.SortMethod));
        Assert.Equal((SortBy.CellColor, 4, "a,b", false), (byColor.SortBy, byColor.DxfId, byColor.CustomList, byColor.HasIconSet));

        var sort = sheet.SortState;
        var byIcon = sort.Conditions.Single();
        // pinYin maps to SortMethod.PinYin, and below, 4Rating maps to FilterIconSet.FourRating.
        Assert.Equal(("A2:F9", true, true, SortMethod.PinYin), (sort.Ref, sort.ColumnSort, sort.CaseSensitive, sort.SortMethod));
        Assert.Equal(("B2:B9", true, SortBy.Icon, FilterIconSet.FourRating, 3), (byIcon.Ref, byIcon.Descending, byIcon.SortBy, byIcon.IconSet, byIcon.IconId));
    }

    [Fact]
    public void ReadsTimelinesAndSlicersAnchoredInTheDrawing()
    {
        // The drawing holds a two-cell anchor with a timeslicer graphic frame and a one-cell
        // anchor with a slicer frame; each frame carries the same name as its entry in the
        // timeline or slicer part.
        const string frames =
            "<xdr:wsDr xmlns:xdr=\"http://schemas.openxmlformats.org/drawingml/2006/spreadsheetDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\">" +
            "<xdr:twoCellAnchor><xdr:from><xdr:col>1</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>2</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from>" +
            "<xdr:to><xdr:col>6</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>8</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:to>" +
            "<xdr:graphicFrame macro=\"\"><xdr:nvGraphicFramePr><xdr:cNvPr id=\"2\" name=\"Date\"/><xdr:cNvGraphicFramePr/></xdr:nvGraphicFramePr><xdr:xfrm/>" +
            "<a:graphic><a:graphicData uri=\"http://schemas.microsoft.com/office/drawing/2012/timeslicer\">" +
            "<tsle:timeslicer xmlns:tsle=\"http://schemas.microsoft.com/office/drawing/2012/timeslicer\" name=\"NativeTimeline_Date\"/></a:graphicData></a:graphic></xdr:graphicFrame><xdr:clientData/></xdr:twoCellAnchor>" +
            "<xdr:oneCellAnchor><xdr:from><xdr:col>8</xdr:col><xdr:colOff>0</xdr:colOff><xdr:row>2</xdr:row><xdr:rowOff>0</xdr:rowOff></xdr:from><xdr:ext cx=\"1\" cy=\"1\"/>" +
            "<xdr:graphicFrame macro=\"\"><xdr:nvGraphicFramePr><xdr:cNvPr id=\"3\" name=\"Region\"/><xdr:cNvGraphicFramePr/></xdr:nvGraphicFramePr><xdr:xfrm/>" +
            "<a:graphic><a:graphicData uri=\"http://schemas.microsoft.com/office/drawing/2010/slicer\">" +
            "<sle:slicer xmlns:sle=\"http://schemas.microsoft.com/office/drawing/2010/slicer\" name=\"Region\"/></a:graphicData></a:graphic></xdr:graphicFrame><xdr:clientData/></xdr:oneCellAnchor></xdr:wsDr>";

        var sheet = Read(Book("<sheetData/>", sheetPart =>
        {
            // The drawing, timeline and slicer parts are all added as children of the sheet part.
            var drawings = sheetPart.AddNewPart<DrawingsPart>();
            drawings.WorksheetDrawing = new DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing(frames);
            sheetPart.AddNewPart<TimeLinePart>().Timelines = new DocumentFormat.OpenXml.Office2013.Excel.Timelines(
                "<timelines xmlns=\"http://schemas.microsoft.com/office/spreadsheetml/2010/11/main\">" +
                "<timeline name=\"NativeTimeline_Date\" cache=\"NativeTimelineCache_Date\" caption=\"Order date\" level=\"2\" selectionLevel=\"2\"/></timelines>");
            sheetPart.AddNewPart<SlicersPart>().Slicers = new DocumentFormat.OpenXml.Office2010.Excel.Slicers(
                "<slicers xmlns=\"http://schemas.microsoft.com/office/spreadsheetml/2009/9/main\">" +
                "<slicer name=\"Region\" cache=\"Slicer_Region\" caption=\"Sales region\" rowHeight=\"241300\"/></slicers>");
        })).Sheets.Single();

        var timeline = sheet.Timelines.Single();
        Assert.Equal(("NativeTimeline_Date", "Order date", "NativeTimelineCache_Date"), (timeline.Name, timeline.Caption, timeline.Cache));
        // From and to come from the two-cell anchor's col and row values, 1 and 2 for from and 6
        // and 8 for to.
        Assert.Equal(("1", "2", "6", "8"), (timeline.FromAnchor.ColId, timeline.FromAnchor.RowId, timeline.ToAnchor.ColId, timeline.ToAnchor.RowId));
        var slicer = sheet.Slicers.Single();
        // RowHeight is cast to long so that it compares with the literal 241300L.
        Assert.Equal(("Region", "Sales region", "Slicer_Region", 241300L), (slicer.Name, slicer.Caption, slicer.Cache, (long)slicer.RowHeight));
    }

    [Fact]
    public void RowsAndCellsWithoutReferencesFollowThePreviousOneAndRangeLinksReachEachCell()
    {
        // Rows and cells have no r attribute, so the reader has to number them: the first row
        // becomes 1 with cells A1 and B1, and the next row becomes 2 with A2. The hyperlink covers
        // A1:B1, so both of those cells get it and A2 gets none.
        var proto = XlsxReader.ExtractXlsxProto(Book(
            "<sheetData><row><c t=\"inlineStr\"><is><t>a</t></is></c><c t=\"inlineStr\"><is><t>b</t></is></c></row>" +
            "<row><c t=\"inlineStr\"><is><t>c</t></is></c></row></sheetData>" +
            "<hyperlinks><hyperlink ref=\"A1:B1\" location=\"Data!C5\"/></hyperlinks>"), false);

        var rows = Workbook.Parser.ParseFrom(proto).Sheets.Single().Rows;
        Assert.Equal(new[] { (1, "A1,B1"), (2, "A2") }, rows.Select(r => (r.Index, string.Join(",", r.Cells.Select(c => c.Address)))));
        // Uri holds the internal location text Data!C5, and a cell without a link gives null.
        Assert.Equal(new[] { "Data!C5", "Data!C5", null }, rows.SelectMany(r => r.Cells).Select(c => c.Hyperlink?.Uri));
        // The extracted message is exported back to xlsx; this step passes as long as it does not
        // throw.
        XlsxExport.ExportProtoToXlsx(proto);
    }

    [Fact]
    public void RejectsBytesThatAreNotAWorkbook()
    {
        // Four arbitrary bytes are not a zip package, and sample.pptx is a package but not a
        // workbook; both must raise some exception.
        Assert.ThrowsAny<Exception>(() => XlsxReader.ExtractXlsxProto(new byte[] { 1, 2, 3, 4 }, false));
        Assert.ThrowsAny<Exception>(() => XlsxReader.ExtractXlsxProto(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "sample.pptx")), false));
    }
}
