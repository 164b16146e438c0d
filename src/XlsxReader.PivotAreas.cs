/*
 * Converts spreadsheet pivot-area elements from the Open XML SDK into the Bradavel.Coworker.Xlsx
 * protobuf messages, and maps several Open XML pivot enumerations onto proto enums or string
 * tokens. It also reads the workbook's Python part into environments and scripts, then appends
 * them to the proto workbook as code environments and code blocks without duplicating existing
 * ids. Slicer caches are built one per slicer cache part. The name and source name are set first,
 * and the pivot-specific and table-specific helpers then fill in the same cache object.
 * Throughout, attributes are copied only when present, so proto presence flags (the Has*
 * properties) reflect what the XML actually carried.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Bradavel.Coworker.Pptx;
using Bradavel.Coworker.Xlsx;
using Google.Protobuf;

public static partial class XlsxReader
{
    /// <summary>
    /// Returns null for a null source, and also for an area from which nothing was copied. Callers
    /// therefore never receive an empty PivotArea message. For example, a pivotArea element with
    /// only dataOnly="1" yields a proto with only DataOnly set, while a bare element yields null.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.PivotArea? ToProtoPivotArea(DocumentFormat.OpenXml.Spreadsheet.PivotArea? source)
    {
        if (source is null)
        {
            return null;
        }

        var proto = new Bradavel.Coworker.Xlsx.PivotArea();

        // Each attribute is copied only when the SDK wrapper exists and holds a parsed value.
        // Absent attributes leave the proto's Has* flag false, and the emptiness test at the end
        // of the method depends on that.
        if (source.Field is not null && source.Field.HasValue)
        {
            proto.Field = source.Field.Value;
        }

        if (source.Type is not null && source.Type.HasValue)
        {
            // The area type is kept as its XML text token (via GetEnumToken) rather than mapped to
            // a proto enum; an empty token leaves Type unset.
            var token = GetEnumToken(source.Type);
            if (!string.IsNullOrEmpty(token))
            {
                proto.Type = token;
            }
        }

        if (source.DataOnly is not null && source.DataOnly.HasValue)
        {
            proto.DataOnly = source.DataOnly.Value;
        }

        if (source.LabelOnly is not null && source.LabelOnly.HasValue)
        {
            proto.LabelOnly = source.LabelOnly.Value;
        }

        if (source.Outline is not null && source.Outline.HasValue)
        {
            proto.Outline = source.Outline.Value;
        }

        if (source.CollapsedLevelsAreSubtotals is not null && source.CollapsedLevelsAreSubtotals.HasValue)
        {
            proto.CollapsedLevelsAreSubtotals = source.CollapsedLevelsAreSubtotals.Value;
        }

        if (source.GrandRow is not null && source.GrandRow.HasValue)
        {
            proto.GrandRow = source.GrandRow.Value;
        }

        if (source.GrandColumn is not null && source.GrandColumn.HasValue)
        {
            proto.GrandColumn = source.GrandColumn.Value;
        }

        // Offset is a plain string attribute, so null and empty both count as absent.
        var offset = source.Offset?.Value;
        if (!string.IsNullOrEmpty(offset))
        {
            proto.Offset = offset;
        }

        if (source.Axis is not null && source.Axis.HasValue)
        {
            var token = GetEnumToken(source.Axis);
            if (!string.IsNullOrEmpty(token))
            {
                proto.Axis = token;
            }
        }

        if (source.FieldPosition is not null && source.FieldPosition.HasValue)
        {
            proto.FieldPosition = source.FieldPosition.Value;
        }

        // Each reference element becomes one proto reference, and each FieldItem child becomes one
        // value in it.
        var references = source.PivotAreaReferences;
        if (references is not null)
        {
            foreach (var reference in references.Elements<DocumentFormat.OpenXml.Spreadsheet.PivotAreaReference>())
            {
                var protoReference = new Bradavel.Coworker.Xlsx.PivotAreaReference();

                if (reference.Field is not null && reference.Field.HasValue)
                {
                    protoReference.Field = reference.Field.Value;
                }

                if (reference.Count is not null && reference.Count.HasValue)
                {
                    protoReference.Count = reference.Count.Value;
                }

                if (reference.Selected is not null && reference.Selected.HasValue)
                {
                    protoReference.Selected = reference.Selected.Value;
                }

                foreach (var value in reference.Elements<DocumentFormat.OpenXml.Spreadsheet.FieldItem>())
                {
                    // A value entry is added even when its Val is missing, so it still counts
                    // toward Values.Count and can keep an otherwise empty reference alive.
                    var protoValue = new Bradavel.Coworker.Xlsx.PivotAreaReferenceValue();
                    if (value.Val is not null && value.Val.HasValue)
                    {
                        protoValue.Value = value.Val.Value;
                    }

                    protoReference.Values.Add(protoValue);
                }

                // A reference with no field, count, selected flag or values is dropped instead of
                // being emitted empty.
                if (protoReference.HasField || protoReference.HasCount || protoReference.HasSelected || protoReference.Values.Count > 0)
                {
                    proto.References.Add(protoReference);
                }
            }
        }

        // This list must cover every property copied above. A new property added to the copy but
        // not here would cause an area carrying only that property to be returned as null.
        if (!proto.HasField
            && !proto.HasType
            && !proto.HasDataOnly
            && !proto.HasLabelOnly
            && !proto.HasOutline
            && !proto.HasCollapsedLevelsAreSubtotals
            && !proto.HasGrandRow
            && !proto.HasGrandColumn
            && !proto.HasOffset
            && !proto.HasAxis
            && !proto.HasFieldPosition
            && proto.References.Count <= 0)
        {
            return null;
        }

        return proto;
    }

    /// <summary>
    /// Reports whether any of the eleven listed presence flags is set; a hierarchy with none of
    /// them set reports false.
    /// </summary>
    private static bool HasPivotHierarchyPayload(Bradavel.Coworker.Xlsx.PivotHierarchy hierarchy)
    {
        return hierarchy.HasOutline
            || hierarchy.HasMultipleItemSelectionAllowed
            || hierarchy.HasSubtotalTop
            || hierarchy.HasShowInFieldList
            || hierarchy.HasDragToRow
            || hierarchy.HasDragToColumn
            || hierarchy.HasDragToPage
            || hierarchy.HasDragToData
            || hierarchy.HasDragOff
            || hierarchy.HasIncludeNewItemsInFilter
            || hierarchy.HasCaption;
    }

    /// <summary>
    /// Maps the four known axis values; any other value, including one the SDK parses but this list
    /// lacks, falls back to Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.PivotAxis MapAxisToProto(DocumentFormat.OpenXml.Spreadsheet.PivotTableAxisValues source)
    {
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotTableAxisValues.AxisRow) return Bradavel.Coworker.Xlsx.PivotAxis.Row;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotTableAxisValues.AxisColumn) return Bradavel.Coworker.Xlsx.PivotAxis.Column;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotTableAxisValues.AxisPage) return Bradavel.Coworker.Xlsx.PivotAxis.Page;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotTableAxisValues.AxisValues) return Bradavel.Coworker.Xlsx.PivotAxis.Values;
        return Bradavel.Coworker.Xlsx.PivotAxis.Unspecified;
    }

    /// <summary>
    /// Manual, Ascending and Descending map one-to-one; anything else becomes Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.FieldSort MapSortToProto(DocumentFormat.OpenXml.Spreadsheet.FieldSortValues source)
    {
        if (source == DocumentFormat.OpenXml.Spreadsheet.FieldSortValues.Manual) return Bradavel.Coworker.Xlsx.FieldSort.Manual;
        if (source == DocumentFormat.OpenXml.Spreadsheet.FieldSortValues.Ascending) return Bradavel.Coworker.Xlsx.FieldSort.Ascending;
        if (source == DocumentFormat.OpenXml.Spreadsheet.FieldSortValues.Descending) return Bradavel.Coworker.Xlsx.FieldSort.Descending;
        return Bradavel.Coworker.Xlsx.FieldSort.Unspecified;
    }

    /// <summary>
    /// The two population variants keep their distinct proto names (StandardDeviationP to StdDevp,
    /// VarianceP to Variancep); unmatched functions become Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.DataConsolidateFunction MapSubtotalToProto(DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues source)
    {
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.Sum) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Sum;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.Average) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Average;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.Count) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Count;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.CountNumbers) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.CountNumbers;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.Maximum) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Maximum;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.Minimum) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Minimum;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.Product) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Product;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.StandardDeviation) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.StdDev;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.StandardDeviationP) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.StdDevp;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.Variance) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Variance;
        if (source == DocumentFormat.OpenXml.Spreadsheet.DataConsolidateFunctionValues.VarianceP) return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Variancep;
        return Bradavel.Coworker.Xlsx.DataConsolidateFunction.Unspecified;
    }

    /// <summary>
    /// Selection, Data and Field map directly; any other scope yields Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.PivotConditionalFormatScope MapConditionalFormatScopeToProto(DocumentFormat.OpenXml.Spreadsheet.ScopeValues source)
    {
        if (source == DocumentFormat.OpenXml.Spreadsheet.ScopeValues.Selection) return Bradavel.Coworker.Xlsx.PivotConditionalFormatScope.Selection;
        if (source == DocumentFormat.OpenXml.Spreadsheet.ScopeValues.Data) return Bradavel.Coworker.Xlsx.PivotConditionalFormatScope.Data;
        if (source == DocumentFormat.OpenXml.Spreadsheet.ScopeValues.Field) return Bradavel.Coworker.Xlsx.PivotConditionalFormatScope.Field;
        return Bradavel.Coworker.Xlsx.PivotConditionalFormatScope.Unspecified;
    }

    /// <summary>
    /// The source Unknown value maps to the proto Unknown member, which is distinct from the
    /// Unspecified fallback returned for values not listed here.
    /// </summary>
    private static Bradavel.Coworker.Xlsx.PivotFilterType MapFilterToProto(DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues source)
    {
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.Unknown) return Bradavel.Coworker.Xlsx.PivotFilterType.Unknown;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.Count) return Bradavel.Coworker.Xlsx.PivotFilterType.Count;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.Percent) return Bradavel.Coworker.Xlsx.PivotFilterType.Percent;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.Sum) return Bradavel.Coworker.Xlsx.PivotFilterType.Sum;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.CaptionEqual) return Bradavel.Coworker.Xlsx.PivotFilterType.CaptionEqual;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.CaptionNotEqual) return Bradavel.Coworker.Xlsx.PivotFilterType.CaptionNotEqual;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.CaptionBeginsWith) return Bradavel.Coworker.Xlsx.PivotFilterType.CaptionBeginsWith;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.CaptionEndsWith) return Bradavel.Coworker.Xlsx.PivotFilterType.CaptionEndsWith;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.CaptionContains) return Bradavel.Coworker.Xlsx.PivotFilterType.CaptionContains;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.ValueEqual) return Bradavel.Coworker.Xlsx.PivotFilterType.ValueEqual;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.ValueNotEqual) return Bradavel.Coworker.Xlsx.PivotFilterType.ValueNotEqual;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.ValueGreaterThan) return Bradavel.Coworker.Xlsx.PivotFilterType.ValueGreaterThan;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.ValueLessThan) return Bradavel.Coworker.Xlsx.PivotFilterType.ValueLessThan;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.DateEqual) return Bradavel.Coworker.Xlsx.PivotFilterType.DateEqual;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.Today) return Bradavel.Coworker.Xlsx.PivotFilterType.Today;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.Yesterday) return Bradavel.Coworker.Xlsx.PivotFilterType.Yesterday;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.Tomorrow) return Bradavel.Coworker.Xlsx.PivotFilterType.Tomorrow;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.ThisMonth) return Bradavel.Coworker.Xlsx.PivotFilterType.ThisMonth;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.LastMonth) return Bradavel.Coworker.Xlsx.PivotFilterType.LastMonth;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.NextMonth) return Bradavel.Coworker.Xlsx.PivotFilterType.NextMonth;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.ThisYear) return Bradavel.Coworker.Xlsx.PivotFilterType.ThisYear;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.LastYear) return Bradavel.Coworker.Xlsx.PivotFilterType.LastYear;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.NextYear) return Bradavel.Coworker.Xlsx.PivotFilterType.NextYear;
        if (source == DocumentFormat.OpenXml.Spreadsheet.PivotFilterValues.YearToDate) return Bradavel.Coworker.Xlsx.PivotFilterType.YearToDate;
        return Bradavel.Coworker.Xlsx.PivotFilterType.Unspecified;
    }

    /// <summary>
    /// Trims the input, then matches it case-insensitively against known subtotal and item-type
    /// names, accepting long and short aliases and returning one canonical spelling. For example, "
    /// AVERAGE " and "avg" both give "avg", and "StdDevP" gives "stdDevP". Unmatched text is
    /// returned trimmed but with its case unchanged, so "Foo " becomes "Foo".
    /// </summary>
    private static string? MapItemTypeToToken(string? value)
    {
        var normalized = (value ?? string.Empty).Trim();
        // Null, empty and whitespace-only input all normalize to an empty string here and produce
        // null.
        if (string.IsNullOrEmpty(normalized))
        {
            return null;
        }

        // Any value containing an opening brace is rejected before alias matching, so no
        // brace-bearing text is ever returned as a token.
        if (normalized.IndexOf('{') >= 0)
        {
            return null;
        }

        if (normalized.Equals("data", StringComparison.OrdinalIgnoreCase)) return "data";
        if (normalized.Equals("default", StringComparison.OrdinalIgnoreCase)) return "default";
        if (normalized.Equals("sum", StringComparison.OrdinalIgnoreCase)) return "sum";
        if (normalized.Equals("counta", StringComparison.OrdinalIgnoreCase)) return "countA";
        if (normalized.Equals("average", StringComparison.OrdinalIgnoreCase) || normalized.Equals("avg", StringComparison.OrdinalIgnoreCase)) return "avg";
        if (normalized.Equals("maximum", StringComparison.OrdinalIgnoreCase) || normalized.Equals("max", StringComparison.OrdinalIgnoreCase)) return "max";
        if (normalized.Equals("minimum", StringComparison.OrdinalIgnoreCase) || normalized.Equals("min", StringComparison.OrdinalIgnoreCase)) return "min";
        if (normalized.Equals("product", StringComparison.OrdinalIgnoreCase)) return "product";
        if (normalized.Equals("count", StringComparison.OrdinalIgnoreCase)) return "count";
        // Matches use whole-string equality, so "standarddeviation" cannot accidentally match
        // "standarddeviationp"; the order of these checks does not affect the result.
        if (normalized.Equals("standarddeviation", StringComparison.OrdinalIgnoreCase) || normalized.Equals("stddev", StringComparison.OrdinalIgnoreCase)) return "stdDev";
        if (normalized.Equals("standarddeviationp", StringComparison.OrdinalIgnoreCase) || normalized.Equals("stddevp", StringComparison.OrdinalIgnoreCase)) return "stdDevP";
        if (normalized.Equals("variance", StringComparison.OrdinalIgnoreCase) || normalized.Equals("var", StringComparison.OrdinalIgnoreCase)) return "var";
        if (normalized.Equals("variancep", StringComparison.OrdinalIgnoreCase) || normalized.Equals("varp", StringComparison.OrdinalIgnoreCase)) return "varP";
        if (normalized.Equals("grand", StringComparison.OrdinalIgnoreCase)) return "grand";
        if (normalized.Equals("blank", StringComparison.OrdinalIgnoreCase)) return "blank";
        return normalized;
    }

    /// <summary>
    /// Prefers InnerText, the serialized attribute text, and falls back to ToString only when that
    /// text is empty; if both are empty the result is null, never an empty string.
    /// </summary>
    private static string? GetEnumToken(DocumentFormat.OpenXml.OpenXmlSimpleType? value)
    {
        if (value is null)
        {
            return null;
        }

        var token = value.InnerText;
        if (!string.IsNullOrEmpty(token))
        {
            return token;
        }

        var text = value.ToString();
        return string.IsNullOrEmpty(text) ? null : text;
    }

    /// <summary>
    /// Nothing is appended when the Python part is missing or holds no non-empty scripts;
    /// environments alone are not added in that case.
    /// </summary>
    private static void ExtractPythonCode(SpreadsheetDocument document, Bradavel.Coworker.Xlsx.Workbook protoWorkbook)
    {
        var pythonPart = ReadPythonPart(document.WorkbookPart);
        if (pythonPart is null || pythonPart.Scripts.Count == 0)
        {
            return;
        }

        AppendPythonArtifacts(protoWorkbook, pythonPart);
    }

    private static PythonPartData? ReadPythonPart(WorkbookPart? workbookPart)
    {
        // Takes the first child part of the workbook whose relationship type matches exactly,
        // using a case-sensitive ordinal comparison; any later matching parts are ignored.
        var pythonPart = workbookPart?.Parts
            .Select(pair => pair.OpenXmlPart)
            .FirstOrDefault(part => string.Equals(
                part.RelationshipType,
                "http://schemas.microsoft.com/office/2023/09/relationships/Python",
                StringComparison.Ordinal));

        if (pythonPart is null)
        {
            return null;
        }

        // The stream is opened read-only and disposed when the method returns. XDocument.Load
        // throws on malformed XML, and that exception is not caught here.
        using var stream = pythonPart.GetStream(FileMode.Open, FileAccess.Read);
        var root = System.Xml.Linq.XDocument.Load(stream).Root;
        var ns = System.Xml.Linq.XNamespace.Get("http://schemas.microsoft.com/office/spreadsheetml/2023/python");
        // The root must be the python element in the expected namespace; any other root yields
        // null rather than partial data.
        if (root is null || root.Name != ns + "python")
        {
            return null;
        }

        var data = new PythonPartData();
        // An environment is kept when it has either an id or initialization code. One with code
        // but no id is collected here but later skipped by AppendPythonArtifacts.
        foreach (var env in root.Elements(ns + "environmentDefinition"))
        {
            var id = (string?)env.Attribute("id") ?? string.Empty;
            var initCode = env.Element(ns + "initialization")?.Element(ns + "code")?.Value ?? string.Empty;
            if (!string.IsNullOrEmpty(id) || !string.IsNullOrEmpty(initCode))
            {
                data.Environments.Add(new CodeEnvironment
                {
                    Id = id,
                    Language = "python",
                    InitSource = initCode,
                });
            }
        }

        var scriptsElement = root.Element(ns + "pythonScripts");
        if (scriptsElement is not null)
        {
            // Scripts with missing or empty code are skipped, so positions in Scripts count only
            // non-empty scripts, not their order among all pythonScript elements.
            foreach (var script in scriptsElement.Elements(ns + "pythonScript"))
            {
                var code = script.Element(ns + "code")?.Value ?? string.Empty;
                if (!string.IsNullOrEmpty(code))
                {
                    data.Scripts.Add(code);
                }
            }
        }

        return data;
    }

    /// <summary>
    /// Environments are added only when they have an id that no existing environment already uses
    /// (ordinal comparison), so entries already on the workbook take precedence. Scripts receive
    /// ids of the form py-script-N, where N is the script's position in the list.
    /// </summary>
    private static void AppendPythonArtifacts(Bradavel.Coworker.Xlsx.Workbook protoWorkbook, PythonPartData pythonPart)
    {
        foreach (var env in pythonPart.Environments)
        {
            if (string.IsNullOrEmpty(env.Id))
            {
                continue;
            }

            if (!protoWorkbook.CodeEnvironments.Any(existing => string.Equals(existing.Id, env.Id, StringComparison.Ordinal)))
            {
                protoWorkbook.CodeEnvironments.Add(env);
            }
        }

        for (var index = 0; index < pythonPart.Scripts.Count; index++)
        {
            // With three scripts the ids are py-script-0, py-script-1 and py-script-2. Because an
            // existing block with the same id is skipped, running the append twice on one workbook
            // adds no duplicates.
            var blockId = $"py-script-{index}";
            var exists = protoWorkbook.CodeBlocks.Any(block => string.Equals(block.Id, blockId, StringComparison.Ordinal));
            if (exists)
            {
                continue;
            }

            var scriptInfo = new Bradavel.Coworker.Pptx.Script
            {
                Language = "python",
                Source = pythonPart.Scripts[index],
                ReturnMode = Bradavel.Coworker.Pptx.Script.Types.ReturnMode.Unspecified,
            };

            // Every script is bound to the first environment's id, whichever script it is. If that
            // first environment has an empty id, no script gets an environment, even when later
            // environments have ids.
            if (pythonPart.Environments.Count > 0 && !string.IsNullOrEmpty(pythonPart.Environments[0].Id))
            {
                scriptInfo.EnvironmentId = pythonPart.Environments[0].Id;
            }

            // Blocks use the Pptx code-block types with the SourceThenOutput kind, and the
            // script's return mode is left Unspecified.
            protoWorkbook.CodeBlocks.Add(new CodeBlockElement
            {
                Id = blockId,
                Kind = Bradavel.Coworker.Pptx.CodeBlockKind.SourceThenOutput,
                Script = scriptInfo,
            });
        }
    }

    /// <summary>
    /// Returns an empty list, never null, when there is no workbook part. Otherwise it returns one
    /// cache per slicer cache part that has a definition, in the order SlicerCacheParts enumerates
    /// them.
    /// </summary>
    private static List<Bradavel.Coworker.Xlsx.SlicerCache> ExtractSlicerCaches(WorkbookPart? workbookPart)
    {
        var caches = new List<Bradavel.Coworker.Xlsx.SlicerCache>();
        if (workbookPart is null)
        {
            return caches;
        }

        foreach (var cachePart in workbookPart.SlicerCacheParts)
        {
            var cache = BuildSlicerCache(cachePart, workbookPart);
            if (cache is not null)
            {
                caches.Add(cache);
            }
        }

        return caches;
    }

    private static Bradavel.Coworker.Xlsx.SlicerCache? BuildSlicerCache(
        SlicerCachePart cachePart,
        WorkbookPart workbookPart)
    {
        // A part without a cache definition contributes nothing.
        var definition = cachePart.SlicerCacheDefinition;
        if (definition is null)
        {
            return null;
        }

        // When the definition has no name, the part's URI text becomes the cache name, or an empty
        // string if there is no URI.
        var cacheName = definition.Name?.Value;
        if (string.IsNullOrEmpty(cacheName))
        {
            cacheName = cachePart.Uri?.ToString() ?? string.Empty;
        }

        var cache = new Bradavel.Coworker.Xlsx.SlicerCache
        {
            Name = cacheName,
        };

        var sourceName = definition.SourceName?.Value;
        if (!string.IsNullOrEmpty(sourceName))
        {
            cache.SourceName = sourceName;
        }

        // Both helpers receive the same cache after its name and source name are set, and they are
        // called in this order.
        PopulatePivotCache(definition, cache, workbookPart);
        PopulateTableCache(definition, cache);

        return cache;
    }
}
