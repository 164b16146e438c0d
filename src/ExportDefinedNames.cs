/*
 * Turns the workbook message's defined names into a w-less spreadsheet definedNames element and
 * sets it on the workbook part. Each name always gets its name and formula text. Every optional
 * attribute is written only when its presence flag is set, so attributes that were absent stay
 * absent.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Workbook = Bradavel.Coworker.Xlsx.Workbook;

/// Workbook-scoped defined names: the inverse of XlsxReader.ExtractDefinedNames.
internal static class ExportDefinedNames
{
    internal static void WriteDefinedNames(WorkbookPart workbookPart, Workbook wb)
    {
        // With no names message or an empty list, nothing is written, not even an empty
        // definedNames element.
        if (wb.DefinedNames is null || wb.DefinedNames.Names.Count == 0)
        {
            return;
        }

        var definedNames = new DefinedNames();
        foreach (var entry in wb.DefinedNames.Names)
        {
            var definedName = new DefinedName { Name = entry.Name, Text = entry.Text };
            // The message keeps the sheet index and function group id as signed numbers; the casts
            // fit them to the unsigned attributes, so a negative value would wrap around.
            if (entry.HasLocalSheetId) definedName.LocalSheetId = (uint)entry.LocalSheetId;
            if (entry.HasHidden) definedName.Hidden = entry.Hidden;
            if (entry.HasComment) definedName.Comment = entry.Comment;
            if (entry.HasDescription) definedName.Description = entry.Description;
            if (entry.HasCustomMenu) definedName.CustomMenu = entry.CustomMenu;
            if (entry.HasHelp) definedName.Help = entry.Help;
            if (entry.HasStatusBar) definedName.StatusBar = entry.StatusBar;
            if (entry.HasShortcutKey) definedName.ShortcutKey = entry.ShortcutKey;
            if (entry.HasFunction) definedName.Function = entry.Function;
            if (entry.HasVbProcedure) definedName.VbProcedure = entry.VbProcedure;
            if (entry.HasFunctionGroupId) definedName.FunctionGroupId = (uint)entry.FunctionGroupId;
            if (entry.HasPublishToServer) definedName.PublishToServer = entry.PublishToServer;
            if (entry.HasWorkbookParameter) definedName.WorkbookParameter = entry.WorkbookParameter;
            if (entry.HasXlm) definedName.Xlm = entry.Xlm;
            definedNames.Append(definedName);
        }

        // The typed setter keeps CT_Workbook order (definedNames after sheets, before pivotCaches).
        workbookPart.Workbook.DefinedNames = definedNames;
    }
}
