/*
 * Reads the pivot caches registered in a workbook and copies each one into the program's own
 * PivotCache model, which uses protobuf-style repeated collections. Cache entries are gathered
 * from two places: the workbook's standard pivotCaches list, and a workbook extension identified
 * by a fixed Uri. Each entry is resolved through its relationship id to a cache definition part.
 * That part supplies the source, refresh settings, fields with shared items and grouping, OLAP
 * hierarchies, dimensions, measure groups and maps. Its child records part supplies the cached
 * rows. The method keeps no shared state between calls and returns null rather than an empty list
 * when no usable cache is found.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Office2013.Excel;
using DocumentFormat.OpenXml;
using Google.Protobuf.Collections;
using System.Text.Json;

using Bradavel.Coworker.Xlsx;
using PivotCache = Bradavel.Coworker.Xlsx.PivotCache;
using CacheField = Bradavel.Coworker.Xlsx.CacheField;
using SharedItems = Bradavel.Coworker.Xlsx.SharedItems;
using FieldGroup = Bradavel.Coworker.Xlsx.FieldGroup;
using CacheHierarchy = Bradavel.Coworker.Xlsx.CacheHierarchy;
using PivotCacheRecord = Bradavel.Coworker.Xlsx.PivotCacheRecord;

public static partial class XlsxReader
{
    /// <summary>
    /// Builds one PivotCache per distinct registered cache. A cache is dropped if it has no cacheId
    /// or repeats a relationship id already seen. It returns null when the workbook is missing,
    /// nothing is registered, or every entry is dropped.
    /// </summary>
    private static List<PivotCache>? ExtractPivotCaches(WorkbookPart? workbookPart)
    {
        // Entries are added only after the whole definition and its records have been read, so a
        // cache is either fully populated or absent.
        var result = new List<PivotCache>();
        // A missing part or missing Workbook root ends the call at once with null, before any list
        // is scanned.
        if (workbookPart?.Workbook == null)
            return null;

        // Check both workbook-level registries to see which caches are formally registered
        var rawCaches = new List<(DocumentFormat.OpenXml.Spreadsheet.PivotCache Cache, bool IsExtension)>();
        
        // The standard registry is read first, so its entries come before any extension entries in
        // rawCaches; this order decides which copy survives de-duplication later.
        var regular = workbookPart.Workbook.PivotCaches;
        if (regular != null)
        {
            foreach (var c in regular.Elements<DocumentFormat.OpenXml.Spreadsheet.PivotCache>())
                rawCaches.Add((c, false));
        }

        // Caches can also be listed inside a workbook extension, held in the Office2010
        // PivotCaches element rather than the standard one.
        var extensionList = workbookPart.Workbook.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.WorkbookExtensionList>();
        if (extensionList != null)
        {
            foreach (var ext in extensionList.Elements<DocumentFormat.OpenXml.Spreadsheet.WorkbookExtension>())
            {
                // Only the extension whose Uri equals this fixed identifier, compared without
                // regard to case, is searched for caches; every other extension is ignored.
                if (string.Equals(ext.Uri?.Value, "{876F7934-8845-4945-9796-88D515C7AA90}", StringComparison.OrdinalIgnoreCase))
                {
                    var extCaches = ext.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.PivotCaches>();
                    if (extCaches != null)
                    {
                        // Entries found here are tagged true so the resulting PivotCache can
                        // record that it came from the extension registry.
                        foreach (var c in extCaches.Elements<DocumentFormat.OpenXml.Spreadsheet.PivotCache>())
                            rawCaches.Add((c, true));
                    }
                }
            }
        }

        // Neither registry yielded an entry, so there is nothing to resolve.
        if (rawCaches.Count == 0)
            return null;

        // Ordinal comparison means relationship ids that differ only in case are treated as
        // different caches.
        var seenIds = new HashSet<string>(StringComparer.Ordinal);
        foreach (var tuple in rawCaches)
        {
            var pCache = tuple.Cache;
            // Without a cacheId there is nothing to put in PivotCache.Id, so the entry is skipped
            // before its part is even looked up.
            if (pCache.CacheId == null || !pCache.CacheId.HasValue)
                continue;

            int cacheIdInt = (int)pCache.CacheId.Value;
            // A missing r:id becomes an empty string, which the part lookup below cannot resolve.
            string relId = pCache.Id?.Value ?? string.Empty;
            // Add returns false for a repeat, so a cache listed in both registries under the same
            // id is kept only once. Because standard entries come first, for example rId3 in both
            // lists yields one cache with WorkbookExtensionCache left false. Empty ids bypass this
            // check, so several such entries can each produce a cache.
            if (!string.IsNullOrEmpty(relId) && !seenIds.Add(relId)) continue;

            // Id carries the workbook-level cacheId, not the relationship id, so pivot tables can
            // match this cache by number.
            var pc = new PivotCache { Id = cacheIdInt };
            // The flag is set only when true, leaving the model's default for caches from the
            // standard list.
            if (tuple.IsExtension)
            {
                pc.WorkbookExtensionCache = true;
            }

            // Find the part
            PivotTableCacheDefinitionPart? part = null;
            // If the lookup throws, or the related part is of another type, part stays null. The
            // cache is then still emitted, with only its Id and extension flag set.
            try
            {
                part = workbookPart.GetPartById(relId) as PivotTableCacheDefinitionPart;
            }
            catch
            {
            }

            // Every definition-derived value below is guarded by this check. Records are read
            // after this block and depend only on part.
            var def = part?.PivotCacheDefinition;
            if (def != null)
            {
                // Cache Source
                var src = def.CacheSource;
                // The SDK enum is mapped to the model's enum; an Unspecified result leaves
                // SourceType at its default instead of overwriting it.
                if (src?.Type != null && src.Type.HasValue)
                {
                    var st = MapCacheSourceTypeToProto(src.Type.Value);
                    if (st != PivotCacheSourceType.Unspecified)
                    {
                        pc.SourceType = st;
                    }
                }

                if (src?.ConnectionId != null && src.ConnectionId.HasValue)
                {
                    pc.ConnectionId = src.ConnectionId.Value;
                }

                // The sheet, reference and name are each copied only when non-empty. A named-range
                // source, for instance, can fill Name while Reference stays unset.
                var wsSource = src?.WorksheetSource;
                string reference = wsSource?.Reference?.Value ?? string.Empty;
                if (!string.IsNullOrEmpty(reference))
                {
                    pc.WorksheetSourceReference = reference;
                }

                string sheet = wsSource?.Sheet?.Value ?? string.Empty;
                if (!string.IsNullOrEmpty(sheet))
                {
                    pc.WorksheetSourceSheet = sheet;
                }

                string name = wsSource?.Name?.Value ?? string.Empty;
                if (!string.IsNullOrEmpty(name))
                {
                    pc.WorksheetSourceName = name;
                }

                // Throughout the method, optional text attributes are copied only when non-empty,
                // so absent and empty attributes both leave the model field unset.
                string refreshedBy = def.RefreshedBy?.Value ?? string.Empty;
                if (!string.IsNullOrEmpty(refreshedBy))
                {
                    pc.RefreshedBy = refreshedBy;
                }

                // refreshedDate is stored as a number, and it is turned into text with the
                // invariant culture so the decimal separator does not depend on the machine. For
                // example, 45000.25 becomes "45000.25" rather than "45000,25".
                if (def.RefreshedDate != null && def.RefreshedDate.HasValue)
                {
                    pc.RefreshedDate = def.RefreshedDate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

                if (def.SaveData != null && def.SaveData.HasValue)
                {
                    pc.SaveData = def.SaveData.Value;
                }

                if (def.BackgroundQuery != null && def.BackgroundQuery.HasValue)
                {
                    pc.BackgroundQuery = def.BackgroundQuery.Value;
                }

                if (def.RefreshOnLoad != null && def.RefreshOnLoad.HasValue)
                {
                    pc.RefreshOnLoad = def.RefreshOnLoad.Value;
                }

                if (def.CreatedVersion != null && def.CreatedVersion.HasValue)
                {
                    pc.CreatedVersion = def.CreatedVersion.Value;
                }

                if (def.RefreshedVersion != null && def.RefreshedVersion.HasValue)
                {
                    pc.RefreshedVersion = def.RefreshedVersion.Value;
                }

                if (def.MinRefreshableVersion != null && def.MinRefreshableVersion.HasValue)
                {
                    pc.MinRefreshableVersion = def.MinRefreshableVersion.Value;
                }

                // RecordCount is the count declared on the definition. It is kept apart from
                // RecordsCount, which comes from the records part further down; the two are not
                // compared.
                if (def.RecordCount != null && def.RecordCount.HasValue)
                {
                    pc.RecordCount = def.RecordCount.Value;
                }

                if (def.SupportSubquery != null && def.SupportSubquery.HasValue)
                {
                    pc.SupportSubquery = def.SupportSubquery.Value;
                }

                if (def.SupportAdvancedDrill != null && def.SupportAdvancedDrill.HasValue)
                {
                    pc.SupportAdvancedDrill = def.SupportAdvancedDrill.Value;
                }

                // The definition's extension list is kept verbatim as XML text, so data that is
                // not modelled here still travels with the cache.
                if (def.PivotCacheDefinitionExtensionList != null)
                {
                    var extListXml = def.PivotCacheDefinitionExtensionList.OuterXml;
                    if (!string.IsNullOrEmpty(extListXml))
                    {
                        pc.ExtensionListXml = extListXml;
                    }
                }

                // Cache Fields
                var cacheFields = def.CacheFields;
                if (cacheFields != null)
                {
                    // Fields are appended in document order. Their positions in pc.Fields line up
                    // with the per-field value positions inside each record.
                    foreach (var cf in cacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>())
                    {
                        // A field with no name attribute gets an empty name rather than being
                        // skipped, so field indexes stay aligned.
                        var field = new CacheField
                        {
                            Name = cf.Name?.Value ?? string.Empty
                        };

                        if (cf.NumberFormatId != null && cf.NumberFormatId.HasValue)
                        {
                            field.NumFmtId = cf.NumberFormatId.Value;
                        }

                        string formula = cf.Formula?.Value ?? string.Empty;
                        if (!string.IsNullOrEmpty(formula))
                        {
                            field.Formula = formula;
                        }

                        if (cf.DatabaseField != null && cf.DatabaseField.HasValue)
                        {
                            field.DatabaseField = cf.DatabaseField.Value;
                        }

                        string caption = cf.Caption?.Value ?? string.Empty;
                        if (!string.IsNullOrEmpty(caption))
                        {
                            field.Caption = caption;
                        }

                        if (cf.Hierarchy != null && cf.Hierarchy.HasValue)
                        {
                            field.Hierarchy = cf.Hierarchy.Value;
                        }

                        if (cf.Level != null && cf.Level.HasValue)
                        {
                            field.Level = cf.Level.Value;
                        }

                        // Shared Items
                        var sharedItems = cf.SharedItems;
                        // A SharedItems object is attached whenever the element exists, even with
                        // no children or flags, which lets consumers tell "element present but
                        // empty" from "no element".
                        if (sharedItems != null)
                        {
                            var si = new SharedItems();

                            if (sharedItems.ContainsBlank != null && sharedItems.ContainsBlank.HasValue)
                            {
                                si.ContainsBlank = sharedItems.ContainsBlank.Value;
                            }

                            if (sharedItems.ContainsDate != null && sharedItems.ContainsDate.HasValue)
                            {
                                si.ContainsDate = sharedItems.ContainsDate.Value;
                            }

                            // The SDK's ContainsNumber attribute is stored under the model name
                            // ContainsNumeric.
                            if (sharedItems.ContainsNumber != null && sharedItems.ContainsNumber.HasValue)
                            {
                                si.ContainsNumeric = sharedItems.ContainsNumber.Value;
                            }

                            if (sharedItems.ContainsString != null && sharedItems.ContainsString.HasValue)
                            {
                                si.ContainsString = sharedItems.ContainsString.Value;
                            }

                            if (sharedItems.ContainsSemiMixedTypes != null && sharedItems.ContainsSemiMixedTypes.HasValue)
                            {
                                si.ContainsSemiMixedTypes = sharedItems.ContainsSemiMixedTypes.Value;
                            }

                            if (sharedItems.ContainsNonDate != null && sharedItems.ContainsNonDate.HasValue)
                            {
                                si.ContainsNonDate = sharedItems.ContainsNonDate.Value;
                            }

                            if (sharedItems.ContainsInteger != null && sharedItems.ContainsInteger.HasValue)
                            {
                                si.ContainsInteger = sharedItems.ContainsInteger.Value;
                            }

                            if (sharedItems.ContainsMixedTypes != null && sharedItems.ContainsMixedTypes.HasValue)
                            {
                                si.ContainsMixedTypes = sharedItems.ContainsMixedTypes.Value;
                            }

                            if (sharedItems.LongText != null && sharedItems.LongText.HasValue)
                            {
                                si.LongText = sharedItems.LongText.Value;
                            }

                            // minValue and maxValue are numeric bounds. minDate and maxDate are
                            // separate attributes, and they are rendered below in the "s" sortable
                            // pattern yyyy-MM-ddTHH:mm:ss.
                            if (sharedItems.MinValue != null && sharedItems.MinValue.HasValue)
                            {
                                si.MinValue = sharedItems.MinValue.Value;
                            }

                            if (sharedItems.MaxValue != null && sharedItems.MaxValue.HasValue)
                            {
                                si.MaxValue = sharedItems.MaxValue.Value;
                            }

                            if (sharedItems.MinDate != null && sharedItems.MinDate.HasValue)
                            {
                                si.MinDate = sharedItems.MinDate.Value.ToString("s");
                            }

                            if (sharedItems.MaxDate != null && sharedItems.MaxDate.HasValue)
                            {
                                si.MaxDate = sharedItems.MaxDate.Value.ToString("s");
                            }

                            // count is the declared number of items; it is copied as given and not
                            // checked against the children actually read.
                            if (sharedItems.Count != null && sharedItems.Count.HasValue)
                            {
                                si.Count = sharedItems.Count.Value;
                            }

                            // Each recognised child adds exactly one entry to Values and one to
                            // Items, so the two lists stay index-aligned with each other. Records
                            // refer to shared items by these indexes. Child elements of any other
                            // type add nothing to either list.
                            foreach (var child in sharedItems.ChildElements)
                            {
                                if (child is DocumentFormat.OpenXml.Spreadsheet.StringItem strItem)
                                {
                                    var item = new PivotCacheSharedItem
                                    {
                                        Type = PivotCacheSharedItemType.String
                                    };
                                    // Text is set only when the v attribute exists, while Values
                                    // still gets an empty placeholder, which keeps positions
                                    // aligned.
                                    string? val = strItem.Val?.Value;
                                    if (val != null)
                                    {
                                        item.Text = val;
                                    }
                                    if (strItem.Unused != null && strItem.Unused.HasValue)
                                    {
                                        item.Unused = strItem.Unused.Value;
                                    }
                                    si.Values.Add(val ?? string.Empty);
                                    si.Items.Add(item);
                                }
                                else if (child is DocumentFormat.OpenXml.Spreadsheet.DateTimeItem dtItem)
                                {
                                    // With no v attribute the conditional access yields null, so
                                    // the item carries only its type and Values gets an empty
                                    // string.
                                    string? isoDate = dtItem.Val?.Value.ToString("s");
                                    var item = new PivotCacheSharedItem
                                    {
                                        Type = PivotCacheSharedItemType.DateTime
                                    };
                                    if (isoDate != null)
                                    {
                                        item.DateTime = isoDate;
                                    }
                                    if (dtItem.Unused != null && dtItem.Unused.HasValue)
                                    {
                                        item.Unused = dtItem.Unused.Value;
                                    }
                                    si.Values.Add(isoDate ?? string.Empty);
                                    si.Items.Add(item);
                                }
                                else if (child is DocumentFormat.OpenXml.Spreadsheet.NumberItem numItem)
                                {
                                    // Numbers go into Values in invariant-culture text, so 3.5 is
                                    // always written "3.5" whatever the machine's locale.
                                    double? val = numItem.Val?.Value;
                                    var item = new PivotCacheSharedItem
                                    {
                                        Type = PivotCacheSharedItemType.Number
                                    };
                                    if (val != null)
                                    {
                                        item.Number = val.Value;
                                    }
                                    if (numItem.Unused != null && numItem.Unused.HasValue)
                                    {
                                        item.Unused = numItem.Unused.Value;
                                    }
                                    si.Values.Add(val?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty);
                                    si.Items.Add(item);
                                }
                                else if (child is DocumentFormat.OpenXml.Spreadsheet.ErrorItem errItem)
                                {
                                    var item = new PivotCacheSharedItem
                                    {
                                        Type = PivotCacheSharedItemType.Error
                                    };
                                    // Error items keep their error text in Text, the same field
                                    // that string items use, and they are told apart only by Type.
                                    string? val = errItem.Val?.Value;
                                    if (val != null)
                                    {
                                        item.Text = val;
                                    }
                                    if (errItem.Unused != null && errItem.Unused.HasValue)
                                    {
                                        item.Unused = errItem.Unused.Value;
                                    }
                                    si.Values.Add(val ?? string.Empty);
                                    si.Items.Add(item);
                                }
                                else if (child is DocumentFormat.OpenXml.Spreadsheet.BooleanItem boolItem)
                                {
                                    bool? val = boolItem.Val?.Value;
                                    // Booleans are flattened to "1" or "0" in Values, matching how
                                    // the file format writes them. An item without a value becomes
                                    // an empty string.
                                    string? valueText = val == null ? null : (val.Value ? "1" : "0");
                                    var item = new PivotCacheSharedItem
                                    {
                                        Type = PivotCacheSharedItemType.Boolean
                                    };
                                    if (val != null)
                                    {
                                        item.Boolean = val.Value;
                                    }
                                    if (boolItem.Unused != null && boolItem.Unused.HasValue)
                                    {
                                        item.Unused = boolItem.Unused.Value;
                                    }
                                    si.Values.Add(valueText ?? string.Empty);
                                    si.Items.Add(item);
                                }
                                else if (child is DocumentFormat.OpenXml.Spreadsheet.MissingItem missItem)
                                {
                                    // A missing item has no value attribute at all, so it
                                    // contributes only its type, its unused flag and an empty
                                    // Values entry.
                                    var item = new PivotCacheSharedItem
                                    {
                                        Type = PivotCacheSharedItemType.Missing
                                    };
                                    if (missItem.Unused != null && missItem.Unused.HasValue)
                                    {
                                        item.Unused = missItem.Unused.Value;
                                    }
                                    si.Values.Add(string.Empty);
                                    si.Items.Add(item);
                                }
                            }

                            field.SharedItems = si;
                        }

                        // Field Group
                        var fieldGroup = cf.FieldGroup;
                        if (fieldGroup != null)
                        {
                            var fg = new FieldGroup();
                            if (fieldGroup.ParentId != null && fieldGroup.ParentId.HasValue)
                            {
                                // parentId and base are unsigned in the SDK and cast to int for
                                // the model.
                                fg.Parent = (int)fieldGroup.ParentId.Value;
                            }

                            if (fieldGroup.Base != null && fieldGroup.Base.HasValue)
                            {
                                fg.Base = (int)fieldGroup.Base.Value;
                            }

                            // rangePr is present for numeric or date range grouping. Its start and
                            // end dates use the same "s" sortable text pattern as the shared-item
                            // dates.
                            var rangePr = fieldGroup.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.RangeProperties>();
                            if (rangePr != null)
                            {
                                var rp = new RangePr();
                                // GetEnumToken gives the attribute's text token; an empty result
                                // leaves GroupBy unset.
                                string groupBy = GetEnumToken(rangePr.GroupBy);
                                if (!string.IsNullOrEmpty(groupBy))
                                {
                                    rp.GroupBy = groupBy;
                                }

                                if (rangePr.StartDate != null && rangePr.StartDate.HasValue)
                                {
                                    rp.StartDate = rangePr.StartDate.Value.ToString("s");
                                }

                                if (rangePr.EndDate != null && rangePr.EndDate.HasValue)
                                {
                                    rp.EndDate = rangePr.EndDate.Value.ToString("s");
                                }

                                if (rangePr.StartNumber != null && rangePr.StartNumber.HasValue)
                                {
                                    rp.StartNum = rangePr.StartNumber.Value;
                                }

                                if (rangePr.EndNum != null && rangePr.EndNum.HasValue)
                                {
                                    rp.EndNum = rangePr.EndNum.Value;
                                }

                                if (rangePr.GroupInterval != null && rangePr.GroupInterval.HasValue)
                                {
                                    rp.GroupInterval = rangePr.GroupInterval.Value;
                                }

                                fg.RangePr = rp;
                            }

                            var groupItems = fieldGroup.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.GroupItems>();
                            if (groupItems != null)
                            {
                                // Only string items inside groupItems are read. When v is missing
                                // the element's inner text is used instead, and empty values are
                                // skipped, so an item's position in GroupItems can differ from its
                                // position in the file.
                                foreach (var gi in groupItems.Elements<DocumentFormat.OpenXml.Spreadsheet.StringItem>())
                                {
                                    string val = gi.Val?.Value ?? gi.InnerText;
                                    if (!string.IsNullOrEmpty(val))
                                    {
                                        fg.GroupItems.Add(val);
                                    }
                                }
                            }

                            field.FieldGroup = fg;
                        }

                        // Field Extensions (Cached Unique Names)
                        var cfExtList = cf.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.CacheFieldExtensionList>();
                        if (cfExtList != null)
                        {
                            // Every extension on the field is searched, and cached unique names
                            // from all of them are appended to one list in document order.
                            foreach (var ext in cfExtList.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheFieldExtension>())
                            {
                                var cachedUniqueNames = ext.GetFirstChild<DocumentFormat.OpenXml.Office2013.Excel.CachedUniqueNames>();
                                if (cachedUniqueNames != null)
                                {
                                    foreach (var cun in cachedUniqueNames.Elements<DocumentFormat.OpenXml.Office2013.Excel.CachedUniqueName>())
                                    {
                                        // An entry is added even when it has neither index nor
                                        // name, so the list length matches the number of elements
                                        // read.
                                        var uName = new PivotCacheCachedUniqueName();
                                        if (cun.Index != null && cun.Index.HasValue)
                                        {
                                            uName.Index = cun.Index.Value;
                                        }

                                        string nameVal = cun.Name?.Value ?? string.Empty;
                                        if (!string.IsNullOrEmpty(nameVal))
                                        {
                                            uName.Name = nameVal;
                                        }

                                        // Cached unique names are added one by one as they are
                                        // read.
                                        field.CachedUniqueNames.Add(uName);
                                    }
                                }
                            }
                        }

                        pc.Fields.Add(field);
                    }
                }

                // Cache Hierarchies
                var cacheHierarchies = def.CacheHierarchies;
                if (cacheHierarchies != null)
                {
                    // Hierarchies matter for OLAP-backed caches; their order is kept as in the
                    // file.
                    foreach (var ch in cacheHierarchies.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheHierarchy>())
                    {
                        // UniqueName falls back to an empty string instead of the hierarchy being
                        // skipped, which preserves positions.
                        var hier = new CacheHierarchy
                        {
                            UniqueName = ch.UniqueName?.Value ?? string.Empty
                        };

                        string caption = ch.Caption?.Value ?? string.Empty;
                        if (!string.IsNullOrEmpty(caption))
                        {
                            hier.Caption = caption;
                        }

                        if (ch.Measure != null && ch.Measure.HasValue)
                        {
                            hier.Measure = ch.Measure.Value;
                        }

                        if (ch.Attribute != null && ch.Attribute.HasValue)
                        {
                            hier.Attribute = ch.Attribute.Value;
                        }

                        string defaultMemberUniqueName = ch.DefaultMemberUniqueName?.Value ?? string.Empty;
                        if (!string.IsNullOrEmpty(defaultMemberUniqueName))
                        {
                            hier.DefaultMemberUniqueName = defaultMemberUniqueName;
                        }

                        string allUniqueName = ch.AllUniqueName?.Value ?? string.Empty;
                        if (!string.IsNullOrEmpty(allUniqueName))
                        {
                            hier.AllUniqueName = allUniqueName;
                        }

                        string dimensionUniqueName = ch.DimensionUniqueName?.Value ?? string.Empty;
                        if (!string.IsNullOrEmpty(dimensionUniqueName))
                        {
                            hier.DimensionUniqueName = dimensionUniqueName;
                        }

                        string measureGroup = ch.MeasureGroup?.Value ?? string.Empty;
                        if (!string.IsNullOrEmpty(measureGroup))
                        {
                            hier.MeasureGroup = measureGroup;
                        }

                        if (ch.Count != null && ch.Count.HasValue)
                        {
                            hier.Count = ch.Count.Value;
                        }

                        if (ch.OneField != null && ch.OneField.HasValue)
                        {
                            hier.OneField = ch.OneField.Value;
                        }

                        if (ch.MemberValueDatatype != null && ch.MemberValueDatatype.HasValue)
                        {
                            hier.MemberValueDatatype = ch.MemberValueDatatype.Value;
                        }

                        if (ch.Unbalanced != null && ch.Unbalanced.HasValue)
                        {
                            hier.Unbalanced = ch.Unbalanced.Value;
                        }

                        if (ch.Hidden != null && ch.Hidden.HasValue)
                        {
                            hier.Hidden = ch.Hidden.Value;
                        }

                        if (ch.Time != null && ch.Time.HasValue)
                        {
                            hier.Time = ch.Time.Value;
                        }

                        var fUsage = ch.FieldsUsage;
                        if (fUsage != null)
                        {
                            // Only fieldUsage entries that carry an index are kept, so
                            // FieldUsageIndexes may be shorter than the element count.
                            foreach (var fu in fUsage.Elements<DocumentFormat.OpenXml.Spreadsheet.FieldUsage>())
                            {
                                if (fu.Index != null && fu.Index.HasValue)
                                {
                                    hier.FieldUsageIndexes.Add(fu.Index.Value);
                                }
                            }
                        }

                        pc.CacheHierarchies.Add(hier);
                    }
                }

                // Dimensions
                var dims = def.Dimensions;
                if (dims != null)
                {
                    foreach (var dim in dims.Elements<DocumentFormat.OpenXml.Spreadsheet.Dimension>())
                    {
                        // Name, UniqueName and Caption are always assigned, using empty strings
                        // for absent attributes. This differs from the non-empty checks used for
                        // hierarchy text.
                        var pDim = new PivotCacheDimension
                        {
                            Name = dim.Name?.Value ?? string.Empty,
                            UniqueName = dim.UniqueName?.Value ?? string.Empty,
                            Caption = dim.Caption?.Value ?? string.Empty
                        };
                        if (dim.Measure != null && dim.Measure.HasValue)
                        {
                            pDim.Measure = dim.Measure.Value;
                        }
                        pc.Dimensions.Add(pDim);
                    }
                }

                // Measure Groups
                var mGroups = def.MeasureGroups;
                if (mGroups != null)
                {
                    foreach (var mg in mGroups.Elements<DocumentFormat.OpenXml.Spreadsheet.MeasureGroup>())
                    {
                        // Measure groups keep their file order; absent attributes become empty
                        // strings.
                        pc.MeasureGroups.Add(new PivotCacheMeasureGroup
                        {
                            Name = mg.Name?.Value ?? string.Empty,
                            Caption = mg.Caption?.Value ?? string.Empty
                        });
                    }
                }

                // Maps
                var maps = def.Maps;
                if (maps != null)
                {
                    foreach (var m in maps.Elements<DocumentFormat.OpenXml.Spreadsheet.MeasureDimensionMap>())
                    {
                        // A map is kept only when both its measure group and its dimension index
                        // are present; half-specified maps are dropped.
                        if (m.MeasureGroup != null && m.MeasureGroup.HasValue && m.Dimension != null && m.Dimension.HasValue)
                        {
                            pc.Maps.Add(new PivotCacheMeasureDimensionMap
                            {
                                MeasureGroup = m.MeasureGroup.Value,
                                Dimension = m.Dimension.Value
                            });
                        }
                    }
                }
            }

            // Records
            var recs = part?.PivotTableCacheRecordsPart?.PivotCacheRecords;
            if (recs != null)
            {
                if (recs.Count != null && recs.Count.HasValue)
                {
                    // This count is the declared count from the records part. It is stored as
                    // given, independent of how many record elements follow.
                    pc.RecordsCount = recs.Count.Value;
                }

                foreach (var record in recs.Elements<DocumentFormat.OpenXml.Spreadsheet.PivotCacheRecord>())
                {
                    var pRec = new PivotCacheRecord();
                    // Each child of a record is one field's value, either inline or a shared-item
                    // index, in field order.
                    foreach (var child in record.ChildElements)
                    {
                        // Children that ToProtoPivotCacheRecordValue returns null for are left
                        // out, which can shift later values to lower positions in Values.
                        var value = ToProtoPivotCacheRecordValue(child);
                        if (value != null)
                        {
                            pRec.Values.Add(value);
                        }
                    }
                    // A record is appended even if none of its children produced a value, so
                    // Records keeps one entry per record element.
                    pc.Records.Add(pRec);
                }
            }

            result.Add(pc);
        }

        // Every registered entry was skipped for lacking a cacheId or repeating an id, so callers
        // get null rather than an empty list, the same result as when nothing is registered.
        if (result.Count == 0)
        {
            return null;
        }

        return result;
    }
}
