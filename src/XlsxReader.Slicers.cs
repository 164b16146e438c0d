/*
 * Reads Excel slicers and slicer caches from an Open XML workbook into Proto objects. Worksheet
 * slicers are read from the sheet's slicer parts, keyed by name, and then matched against the
 * sheet's drawing anchors through a lookup that also holds name and caption aliases. A slicer
 * cache is filled from its tabular, OLAP and pivot-table data, with item values read from the
 * matching pivot cache's shared items, or as a table cache from its x15 extension. When both
 * populate methods run on one cache, PopulateTableCache keeps a type, a nonzero pivot cache id and
 * items that are already set. Lookups into other parts run inside empty catch blocks, so a failure
 * there only leaves fields unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;
using X15 = DocumentFormat.OpenXml.Office2013.Excel;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using Proto = Bradavel.Coworker.Xlsx;

public static partial class XlsxReader
{
    /// <summary>
    /// Marks the cache as "pivot" and copies the pivot cache id, OLAP data, cross filter, sort
    /// order, pivot table references and items, then tries to resolve each item's display text from
    /// the referenced pivot cache definition.
    /// </summary>
    private static void PopulatePivotCache(X14.SlicerCacheDefinition definition, Proto.SlicerCache cache, WorkbookPart workbookPart)
    {
        X14.SlicerCacheData cacheData = definition.SlicerCacheData;
        X14.TabularSlicerCache tabular = cacheData?.TabularSlicerCache;
        X14.OlapSlicerCache olap = cacheData?.OlapSlicerCache;
        X14.SlicerCachePivotTables pivotTables = definition.SlicerCachePivotTables;
        // Returning before the type is set leaves cache.Type empty, so the table path can still
        // claim the cache.
        if (tabular == null && olap == null && pivotTables == null)
        {
            return;
        }

        cache.Type = "pivot";

        // The tabular id is written first; if OLAP data is also present, PopulateOlapCache runs
        // next and overwrites it. For example, tabular id 3 and OLAP id 5 leave PivotCacheId at 5.
        uint? pivotCacheId = tabular?.PivotCacheId?.Value;
        if (pivotCacheId.HasValue)
        {
            cache.PivotCacheId = (int)pivotCacheId.Value;
        }

        if (olap != null)
        {
            PopulateOlapCache(olap, cache);
        }

        // Enum values are stored as their member names through ToString.
        X14.SlicerCacheCrossFilterValues? crossFilter = tabular?.CrossFilter?.Value;
        if (crossFilter.HasValue)
        {
            cache.CrossFilter = crossFilter.Value.ToString();
        }

        X14.TabularSlicerCacheSortOrderValues? sortOrder = tabular?.SortOrder?.Value;
        if (sortOrder.HasValue)
        {
            cache.SortOrder = sortOrder.Value.ToString();
        }

        if (pivotTables != null)
        {
            foreach (X14.SlicerCachePivotTable pivotTable in pivotTables.Elements<X14.SlicerCachePivotTable>())
            {
                // References without a tab id are skipped in both lists, so PivotTableIds and
                // PivotTableRefs keep the same length and order.
                uint? tabId = pivotTable.TabId?.Value;
                if (tabId.HasValue)
                {
                    cache.PivotTableIds.Add((int)tabId.Value);
                    Proto.SlicerCachePivotTableReference reference = new Proto.SlicerCachePivotTableReference { TabId = tabId.Value };
                    string name = pivotTable.Name?.Value;
                    if (!string.IsNullOrEmpty(name))
                    {
                        reference.Name = name;
                    }
                    cache.PivotTableRefs.Add(reference);
                }
            }
        }

        X14.TabularSlicerCacheItems items = tabular?.TabularSlicerCacheItems;
        if (items != null)
        {
            foreach (X14.TabularSlicerCacheItem item in items.Elements<X14.TabularSlicerCacheItem>())
            {
                // Items that carry no attributes come back null and are dropped, so a position in
                // cache.Items need not match the element's position in the XML.
                Proto.SlicerCacheItem parsed = ParseSlicerCacheItem(item);
                if (parsed != null)
                {
                    cache.Items.Add(parsed);
                }
            }
        }

        // Resolution needs a pivot cache id and at least one item. Each item's Index is its atom,
        // an index into the shared items of the cache field whose name matches SourceName without
        // regard to case.
        if (cache.HasPivotCacheId && cache.Items.Count > 0)
        {
            try
            {
                PivotCacheDefinition pivotDefinition = FindPivotCacheDefinitionPart(workbookPart, cache.PivotCacheId)?.PivotCacheDefinition;
                CacheFields cacheFields = pivotDefinition?.CacheFields;
                string sourceName = definition.SourceName?.Value;
                if (pivotDefinition != null && cacheFields != null && !string.IsNullOrEmpty(sourceName))
                {
                    CacheField field = cacheFields.Elements<CacheField>().FirstOrDefault(f =>
                        string.Equals(f.Name?.Value, sourceName, StringComparison.OrdinalIgnoreCase));
                    if (field?.SharedItems != null)
                    {
                        List<string> sharedValues = new List<string>();
                        // Every child adds exactly one string, including an empty one for unknown
                        // element types, so list positions line up with atom indexes. With shared
                        // items "East" and "West", an item with atom 1 gets Value "West".
                        foreach (OpenXmlElement sharedItem in field.SharedItems.ChildElements)
                        {
                            sharedValues.Add(GetSharedItemText(sharedItem));
                        }
                        foreach (Proto.SlicerCacheItem item in cache.Items)
                        {
                            // An out-of-range index, negative or past the end, leaves that item's
                            // Value unchanged.
                            if (item.Index >= 0 && item.Index < sharedValues.Count)
                            {
                                item.Value = sharedValues[item.Index];
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Sets the OLAP flag and id, then copies levels, their ranges and items, and selections. At
    /// every level, an entry that ends up with no data at all is dropped rather than added empty.
    /// </summary>
    private static void PopulateOlapCache(X14.OlapSlicerCache olap, Proto.SlicerCache cache)
    {
        cache.Olap = true;

        uint? pivotCacheId = olap.PivotCacheId?.Value;
        if (pivotCacheId.HasValue)
        {
            cache.PivotCacheId = (int)pivotCacheId.Value;
        }

        X14.OlapSlicerCacheLevelsData levelsData = olap.OlapSlicerCacheLevelsData;
        if (levelsData != null)
        {
            foreach (X14.OlapSlicerCacheLevelData levelData in levelsData.Elements<X14.OlapSlicerCacheLevelData>())
            {
                Proto.SlicerCacheOlapLevel level = new Proto.SlicerCacheOlapLevel();
                string uniqueName = levelData.UniqueName?.Value;
                // An empty unique name is still copied here, but the keep test below treats it
                // like a missing one. Captions must be non-empty to be copied at all.
                if (uniqueName != null)
                {
                    level.UniqueName = uniqueName;
                }
                string sourceCaption = levelData.SourceCaption?.Value;
                if (sourceCaption != null && sourceCaption.Length > 0)
                {
                    level.SourceCaption = sourceCaption;
                }
                uint? count = levelData.Count?.Value;
                if (count.HasValue)
                {
                    level.Count = count.Value;
                }

                X14.OlapSlicerCacheRanges ranges = levelData.OlapSlicerCacheRanges;
                if (ranges != null)
                {
                    foreach (X14.OlapSlicerCacheRange rangeElement in ranges.Elements<X14.OlapSlicerCacheRange>())
                    {
                        Proto.SlicerCacheOlapRange range = new Proto.SlicerCacheOlapRange();
                        uint? startItem = rangeElement.StartItem?.Value;
                        if (startItem.HasValue)
                        {
                            range.StartItem = startItem.Value;
                        }
                        foreach (X14.OlapSlicerCacheItem itemElement in rangeElement.Elements<X14.OlapSlicerCacheItem>())
                        {
                            Proto.SlicerCacheOlapItem item = new Proto.SlicerCacheOlapItem();
                            string name = itemElement.Name?.Value;
                            if (name != null)
                            {
                                item.Name = name;
                            }
                            string displayName = itemElement.DisplayName?.Value;
                            if (displayName != null && displayName.Length > 0)
                            {
                                item.Caption = displayName;
                            }
                            if (itemElement.NonDisplay != null)
                            {
                                // NonDisplay is copied whenever the attribute exists, including
                                // when its value is false.
                                item.Hidden = itemElement.NonDisplay.Value;
                            }
                            foreach (X14.OlapSlicerCacheItemParent parent in itemElement.Elements<X14.OlapSlicerCacheItemParent>())
                            {
                                string parentName = parent.Name?.Value;
                                if (parentName != null && parentName.Length > 0)
                                {
                                    item.ParentNames.Add(parentName);
                                }
                            }
                            // An item is kept only if it has a name, a caption, a hidden flag or
                            // at least one parent name.
                            if (!string.IsNullOrEmpty(item.Name) || item.HasCaption || item.HasHidden || item.ParentNames.Count > 0)
                            {
                                range.Items.Add(item);
                            }
                        }
                        // A range with neither a start item nor any kept items is discarded.
                        if (range.HasStartItem || range.Items.Count > 0)
                        {
                            level.Ranges.Add(range);
                        }
                    }
                }

                // The same rule applies to levels: a level stays only if it has a unique name,
                // caption, count or a kept range.
                if (!string.IsNullOrEmpty(level.UniqueName) || level.HasSourceCaption || level.HasCount || level.Ranges.Count > 0)
                {
                    cache.OlapLevels.Add(level);
                }
            }
        }

        X14.OlapSlicerCacheSelections selections = olap.OlapSlicerCacheSelections;
        if (selections != null)
        {
            foreach (X14.OlapSlicerCacheSelection selectionElement in selections.Elements<X14.OlapSlicerCacheSelection>())
            {
                Proto.SlicerCacheOlapSelection selection = new Proto.SlicerCacheOlapSelection();
                string name = selectionElement.Name?.Value;
                if (name != null)
                {
                    selection.Name = name;
                }
                foreach (X14.OlapSlicerCacheItemParent parent in selectionElement.Elements<X14.OlapSlicerCacheItemParent>())
                {
                    string parentName = parent.Name?.Value;
                    if (parentName != null && parentName.Length > 0)
                    {
                        selection.ParentNames.Add(parentName);
                    }
                }
                // Selections are kept only with a non-empty name or at least one parent name.
                if (!string.IsNullOrEmpty(selection.Name) || selection.ParentNames.Count > 0)
                {
                    cache.OlapSelections.Add(selection);
                }
            }
        }
    }

    /// <summary>
    /// Finds the pivot cache definition part for an id. It first follows the relationship id of the
    /// workbook's pivotCache entry with that cacheId, and then falls back to scanning every
    /// definition part for an x14 extension with that pivotCacheId. It returns null when neither
    /// search matches.
    /// </summary>
    private static PivotTableCacheDefinitionPart FindPivotCacheDefinitionPart(WorkbookPart workbookPart, int pivotCacheId)
    {
        PivotCaches pivotCaches = workbookPart.Workbook?.PivotCaches;
        if (pivotCaches == null)
        {
            return null;
        }

        foreach (PivotCache pivotCache in pivotCaches.Elements<PivotCache>())
        {
            // The stored uint id is cast to int before it is compared with the requested id.
            if (pivotCache.CacheId != null && pivotCache.CacheId.HasValue && (int)pivotCache.CacheId.Value == pivotCacheId)
            {
                string relationshipId = pivotCache.Id?.Value;
                if (!string.IsNullOrEmpty(relationshipId))
                {
                    try
                    {
                        // If the lookup throws or yields a part of another type, the loop moves on
                        // to the next pivotCache entry.
                        PivotTableCacheDefinitionPart part = workbookPart.GetPartById(relationshipId) as PivotTableCacheDefinitionPart;
                        if (part != null)
                        {
                            return part;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        // The fallback runs only when no workbook-level entry resolved to a part. An exception
        // during the scan ends it with a null result.
        try
        {
            foreach (PivotTableCacheDefinitionPart part in workbookPart.PivotTableCacheDefinitionParts)
            {
                PivotCacheDefinition pivotDefinition = part.PivotCacheDefinition;
                if (pivotDefinition == null)
                {
                    continue;
                }
                ExtensionList extensionList = pivotDefinition.GetFirstChild<ExtensionList>();
                if (extensionList == null)
                {
                    continue;
                }
                foreach (Extension extension in extensionList.Elements<Extension>())
                {
                    // Only the first x14 pivotCacheDefinition child of each extension is checked.
                    uint? extensionCacheId = extension.GetFirstChild<X14.PivotCacheDefinition>()?.PivotCacheId?.Value;
                    if (extensionCacheId.HasValue && (int)extensionCacheId.Value == pivotCacheId)
                    {
                        return part;
                    }
                }
            }
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Fills a cache from tabular data and the x15 table-slicer extension. When the extension is
    /// present, it sets the type to "table" even if an earlier step set "pivot".
    /// </summary>
    private static void PopulateTableCache(X14.SlicerCacheDefinition definition, Proto.SlicerCache cache)
    {
        X14.TabularSlicerCache tabular = definition.SlicerCacheData?.TabularSlicerCache;
        // Type must already be non-null here. Without an extension, "table" is set only when no
        // type was assigned earlier.
        if (tabular != null && cache.Type.Length == 0)
        {
            cache.Type = "table";
        }

        uint? pivotCacheId = tabular?.PivotCacheId?.Value;
        // A PivotCacheId of 0 counts as unset, so only a zero id is replaced.
        if (pivotCacheId.HasValue && cache.PivotCacheId == 0)
        {
            cache.PivotCacheId = (int)pivotCacheId.Value;
        }

        // Sort order and cross filter are overwritten whenever present, and the extension values
        // below can overwrite them again.
        X14.TabularSlicerCacheSortOrderValues? sortOrder = tabular?.SortOrder?.Value;
        if (sortOrder.HasValue)
        {
            cache.SortOrder = sortOrder.Value.ToString();
        }

        X14.SlicerCacheCrossFilterValues? crossFilter = tabular?.CrossFilter?.Value;
        if (crossFilter.HasValue)
        {
            cache.CrossFilter = crossFilter.Value.ToString();
        }

        // Items are added only when none were collected earlier, so a cache that was already
        // filled as a pivot cache does not get the same items twice.
        if (tabular?.TabularSlicerCacheItems != null && cache.Items.Count == 0)
        {
            foreach (X14.TabularSlicerCacheItem item in tabular.TabularSlicerCacheItems.Elements<X14.TabularSlicerCacheItem>())
            {
                Proto.SlicerCacheItem parsed = ParseSlicerCacheItem(item);
                if (parsed != null)
                {
                    cache.Items.Add(parsed);
                }
            }
        }

        X14.SlicerCacheDefinitionExtensionList extensionList = definition.SlicerCacheDefinitionExtensionList;
        if (extensionList == null)
        {
            return;
        }

        // Only the first extension that holds a TableSlicerCache is used; the break stops the loop
        // after it.
        foreach (SlicerCacheDefinitionExtension extension in extensionList.Elements<SlicerCacheDefinitionExtension>())
        {
            X15.TableSlicerCache tableCache = extension.GetFirstChild<X15.TableSlicerCache>();
            if (tableCache == null)
            {
                continue;
            }

            cache.Type = "table";
            uint? tableId = tableCache.TableId?.Value;
            if (tableId.HasValue)
            {
                cache.TableId = (int)tableId.Value;
            }
            uint? column = tableCache.Column?.Value;
            if (column.HasValue)
            {
                // The column is stored as its number in decimal text, so column 2 becomes "2".
                cache.ColumnName = column.Value.ToString();
            }
            X14.TabularSlicerCacheSortOrderValues? tableSortOrder = tableCache.SortOrder?.Value;
            if (tableSortOrder.HasValue)
            {
                cache.SortOrder = tableSortOrder.Value.ToString();
            }
            X14.SlicerCacheCrossFilterValues? tableCrossFilter = tableCache.CrossFilter?.Value;
            if (tableCrossFilter.HasValue)
            {
                cache.CrossFilter = tableCrossFilter.Value.ToString();
            }
            break;
        }
    }

    /// <summary>
    /// Returns null for a null element, or for an element with none of atom, selection or
    /// non-display. An item without an atom keeps the default Index.
    /// </summary>
    private static Proto.SlicerCacheItem ParseSlicerCacheItem(X14.TabularSlicerCacheItem item)
    {
        if (item == null)
        {
            return null;
        }

        Proto.SlicerCacheItem result = new Proto.SlicerCacheItem();
        bool hasData = false;
        uint? atom = item.Atom?.Value;
        if (atom.HasValue)
        {
            result.Index = (int)atom.Value;
            hasData = true;
        }
        if (item.IsSelected != null)
        {
            result.Selected = item.IsSelected.Value;
            hasData = true;
        }
        if (item.NonDisplay != null)
        {
            result.Hidden = item.NonDisplay.Value;
            hasData = true;
        }
        return hasData ? result : null;
    }

    /// <summary>
    /// Collects the named slicers from every slicer part of a worksheet and links them to drawing
    /// anchors. It returns null when the sheet has no drawing or no named slicer. If a name
    /// repeats, the later slicer replaces the earlier one.
    /// </summary>
    private static List<Proto.Slicer> ExtractSlicers(WorksheetPart worksheetPart)
    {
        DrawingsPart drawingsPart = worksheetPart.DrawingsPart;
        Xdr.WorksheetDrawing drawing = drawingsPart?.WorksheetDrawing;
        if (drawingsPart == null || drawing == null)
        {
            return null;
        }

        Dictionary<string, Proto.Slicer> slicersByName = new Dictionary<string, Proto.Slicer>(StringComparer.Ordinal);
        foreach (SlicersPart slicersPart in worksheetPart.SlicersParts)
        {
            foreach (X14.Slicer slicerElement in EnumerateSlicerElements(slicersPart))
            {
                Proto.Slicer slicer = CreateProtoSlicer(slicerElement);
                if (slicer != null && slicer.Name.Length != 0)
                {
                    slicersByName[slicer.Name] = slicer;
                }
            }
        }

        if (slicersByName.Count == 0)
        {
            return null;
        }

        // The alias lookup is built only for anchor matching; the list that is returned still
        // holds one entry per distinct name.
        IDictionary<string, Proto.Slicer> lookup = BuildSlicerLookup(slicersByName.Values);
        AttachAnchors(drawing, lookup);
        List<Proto.Slicer> result = new List<Proto.Slicer>(slicersByName.Values);
        return result.Count > 0 ? result : null;
    }

    /// <summary>
    /// Returns null without a non-empty name. Optional attributes are copied only when present, so
    /// absent ones keep their Proto defaults.
    /// </summary>
    private static Proto.Slicer CreateProtoSlicer(X14.Slicer slicerElement)
    {
        if (slicerElement == null)
        {
            return null;
        }

        string name = slicerElement.Name?.Value ?? string.Empty;
        if (name.Length == 0)
        {
            return null;
        }

        Proto.Slicer slicer = new Proto.Slicer
        {
            Name = name,
            Caption = slicerElement.Caption?.Value ?? string.Empty,
            Cache = slicerElement.Cache?.Value ?? string.Empty
        };
        if (slicerElement.LockedPosition != null)
        {
            slicer.LockedPosition = slicerElement.LockedPosition.Value;
        }
        if (slicerElement.ShowCaption != null)
        {
            slicer.DisplayHeader = slicerElement.ShowCaption.Value;
        }
        if (!string.IsNullOrEmpty(slicerElement.Style?.Value))
        {
            slicer.Style = slicerElement.Style.Value;
        }

        uint? columnCount = slicerElement.ColumnCount?.Value;
        if (columnCount.HasValue)
        {
            slicer.ColumnCount = (int)columnCount.Value;
        }
        uint? rowHeight = slicerElement.RowHeight?.Value;
        if (rowHeight.HasValue)
        {
            slicer.RowHeight = rowHeight.Value;
        }
        uint? startItem = slicerElement.StartItem?.Value;
        if (startItem.HasValue)
        {
            slicer.StartItem = startItem.Value;
        }
        uint? level = slicerElement.Level?.Value;
        if (level.HasValue)
        {
            slicer.Level = level.Value;
        }
        return slicer;
    }

    /// <summary>
    /// Resolves a slicer name for each anchor, preferring its graphic frame and falling back to its
    /// shape. A two-cell anchor passes both markers, a one-cell anchor passes only its start
    /// marker, and an absolute anchor passes no markers.
    /// </summary>
    private static void AttachAnchors(Xdr.WorksheetDrawing drawing, IDictionary<string, Proto.Slicer> lookup)
    {
        foreach (Xdr.TwoCellAnchor anchor in drawing.Elements<Xdr.TwoCellAnchor>())
        {
            Xdr.GraphicFrame frame = anchor.GetFirstChild<Xdr.GraphicFrame>();
            Xdr.Shape shape = anchor.GetFirstChild<Xdr.Shape>();
            string name = GetAnchorSlicerName(frame) ?? GetAnchorSlicerNameFromShape(shape);
            TryAttachAnchor(anchor.FromMarker, anchor.ToMarker, name, lookup);
        }
        foreach (Xdr.OneCellAnchor anchor in drawing.Elements<Xdr.OneCellAnchor>())
        {
            Xdr.GraphicFrame frame = anchor.GetFirstChild<Xdr.GraphicFrame>();
            Xdr.Shape shape = anchor.GetFirstChild<Xdr.Shape>();
            string name = GetAnchorSlicerName(frame) ?? GetAnchorSlicerNameFromShape(shape);
            TryAttachAnchor(anchor.FromMarker, null, name, lookup);
        }
        foreach (Xdr.AbsoluteAnchor anchor in drawing.Elements<Xdr.AbsoluteAnchor>())
        {
            Xdr.GraphicFrame frame = anchor.GetFirstChild<Xdr.GraphicFrame>();
            Xdr.Shape shape = anchor.GetFirstChild<Xdr.Shape>();
            string name = GetAnchorSlicerName(frame) ?? GetAnchorSlicerNameFromShape(shape);
            TryAttachAnchor(null, null, name, lookup);
        }
    }

    /// <summary>
    /// Maps three keys to each slicer: its name, "Slicer_" plus its caption without spaces, and
    /// "Slicer_" plus its name without spaces. Name "Region 1" with caption "Sales Region" gives
    /// "Region 1", "Slicer_SalesRegion" and "Slicer_Region1". When keys collide, the slicer written
    /// later replaces the earlier one.
    /// </summary>
    private static IDictionary<string, Proto.Slicer> BuildSlicerLookup(IEnumerable<Proto.Slicer> slicers)
    {
        Dictionary<string, Proto.Slicer> lookup = new Dictionary<string, Proto.Slicer>(StringComparer.Ordinal);
        foreach (Proto.Slicer slicer in slicers)
        {
            if (!string.IsNullOrEmpty(slicer.Name))
            {
                lookup[slicer.Name] = slicer;
            }
            if (!string.IsNullOrEmpty(slicer.Caption))
            {
                lookup["Slicer_" + RemoveSpaces(slicer.Caption)] = slicer;
            }
            if (!string.IsNullOrEmpty(slicer.Name))
            {
                lookup["Slicer_" + RemoveSpaces(slicer.Name)] = slicer;
            }
        }
        return lookup;
    }

    /// <summary>
    /// Turns a shared item into text: strings as they are, numbers in invariant culture (1.5 gives
    /// "1.5"), dates in the sortable yyyy-MM-ddTHH:mm:ss form, booleans as "1" or "0", and errors
    /// as their code. A missing value or any other element type gives an empty string.
    /// </summary>
    private static string GetSharedItemText(OpenXmlElement element)
    {
        if (element is StringItem stringItem)
        {
            return stringItem.Val?.Value ?? string.Empty;
        }
        if (element is NumberItem numberItem)
        {
            // When Val is null, the whole chain is null and the empty string is returned.
            return numberItem.Val?.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty;
        }
        if (element is DateTimeItem dateTimeItem)
        {
            return dateTimeItem.Val?.Value.ToString("s") ?? string.Empty;
        }
        if (element is BooleanItem booleanItem)
        {
            bool? value = booleanItem.Val?.Value;
            if (!value.HasValue)
            {
                return string.Empty;
            }
            return value.Value ? "1" : "0";
        }
        if (element is ErrorItem errorItem)
        {
            return errorItem.Val?.Value ?? string.Empty;
        }
        return string.Empty;
    }

    /// <summary>
    /// Only the space character is removed; tabs and other whitespace stay.
    /// </summary>
    private static string RemoveSpaces(string value)
    {
        return value.Replace(" ", string.Empty);
    }
}
