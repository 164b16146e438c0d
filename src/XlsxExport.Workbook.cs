/*
 * Writes an in-memory workbook model to the given stream as an xlsx package. Package-level parts
 * come first: styles, theme, metadata, feature property bags, the shared string table and pivot
 * caches. Each sheet then gets its own worksheet part, whose child elements are appended one after
 * another in SpreadsheetML order, followed by drawings, tables, pivot tables and extension blocks.
 * Several things built once before the loop are used by every sheet: the shared-string index, the
 * threaded-comment person and comment id maps, and the sheet id counter. After the loop come
 * workbook-scoped persons, defined names and slicer caches, then the saves, and finally Python
 * artifacts once the package is closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Drawing = Bradavel.Coworker.Xlsx.Drawing;
using Workbook = Bradavel.Coworker.Xlsx.Workbook;

public static partial class XlsxExport
{
    /// <summary>
    /// Builds the whole package in one pass. Most helpers append to the end of a part's element
    /// tree, so the call order in this method decides the element order in the saved XML and must
    /// be kept when adding new calls.
    /// </summary>
    internal static void ExportWorkbookToXlsx(Workbook wb, Stream output)
    {
        // With autoSave on, the package flushes its parts to the stream when this using block
        // disposes it, which happens before the Python artifacts are embedded.
        using (var doc = SpreadsheetDocument.Create(
            output, SpreadsheetDocumentType.Workbook, autoSave: true))
        {
            // The workbook root element is created up front because later helpers append sheets,
            // defined names and other children to it.
            var workbookPart = doc.AddWorkbookPart();
            workbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();

            // Styles, theme, metadata, and similar package-level parts must exist
            // before sheet formulas that reference style indices or theme colors.
            if (wb.Styles is not null)
            {
                // A styles part is added only when the model carries styles. Without one, cell
                // style indices are dropped further down.
                var stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
                // BuildStylesheetFromProto materialises the <numFmts>, <fonts>,
                // <fills>, <borders>, <cellStyleXfs>, <cellXfs>, and <cellStyles>
                // blocks the proto carries.
                stylesPart.Stylesheet = BuildStylesheetFromProto(wb.Styles);
                stylesPart.Stylesheet.Save();
            }
            // Theme, metadata and feature property bags are all given the same workbook part,
            // ahead of any worksheet.
            ExportTheme.AttachThemeToWorkbook(workbookPart, wb.Theme);
            WriteMetadataPart(workbookPart, wb.Metadata);
            WriteFeaturePropertyBags(workbookPart, wb.FeaturePropertyBags);

            // Starts as an empty table. Cells fill it as they are built and it is saved at the
            // end. The ordinal index maps each distinct string to its table position and is shared
            // by all sheets, so a string repeated anywhere in the workbook reuses one entry, while
            // "Total" and "total" stay separate.
            var sharedStringPart = workbookPart.AddNewPart<SharedStringTablePart>();
            sharedStringPart.SharedStringTable = new SharedStringTable();
            var sharedStringIndex = new Dictionary<string, int>(StringComparer.Ordinal);

            // The Sheets container is appended before the loop so each finished sheet can be
            // registered in it in iteration order.
            var sheetsElement = workbookPart.Workbook.AppendChild(new Sheets());
            // Pivot caches are written on the workbook part before any sheet, ahead of
            // WritePivotTablesForSheet, which later receives the same workbook part.
            ExportPivotCaches.WritePivotCaches(workbookPart, wb);
            // Both maps are built once and passed to the legacy notes, threaded comments and
            // workbook persons writers, so ids stay consistent across sheets.
            var personIdMap = BuildThreadPersonIdMap(wb);
            var commentIdMap = BuildThreadCommentIdMap(wb);

            // Fallback counter for sheet ids and default names. It is pushed past any id that
            // ResolveSheetId returns.
            uint sheetId = 1;
            foreach (var sheet in wb.Sheets)
            {
                IsPlaceholderModuleSheet(sheet);

                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet();

                // Children are appended in CT_Worksheet sequence: sheetPr, dimension, sheetViews,
                // sheetFormatPr, cols, then sheetData. A null result simply skips that element.
                var sheetProperties = BuildSheetProperties(sheet);
                if (sheetProperties is not null)
                {
                    worksheetPart.Worksheet.Append(sheetProperties);
                }

                // Emit the imported sheet dimension to preserve the original
                // workbook shape, especially for control/dashboard sheets that
                // reference huge reserved areas.
                if (sheet.HasDimensionRef && !string.IsNullOrEmpty(sheet.DimensionRef))
                {
                    worksheetPart.Worksheet.Append(new SheetDimension { Reference = sheet.DimensionRef });
                }

                var sheetViews = BuildSheetViews(sheet);
                if (sheetViews is not null)
                {
                    worksheetPart.Worksheet.Append(sheetViews);
                }

                // Each attribute is set only for a positive value, so a zero or negative default
                // from the model leaves that attribute unset.
                var sheetFormatProperties = new SheetFormatProperties();
                if (sheet.DefaultRowHeight > 0f)
                {
                    sheetFormatProperties.DefaultRowHeight = sheet.DefaultRowHeight;
                }
                if (sheet.DefaultColWidth > 0f)
                {
                    sheetFormatProperties.DefaultColumnWidth = sheet.DefaultColWidth;
                }
                if (sheet.HasBaseColWidth && sheet.BaseColWidth > 0f)
                {
                    // The value is rounded to a whole number for the integer attribute. Math.Round
                    // rounds halves to even, so 8.4 becomes 8, 8.5 becomes 8 and 9.5 becomes 10.
                    sheetFormatProperties.BaseColumnWidth =
                        (uint)Math.Max(0, Math.Round(sheet.BaseColWidth));
                }
                // The element is written only if at least one attribute was set. A sheet with no
                // positive defaults gets no sheetFormatPr at all.
                if (sheetFormatProperties.HasChildren
                    || sheetFormatProperties.DefaultRowHeight != null
                    || sheetFormatProperties.DefaultColumnWidth != null
                    || sheetFormatProperties.BaseColumnWidth != null)
                {
                    worksheetPart.Worksheet.AppendChild(sheetFormatProperties);
                }

                // A null or empty column list produces no cols element, since an empty container
                // is not written.
                if (sheet.Columns is not null && sheet.Columns.Count > 0)
                {
                    var columns = new Columns();
                    foreach (var protoColumn in sheet.Columns)
                    {
                        // Column bounds are clamped to at least 1 and the width is capped at 255.
                        // For example, Min 0, Max 3 and width 300 become Min 1, Max 3 and width
                        // 255.
                        Column column = new()
                        {
                            Min = (uint)Math.Max(1, protoColumn.Min),
                            Max = (uint)Math.Max(1, protoColumn.Max),
                            Width = Math.Min(protoColumn.Width, 255f),
                            CustomWidth = protoColumn.CustomWidth,
                        };
                        // Style index 0 is the default format, so only positive indices are
                        // written. Hidden is copied only when the model says it was set.
                        if (protoColumn.StyleIndex > 0)
                        {
                            column.Style = (uint)protoColumn.StyleIndex;
                        }
                        if (protoColumn.HasHidden)
                        {
                            column.Hidden = protoColumn.Hidden;
                        }
                        columns.Append(column);
                    }
                    worksheetPart.Worksheet.Append(columns);
                }

                // Pre-walk the trimmed sheet to find every formula family that
                // the OOXML spec's shared-formula optimization can apply to.
                // Cells in the same family will be emitted as
                //     <f t="shared" si="N" ref="RANGE">FORMULA</f>
                // so identical formula strings collapse to one anchored copy
                // plus compact references — matching Excel's own emission
                // style. See ExportSharedFormulas.cs for the algorithm.
                var sharedFormulaGroups = ExportSharedFormulas.BuildSharedFormulaGroups(sheet);

                var sheetData = new SheetData();
                foreach (var protoRow in sheet.Rows)
                {
                    // Row indices below 1 are raised to 1, because OOXML row numbers are 1-based.
                    var row = new DocumentFormat.OpenXml.Spreadsheet.Row
                    {
                        RowIndex = (uint)Math.Max(1, protoRow.Index),
                    };
                    // A custom-height row always gets the customHeight flag, and its height only
                    // if positive. A non-custom row still keeps a positive height. A zero height
                    // sets no height in either case.
                    if (protoRow.CustomHeight)
                    {
                        row.CustomHeight = true;
                        if (protoRow.Height > 0f) row.Height = protoRow.Height;
                    }
                    else if (protoRow.Height > 0f)
                    {
                        row.Height = protoRow.Height;
                    }
                    if (protoRow.HasHidden) row.Hidden = protoRow.Hidden;
                    // Per the spreadsheet format, a row's s attribute applies only together with
                    // customFormat, so both are set together.
                    if (protoRow.StyleIndex > 0)
                    {
                        row.StyleIndex = (uint)protoRow.StyleIndex;
                        row.CustomFormat = true;
                    }

                    foreach (var protoCell in protoRow.Cells)
                    {
                        // The shared string part and index are passed in so text cells can point
                        // into the one shared table. The shared-formula groups decide whether a
                        // formula is written as an anchor, a shared reference or plainly.
                        var cell = BuildOpenXmlCellFromProto(protoCell, sharedStringPart, sharedStringIndex, sharedFormulaGroups);

                        // Carry the proto cell's style index into the cell's
                        // OOXML `s=` attribute when the workbook has styles.
                        if (wb.Styles is not null && protoCell.StyleIndex > 0)
                        {
                            cell.StyleIndex = (uint)protoCell.StyleIndex;
                        }

                        row.Append(cell);
                    }

                    sheetData.Append(row);
                }

                // Per-sheet shared-formula finalize step. It runs before
                // `sheetData` is appended to the worksheet.
                ExportSharedFormulas.FinalizeSharedFormulas(sharedFormulaGroups);

                // Appended only after the shared-formula finalize step, and before protection,
                // autoFilter, sortState and mergeCells, which must follow sheetData.
                worksheetPart.Worksheet.Append(sheetData);

                if (sheet.SheetProtection is not null)
                {
                    worksheetPart.Worksheet.Append(BuildSheetProtection(sheet.SheetProtection));
                }

                var autoFilter = ExportAutoFilter.BuildAutoFilter(sheet.AutoFilter);
                if (autoFilter is not null)
                {
                    worksheetPart.Worksheet.Append(autoFilter);
                }

                var sortState = ExportAutoFilter.BuildSortState(sheet.SortState);
                if (sortState is not null)
                {
                    worksheetPart.Worksheet.Append(sortState);
                }

                // Merges with no entries produce no mergeCells element, because an empty container
                // is not written.
                if (sheet.MergedCells is not null && sheet.MergedCells.Count > 0)
                {
                    var mergeCells = new MergeCells();
                    foreach (var merge in sheet.MergedCells)
                    {
                        // If one end of a merge is missing, the other end stands in for it, so a
                        // merge with only B2 becomes "B2:B2". A merge with neither end set is
                        // skipped.
                        var startAddress = !string.IsNullOrEmpty(merge.StartAddress) ? merge.StartAddress : merge.EndAddress;
                        var endAddress = !string.IsNullOrEmpty(merge.EndAddress) ? merge.EndAddress : merge.StartAddress;
                        if (string.IsNullOrEmpty(startAddress) || string.IsNullOrEmpty(endAddress)) continue;
                        mergeCells.Append(new MergeCell
                        {
                            Reference = new StringValue($"{startAddress}:{endAddress}"),
                        });
                    }
                    // Only appended when at least one merge survived the address checks above.
                    if (mergeCells.ChildElements.Count > 0)
                    {
                        worksheetPart.Worksheet.Append(mergeCells);
                    }
                }

                // x14 rule ids of data bars that need the extension block,
                // keyed by (formatting index, rule index).
                var x14RuleIdByRuleKey = new Dictionary<(int, int), string>();
                // Indexed loops are used here because the formatting and rule positions form the
                // key under which x14 data-bar ids are recorded.
                if (sheet.ConditionalFormattings is not null && sheet.ConditionalFormattings.Count > 0)
                {
                    for (int cfIdx = 0; cfIdx < sheet.ConditionalFormattings.Count; cfIdx++)
                    {
                        var cf = sheet.ConditionalFormattings[cfIdx];
                        var cfElement = new DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting();
                        var rangeTokens = new List<string>();
                        foreach (var rangeTarget in cf.Ranges)
                        {
                            // Each range becomes a "first:last" token, with a missing end copied
                            // from the other. The tokens are joined with spaces into sqref, so
                            // ranges A1 to A10 and C3 alone give "A1:A10 C3:C3".
                            var firstAddress = !string.IsNullOrEmpty(rangeTarget.StartAddress) ? rangeTarget.StartAddress : rangeTarget.EndAddress;
                            var lastAddress = !string.IsNullOrEmpty(rangeTarget.EndAddress) ? rangeTarget.EndAddress : rangeTarget.StartAddress;
                            rangeTokens.Add(!string.IsNullOrEmpty(lastAddress)
                                ? $"{firstAddress}:{lastAddress}"
                                : firstAddress);
                        }
                        // sqref is left unset when the formatting has no ranges.
                        if (rangeTokens.Count > 0)
                        {
                            cfElement.SequenceOfReferences = new ListValue<StringValue>
                            {
                                InnerText = string.Join(" ", rangeTokens),
                            };
                        }

                        for (int ruleIdx = 0; ruleIdx < cf.Rules.Count; ruleIdx++)
                        {
                            var rule = cf.Rules[ruleIdx];
                            var ruleElement = new DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule();

                            // Rules without a known type take the type implied
                            // by their payload, falling back to Expression.
                            var ruleType = MapCfType(rule.Type);
                            if (ruleType is null)
                            {
                                if (rule.ColorScale is not null) ruleType = DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValues.ColorScale;
                                else if (rule.DataBar is not null) ruleType = DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValues.DataBar;
                                else if (rule.IconSet is not null) ruleType = DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValues.IconSet;
                                else ruleType = DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValues.Expression;
                            }
                            ruleElement.Type = ruleType.Value;

                            // A zero priority is treated as unset, and a negative rank is dropped
                            // rather than cast to a huge unsigned value. Every other optional
                            // attribute is copied only when its Has flag is set.
                            if (rule.Priority != 0) ruleElement.Priority = rule.Priority;
                            if (rule.HasDxfId) ruleElement.FormatId = (uint)rule.DxfId;
                            if (rule.HasStopIfTrue) ruleElement.StopIfTrue = rule.StopIfTrue;
                            if (rule.HasAboveAverage) ruleElement.AboveAverage = rule.AboveAverage;
                            if (rule.HasPercent) ruleElement.Percent = rule.Percent;
                            if (rule.HasBottom) ruleElement.Bottom = rule.Bottom;
                            if (rule.HasText) ruleElement.Text = rule.Text;
                            var timePeriod = MapCfTimePeriod(rule.TimePeriod);
                            if (timePeriod is not null) ruleElement.TimePeriod = timePeriod.Value;
                            if (rule.HasRank && rule.Rank >= 0) ruleElement.Rank = (uint)rule.Rank;
                            if (rule.HasStdDev) ruleElement.StdDev = rule.StdDev;
                            if (rule.HasEqualAverage) ruleElement.EqualAverage = rule.EqualAverage;
                            var ruleOperator = MapCfOperator(rule.Operator);
                            if (ruleOperator is not null) ruleElement.Operator = ruleOperator.Value;

                            // Formulas are appended in model order, ahead of any colorScale,
                            // dataBar or iconSet child.
                            foreach (var f in rule.Formula)
                            {
                                ruleElement.Append(new Formula { Text = f });
                            }

                            // All cfvo elements are appended before the colors, because the schema
                            // requires the cfvo sequence to come first inside colorScale.
                            if (rule.ColorScale is not null)
                            {
                                var colorScale = new DocumentFormat.OpenXml.Spreadsheet.ColorScale();
                                foreach (var cfvo in rule.ColorScale.Cfvos)
                                {
                                    var cfvoElement = new DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValueObject();
                                    var cfvoType = MapCfvoType(cfvo.Type);
                                    if (cfvoType is not null) cfvoElement.Type = cfvoType.Value;
                                    if (cfvo.HasGte) cfvoElement.GreaterThanOrEqual = cfvo.Gte;
                                    if (!string.IsNullOrEmpty(cfvo.Val)) cfvoElement.Val = cfvo.Val;
                                    colorScale.Append(cfvoElement);
                                }
                                foreach (var c in rule.ColorScale.Colors)
                                {
                                    // ToSdkColor may return null. In that case an attribute-less
                                    // color element is still appended, so the color count matches
                                    // the model.
                                    var sdkColor = ToSdkColor(c);
                                    colorScale.Append(new DocumentFormat.OpenXml.Spreadsheet.Color
                                    {
                                        Rgb = sdkColor?.Rgb,
                                        Theme = sdkColor?.Theme,
                                        Indexed = sdkColor?.Indexed,
                                        Tint = sdkColor?.Tint,
                                        Auto = sdkColor?.Auto,
                                    });
                                }
                                ruleElement.Append(colorScale);
                            }

                            if (rule.DataBar is not null)
                            {
                                // Length limits and showValue are copied only when flagged. The
                                // cfvo entries precede the single bar color, matching the dataBar
                                // schema sequence.
                                var dataBar = new DocumentFormat.OpenXml.Spreadsheet.DataBar();
                                if (rule.DataBar.HasMinLength) dataBar.MinLength = rule.DataBar.MinLength;
                                if (rule.DataBar.HasMaxLength) dataBar.MaxLength = rule.DataBar.MaxLength;
                                if (rule.DataBar.HasShowValue) dataBar.ShowValue = rule.DataBar.ShowValue;
                                foreach (var cfvo in rule.DataBar.Cfvos)
                                {
                                    var cfvoElement = new DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValueObject();
                                    var cfvoType = MapCfvoType(cfvo.Type);
                                    if (cfvoType is not null) cfvoElement.Type = cfvoType.Value;
                                    if (cfvo.HasGte) cfvoElement.GreaterThanOrEqual = cfvo.Gte;
                                    if (!string.IsNullOrEmpty(cfvo.Val)) cfvoElement.Val = cfvo.Val;
                                    dataBar.Append(cfvoElement);
                                }
                                if (rule.DataBar.Color is not null)
                                {
                                    var sdkColor = ToSdkColor(rule.DataBar.Color);
                                    dataBar.Append(new DocumentFormat.OpenXml.Spreadsheet.Color
                                    {
                                        Rgb = sdkColor?.Rgb,
                                        Theme = sdkColor?.Theme,
                                        Indexed = sdkColor?.Indexed,
                                        Tint = sdkColor?.Tint,
                                        Auto = sdkColor?.Auto,
                                    });
                                }
                                ruleElement.Append(dataBar);
                                // The x14 id is recorded under (formatting index, rule index). The
                                // rule also gets an extension pointing at that id, so the later
                                // extension writer can pair the two.
                                if (NeedsX14DataBarExtension(rule.DataBar))
                                {
                                    var x14Id = EnsureX14RuleId(rule.Id, sheet.Name, cfIdx, ruleIdx);
                                    x14RuleIdByRuleKey[(cfIdx, ruleIdx)] = x14Id;
                                    AppendX14RuleIdExtension(ruleElement, x14Id);
                                }
                            }

                            if (rule.IconSet is not null)
                            {
                                var iconSet = new DocumentFormat.OpenXml.Spreadsheet.IconSet();
                                // An empty icon set name leaves the attribute unset. The flags and
                                // cfvo entries are copied the same way as for data bars.
                                if (!string.IsNullOrEmpty(rule.IconSet.IconSet_))
                                {
                                    SetIconSetName(iconSet, rule.IconSet.IconSet_);
                                }
                                if (rule.IconSet.HasShowValue) iconSet.ShowValue = rule.IconSet.ShowValue;
                                if (rule.IconSet.HasReverse) iconSet.Reverse = rule.IconSet.Reverse;
                                if (rule.IconSet.HasPercent) iconSet.Percent = rule.IconSet.Percent;
                                foreach (var cfvo in rule.IconSet.Cfvos)
                                {
                                    var cfvoElement = new DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValueObject();
                                    var cfvoType = MapCfvoType(cfvo.Type);
                                    if (cfvoType is not null) cfvoElement.Type = cfvoType.Value;
                                    if (cfvo.HasGte) cfvoElement.GreaterThanOrEqual = cfvo.Gte;
                                    if (!string.IsNullOrEmpty(cfvo.Val)) cfvoElement.Val = cfvo.Val;
                                    iconSet.Append(cfvoElement);
                                }
                                ruleElement.Append(iconSet);
                            }

                            cfElement.Append(ruleElement);
                        }

                        // Only emit containers that carry rules.
                        if (cfElement.ChildElements.Count > 0) worksheetPart.Worksheet.Append(cfElement);
                    }
                }

                // Data validations and hyperlinks come after conditional formatting and before
                // pageMargins in the worksheet schema, so these calls must stay between the two.
                WriteDataValidationsForSheet(worksheetPart, sheet);
                WriteCellHyperlinksForSheet(worksheetPart, sheet);

                // OOXML schema requires pageMargins AFTER conditionalFormatting
                // but BEFORE pageSetup — emit it here so the Worksheet's child
                // order matches SpreadsheetML CT_Worksheet.
                worksheetPart.Worksheet.AppendChild<DocumentFormat.OpenXml.Spreadsheet.PageMargins>(
                    new DocumentFormat.OpenXml.Spreadsheet.PageMargins
                    {
                        Left = 0.7,
                        Right = 0.7,
                        Top = 0.75,
                        Bottom = 0.75,
                        Header = 0.3,
                        Footer = 0.3,
                    });

                // Legacy notes and threaded comments get the same comment id map built before the
                // loop, so both writers use the same comment ids.
                WriteLegacyNotesForSheet(worksheetPart, sheet.Name, wb, commentIdMap);
                WriteThreadedCommentsForSheet(
                    worksheetPart, sheet.Name, wb, personIdMap, commentIdMap);

                // Pictures, charts and shapes share one drawing part per
                // worksheet: each writer records its anchors here and
                // CommitDrawingAnchors attaches them together.
                var drawingAnchors = new List<(Drawing Drawing, DocumentFormat.OpenXml.OpenXmlElement Anchor)>();
                // Each writer reports its anchors through a callback into the shared list. List
                // order is pictures, then charts, then shapes.
                ExportImages.WriteImagesForSheet(worksheetPart, sheet, wb, (d, a) => drawingAnchors.Add((d, a)));
                ExportCharts.WriteChartsForSheet(worksheetPart, sheet, (d, a) => drawingAnchors.Add((d, a)));
                // Native shapes (rect / roundRect) come after pictures and charts.
                ExportShapes.WriteShapesForSheet(worksheetPart, sheet, wb, (d, a) => drawingAnchors.Add((d, a)));
                // The returned shape id is handed to the slicer writer so slicer drawings continue
                // numbering from it.
                var nextShapeId = CommitDrawingAnchors(worksheetPart, sheet, drawingAnchors);
                // Slicer drawings follow the shared drawing part.
                ExportSlicers.WriteSlicersForSheet(worksheetPart, sheet, nextShapeId);

                // Tables, pivot tables and the extension writers below all run after the drawing
                // and slicer parts for this sheet are in place.
                ExportTables.WriteTablesForSheet(worksheetPart, sheet);

                ExportPivotTables.WritePivotTablesForSheet(worksheetPart, workbookPart, sheet, wb);

                // Sparklines (Excel 2010 x14:sparklineGroups) ride the
                // worksheet extension list.
                WriteSparklinesForSheet(worksheetPart, sheet);

                // The slicer list extension is appended after sparklines so
                // both share a single extLst.
                ExportSlicers.WriteSlicerListExtension(worksheetPart);

                // x14 extension entries for the data bars recorded above.
                WriteConditionalFormattingExtensions(worksheetPart, sheet, x14RuleIdByRuleKey);

                // The relationship id ties the Sheets entry to the worksheet part just built.
                var sheetRelationshipId = workbookPart.GetIdOfPart(worksheetPart);
                // The sheet id comes from ResolveSheetId, which receives the running counter. An
                // empty sheet name falls back to "Sheet" plus the counter, for example "Sheet3".
                var outputSheetId = ResolveSheetId(sheet, sheetId);
                var outputSheet = new DocumentFormat.OpenXml.Spreadsheet.Sheet
                {
                    Id = sheetRelationshipId,
                    Name = !string.IsNullOrEmpty(sheet.Name) ? sheet.Name : $"Sheet{sheetId}",
                    SheetId = outputSheetId,
                };
                // ApplySheetState is called on the new sheet entry before it is appended to the
                // Sheets container.
                ApplySheetState(outputSheet, sheet);
                sheetsElement.Append(outputSheet);
                // Keeps the counter ahead of both itself and any resolved id. With the counter at
                // 2 and a resolved id of 7, the next counter is 8; with a resolved id of 2 it is
                // 3.
                sheetId = Math.Max(sheetId + 1, outputSheetId + 1);
            }

            // Register the workbook-scoped person list referenced by the
            // threaded comments.
            WriteWorkbookPersons(workbookPart, wb, personIdMap);

            // Workbook-scoped defined names. Must run BEFORE the workbook.xml
            // save below so the <definedNames> element is appended to the
            // workbook element ahead of the final Save().
            ExportDefinedNames.WriteDefinedNames(workbookPart, wb);
            // SlicerCache parts claim relationships on the workbook part, like
            // pivot caches.
            ExportSlicers.WriteSlicerCaches(workbookPart, wb);

            // Both DOMs are saved explicitly after every writer has finished. The shared string
            // table is complete only at this point, since every sheet's cells have been added to
            // it.
            workbookPart.Workbook.Save();
            sharedStringPart.SharedStringTable.Save();
        }

        // Python artifacts are embedded once the package has been closed.
        EmbedPythonArtifacts(output, wb);
    }
}
