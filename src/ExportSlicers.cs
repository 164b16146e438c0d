
/*
 * Turns the workbook model's slicer caches and per-sheet slicers into Open XML parts.
 * WriteSlicerCaches adds one SlicerCachePart per named cache and lists their relationship ids in a
 * workbook extension. Each cache definition gets either an OLAP or a tabular body.
 * WriteSlicersForSheet puts every valid slicer of a sheet into one SlicersPart and gives each
 * slicer that has both anchors a drawing shape. WriteSlicerListExtension then lists every
 * SlicersPart already related to the worksheet, so it only sees parts added before it runs.
 */
using Bradavel.Coworker.Xlsx;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using A = DocumentFormat.OpenXml.Drawing;
using DrawingSlicer = DocumentFormat.OpenXml.Office2010.Drawing.Slicer;
using O2010X = DocumentFormat.OpenXml.Office2010.Excel;
using Workbook = Bradavel.Coworker.Xlsx.Workbook;
using Sheet = Bradavel.Coworker.Xlsx.Sheet;
using Slicer = Bradavel.Coworker.Xlsx.Slicer;
using SlicerCache = Bradavel.Coworker.Xlsx.SlicerCache;
using FromMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker;
using ToMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker;

/// <summary>
/// Writes slicer caches to the workbook, slicer presentations to worksheet drawings, and
/// the worksheet-level <c>slicerList</c> extension to worksheets.
/// </summary>
internal static class ExportSlicers
{
    /// <summary>
    /// Writes each <see cref="SlicerCache"/> entry from the workbook into its own
    /// <c>SlicerCachePart</c> part and appends the workbook-level extension element.
    /// </summary>
    public static void WriteSlicerCaches(WorkbookPart workbookPart, Workbook workbook)
    {
        // With no caches, nothing is written: no parts and no workbook extension list.
        if (workbook.SlicerCaches == null || workbook.SlicerCaches.Count == 0)
            return;

        // Build the <x14:slicerCaches> list that points at each cache part.
        var slicerCachesElement = new O2010X.SlicerCaches();
        foreach (var slicerCache in workbook.SlicerCaches)
        {
            // A nameless cache gets no part and no relationship id, so nothing in the workbook
            // points at it.
            if (string.IsNullOrEmpty(slicerCache.Name))
                continue;

            // Each cache gets its own part. The id returned by GetIdOfPart is the relationship id
            // that the list entry uses to reach that part.
            var part = workbookPart.AddNewPart<SlicerCachePart>();
            part.SlicerCacheDefinition = BuildSlicerCacheDefinition(slicerCache);
            part.SlicerCacheDefinition.Save();

            slicerCachesElement.Append(new O2010X.SlicerCache
            {
                Id = workbookPart.GetIdOfPart(part),
            });
        }

        // If every cache was nameless, no part was added, and the workbook element is left
        // untouched.
        if (!slicerCachesElement.HasChildren)
            return;

        var workbookXml = workbookPart.Workbook;

        // Workbook extensions live inside a WorkbookExtensionList. Reuse an existing one if
        // present and ensure our slicer-caches URI extension is appended.
        var extensionList = workbookXml.GetFirstChild<WorkbookExtensionList>();
        // An existing extension list is reused so extensions already there are kept; a new list
        // goes at the end of the workbook element.
        if (extensionList == null)
        {
            extensionList = new WorkbookExtensionList();
            workbookXml.Append(extensionList);
        }

        var extension = new WorkbookExtension
        {
            Uri = "{BBE1A952-AA13-448e-AADC-164F8A28A991}",
        };
        extension.Append(slicerCachesElement);
        extensionList.Append(extension);
    }

