/*
 * Groups cells that share a formula by their shared index and writes OpenXml shared-formula
 * elements for them. BuildSharedFormulaGroups seeds one state per sheet definition, keyed by
 * index. TryHandleCell routes each exported cell into its group's state, which attaches a shared
 * CellFormula and tracks the anchor and the addresses. FinalizeSharedFormulas has to run after
 * every cell is handled: it completes each anchor's formula text and sets its range reference.
 */
using System;
using System.Collections.Generic;
using Quatebex.Xlsx.Utils;
using Bradavel.Coworker.Xlsx;
using OSpreadsheet = DocumentFormat.OpenXml.Spreadsheet;

internal static class ExportSharedFormulas
{
    /// <summary>
    /// Collects one group across many RegisterCell calls; Cells and Addresses only grow, and
    /// AnchorCell is set as cells arrive.
    /// </summary>
    internal sealed class SharedFormulaExportState
    {
        /// <summary>
        /// Definition may be null when TryHandleCell meets an unknown index; a non-empty Anchor
        /// presets AnchorAddress, which then overrides the first-seen choice.
        /// </summary>
        public SharedFormulaExportState(SharedFormula definition)
        {
            Definition = definition;
            if (!string.IsNullOrEmpty(definition?.Anchor))
            {
                AnchorAddress = definition.Anchor;
            }
        }

        public List<OSpreadsheet.Cell> Cells { get; } = new();

        public SharedFormula Definition { get; }

        public OSpreadsheet.Cell? AnchorCell { get; private set; }

        /// <summary>
        /// Case-insensitive, so "a1" and "A1" count as one address in the computed range.
        /// </summary>
        public HashSet<string> Addresses { get; } = new(StringComparer.OrdinalIgnoreCase);

        public string? AnchorAddress { get; private set; }

        public bool HasCells => Cells.Count > 0;

        /// <summary>
        /// Returns false and changes nothing when the cell has no shared index.
        /// </summary>
        public bool RegisterCell(Cell coworkerCell, OSpreadsheet.Cell spreadsheetCell)
        {
            if (!coworkerCell.HasSharedFormulaSi)
            {
                return false;
            }

            Cells.Add(spreadsheetCell);
            var address = coworkerCell.Address ?? string.Empty;
            if (!string.IsNullOrEmpty(address))
            {
                Addresses.Add(address);
            }

            // With a preset anchor address, each cell matching it becomes AnchorCell, the last
            // match winning. Without one, the first addressed cell becomes anchor and fixes
            // AnchorAddress. An addressless cell becomes anchor only if none exists yet, and it
            // then stays anchor, since later cells see AnchorCell set.
            bool shouldBeAnchor = false;
            if (!string.IsNullOrEmpty(AnchorAddress))
            {
                shouldBeAnchor = string.Equals(address, AnchorAddress, StringComparison.OrdinalIgnoreCase);
            }
            else if (!string.IsNullOrEmpty(address))
            {
                shouldBeAnchor = AnchorCell == null;
                if (shouldBeAnchor)
                {
                    AnchorAddress = address;
                }
            }
            else if (AnchorCell == null)
            {
                shouldBeAnchor = true;
            }

            if (shouldBeAnchor)
            {
                AnchorCell = spreadsheetCell;
            }

            var cellFormula = new OSpreadsheet.CellFormula
            {
                FormulaType = OSpreadsheet.CellFormulaValues.Shared,
                SharedIndex = (uint)coworkerCell.SharedFormulaSi
            };

            // The cell's own formula wins; the definition's Base is written only on the anchor, so
            // other cells carry just the type and index.
            string? formulaToWrite = null;
            if (!string.IsNullOrEmpty(coworkerCell.Formula))
            {
                formulaToWrite = coworkerCell.Formula;
            }
            else if (shouldBeAnchor)
            {
                if (!string.IsNullOrEmpty(Definition?.Base))
                {
                    formulaToWrite = Definition.Base;
                }
            }

            if (!string.IsNullOrEmpty(formulaToWrite))
            {
                cellFormula.Text = XlsxExport.NormalizeFormula(formulaToWrite);
            }

            spreadsheetCell.CellFormula = cellFormula;
            return true;
        }

