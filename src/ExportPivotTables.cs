/*
 * Turns each pivot table prototype on a sheet into an Open XML pivot table definition part
 * attached to the worksheet, then links it to a workbook-level pivot cache definition part found
 * by its cache id. The main method first indexes the workbook's existing pivot cache entries, then
 * for each prototype builds the definition element by element and saves it. Optional attributes
 * are copied only when the prototype's presence flag is set or its string is non-empty, so unset
 * values are left out of the XML instead of being written with defaults. Enum-like settings can
 * arrive as text or as a prototype enum; the enum is first converted to text and then both paths
 * share the same text-to-SDK mapping helpers, which return null for anything unrecognised.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

/// <summary>
/// Stateless helper: every member is static, and the only state carried between steps is the cache
/// lookup built at the start of WritePivotTablesForSheet and the parts handed in by the caller.
/// </summary>
internal static class ExportPivotTables
{
    /// <summary>
    /// Writes one pivot table part per prototype in sheet.PivotTables under worksheetPart, in list
    /// order. The workbook part must already own the pivot cache definition parts that the
    /// prototypes' CacheId values point to, or the new pivot table part is saved without a cache
    /// relationship. The book parameter is not read in this method.
    /// </summary>
    public static void WritePivotTablesForSheet(WorksheetPart worksheetPart, WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.Sheet sheet, Bradavel.Coworker.Xlsx.Workbook book)
    {
        // A null sheet, a null list or an empty list all return before anything is touched, so no
        // workbook pivotCaches element is created for sheets without pivot tables.
        if (sheet == null || sheet.PivotTables == null || sheet.PivotTables.Count == 0)
        {
            return;
        }

        // Built once per sheet and shared by every pivot table in the loop, mapping each workbook
        // pivotCache cacheId to its cache definition part. It may also create the workbook root or
        // the pivotCaches element if they are missing.
        Dictionary<int, PivotTableCacheDefinitionPart> cachesById = EnsureWorkbookPivotCaches(workbookPart, sheet);

        foreach (Bradavel.Coworker.Xlsx.PivotTable pivotProto in sheet.PivotTables)
        {
            // The part is created before the definition is filled in, so every non-null prototype
            // reaches here and gets its own part, even one whose definition ends up nearly empty.
            PivotTablePart? pivotTablePart = worksheetPart.AddNewPart<PivotTablePart>();
            // Children are attached to this element through its typed properties, so the order in
            // which the sections below run does not set their order in the saved XML.
            PivotTableDefinition pivotTableDefinition = new PivotTableDefinition();

            // A null or empty name leaves the name attribute off rather than writing an empty
            // string.
            if (!string.IsNullOrEmpty(pivotProto.Name))
            {
                pivotTableDefinition.Name = pivotProto.Name;
            }

            // The cache id is written as an unsigned attribute here, while the same int value is
            // used as the dictionary key at the end of the loop, so both the XML link and the part
            // relationship come from one source.
            pivotTableDefinition.CacheId = (uint)pivotProto.CacheId;

            // From here on, each Has flag gates its value, which lets a prototype express the
            // difference between false or zero and not set at all; only set attributes are
            // serialised.
            if (pivotProto.HasRowHeaderCaption)
            {
                pivotTableDefinition.RowHeaderCaption = pivotProto.RowHeaderCaption;
            }

            if (pivotProto.HasColumnHeaderCaption)
            {
                pivotTableDefinition.ColumnHeaderCaption = pivotProto.ColumnHeaderCaption;
            }

            if (pivotProto.HasDataPosition)
            {
                pivotTableDefinition.DataPosition = pivotProto.DataPosition;
            }

            if (pivotProto.HasSubtotalHiddenItems)
            {
                pivotTableDefinition.SubtotalHiddenItems = pivotProto.SubtotalHiddenItems;
            }

            if (pivotProto.HasShowHeaders)
            {
                pivotTableDefinition.ShowHeaders = pivotProto.ShowHeaders;
            }

            if (pivotProto.HasApplyNumberFormats)
            {
                pivotTableDefinition.ApplyNumberFormats = pivotProto.ApplyNumberFormats;
            }

            if (pivotProto.HasApplyBorderFormats)
            {
                pivotTableDefinition.ApplyBorderFormats = pivotProto.ApplyBorderFormats;
            }

            if (pivotProto.HasApplyFontFormats)
            {
                pivotTableDefinition.ApplyFontFormats = pivotProto.ApplyFontFormats;
            }

            if (pivotProto.HasApplyPatternFormats)
            {
                pivotTableDefinition.ApplyPatternFormats = pivotProto.ApplyPatternFormats;
            }

            if (pivotProto.HasApplyAlignmentFormats)
            {
                pivotTableDefinition.ApplyAlignmentFormats = pivotProto.ApplyAlignmentFormats;
            }

            if (pivotProto.HasApplyWidthHeightFormats)
            {
                pivotTableDefinition.ApplyWidthHeightFormats = pivotProto.ApplyWidthHeightFormats;
            }

            // Unlike the flagged settings above, the data caption is judged by its text, so an
            // empty string is treated the same as absent.
            if (!string.IsNullOrEmpty(pivotProto.DataCaption))
            {
                pivotTableDefinition.DataCaption = pivotProto.DataCaption;
            }

            if (pivotProto.HasGrandTotalCaption)
            {
                pivotTableDefinition.GrandTotalCaption = pivotProto.GrandTotalCaption;
            }

            if (pivotProto.HasUpdatedVersion)
            {
                // The version attributes are byte-typed in the schema model, so the prototype's
                // integer must fit a byte for the cast to keep its value.
                pivotTableDefinition.UpdatedVersion = (byte)pivotProto.UpdatedVersion;
            }

            if (pivotProto.HasMinRefreshableVersion)
            {
                pivotTableDefinition.MinRefreshableVersion = (byte)pivotProto.MinRefreshableVersion;
            }

            if (pivotProto.HasUseAutoFormatting)
            {
                pivotTableDefinition.UseAutoFormatting = pivotProto.UseAutoFormatting;
            }

            if (pivotProto.HasItemPrintTitles)
            {
                pivotTableDefinition.ItemPrintTitles = pivotProto.ItemPrintTitles;
            }

            if (pivotProto.HasCreatedVersion)
            {
                pivotTableDefinition.CreatedVersion = (byte)pivotProto.CreatedVersion;
            }

            // Indent is an unsigned attribute; the prototype value is cast, so it is expected to
            // be zero or positive.
            if (pivotProto.HasIndent)
            {
                pivotTableDefinition.Indent = (uint)pivotProto.Indent;
            }

            if (pivotProto.HasOutlineData)
            {
                pivotTableDefinition.OutlineData = pivotProto.OutlineData;
            }

            if (pivotProto.HasMultipleFieldFilters)
            {
                pivotTableDefinition.MultipleFieldFilters = pivotProto.MultipleFieldFilters;
            }

            if (pivotProto.HasChartFormat)
            {
                pivotTableDefinition.ChartFormat = pivotProto.ChartFormat;
            }

            if (pivotProto.HasDataOnRows)
            {
                pivotTableDefinition.DataOnRows = pivotProto.DataOnRows;
            }

            if (pivotProto.HasRowGrandTotals)
            {
                pivotTableDefinition.RowGrandTotals = pivotProto.RowGrandTotals;
            }

            if (pivotProto.HasColumnGrandTotals)
            {
                pivotTableDefinition.ColumnGrandTotals = pivotProto.ColumnGrandTotals;
            }

            if (pivotProto.HasCompact)
            {
                pivotTableDefinition.Compact = pivotProto.Compact;
            }

            if (pivotProto.HasOutline)
            {
                pivotTableDefinition.Outline = pivotProto.Outline;
            }

            if (pivotProto.HasShowDrill)
            {
                pivotTableDefinition.ShowDrill = pivotProto.ShowDrill;
            }

            if (pivotProto.HasCompactData)
            {
                pivotTableDefinition.CompactData = pivotProto.CompactData;
            }

            // Declared here but only assigned by the TryGetValue call after the definition has
            // been saved.
            PivotTableCacheDefinitionPart? cachePart;

            // The property pattern both tests for null and binds the location, so the location
            // element is only written when the prototype carries one.
            if (pivotProto.Location is { } locationProto)
            {
                Location location = new Location();

                // The reference is the cell range the pivot table occupies, copied as text; an
                // empty value leaves the attribute off.
                if (!string.IsNullOrEmpty(locationProto.Reference))
                {
                    location.Reference = locationProto.Reference;
                }

                if (locationProto.HasFirstHeaderRow)
                {
                    location.FirstHeaderRow = (uint)locationProto.FirstHeaderRow;
                }

                if (locationProto.HasFirstDataRow)
                {
                    location.FirstDataRow = (uint)locationProto.FirstDataRow;
                }

                if (locationProto.HasFirstDataColumn)
                {
                    location.FirstDataColumn = (uint)locationProto.FirstDataColumn;
                }

                if (locationProto.HasRowPageCount)
                {
                    location.RowPageCount = (uint)locationProto.RowPageCount;
                }

                // The prototype's column page count is written to the SDK's ColumnsPerPage
                // attribute; the two names differ but carry the same value.
                if (locationProto.HasColumnPageCount)
                {
                    location.ColumnsPerPage = (uint)locationProto.ColumnPageCount;
                }

                pivotTableDefinition.Location = location;
            }

            // The pivotFields section is written only for a non-empty list; a null list and a list
            // with zero entries both leave the element out.
            if (pivotProto.PivotFields is { Count: > 0 })
            {
                PivotFields pivotFields = new PivotFields();

                foreach (Bradavel.Coworker.Xlsx.PivotField fieldProto in pivotProto.PivotFields)
                {
                    // Each field is built inside its own try so that an exception while converting
                    // one field discards just that field and the loop continues with the next.
                    try
                    {
                        // Null entries are skipped without adding a placeholder, so they do not
                        // appear in the emitted list or its count.
                        if (fieldProto == null)
                        {
                            continue;
                        }

                        PivotField pivotField = new PivotField();

                        if (!string.IsNullOrEmpty(fieldProto.Name))
                        {
                            pivotField.Name = fieldProto.Name;
                        }

                        // Text wins over the enum: a non-empty Axis string is used as is;
                        // otherwise an AxisEnum other than Unspecified is turned into text. For
                        // example Axis empty and AxisEnum Row gives "axisRow", which MapAxis turns
                        // into AxisRow; Axis " column " is trimmed and also maps, to AxisColumn.
                        var axisStr = !string.IsNullOrEmpty(fieldProto.Axis)
                            ? fieldProto.Axis
                            : (fieldProto.AxisEnum != Bradavel.Coworker.Xlsx.PivotAxis.Unspecified ? FromProtoAxis(fieldProto.AxisEnum) : null);
                        var mappedAxis = MapAxis(axisStr);

                        // MapAxis returns null for empty or unknown text, in which case the axis
                        // attribute is simply not written.
                        if (mappedAxis != null && mappedAxis.HasValue)
                        {
                            pivotField.Axis = mappedAxis.Value;
                        }

                        if (fieldProto.HasDataField)
                        {
                            pivotField.DataField = fieldProto.DataField;
                        }

                        if (fieldProto.HasShowAll)
                        {
                            pivotField.ShowAll = fieldProto.ShowAll;
                        }

                        if (fieldProto.HasSubtotalTop)
                        {
                            pivotField.SubtotalTop = fieldProto.SubtotalTop;
                        }

                        if (fieldProto.HasMultipleItemSelectionAllowed)
                        {
                            pivotField.MultipleItemSelectionAllowed = fieldProto.MultipleItemSelectionAllowed;
                        }

                        if (fieldProto.HasCompact)
                        {
                            pivotField.Compact = fieldProto.Compact;
                        }

                        if (fieldProto.HasOutline)
                        {
                            pivotField.Outline = fieldProto.Outline;
                        }

                        if (fieldProto.HasDefaultSubtotal)
                        {
                            pivotField.DefaultSubtotal = fieldProto.DefaultSubtotal;
                        }

                        if (fieldProto.HasMeasureFilter)
                        {
                            pivotField.MeasureFilter = fieldProto.MeasureFilter;
                        }

                        if (fieldProto.HasAllDrilled)
                        {
                            pivotField.AllDrilled = fieldProto.AllDrilled;
                        }

                        if (fieldProto.HasDataSourceSort)
                        {
                            pivotField.DataSourceSort = fieldProto.DataSourceSort;
                        }

                        if (fieldProto.HasDefaultAttributeDrillState)
                        {
                            pivotField.DefaultAttributeDrillState = fieldProto.DefaultAttributeDrillState;
                        }

                        if (fieldProto.HasDragToRow)
                        {
                            pivotField.DragToRow = fieldProto.DragToRow;
                        }

                        if (fieldProto.HasDragToColumn)
                        {
                            pivotField.DragToColumn = fieldProto.DragToColumn;
                        }

                        if (fieldProto.HasDragToPage)
                        {
                            pivotField.DragToPage = fieldProto.DragToPage;
                        }

                        // Copies the prototype's number format id as it stands; the value is not
                        // checked against the workbook's styles here.
                        if (fieldProto.HasNumberFormatId)
                        {
                            pivotField.NumberFormatId = fieldProto.NumberFormatId;
                        }

                        // Same text-over-enum rule as the axis. FromProtoSort yields null for enum
                        // values other than Manual, Ascending and Descending, and MapSortType then
                        // yields null, leaving sortType off.
                        var sortStr = !string.IsNullOrEmpty(fieldProto.SortType)
                            ? fieldProto.SortType
                            : FromProtoSort(fieldProto.SortTypeEnum);
                        var mappedSort = MapSortType(sortStr);

                        if (mappedSort != null && mappedSort.HasValue)
                        {
                            pivotField.SortType = mappedSort.Value;
                        }

                        // Items are only emitted for a non-empty list; an items element with zero
                        // children is never written.
                        if (fieldProto.Items is { Count: > 0 })
                        {
                            Items items = new Items();

                            foreach (Bradavel.Coworker.Xlsx.PivotFieldItem itemProto in fieldProto.Items)
                            {
                                if (itemProto == null)
                                {
                                    continue;
                                }

                                Item item = new Item();

                                // An empty type leaves the item's type attribute off; an
                                // unrecognised type is also dropped by MapItemType returning null.
                                if (!string.IsNullOrEmpty(itemProto.Type))
                                {
                                    var itemType = MapItemType(itemProto.Type);

                                    if (itemType != null && itemType.HasValue)
                                    {
                                        item.ItemType = itemType.Value;
                                    }
                                }

                                // The index is cast to unsigned, so the prototype is expected to
                                // hold a zero or positive position.
                                if (itemProto.HasIndex)
                                {
                                    item.Index = (uint)itemProto.Index;
                                }

                                if (itemProto.HasHidden)
                                {
                                    item.Hidden = itemProto.Hidden;
                                }

                                if (itemProto.HasCalculated)
                                {
                                    item.Calculated = itemProto.Calculated;
                                }

                                if (itemProto.HasMissing)
                                {
                                    item.Missing = itemProto.Missing;
                                }

                                if (itemProto.HasHideDetails)
                                {
                                    item.HideDetails = itemProto.HideDetails;
                                }

                                if (itemProto.HasName)
                                {
                                    item.ItemName = itemProto.Name;
                                }

                                items.Append(item);
                            }

                            // The count is taken from the children actually appended, so skipped
                            // null items do not inflate it; for instance four prototypes with one
                            // null give a count of three.
                            items.Count = (uint)items.ChildElements.Count;
                            pivotField.Items = items;
                        }

                        // The null-conditional chain checks both the scope and its area, so a
                        // scope without an area writes nothing.
                        if (fieldProto.AutoSortScope?.Area != null)
                        {
                            // BuildPivotArea returns null when the area sets no attribute and no
                            // reference, and then no autoSortScope element is added.
                            PivotArea? pivotArea = BuildPivotArea(fieldProto.AutoSortScope.Area);

                            if (pivotArea != null)
                            {
                                pivotField.AutoSortScope = new AutoSortScope
                                {
                                    PivotArea = pivotArea
                                };
                            }
                        }

                        // Reached only when the field was built without an exception; fields that
                        // threw never get here.
                        pivotFields.Append(pivotField);
                    }
                    catch
                    {
                        // One malformed field must not abort the whole workbook.
                    }
                }

                // As with items, the count reflects only fields that were appended, after nulls
                // and failed fields are left out.
                pivotFields.Count = (uint)pivotFields.ChildElements.Count;
                pivotTableDefinition.PivotFields = pivotFields;
            }

            // Row field entries are plain integers copied into Field elements in the given order,
            // with no range check against the pivotFields list.
            if (pivotProto.RowFields is { Count: > 0 })
            {
                RowFields rowFields = new RowFields();

                foreach (int fieldIndex in pivotProto.RowFields)
                {
                    // Field.Index takes the int directly, so negative values in the prototype pass
                    // through unchanged.
                    Field field = new Field
                    {
                        Index = fieldIndex
                    };

                    rowFields.Append(field);
                }

                rowFields.Count = (uint)rowFields.ChildElements.Count;
                pivotTableDefinition.RowFields = rowFields;
            }

            // Column fields follow the same rules as row fields: order kept, values copied as
            // given, count set from appended children.
            if (pivotProto.ColumnFields is { Count: > 0 })
            {
                ColumnFields columnFields = new ColumnFields();

                foreach (int fieldIndex in pivotProto.ColumnFields)
                {
                    Field field = new Field
                    {
                        Index = fieldIndex
                    };

                    columnFields.Append(field);
                }

                columnFields.Count = (uint)columnFields.ChildElements.Count;
                pivotTableDefinition.ColumnFields = columnFields;
            }

            // Row items describe the rendered row layout; each prototype item becomes one RowItem
            // whose children are member property indexes.
            if (pivotProto.RowItems is { Count: > 0 })
            {
                RowItems rowItems = new RowItems();

                foreach (Bradavel.Coworker.Xlsx.PivotFieldItem itemProto in pivotProto.RowItems)
                {
                    if (itemProto == null)
                    {
                        continue;
                    }

                    RowItem rowItem = new RowItem();

                    // Empty type text leaves the type attribute off, and text MapItemType does not
                    // recognise is dropped the same way.
                    if (!string.IsNullOrEmpty(itemProto.Type))
                    {
                        var itemType = MapItemType(itemProto.Type);

                        if (itemType != null && itemType.HasValue)
                        {
                            rowItem.ItemType = itemType.Value;
                        }
                    }

                    // Repeated item count and data field index are cast to unsigned, so the
                    // prototype values are expected to be zero or more.
                    if (itemProto.HasRepeatedItemCount)
                    {
                        rowItem.RepeatedItemCount = (uint)itemProto.RepeatedItemCount;
                    }

                    if (itemProto.HasDataFieldIndex)
                    {
                        rowItem.Index = (uint)itemProto.DataFieldIndex;
                    }

                    // Adds the child index elements to the row item; which source it uses depends
                    // on what the prototype carries, see AppendMemberPropertyIndexes.
                    AppendMemberPropertyIndexes(rowItem, itemProto);
                    rowItems.Append(rowItem);
                }

                rowItems.Count = (uint)rowItems.ChildElements.Count;
                pivotTableDefinition.RowItems = rowItems;
            }

            // Column items are built with the same RowItem element type and the same rules as row
            // items, then appended to the ColumnItems collection instead.
            if (pivotProto.ColumnItems is { Count: > 0 })
            {
                ColumnItems columnItems = new ColumnItems();

                foreach (Bradavel.Coworker.Xlsx.PivotFieldItem itemProto in pivotProto.ColumnItems)
                {
                    if (itemProto == null)
                    {
                        continue;
                    }

                    RowItem rowItem = new RowItem();

                    if (!string.IsNullOrEmpty(itemProto.Type))
                    {
                        var itemType = MapItemType(itemProto.Type);

                        if (itemType != null && itemType.HasValue)
                        {
                            rowItem.ItemType = itemType.Value;
                        }
                    }

                    if (itemProto.HasRepeatedItemCount)
                    {
                        rowItem.RepeatedItemCount = (uint)itemProto.RepeatedItemCount;
                    }

                    if (itemProto.HasDataFieldIndex)
                    {
                        rowItem.Index = (uint)itemProto.DataFieldIndex;
                    }

                    AppendMemberPropertyIndexes(rowItem, itemProto);
                    columnItems.Append(rowItem);
                }

                columnItems.Count = (uint)columnItems.ChildElements.Count;
                pivotTableDefinition.ColumnItems = columnItems;
            }

            // Page fields are the report filter area; a null entry is skipped and the count is set
            // from the ones appended.
            if (pivotProto.PageFields is { Count: > 0 })
            {
                PageFields pageFields = new PageFields();

                foreach (Bradavel.Coworker.Xlsx.PivotPageField pageField in pivotProto.PageFields)
                {
                    if (pageField == null)
                    {
                        continue;
                    }

                    // Field is always written for a page field, even when the prototype's value is
                    // zero, because it is not gated by a flag.
                    PageField page = new PageField
                    {
                        Field = pageField.Field
                    };

                    if (!string.IsNullOrEmpty(pageField.Name))
                    {
                        page.Name = pageField.Name;
                    }

                    // The selected item index is cast to unsigned and is written only when its
                    // flag is set.
                    if (pageField.HasItem)
                    {
                        page.Item = (uint)pageField.Item;
                    }

                    if (pageField.HasHierarchy)
                    {
                        page.Hierarchy = pageField.Hierarchy;
                    }

                    pageFields.Append(page);
                }

                pageFields.Count = (uint)pageFields.ChildElements.Count;
                pivotTableDefinition.PageFields = pageFields;
            }

            // Each data field always gets its source field index; the name, subtotal, show-as and
            // base settings are optional.
            if (pivotProto.DataFields is { Count: > 0 })
            {
                DataFields dataFields = new DataFields();

                foreach (Bradavel.Coworker.Xlsx.PivotDataField dataProto in pivotProto.DataFields)
                {
                    if (dataProto == null)
                    {
                        continue;
                    }

                    // The source field index is cast to unsigned, so the prototype value is
                    // expected to be non-negative.
                    DataField dataField = new DataField
                    {
                        Field = (uint)dataProto.Field
                    };

                    if (!string.IsNullOrEmpty(dataProto.Name))
                    {
                        dataField.Name = dataProto.Name;
                    }

                    // Text over enum again. For example Subtotal empty and SubtotalEnum
                    // CountNumbers gives "countNums", which MapSubtotal lowercases to "countnums"
                    // and maps to CountNumbers.
                    var subtotalStr = !string.IsNullOrEmpty(dataProto.Subtotal)
                        ? dataProto.Subtotal
                        : FromProtoSubtotal(dataProto.SubtotalEnum);
                    var mappedSubtotal = MapSubtotal(subtotalStr);

                    if (mappedSubtotal != null && mappedSubtotal.HasValue)
                    {
                        dataField.Subtotal = mappedSubtotal.Value;
                    }

                    // ShowAs has no enum path; only the text is used, and empty or rejected text
                    // leaves showDataAs off.
                    var mappedShowAs = MapShowDataAs(dataProto.ShowAs);

                    if (mappedShowAs != null && mappedShowAs.HasValue)
                    {
                        dataField.ShowDataAs = mappedShowAs.Value;
                    }

                    if (dataProto.HasBaseField)
                    {
                        dataField.BaseField = dataProto.BaseField;
                    }

                    if (dataProto.HasBaseItem)
                    {
                        dataField.BaseItem = (uint)dataProto.BaseItem;
                    }

                    if (dataProto.HasNumberFormatId)
                    {
                        dataField.NumberFormatId = dataProto.NumberFormatId;
                    }

                    dataFields.Append(dataField);
                }

                dataFields.Count = (uint)dataFields.ChildElements.Count;
                pivotTableDefinition.DataFields = dataFields;
            }

            // Pivot filters pair a field with a filter type and optional auto filter criteria.
            if (pivotProto.Filters is { Count: > 0 })
            {
                PivotFilters pivotFilters = new PivotFilters();

                foreach (Bradavel.Coworker.Xlsx.PivotFilter filterProto in pivotProto.Filters)
                {
                    if (filterProto == null)
                    {
                        continue;
                    }

                    PivotFilter pivotFilter = new PivotFilter
                    {
                        Field = (uint)filterProto.Field
                    };

                    // The text type wins; otherwise FromProtoFilter turns the enum into text, and
                    // MapFilterType passes it on to the SDK type, yielding null on any failure.
                    var filterStr = !string.IsNullOrEmpty(filterProto.Type)
                        ? filterProto.Type
                        : FromProtoFilter(filterProto.TypeEnum);
                    var mappedType = MapFilterType(filterStr);

                    if (mappedType != null && mappedType.HasValue)
                    {
                        pivotFilter.Type = mappedType.Value;
                    }

                    if (!string.IsNullOrEmpty(filterProto.Name))
                    {
                        pivotFilter.Name = filterProto.Name;
                    }

                    if (!string.IsNullOrEmpty(filterProto.Description))
                    {
                        pivotFilter.Description = filterProto.Description;
                    }

                    if (filterProto.HasEvaluationOrder)
                    {
                        pivotFilter.EvaluationOrder = filterProto.EvaluationOrder;
                    }

                    if (filterProto.HasMeasureField)
                    {
                        pivotFilter.MeasureField = filterProto.MeasureField;
                    }

                    // The auto filter is built by ExportAutoFilter.BuildAutoFilter and attached
                    // only when it returns an element.
                    if (filterProto.AutoFilter != null)
                    {
                        AutoFilter? autoFilter = ExportAutoFilter.BuildAutoFilter(filterProto.AutoFilter);

                        if (autoFilter != null)
                        {
                            pivotFilter.AutoFilter = autoFilter;
                        }
                    }

                    pivotFilters.Append(pivotFilter);
                }

                pivotFilters.Count = (uint)pivotFilters.ChildElements.Count;
                pivotTableDefinition.PivotFilters = pivotFilters;
            }

            // Format entries that end up with no attribute and no child are dropped, and if every
            // entry is dropped no formats element is written at all.
            if (pivotProto.Formats is { Count: > 0 })
            {
                Formats formats = new Formats();

                foreach (Bradavel.Coworker.Xlsx.PivotFormat formatProto in pivotProto.Formats)
                {
                    if (formatProto == null)
                    {
                        continue;
                    }

                    Format format = new Format();

                    if (formatProto.HasFormatId)
                    {
                        format.FormatId = formatProto.FormatId;
                    }

                    if (formatProto.Area != null)
                    {
                        // A format's area goes through the same builder as the sort scope and
                        // conditional formats, so an area with nothing set produces no pivotArea
                        // child.
                        PivotArea? pivotArea = BuildPivotArea(formatProto.Area);

                        if (pivotArea != null)
                        {
                            format.PivotArea = pivotArea;
                        }
                    }

                    // A format with neither an id nor a usable area would be an empty element, so
                    // it is not appended.
                    if (format.HasAttributes || format.ChildElements.Count > 0)
                    {
                        formats.Append(format);
                    }
                }

                if (formats.ChildElements.Count > 0)
                {
                    formats.Count = (uint)formats.ChildElements.Count;
                    pivotTableDefinition.Formats = formats;
                }
            }

            // Conditional formats follow the same keep-only-non-empty rule, at both the entry
            // level and the collection level.
            if (pivotProto.ConditionalFormats is { Count: > 0 })
            {
                ConditionalFormats conditionalFormats = new ConditionalFormats();

                foreach (Bradavel.Coworker.Xlsx.PivotConditionalFormat cfProto in pivotProto.ConditionalFormats)
                {
                    if (cfProto == null)
                    {
                        continue;
                    }

                    ConditionalFormat conditionalFormat = new ConditionalFormat();

                    // The scope comes from the prototype's enum when its flag is set, otherwise
                    // from its scope text; see the overloads of MapConditionalFormatScope.
                    var mappedScope = MapConditionalFormatScope(cfProto);

                    if (mappedScope != null && mappedScope.HasValue)
                    {
                        conditionalFormat.Scope = mappedScope.Value;
                    }

                    if (cfProto.HasPriority)
                    {
                        conditionalFormat.Priority = (uint)cfProto.Priority;
                    }

                    // Areas that build to null are skipped, and the pivotAreas element is attached
                    // only if at least one area survives.
                    if (cfProto.Areas is { Count: > 0 })
                    {
                        PivotAreas pivotAreas = new PivotAreas();

                        foreach (Bradavel.Coworker.Xlsx.PivotArea areaProto in cfProto.Areas)
                        {
                            PivotArea? pivotArea = BuildPivotArea(areaProto);

                            if (pivotArea != null)
                            {
                                pivotAreas.Append(pivotArea);
                            }
                        }

                        if (pivotAreas.ChildElements.Count > 0)
                        {
                            pivotAreas.Count = (uint)pivotAreas.ChildElements.Count;
                            conditionalFormat.PivotAreas = pivotAreas;
                        }
                    }

                    // An entry with no scope, priority or areas is left out, so an all-default
                    // prototype adds nothing.
                    if (conditionalFormat.HasAttributes || conditionalFormat.ChildElements.Count > 0)
                    {
                        conditionalFormats.Append(conditionalFormat);
                    }
                }

                if (conditionalFormats.ChildElements.Count > 0)
                {
                    conditionalFormats.Count = (uint)conditionalFormats.ChildElements.Count;
                    pivotTableDefinition.ConditionalFormats = conditionalFormats;
                }
            }

            // Hierarchies are copied flag by flag; an entry with no flag set produces an element
            // with no attributes, which is then not appended.
            if (pivotProto.PivotHierarchies is { Count: > 0 })
            {
                PivotHierarchies pivotHierarchies = new PivotHierarchies();

                foreach (Bradavel.Coworker.Xlsx.PivotHierarchy hierarchyProto in pivotProto.PivotHierarchies)
                {
                    if (hierarchyProto == null)
                    {
                        continue;
                    }

                    PivotHierarchy pivotHierarchy = new PivotHierarchy();

                    if (hierarchyProto.HasOutline)
                    {
                        pivotHierarchy.Outline = hierarchyProto.Outline;
                    }

                    if (hierarchyProto.HasMultipleItemSelectionAllowed)
                    {
                        pivotHierarchy.MultipleItemSelectionAllowed = hierarchyProto.MultipleItemSelectionAllowed;
                    }

                    if (hierarchyProto.HasSubtotalTop)
                    {
                        pivotHierarchy.SubtotalTop = hierarchyProto.SubtotalTop;
                    }

                    if (hierarchyProto.HasShowInFieldList)
                    {
                        pivotHierarchy.ShowInFieldList = hierarchyProto.ShowInFieldList;
                    }

                    if (hierarchyProto.HasDragToRow)
                    {
                        pivotHierarchy.DragToRow = hierarchyProto.DragToRow;
                    }

                    if (hierarchyProto.HasDragToColumn)
                    {
                        pivotHierarchy.DragToColumn = hierarchyProto.DragToColumn;
                    }

                    if (hierarchyProto.HasDragToPage)
                    {
                        pivotHierarchy.DragToPage = hierarchyProto.DragToPage;
                    }

                    if (hierarchyProto.HasDragToData)
                    {
                        pivotHierarchy.DragToData = hierarchyProto.DragToData;
                    }

                    if (hierarchyProto.HasDragOff)
                    {
                        pivotHierarchy.DragOff = hierarchyProto.DragOff;
                    }

                    if (hierarchyProto.HasIncludeNewItemsInFilter)
                    {
                        pivotHierarchy.IncludeNewItemsInFilter = hierarchyProto.IncludeNewItemsInFilter;
                    }

                    if (hierarchyProto.HasCaption)
                    {
                        pivotHierarchy.Caption = hierarchyProto.Caption;
                    }

                    // Only hierarchies that carry at least one attribute or child are kept, and
                    // the collection is attached only when something was kept.
                    if (pivotHierarchy.HasAttributes || pivotHierarchy.ChildElements.Count > 0)
                    {
                        pivotHierarchies.Append(pivotHierarchy);
                    }
                }

                if (pivotHierarchies.ChildElements.Count > 0)
                {
                    pivotHierarchies.Count = (uint)pivotHierarchies.ChildElements.Count;
                    pivotTableDefinition.PivotHierarchies = pivotHierarchies;
                }
            }

            // Usage entries without their value flag are skipped rather than written with a
            // default, and an empty result leaves the element out.
            if (pivotProto.RowHierarchyUsages is { Count: > 0 })
            {
                RowHierarchiesUsage rowHierarchiesUsage = new RowHierarchiesUsage();

                foreach (Bradavel.Coworker.Xlsx.PivotHierarchyUsage usageProto in pivotProto.RowHierarchyUsages)
                {
                    if (usageProto == null || !usageProto.HasHierarchyUsage)
                    {
                        continue;
                    }

                    rowHierarchiesUsage.Append(new RowHierarchyUsage
                    {
                        Value = usageProto.HierarchyUsage
                    });
                }

                if (rowHierarchiesUsage.ChildElements.Count > 0)
                {
                    rowHierarchiesUsage.Count = (uint)rowHierarchiesUsage.ChildElements.Count;
                    pivotTableDefinition.RowHierarchiesUsage = rowHierarchiesUsage;
                }
            }

            // Column hierarchy usages follow the same skip and count rules as the row usages
            // above.
            if (pivotProto.ColumnHierarchyUsages is { Count: > 0 })
            {
                ColumnHierarchiesUsage columnHierarchiesUsage = new ColumnHierarchiesUsage();

                foreach (Bradavel.Coworker.Xlsx.PivotHierarchyUsage usageProto in pivotProto.ColumnHierarchyUsages)
                {
                    if (usageProto == null || !usageProto.HasHierarchyUsage)
                    {
                        continue;
                    }

                    columnHierarchiesUsage.Append(new ColumnHierarchyUsage
                    {
                        Value = usageProto.HierarchyUsage
                    });
                }

                if (columnHierarchiesUsage.ChildElements.Count > 0)
                {
                    columnHierarchiesUsage.Count = (uint)columnHierarchiesUsage.ChildElements.Count;
                    pivotTableDefinition.ColumnHierarchiesUsage = columnHierarchiesUsage;
                }
            }

            // The style element is created only when at least one style setting is present, so a
            // prototype with no style information writes no pivotTableStyleInfo element.
            if (!string.IsNullOrEmpty(pivotProto.StyleName)
                || pivotProto.HasShowRowHeaders
                || pivotProto.HasShowColHeaders
                || pivotProto.HasShowRowStripes
                || pivotProto.HasShowColStripes
                || pivotProto.HasShowLastColumn)
            {
                PivotTableStyle pivotTableStyle = new PivotTableStyle();

                if (!string.IsNullOrEmpty(pivotProto.StyleName))
                {
                    pivotTableStyle.Name = pivotProto.StyleName;
                }

                if (pivotProto.HasShowRowHeaders)
                {
                    pivotTableStyle.ShowRowHeaders = pivotProto.ShowRowHeaders;
                }

                if (pivotProto.HasShowColHeaders)
                {
                    // The prototype's Col names map to the SDK's Column names; the values are
                    // copied unchanged.
                    pivotTableStyle.ShowColumnHeaders = pivotProto.ShowColHeaders;
                }

                if (pivotProto.HasShowRowStripes)
                {
                    pivotTableStyle.ShowRowStripes = pivotProto.ShowRowStripes;
                }

                if (pivotProto.HasShowColStripes)
                {
                    pivotTableStyle.ShowColumnStripes = pivotProto.ShowColStripes;
                }

                if (pivotProto.HasShowLastColumn)
                {
                    pivotTableStyle.ShowLastColumn = pivotProto.ShowLastColumn;
                }

                pivotTableDefinition.PivotTableStyle = pivotTableStyle;
            }

            // The extension list is stored as raw XML and parsed by the element's outer-XML
            // constructor.
            if (!string.IsNullOrEmpty(pivotProto.ExtensionListXml))
            {
                // If the XML fails to parse, the exception is swallowed and the definition is
                // saved without an extension list.
                try
                {
                    pivotTableDefinition.PivotTableDefinitionExtensionList = new PivotTableDefinitionExtensionList(pivotProto.ExtensionListXml);
                }
                catch
                {
                }
            }

            // Clears enum attributes that exist but hold no value before saving.
            StripEmptyEnumAttributes(pivotTableDefinition);
            // Assigning the root element ties the built tree to the part, and Save writes it into
            // the part's stream; the tree is not written until this call.
            pivotTablePart.PivotTableDefinition = pivotTableDefinition;
            pivotTablePart.PivotTableDefinition.Save();

            // The cache part already belongs to the workbook part; AddPart adds a relationship
            // from this pivot table part to it. With no matching cache id the pivot table is left
            // with no cache relationship.
            if (cachesById != null && cachesById.TryGetValue(pivotProto.CacheId, out cachePart))
            {
                pivotTablePart.AddPart(cachePart);
            }
        }
    }

    /// <summary>
    /// Returns a new lookup from each workbook pivotCache cacheId to the cache definition part its
    /// relationship id resolves to. Entries without a cacheId, without a relationship id, or whose
    /// part is not a cache definition part are left out.
    /// </summary>
    private static Dictionary<int, PivotTableCacheDefinitionPart> EnsureWorkbookPivotCaches(
        WorkbookPart workbookPart,
        Bradavel.Coworker.Xlsx.Sheet sheet)
    {
        Dictionary<int, PivotTableCacheDefinitionPart> cachesById = new Dictionary<int, PivotTableCacheDefinitionPart>();

        DocumentFormat.OpenXml.Spreadsheet.Workbook workbook = workbookPart.Workbook;

        // A workbook part without a root element gets an empty workbook created and attached, so
        // the lookups below have an element to work on.
        if (workbook == null)
        {
            workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
            workbookPart.Workbook = workbook;
        }

        PivotCaches caches = workbook.PivotCaches;

        // A missing pivotCaches element is created and appended as the last child of the workbook;
        // a newly created one has no entries, so the lookup comes back empty.
        if (caches == null)
        {
            caches = new PivotCaches();
            workbook.Append(caches);
        }

        if (workbook.PivotCaches != null)
        {
            foreach (PivotCache pivotCache in workbook.PivotCaches.Elements<PivotCache>())
            {
                // Both the numeric cacheId and the relationship id must be present and hold a
                // value to build a key and resolve a part.
                if (pivotCache.CacheId == null || !pivotCache.CacheId.HasValue || pivotCache.Id == null || !pivotCache.Id.HasValue)
                {
                    continue;
                }

                string? relationshipId = pivotCache.Id.Value;

                if (string.IsNullOrEmpty(relationshipId))
                {
                    continue;
                }

                // The as cast yields null when the relationship points at some other part type,
                // and such entries are skipped.
                PivotTableCacheDefinitionPart? cachePart = workbookPart.GetPartById(relationshipId) as PivotTableCacheDefinitionPart;

                if (cachePart != null)
                {
                    // The unsigned cacheId is cast to int to match the prototypes' CacheId type.
                    // If two entries share a cacheId, the later one overwrites the earlier.
                    cachesById[(int)pivotCache.CacheId.Value] = cachePart;
                }
            }
        }

        return cachesById;
    }

    /// <summary>
    /// Converts one prototype area to a pivotArea element, returning null for a null prototype or
    /// for one that sets no attribute and no reference. Every caller treats null as add nothing, so
    /// empty areas never reach the XML.
    /// </summary>
    private static PivotArea? BuildPivotArea(Bradavel.Coworker.Xlsx.PivotArea areaProto)
    {
        if (areaProto == null)
        {
            return null;
        }

        PivotArea pivotArea = new PivotArea();

        if (areaProto.HasField)
        {
            pivotArea.Field = areaProto.Field;
        }

        // Area type text goes through the SDK's string constructor, and invalid text yields null,
        // leaving the type attribute off.
        var mappedType = MapPivotAreaType(areaProto.Type);

        if (mappedType != null && mappedType.HasValue)
        {
            pivotArea.Type = mappedType.Value;
        }

        if (areaProto.HasDataOnly)
        {
            pivotArea.DataOnly = areaProto.DataOnly;
        }

        if (areaProto.HasLabelOnly)
        {
            pivotArea.LabelOnly = areaProto.LabelOnly;
        }

        if (areaProto.HasOutline)
        {
            pivotArea.Outline = areaProto.Outline;
        }

        if (areaProto.HasCollapsedLevelsAreSubtotals)
        {
            pivotArea.CollapsedLevelsAreSubtotals = areaProto.CollapsedLevelsAreSubtotals;
        }

        if (areaProto.HasGrandRow)
        {
            pivotArea.GrandRow = areaProto.GrandRow;
        }

        if (areaProto.HasGrandColumn)
        {
            pivotArea.GrandColumn = areaProto.GrandColumn;
        }

        if (areaProto.HasOffset)
        {
            pivotArea.Offset = areaProto.Offset;
        }

        // Reuses the pivot field axis mapping, so area axes accept the same short and long
        // spellings, for example "row" or "axisRow".
        var mappedAxis = MapAxis(areaProto.Axis);

        if (mappedAxis != null && mappedAxis.HasValue)
        {
            pivotArea.Axis = mappedAxis.Value;
        }

        if (areaProto.HasFieldPosition)
        {
            pivotArea.FieldPosition = areaProto.FieldPosition;
        }

        // References narrow the area to specific field items; each one holds FieldItem children
        // carrying item indexes.
        if (areaProto.References is { Count: > 0 })
        {
            PivotAreaReferences pivotAreaReferences = new PivotAreaReferences();

            foreach (Bradavel.Coworker.Xlsx.PivotAreaReference refProto in areaProto.References)
            {
                if (refProto == null)
                {
                    continue;
                }

                var pivotAreaRef = new DocumentFormat.OpenXml.Spreadsheet.PivotAreaReference();

                if (refProto.HasField)
                {
                    pivotAreaRef.Field = refProto.Field;
                }

                if (refProto.HasSelected)
                {
                    pivotAreaRef.Selected = refProto.Selected;
                }

                if (refProto.Values is { Count: > 0 })
                {
                    // Each non-null value becomes one FieldItem child in list order; a value
                    // without its flag still adds an empty FieldItem.
                    foreach (Bradavel.Coworker.Xlsx.PivotAreaReferenceValue valueProto in refProto.Values)
                    {
                        if (valueProto == null)
                        {
                            continue;
                        }

                        FieldItem fieldItem = new FieldItem();

                        if (valueProto.HasValue)
                        {
                            fieldItem.Val = valueProto.Value;
                        }

                        pivotAreaRef.Append(fieldItem);
                    }
                }

                // Unlike the other counts in this file, this count is copied from the prototype
                // instead of being computed from the appended FieldItem children.
                if (refProto.HasCount)
                {
                    pivotAreaRef.Count = refProto.Count;
                }

                // A reference with no field, no selection flag, no count and no values would be
                // empty, so it is dropped.
                if (pivotAreaRef.HasAttributes || pivotAreaRef.ChildElements.Count > 0)
                {
                    pivotAreaReferences.Append(pivotAreaRef);
                }
            }

            if (pivotAreaReferences.ChildElements.Count > 0)
            {
                // The references count is computed from the references that survived the emptiness
                // check.
                pivotAreaReferences.Count = (uint)pivotAreaReferences.ChildElements.Count;
                pivotArea.PivotAreaReferences = pivotAreaReferences;
            }
        }

        // Final emptiness check: the area is returned only if something was set on it.
        if (pivotArea.HasAttributes || pivotArea.ChildElements.Count > 0)
        {
            return pivotArea;
        }

        return null;
    }

    /// <summary>
    /// Passes the text unchanged to the SDK's PivotAreaValues constructor with no trimming or case
    /// folding; empty text or any exception gives null.
    /// </summary>
    private static EnumValue<PivotAreaValues>? MapPivotAreaType(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        try
        {
            return new EnumValue<PivotAreaValues>(new PivotAreaValues(text));
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Fills a row item's member property index children using the first source that has entries:
    /// full MemberProperties objects, then the plain MemberPropertyIndexes integers, then the
    /// item's own Index as a single child. For example no MemberProperties, MemberPropertyIndexes
    /// of 2 and 5 gives two children with values 2 and 5; with both lists empty and HasIndex set to
    /// 3, one child with value 3 is added.
    /// </summary>
    private static void AppendMemberPropertyIndexes(RowItem rowItem, Bradavel.Coworker.Xlsx.PivotFieldItem itemProto)
    {
        if (itemProto.MemberProperties is { Count: > 0 })
        {
            foreach (Bradavel.Coworker.Xlsx.PivotMemberPropertyIndex memberPropProto in itemProto.MemberProperties)
            {
                var memberPropertyIndex = new MemberPropertyIndex();

                // An entry without its value flag still adds a child, just without a val
                // attribute, so the child count always matches the list length.
                if (memberPropProto.HasValue)
                {
                    memberPropertyIndex.Val = memberPropProto.Value;
                }

                rowItem.Append(memberPropertyIndex);
            }

            // Returning here keeps the three sources from mixing; the later ones are used only
            // when the earlier ones are empty.
            return;
        }

        if (itemProto.MemberPropertyIndexes is { Count: > 0 })
        {
            foreach (int propIndex in itemProto.MemberPropertyIndexes)
            {
                rowItem.Append(new MemberPropertyIndex { Val = propIndex });
            }

            return;
        }

        // With no lists and no index flag, the row item gets no children.
        if (itemProto.HasIndex)
        {
            rowItem.Append(new MemberPropertyIndex { Val = itemProto.Index });
        }
    }

    /// <summary>
    /// Walks the enum-typed attributes set elsewhere in this file (pivot field axis and sort type,
    /// item type, data field subtotal and filter type) and removes any that are present but hold no
    /// value, so they are not serialised. Attributes that hold a value are left as they are.
    /// </summary>
    private static void StripEmptyEnumAttributes(PivotTableDefinition pivotTableDefinition)
    {
        if (pivotTableDefinition == null)
        {
            return;
        }

        PivotFields pivotFields = pivotTableDefinition.PivotFields;

        if (pivotFields != null)
        {
            foreach (PivotField pivotField in pivotFields.Elements<PivotField>())
            {
                // Setting the property to null removes the attribute from the element instead of
                // leaving an empty one.
                if (pivotField.Axis != null && !pivotField.Axis.HasValue)
                {
                    pivotField.Axis = null;
                }

                if (pivotField.SortType != null && !pivotField.SortType.HasValue)
                {
                    pivotField.SortType = null;
                }

                Items? items = pivotField.Items;

                if (items != null)
                {
                    foreach (Item item in items.Elements<Item>())
                    {
                        if (item.ItemType != null && !item.ItemType.HasValue)
                        {
                            item.ItemType = null;
                        }
                    }
                }
            }
        }

        DataFields dataFields = pivotTableDefinition.DataFields;

        if (dataFields != null)
        {
            foreach (DataField dataField in dataFields.Elements<DataField>())
            {
                if (dataField.Subtotal != null && !dataField.Subtotal.HasValue)
                {
                    dataField.Subtotal = null;
                }
            }
        }

        PivotFilters pivotFilters = pivotTableDefinition.PivotFilters;

        if (pivotFilters != null)
        {
            foreach (PivotFilter pivotFilter in pivotFilters.Elements<PivotFilter>())
            {
                if (pivotFilter.Type != null && !pivotFilter.Type.HasValue)
                {
                    pivotFilter.Type = null;
                }
            }
        }
    }

    /// <summary>
    /// Maps axis text to the SDK enum. The text is trimmed and compared case-insensitively, so for
    /// example " AXISCOL ", "col" and "column" all give AxisColumn. Unknown or empty text gives
    /// null, which callers read as leave the attribute off.
    /// </summary>
    private static EnumValue<PivotTableAxisValues>? MapAxis(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        string trimmed = text.Trim();

        // Because the comparison ignores case, each pair such as "axisRow" and "AxisRow" matches
        // the same inputs; only the distinct spellings (axis-prefixed and short) widen what is
        // accepted.
        if (trimmed.Equals("axisRow", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("AxisRow", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("row", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<PivotTableAxisValues>(PivotTableAxisValues.AxisRow);
        }

        if (trimmed.Equals("axisCol", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("AxisCol", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("axisColumn", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("AxisColumn", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("col", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("column", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<PivotTableAxisValues>(PivotTableAxisValues.AxisColumn);
        }

        if (trimmed.Equals("axisPage", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("AxisPage", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("page", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<PivotTableAxisValues>(PivotTableAxisValues.AxisPage);
        }

        if (trimmed.Equals("axisValues", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("AxisValues", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("values", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<PivotTableAxisValues>(PivotTableAxisValues.AxisValues);
        }

        return null;
    }

    /// <summary>
    /// Lowercases the trimmed text before switching, so "Ascending" and " DESCENDING " both match;
    /// anything other than manual, ascending or descending gives null.
    /// </summary>
    private static EnumValue<FieldSortValues>? MapSortType(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        switch (text.Trim().ToLowerInvariant())
        {
            case "manual":
                return new EnumValue<FieldSortValues>(FieldSortValues.Manual);
            case "ascending":
                return new EnumValue<FieldSortValues>(FieldSortValues.Ascending);
            case "descending":
                return new EnumValue<FieldSortValues>(FieldSortValues.Descending);
            default:
                return null;
        }
    }

    /// <summary>
    /// Maps item type text to the SDK's item enum with a trimmed, case-insensitive match. Both
    /// "avg" and "average" give Average; unrecognised text gives null and the type attribute is
    /// omitted.
    /// </summary>
    private static EnumValue<ItemValues>? MapItemType(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        string trimmed = text.Trim();

        if (trimmed.Equals("data", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Data);
        }

        if (trimmed.Equals("default", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Default);
        }

        if (trimmed.Equals("sum", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Sum);
        }

        if (trimmed.Equals("counta", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.CountA);
        }

        if (trimmed.Equals("avg", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("average", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Average);
        }

        if (trimmed.Equals("max", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Maximum);
        }

        if (trimmed.Equals("min", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Minimum);
        }

        if (trimmed.Equals("product", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Product);
        }

        if (trimmed.Equals("count", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Count);
        }

        // Each check is a whole-string comparison, so "stdDevP" does not match this branch and
        // reaches the next one, StandardDeviationP.
        if (trimmed.Equals("stdDev", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("stddev", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.StandardDeviation);
        }

        if (trimmed.Equals("stdDevP", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("stddevp", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.StandardDeviationP);
        }

        if (trimmed.Equals("var", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Variance);
        }

        if (trimmed.Equals("varP", StringComparison.OrdinalIgnoreCase)
            || trimmed.Equals("varp", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.VarianceP);
        }

        if (trimmed.Equals("grand", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Grand);
        }

        if (trimmed.Equals("blank", StringComparison.OrdinalIgnoreCase))
        {
            return new EnumValue<ItemValues>(ItemValues.Blank);
        }

        return null;
    }

    /// <summary>
    /// Maps subtotal text after trimming and lowercasing, which is why the mixed-case strings from
    /// FromProtoSubtotal, such as "stdDevp", still match; "stdDevp" becomes "stddevp" and gives
    /// StandardDeviationP. Unknown text gives null.
    /// </summary>
    private static EnumValue<DataConsolidateFunctionValues>? MapSubtotal(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        switch (text.Trim().ToLowerInvariant())
        {
            case "sum":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.Sum);
            case "avg":
            case "average":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.Average);
            case "count":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.Count);
            case "countnums":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.CountNumbers);
            case "max":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.Maximum);
            case "min":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.Minimum);
            case "product":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.Product);
            case "stddev":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.StandardDeviation);
            case "stddevp":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.StandardDeviationP);
            case "var":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.Variance);
            case "varp":
                return new EnumValue<DataConsolidateFunctionValues>(DataConsolidateFunctionValues.VarianceP);
            default:
                return null;
        }
    }

    /// <summary>
    /// Show-as text is passed unchanged to the SDK's ShowDataAsValues constructor; empty text or
    /// any exception gives null and the attribute is left off.
    /// </summary>
    private static EnumValue<ShowDataAsValues>? MapShowDataAs(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        try
        {
            return new EnumValue<ShowDataAsValues>(new ShowDataAsValues(text));
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Filter type text goes through the SDK constructor unchanged, so the exact spelling from the
    /// prototype or FromProtoFilter is what it receives; empty text or an exception gives null.
    /// </summary>
    private static EnumValue<PivotFilterValues>? MapFilterType(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        try
        {
            return new EnumValue<PivotFilterValues>(new PivotFilterValues(text));
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Chooses the source for the scope: the prototype's enum when HasScopeEnum is set, otherwise
    /// its scope text, even if that text is empty, which then gives null.
    /// </summary>
    private static EnumValue<ScopeValues>? MapConditionalFormatScope(Bradavel.Coworker.Xlsx.PivotConditionalFormat cfProto)
    {
        return cfProto.HasScopeEnum
            ? MapConditionalFormatScope(cfProto.ScopeEnum)
            : MapConditionalFormatScope(cfProto.Scope);
    }

    /// <summary>
    /// Only Selection, Data and Field have a mapping; any other enum value gives null and no scope
    /// attribute is written.
    /// </summary>
    private static EnumValue<ScopeValues>? MapConditionalFormatScope(Bradavel.Coworker.Xlsx.PivotConditionalFormatScope scopeEnum)
    {
        switch (scopeEnum)
        {
            case Bradavel.Coworker.Xlsx.PivotConditionalFormatScope.Selection:
                return new EnumValue<ScopeValues>(ScopeValues.Selection);
            case Bradavel.Coworker.Xlsx.PivotConditionalFormatScope.Data:
                return new EnumValue<ScopeValues>(ScopeValues.Data);
            case Bradavel.Coworker.Xlsx.PivotConditionalFormatScope.Field:
                return new EnumValue<ScopeValues>(ScopeValues.Field);
            default:
                return null;
        }
    }

    /// <summary>
    /// Text form of the same mapping, trimmed and lowercased first, so " Field " gives Field.
    /// </summary>
    private static EnumValue<ScopeValues>? MapConditionalFormatScope(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        switch (text.Trim().ToLowerInvariant())
        {
            case "selection":
                return new EnumValue<ScopeValues>(ScopeValues.Selection);
            case "data":
                return new EnumValue<ScopeValues>(ScopeValues.Data);
            case "field":
                return new EnumValue<ScopeValues>(ScopeValues.Field);
            default:
                return null;
        }
    }

    /// <summary>
    /// Turns the prototype axis enum into text that MapAxis accepts, so the enum path and the text
    /// path end at the same SDK value; for example Column gives "axisCol", which MapAxis maps to
    /// AxisColumn. Values not listed give null.
    /// </summary>
    private static string? FromProtoAxis(Bradavel.Coworker.Xlsx.PivotAxis axis)
    {
        switch (axis)
        {
            case Bradavel.Coworker.Xlsx.PivotAxis.Row:
                return "axisRow";
            case Bradavel.Coworker.Xlsx.PivotAxis.Column:
                return "axisCol";
            case Bradavel.Coworker.Xlsx.PivotAxis.Page:
                return "axisPage";
            case Bradavel.Coworker.Xlsx.PivotAxis.Values:
                return "axisValues";
            default:
                return null;
        }
    }

    /// <summary>
    /// Produces the lowercase names MapSortType switches on; enum values not listed give null,
    /// which leaves sortType unset.
    /// </summary>
    private static string? FromProtoSort(Bradavel.Coworker.Xlsx.FieldSort sort)
    {
        switch (sort)
        {
            case Bradavel.Coworker.Xlsx.FieldSort.Manual:
                return "manual";
            case Bradavel.Coworker.Xlsx.FieldSort.Ascending:
                return "ascending";
            case Bradavel.Coworker.Xlsx.FieldSort.Descending:
                return "descending";
            default:
                return null;
        }
    }

    /// <summary>
    /// Produces names that MapSubtotal matches after lowercasing, for example Variancep gives
    /// "varp", which maps to VarianceP. Values not listed give null.
    /// </summary>
    private static string? FromProtoSubtotal(Bradavel.Coworker.Xlsx.DataConsolidateFunction func)
    {
        switch (func)
        {
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Sum:
                return "sum";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Average:
                return "average";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Count:
                return "count";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.CountNumbers:
                return "countNums";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Maximum:
                return "max";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Minimum:
                return "min";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Product:
                return "product";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.StdDev:
                return "stdDev";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.StdDevp:
                return "stdDevp";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Variance:
                return "var";
            case Bradavel.Coworker.Xlsx.DataConsolidateFunction.Variancep:
                return "varp";
            default:
                return null;
        }
    }

    /// <summary>
    /// Turns the prototype filter enum into text that MapFilterType hands unchanged to the SDK's
    /// PivotFilterValues constructor, so these camel-case spellings are the ones it receives; for
    /// example ValueGreaterThan gives "valueGreaterThan". Values not listed give null, leaving the
    /// filter type unset.
    /// </summary>
    private static string? FromProtoFilter(Bradavel.Coworker.Xlsx.PivotFilterType filter)
    {
        switch (filter)
        {
            case Bradavel.Coworker.Xlsx.PivotFilterType.Unknown:
                return "unknown";
            case Bradavel.Coworker.Xlsx.PivotFilterType.Count:
                return "count";
            case Bradavel.Coworker.Xlsx.PivotFilterType.Percent:
                return "percent";
            case Bradavel.Coworker.Xlsx.PivotFilterType.Sum:
                return "sum";
            case Bradavel.Coworker.Xlsx.PivotFilterType.CaptionEqual:
                return "captionEqual";
            case Bradavel.Coworker.Xlsx.PivotFilterType.CaptionNotEqual:
                return "captionNotEqual";
            case Bradavel.Coworker.Xlsx.PivotFilterType.CaptionBeginsWith:
                return "captionBeginsWith";
            case Bradavel.Coworker.Xlsx.PivotFilterType.CaptionEndsWith:
                return "captionEndsWith";
            case Bradavel.Coworker.Xlsx.PivotFilterType.CaptionContains:
                return "captionContains";
            case Bradavel.Coworker.Xlsx.PivotFilterType.ValueEqual:
                return "valueEqual";
            case Bradavel.Coworker.Xlsx.PivotFilterType.ValueNotEqual:
                return "valueNotEqual";
            case Bradavel.Coworker.Xlsx.PivotFilterType.ValueGreaterThan:
                return "valueGreaterThan";
            case Bradavel.Coworker.Xlsx.PivotFilterType.ValueLessThan:
                return "valueLessThan";
            case Bradavel.Coworker.Xlsx.PivotFilterType.DateEqual:
                return "dateEqual";
            case Bradavel.Coworker.Xlsx.PivotFilterType.Today:
                return "today";
            case Bradavel.Coworker.Xlsx.PivotFilterType.Yesterday:
                return "yesterday";
            case Bradavel.Coworker.Xlsx.PivotFilterType.Tomorrow:
                return "tomorrow";
            case Bradavel.Coworker.Xlsx.PivotFilterType.ThisMonth:
                return "thisMonth";
            case Bradavel.Coworker.Xlsx.PivotFilterType.LastMonth:
                return "lastMonth";
            case Bradavel.Coworker.Xlsx.PivotFilterType.NextMonth:
                return "nextMonth";
            case Bradavel.Coworker.Xlsx.PivotFilterType.ThisYear:
                return "thisYear";
            case Bradavel.Coworker.Xlsx.PivotFilterType.LastYear:
                return "lastYear";
            case Bradavel.Coworker.Xlsx.PivotFilterType.NextYear:
                return "nextYear";
            case Bradavel.Coworker.Xlsx.PivotFilterType.YearToDate:
                return "yearToDate";
            default:
                return null;
        }
    }
}