    /// <summary>
    /// Writes all <see cref="Slicer"/> entries from the sheet into a <c>SlicersPart</c> part
    /// and appends anchors to the worksheet drawing (creating one if necessary).
    /// </summary>
    public static void WriteSlicersForSheet(WorksheetPart worksheetPart, Sheet sheet, uint nextShapeId)
    {
        // Without slicers the sheet gets neither a SlicersPart nor a drawing.
        if (sheet.Slicers == null || sheet.Slicers.Count == 0)
            return;

        var slicersElement = new O2010X.Slicers();
        foreach (var slicer in sheet.Slicers)
        {
            // A slicer lacking a name or cache reference is left out of the part entirely.
            if (slicer == null || string.IsNullOrEmpty(slicer.Name) || string.IsNullOrEmpty(slicer.Cache))
                continue;

            slicersElement.Append(BuildSlicerElement(slicer));
        }

        // When no slicer survives the filter, no SlicersPart is added, so WriteSlicerListExtension
        // finds nothing for this sheet.
        if (!slicersElement.HasChildren)
            return;

        // Each call adds a new part holding all of this sheet's valid slicers.
        var part = worksheetPart.AddNewPart<SlicersPart>();
        part.Slicers = slicersElement;
        part.Slicers.Save();

        // The drawing part is obtained lazily, only once the first anchored slicer is found, so
        // slicers without anchors never cause a drawing to be created.
        DrawingsPart? drawingsPart = null;
        foreach (var slicer in sheet.Slicers)
        {
            // Same filter as above plus both anchors. A slicer without anchors is still in the
            // SlicersPart but gets no shape.
            if (slicer == null || string.IsNullOrEmpty(slicer.Name) || string.IsNullOrEmpty(slicer.Cache)
                || slicer.FromAnchor == null || slicer.ToAnchor == null)
                continue;

            if (drawingsPart == null)
            {
                // An existing drawing part is reused so shapes already on the sheet stay.
                // Otherwise one is added, given a root WorksheetDrawing if it lacks one, and
                // referenced from the worksheet.
                drawingsPart = worksheetPart.DrawingsPart
                    ?? worksheetPart.AddNewPart<DrawingsPart>();
                drawingsPart.WorksheetDrawing ??= new WorksheetDrawing();
                XlsxExport.EnsureWorksheetHasDrawingReference(worksheetPart, drawingsPart);
            }

            // Shape ids are post-incremented per anchored slicer. Starting at 5 with two anchored
            // slicers gives ids 5 and 6. The parameter is passed by value, so the caller's counter
            // does not advance.
            drawingsPart.WorksheetDrawing!.Append(BuildSlicerAnchor(slicer, nextShapeId++));
        }

        // Saved only if some anchor was appended.
        drawingsPart?.WorksheetDrawing!.Save();
    }

    /// <summary>
    /// Writes the worksheet-level <c>x14:slicerList</c> element, grouping all
    /// <c>x14:slicer</c> elements that reference existing <see cref="SlicersPart"/>s in the
    /// worksheet. Must be called after all slicers have been written via
    /// <see cref="WriteSlicersForSheet"/>.
    /// </summary>
    public static void WriteSlicerListExtension(WorksheetPart worksheetPart)
    {
        var slicerList = new O2010X.SlicerList();
        // One reference per SlicersPart related to the worksheet, including parts added by earlier
        // calls.
        foreach (var slicersPart in worksheetPart.SlicersParts)
        {
            slicerList.Append(new O2010X.SlicerRef
            {
                Id = worksheetPart.GetIdOfPart(slicersPart),
            });
        }

        // With no SlicersPart the worksheet XML is not touched.
        if (!slicerList.HasChildren)
            return;

        var worksheet = worksheetPart.Worksheet;
        var extensionList = worksheet.GetFirstChild<WorksheetExtensionList>();
        if (extensionList == null)
        {
            extensionList = new WorksheetExtensionList();
            worksheet.Append(extensionList);
        }

        // Reuse an existing slicer-list extension element if present.
        WorksheetExtension? extension = null;
        // The URI is matched case-insensitively when looking for an existing slicer-list
        // extension.
        foreach (var ext in extensionList.Elements<WorksheetExtension>())
        {
            if (string.Equals(ext.Uri?.Value,
                "{A8765BA9-456A-4dab-B4F3-ACF838C121DE}",
                StringComparison.OrdinalIgnoreCase))
            {
                extension = ext;
                break;
            }
        }

        if (extension == null)
        {
            extension = new WorksheetExtension
            {
                Uri = "{A8765BA9-456A-4dab-B4F3-ACF838C121DE}",
            };
            extensionList.Append(extension);
        }
        else
        {
            // Clearing the old children makes a repeated call replace the list instead of adding a
            // second one.
            extension.RemoveAllChildren();
        }

        extension.Append(slicerList);
    }

    /// <summary>
    /// Builds one cache definition. Name is always set, SourceName only when flagged. Named pivot
    /// table references come next, then a cache data element with exactly one OLAP or tabular body.
    /// </summary>
    private static O2010X.SlicerCacheDefinition BuildSlicerCacheDefinition(SlicerCache sc)
    {
        var definition = new O2010X.SlicerCacheDefinition
        {
            Name = sc.Name,
        };
        if (sc.HasSourceName)
            definition.SourceName = sc.SourceName;

        if (sc.PivotTableRefs.Count > 0)
        {
            var tableNames = new O2010X.SlicerCachePivotTables();
            foreach (var reference in sc.PivotTableRefs)
            {
                // Unnamed pivot references are dropped. The container is appended only if at least
                // one reference survives.
                if (string.IsNullOrEmpty(reference.Name))
                    continue;
                tableNames.Append(new O2010X.SlicerCachePivotTable
                {
                    TabId = reference.TabId,
                    Name = reference.Name,
                });
            }
            if (tableNames.HasChildren)
                definition.Append(tableNames);
        }

        var cacheData = new O2010X.SlicerCacheData();
        // OLAP is chosen when Olap is flagged true or when any OLAP levels or selections exist.
        // For example, HasOlap true, Olap false and one level still yields an OLAP cache.
        // Everything else becomes tabular.
        if ((sc.HasOlap && sc.Olap) || sc.OlapLevels.Count > 0 || sc.OlapSelections.Count > 0)
        {
            cacheData.Append(BuildOlapSlicerCache(sc));
        }
        else
        {
            cacheData.Append(BuildTabularSlicerCache(sc));
        }

        definition.Append(cacheData);
        return definition;
    }

