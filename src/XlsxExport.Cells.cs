/*
 * Turns a protobuf cell description into an Open XML spreadsheet cell, setting its address,
 * formula, metadata indexes, data type and value. Shared strings are deduplicated through a
 * caller-owned lookup whose key covers the text, the paragraph structure and each run's
 * formatting. A new item is appended to the shared string table, and its index is the table's item
 * count just before the append, so the lookup and the table must be passed together on every call.
 * Inline and shared strings both become rich-text runs when the cell has paragraph runs, and plain
 * preserved text otherwise. Run styles turn into run properties, and colors into rgb, theme,
 * indexed or auto colors with a signed tint.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Google.Protobuf;
using Bradavel.Coworker.Pptx;
using Bradavel.Coworker.Xlsx;
using OfficeCell = DocumentFormat.OpenXml.Spreadsheet.Cell;
using OfficeRow = DocumentFormat.OpenXml.Spreadsheet.Row;
using OfficeSheet = DocumentFormat.OpenXml.Spreadsheet.Sheet;
using ProtoCell = Bradavel.Coworker.Xlsx.Cell;
using ProtoColor = Bradavel.Coworker.Pptx.Color;
using ProtoColorType = Bradavel.Coworker.Pptx.ColorType;
using Math = System.Math;

    public static partial class XlsxExport
    {
        /// <summary>
        /// The steps run in a fixed order: the address is checked first, then the formula comes
        /// from the shared-formula handler or plain text, then formula metadata, then metadata
        /// indexes, and the value is set last according to the data type.
        /// </summary>
        internal static OfficeCell BuildOpenXmlCellFromProto(ProtoCell protoCell, SharedStringTablePart sharedStringPart, Dictionary<string, int> sharedStringLookup, Dictionary<int, ExportSharedFormulas.SharedFormulaExportState> sharedFormulaStates)
        {
            var excelCell = new OfficeCell();

            if (!string.IsNullOrEmpty(protoCell.Address))
            {
                excelCell.CellReference = protoCell.Address;
            }
            else
            {
                // A cell without a reference cannot be placed in its row, so export stops with an
                // exception instead of writing an unaddressed cell.
                throw new InvalidOperationException("Cell address is empty for cell but it should always have an address.");
            }

            // The plain formula text is used only when the shared-formula handler returns false;
            // otherwise whatever the handler set on excelCell is kept.
            if (!ExportSharedFormulas.TryHandleCell(protoCell, excelCell, sharedFormulaStates))
            {
                if (!string.IsNullOrEmpty(protoCell.Formula))
                {
                    excelCell.CellFormula = new CellFormula(NormalizeFormula(protoCell.Formula));
                }
            }
            // This runs after the formula is assigned so it can add attributes to that
            // CellFormula, or create an empty one when only metadata exists.
            ApplyFormulaMetadata(protoCell, excelCell);

            // Negative indexes are skipped as well as unset ones, because the uint cast would wrap
            // them, for example -1 to 4294967295.
            if (protoCell.HasCellMetadataIndex && protoCell.CellMetadataIndex >= 0)
            {
                excelCell.CellMetaIndex = (uint)protoCell.CellMetadataIndex;
            }

            if (protoCell.HasValueMetadataIndex && protoCell.ValueMetadataIndex >= 0)
            {
                excelCell.ValueMetaIndex = (uint)protoCell.ValueMetadataIndex;
            }

            // After this coalesce cellValue is never null, even though it is declared nullable.
            string? cellValue = protoCell.Value ?? string.Empty;

            var protoDataType = protoCell.DataType;
            var openXmlDataType = ToOpenXmlDataType(protoDataType);

            if (openXmlDataType.HasValue)
            {
                excelCell.DataType = openXmlDataType.Value;

                if (openXmlDataType.Value == CellValues.SharedString)
                {
                    // The v element holds the table index as text, not the string itself; for
                    // example, a new key added to a table of two items stores "2".
                    excelCell.CellValue = new CellValue(GetSharedStringIndex(protoCell, sharedStringPart, sharedStringLookup));
                }
                else if (openXmlDataType.Value == CellValues.InlineString)
                {
                    // Inline strings carry their text in an is element, so any v element is
                    // cleared.
                    excelCell.CellValue = null;
                    excelCell.InlineString = BuildInlineString(protoCell, cellValue);
                }
                else if (openXmlDataType.Value == CellValues.Error)
                {
                    if (!string.IsNullOrEmpty(cellValue))
                    {
                        excelCell.CellValue = new CellValue(cellValue);
                    }
                }
                else if (!string.IsNullOrEmpty(cellValue))
                {
                    excelCell.CellValue = new CellValue(cellValue);
                }
            }
            else if (!string.IsNullOrEmpty(cellValue))
            {
                excelCell.CellValue = new CellValue(cellValue);
            }

            return excelCell;
        }
        /// <summary>
        /// Attaches ref, aca, ca and type attributes to the cell's formula. It returns early when
        /// none of them is present.
        /// </summary>
        private static void ApplyFormulaMetadata(ProtoCell protoCell, OfficeCell excelCell)
    {
        var formula = excelCell.CellFormula;

        // Because && binds tighter than ||, the first line is a single test for a non-empty
        // FormulaRef. The two boolean flags count as soon as they are present, even when their
        // value is false.
        bool requiresFormulaMetadata =
            protoCell.HasFormulaRef && !string.IsNullOrEmpty(protoCell.FormulaRef) ||
            protoCell.HasFormulaAlwaysCalculateArray ||
            protoCell.HasFormulaCalculateCell ||
            protoCell.FormulaType == CellFormulaType.Array ||
            protoCell.FormulaType == CellFormulaType.DataTable;

        if (!requiresFormulaMetadata)
        {
            return;
        }

        // A cell that has metadata but no formula text still gets an empty f element to carry the
        // attributes.
        if (formula is null)
        {
            formula = new CellFormula();
            excelCell.CellFormula = formula;
        }

        if (protoCell.HasFormulaRef && !string.IsNullOrEmpty(protoCell.FormulaRef))
        {
            formula.Reference = protoCell.FormulaRef;
        }

        if (protoCell.HasFormulaAlwaysCalculateArray)
        {
            formula.AlwaysCalculateArray = protoCell.FormulaAlwaysCalculateArray;
        }

        if (protoCell.HasFormulaCalculateCell)
        {
            formula.CalculateCell = protoCell.FormulaCalculateCell;
        }

        // Only Array and DataTable change the type; any other value leaves FormulaType as it was
        // set earlier.
        switch (protoCell.FormulaType)
        {
            case CellFormulaType.Array:
                formula.FormulaType = CellFormulaValues.Array;
                break;
            case CellFormulaType.DataTable:
                formula.FormulaType = CellFormulaValues.DataTable;
                ApplyDataTableFormulaAttributes(protoCell, formula);
                break;
        }
    }

    /// <summary>
    /// Copies each data-table attribute only when it is present: the row input goes to r1, the
    /// column input to r2, the orientation to dtr and the two-variable flag to dt2D.
    /// </summary>
    private static void ApplyDataTableFormulaAttributes(ProtoCell protoCell, CellFormula formula)
    {
        if (protoCell.HasDataTableRowInput)
        {
            formula.R1 = protoCell.DataTableRowInput;
        }

        if (protoCell.HasDataTableColumnInput)
        {
            formula.R2 = protoCell.DataTableColumnInput;
        }

        if (protoCell.HasDataTableRowOriented)
        {
            formula.DataTableRow = protoCell.DataTableRowOriented;
        }

        if (protoCell.HasDataTableTwoVariable)
        {
            formula.DataTable2D = protoCell.DataTableTwoVariable;
        }
    }

    /// <summary>
    /// Any enum value not listed returns null, and the caller then leaves DataType unset.
    /// </summary>
    private static CellValues? ToOpenXmlDataType(CellDataType dataType)
    {
        if (dataType == CellDataType.SharedString)
        {
            return CellValues.SharedString;
        }

        if (dataType == CellDataType.InlineString)
        {
            return CellValues.InlineString;
        }

        if (dataType == CellDataType.String)
        {
            return CellValues.String;
        }

        if (dataType == CellDataType.Boolean)
        {
            return CellValues.Boolean;
        }

        if (dataType == CellDataType.Number)
        {
            return CellValues.Number;
        }

        if (dataType == CellDataType.Error)
        {
            return CellValues.Error;
        }

        if (dataType == CellDataType.Date)
        {
            return CellValues.Date;
        }

        return null;
    }

    /// <summary>
    /// Returns the index of an existing equal entry, or appends a new one. For a new key the index
    /// is the current item count, for example 5 when the table already has five items, and the
    /// appended item then sits at position 5. The count walks the whole table on every new key.
    /// </summary>
    private static string GetSharedStringIndex(ProtoCell protoCell, SharedStringTablePart sharedStringPart, Dictionary<string, int> sharedStringLookup)
    {
        string cacheKey = BuildSharedStringCacheKey(protoCell);

        if (!sharedStringLookup.TryGetValue(cacheKey, out var existingIndex))
        {
            existingIndex = sharedStringPart.SharedStringTable.Elements<SharedStringItem>().Count();

            sharedStringLookup[cacheKey] = existingIndex;

            // The item is appended only after its index is recorded, so the index matches its
            // position in the table.
            var sharedStringItem = BuildSharedStringItem(protoCell);

            sharedStringPart.SharedStringTable.AppendChild(sharedStringItem);
        }

        return existingIndex.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Builds the is element from paragraph runs when there are any. Otherwise it falls back to the
    /// cell value, or to text pulled from the paragraphs when that value is empty.
    /// </summary>
    private static InlineString BuildInlineString(ProtoCell protoCell, string? fallbackText)
    {
        var inlineString = new InlineString();
        var paragraphRuns = EnumerateParagraphRuns(protoCell).ToList();

        if (paragraphRuns.Count > 0)
        {
            foreach (var protoRun in paragraphRuns)
            {
                var run = BuildRunFromProto(protoRun);
                if (run is not null)
                {
                    inlineString.AppendChild(run);
                }
            }

            // When no Run was appended, plain fallback text is written so the is element is never
            // left empty.
            if (!inlineString.ChildElements.OfType<Run>().Any())
            {
                inlineString.AppendChild(new Text(fallbackText ?? string.Empty)
                {
                    Space = SpaceProcessingModeValues.Preserve
                });
            }

            return inlineString;
        }

        // With no runs the fallback text wins. The extraction path can only return the cell Value
        // or an empty string here, because there are no runs to concatenate.
        var textValue = !string.IsNullOrEmpty(fallbackText) ? fallbackText! : ExtractInlineStringText(protoCell);
        inlineString.AppendChild(new Text(textValue ?? string.Empty)
        {
            Space = SpaceProcessingModeValues.Preserve
        });

        return inlineString;
    }

    /// <summary>
    /// Joins the text of every run across all paragraphs with no separator, so "Hello " and "world"
    /// give "Hello world". An empty result falls back to Value.
    /// </summary>
    private static string ExtractInlineStringText(ProtoCell protoCell)
    {
        if (protoCell.Paragraphs is null || protoCell.Paragraphs.Count == 0)
        {
            return protoCell.Value ?? string.Empty;
        }

        var builder = new System.Text.StringBuilder();

        foreach (var protoRun in EnumerateParagraphRuns(protoCell))
        {
            builder.Append(protoRun.Text ?? string.Empty);
        }

        return builder.Length > 0 ? builder.ToString() : protoCell.Value ?? string.Empty;
    }

    /// <summary>
    /// Lazily flattens all paragraphs in order, skipping null run lists and null runs. Callers
    /// materialise the sequence with ToList before checking its count.
    /// </summary>
    private static IEnumerable<TextRun> EnumerateParagraphRuns(ProtoCell protoCell)
    {
        if (protoCell.Paragraphs is null || protoCell.Paragraphs.Count == 0)
        {
            yield break;
        }

        foreach (var paragraph in protoCell.Paragraphs)
        {
            if (paragraph.Runs is null)
            {
                continue;
            }

            foreach (var run in paragraph.Runs)
            {
                if (run is not null)
                {
                    yield return run;
                }
            }
        }
    }

    /// <summary>
    /// Space is set to Preserve so leading and trailing blanks in the run text survive.
    /// </summary>
    private static Run? BuildRunFromProto(TextRun? protoRun)
    {
        if (protoRun is null)
        {
            return null;
        }

        var run = new Run();
        var runProperties = CreateRunProperties(protoRun.TextStyle);

        if (runProperties is not null)
        {
            run.RunProperties = runProperties;
        }

        var textValue = protoRun.Text ?? string.Empty;
        run.AppendChild(new Text(textValue)
        {
            Space = SpaceProcessingModeValues.Preserve
        });

        return run;
    }

    /// <summary>
    /// Returns null when the style sets nothing, so the run is written without an rPr element.
    /// Elements are appended in the order bold, italic, underline, size, color, font, family,
    /// scheme.
    /// </summary>
    private static RunProperties? CreateRunProperties(TextStyle? textStyle)
    {
        if (textStyle is null)
        {
            return null;
        }

        var properties = new RunProperties();
        var hasAnyProperties = false;

        if (textStyle.Bold)
        {
            properties.AppendChild(new Bold());
            hasAnyProperties = true;
        }

        if (textStyle.Italic)
        {
            properties.AppendChild(new Italic());
            hasAnyProperties = true;
        }

        var underlineValue = MapUnderlineValue(textStyle.Underline);
        if (underlineValue.HasValue)
        {
            properties.AppendChild(new Underline { Val = underlineValue.Value });
            hasAnyProperties = true;
        }

        // A size of zero or less counts as unset.
        if (textStyle.FontSize > 0)
        {
            properties.AppendChild(new FontSize { Val = textStyle.FontSize });
            hasAnyProperties = true;
        }

        // An unsupported color type or format makes ToSpreadsheetColor return null, and then no
        // color element is written.
        var color = textStyle.Fill?.Color is null ? null : ToSpreadsheetColor(textStyle.Fill.Color);
        if (color is not null)
        {
            properties.AppendChild(color);
            hasAnyProperties = true;
        }

        if (!string.IsNullOrEmpty(textStyle.Typeface))
        {
            properties.AppendChild(new RunFont { Val = textStyle.Typeface });
            hasAnyProperties = true;
        }

        // A family of zero counts as unset.
        if (textStyle.Family != 0)
        {
            properties.AppendChild(new FontFamily { Val = textStyle.Family });
            hasAnyProperties = true;
        }

        var schemeValue = MapFontScheme(textStyle.Scheme);
        if (schemeValue.HasValue)
        {
            properties.AppendChild(new FontScheme { Val = schemeValue.Value });
            hasAnyProperties = true;
        }

        return hasAnyProperties ? properties : null;
    }

    /// <summary>
    /// Reads Value in the forms "#RRGGBB"-style rgb text, "theme:N", "auto" or "indexed:N",
    /// depending on the color type. It returns null for unrecognised scheme or system values and
    /// for unknown types.
    /// </summary>
    private static DocumentFormat.OpenXml.Spreadsheet.Color? ToSpreadsheetColor(ProtoColor protoColor)
{
    var color = new DocumentFormat.OpenXml.Spreadsheet.Color();

    switch (protoColor.Type)
    {
        case ProtoColorType.Rgb:
            if (!string.IsNullOrEmpty(protoColor.Value))
            {
                color.Rgb = protoColor.Value;
            }
            break;
        case ProtoColorType.Scheme:
            // "theme:4" yields Theme 4 by parsing after the six-character prefix. Digits that fail
            // to parse leave a color with no attributes, which is also what an empty rgb value
            // produces.
            if (!string.IsNullOrEmpty(protoColor.Value) &&
                protoColor.Value.StartsWith("theme:", StringComparison.Ordinal))
            {
                if (uint.TryParse(protoColor.Value.AsSpan(6), out var themeIndex))
                {
                    color.Theme = themeIndex;
                }
            }
            else
            {
                return null;
            }
            break;
        // An empty system value skips every branch and returns a color with no attributes, apart
        // from any tint.
        case ProtoColorType.System:
            if (!string.IsNullOrEmpty(protoColor.Value))
            {
                if (string.Equals(protoColor.Value, "auto", StringComparison.Ordinal))
                {
                    color.Auto = true;
                }
                else if (protoColor.Value.StartsWith("indexed:", StringComparison.Ordinal) &&
                         uint.TryParse(protoColor.Value.AsSpan(8), out var indexedValue))
                {
                    color.Indexed = indexedValue;
                }
                else
                {
                    return null;
                }
            }
            break;
        default:
            return null;
    }

    // Tint takes precedence over shade. Both are in units of 100000 per 1.0 and are clamped to
    // 0..1, so a tint of 40000 becomes 0.4 and a shade of 25000 becomes -0.25.
    if (protoColor.Transform is { } transform)
    {
        if (transform.Tint != 0)
        {
            color.Tint = Math.Min(1.0, Math.Max(0.0, transform.Tint / 100000.0));
        }
        else if (transform.Shade != 0)
        {
            // Shade makes color darker, convert to negative tint
            color.Tint = -Math.Min(1.0, Math.Max(0.0, transform.Shade / 100000.0));
        }
    }

    return color;
}

    /// <summary>
    /// Mirrors BuildInlineString, but its only fallback is the cell Value, set through the item's
    /// Text property.
    /// </summary>
    private static SharedStringItem BuildSharedStringItem(ProtoCell protoCell)
    {
        var sharedStringItem = new SharedStringItem();
        var paragraphRuns = EnumerateParagraphRuns(protoCell).ToList();

        if (paragraphRuns.Count > 0)
        {
            foreach (var protoRun in paragraphRuns)
            {
                var run = BuildRunFromProto(protoRun);
                if (run is not null)
                {
                    sharedStringItem.AppendChild(run);
                }
            }

            if (!sharedStringItem.ChildElements.OfType<Run>().Any())
            {
                sharedStringItem.Text = new Text(protoCell.Value ?? string.Empty)
                {
                    Space = SpaceProcessingModeValues.Preserve
                };
            }
        }
        else
        {
            sharedStringItem.Text = new Text(protoCell.Value ?? string.Empty)
            {
                Space = SpaceProcessingModeValues.Preserve
            };
        }

        return sharedStringItem;
    }

    /// <summary>
    /// Cells with the same text but different runs or formatting get separate keys and entries.
    /// Value "a" with one paragraph holding a bold run "x" gives the key a|p[x{b;};].
    /// </summary>
    private static string BuildSharedStringCacheKey(ProtoCell protoCell)
    {
        var builder = new System.Text.StringBuilder();

        AppendEscaped(builder, protoCell.Value ?? string.Empty);

        if (protoCell.Paragraphs is not null && protoCell.Paragraphs.Count > 0)
        {
            builder.Append("|p");

            foreach (var paragraph in protoCell.Paragraphs)
            {
                builder.Append('[');

                // A null paragraph still writes "[]", so the number of paragraphs stays part of
                // the key.
                if (paragraph?.Runs is not null)
                {
                    foreach (var run in paragraph.Runs)
                    {
                        if (run is null)
                        {
                            continue;
                        }

                        AppendEscaped(builder, run.Text ?? string.Empty);
                        builder.Append('{');
                        AppendStyleKey(builder, run.TextStyle);
                        builder.Append('}');
                        builder.Append(';');
                    }
                }

                builder.Append(']');
            }
        }

        return builder.ToString();
    }

    /// <summary>
    /// Puts a backslash before each delimiter, so "a;b" becomes "a\;b" and a text value cannot
    /// imitate key structure.
    /// </summary>
    private static void AppendEscaped(System.Text.StringBuilder builder, string? value)
    {
        foreach (var ch in value ?? string.Empty)
        {
            if (ch is '\\' or '|' or '[' or ']' or '{' or '}' or ';')
            {
                builder.Append('\\');
            }

            builder.Append(ch);
        }
    }

    /// <summary>
    /// Writes the style's raw values in a fixed order, each ended by ';', so two runs share a key
    /// only when every listed attribute is equal.
    /// </summary>
    private static void AppendStyleKey(System.Text.StringBuilder builder, TextStyle? style)
    {
        if (style is null)
        {
            return;
        }

        if (style.Bold)
        {
            builder.Append("b;");
        }

        if (style.Italic)
        {
            builder.Append("i;");
        }

        if (!string.IsNullOrEmpty(style.Underline))
        {
            builder.Append("u=");
            AppendEscaped(builder, style.Underline);
            builder.Append(';');
        }

        if (style.FontSize != 0)
        {
            builder.Append("fs=").Append(style.FontSize).Append(';');
        }

        if (!string.IsNullOrEmpty(style.Typeface))
        {
            builder.Append("tf=");
            AppendEscaped(builder, style.Typeface);
            builder.Append(';');
        }

        if (style.Family != 0)
        {
            builder.Append("fam=").Append(style.Family).Append(';');
        }

        if (!string.IsNullOrEmpty(style.Scheme))
        {
            builder.Append("sch=");
            AppendEscaped(builder, style.Scheme);
            builder.Append(';');
        }

        var color = style.Fill?.Color;
        if (color is not null)
        {
            builder.Append("c=");
            AppendEscaped(builder, color.Type.ToString());
            builder.Append(':');
            AppendEscaped(builder, color.Value ?? string.Empty);
            builder.Append(';');

            if (color.Transform is { } transform)
            {
                // The transform is keyed whenever it is present, even when both tint and shade are
                // zero.
                builder.Append("t=").Append(transform.Tint).Append(',').Append(transform.Shade).Append(';');
            }
        }
    }

    /// <summary>
    /// Matching trims and ignores case, so " Double " maps to Double. Unknown or blank values give
    /// null and no underline element.
    /// </summary>
    private static UnderlineValues? MapUnderlineValue(string? underline)
    {
        if (string.IsNullOrWhiteSpace(underline))
        {
            return null;
        }

        var normalized = underline.Trim().ToLowerInvariant();

        return normalized switch
        {
            "single" => UnderlineValues.Single,
            "double" => UnderlineValues.Double,
            "singleaccounting" => UnderlineValues.SingleAccounting,
            "doubleaccounting" => UnderlineValues.DoubleAccounting,
            _ => null
        };
    }

    /// <summary>
    /// Matching trims and ignores case, as in MapUnderlineValue. Blank or unknown values give null
    /// and no scheme element.
    /// </summary>
    private static FontSchemeValues? MapFontScheme(string? scheme)
    {
        if (string.IsNullOrWhiteSpace(scheme))
        {
            return null;
        }

        var normalized = scheme.Trim().ToLowerInvariant();

        return normalized switch
        {
            "major" => FontSchemeValues.Major,
            "minor" => FontSchemeValues.Minor,
            "none" => FontSchemeValues.None,
            _ => null
        };
    }
}
