/*
 * Reads every pivot table definition linked to one worksheet part of an Open XML spreadsheet and
 * copies it into the Bradavel.Coworker.Xlsx pivot table model. The method works through each
 * definition one section at a time: top-level attributes, location, pivot fields with their items,
 * row and column field indexes, row and column items, page fields, data fields, filters, formats,
 * conditional formats, hierarchies, style settings and the extension list. Optional XML attributes
 * are copied only when the source has them, so unset model properties stand for attributes absent
 * from the file. Enum attributes and nested structures go through helpers of this partial class
 * such as MapAxisToProto, ToProtoPivotArea and ParseAutoFilter.
 */
using System.Collections.Generic;
using Bradavel.Coworker.Xlsx;
using A    = DocumentFormat.OpenXml.Drawing;
using OXml = DocumentFormat.OpenXml;
using S    = DocumentFormat.OpenXml.Spreadsheet;

public static partial class XlsxReader
{
    /// <summary>
    /// Builds one PivotTable per pivot table part of the given worksheet part. It returns null
    /// instead of an empty list when the worksheet has no pivot table parts, or when every
    /// definition was skipped.
    /// </summary>
    private static List<Bradavel.Coworker.Xlsx.PivotTable>? ExtractPivotTables(
        DocumentFormat.OpenXml.Packaging.WorksheetPart part)
    {
        // Gets one entry per definition that passes the cacheId check. The list is returned only
        // if at least one entry was added.
        var result = new List<Bradavel.Coworker.Xlsx.PivotTable>();
        // GetPartsOfType yields the pivot table parts related to this worksheet part, and each one
        // is handled on its own. No state is shared between iterations except the result list.
        foreach (var ptp in part.GetPartsOfType<DocumentFormat.OpenXml.Packaging.PivotTablePart>())
        {
            // A part with no loaded definition, or a definition without a cacheId attribute, is
            // skipped entirely and leaves no trace in the result. CacheId is needed below because
            // the model requires it at construction.
            var def = ptp.PivotTableDefinition;
            if (def == null || def.CacheId?.HasValue != true)
                continue;

            // Name falls back to an empty string when the attribute is missing. CacheId is read
            // from an unsigned attribute and cast to int.
            var pivot = new Bradavel.Coworker.Xlsx.PivotTable
            {
                Name     = def.Name?.Value ?? string.Empty,
                CacheId  = (int)def.CacheId.Value!,
            };
            // Both header captions are copied whenever the attribute exists, even when its text is
            // empty. This differs from the data and grand-total captions further down.
            if (def.RowHeaderCaption?.Value != null)        pivot.RowHeaderCaption        = def.RowHeaderCaption.Value;
            if (def.ColumnHeaderCaption?.Value != null)     pivot.ColumnHeaderCaption     = def.ColumnHeaderCaption.Value;
            // Each of the following flags and numbers is copied only when the XML attribute is
            // present. An absent attribute leaves the model property unset rather than writing a
            // default, so a later writer can tell the two cases apart.
            if (def.DataPosition?.HasValue == true)            pivot.DataPosition            = def.DataPosition.Value;
            if (def.SubtotalHiddenItems?.HasValue == true)     pivot.SubtotalHiddenItems     = def.SubtotalHiddenItems.Value;
            if (def.ShowHeaders?.HasValue == true)             pivot.ShowHeaders             = def.ShowHeaders.Value;
            if (def.ApplyNumberFormats?.HasValue == true)      pivot.ApplyNumberFormats      = def.ApplyNumberFormats.Value;
            if (def.ApplyBorderFormats?.HasValue == true)      pivot.ApplyBorderFormats      = def.ApplyBorderFormats.Value;
            if (def.ApplyFontFormats?.HasValue == true)        pivot.ApplyFontFormats        = def.ApplyFontFormats.Value;
            if (def.ApplyPatternFormats?.HasValue == true)     pivot.ApplyPatternFormats     = def.ApplyPatternFormats.Value;
            if (def.ApplyAlignmentFormats?.HasValue == true)   pivot.ApplyAlignmentFormats   = def.ApplyAlignmentFormats.Value;
            if (def.ApplyWidthHeightFormats?.HasValue == true) pivot.ApplyWidthHeightFormats = def.ApplyWidthHeightFormats.Value;
            // Only non-empty caption text is kept. dataCaption="" is treated the same as a missing
            // attribute, because the pattern requires Length greater than zero.
            if (def.DataCaption?.Value is { Length: > 0 } dc) pivot.DataCaption = dc;
            if (def.GrandTotalCaption?.Value is { Length: > 0 } gtc) pivot.GrandTotalCaption = gtc;
            if (def.UpdatedVersion?.HasValue == true)          pivot.UpdatedVersion          = def.UpdatedVersion.Value;
            if (def.MinRefreshableVersion?.HasValue == true)   pivot.MinRefreshableVersion   = def.MinRefreshableVersion.Value;
            if (def.UseAutoFormatting?.HasValue == true)       pivot.UseAutoFormatting       = def.UseAutoFormatting.Value;
            if (def.ItemPrintTitles?.HasValue == true)         pivot.ItemPrintTitles         = def.ItemPrintTitles.Value;
            if (def.CreatedVersion?.HasValue == true)          pivot.CreatedVersion          = def.CreatedVersion.Value;
            if (def.Indent?.HasValue == true)                  pivot.Indent                  = def.Indent.Value;
            if (def.OutlineData?.HasValue == true)             pivot.OutlineData             = def.OutlineData.Value;
            if (def.MultipleFieldFilters?.HasValue == true)    pivot.MultipleFieldFilters    = def.MultipleFieldFilters.Value;
            if (def.ChartFormat?.HasValue == true)             pivot.ChartFormat             = def.ChartFormat.Value;
            if (def.DataOnRows?.HasValue == true)              pivot.DataOnRows              = def.DataOnRows.Value;
            if (def.RowGrandTotals?.HasValue == true)          pivot.RowGrandTotals          = def.RowGrandTotals.Value;
            if (def.ColumnGrandTotals?.HasValue == true)       pivot.ColumnGrandTotals       = def.ColumnGrandTotals.Value;

            // The location element is optional. When it is missing, pivot.Location is never
            // assigned.
            var loc = def.Location;
            if (loc != null)
            {
                // Reference falls back to an empty string when the ref attribute is missing. The
                // offset attributes below are unsigned and cast to int.
                var pl = new Bradavel.Coworker.Xlsx.PivotTableLocation
                {
                    Reference = loc.Reference?.Value ?? string.Empty,
                };
                if (loc.FirstHeaderRow?.HasValue == true)    pl.FirstHeaderRow    = (int)loc.FirstHeaderRow.Value;
                if (loc.FirstDataRow?.HasValue == true)      pl.FirstDataRow      = (int)loc.FirstDataRow.Value;
                if (loc.FirstDataColumn?.HasValue == true)   pl.FirstDataColumn   = (int)loc.FirstDataColumn.Value;
                if (loc.RowPageCount?.HasValue == true)      pl.RowPageCount      = (int)loc.RowPageCount.Value;
                // The ColumnsPerPage attribute is stored under the model name ColumnPageCount.
                if (loc.ColumnsPerPage?.HasValue == true)    pl.ColumnPageCount   = (int)loc.ColumnsPerPage.Value;
                pivot.Location = pl;
            }

            // Pivot fields are read in document order. Each pivotField element produces exactly
            // one model field, even one with no attributes at all, so the model list keeps the
            // same length and order as the XML.
            var pivotFields = def.PivotFields;
            if (pivotFields != null)
            {
                // pfIdx gives each field its zero-based position. Example: with three pivotField
                // elements, the fields get Index 0, 1 and 2, whatever attributes they carry.
                var pfIdx = 0;
                foreach (var pfEl in pivotFields.Elements<S.PivotField>())
                {
                    var pf = new Bradavel.Coworker.Xlsx.PivotField
                    {
                        Index = pfIdx++,
                        Name  = pfEl.Name?.Value ?? string.Empty,
                    };
                    // The axis goes through MapAxisToProto. An Unspecified result means the value
                    // had no mapping, and then AxisEnum stays unset instead of holding
                    // Unspecified.
                    if (pfEl.Axis?.HasValue == true)
                    {
                        var axis = MapAxisToProto(pfEl.Axis.Value);
                        if (axis != PivotAxis.Unspecified) pf.AxisEnum = axis;
                    }
                    if (pfEl.DataField?.HasValue == true)                pf.DataField                = pfEl.DataField.Value;
                    if (pfEl.ShowAll?.HasValue == true)                  pf.ShowAll                  = pfEl.ShowAll.Value;
                    if (pfEl.SubtotalTop?.HasValue == true)              pf.SubtotalTop              = pfEl.SubtotalTop.Value;
                    if (pfEl.MultipleItemSelectionAllowed?.HasValue == true) pf.MultipleItemSelectionAllowed = pfEl.MultipleItemSelectionAllowed.Value;
                    if (pfEl.Compact?.HasValue == true)                  pf.Compact                  = pfEl.Compact.Value;
                    if (pfEl.Outline?.HasValue == true)                  pf.Outline                  = pfEl.Outline.Value;
                    if (pfEl.DefaultSubtotal?.HasValue == true)          pf.DefaultSubtotal          = pfEl.DefaultSubtotal.Value;
                    if (pfEl.MeasureFilter?.HasValue == true)            pf.MeasureFilter            = pfEl.MeasureFilter.Value;
                    if (pfEl.AllDrilled?.HasValue == true)               pf.AllDrilled               = pfEl.AllDrilled.Value;
                    if (pfEl.DataSourceSort?.HasValue == true)           pf.DataSourceSort           = pfEl.DataSourceSort.Value;
                    if (pfEl.DefaultAttributeDrillState?.HasValue == true) pf.DefaultAttributeDrillState = pfEl.DefaultAttributeDrillState.Value;
                    if (pfEl.DragToRow?.HasValue == true)                pf.DragToRow                = pfEl.DragToRow.Value;
                    if (pfEl.DragToColumn?.HasValue == true)             pf.DragToColumn             = pfEl.DragToColumn.Value;
                    if (pfEl.DragToPage?.HasValue == true)               pf.DragToPage               = pfEl.DragToPage.Value;
                    if (pfEl.NumberFormatId?.HasValue == true)           pf.NumberFormatId           = pfEl.NumberFormatId.Value;
                    // Sort type follows the same rule as the axis: an Unspecified mapping leaves
                    // SortTypeEnum unset.
                    if (pfEl.SortType?.HasValue == true)
                    {
                        var sort = MapSortToProto(pfEl.SortType.Value);
                        if (sort != FieldSort.Unspecified) pf.SortTypeEnum = sort;
                    }

                    var pfItems = pfEl.Items;
                    if (pfItems != null)
                    {
                        foreach (var itemEl in pfItems.Elements<S.Item>())
                        {
                            var pfi = new Bradavel.Coworker.Xlsx.PivotFieldItem();
                            // The item type is turned into a token string through GetEnumToken and
                            // then MapItemTypeToToken. A null or empty token leaves pfi.Type
                            // unset.
                            string? itemTypeToken = null;
                            if (itemEl.ItemType?.HasValue == true)
                                itemTypeToken = MapItemTypeToToken(GetEnumToken(itemEl.ItemType));
                            if (!string.IsNullOrEmpty(itemTypeToken)) pfi.Type = itemTypeToken!;
                            if (itemEl.Index?.HasValue == true)        pfi.Index        = (int)itemEl.Index.Value;
                            if (itemEl.Hidden?.HasValue == true)       pfi.Hidden       = itemEl.Hidden.Value;
                            if (itemEl.Calculated?.HasValue == true)   pfi.Calculated   = itemEl.Calculated.Value;
                            if (itemEl.Missing?.HasValue == true)      pfi.Missing      = itemEl.Missing.Value;
                            if (itemEl.HideDetails?.HasValue == true)  pfi.HideDetails  = itemEl.HideDetails.Value;
                            if (itemEl.ItemName?.Value is { } itemName) pfi.Name = itemName;
                            // An item that sets none of the seven properties is dropped. For
                            // example, a bare item element with no attributes adds nothing. As a
                            // result, pf.Items can hold fewer entries than the XML, and positions
                            // in the two lists may not line up.
                            if (pfi.HasType || pfi.HasIndex || pfi.HasHidden || pfi.HasCalculated ||
                                pfi.HasMissing || pfi.HasHideDetails || pfi.HasName)
                                pf.Items.Add(pfi);
                        }
                    }

                    // The auto-sort scope is kept only when it contains a pivotArea and
                    // ToProtoPivotArea returns a non-null area. Otherwise pf.AutoSortScope stays
                    // unset.
                    var autoSort = pfEl.AutoSortScope;
                    if (autoSort?.PivotArea != null)
                    {
                        var paProto = ToProtoPivotArea(autoSort.PivotArea);
                        if (paProto != null)
                            pf.AutoSortScope = new Bradavel.Coworker.Xlsx.PivotAutoSortScope { Area = paProto };
                    }

                    // Every field is added here, whatever it contains, which keeps the Index
                    // numbering contiguous.
                    pivot.PivotFields.Add(pf);
                }
            }

            var rowFields = def.RowFields;
            if (rowFields != null)
            {
                // Row field entries without an x attribute are skipped. The remaining values are
                // added in document order, so pivot.RowFields lists field positions in the order
                // the rows are laid out.
                foreach (var rf in rowFields.Elements<S.Field>())
                {
                    if (rf.Index?.HasValue == true) pivot.RowFields.Add(rf.Index.Value!);
                }
            }
            var colFields = def.ColumnFields;
            if (colFields != null)
            {
                foreach (var cf in colFields.Elements<S.Field>())
                {
                    if (cf.Index?.HasValue == true) pivot.ColumnFields.Add(cf.Index.Value!);
                }
            }

            // Each row item element becomes a PivotFieldItem. The same model type as field items
            // is reused, but different properties are filled in.
            var rowItems = def.RowItems;
            if (rowItems != null)
            {
                foreach (var ri in rowItems.Elements<S.RowItem>())
                {
                    var pfi = new Bradavel.Coworker.Xlsx.PivotFieldItem();
                    // The item type goes through the same token mapping as the pivot field items
                    // above. A null or empty token leaves Type unset.
                    var riToken = ri.ItemType?.HasValue == true ? MapItemTypeToToken(GetEnumToken(ri.ItemType)) : null;
                    if (!string.IsNullOrEmpty(riToken)) pfi.Type = riToken!;
                    if (ri.RepeatedItemCount?.HasValue == true) pfi.RepeatedItemCount = (int)ri.RepeatedItemCount.Value;
                    // The element's i attribute is stored as DataFieldIndex, not as Index. Index
                    // is filled from the member-property children below.
                    if (ri.Index?.HasValue == true)            pfi.DataFieldIndex      = (int)ri.Index.Value;
                    // Each x child always adds an entry to MemberProperties. Only children with a
                    // v value also add to MemberPropertyIndexes, and the first such value becomes
                    // pfi.Index. Example: r="1" with children v=3, no v, v=5 gives
                    // RepeatedItemCount 1, MemberPropertyIndexes [3,5], three MemberProperties
                    // entries and Index 3.
                    foreach (var mpi in ri.Elements<S.MemberPropertyIndex>())
                    {
                        var pi = new Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex();
                        if (mpi.Val?.HasValue == true)
                        {
                            var val = mpi.Val.Value;
                            pfi.MemberPropertyIndexes.Add(val);
                            pi.Value = val;
                            if (!pfi.HasIndex) pfi.Index = val;
                        }
                        pfi.MemberProperties.Add(pi);
                    }
                    pivot.RowItems.Add(pfi);
                }
            }
            // Column items are read the same way as row items, including the S.RowItem element
            // type and the member-property rules. Only the target list differs.
            var colItems = def.ColumnItems;
            if (colItems != null)
            {
                foreach (var ci in colItems.Elements<S.RowItem>())
                {
                    var pfi = new Bradavel.Coworker.Xlsx.PivotFieldItem();
                    var ciToken = ci.ItemType?.HasValue == true ? MapItemTypeToToken(GetEnumToken(ci.ItemType)) : null;
                    if (!string.IsNullOrEmpty(ciToken)) pfi.Type = ciToken!;
                    if (ci.RepeatedItemCount?.HasValue == true) pfi.RepeatedItemCount = (int)ci.RepeatedItemCount.Value;
                    if (ci.Index?.HasValue == true)            pfi.DataFieldIndex      = (int)ci.Index.Value;
                    foreach (var mpi in ci.Elements<S.MemberPropertyIndex>())
                    {
                        var pi = new Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex();
                        if (mpi.Val?.HasValue == true)
                        {
                            var val = mpi.Val.Value;
                            pfi.MemberPropertyIndexes.Add(val);
                            pi.Value = val;
                            if (!pfi.HasIndex) pfi.Index = val;
                        }
                        pfi.MemberProperties.Add(pi);
                    }
                    pivot.ColumnItems.Add(pfi);
                }
            }

            // Page fields keep their document order. A missing fld attribute gives Field 0, the
            // same value as an explicit reference to the first field.
            var pageFields = def.PageFields;
            if (pageFields != null)
            {
                foreach (var pf in pageFields.Elements<S.PageField>())
                {
                    var ppf = new Bradavel.Coworker.Xlsx.PivotPageField
                    {
                        Field = pf.Field?.Value ?? 0,
                    };
                    // An empty page field name is treated as missing. Item is cast from an
                    // unsigned attribute to int.
                    if (pf.Name?.Value is { Length: > 0 } pfName) ppf.Name = pfName;
                    if (pf.Item?.HasValue == true)            ppf.Item     = (int)pf.Item.Value;
                    if (pf.Hierarchy?.HasValue == true)       ppf.Hierarchy = pf.Hierarchy.Value;
                    pivot.PageFields.Add(ppf);
                }
            }

            // Data fields keep their document order. A missing fld attribute gives Field 0, and
            // the unsigned value is cast to int.
            var dataFields = def.DataFields;
            if (dataFields != null)
            {
                foreach (var df in dataFields.Elements<S.DataField>())
                {
                    var pdf = new Bradavel.Coworker.Xlsx.PivotDataField
                    {
                        Field = (int)(df.Field?.Value ?? 0u),
                    };
                    if (df.Name?.Value is { Length: > 0 } dfName) pdf.Name = dfName;
                    // The subtotal function goes through MapSubtotalToProto. An Unspecified result
                    // leaves SubtotalEnum unset.
                    if (df.Subtotal?.HasValue == true)
                    {
                        var sub = MapSubtotalToProto(df.Subtotal.Value);
                        if (sub != DataConsolidateFunction.Unspecified) pdf.SubtotalEnum = sub;
                    }
                    // ShowDataAs is stored as the raw enum token from GetEnumToken, with no
                    // mapping step. A null or empty token leaves ShowAs unset.
                    var showAs = df.ShowDataAs?.HasValue == true
                        ? GetEnumToken(df.ShowDataAs)
                        : null;
                    if (!string.IsNullOrEmpty(showAs)) pdf.ShowAs = showAs!;
                    if (df.BaseField?.HasValue == true)       pdf.BaseField    = df.BaseField.Value;
                    if (df.BaseItem?.HasValue == true)        pdf.BaseItem     = (int)df.BaseItem.Value;
                    if (df.NumberFormatId?.HasValue == true)  pdf.NumberFormatId = df.NumberFormatId.Value;
                    pivot.DataFields.Add(pdf);
                }
            }

            // Each pivot filter becomes one model filter and is always added, even when only the
            // field is known. A missing fld attribute gives 0.
            var pivotFilters = def.PivotFilters;
            if (pivotFilters != null)
            {
                foreach (var filter in pivotFilters.Elements<S.PivotFilter>())
                {
                    var pfv = new Bradavel.Coworker.Xlsx.PivotFilter
                    {
                        Field = (int)(filter.Field?.Value ?? 0u),
                    };
                    // The filter type goes through MapFilterToProto. An Unspecified result leaves
                    // TypeEnum unset.
                    if (filter.Type?.HasValue == true)
                    {
                        var ptProto = MapFilterToProto(filter.Type.Value);
                        if (ptProto != PivotFilterType.Unspecified) pfv.TypeEnum = ptProto;
                    }
                    // An empty name or description counts as missing, so neither property is set
                    // from an empty attribute.
                    var fName = filter.Name?.Value ?? string.Empty;
                    if (!string.IsNullOrEmpty(fName)) pfv.Name = fName;
                    var fDesc = filter.Description?.Value ?? string.Empty;
                    if (!string.IsNullOrEmpty(fDesc)) pfv.Description = fDesc;
                    if (filter.EvaluationOrder?.HasValue == true) pfv.EvaluationOrder = filter.EvaluationOrder.Value;
                    if (filter.MeasureField?.HasValue == true)    pfv.MeasureField   = filter.MeasureField.Value;
                    // The nested autoFilter element is converted by ParseAutoFilter. A null result
                    // leaves pfv.AutoFilter unset.
                    if (filter.AutoFilter != null)
                    {
                        var af = ParseAutoFilter(filter.AutoFilter);
                        if (af != null) pfv.AutoFilter = af;
                    }
                    pivot.Filters.Add(pfv);
                }
            }

            // These four layout flags are read after the filters. Each one writes its own property
            // and depends on no earlier step, so their position in the method has no effect on the
            // result.
            if (def.Compact?.HasValue == true)              pivot.Compact              = def.Compact.Value;
            if (def.Outline?.HasValue == true)              pivot.Outline              = def.Outline.Value;
            if (def.ShowDrill?.HasValue == true)            pivot.ShowDrill            = def.ShowDrill.Value;
            if (def.CompactData?.HasValue == true)          pivot.CompactData          = def.CompactData.Value;

            // A format entry is kept only when it has a format id or a converted pivot area. An
            // entry that gives neither is dropped.
            var formats = def.Formats;
            if (formats != null)
            {
                foreach (var fmt in formats.Elements<S.Format>())
                {
                    var pFmt = new Bradavel.Coworker.Xlsx.PivotFormat();
                    if (fmt.FormatId?.HasValue == true) pFmt.FormatId = fmt.FormatId.Value;
                    var paProto = ToProtoPivotArea(fmt.PivotArea);
                    if (paProto != null) pFmt.Area = paProto;
                    if (pFmt.HasFormatId || pFmt.Area != null) pivot.Formats.Add(pFmt);
                }
            }

            // A conditional format is kept only when it has a mapped scope, a priority, or at
            // least one converted pivot area.
            var conditionalFormats = def.ConditionalFormats;
            if (conditionalFormats != null)
            {
                foreach (var cf in conditionalFormats.Elements<S.ConditionalFormat>())
                {
                    var pcf = new Bradavel.Coworker.Xlsx.PivotConditionalFormat();
                    if (cf.Scope?.HasValue == true)
                    {
                        // The scope goes through MapConditionalFormatScopeToProto. An Unspecified
                        // result leaves ScopeEnum unset, and such an entry may then be dropped by
                        // the check below.
                        var sct = MapConditionalFormatScopeToProto(cf.Scope.Value);
                        if (sct != PivotConditionalFormatScope.Unspecified) pcf.ScopeEnum = sct;
                    }
                    if (cf.Priority?.HasValue == true) pcf.Priority = cf.Priority.Value;
                    var pAreas = cf.PivotAreas;
                    if (pAreas != null)
                    {
                        foreach (var area in pAreas.Elements<S.PivotArea>())
                        {
                            // Pivot areas that ToProtoPivotArea turns into null are left out, so
                            // pcf.Areas can be shorter than the XML list.
                            var paProto = ToProtoPivotArea(area);
                            if (paProto != null) pcf.Areas.Add(paProto);
                        }
                    }
                    if (pcf.HasScopeEnum || pcf.HasPriority || pcf.Areas.Count > 0)
                        pivot.ConditionalFormats.Add(pcf);
                }
            }

            var phs = def.PivotHierarchies;
            if (phs != null)
            {
                // Unlike pivot fields, hierarchy entries are filtered by HasPivotHierarchyPayload.
                // Positions in pivot.PivotHierarchies therefore need not match positions in the
                // XML.
                foreach (var ph in phs.Elements<S.PivotHierarchy>())
                {
                    var pMh = new Bradavel.Coworker.Xlsx.PivotHierarchy();
                    if (ph.Outline?.HasValue == true)                 pMh.Outline                 = ph.Outline.Value;
                    if (ph.MultipleItemSelectionAllowed?.HasValue == true) pMh.MultipleItemSelectionAllowed = ph.MultipleItemSelectionAllowed.Value;
                    if (ph.SubtotalTop?.HasValue == true)             pMh.SubtotalTop             = ph.SubtotalTop.Value;
                    if (ph.ShowInFieldList?.HasValue == true)         pMh.ShowInFieldList         = ph.ShowInFieldList.Value;
                    if (ph.DragToRow?.HasValue == true)               pMh.DragToRow               = ph.DragToRow.Value;
                    if (ph.DragToColumn?.HasValue == true)            pMh.DragToColumn            = ph.DragToColumn.Value;
                    if (ph.DragToPage?.HasValue == true)              pMh.DragToPage              = ph.DragToPage.Value;
                    if (ph.DragToData?.HasValue == true)              pMh.DragToData              = ph.DragToData.Value;
                    if (ph.DragOff?.HasValue == true)                 pMh.DragOff                 = ph.DragOff.Value;
                    if (ph.IncludeNewItemsInFilter?.HasValue == true) pMh.IncludeNewItemsInFilter = ph.IncludeNewItemsInFilter.Value;
                    // The caption is copied whenever it is non-null, even when empty. The payload
                    // check then decides whether to keep the entry.
                    if (ph.Caption?.Value != null)                 pMh.Caption                 = ph.Caption.Value;
                    if (HasPivotHierarchyPayload(pMh)) pivot.PivotHierarchies.Add(pMh);
                }
            }

            var rhu = def.RowHierarchiesUsage;
            if (rhu != null)
            {
                // Each row hierarchy usage is kept only when its value attribute is present.
                // Entries without it are dropped, which can shorten the list relative to the XML.
                foreach (var u in rhu.Elements<S.RowHierarchyUsage>())
                {
                    var pU = new Bradavel.Coworker.Xlsx.PivotHierarchyUsage();
                    if (u.Value?.HasValue == true) pU.HierarchyUsage = u.Value.Value;
                    if (pU.HasHierarchyUsage) pivot.RowHierarchyUsages.Add(pU);
                }
            }
            var chu = def.ColumnHierarchiesUsage;
            if (chu != null)
            {
                // Column hierarchy usages follow the same rule as row usages.
                foreach (var u in chu.Elements<S.ColumnHierarchyUsage>())
                {
                    var pU = new Bradavel.Coworker.Xlsx.PivotHierarchyUsage();
                    if (u.Value?.HasValue == true) pU.HierarchyUsage = u.Value.Value;
                    if (pU.HasHierarchyUsage) pivot.ColumnHierarchyUsages.Add(pU);
                }
            }

            // The style element is optional. The null-conditional reads make each check below
            // false when it is missing, so no style properties are set.
            var pts = def.PivotTableStyle;
            // A missing or empty style name leaves StyleName unset.
            var styleName = pts?.Name?.Value;
            if (!string.IsNullOrEmpty(styleName)) pivot.StyleName = styleName;
            if (pts?.ShowRowHeaders?.HasValue == true)    pivot.ShowRowHeaders    = pts.ShowRowHeaders.Value;
            // ShowColumnHeaders and ShowColumnStripes are stored under the shorter model names
            // ShowColHeaders and ShowColStripes.
            if (pts?.ShowColumnHeaders?.HasValue == true) pivot.ShowColHeaders    = pts.ShowColumnHeaders.Value;
            if (pts?.ShowRowStripes?.HasValue == true)    pivot.ShowRowStripes    = pts.ShowRowStripes.Value;
            if (pts?.ShowColumnStripes?.HasValue == true)  pivot.ShowColStripes   = pts.ShowColumnStripes.Value;
            if (pts?.ShowLastColumn?.HasValue == true)    pivot.ShowLastColumn    = pts.ShowLastColumn.Value;

            // Pivot-level x:extLst — opaque payload.
            if (def.PivotTableDefinitionExtensionList != null)
            {
                // The extension list is kept as its full OuterXml string, unparsed. Its contents
                // pass through without being read into typed properties.
                var xml = def.PivotTableDefinitionExtensionList.OuterXml;
                if (!string.IsNullOrEmpty(xml)) pivot.ExtensionListXml = xml;
            }

            // The pivot is added only after every section has been read. A definition that passed
            // the cacheId check always produces one entry, even when all optional sections are
            // missing.
            result.Add(pivot);
        }
        // An empty result becomes null. Callers can therefore test for null to know that the
        // worksheet yielded no pivot tables.
        return result.Count > 0 ? result : null;
    }
}