    private static O2010X.TabularSlicerCache BuildTabularSlicerCache(SlicerCache sc)
    {
        var tabularCache = new O2010X.TabularSlicerCache();
        // PivotCacheId is written only when flagged, cast to uint.
        if (sc.HasPivotCacheId)
            tabularCache.PivotCacheId = (uint)sc.PivotCacheId;

        if (sc.Items.Count > 0)
        {
            var items = new O2010X.TabularSlicerCacheItems();
            foreach (var item in sc.Items)
            {
                // Items without an index, or with a negative one, are skipped before the index is
                // cast to uint for Atom.
                if (!item.HasIndex || item.Index < 0)
                    continue;
                var tabularItem = new O2010X.TabularSlicerCacheItem
                {
                    Atom = (uint)item.Index,
                };
                if (item.HasSelected)
                    tabularItem.IsSelected = item.Selected;
                if (item.HasHidden)
                    tabularItem.NonDisplay = item.Hidden;
                items.Append(tabularItem);
            }
            if (items.HasChildren)
            {
                // Count reflects only appended items. Four items with one negative index give a
                // count of 3.
                items.Count = (uint)items.ChildElements.Count;
                tabularCache.Append(items);
            }
        }

        return tabularCache;
    }

    private static O2010X.OlapSlicerCache BuildOlapSlicerCache(SlicerCache sc)
    {
        var olapCache = new O2010X.OlapSlicerCache();
        if (sc.HasPivotCacheId)
            olapCache.PivotCacheId = (uint)sc.PivotCacheId;

        if (sc.OlapLevels.Count > 0)
        {
            var levels = new O2010X.OlapSlicerCacheLevelsData();
            foreach (var level in sc.OlapLevels)
            {
                // Null levels are skipped. A level is kept only if at least one attribute or child
                // ends up on it.
                if (level == null)
                    continue;
                var levelData = new O2010X.OlapSlicerCacheLevelData();
                if (!string.IsNullOrEmpty(level.UniqueName))
                    levelData.UniqueName = level.UniqueName;
                if (level.HasSourceCaption)
                    levelData.SourceCaption = level.SourceCaption;
                if (level.HasCount)
                    levelData.Count = level.Count;

                // Each range holds items. An item is written with whatever of name, caption,
                // hidden flag and non-empty parent names it has.
                if (level.Ranges.Count > 0)
                {
                    var ranges = new O2010X.OlapSlicerCacheRanges();
                    foreach (var range in level.Ranges)
                    {
                        if (range == null)
                            continue;
                        var rangeData = new O2010X.OlapSlicerCacheRange();
                        if (range.HasStartItem)
                            rangeData.StartItem = range.StartItem;
                        foreach (var item in range.Items)
                        {
                            if (item == null)
                                continue;
                            var itemData = new O2010X.OlapSlicerCacheItem();
                            if (!string.IsNullOrEmpty(item.Name))
                                itemData.Name = item.Name;
                            if (item.HasCaption)
                                itemData.DisplayName = item.Caption;
                            if (item.HasHidden)
                                itemData.NonDisplay = item.Hidden;
                            foreach (var parent in item.ParentNames)
                            {
                                if (!string.IsNullOrEmpty(parent))
                                    itemData.Append(new O2010X.OlapSlicerCacheItemParent
                                    {
                                        Name = parent,
                                    });
                            }
                            // An item with no attribute and no parent is dropped, and a range left
                            // with nothing is dropped in turn, so empty shells never reach the
                            // output.
                            if (itemData.HasAttributes || itemData.ChildElements.Count > 0)
                                rangeData.Append(itemData);
                        }
                        if (rangeData.HasAttributes || rangeData.ChildElements.Count > 0)
                            ranges.Append(rangeData);
                    }
                    if (ranges.HasChildren)
                        levelData.OlapSlicerCacheRanges = ranges;
                }

                if (levelData.HasAttributes || levelData.ChildElements.Count > 0)
                    levels.Append(levelData);
            }
            if (levels.HasChildren)
            {
                // Count reflects the levels that survived filtering, not the input count.
                levels.Count = (uint)levels.ChildElements.Count;
                olapCache.OlapSlicerCacheLevelsData = levels;
            }
        }

        if (sc.OlapSelections.Count > 0)
        {
            var selections = new O2010X.OlapSlicerCacheSelections();
            // Selections follow the same rule: null entries skipped, empty parent names ignored,
            // and a selection with neither a name nor parents dropped.
            foreach (var selection in sc.OlapSelections)
            {
                if (selection == null)
                    continue;
                var selectionData = new O2010X.OlapSlicerCacheSelection();
                if (!string.IsNullOrEmpty(selection.Name))
                    selectionData.Name = selection.Name;
                foreach (var parent in selection.ParentNames)
                {
                    if (!string.IsNullOrEmpty(parent))
                        selectionData.Append(new O2010X.OlapSlicerCacheItemParent
                        {
                            Name = parent,
                        });
                }
                if (selectionData.HasAttributes || selectionData.ChildElements.Count > 0)
                    selections.Append(selectionData);
            }
            if (selections.HasChildren)
            {
                // Count is set from the selections actually appended.
                selections.Count = (uint)selections.ChildElements.Count;
                olapCache.OlapSlicerCacheSelections = selections;
            }
        }

        return olapCache;
    }