        /// <summary>
        /// Returns the bounding rectangle of all parseable addresses. For B2, D2 and C5 it spans
        /// columns B to D and rows 2 to 5, giving "B2:D5"; a single address returns just "B2".
        /// </summary>
        public string? ComputeReference()
        {
            if (Addresses.Count == 0)
            {
                return null;
            }

            int minColumn = int.MaxValue;
            int maxColumn = 0;
            int minRow = int.MaxValue;
            int maxRow = 0;

            foreach (var addr in Addresses)
            {
                if (!AddressHelpers.TryParseCellAddress(addr, out int columnIndex, out int rowIndex))
                {
                    continue;
                }

                if (columnIndex < minColumn) minColumn = columnIndex;
                if (columnIndex > maxColumn) maxColumn = columnIndex;
                if (rowIndex < minRow) minRow = rowIndex;
                if (rowIndex > maxRow) maxRow = rowIndex;
            }

            // Reached when no address parsed, so no reference is produced.
            if (minColumn == int.MaxValue || minRow == int.MaxValue)
            {
                return null;
            }

            string start = AddressHelpers.BuildCellReference(minColumn, minRow);
            if (minColumn == maxColumn && minRow == maxRow)
            {
                return start;
            }

            string end = AddressHelpers.BuildCellReference(maxColumn, maxRow);
            return start + ":" + end;
        }
    }

    public static Dictionary<int, SharedFormulaExportState> BuildSharedFormulaGroups(Sheet sheet)
    {
        var groups = new Dictionary<int, SharedFormulaExportState>();
        if (sheet.SharedFormulas is not null)
        {
            foreach (var definition in sheet.SharedFormulas)
            {
                if (definition is null) continue;
                // A repeated Si replaces the earlier definition's state.
                groups[definition.Si] = new SharedFormulaExportState(definition);
            }
        }

        return groups;
    }

    public static bool TryHandleCell(Cell coworkerCell, OSpreadsheet.Cell spreadsheetCell, Dictionary<int, SharedFormulaExportState> groups)
    {
        if (!coworkerCell.HasSharedFormulaSi)
        {
            return false;
        }

        // An index missing from the sheet's definitions gets a state with no definition, so there
        // is no preset anchor and no Base fallback.
        if (!groups.TryGetValue(coworkerCell.SharedFormulaSi, out var state))
        {
            state = new SharedFormulaExportState(null);
            groups[coworkerCell.SharedFormulaSi] = state;
        }
        return state.RegisterCell(coworkerCell, spreadsheetCell);
    }

    public static void FinalizeSharedFormulas(Dictionary<int, SharedFormulaExportState> groups)
    {
        if (groups.Count == 0)
        {
            return;
        }

        // Groups with no cells, or whose anchor has no formula, are left untouched.
        foreach (var state in groups.Values)
        {
            if (!state.HasCells)
            {
                continue;
            }

            var anchorCell = state.AnchorCell;
            if (anchorCell?.CellFormula is null)
            {
                continue;
            }

            string? definitionFormula = state.Definition?.Base;
            // Fills text only when still empty, never overwriting a formula already written on the
            // anchor.
            if (string.IsNullOrEmpty(anchorCell.CellFormula.Text) && !string.IsNullOrEmpty(definitionFormula))
            {
                anchorCell.CellFormula.Text = XlsxExport.NormalizeFormula(definitionFormula);
            }

            // Only the anchor carries the range, covering every registered address of the group.
            string? reference = state.ComputeReference();
            if (!string.IsNullOrEmpty(reference))
            {
                anchorCell.CellFormula.Reference = reference;
            }
        }
    }
}
