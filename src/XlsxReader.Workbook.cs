/*
 * Turns the bytes of an .xlsx package into a serialized workbook protobuf message. The package is
 * opened read-only from memory, and the workbook-level parts are loaded first: styles, theme,
 * persons, timeline, slicer and pivot caches, defined names, metadata and property bags. Each
 * sheet is then walked in workbook order, and Python code is added last before the message is
 * written to bytes. The person-id set is filled before the sheet loop and read by the note and
 * comment extraction inside it. Each sheet gets its own shared-formula registry, which the cell
 * mapping fills and a final stitching pass reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Google.Protobuf;
using Extension = DocumentFormat.OpenXml.Spreadsheet.Extension;

public static partial class XlsxReader
{
    /// <summary>
    /// Builds the whole workbook message in one pass and returns its protobuf encoding; the package
    /// stays open until the method returns.
    /// </summary>
    private static byte[] ExtractXlsxProtoCore(byte[] bytes, bool includeStyles, bool full)
    {
        // Both using declarations live to the end of the method, so every part read in the sheet
        // loop is still reachable.
        using var ms = new MemoryStream(bytes);
        // Opened not editable; the row and cell reference fill-ins below only change the loaded
        // elements.
        using var spreadsheetDocument = SpreadsheetDocument.Open(ms, false);

        var xlsxProto = new Bradavel.Coworker.Xlsx.Workbook();

        // Collect registered person ids so person-thread comments can be matched.
        var registeredThreadPersonIds = new HashSet<string>();

        // Null when the package has no shared string part; the value mapping below tolerates a
        // null table through `?.`.
        var sharedStringTable = spreadsheetDocument.WorkbookPart?.SharedStringTablePart?.SharedStringTable;
        // Counts only sheets that are actually emitted. For example, with sheets [worksheet,
        // dangling id, worksheet], the two worksheets get indices 0 and 1.
        var sheetIndex = 0;

        // The styles field is left unset when parsing yields nothing.
        var stylesProto = ParseStyle(spreadsheetDocument.WorkbookPart?.WorkbookStylesPart);
        if (stylesProto != null)
        {
            xlsxProto.Styles = stylesProto;
        }

        // Workbook theme: shape/text styles resolve scheme accents through this.
        var themeProto = PptxReader.ExtractTheme(spreadsheetDocument.WorkbookPart?.ThemePart);
        if (themeProto != null)
        {
            xlsxProto.Theme = themeProto;
        }

        // Must run before the sheet loop: the legacy-note and threaded-comment extraction for each
        // sheet reads this id set.
        RegisterPersonsFromWorkbookPart(spreadsheetDocument.WorkbookPart, xlsxProto, registeredThreadPersonIds);

        // Timeline caches. Runs before the per-sheet timeline walk below.
        try
        {
            // Any exception here is swallowed, and the workbook is still produced without timeline
            // caches.
            ExportTimelineCaches.ExtractTimelineCaches(spreadsheetDocument, xlsxProto);
        }
        catch
        {
            // best-effort
        }

        // Slicer caches on the WorkbookPart. Runs before the per-sheet
        // slicer walk below.
        try
        {
            // Loaded into the workbook message before sheets are visited, so per-sheet extraction
            // can find them there.
            var slicerCaches = ExtractSlicerCaches(spreadsheetDocument.WorkbookPart);
            if (slicerCaches != null && slicerCaches.Count > 0)
            {
                xlsxProto.SlicerCaches.AddRange(slicerCaches);
            }
        }
        catch
        {
            // best-effort
        }

        // Pivot caches on the WorkbookPart. Pivot tables on several sheets
        // can share one cache; they are loaded before the per-sheet walk below.
        try
        {
            var pivotCaches = ExtractPivotCaches(spreadsheetDocument.WorkbookPart);
            if (pivotCaches != null && pivotCaches.Count > 0)
            {
                xlsxProto.PivotCaches.AddRange(pivotCaches);
            }
        }
        catch
        {
            // best-effort
        }

        // Workbook-level definedNames.
        var definedNames = ExtractDefinedNames(spreadsheetDocument.WorkbookPart);
        // Left unset when the workbook has no defined names.
        if (definedNames != null)
        {
            xlsxProto.DefinedNames = definedNames;
        }

        // Workbook-level metadataTypes registry. Cells reference entries via
        // `ValueMetadataIndex` / `CellMetadataIndex`.
        var workbookMetadata = ExtractWorkbookMetadata(spreadsheetDocument.WorkbookPart);
        if (workbookMetadata != null)
        {
            xlsxProto.Metadata = workbookMetadata;
        }

        // Feature-defined property bags.
        ExtractFeaturePropertyBags(spreadsheetDocument.WorkbookPart, xlsxProto);

        // The loop order follows the workbook's `<sheets>` list, and that order becomes each
        // emitted sheet's Index.
        foreach (var sheet in spreadsheetDocument.WorkbookPart.Workbook.Sheets.Elements<Sheet>())
        {
            var relationshipId = sheet.Id?.Value;
            // A sheet entry with no relationship id is dropped without consuming an index.
            if (string.IsNullOrEmpty(relationshipId))
            {
                continue;
            }

            // Sheets whose relationship id can't be resolved (e.g. dangling
            // references left in macro-enabled workbooks) are skipped; partial
            // output is preferable to failing the whole workbook.
            OpenXmlPart part;
            try
            {
                part = spreadsheetDocument.WorkbookPart.GetPartById(relationshipId);
            }
            catch (ArgumentOutOfRangeException)
            {
                continue;
            }

            // Chartsheet: the sheet *is* a chart and has no worksheet grid —
            // capture the embedded chart as drawings.
            if (part is ChartsheetPart chartsheetPart)
            {
                // The workbook message is passed in as well, so chart extraction can reach
                // workbook-level data such as the theme.
                var csCharts = ExtractChartsFromChartsheet(chartsheetPart, xlsxProto);
                // A chartsheet with no extractable chart is dropped entirely and consumes no
                // index.
                if (csCharts != null && csCharts.Count > 0)
                {
                    var csSheet = new Bradavel.Coworker.Xlsx.Sheet { Index = sheetIndex++, Name = sheet.Name?.Value ?? string.Empty };
                    // The sheet id is stored as a decimal string, or null when the attribute is
                    // absent, because the `?.` chain short-circuits before `ToString`.
                    csSheet.SheetId = sheet.SheetId?.Value.ToString();
                    // Raw chartsheet XML is copied only when the caller asks for full output.
                    if (full)
                    {
                        csSheet.InnerXml = chartsheetPart.Chartsheet!.InnerXml;
                        csSheet.OuterXml = chartsheetPart.Chartsheet.OuterXml;
                    }
                    csSheet.Drawings.AddRange(csCharts);
                    xlsxProto.Sheets.Add(csSheet);
                }
                continue;
            }

            // Any other part type behind a sheet entry is skipped without an index.
            if (part is not WorksheetPart)
            {
                continue;
            }

            var sheetPart = (WorksheetPart)part;

            var sheetProto = new Bradavel.Coworker.Xlsx.Sheet { Index = sheetIndex++, Name = sheet.Name };
            sheetProto.SheetId = sheet.SheetId?.Value.ToString();

            var sheetDimRef = sheetPart.Worksheet.SheetDimension?.Reference?.Value;
            if (!string.IsNullOrEmpty(sheetDimRef))
            {
                sheetProto.DimensionRef = sheetDimRef;
            }

            var sheetProtectionEl = sheetPart.Worksheet.GetFirstChild<SheetProtection>();
            if (sheetProtectionEl != null)
            {
                sheetProto.SheetProtection = ParseSheetProtection(sheetProtectionEl);
            }

            // Sort / filter state for this sheet. These decorate how the
            // already-emitted cell values are grouped/sorted/filtered for
            // display — they are not a rendered geometry track.
            var autoFilterEl = sheetPart.Worksheet.GetFirstChild<AutoFilter>();
            if (autoFilterEl != null)
            {
                var autoFilterProto = ParseAutoFilter(autoFilterEl);
                if (autoFilterProto != null)
                {
                    sheetProto.AutoFilter = autoFilterProto;
                }
            }

            var sheetSortStateEl = sheetPart.Worksheet.GetFirstChild<SortState>();
            if (sheetSortStateEl != null)
            {
                sheetProto.SortState = ParseSortState(sheetSortStateEl);
            }

            // Sheet tab color from sheetPr.
            var sheetPropsEl = sheetPart.Worksheet.SheetProperties;
            if (sheetPropsEl != null)
            {
                var tabColorEl = sheetPropsEl.TabColor;
                if (tabColorEl != null)
                {
                    // `TabColor` is a different element type from `Color`, so its attributes are
                    // copied onto a fresh `Color` to reuse the common colour conversion. Only
                    // attributes that are present are copied, so absent ones stay unset.
                    var rebuilt = new Color();
                    if (tabColorEl.Rgb != null) rebuilt.Rgb = tabColorEl.Rgb;
                    if (tabColorEl.Theme != null) rebuilt.Theme = tabColorEl.Theme;
                    if (tabColorEl.Indexed != null) rebuilt.Indexed = tabColorEl.Indexed;
                    if (tabColorEl.Tint != null) rebuilt.Tint = tabColorEl.Tint;
                    if (tabColorEl.Auto != null) rebuilt.Auto = tabColorEl.Auto;
                    var tabColorProto = ToProtoColor(rebuilt);
                    if (tabColorProto != null) sheetProto.TabColor = tabColorProto;
                }
            }

            ExtractSheetViews(sheetPart.Worksheet.SheetViews, sheetProto);
            // Drawings and timelines receive the workbook message, which already holds the theme
            // and caches loaded above.
            var drawingsList = ExtractDrawings(sheetPart, xlsxProto);
            if (drawingsList != null)
            {
                sheetProto.Drawings.AddRange(drawingsList);
            }
            // Timelines carried in the worksheet's extension list; each one
            // becomes a `Timeline` proto entry.
            var timelinesList = ExtractTimelines(sheetPart, xlsxProto);
            if (timelinesList != null)
            {
                sheetProto.Timelines.AddRange(timelinesList);
            }
            var sparklineGroupsProto = ExtractSparklineGroups(sheetPart);
            if (sparklineGroupsProto != null)
            {
                sheetProto.SparklineGroups = sparklineGroupsProto;
            }
            // Data validation extraction also receives the sheet message under construction, not
            // just the part.
            var dataValidationsProto = ExtractDataValidations(sheetPart, sheetProto);
            if (dataValidationsProto != null)
            {
                sheetProto.DataValidations = dataValidationsProto;
            }
            var tablesList = ExtractTables(sheetPart);
            if (tablesList != null)
            {
                sheetProto.Tables.AddRange(tablesList);
            }
            var pivotTableList = ExtractPivotTables(sheetPart);
            if (pivotTableList != null)
            {
                sheetProto.PivotTables.AddRange(pivotTableList);
            }
            var slicersList = ExtractSlicers(sheetPart);
            if (slicersList != null)
            {
                sheetProto.Slicers.AddRange(slicersList);
            }

            // When `<sheetFormatPr>` or the attribute is missing, the value falls back to 0.
            sheetProto.DefaultRowHeight = (float)(sheetPart.Worksheet.SheetFormatProperties?.DefaultRowHeight?.Value ?? 0);
            sheetProto.DefaultColWidth = (float)(sheetPart.Worksheet.SheetFormatProperties?.DefaultColumnWidth?.Value ?? 0);
            sheetProto.BaseColWidth = (float)(sheetPart.Worksheet.SheetFormatProperties?.BaseColumnWidth?.Value ?? 0);

            // Every `<col>` anywhere in the worksheet is visited; each one covers the column range
            // Min..Max. For example, min=2, max=5 describes columns B to E with one width.
            foreach (var column in sheetPart.Worksheet.Descendants<Column>())
            {
                var columnProto = new Bradavel.Coworker.Xlsx.Column
                {
                    Min = (int)(column.Min?.Value ?? 0),
                    Max = (int)(column.Max?.Value ?? 0),
                    Width = (float)(column.Width?.Value ?? 0),
                    CustomWidth = column.CustomWidth?.Value ?? false,
                };
                // Style and hidden state are set only when the attribute exists, so absent
                // attributes stay unset in the proto.
                if (column.Style != null && column.Style.HasValue)
                {
                    columnProto.StyleIndex = (int)column.Style.Value;
                }
                if (column.Hidden != null && column.Hidden.HasValue)
                {
                    columnProto.Hidden = column.Hidden.Value;
                }
                sheetProto.Columns.Add(columnProto);
            }

            // Per-sheet shared formula registry: maps the integer
            // `<f t="shared" si="N">` index to the master formula text and
            // the master cell's A1 reference. Populated below the first
            // time a shared formula is encountered (the master carries the
            // literal, dependent cells have `si` but no inner text). The
            // dictionary lives here (and is threaded into per-cell mapping)
            // so dependent cells can backfill `Formula` from the master.
            var sharedFormulas = new Dictionary<uint, (string FormulaText, string RefA1)>();

            // Per-sheet hyperlink resolver, built once and probed per cell.
            var hyperlinkResolver = BuildCellHyperlinkResolver(sheetPart);

            // Holds the previous row's number so rows without an `r` attribute can be numbered.
            uint lastRowIndex = 0;
            foreach (var row in sheetPart.Worksheet.Descendants<Row>())
            {
                // r is optional on rows and cells: each one follows the previous.
                row.RowIndex ??= lastRowIndex + 1;
                lastRowIndex = row.RowIndex.Value;
                var rowProto = new Bradavel.Coworker.Xlsx.Row
                {
                    Index = (int)row.RowIndex!.Value,
                    Height = (float)(row.Height?.Value ?? 0),
                    CustomHeight = row.CustomHeight?.Value ?? false,
                };
                if (row.Hidden != null && row.Hidden.HasValue)
                {
                    rowProto.Hidden = row.Hidden.Value;
                }
                if (row.StyleIndex is UInt32Value rowStyleIdx && rowStyleIdx.HasValue)
                {
                    rowProto.StyleIndex = (int)rowStyleIdx.Value;
                }
                // Reset for each row, so the first unaddressed cell of a row lands in column 1.
                var lastColumn = 0;
                foreach (var cell in row.Elements<Cell>())
                {
                    // A missing reference is built from the column after the previous cell, then
                    // parsed back so the next cell follows it. For example, a cell after B3 with
                    // no `r` becomes C3.
                    cell.CellReference ??= Quatebex.Xlsx.Utils.AddressHelpers.BuildCellReference(lastColumn + 1, (int)lastRowIndex);
                    Quatebex.Xlsx.Utils.AddressHelpers.TryParseCellAddress(cell.CellReference.Value!, out lastColumn, out _);
                    // The per-sheet shared-formula registry is filled here as master cells are
                    // met.
                    var cellProto = BuildProtoFromOpenXmlCell(cell, sharedStringTable, sharedFormulas, RunPropertiesToTextStyle, hyperlinkResolver);
                    rowProto.Cells.Add(cellProto);
                }
                sheetProto.Rows.Add(rowProto);
            }

            // Optional `<mergeCells>` metadata. The Column/Row/Cell track remains
            // authoritative; this is a presentation/interaction overlay.
            AddMergedCells(sheetPart, sheetProto);

            // `<conditionalFormatting>` rules.
            AddConditionalFormatting(sheetPart, sheetProto);

            // Stitch shared formula inheritance: for any cell marked as
            // `Shared` whose inner text was empty, fetch the master
            // formula from the registry and write it into the cell's
            // `Formula` field. Done after both passes (registry + per-row)
            // so we don't care about XML element order.
            AddSharedFormulaDefinitions(sharedFormulas, sheetProto);

            // The sheet is in the workbook before notes and comments are attached to the same
            // sheet instance.
            xlsxProto.Sheets.Add(sheetProto);

            // Legacy notes and threaded comments attached to this sheet.
            try
            {
                ExtractLegacyNotes(sheetPart, sheetProto, xlsxProto, registeredThreadPersonIds);
            }
            catch
            {
                // best-effort
            }

            // Kept in a separate try block, so a failure in legacy notes does not prevent threaded
            // comments from being read, and vice versa.
            try
            {
                ExtractThreadedComments(
                    spreadsheetDocument, sheetPart, sheetProto, xlsxProto, registeredThreadPersonIds);
            }
            catch
            {
                // best-effort
            }
        }
        // Runs once after all sheets and is not guarded, so an exception here propagates to the
        // caller.
        ExtractPythonCode(spreadsheetDocument, xlsxProto);

        using var responseMs = new MemoryStream();
        // Serializes with Google.Protobuf; `ToArray` returns a copy of the buffer before the
        // stream is disposed.
        xlsxProto.WriteTo(responseMs);
        return responseMs.ToArray();
    }

    /// <summary>
    /// Returns the dynamic-array properties of an extension: the typed child
    /// if present, otherwise one parsed from a matching unknown element.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2019.Excel.DynamicArray.DynamicArrayProperties? GetDynamicArrayPropertiesElement(
        Extension ext)
    {
        // The typed child exists when the SDK recognised the element while loading.
        var typed = ext.GetFirstChild<DocumentFormat.OpenXml.Office2019.Excel.DynamicArray.DynamicArrayProperties>();
        if (typed != null)
        {
            return typed;
        }

        foreach (var child in ext.ChildElements)
        {
            // Otherwise the element may survive only as an unknown element. It is matched by exact
            // namespace and local name, and only the first match is used.
            if (child is OpenXmlUnknownElement unknown
                && string.Equals(unknown.NamespaceUri, "http://schemas.microsoft.com/office/spreadsheetml/2017/dynamicarray", StringComparison.Ordinal)
                && string.Equals(unknown.LocalName, "dynamicArrayProperties", StringComparison.Ordinal))
            {
                try
                {
                    // The unknown element's XML is re-parsed into the typed class; if that parse
                    // throws, the result is null rather than an exception.
                    return new DocumentFormat.OpenXml.Office2019.Excel.DynamicArray.DynamicArrayProperties(unknown.OuterXml);
                }
                catch
                {
                    return null;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Maps one `&lt;c&gt;` element to a proto cell by setting address, type, style and metadata
    /// indices, then filling in formula, value and hyperlink. Every lookup argument is optional,
    /// and a missing argument only skips its part of the mapping. The hyperlink step runs last
    /// because it looks up by the Address already set on the proto.
    /// </summary>
    internal static Bradavel.Coworker.Xlsx.Cell BuildProtoFromOpenXmlCell(
        Cell cell,
        SharedStringTable? sharedStringTable = null,
        IDictionary<uint, (string FormulaText, string RefA1)>? sharedFormulas = null,
        Func<RunProperties?, Bradavel.Coworker.Pptx.TextStyle>? styleLookup = null,
        Func<string, Bradavel.Coworker.Pptx.Hyperlink?>? hyperlinkResolver = null)
    {
        // A `t="e"` cell without a value is not a real error cell; treat it
        // as unspecified so it isn't emitted as an error.
        var dt = FromOpenXmlDataType(cell.DataType);
        // For example, `<c t="e"/>` with no `<v>` ends up Unspecified, while `<c
        // t="e"><v>#N/A</v></c>` stays Error.
        if (dt == Bradavel.Coworker.Xlsx.CellDataType.Error)
        {
            var errText = cell.CellValue?.Text;
            if (string.IsNullOrEmpty(errText))
            {
                dt = Bradavel.Coworker.Xlsx.CellDataType.Unspecified;
            }
        }

        var protoCell = new Bradavel.Coworker.Xlsx.Cell
        {
            Address = cell.CellReference,
            DataType = dt,
            StyleIndex = (int)(cell.StyleIndex?.Value ?? 0u),
        };

        // Metadata indices are copied only when present, so cells without them keep the fields
        // unset.
        if (cell.CellMetaIndex is UInt32Value metaIdx && metaIdx.HasValue)
        {
            protoCell.CellMetadataIndex = (int)metaIdx.Value;
        }
        if (cell.ValueMetaIndex is UInt32Value valueMetaIdx && valueMetaIdx.HasValue)
        {
            protoCell.ValueMetadataIndex = (int)valueMetaIdx.Value;
        }

        PopulateFormulaOnProto(protoCell, cell, sharedFormulas);
        PopulateValueAndParagraphsOnProto(protoCell, cell, sharedStringTable, styleLookup);
        PopulateHyperlinkOnProto(protoCell, hyperlinkResolver);

        return protoCell;
    }

    /// <summary>
    /// Attaches the hyperlink resolved for the cell's address, if any.
    /// </summary>
    private static void PopulateHyperlinkOnProto(
        Bradavel.Coworker.Xlsx.Cell protoCell,
        Func<string, Bradavel.Coworker.Pptx.Hyperlink?>? hyperlinkResolver)
    {
        // Callers that pass no resolver, such as calls relying on the default arguments, get no
        // hyperlink.
        if (hyperlinkResolver == null) return;

        var link = hyperlinkResolver(protoCell.Address);
        if (link != null)
        {
            protoCell.Hyperlink = link;
        }
    }

    private static void PopulateFormulaOnProto(
        Bradavel.Coworker.Xlsx.Cell protoCell,
        Cell cell,
        IDictionary<uint, (string FormulaText, string RefA1)>? sharedFormulas)
    {
        var cellFormula = cell.CellFormula;
        // Cells without `<f>` keep the proto's default formula type and no formula fields.
        if (cellFormula == null)
        {
            return;
        }

        protoCell.FormulaType = MapFormulaType(cellFormula.FormulaType);

        PopulateDataTableMetadata(protoCell, cellFormula);

        var formulaRefText = cellFormula.Reference?.Value;
        if (!string.IsNullOrEmpty(formulaRefText))
        {
            protoCell.FormulaRef = formulaRefText;
        }

        var alwaysCalc = cellFormula.AlwaysCalculateArray;
        if (alwaysCalc != null && alwaysCalc.HasValue)
        {
            protoCell.FormulaAlwaysCalculateArray = alwaysCalc.Value;
        }

        var calcCell = cellFormula.CalculateCell;
        if (calcCell != null && calcCell.HasValue)
        {
            protoCell.FormulaCalculateCell = calcCell.Value;
        }

        // The typed text is preferred, with the element's inner text as the fallback; empty text
        // leaves Formula unset, which is the case for dependent shared-formula cells.
        var innerText = cellFormula.Text ?? cellFormula.InnerText;
        if (!string.IsNullOrEmpty(innerText))
        {
            protoCell.Formula = innerText;
        }

        var sharedIdx = cellFormula.SharedIndex;
        if (sharedIdx != null && sharedIdx.HasValue)
        {
            var idx = sharedIdx.Value;
            protoCell.SharedFormulaSi = (int)idx;
            // Only the first cell with non-empty text registers a given `si`. For example, B2 `<f
            // t="shared" ref="B2:B5" si="0">A2*2</f>` records 0 → ("A2*2", "B2"). B3 `<f
            // t="shared" si="0"/>` has no text, so it gets only SharedFormulaSi = 0 and takes its
            // formula from the later stitching pass.
            if (!string.IsNullOrEmpty(innerText) && sharedFormulas != null && !sharedFormulas.ContainsKey(idx))
            {
                var masterRef = cell.CellReference?.Value ?? string.Empty;
                sharedFormulas[idx] = (innerText, masterRef);
            }
        }
    }

    private static void PopulateValueAndParagraphsOnProto(
        Bradavel.Coworker.Xlsx.Cell protoCell,
        Cell cell,
        SharedStringTable? sharedStringTable,
        Func<RunProperties?, Bradavel.Coworker.Pptx.TextStyle>? styleLookup)
    {
        // The raw value is stored first; for shared strings it is the table index and is replaced
        // below when resolved text exists.
        var rawValue = ExtractRawCellValue(cell);
        if (!string.IsNullOrEmpty(rawValue))
        {
            protoCell.Value = rawValue;
        }

        // For a shared string the raw value is a position among the table's children. For example,
        // "3" selects the fourth `<si>`, and non-empty text from that item overwrites the index in
        // Value.
        if (cell.DataType?.Value == CellValues.SharedString && int.TryParse(rawValue, out var ssIdx))
        {
            var sharedItem = sharedStringTable?.ElementAt(ssIdx) as SharedStringItem;
            var sharedText = ExtractStringItemValue(sharedItem);
            if (!string.IsNullOrEmpty(sharedText))
            {
                protoCell.Value = sharedText;
            }
            // Rich-text runs from the item become a paragraph on the cell; plain `<t>` items have
            // no runs to add.
            if (sharedItem != null)
            {
                AddRunsAsParagraph(protoCell, sharedItem.Elements<Run>(), styleLookup);
            }
        }
        else if (cell.DataType?.Value == CellValues.InlineString)
        {
            // Inline strings keep the raw value extracted above and only add their runs as a
            // paragraph.
            AddRunsAsParagraph(protoCell, cell.InlineString?.Elements<Run>(), styleLookup);
        }
    }

    private static Bradavel.Coworker.Xlsx.CellFormulaType MapFormulaType(
        DocumentFormat.OpenXml.EnumValue<CellFormulaValues>? formulaType)
    {
        // A missing `t` attribute means a normal formula.
        if (formulaType == null || !formulaType.HasValue)
        {
            return Bradavel.Coworker.Xlsx.CellFormulaType.Normal;
        }
        var v = formulaType.Value;
        if (v == CellFormulaValues.Array) return Bradavel.Coworker.Xlsx.CellFormulaType.Array;
        if (v == CellFormulaValues.Shared) return Bradavel.Coworker.Xlsx.CellFormulaType.Shared;
        if (v == CellFormulaValues.DataTable) return Bradavel.Coworker.Xlsx.CellFormulaType.DataTable;
        // Every remaining value, including an explicit normal type, maps to Normal.
        return Bradavel.Coworker.Xlsx.CellFormulaType.Normal;
    }
}