    /// <summary>
    /// Name and Cache are always set; callers have already rejected empty values for both. Each
    /// optional attribute is written only when its Has flag is set. DisplayHeader maps to
    /// ShowCaption, and a negative ColumnCount is omitted rather than cast.
    /// </summary>
    private static O2010X.Slicer BuildSlicerElement(Slicer slicer)
    {
        var element = new O2010X.Slicer
        {
            Name = slicer.Name,
            Cache = slicer.Cache,
        };
        if (!string.IsNullOrEmpty(slicer.Caption))
            element.Caption = slicer.Caption;
        if (slicer.HasLockedPosition)
            element.LockedPosition = slicer.LockedPosition;
        if (slicer.HasDisplayHeader)
            element.ShowCaption = slicer.DisplayHeader;
        if (slicer.HasStyle)
            element.Style = slicer.Style;
        if (slicer.HasColumnCount && slicer.ColumnCount >= 0)
            element.ColumnCount = (uint)slicer.ColumnCount;
        if (slicer.HasRowHeight)
            element.RowHeight = slicer.RowHeight;
        if (slicer.HasStartItem)
            element.StartItem = slicer.StartItem;
        if (slicer.HasLevel)
            element.Level = slicer.Level;
        return element;
    }

    /// <summary>
    /// The anchor copies the slicer's from and to cell markers and resizes as one cell. Children go
    /// in the order the two-cell anchor schema requires: from, to, graphic frame, client data. Both
    /// anchors are non-null because the caller filters on them.
    /// </summary>
    private static TwoCellAnchor BuildSlicerAnchor(Slicer slicer, uint shapeId)
    {
        var anchor = new TwoCellAnchor
        {
            EditAs = EditAsValues.OneCell,
        };
        anchor.Append(new FromMarker(
            new ColumnId(slicer.FromAnchor!.ColId),
            new ColumnOffset(slicer.FromAnchor.ColOffset),
            new RowId(slicer.FromAnchor.RowId),
            new RowOffset(slicer.FromAnchor.RowOffset)),
            new ToMarker(
                new ColumnId(slicer.ToAnchor!.ColId),
                new ColumnOffset(slicer.ToAnchor.ColOffset),
                new RowId(slicer.ToAnchor.RowId),
                new RowOffset(slicer.ToAnchor.RowOffset)),
            BuildSlicerGraphicFrame(slicer, shapeId),
            new ClientData());
        return anchor;
    }

    private static GraphicFrame BuildSlicerGraphicFrame(Slicer slicer, uint shapeId)
    {
        var frame = new GraphicFrame
        {
            Macro = string.Empty,
        };
        // The shape name is the caption when it is non-empty, otherwise the slicer name. Offset
        // and extents are zero; the anchor markers give the frame's position on the sheet.
        frame.Append(
            new NonVisualGraphicFrameProperties(
                new NonVisualDrawingProperties
                {
                    Id = shapeId,
                    Name = string.IsNullOrEmpty(slicer.Caption) ? slicer.Name : slicer.Caption,
                },
                new NonVisualGraphicFrameDrawingProperties()),
            new Transform(
                new A.Offset { X = 0, Y = 0 },
                new A.Extents { Cx = 0, Cy = 0 }));

        // The embedded slicer element carries the same Name as the slicer in the SlicersPart; the
        // URI marks the graphic data as slicer content.
        frame.Append(new A.Graphic(new A.GraphicData(
            new DrawingSlicer.Slicer { Name = slicer.Name })
        {
            Uri = "http://schemas.microsoft.com/office/drawing/2010/slicer",
        }));
        return frame;
    }
}
