/*
 * Translates OpenXML SDK spreadsheet elements into the Xlsx model: data-table formula attributes,
 * raw cell text, rich-text runs, cell type codes, data validations, workbook defined names and
 * worksheet drawing anchors. Each helper reads the SDK element and copies only the attributes that
 * are present and non-empty, so fields left unset keep the model's own defaults. Enum translation
 * uses chains of equality checks that fall back to an Unspecified member for any value not listed.
 * The collection extractors return null when nothing usable was found, except the drawing walk,
 * which returns an empty list when a drawing exists but holds no recognised anchors.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DrawingCt = DocumentFormat.OpenXml.Drawing;
using SpreadsheetDrawingCt = DocumentFormat.OpenXml.Office2010.Excel.Drawing;
using SpreadsheetDrawingApi = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Spreadsheet;
using CDR14 = DocumentFormat.OpenXml.Office2010.Drawing.ChartDrawing;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Xlsx = Bradavel.Coworker.Xlsx;
using Pptx = Bradavel.Coworker.Pptx;

public static partial class XlsxReader
{
    // ----- Data table metadata helpers --------------------------------

    /// <summary>
    /// Records <c>&lt;f t="dataTable" ...&gt;</c> metadata (row/column inputs
    /// and 1D/2D orientation flags) onto the cell, when present.
    /// </summary>
    private static void PopulateDataTableMetadata(Xlsx.Cell cell, CellFormula cellFormula)
    {
        // Any formula without a t attribute, or with a type other than dataTable (normal or shared
        // formulas, for example), leaves the cell untouched.
        if (cellFormula.FormulaType is null
            || !cellFormula.FormulaType.HasValue
            || cellFormula.FormulaType.Value != CellFormulaValues.DataTable)
        {
            return;
        }

        // R1 and R2 hold input cell references as text. Empty or missing values are skipped rather
        // than written, so a cell never gets an empty-string input reference.
        var r1 = cellFormula.R1?.Value;
        if (!string.IsNullOrEmpty(r1))
        {
            cell.DataTableRowInput = r1;
        }
        var r2 = cellFormula.R2?.Value;
        if (!string.IsNullOrEmpty(r2))
        {
            cell.DataTableColumnInput = r2;
        }
        // The two flags are copied only when the attribute is present. An absent flag leaves the
        // cell's property at whatever value it already had, rather than forcing it to false.
        var perEl = cellFormula.DataTableRow;
        if (perEl is not null && perEl.HasValue)
        {
            cell.DataTableRowOriented = perEl.Value;
        }
        var twoVarEl = cellFormula.DataTable2D;
        if (twoVarEl is not null && twoVarEl.HasValue)
        {
            cell.DataTableTwoVariable = twoVarEl.Value;
        }
    }

    // ----- Rich text helpers ------------------------------------------

    /// <summary>
    /// Returns the raw string value of a cell for any cell type. Inline
    /// strings concatenate <see cref="Text"/> and <see cref="Run"/> children;
    /// shared strings, numbers, dates, and booleans surface the
    /// <see cref="CellValue"/> text.
    /// </summary>
    private static string ExtractRawCellValue(DocumentFormat.OpenXml.Spreadsheet.Cell source)
    {
        // The <v> text wins whenever it is non-empty. For a shared-string cell this is the index
        // into the shared string table, not the resolved string, and for numbers, dates and
        // booleans it is the stored literal.
        var raw = source.CellValue?.InnerText ?? string.Empty;
        // The inline-string fallback runs only when there is no <v> text and the type is
        // inlineStr. For example, <c t="inlineStr"><is><t>Hi</t></is></c> has no CellValue, so
        // "Hi" is returned; any other type with an empty value yields string.Empty.
        if (string.IsNullOrEmpty(raw) && source.DataType?.Value == CellValues.InlineString)
        {
            raw = ExtractStringItemValue(source.InlineString);
        }
        return raw;
    }

    /// <summary>
    /// Coalesces a <see cref="SharedStringItem"/> (or an <see cref="InlineString"/>)
    /// into its raw concatenated text by walking Text + Run children
    /// directly. Used when the cell has no <see cref="CellValue"/>.
    /// </summary>
    private static string ExtractStringItemValue(OpenXmlCompositeElement? element)
    {
        // A null element, such as an inlineStr cell with no <is> child, yields an empty string
        // instead of throwing.
        if (element is null)
        {
            return string.Empty;
        }
        var sb = new StringBuilder();
        // Only direct children are visited, and only Text and Run contribute. Other children, such
        // as phonetic runs or properties, are skipped. For <t>A</t><r><t>b</t></r><r><t>c</t></r>
        // the result is "Abc".
        foreach (var child in element.ChildElements)
        {
            if (child is Text t)
            {
                sb.Append(t.Text);
            }
            else if (child is Run r)
            {
                // A run with no <t> child adds nothing, but it does not stop the walk.
                sb.Append(r.Text?.Text ?? string.Empty);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Emits the supplied runs as a single <see cref="Pptx.Paragraph"/> appended to
    /// <paramref name="cell"/>.<see cref="Xlsx.Cell.Paragraphs"/>. Empty input is a
    /// no-op.
    /// </summary>
    private static void AddRunsAsParagraph(
        Xlsx.Cell cell,
        IEnumerable<Run>? runs,
        Func<RunProperties, Pptx.TextStyle?>? convertStyle)
    {
        if (runs is null)
        {
            return;
        }
        // Materialising once lets the Count check and the loop share one enumeration. A lazy
        // sequence is therefore evaluated only once.
        var materialized = runs as IList<Run> ?? runs.ToList();
        // An empty run list adds no paragraph at all, so the cell never receives an empty
        // paragraph from this method.
        if (materialized.Count == 0)
        {
            return;
        }
        var para = new Pptx.Paragraph();
        foreach (var run in materialized)
        {
            // A run with no text still becomes a TextRun with empty text. The output therefore
            // keeps one TextRun per input run.
            var text = run.Text?.Text ?? string.Empty;
            Pptx.TextStyle? style = null;
            var rPr = run.RunProperties;
            // A style is produced only when the run has properties and a converter was supplied.
            // Otherwise the TextRun's style stays null. The converter may itself return null.
            if (rPr is not null && convertStyle is not null)
            {
                style = convertStyle(rPr);
            }
            para.Runs.Add(new Pptx.TextRun { Text = text, TextStyle = style });
        }
        cell.Paragraphs.Add(para);
    }

    /// <summary>
    /// OOXML cell type byte (<c>t="…"</c>) →
    /// <see cref="Xlsx.CellDataType"/>.
    /// </summary>
    private static Xlsx.CellDataType FromOpenXmlDataType(EnumValue<CellValues>? value)
    {
        // A cell with no t attribute maps to Unspecified, not to Number.
        if (value is null || !value.HasValue)
        {
            return Xlsx.CellDataType.Unspecified;
        }
        var type = value.Value;
        if (type == CellValues.SharedString)
        {
            return Xlsx.CellDataType.SharedString;
        }
        if (type == CellValues.InlineString)
        {
            return Xlsx.CellDataType.InlineString;
        }
        if (type == CellValues.String)
        {
            return Xlsx.CellDataType.String;
        }
        if (type == CellValues.Boolean)
        {
            return Xlsx.CellDataType.Boolean;
        }
        if (type == CellValues.Number)
        {
            return Xlsx.CellDataType.Number;
        }
        if (type == CellValues.Error)
        {
            return Xlsx.CellDataType.Error;
        }
        if (type == CellValues.Date)
        {
            return Xlsx.CellDataType.Date;
        }
        // Any CellValues member not matched above also ends up as Unspecified.
        return Xlsx.CellDataType.Unspecified;
    }

    /// <summary>
    /// Walks <c>&lt;dataValidation&gt;</c> entries on the worksheet and
    /// returns a <see cref="Xlsx.DataValidations"/>, or <c>null</c> when
    /// none are present.
    /// </summary>
    private static Xlsx.DataValidations? ExtractDataValidations(
        WorksheetPart worksheetPart,
        Xlsx.Sheet wsSheet)
    {
        // Only the first <dataValidations> child of the worksheet is read.
        var validations = worksheetPart.Worksheet.GetFirstChild<DataValidations>();
        if (validations is null)
        {
            return null;
        }
        var result = new Xlsx.DataValidations();
        foreach (var dv in validations.Elements<DataValidation>())
        {
            // Entries that BuildDataValidation rejects (currently those with a blank sqref) are
            // dropped without notice.
            var built = BuildDataValidation(dv, wsSheet);
            if (built is not null)
            {
                result.Items.Add(built);
            }
        }
        // A container whose entries were all rejected is treated the same as a missing one.
        // Callers get null rather than an empty DataValidations.
        return result.Items.Count > 0 ? result : null;
    }

    /// <summary>Translates an OOXML <see cref="DataValidation"/> into our type.</summary>
    private static Xlsx.DataValidation? BuildDataValidation(
        DataValidation dv,
        Xlsx.Sheet wsSheet)
    {
        if (dv is null)
        {
            return null;
        }
        // sqref is the space-separated list of target ranges, for example "A1:A10 C1". It is the
        // only required piece, so a validation with no target is discarded.
        var sqref = dv.SequenceOfReferences?.InnerText ?? string.Empty;
        if (string.IsNullOrWhiteSpace(sqref))
        {
            return null;
        }
        var result = new Xlsx.DataValidation
        {
            Sqref = sqref,
        };

        // Each enum attribute is translated only when present. A missing attribute keeps the
        // model's default instead of being mapped to Unspecified.
        if (dv.Type?.HasValue == true)
        {
            result.Type = MapDataValidationType(dv.Type.Value);
        }
        if (dv.ErrorStyle?.HasValue == true)
        {
            result.ErrorStyle = MapDataValidationErrorStyle(dv.ErrorStyle.Value);
        }
        if (dv.ImeMode?.HasValue == true)
        {
            result.ImeMode = MapDataValidationImeMode(dv.ImeMode.Value);
        }
        if (dv.Operator?.HasValue == true)
        {
            result.Operator = MapDataValidationOperator(dv.Operator.Value);
        }
        if (dv.AllowBlank?.HasValue == true)
        {
            result.AllowBlank = dv.AllowBlank.Value;
        }
        if (dv.ShowDropDown?.HasValue == true)
        {
            result.ShowDropDown = dv.ShowDropDown.Value;
        }
        if (dv.ShowInputMessage?.HasValue == true)
        {
            result.ShowInputMessage = dv.ShowInputMessage.Value;
        }
        if (dv.ShowErrorMessage?.HasValue == true)
        {
            result.ShowErrorMessage = dv.ShowErrorMessage.Value;
        }
        // The four text attributes are copied only when non-empty, so an attribute such as
        // error="" is treated as absent.
        if (!string.IsNullOrEmpty(dv.ErrorTitle?.Value))
        {
            result.ErrorTitle = dv.ErrorTitle.Value;
        }
        if (!string.IsNullOrEmpty(dv.Error?.Value))
        {
            result.ErrorMessage = dv.Error.Value;
        }
        if (!string.IsNullOrEmpty(dv.PromptTitle?.Value))
        {
            result.PromptTitle = dv.PromptTitle.Value;
        }
        if (!string.IsNullOrEmpty(dv.Prompt?.Value))
        {
            result.PromptMessage = dv.Prompt.Value;
        }
        // Text is tried first and InnerText second. When the <formula1> child is missing, both
        // sides are null and the result stays unset.
        var formula1 = dv.Formula1?.Text ?? dv.Formula1?.InnerText;
        if (!string.IsNullOrEmpty(formula1))
        {
            result.Formula1 = formula1;
        }
        var formula2 = dv.Formula2?.Text ?? dv.Formula2?.InnerText;
        if (!string.IsNullOrEmpty(formula2))
        {
            result.Formula2 = formula2;
        }
        return result;
    }

    /// <summary>
    /// Maps the validation type. Values outside the eight listed fall back to Unspecified.
    /// </summary>
    private static Xlsx.DataValidationType MapDataValidationType(DataValidationValues value)
    {
        if (value == DataValidationValues.None)
        {
            return Xlsx.DataValidationType.None;
        }
        if (value == DataValidationValues.Whole)
        {
            return Xlsx.DataValidationType.Whole;
        }
        if (value == DataValidationValues.Decimal)
        {
            return Xlsx.DataValidationType.Decimal;
        }
        if (value == DataValidationValues.List)
        {
            return Xlsx.DataValidationType.List;
        }
        if (value == DataValidationValues.Date)
        {
            return Xlsx.DataValidationType.Date;
        }
        if (value == DataValidationValues.Time)
        {
            return Xlsx.DataValidationType.Time;
        }
        if (value == DataValidationValues.TextLength)
        {
            return Xlsx.DataValidationType.TextLength;
        }
        if (value == DataValidationValues.Custom)
        {
            return Xlsx.DataValidationType.Custom;
        }
        return Xlsx.DataValidationType.Unspecified;
    }

    /// <summary>
    /// Maps the error alert style (stop, warning, information), falling back to Unspecified.
    /// </summary>
    private static Xlsx.DataValidationErrorStyle MapDataValidationErrorStyle(DataValidationErrorStyleValues value)
    {
        if (value == DataValidationErrorStyleValues.Stop)
        {
            return Xlsx.DataValidationErrorStyle.Stop;
        }
        if (value == DataValidationErrorStyleValues.Warning)
        {
            return Xlsx.DataValidationErrorStyle.Warning;
        }
        if (value == DataValidationErrorStyleValues.Information)
        {
            return Xlsx.DataValidationErrorStyle.Information;
        }
        return Xlsx.DataValidationErrorStyle.Unspecified;
    }

    /// <summary>
    /// Maps the input-method mode. There are eleven explicit cases, and anything else falls back to
    /// Unspecified.
    /// </summary>
    private static Xlsx.DataValidationImeMode MapDataValidationImeMode(DataValidationImeModeValues value)
    {
        if (value == DataValidationImeModeValues.NoControl)
        {
            return Xlsx.DataValidationImeMode.NoControl;
        }
        if (value == DataValidationImeModeValues.Off)
        {
            return Xlsx.DataValidationImeMode.Off;
        }
        if (value == DataValidationImeModeValues.On)
        {
            return Xlsx.DataValidationImeMode.On;
        }
        if (value == DataValidationImeModeValues.Disabled)
        {
            return Xlsx.DataValidationImeMode.Disabled;
        }
        if (value == DataValidationImeModeValues.Hiragana)
        {
            return Xlsx.DataValidationImeMode.Hiragana;
        }
        if (value == DataValidationImeModeValues.FullKatakana)
        {
            return Xlsx.DataValidationImeMode.FullKatakana;
        }
        if (value == DataValidationImeModeValues.HalfKatakana)
        {
            return Xlsx.DataValidationImeMode.HalfKatakana;
        }
        if (value == DataValidationImeModeValues.FullAlpha)
        {
            return Xlsx.DataValidationImeMode.FullAlpha;
        }
        if (value == DataValidationImeModeValues.HalfAlpha)
        {
            return Xlsx.DataValidationImeMode.HalfAlpha;
        }
        if (value == DataValidationImeModeValues.FullHangul)
        {
            return Xlsx.DataValidationImeMode.FullHangul;
        }
        if (value == DataValidationImeModeValues.HalfHangul)
        {
            return Xlsx.DataValidationImeMode.HalfHangul;
        }
        return Xlsx.DataValidationImeMode.Unspecified;
    }

    /// <summary>
    /// Maps the comparison operator. The eight listed comparisons map one-to-one, and anything else
    /// falls back to Unspecified.
    /// </summary>
    private static Xlsx.DataValidationOperator MapDataValidationOperator(DataValidationOperatorValues value)
    {
        if (value == DataValidationOperatorValues.Between)
        {
            return Xlsx.DataValidationOperator.Between;
        }
        if (value == DataValidationOperatorValues.NotBetween)
        {
            return Xlsx.DataValidationOperator.NotBetween;
        }
        if (value == DataValidationOperatorValues.Equal)
        {
            return Xlsx.DataValidationOperator.Equal;
        }
        if (value == DataValidationOperatorValues.NotEqual)
        {
            return Xlsx.DataValidationOperator.NotEqual;
        }
        if (value == DataValidationOperatorValues.LessThan)
        {
            return Xlsx.DataValidationOperator.LessThan;
        }
        if (value == DataValidationOperatorValues.LessThanOrEqual)
        {
            return Xlsx.DataValidationOperator.LessThanOrEqual;
        }
        if (value == DataValidationOperatorValues.GreaterThan)
        {
            return Xlsx.DataValidationOperator.GreaterThan;
        }
        if (value == DataValidationOperatorValues.GreaterThanOrEqual)
        {
            return Xlsx.DataValidationOperator.GreaterThanOrEqual;
        }
        return Xlsx.DataValidationOperator.Unspecified;
    }

    /// <summary>
    /// Walks <c>workbook.xml/definedNames/definedName</c> and emits a
    /// <see cref="Xlsx.DefinedNames"/>. Returns <c>null</c> when none.
    /// </summary>
    private static Xlsx.DefinedNames? ExtractDefinedNames(
        WorkbookPart? workbookPart)
    {
        // A null workbook part or a part without a loaded Workbook both yield null, the same as a
        // workbook with no names.
        var wb = workbookPart?.Workbook;
        if (wb is null)
        {
            return null;
        }
        var collection = wb.DefinedNames;
        if (collection is null)
        {
            return null;
        }
        var result = new Xlsx.DefinedNames();
        foreach (var dn in collection.Elements<DefinedName>())
        {
            var name = dn.Name?.Value;
            // The name's body is the element text, such as a range or formula. Text is tried
            // first, then InnerText.
            var text = dn.Text ?? dn.InnerText;
            // An entry is skipped only when it has neither a name nor a body. An entry with just
            // one of them is still kept with the other left unset.
            if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(text))
            {
                continue;
            }
            var entry = new Xlsx.DefineName();
            if (!string.IsNullOrEmpty(name))
            {
                entry.Name = name;
            }
            if (!string.IsNullOrEmpty(text))
            {
                entry.Text = text;
            }
            if (dn.LocalSheetId is not null && dn.LocalSheetId.HasValue)
            {
                // localSheetId is the zero-based index of the sheet the name is scoped to. It is
                // cast from the unsigned attribute to int, and workbook-scoped names leave it
                // unset.
                entry.LocalSheetId = (int)dn.LocalSheetId.Value;
            }
            if (dn.Hidden is not null && dn.Hidden.HasValue)
            {
                entry.Hidden = dn.Hidden.Value;
            }
            // The descriptive string attributes below follow the same rule: empty strings are
            // treated as absent.
            if (!string.IsNullOrEmpty(dn.Comment?.Value))
            {
                entry.Comment = dn.Comment.Value;
            }
            if (!string.IsNullOrEmpty(dn.Description?.Value))
            {
                entry.Description = dn.Description.Value;
            }
            if (!string.IsNullOrEmpty(dn.CustomMenu?.Value))
            {
                entry.CustomMenu = dn.CustomMenu.Value;
            }
            if (!string.IsNullOrEmpty(dn.Help?.Value))
            {
                entry.Help = dn.Help.Value;
            }
            if (!string.IsNullOrEmpty(dn.StatusBar?.Value))
            {
                entry.StatusBar = dn.StatusBar.Value;
            }
            if (!string.IsNullOrEmpty(dn.ShortcutKey?.Value))
            {
                entry.ShortcutKey = dn.ShortcutKey.Value;
            }
            // The boolean and numeric flags are copied only when the attribute is present.
            // FunctionGroupId gets the same unsigned-to-int cast as LocalSheetId.
            if (dn.Function is not null && dn.Function.HasValue)
            {
                entry.Function = dn.Function.Value;
            }
            if (dn.VbProcedure is not null && dn.VbProcedure.HasValue)
            {
                entry.VbProcedure = dn.VbProcedure.Value;
            }
            if (dn.FunctionGroupId is not null && dn.FunctionGroupId.HasValue)
            {
                entry.FunctionGroupId = (int)dn.FunctionGroupId.Value;
            }
            if (dn.PublishToServer is not null && dn.PublishToServer.HasValue)
            {
                entry.PublishToServer = dn.PublishToServer.Value;
            }
            if (dn.WorkbookParameter is not null && dn.WorkbookParameter.HasValue)
            {
                entry.WorkbookParameter = dn.WorkbookParameter.Value;
            }
            if (dn.Xlm is not null && dn.Xlm.HasValue)
            {
                entry.Xlm = dn.Xlm.Value;
            }
            result.Names.Add(entry);
        }
        // As with validations, an empty result becomes null so callers see only two states: no
        // names, or at least one name.
        return result.Names.Count > 0 ? result : null;
    }

    /// <summary>
    /// Walks the worksheet's <see cref="DrawingsPart"/> and hands each
    /// two-cell, one-cell, or absolute anchor to
    /// <c>ProcessDrawingAnchor</c>, collecting into the returned list.
    /// Returns <c>null</c> when the sheet has no drawing.
    /// </summary>
    private static System.Collections.Generic.List<Xlsx.Drawing>? ExtractDrawings(
        WorksheetPart worksheetPart,
        Xlsx.Workbook destination)
    {
        var drawingsPart = worksheetPart.DrawingsPart;
        var worksheetDrawing = drawingsPart?.WorksheetDrawing;
        // Both a missing DrawingsPart and a part without a WorksheetDrawing root return null. The
        // part itself is also passed on below, which is why it is checked separately from the root
        // element.
        if (drawingsPart is null)
        {
            return null;
        }
        if (worksheetDrawing is null)
        {
            return null;
        }
        var results = new System.Collections.Generic.List<Xlsx.Drawing>();
        // Anchors are handled in document order, and the same results list is passed to every
        // call. Whatever ProcessDrawingAnchor records ends up in the returned list in that order.
        foreach (var anchor in worksheetDrawing.ChildElements)
        {
            // Only the three anchor kinds are dispatched. Any other child element, including
            // markup-compatibility wrappers, is skipped without error.
            switch (anchor)
            {
                case SpreadsheetDrawingApi.TwoCellAnchor two:
                    ProcessDrawingAnchor(two, drawingsPart, destination, results);
                    break;
                case SpreadsheetDrawingApi.OneCellAnchor one:
                    ProcessDrawingAnchor(one, drawingsPart, destination, results);
                    break;
                case SpreadsheetDrawingApi.AbsoluteAnchor abs:
                    ProcessDrawingAnchor(abs, drawingsPart, destination, results);
                    break;
            }
        }
        // A drawing with no recognised anchors returns an empty list, not null, unlike the other
        // extractors in this file.
        return results;
    }
}
