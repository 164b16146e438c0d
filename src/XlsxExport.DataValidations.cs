/*
 * Writes per-sheet parts of an Open XML worksheet from the Xlsx model: data validations, cell
 * hyperlinks, sheet views with panes, and Office 2010 sparkline groups inside a worksheet
 * extension. Each writer reads an Xlsx.Sheet, turns model enums into SDK values through small
 * switch mappers, and edits worksheetPart.Worksheet in place. Data validations and the sparkline
 * extension are replaced wholesale on each call, while hyperlinks are appended as a new block.
 * BuildSheetViews returns a SheetViews element rather than inserting it. Validation mappers return
 * null for unknown values so the attribute is left out, whereas pane mappers throw.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using X15Ac = DocumentFormat.OpenXml.Office2013.ExcelAc;
using Xlsx = Bradavel.Coworker.Xlsx;


public static partial class XlsxExport
{
    // ---- DataValidations (minimal) ----

    /// <summary>既存のdataValidationsを削除し、新規に構築して挿入する（修復回避のため全置換）</summary>
    internal static void WriteDataValidationsForSheet(WorksheetPart worksheetPart, Xlsx.Sheet sheet)
    {
        // 1) 既存を一旦全部削除
        RemoveExistingDataValidations(worksheetPart);

        // 2) Sheetにモデルが無ければ何もしない（作らない）
        var items = sheet.DataValidations;
        // Existing validations were already removed in step 1, so a sheet whose model is null or
        // empty ends up with no dataValidations element at all.
        if (items is null || items.Items.Count == 0) return;

        // 3) dataValidations を新規構築
        var dvs = new DocumentFormat.OpenXml.Spreadsheet.DataValidations();

        // Each model entry becomes one dataValidation; entries that BuildDataValidation rejects
        // are skipped instead of failing the whole sheet.
        foreach (var dv in items.Items)
        {
            var built = BuildDataValidation(dv);
            if (built is not null)
                dvs.Append(built);
        }

        // If every entry was rejected, no empty container is inserted.
        if (!dvs.HasChildren) return;

        // The count attribute follows the children actually appended, e.g. three model items with
        // one blank Sqref give Count = 2.
        dvs.Count = (uint)dvs.ChildElements.Count;

        // 4) 挿入位置：pageMargins の直前に入れるのが無難
        //    （worksheet直下配置順でスキーマ上の要素順が変わるのを避ける）
        var insertBefore = worksheetPart.Worksheet.Elements<PageMargins>().FirstOrDefault();
        // Without a pageMargins element the block goes at the end of the worksheet children.
        if (insertBefore is not null)
            worksheetPart.Worksheet.InsertBefore(dvs, insertBefore);
        else
            worksheetPart.Worksheet.Append(dvs);
    }

    private static void RemoveExistingDataValidations(WorksheetPart worksheetPart)
    {
        // Only the first dataValidations child is looked up and removed.
        var existing = worksheetPart.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.DataValidations>();
        existing?.Remove();
    }


    /// <summary>
    /// Returns null for a null item or a blank Sqref, because a validation without a target range
    /// has nowhere to apply. The Sqref text is set as the list's InnerText, so space-separated
    /// ranges such as "A1:A10 C1" become a two-entry list.
    /// </summary>
    private static DataValidation? BuildDataValidation(Xlsx.DataValidation v)
    {
        if (v is null) return null;

        var sqref = v.Sqref;
        if (string.IsNullOrWhiteSpace(sqref)) return null;

        var dv = new DataValidation
        {
            SequenceOfReferences = new ListValue<DocumentFormat.OpenXml.StringValue>
            {
                InnerText = sqref
            },
        };

        // Every mapper returns null for a value it does not recognise, and in that case the
        // attribute is simply not written.
        if (MapDataValidationType(v.Type) is { } t)
            dv.Type = t;

        if (MapDataValidationErrorStyle(v.ErrorStyle) is { } es)
            dv.ErrorStyle = es;

        if (MapDataValidationImeMode(v.ImeMode) is { } im)
            dv.ImeMode = im;

        // operator
        if (MapDataValidationOperator(v.Operator) is { } op)
            dv.Operator = op;

        // bool系：指定があるときだけ付ける（無いのに false を乱発しない）
        if (v.HasAllowBlank) dv.AllowBlank = v.AllowBlank;
        // The Has* flags separate "not set" from an explicit false, so only values the model
        // actually specified reach the XML.
        if (v.HasShowDropDown) dv.ShowDropDown = v.ShowDropDown;
        if (v.HasShowInputMessage) dv.ShowInputMessage = v.ShowInputMessage;
        if (v.HasShowErrorMessage) dv.ShowErrorMessage = v.ShowErrorMessage;

        // 文字列：空なら付けない
        if (!string.IsNullOrEmpty(v.ErrorTitle)) dv.ErrorTitle = v.ErrorTitle;
        // The model's ErrorMessage is written to the Error attribute, and PromptMessage below goes
        // to Prompt.
        if (!string.IsNullOrEmpty(v.ErrorMessage)) dv.Error = v.ErrorMessage;

        if (!string.IsNullOrEmpty(v.PromptTitle)) dv.PromptTitle = v.PromptTitle;
        if (!string.IsNullOrEmpty(v.PromptMessage)) dv.Prompt = v.PromptMessage;

        // formulas（空なら付けない）
        if (!string.IsNullOrEmpty(v.Formula1))
            dv.Append(new Formula1 { Text = v.Formula1 });
        // Formula1 is appended before Formula2, giving the child order the element expects. Each
        // formula is checked on its own and its text is written verbatim.
        if (!string.IsNullOrEmpty(v.Formula2))
            dv.Append(new Formula2 { Text = v.Formula2 });

        return dv;
    }

    /// <summary>
    /// None maps to an explicit None value, so a model set to None still writes the type attribute.
    /// </summary>
    private static DataValidationValues? MapDataValidationType(Xlsx.DataValidationType type) => type switch
    {
        Xlsx.DataValidationType.None => DataValidationValues.None,
        Xlsx.DataValidationType.Whole => DataValidationValues.Whole,
        Xlsx.DataValidationType.Decimal => DataValidationValues.Decimal,
        Xlsx.DataValidationType.List => DataValidationValues.List,
        Xlsx.DataValidationType.Date => DataValidationValues.Date,
        Xlsx.DataValidationType.Time => DataValidationValues.Time,
        Xlsx.DataValidationType.TextLength => DataValidationValues.TextLength,
        Xlsx.DataValidationType.Custom => DataValidationValues.Custom,
        _ => null,
    };

    /// <summary>
    /// Unknown styles yield null and leave errorStyle off.
    /// </summary>
    private static DataValidationErrorStyleValues? MapDataValidationErrorStyle(Xlsx.DataValidationErrorStyle style) => style switch
    {
        Xlsx.DataValidationErrorStyle.Stop => DataValidationErrorStyleValues.Stop,
        Xlsx.DataValidationErrorStyle.Warning => DataValidationErrorStyleValues.Warning,
        Xlsx.DataValidationErrorStyle.Information => DataValidationErrorStyleValues.Information,
        _ => null,
    };

    /// <summary>
    /// One-to-one mapping of IME modes; anything else yields null.
    /// </summary>
    private static DataValidationImeModeValues? MapDataValidationImeMode(Xlsx.DataValidationImeMode mode) => mode switch
    {
        Xlsx.DataValidationImeMode.NoControl => DataValidationImeModeValues.NoControl,
        Xlsx.DataValidationImeMode.Off => DataValidationImeModeValues.Off,
        Xlsx.DataValidationImeMode.On => DataValidationImeModeValues.On,
        Xlsx.DataValidationImeMode.Disabled => DataValidationImeModeValues.Disabled,
        Xlsx.DataValidationImeMode.Hiragana => DataValidationImeModeValues.Hiragana,
        Xlsx.DataValidationImeMode.FullKatakana => DataValidationImeModeValues.FullKatakana,
        Xlsx.DataValidationImeMode.HalfKatakana => DataValidationImeModeValues.HalfKatakana,
        Xlsx.DataValidationImeMode.FullAlpha => DataValidationImeModeValues.FullAlpha,
        Xlsx.DataValidationImeMode.HalfAlpha => DataValidationImeModeValues.HalfAlpha,
        Xlsx.DataValidationImeMode.FullHangul => DataValidationImeModeValues.FullHangul,
        Xlsx.DataValidationImeMode.HalfHangul => DataValidationImeModeValues.HalfHangul,
        _ => null,
    };

    /// <summary>
    /// Unknown operators yield null, so no operator attribute is written.
    /// </summary>
    private static DataValidationOperatorValues? MapDataValidationOperator(Xlsx.DataValidationOperator op) => op switch
    {
        Xlsx.DataValidationOperator.Between => DataValidationOperatorValues.Between,
        Xlsx.DataValidationOperator.NotBetween => DataValidationOperatorValues.NotBetween,
        Xlsx.DataValidationOperator.Equal => DataValidationOperatorValues.Equal,
        Xlsx.DataValidationOperator.NotEqual => DataValidationOperatorValues.NotEqual,
        Xlsx.DataValidationOperator.LessThan => DataValidationOperatorValues.LessThan,
        Xlsx.DataValidationOperator.LessThanOrEqual => DataValidationOperatorValues.LessThanOrEqual,
        Xlsx.DataValidationOperator.GreaterThan => DataValidationOperatorValues.GreaterThan,
        Xlsx.DataValidationOperator.GreaterThanOrEqual => DataValidationOperatorValues.GreaterThanOrEqual,
        _ => null,
    };



    // ---- Cell hyperlinks (minimal) ----
    internal static void WriteCellHyperlinksForSheet(WorksheetPart worksheetPart, Xlsx.Sheet sheet)
    {
        // The collection is filled first and attached only if non-empty, so a sheet without links
        // gets no hyperlinks element.
        var hyperlinks = new DocumentFormat.OpenXml.Spreadsheet.Hyperlinks();

        foreach (var row in sheet.Rows)
        {
            foreach (var cell in row.Cells)
            {
                // Cells are visited row by row in model order, which sets the order of the
                // hyperlink elements.
                var hyperlink = BuildHyperlinkForCell(worksheetPart, cell);
                if (hyperlink != null)
                    hyperlinks.Append(hyperlink);
            }
        }

        // Each call appends a new hyperlinks block at the end of the worksheet children.
        if (hyperlinks.ChildElements.Count > 0)
            worksheetPart.Worksheet.Append(hyperlinks);
    }



    private static DocumentFormat.OpenXml.Spreadsheet.Hyperlink? BuildHyperlinkForCell(
        WorksheetPart worksheetPart,
        Xlsx.Cell cell)
    {
        // A link needs both a cell address for Reference and a non-empty Uri; otherwise the cell
        // is skipped.
        if (cell.Hyperlink == null
            || string.IsNullOrEmpty(cell.Address)
            || string.IsNullOrEmpty(cell.Hyperlink.Uri))
            return null;

        var hyperlink = new DocumentFormat.OpenXml.Spreadsheet.Hyperlink
        {
            Reference = cell.Address,
        };

        if (cell.Hyperlink.IsExternal)
        {
            // External targets are stored as a relationship on the worksheet part, and the element
            // keeps only its Id. The Uri is parsed as RelativeOrAbsolute, so relative paths are
            // accepted too, and a string that cannot be parsed throws. Each linked cell adds its
            // own relationship.
            var relationship = worksheetPart.AddHyperlinkRelationship(
                new System.Uri(cell.Hyperlink.Uri, System.UriKind.RelativeOrAbsolute),
                isExternal: true);
            hyperlink.Id = relationship.Id;
        }
        else
        {
            // Internal targets go into Location as given, e.g. "Sheet2!A1".
            hyperlink.Location = cell.Hyperlink.Uri;
        }

        return hyperlink;
    }

    // ---- WorksheetPart: SheetViews (minimal) ----
    private static DocumentFormat.OpenXml.Spreadsheet.SheetViews? BuildSheetViews(Xlsx.Sheet sheet)
    {
        // With no gridline setting and no pane there is nothing to describe, and null is returned.
        if (!sheet.HasShowGridLines && sheet.Pane == null)
            return null;

        var sheetViews = new DocumentFormat.OpenXml.Spreadsheet.SheetViews();
        // WorkbookViewId 0 ties this view to the first workbook view.
        var sheetView = new DocumentFormat.OpenXml.Spreadsheet.SheetView
        {
            WorkbookViewId = 0U,
        };

        if (sheet.HasShowGridLines)
        {
            // Written only when the model flags it, so an unset value leaves the attribute off.
            sheetView.ShowGridLines = sheet.ShowGridLines;
        }

        if (sheet.Pane != null)
            sheetView.Append(BuildPane(sheet.Pane));

        sheetViews.Append(sheetView);
        return sheetViews;
    }

    private static DocumentFormat.OpenXml.Spreadsheet.Pane BuildPane(Xlsx.SheetViewPane pane)
    {
        var paneElement = new DocumentFormat.OpenXml.Spreadsheet.Pane();

        // Each pane attribute is written only when its Has* flag is set.
        if (pane.HasHorizontalSplit)
            paneElement.HorizontalSplit = pane.HorizontalSplit;

        if (pane.HasVerticalSplit)
            paneElement.VerticalSplit = pane.VerticalSplit;

        if (pane.HasTopLeftCell)
            paneElement.TopLeftCell = pane.TopLeftCell;

        // Unlike the validation mappers, the pane mappers throw on an unknown value.
        if (pane.HasActivePane)
            paneElement.ActivePane = MapPanePosition(pane.ActivePane);

        if (pane.HasState)
            paneElement.State = MapPaneState(pane.State);

        return paneElement;
    }

    private static PaneValues MapPanePosition(Xlsx.SheetViewPanePosition position)
    {
        return position switch
        {
            Xlsx.SheetViewPanePosition.BottomRight => PaneValues.BottomRight,
            Xlsx.SheetViewPanePosition.TopRight => PaneValues.TopRight,
            Xlsx.SheetViewPanePosition.BottomLeft => PaneValues.BottomLeft,
            Xlsx.SheetViewPanePosition.TopLeft => PaneValues.TopLeft,
            _ => throw new System.InvalidOperationException(
                $"Unsupported sheet view pane position: {position}."),
        };
    }

    private static PaneStateValues MapPaneState(Xlsx.SheetViewPaneState state)
    {
        return state switch
        {
            Xlsx.SheetViewPaneState.Split => PaneStateValues.Split,
            Xlsx.SheetViewPaneState.Frozen => PaneStateValues.Frozen,
            Xlsx.SheetViewPaneState.FrozenSplit => PaneStateValues.FrozenSplit,
            _ => throw new System.InvalidOperationException(
                $"Unsupported sheet view pane state: {state}."),
        };
    }


    // ---- WorksheetPart: x14 SparklineGroups extension (minimal) ----
    internal static void WriteSparklinesForSheet(WorksheetPart worksheetPart, Xlsx.Sheet sheet)
    {
        // A missing or empty model removes any sparkline extension written earlier, so rewriting a
        // sheet clears old sparklines.
        if (sheet.SparklineGroups == null || sheet.SparklineGroups.Groups.Count == 0)
        {
            RemoveSparklineExtension(worksheetPart);
            return;
        }

        // x14 sparklines live in Office 2010 Excel sparkline groups. The schema
        // expects them inside worksheet extension lists rather than as direct
        // worksheet children, so we always rewrite the extension here.
        var sparklineGroups = new DocumentFormat.OpenXml.Office2010.Excel.SparklineGroups();
        foreach (var group in sheet.SparklineGroups.Groups)
        {
            // Groups for which BuildSparklineGroup returns null are dropped.
            var groupElement = BuildSparklineGroup(group);
            if (groupElement != null)
                sparklineGroups.Append(groupElement);
        }

        // If every group was dropped, this takes the same removal path as an empty model.
        if (!sparklineGroups.HasChildren)
        {
            RemoveSparklineExtension(worksheetPart);
            return;
        }

        // The namespace and Ignorable setup is done only when sparklines will actually be written.
        EnsureSparklineCompatibilityNamespaces(worksheetPart.Worksheet);

        // An existing extLst is reused, so other extensions in it are kept.
        var extensionList = worksheetPart.Worksheet.GetFirstChild<WorksheetExtensionList>();
        if (extensionList == null)
        {
            extensionList = new WorksheetExtensionList();
            worksheetPart.Worksheet.Append(extensionList);
        }

        // The sparkline extension is found by its URI, compared case-insensitively. The same
        // literal is used in RemoveSparklineExtension and must stay identical in both.
        var extension = extensionList.Elements<WorksheetExtension>()
            .FirstOrDefault(e => string.Equals(e.Uri?.Value, "{05C60535-1F16-4fd2-B633-F4F36F0B64E0}", StringComparison.OrdinalIgnoreCase));

        if (extension == null)
        {
            extension = new WorksheetExtension
            {
                Uri = "{05C60535-1F16-4fd2-B633-F4F36F0B64E0}",
            };
            extensionList.Append(extension);
        }
        else
        {
            // The old children are cleared so previous groups are replaced, not merged with the
            // new ones.
            extension.RemoveAllChildren();
        }

        // Office 2010 sparkline markup lives behind the x14/xm extension
        // namespaces, so declare them explicitly on the extension element.
        extension.AddNamespaceDeclaration("x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
        // Both prefixes are declared on the extension element that holds the sparkline markup.
        extension.AddNamespaceDeclaration("xm", "http://schemas.microsoft.com/office/excel/2006/main");
        extension.Append(sparklineGroups);
    }

    private static void EnsureSparklineCompatibilityNamespaces(DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet)
    {
        // Declares the mc and xr2 prefixes on the worksheet root.
        worksheet.AddNamespaceDeclaration("mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
        worksheet.AddNamespaceDeclaration("xr2", "http://schemas.microsoft.com/office/spreadsheetml/2015/revision2");

        var compatibilityAttributes = worksheet.MCAttributes ?? new MarkupCompatibilityAttributes();
        // Ignorable is a space-separated list of prefixes, e.g. "x14ac" becomes "x14ac xr2", an
        // empty or missing value becomes "xr2", and a list that already has xr2 is left unchanged.
        var ignorable = (compatibilityAttributes.Ignorable?.Value ?? string.Empty)
            .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
            .ToList();

        if (!ignorable.Any(token => string.Equals(token, "xr2", StringComparison.Ordinal)))
            ignorable.Add("xr2");

        compatibilityAttributes.Ignorable = string.Join(" ", ignorable);
        // Assigning back is needed when MCAttributes was null and a new instance was created
        // above.
        worksheet.MCAttributes = compatibilityAttributes;
    }

    private static void RemoveSparklineExtension(WorksheetPart worksheetPart)
    {
        // Without an extLst there is nothing to remove.
        var extensionList = worksheetPart.Worksheet.GetFirstChild<WorksheetExtensionList>();
        if (extensionList == null)
            return;

        var extension = extensionList.Elements<WorksheetExtension>()
            .FirstOrDefault(e => string.Equals(e.Uri?.Value, "{05C60535-1F16-4fd2-B633-F4F36F0B64E0}", StringComparison.OrdinalIgnoreCase));

        extension?.Remove();

        // An extLst left empty is removed too, so no empty element stays behind.
        if (!extensionList.HasChildren)
            extensionList.Remove();
    }

}
