/*
 * Converts the in-memory pivot cache model of a workbook into OpenXML parts and registers each
 * cache on the workbook element. WritePivotCaches walks the model caches in list order. For each
 * one it makes sure the right workbook-level container exists: either the spec pivotCaches element
 * or one nested inside a URI-keyed workbook extension. It then skips cache ids already present
 * there, or builds a definition part holding source, fields, hierarchies, dimensions, measure
 * groups, maps and an optional records part. AppendSharedItem and BuildPivotCacheRecordValue
 * choose the element by value type in the same way, and the latter adds the shared-index form.
 * Containers that are found or created are reused by all later iterations.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Xlsx;
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Stateless helper; all work enters through WritePivotCaches, and the private methods only
/// translate single values or enums.
/// </summary>
internal static class ExportPivotCaches
{
    /// <summary>
    /// Writes every model cache into workbookPart and returns the new definition parts keyed by
    /// model cache id. A cache whose id is already registered in its target container is skipped
    /// and gets no dictionary entry, so a second call on the same package adds nothing for those
    /// ids. Callers must pass a non-null workbookPart; protoWorkbook may be null.
    /// </summary>
    public static Dictionary<int, PivotTableCacheDefinitionPart> WritePivotCaches(
        WorkbookPart workbookPart,
        Bradavel.Coworker.Xlsx.Workbook protoWorkbook)
    {
        // Holds entries only for caches written during this call, never for ones skipped as
        // already installed.
        Dictionary<int, PivotTableCacheDefinitionPart> results =
            new Dictionary<int, PivotTableCacheDefinitionPart>();
        // A null workbook, null list or empty list returns the empty dictionary before
        // workbookPart is touched, so no Workbook element is created in that case.
        if (protoWorkbook == null || protoWorkbook.PivotCaches == null || protoWorkbook.PivotCaches.Count == 0)
        {
            return results;
        }

        DocumentFormat.OpenXml.Spreadsheet.Workbook ooxmlWorkbook = workbookPart.Workbook;
        // A part without a root element gets a fresh one, so this can run before anything else has
        // populated the workbook.
        if (ooxmlWorkbook == null)
        {
            ooxmlWorkbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
            workbookPart.Workbook = ooxmlWorkbook;
        }

        // Workbook-level pivot caches: either the spec PivotCaches element
        // or the one inside the 2010 workbook extension.
        DocumentFormat.OpenXml.Spreadsheet.PivotCaches installedSpecCaches = ooxmlWorkbook.PivotCaches;
        // Starts null even when the document already holds an extension container; it is looked up
        // once, when the first extension-flagged cache arrives, and then reused.
        DocumentFormat.OpenXml.Office2010.Excel.PivotCaches installedExtensionCaches = null;

        foreach (PivotCache protoCache in protoWorkbook.PivotCaches)
        {
            // The Has flag separates unset from false; an unset flag is treated as false, so such
            // a cache goes to the spec container.
            bool workbookExtensionCache = protoCache.HasWorkbookExtensionCache
                ? protoCache.WorkbookExtensionCache
                : false;

            // Make sure the right container is set up.
            if (workbookExtensionCache && installedExtensionCaches == null)
            {
                // An existing extension list is reused so the workbook never ends up with two
                // lists.
                DocumentFormat.OpenXml.Spreadsheet.WorkbookExtensionList extensionList =
                    ooxmlWorkbook.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.WorkbookExtensionList>();
                if (extensionList == null)
                {
                    extensionList = new DocumentFormat.OpenXml.Spreadsheet.WorkbookExtensionList();
                    // A new list is appended after all current workbook children.
                    ooxmlWorkbook.Append(extensionList);
                }

                // Find the 2010 extension entry; create if missing.
                DocumentFormat.OpenXml.Spreadsheet.WorkbookExtension existing10 = null;
                foreach (DocumentFormat.OpenXml.Spreadsheet.WorkbookExtension ext in extensionList.Elements<DocumentFormat.OpenXml.Spreadsheet.WorkbookExtension>())
                {
                    // The URI comparison ignores letter case, so an entry written with different
                    // casing is found and reused instead of duplicated.
                    if (string.Equals(ext.Uri, "{876F7934-8845-4945-9796-88D515C7AA90}", StringComparison.OrdinalIgnoreCase))
                    {
                        existing10 = ext;
                        break;
                    }
                }
                if (existing10 == null)
                {
                    // Created with the same URI constant that the search above looks for, so later
                    // calls find this entry.
                    existing10 = new DocumentFormat.OpenXml.Spreadsheet.WorkbookExtension();
                    existing10.Uri = "{876F7934-8845-4945-9796-88D515C7AA90}";
                    extensionList.Append(existing10);
                }

                // An existing container under the entry is reused, keeping caches written earlier
                // in the same element.
                installedExtensionCaches = existing10.GetFirstChild<DocumentFormat.OpenXml.Office2010.Excel.PivotCaches>();
                if (installedExtensionCaches == null)
                {
                    installedExtensionCaches = new DocumentFormat.OpenXml.Office2010.Excel.PivotCaches();
                    existing10.Append(installedExtensionCaches);
                }
            }
            else if (!workbookExtensionCache && installedSpecCaches == null)
            {
                // Built once and shared by every later spec cache in this loop.
                installedSpecCaches = new DocumentFormat.OpenXml.Spreadsheet.PivotCaches();
                ooxmlWorkbook.PivotCaches = installedSpecCaches;
            }

            // Skip if cache id already installed.
            bool alreadyInst = false;
            // Whichever flag this cache carries, the block above has made that container non-null,
            // so both branches are safe to enumerate.
            IEnumerable<DocumentFormat.OpenXml.Spreadsheet.PivotCache> existing = workbookExtensionCache
                ? installedExtensionCaches.Elements<DocumentFormat.OpenXml.Spreadsheet.PivotCache>()
                : installedSpecCaches.Elements<DocumentFormat.OpenXml.Spreadsheet.PivotCache>();
            foreach (DocumentFormat.OpenXml.Spreadsheet.PivotCache p in existing)
            {
                // Ids compare after casting the stored unsigned value to int; a cache element
                // without a cacheId never counts as a match.
                if (p.CacheId != null && p.CacheId.HasValue && (int)p.CacheId.Value == protoCache.Id)
                {
                    alreadyInst = true;
                    break;
                }
            }
            // A skipped cache gets no part, no relationship and no dictionary entry.
            if (alreadyInst) { continue; }

            // Create PivotTableCacheDefinitionPart for this cache id.
            PivotTableCacheDefinitionPart cacheDefPart = workbookPart.AddNewPart<PivotTableCacheDefinitionPart>();

            // The definition is built fully in memory and assigned to the part only after all
            // child elements are in place.
            DocumentFormat.OpenXml.Spreadsheet.PivotCacheDefinition cacheDef =
                new DocumentFormat.OpenXml.Spreadsheet.PivotCacheDefinition();

            // Cache source.
            DocumentFormat.OpenXml.Spreadsheet.CacheSource cacheSource =
                new DocumentFormat.OpenXml.Spreadsheet.CacheSource();
            // The mapping is computed always, but the type attribute is written only when
            // HasSourceType is set. Example: SourceType Worksheet with HasSourceType false writes
            // no type, yet the worksheetSource element below is still built, because that check
            // reads SourceType directly.
            DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Spreadsheet.SourceValues> ot =
                MapCacheSourceTypeFromProto(protoCache.SourceType);
            if (protoCache.HasSourceType && ot != null && ot.HasValue)
            {
                cacheSource.Type = ot.Value;
            }
            if (protoCache.HasConnectionId)
            {
                // The model's integer connection id is cast to the unsigned attribute type.
                cacheSource.ConnectionId = (uint)protoCache.ConnectionId;
            }
            // Only worksheet sources get a child element; external, consolidation and scenario
            // sources carry just the type and connection attributes.
            if (protoCache.SourceType == PivotCacheSourceType.Worksheet)
            {
                DocumentFormat.OpenXml.Spreadsheet.WorksheetSource worksheetSource =
                    new DocumentFormat.OpenXml.Spreadsheet.WorksheetSource();
                // Empty strings are treated like null, so each attribute is written only when it
                // has text.
                if (!string.IsNullOrEmpty(protoCache.WorksheetSourceReference))
                {
                    worksheetSource.Reference = protoCache.WorksheetSourceReference;
                }
                if (!string.IsNullOrEmpty(protoCache.WorksheetSourceSheet))
                {
                    worksheetSource.Sheet = protoCache.WorksheetSourceSheet;
                }
                if (!string.IsNullOrEmpty(protoCache.WorksheetSourceName))
                {
                    worksheetSource.Name = protoCache.WorksheetSourceName;
                }
                // An element with no attributes is still attached when all three strings are
                // empty.
                cacheSource.WorksheetSource = worksheetSource;
            }
            cacheDef.CacheSource = cacheSource;

            // Scalar attrs.
            if (!string.IsNullOrEmpty(protoCache.RefreshedBy))
            {
                // Empty text is skipped, as with the other string attributes.
                cacheDef.RefreshedBy = protoCache.RefreshedBy;
            }
            if (!string.IsNullOrEmpty(protoCache.RefreshedDate))
            {
                double refreshedDateDbl;
                // RefreshedDate is kept as text and parsed with the invariant culture as a serial
                // number. Example: "45123.5" becomes 45123.5, while a calendar-style string fails
                // to parse and leaves the attribute unset without error.
                if (double.TryParse(protoCache.RefreshedDate, NumberStyles.Float, CultureInfo.InvariantCulture, out refreshedDateDbl))
                {
                    cacheDef.RefreshedDate = refreshedDateDbl;
                }
            }
            // Each scalar is copied only when its Has flag is set, so unset model values produce
            // no attribute rather than a default.
            if (protoCache.HasSaveData) { cacheDef.SaveData = protoCache.SaveData; }
            if (protoCache.HasBackgroundQuery) { cacheDef.BackgroundQuery = protoCache.BackgroundQuery; }
            if (protoCache.HasRefreshOnLoad) { cacheDef.RefreshOnLoad = protoCache.RefreshOnLoad; }
            // The three version values are narrowed to byte to match the attribute type.
            if (protoCache.HasCreatedVersion) { cacheDef.CreatedVersion = (byte)protoCache.CreatedVersion; }
            if (protoCache.HasRefreshedVersion) { cacheDef.RefreshedVersion = (byte)protoCache.RefreshedVersion; }
            if (protoCache.HasMinRefreshableVersion) { cacheDef.MinRefreshableVersion = (byte)protoCache.MinRefreshableVersion; }
            if (protoCache.HasRecordCount) { cacheDef.RecordCount = protoCache.RecordCount; }
            if (protoCache.HasSupportSubquery) { cacheDef.SupportSubquery = protoCache.SupportSubquery; }
            if (protoCache.HasSupportAdvancedDrill) { cacheDef.SupportAdvancedDrill = protoCache.SupportAdvancedDrill; }

            // CacheFields.
            DocumentFormat.OpenXml.Spreadsheet.CacheFields cacheFields =
                new DocumentFormat.OpenXml.Spreadsheet.CacheFields();
            if (protoCache.Fields != null && protoCache.Fields.Count > 0)
            {
                // Fields are written in model order; record values and index references elsewhere
                // rely on positions in this list.
                foreach (CacheField protoField in protoCache.Fields)
                {
                    DocumentFormat.OpenXml.Spreadsheet.CacheField cacheField =
                        new DocumentFormat.OpenXml.Spreadsheet.CacheField();
                    if (!string.IsNullOrEmpty(protoField.Name)) { cacheField.Name = protoField.Name; }
                    if (!string.IsNullOrEmpty(protoField.Caption)) { cacheField.Caption = protoField.Caption; }
                    if (!string.IsNullOrEmpty(protoField.Formula)) { cacheField.Formula = protoField.Formula; }
                    // NumFmtId is copied as-is when flagged, with no check against the workbook's
                    // number formats.
                    if (protoField.HasNumFmtId) { cacheField.NumberFormatId = protoField.NumFmtId; }
                    if (protoField.HasDatabaseField) { cacheField.DatabaseField = protoField.DatabaseField; }
                    if (protoField.HasHierarchy) { cacheField.Hierarchy = protoField.Hierarchy; }
                    if (protoField.HasLevel) { cacheField.Level = protoField.Level; }

                    // SharedItems.
                    if (protoField.SharedItems != null)
                    {
                        // A sharedItems element is written whenever the model object exists, even
                        // if it carries no flags and no items.
                        DocumentFormat.OpenXml.Spreadsheet.SharedItems sharedItems =
                            new DocumentFormat.OpenXml.Spreadsheet.SharedItems();
                        if (protoField.SharedItems.HasContainsBlank)
                        {
                            sharedItems.ContainsBlank = protoField.SharedItems.ContainsBlank;
                        }
                        if (protoField.SharedItems.HasContainsDate)
                        {
                            sharedItems.ContainsDate = protoField.SharedItems.ContainsDate;
                        }
                        if (protoField.SharedItems.HasContainsNumeric)
                        {
                            // The model's ContainsNumeric fills the ContainsNumber attribute.
                            sharedItems.ContainsNumber = protoField.SharedItems.ContainsNumeric;
                        }
                        if (protoField.SharedItems.HasContainsString)
                        {
                            sharedItems.ContainsString = protoField.SharedItems.ContainsString;
                        }
                        if (protoField.SharedItems.HasContainsSemiMixedTypes)
                        {
                            sharedItems.ContainsSemiMixedTypes = protoField.SharedItems.ContainsSemiMixedTypes;
                        }
                        if (protoField.SharedItems.HasContainsNonDate)
                        {
                            sharedItems.ContainsNonDate = protoField.SharedItems.ContainsNonDate;
                        }
                        if (protoField.SharedItems.HasContainsInteger)
                        {
                            sharedItems.ContainsInteger = protoField.SharedItems.ContainsInteger;
                        }
                        if (protoField.SharedItems.HasContainsMixedTypes)
                        {
                            sharedItems.ContainsMixedTypes = protoField.SharedItems.ContainsMixedTypes;
                        }
                        if (protoField.SharedItems.HasLongText)
                        {
                            sharedItems.LongText = protoField.SharedItems.LongText;
                        }
                        // MinValue and MaxValue are numeric bounds and are independent of the
                        // MinDate and MaxDate strings below.
                        if (protoField.SharedItems.HasMinValue)
                        {
                            sharedItems.MinValue = protoField.SharedItems.MinValue;
                        }
                        if (protoField.SharedItems.HasMaxValue)
                        {
                            sharedItems.MaxValue = protoField.SharedItems.MaxValue;
                        }
                        if (!string.IsNullOrEmpty(protoField.SharedItems.MinDate))
                        {
                            DateTime minDateVal;
                            // Parsed with the current thread culture, unlike the invariant parse
                            // used for RefreshedDate; text that fails to parse leaves minDate
                            // unset.
                            if (DateTime.TryParse(protoField.SharedItems.MinDate, out minDateVal))
                            {
                                sharedItems.MinDate = minDateVal;
                            }
                        }
                        if (!string.IsNullOrEmpty(protoField.SharedItems.MaxDate))
                        {
                            DateTime maxDateVal;
                            // Same rule as MinDate: the current culture is used and an unparsable
                            // value is dropped silently.
                            if (DateTime.TryParse(protoField.SharedItems.MaxDate, out maxDateVal))
                            {
                                sharedItems.MaxDate = maxDateVal;
                            }
                        }
                        // Setting Count here adds an attribute, which also stops the automatic
                        // count below from running.
                        if (protoField.SharedItems.HasCount) { sharedItems.Count = protoField.SharedItems.Count; }
                        // Typed Items take precedence; Values is consulted only when Items is null
                        // or empty.
                        if (protoField.SharedItems.Items != null && protoField.SharedItems.Items.Count > 0)
                        {
                            foreach (PivotCacheSharedItem item in protoField.SharedItems.Items)
                            {
                                // Typed shared items go directly under <sharedItems>.
                                AppendSharedItem(sharedItems, item);
                            }
                        }
                        else
                        {
                            // Lightweight path: when only Values is populated,
                            // synthesize string-typed shared items.
                            if (protoField.SharedItems.Values != null)
                            {
                                // Values are appended in order with no filtering, unlike group
                                // items, which drop empty strings.
                                foreach (string sv in protoField.SharedItems.Values)
                                {
                                    sharedItems.Append(
                                        new DocumentFormat.OpenXml.Spreadsheet.StringItem { Val = sv });
                                }
                            }
                        }
                        // Set count when no attributes were written.
                        if (!sharedItems.HasAttributes
                            && sharedItems.ChildElements.Count > 0)
                        {
                            sharedItems.Count = (uint)sharedItems.ChildElements.Count;
                        }

                        // Assigned only after all children are appended, so the child count above
                        // is final.
                        cacheField.SharedItems = sharedItems;
                    }

                    // FieldGroup.
                    if (protoField.FieldGroup != null)
                    {
                        DocumentFormat.OpenXml.Spreadsheet.FieldGroup fieldGroup =
                            new DocumentFormat.OpenXml.Spreadsheet.FieldGroup();
                        // Parent and Base are model integers cast to the unsigned attribute types.
                        if (protoField.FieldGroup.HasParent) { fieldGroup.ParentId = (uint)protoField.FieldGroup.Parent; }
                        if (protoField.FieldGroup.HasBase) { fieldGroup.Base = (uint)protoField.FieldGroup.Base; }

                        if (protoField.FieldGroup.RangePr != null)
                        {
                            DocumentFormat.OpenXml.Spreadsheet.RangeProperties rp =
                                new DocumentFormat.OpenXml.Spreadsheet.RangeProperties();
                            DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Spreadsheet.GroupByValues> groupBy =
                                MapGroupBy(protoField.FieldGroup.RangePr.GroupBy);
                            if (groupBy != null && groupBy.HasValue)
                            {
                                rp.GroupBy = groupBy.Value;
                            }
                            DateTime startDateVal;
                            // The empty check runs first; an unparsable date is dropped, using
                            // current-culture parsing as for the shared item dates.
                            if (!string.IsNullOrEmpty(protoField.FieldGroup.RangePr.StartDate)
                                && DateTime.TryParse(protoField.FieldGroup.RangePr.StartDate, out startDateVal))
                            {
                                rp.StartDate = startDateVal;
                            }
                            DateTime endDateVal;
                            if (!string.IsNullOrEmpty(protoField.FieldGroup.RangePr.EndDate)
                                && DateTime.TryParse(protoField.FieldGroup.RangePr.EndDate, out endDateVal))
                            {
                                rp.EndDate = endDateVal;
                            }
                            // The model's StartNum fills the StartNumber attribute.
                            if (protoField.FieldGroup.RangePr.HasStartNum) { rp.StartNumber = protoField.FieldGroup.RangePr.StartNum; }
                            if (protoField.FieldGroup.RangePr.HasEndNum) { rp.EndNum = protoField.FieldGroup.RangePr.EndNum; }
                            if (protoField.FieldGroup.RangePr.HasGroupInterval) { rp.GroupInterval = protoField.FieldGroup.RangePr.GroupInterval; }
                            // rangePr is appended before groupItems, so the children keep that
                            // order within fieldGroup.
                            fieldGroup.Append(rp);
                        }

                        if (protoField.FieldGroup.GroupItems != null && protoField.FieldGroup.GroupItems.Count > 0)
                        {
                            DocumentFormat.OpenXml.Spreadsheet.GroupItems groupItems =
                                new DocumentFormat.OpenXml.Spreadsheet.GroupItems();
                            foreach (string gi in protoField.FieldGroup.GroupItems)
                            {
                                // Empty or null group names are dropped, so positions shift: ["a",
                                // "", "b"] yields two items, with "b" at index 1.
                                if (!string.IsNullOrEmpty(gi))
                                {
                                    groupItems.Append(new DocumentFormat.OpenXml.Spreadsheet.StringItem { Val = gi });
                                }
                            }
                            // The groupItems element carries no count attribute; only its children
                            // are written.
                            fieldGroup.Append(groupItems);
                        }

                        cacheField.FieldGroup = fieldGroup;
                    }

                    // CachedUniqueNames.
                    if (protoField.CachedUniqueNames != null && protoField.CachedUniqueNames.Count > 0)
                    {
                        // Built only when at least one name exists, so fields without names get no
                        // extension list.
                        DocumentFormat.OpenXml.Office2013.Excel.CachedUniqueNames cachedUniqueNames =
                            new DocumentFormat.OpenXml.Office2013.Excel.CachedUniqueNames();
                        foreach (PivotCacheCachedUniqueName cun in protoField.CachedUniqueNames)
                        {
                            DocumentFormat.OpenXml.Office2013.Excel.CachedUniqueName ourCun =
                                new DocumentFormat.OpenXml.Office2013.Excel.CachedUniqueName();
                            // Index and Name are each optional; an entry with neither is still
                            // appended, keeping the model's positions.
                            if (cun.HasIndex) { ourCun.Index = cun.Index; }
                            if (!string.IsNullOrEmpty(cun.Name)) { ourCun.Name = cun.Name; }
                            cachedUniqueNames.Append(ourCun);
                        }
                        // Wrap in a 2013 extension list since CachedUniqueNames is
                        // exclusively a 2013 element.
                        cacheField.Append(
                            new DocumentFormat.OpenXml.Spreadsheet.CacheFieldExtensionList(
                                new DocumentFormat.OpenXml.OpenXmlElement[] {
                                    new DocumentFormat.OpenXml.Spreadsheet.CacheFieldExtension(new DocumentFormat.OpenXml.OpenXmlElement[] { cachedUniqueNames }) {
                                        // The fixed URI keys this extension entry; the cached
                                        // names are its only child.
                                        Uri = "{4F2E5C28-24EA-4eb8-9CBF-B6C8F9C3D259}"
                                    }
                                }));
                    }

                    // Appended after all children and extensions are attached, keeping model field
                    // order.
                    cacheFields.Append(cacheField);
                }
            }
            // Always derived from the appended children, giving count 0 when the model has no
            // fields.
            cacheFields.Count = (uint)cacheFields.ChildElements.Count;
            cacheDef.CacheFields = cacheFields;

            // CacheHierarchies.
            if (protoCache.CacheHierarchies != null && protoCache.CacheHierarchies.Count > 0)
            {
                // Hierarchies, dimensions, measure groups and maps are written only when their
                // model lists are non-empty; otherwise the element is omitted.
                DocumentFormat.OpenXml.Spreadsheet.CacheHierarchies ch =
                    new DocumentFormat.OpenXml.Spreadsheet.CacheHierarchies();
                foreach (Bradavel.Coworker.Xlsx.CacheHierarchy protoHier in protoCache.CacheHierarchies)
                {
                    DocumentFormat.OpenXml.Spreadsheet.CacheHierarchy hier =
                        new DocumentFormat.OpenXml.Spreadsheet.CacheHierarchy();
                    if (!string.IsNullOrEmpty(protoHier.UniqueName)) { hier.UniqueName = protoHier.UniqueName; }
                    if (!string.IsNullOrEmpty(protoHier.Caption)) { hier.Caption = protoHier.Caption; }
                    if (protoHier.HasMeasure) { hier.Measure = protoHier.Measure; }
                    if (protoHier.HasAttribute) { hier.Attribute = protoHier.Attribute; }
                    if (!string.IsNullOrEmpty(protoHier.DefaultMemberUniqueName)) { hier.DefaultMemberUniqueName = protoHier.DefaultMemberUniqueName; }
                    if (!string.IsNullOrEmpty(protoHier.AllUniqueName)) { hier.AllUniqueName = protoHier.AllUniqueName; }
                    if (!string.IsNullOrEmpty(protoHier.DimensionUniqueName)) { hier.DimensionUniqueName = protoHier.DimensionUniqueName; }
                    if (!string.IsNullOrEmpty(protoHier.MeasureGroup)) { hier.MeasureGroup = protoHier.MeasureGroup; }
                    if (protoHier.HasCount) { hier.Count = protoHier.Count; }
                    if (protoHier.HasOneField) { hier.OneField = protoHier.OneField; }
                    // The datatype value is narrowed to ushort to match the attribute type.
                    if (protoHier.HasMemberValueDatatype) { hier.MemberValueDatatype = (ushort)protoHier.MemberValueDatatype; }
                    if (protoHier.HasUnbalanced) { hier.Unbalanced = protoHier.Unbalanced; }
                    if (protoHier.HasHidden) { hier.Hidden = protoHier.Hidden; }
                    if (protoHier.HasTime) { hier.Time = protoHier.Time; }
                    if (protoHier.FieldUsageIndexes != null && protoHier.FieldUsageIndexes.Count > 0)
                    {
                        DocumentFormat.OpenXml.Spreadsheet.FieldsUsage fu =
                            new DocumentFormat.OpenXml.Spreadsheet.FieldsUsage();
                        // Indexes are written as given, including negative values, with no check
                        // against the field list.
                        foreach (int idx in protoHier.FieldUsageIndexes)
                        {
                            fu.Append(new DocumentFormat.OpenXml.Spreadsheet.FieldUsage { Index = idx });
                        }
                        // The count comes from the appended children, not from any model count.
                        fu.Count = (uint)fu.ChildElements.Count;
                        hier.FieldsUsage = fu;
                    }
                    ch.Append(hier);
                }
                // Count matches the number of model hierarchies, since every hierarchy is
                // appended.
                ch.Count = (uint)ch.ChildElements.Count;
                cacheDef.CacheHierarchies = ch;
            }

            // Dimensions.
            if (protoCache.Dimensions != null && protoCache.Dimensions.Count > 0)
            {
                DocumentFormat.OpenXml.Spreadsheet.Dimensions dims =
                    new DocumentFormat.OpenXml.Spreadsheet.Dimensions();
                foreach (PivotCacheDimension protoDim in protoCache.Dimensions)
                {
                    DocumentFormat.OpenXml.Spreadsheet.Dimension dim =
                        new DocumentFormat.OpenXml.Spreadsheet.Dimension();
                    // Only flagged or non-empty values become attributes; a dimension with none is
                    // still appended, keeping its position.
                    if (protoDim.HasMeasure) { dim.Measure = protoDim.Measure; }
                    if (!string.IsNullOrEmpty(protoDim.Name)) { dim.Name = protoDim.Name; }
                    if (!string.IsNullOrEmpty(protoDim.UniqueName)) { dim.UniqueName = protoDim.UniqueName; }
                    if (!string.IsNullOrEmpty(protoDim.Caption)) { dim.Caption = protoDim.Caption; }
                    dims.Append(dim);
                }
                // As with the other collections, the count equals the number of appended children.
                dims.Count = (uint)dims.ChildElements.Count;
                cacheDef.Dimensions = dims;
            }

            // MeasureGroups.
            if (protoCache.MeasureGroups != null && protoCache.MeasureGroups.Count > 0)
            {
                DocumentFormat.OpenXml.Spreadsheet.MeasureGroups mgs =
                    new DocumentFormat.OpenXml.Spreadsheet.MeasureGroups();
                foreach (PivotCacheMeasureGroup mg in protoCache.MeasureGroups)
                {
                    DocumentFormat.OpenXml.Spreadsheet.MeasureGroup oMg =
                        new DocumentFormat.OpenXml.Spreadsheet.MeasureGroup();
                    // An empty name or caption is omitted, but the element is still appended so
                    // group positions hold.
                    if (!string.IsNullOrEmpty(mg.Name)) { oMg.Name = mg.Name; }
                    if (!string.IsNullOrEmpty(mg.Caption)) { oMg.Caption = mg.Caption; }
                    mgs.Append(oMg);
                }
                // Count equals the number of model measure groups.
                mgs.Count = (uint)mgs.ChildElements.Count;
                cacheDef.MeasureGroups = mgs;
            }

            // Maps.
            if (protoCache.Maps != null && protoCache.Maps.Count > 0)
            {
                DocumentFormat.OpenXml.Spreadsheet.Maps maps =
                    new DocumentFormat.OpenXml.Spreadsheet.Maps();
                foreach (PivotCacheMeasureDimensionMap map in protoCache.Maps)
                {
                    // Both values are indexes, written unconditionally with no Has checks, cast to
                    // unsigned.
                    maps.Append(new DocumentFormat.OpenXml.Spreadsheet.MeasureDimensionMap
                    {
                        MeasureGroup = (uint)map.MeasureGroup,
                        Dimension = (uint)map.Dimension
                    });
                }
                // Count equals the number of model maps.
                maps.Count = (uint)maps.ChildElements.Count;
                cacheDef.Maps = maps;
            }

            // Extension list passthrough (raw XML).
            if (!string.IsNullOrEmpty(protoCache.ExtensionListXml))
            {
                try
                {
                    // The raw XML is parsed when the element is built; a parse failure leaves the
                    // extension list unset and the rest of the definition unaffected.
                    cacheDef.PivotCacheDefinitionExtensionList =
                        new DocumentFormat.OpenXml.Spreadsheet.PivotCacheDefinitionExtensionList(
                            protoCache.ExtensionListXml);
                }
                catch
                {
                    // ignore malformed extension list XML.
                }
            }

            // The definition is saved to the part stream before the records part is built, so the
            // records part can be added beneath it.
            cacheDefPart.PivotCacheDefinition = cacheDef;
            cacheDefPart.PivotCacheDefinition.Save();

            // Records.
            IList<PivotCacheRecord> records = protoCache.Records;
            // A records part is made when the model sets a records count or holds records; the
            // written count comes from RecordsCount, not from the list length.
            if (protoCache.HasRecordsCount || (records != null && records.Count > 0))
            {
                PivotTableCacheRecordsPart cacheRecPart =
                    cacheDefPart.AddNewPart<PivotTableCacheRecordsPart>();
                DocumentFormat.OpenXml.Spreadsheet.PivotCacheRecords recs =
                    new DocumentFormat.OpenXml.Spreadsheet.PivotCacheRecords();
                if (protoCache.HasRecordsCount)
                {
                    // With HasRecordsCount unset no count attribute is written, even when records
                    // exist.
                    recs.Count = (uint)protoCache.RecordsCount;
                }
                foreach (PivotCacheRecord record in records)
                {
                    // Null records are skipped, so the written record total can be smaller than
                    // the model list.
                    if (record == null) { continue; }
                    DocumentFormat.OpenXml.Spreadsheet.PivotCacheRecord ourRec =
                        new DocumentFormat.OpenXml.Spreadsheet.PivotCacheRecord();
                    // Values become children in order; each child's position in the record lines
                    // up with the cache field at the same index.
                    foreach (PivotCacheSharedItem val in record.Values)
                    {
                        OpenXmlElement item = BuildPivotCacheRecordValue(val);
                        if (item != null) { ourRec.Append(item); }
                    }
                    recs.Append(ourRec);
                }
                cacheRecPart.PivotCacheRecords = recs;
                // Saved separately because it lives in its own part stream.
                cacheRecPart.PivotCacheRecords.Save();
            }

            // Register on workbook.
            string id = workbookPart.GetIdOfPart(cacheDefPart);
            // Registration happens only after both parts are saved; the relationship id links this
            // element to the definition part.
            DocumentFormat.OpenXml.Spreadsheet.PivotCache pivotCache =
                new DocumentFormat.OpenXml.Spreadsheet.PivotCache();
            // Writes the model id, the same key used by the already-installed check and the result
            // dictionary.
            pivotCache.CacheId = (uint)protoCache.Id;
            pivotCache.Id = id;
            DocumentFormat.OpenXml.Spreadsheet.PivotCache ourPivotCache = pivotCache;
            // Appended to the container chosen earlier by this cache's extension flag.
            if (workbookExtensionCache)
            {
                installedExtensionCaches.Append(ourPivotCache);
            }
            else
            {
                installedSpecCaches.Append(ourPivotCache);
            }

            // A repeated id with the same flag is skipped by the installed check. If the flags
            // differ, both caches are written to separate containers and the later one replaces
            // the earlier one in this dictionary.
            results[protoCache.Id] = cacheDefPart;
        }

        return results;
    }

    // Maps a proto PivotCacheSourceType to the OOXML SourceValues enum.
    private static DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Spreadsheet.SourceValues> MapCacheSourceTypeFromProto(PivotCacheSourceType t)
    {
        // Each of the four model source types has a direct OOXML counterpart.
        if (t == PivotCacheSourceType.Worksheet) return DocumentFormat.OpenXml.Spreadsheet.SourceValues.Worksheet;
        if (t == PivotCacheSourceType.External) return DocumentFormat.OpenXml.Spreadsheet.SourceValues.External;
        if (t == PivotCacheSourceType.Consolidation) return DocumentFormat.OpenXml.Spreadsheet.SourceValues.Consolidation;
        if (t == PivotCacheSourceType.Scenario) return DocumentFormat.OpenXml.Spreadsheet.SourceValues.Scenario;
        // Any other value has no OOXML counterpart.
        return null;
    }

    // Map a single shared item proto to an OOXML shared item under
    // <sharedItems>. The typed element is picked based on Type; any
    // other type is written as a string item.
    private static void AppendSharedItem(DocumentFormat.OpenXml.Spreadsheet.SharedItems sat, PivotCacheSharedItem si)
    {
        // SharedIndex, and any type not tested below, falls to the string branch, because shared
        // items themselves are never index references.
        if (si.Type == PivotCacheSharedItemType.Number)
        {
            DocumentFormat.OpenXml.Spreadsheet.NumberItem n = new DocumentFormat.OpenXml.Spreadsheet.NumberItem();
            // Value and unused flag are set independently; an element with neither is still
            // appended, keeping its position.
            if (si.HasNumber) { n.Val = si.Number; }
            if (si.HasUnused) { n.Unused = si.Unused; }
            sat.Append(n);
        }
        else if (si.Type == PivotCacheSharedItemType.Boolean)
        {
            DocumentFormat.OpenXml.Spreadsheet.BooleanItem b = new DocumentFormat.OpenXml.Spreadsheet.BooleanItem();
            if (si.HasBoolean) { b.Val = si.Boolean; }
            if (si.HasUnused) { b.Unused = si.Unused; }
            sat.Append(b);
        }
        else if (si.Type == PivotCacheSharedItemType.DateTime)
        {
            DocumentFormat.OpenXml.Spreadsheet.DateTimeItem d = new DocumentFormat.OpenXml.Spreadsheet.DateTimeItem();
            if (si.HasDateTime)
            {
                DateTime parsed;
                // The date is parsed with the current culture; on failure the element is appended
                // without a value, so item positions stay aligned.
                if (DateTime.TryParse(si.DateTime, out parsed)) { d.Val = parsed; }
            }
            if (si.HasUnused) { d.Unused = si.Unused; }
            sat.Append(d);
        }
        else if (si.Type == PivotCacheSharedItemType.Error)
        {
            DocumentFormat.OpenXml.Spreadsheet.ErrorItem e = new DocumentFormat.OpenXml.Spreadsheet.ErrorItem();
            // Error items take their text from Text, the same property the string items use.
            if (si.HasText) { e.Val = si.Text; }
            if (si.HasUnused) { e.Unused = si.Unused; }
            sat.Append(e);
        }
        else if (si.Type == PivotCacheSharedItemType.Missing)
        {
            // Missing items carry no value, only the optional unused flag.
            DocumentFormat.OpenXml.Spreadsheet.MissingItem m = new DocumentFormat.OpenXml.Spreadsheet.MissingItem();
            if (si.HasUnused) { m.Unused = si.Unused; }
            sat.Append(m);
        }
        else
        {
            DocumentFormat.OpenXml.Spreadsheet.StringItem s = new DocumentFormat.OpenXml.Spreadsheet.StringItem();
            // Text is copied only when HasText is set, so an empty string that is flagged is still
            // written.
            if (si.HasText) { s.Val = si.Text; }
            if (si.HasUnused) { s.Unused = si.Unused; }
            sat.Append(s);
        }
    }

    // Build the OpenXml element to append into a PivotCacheRecord for one
    // record value. SharedIndex (referencing a shared item) maps to
    // <x v="N"/> (FieldItem); other kinds map to their typed shared item.
    private static OpenXmlElement BuildPivotCacheRecordValue(PivotCacheSharedItem si)
    {
        // Tested first because only record values use index references. Example: SharedItemIndex 2
        // produces an x element with v = 2, referring to the third shared item of the field at
        // this position.
        if (si.Type == PivotCacheSharedItemType.SharedIndex)
        {
            DocumentFormat.OpenXml.Spreadsheet.FieldItem fi = new DocumentFormat.OpenXml.Spreadsheet.FieldItem();
            // Without the Has flag, the x element is returned with no value.
            if (si.HasSharedItemIndex) { fi.Val = si.SharedItemIndex; }
            return fi;
        }
        // The remaining branches mirror AppendSharedItem but return the element, so the caller
        // appends it to the record.
        if (si.Type == PivotCacheSharedItemType.Number)
        {
            DocumentFormat.OpenXml.Spreadsheet.NumberItem n = new DocumentFormat.OpenXml.Spreadsheet.NumberItem();
            if (si.HasNumber) { n.Val = si.Number; }
            if (si.HasUnused) { n.Unused = si.Unused; }
            return n;
        }
        if (si.Type == PivotCacheSharedItemType.Boolean)
        {
            DocumentFormat.OpenXml.Spreadsheet.BooleanItem b = new DocumentFormat.OpenXml.Spreadsheet.BooleanItem();
            if (si.HasBoolean) { b.Val = si.Boolean; }
            if (si.HasUnused) { b.Unused = si.Unused; }
            return b;
        }
        if (si.Type == PivotCacheSharedItemType.DateTime)
        {
            DocumentFormat.OpenXml.Spreadsheet.DateTimeItem d = new DocumentFormat.OpenXml.Spreadsheet.DateTimeItem();
            if (si.HasDateTime)
            {
                DateTime parsed;
                // The date is parsed with the current culture; on failure a value-less element is
                // still returned, keeping the record aligned with its fields.
                if (DateTime.TryParse(si.DateTime, out parsed)) { d.Val = parsed; }
            }
            if (si.HasUnused) { d.Unused = si.Unused; }
            return d;
        }
        if (si.Type == PivotCacheSharedItemType.Error)
        {
            // Error text comes from Text, as in AppendSharedItem.
            DocumentFormat.OpenXml.Spreadsheet.ErrorItem e = new DocumentFormat.OpenXml.Spreadsheet.ErrorItem();
            if (si.HasText) { e.Val = si.Text; }
            if (si.HasUnused) { e.Unused = si.Unused; }
            return e;
        }
        if (si.Type == PivotCacheSharedItemType.Missing)
        {
            // Missing values carry only the unused flag.
            DocumentFormat.OpenXml.Spreadsheet.MissingItem m = new DocumentFormat.OpenXml.Spreadsheet.MissingItem();
            if (si.HasUnused) { m.Unused = si.Unused; }
            return m;
        }
        // String (or unknown) — emit <s/>.
        DocumentFormat.OpenXml.Spreadsheet.StringItem s = new DocumentFormat.OpenXml.Spreadsheet.StringItem();
        // Unknown types, as well as strings, end here and produce a string item.
        if (si.HasText) { s.Val = si.Text; }
        if (si.HasUnused) { s.Unused = si.Unused; }
        return s;
    }

    /// <summary>
    /// Returns null for null, empty or unrecognised text, and the caller then leaves groupBy unset.
    /// </summary>
    private static DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Spreadsheet.GroupByValues> MapGroupBy(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        // Trimming and lowercasing make the match forgiving: " Months " becomes "months" and maps
        // to Months.
        string normalized = text.Trim().ToLowerInvariant();
        switch (normalized)
        {
            case "range": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Range;
            case "seconds": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Seconds;
            case "minutes": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Minutes;
            case "hours": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Hours;
            case "days": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Days;
            case "months": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Months;
            case "quarters": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Quarters;
            case "years": return DocumentFormat.OpenXml.Spreadsheet.GroupByValues.Years;
            // Any other text, such as "weeks", maps to nothing.
            default: return null;
        }
    }
}
