/*
 * Turns each table in a sheet model into an OpenXML table definition part under the worksheet part
 * and lists it in the worksheet's tableParts element by relationship id. WriteTablesForSheet
 * handles one table at a time, building its columns, style info, autofilter and sort state.
 * MapTotalsRowFunction turns totals-function names into enum values. GetTotalsRowFormula reads a
 * custom totals formula back from the sheet's own cells. NextTableId picks an id above every table
 * id already in the workbook. The worksheet is saved once, after all tables are added.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using GalronixCoworkerFormat = Bradavel.Coworker.Xlsx;
using Quatebex.Xlsx.Utils;

internal static class ExportTables
{
    public static void WriteTablesForSheet(WorksheetPart worksheetPart, GalronixCoworkerFormat.Sheet sheet)
    {
        // A null or empty table list returns before anything is touched, so the worksheet gains no
        // empty tableParts element.
        if (sheet.Tables is null || sheet.Tables.Count == 0)
            return;

        var ws = worksheetPart.Worksheet;
        // An existing tableParts element is reused, so tables already registered stay listed; its
        // count is recomputed from all children at the end.
        var parts = ws.GetFirstChild<TableParts>();
        if (parts is null)
            ws.Append(parts = new TableParts());

        foreach (var t in sheet.Tables)
        {
            // Model ids above zero are used as they are. Otherwise the id is one more than the
            // largest table id in the workbook. Each table is saved before the next one is
            // processed, so later fallbacks see it: with ids 1 and 3 already present, two id-less
            // tables get 4 and then 5.
            var fallbackTableId = t.Id > 0 ? 0u : NextTableId(worksheetPart);
            var tablePart = worksheetPart.AddNewPart<TableDefinitionPart>();

            var table = new DocumentFormat.OpenXml.Spreadsheet.Table
            {
                Id = t.Id > 0 ? (uint)t.Id : fallbackTableId,
                Name = t.Name ?? string.Empty,
                DisplayName = t.DisplayName ?? string.Empty,
                Reference = t.Ref ?? string.Empty
            };

            // Optional attributes are set only when the model marks them present, so absent values
            // are left out of the XML rather than written as zero or false.
            if (t.HasHeaderRowCount)     table.HeaderRowCount = (uint)t.HeaderRowCount;
            if (t.HasTotalsRowCount)     table.TotalsRowCount = (uint)t.TotalsRowCount;
            if (t.HasTotalsRowShown)     table.TotalsRowShown = t.TotalsRowShown;
            if (t.HasDataDxfId)          table.DataFormatId = (uint)t.DataDxfId;
            if (t.HasHeaderRowBorderDxfId) table.HeaderRowBorderFormatId = (uint)t.HeaderRowBorderDxfId;
            if (!string.IsNullOrEmpty(t.HeaderRowCellStyle))
                table.HeaderRowCellStyle = t.HeaderRowCellStyle;

            if (t.Columns is not null && t.Columns.Count > 0)
            {
                var cols = new TableColumns();
                // Only columns without an id consume fallback numbers, so model column ids 5, 0, 0
                // become 5, 1, 2.
                uint fallbackId = 0;
                // colIndex is the column's zero-based position in the table and is used to find
                // its cell in the totals row.
                int colIndex = 0;

                foreach (var c in t.Columns)
                {
                    uint colId;
                    if (c.Id > 0)
                        colId = (uint)c.Id;
                    else
                        colId = (fallbackId = fallbackId + 1u);

                    var tc = new TableColumn { Id = colId, Name = c.Name ?? string.Empty };

                    if (c.HasDataDxfId)
                        tc.DataFormatId = (uint)c.DataDxfId;

                    if (!string.IsNullOrEmpty(c.TotalsRowLabel))
                        tc.TotalsRowLabel = c.TotalsRowLabel;

                    if (!string.IsNullOrEmpty(c.TotalsRowFunction))
                    {
                        // Names the mapper doesn't recognise return null, and the attribute stays
                        // unset.
                        var func = MapTotalsRowFunction(c.TotalsRowFunction);
                        if (func is not null)
                            tc.TotalsRowFunction = func;
                    }

                    if (c.HasCalculatedColumnFormula)
                    {
                        tc.CalculatedColumnFormula = new CalculatedColumnFormula
                        {
                            Text = XlsxExport.NormalizeFormula(c.CalculatedColumnFormula)
                        };

                        if (c.HasCalculatedColumnFormulaArray)
                            tc.CalculatedColumnFormula.Array = c.CalculatedColumnFormulaArray;
                    }

                    // Only emit a totals-row formula when the column requests a
                    // custom totals function.
                    var totalsFnOpenXml = tc.TotalsRowFunction?.Value;
                    if (totalsFnOpenXml == TotalsRowFunctionValues.Custom)
                    {
                        // Fallback: read the formula back from the worksheet cell at the column's
                        // totals-row offset.
                        var fallback = c.HasTotalsRowFormula
                            ? c.TotalsRowFormula
                            : GetTotalsRowFormula(sheet, t, colIndex);

                        if (string.IsNullOrEmpty(fallback))
                        {
                            // No formula anywhere — don't claim "custom" without one.
                            tc.TotalsRowFunction = null;
                        }
                        else
                        {
                            tc.TotalsRowFormula = new TotalsRowFormula
                            {
                                Text = XlsxExport.NormalizeFormula(fallback)
                            };

                            if (c.HasTotalsRowFormulaArray)
                                tc.TotalsRowFormula.Array = c.TotalsRowFormulaArray;
                        }
                    }

                    cols.Append(tc);
                    colIndex++;
                }


                // The count matches the model's column count, because every loop pass appends
                // exactly one TableColumn.
                cols.Count = (uint)t.Columns.Count;
                table.Append(cols);
            }

            // Table style.
            var style = t.Style;
            // A TableStyleInfo element is written only when the name or at least one of the four
            // flags is present. The helper has already ruled out null, which is why style is
            // dereferenced with the null-forgiving operator.
            if (HasTableStylePayload(style))
            {
                var tsi = new TableStyleInfo();
                if (!string.IsNullOrEmpty(style!.Name))
                    tsi.Name = style.Name;
                if (style.HasShowFirstColumn)
                    tsi.ShowFirstColumn = style.ShowFirstColumn;
                if (style.HasShowLastColumn)
                    tsi.ShowLastColumn = style.ShowLastColumn;
                if (style.HasShowRowStripes)
                    tsi.ShowRowStripes = style.ShowRowStripes;
                if (style.HasShowColumnStripes)
                    tsi.ShowColumnStripes = style.ShowColumnStripes;
                table.Append(tsi);
            }

            if (t.AutoFilter is not null)
            {
                var af = ExportAutoFilter.BuildAutoFilter(t.AutoFilter);
                table.AutoFilter = af;
            }

            if (t.SortState is not null)
            {
                table.SortState = ExportAutoFilter.BuildSortState(t.SortState);
            }

            // The table is assigned and saved into its part before the relationship id is read and
            // tablePart references it.
            tablePart.Table = table;
            tablePart.Table.Save();

            var rId = worksheetPart.GetIdOfPart(tablePart);
            parts.Append(new TablePart { Id = rId });
        }

        // The count covers every tablePart child, including those that were present before this
        // call.
        parts.Count = (uint)parts.ChildElements.Count;
        ws.Save();
    }

    /// <summary>
    /// Input is trimmed and lowercased before matching, so " SUM " maps to Sum and "countnums" maps
    /// to CountNumbers.
    /// </summary>
    private static EnumValue<TotalsRowFunctionValues>? MapTotalsRowFunction(string value)
    {
        if (string.IsNullOrEmpty(value))
            return null;

        return value.Trim().ToLowerInvariant() switch
        {
            "sum"       => TotalsRowFunctionValues.Sum,
            "average"   => TotalsRowFunctionValues.Average,
            "count"     => TotalsRowFunctionValues.Count,
            "countnums" => TotalsRowFunctionValues.CountNumbers,
            "min"       => TotalsRowFunctionValues.Minimum,
            "max"       => TotalsRowFunctionValues.Maximum,
            "stddev"    => TotalsRowFunctionValues.StandardDeviation,
            "var"       => TotalsRowFunctionValues.Variance,
            "none"      => TotalsRowFunctionValues.None,
            "custom"    => TotalsRowFunctionValues.Custom,
            _           => null
        };
    }

    /// <summary>
    /// Takes the totals row to be the last row of the table's Ref, and the target column to be the
    /// Ref's start column plus columnIndex. For Ref B2:D10 and columnIndex 1, the target cell is
    /// C10. The first cell at that address, matched case-insensitively, that has a non-empty
    /// formula supplies the result.
    /// </summary>
    private static string? GetTotalsRowFormula(GalronixCoworkerFormat.Sheet sheet, GalronixCoworkerFormat.Table table, int columnIndex)
    {
        // Without a positive totals-row count or a Ref there is no totals row to read from.
        if (table.TotalsRowCount <= 0 || string.IsNullOrEmpty(table.Ref))
            return null;

        var parts = table.Ref.Split(':', StringSplitOptions.None);
        // Only a two-part start:end range is handled; a single-cell Ref yields null.
        if (parts.Length != 2)
            return null;

        if (!AddressHelpers.TryParseCellAddress(parts[0], out var startCol, out _) ||
            !AddressHelpers.TryParseCellAddress(parts[1], out _, out var endRow))
        {
            return null;
        }

        var totalsRowIndex = endRow;
        var targetAddress = AddressHelpers.BuildCellReference(startCol + columnIndex, totalsRowIndex);

        foreach (var row in sheet.Rows)
        {
            if (row.Index != totalsRowIndex)
                continue;

            foreach (var cell in row.Cells)
            {
                if (!string.Equals(cell.Address, targetAddress, StringComparison.OrdinalIgnoreCase))
                    continue;

                if (!string.IsNullOrEmpty(cell.Formula))
                    return cell.Formula;
            }
        }

        return null;
    }

    /// <summary>
    /// Scans every worksheet part of each parent workbook part and returns the largest table id
    /// plus one, or 1 when no table has an id.
    /// </summary>
    private static uint NextTableId(WorksheetPart worksheetPart)
    {
        uint max = 0;
        foreach (var parent in worksheetPart.GetParentParts())
        {
            if (parent is not WorkbookPart wb)
                continue;
            foreach (var wsp in wb.WorksheetParts)
                foreach (var tdp in wsp.TableDefinitionParts)
                    if (tdp.Table?.Id?.Value is uint id && id > max)
                        max = id;
        }
        return max + 1;
    }

    private static bool HasTableStylePayload(GalronixCoworkerFormat.TableStyleInfo? style)
    {
        return style is not null && (
            !string.IsNullOrEmpty(style.Name) ||
            style.HasShowFirstColumn || style.HasShowLastColumn ||
            style.HasShowRowStripes || style.HasShowColumnStripes);
    }
}
