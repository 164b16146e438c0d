/*
 * Converts the library's in-memory workbook model into Open XML SDK elements for several worksheet
 * features: x14 sparkline groups with their colors and sparklines, the sheet tab color, the sheet
 * visibility state, and drawing anchors written into the worksheet's drawings part. It also
 * rewrites formula text by dropping '@' outside brackets and string literals. Thread, comment and
 * person ids become brace-wrapped uppercase GUID strings: real GUIDs are parsed, and any other
 * text is hashed with SHA-256, so the same id always gives the same GUID. Most builders return
 * null when nothing would be emitted, which lets callers leave the element out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office.Excel;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Bradavel.Coworker.Pptx;
using Bradavel.Coworker.Xlsx;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;
using Xlsx = Bradavel.Coworker.Xlsx;

public static partial class XlsxExport
{
    /// <summary>
    /// Copies each optional setting only when its Has flag is true or its enum maps to a value, so
    /// unset settings are absent from the XML rather than written as defaults. Returns null for a
    /// null input, and also when no sparkline in the group has a reference. In that case the group
    /// is dropped entirely, even if attributes and colors were already set on it.
    /// </summary>
    private static X14.SparklineGroup BuildSparklineGroup(Bradavel.Coworker.Xlsx.SparklineGroup sparklineGroup)
    {
        if (sparklineGroup == null)
            return null;
        var group = new X14.SparklineGroup();
        // The uid is written as an attribute in the xr2 revision namespace, and only when it is
        // non-empty.
        if (!string.IsNullOrEmpty(sparklineGroup.Uid))
            group.SetAttribute(new OpenXmlAttribute("xr2", "uid", "http://schemas.microsoft.com/office/spreadsheetml/2015/revision2", sparklineGroup.Uid));
        if (sparklineGroup.HasManualMax)
            group.ManualMax = sparklineGroup.ManualMax;
        if (sparklineGroup.HasManualMin)
            group.ManualMin = sparklineGroup.ManualMin;
        if (sparklineGroup.HasLineWeight)
            group.LineWeight = sparklineGroup.LineWeight;
        // An enum value with no mapping returns null, which leaves Type unset instead of forcing
        // one.
        var type = MapSparklineType(sparklineGroup.Type);
        if (type.HasValue)
            group.Type = type.Value;
        if (sparklineGroup.HasDateAxis)
            group.DateAxis = sparklineGroup.DateAxis;
        var displayBlank = MapSparklineDisplayBlanks(sparklineGroup.DisplayEmptyCellsAs);
        if (displayBlank.HasValue)
            group.DisplayEmptyCellsAs = displayBlank.Value;
        if (sparklineGroup.HasMarkers)
            group.Markers = sparklineGroup.Markers;
        if (sparklineGroup.HasHigh)
            group.High = sparklineGroup.High;
        if (sparklineGroup.HasLow)
            group.Low = sparklineGroup.Low;
        if (sparklineGroup.HasFirst)
            group.First = sparklineGroup.First;
        if (sparklineGroup.HasLast)
            group.Last = sparklineGroup.Last;
        if (sparklineGroup.HasNegative)
            group.Negative = sparklineGroup.Negative;
        if (sparklineGroup.HasDisplayXAxis)
            group.DisplayXAxis = sparklineGroup.DisplayXAxis;
        if (sparklineGroup.HasDisplayHidden)
            group.DisplayHidden = sparklineGroup.DisplayHidden;
        var minAxis = MapSparklineAxis(sparklineGroup.MinAxisType);
        if (minAxis.HasValue)
            group.MinAxisType = minAxis.Value;
        var maxAxis = MapSparklineAxis(sparklineGroup.MaxAxisType);
        if (maxAxis.HasValue)
            group.MaxAxisType = maxAxis.Value;
        if (sparklineGroup.HasRightToLeft)
            group.RightToLeft = sparklineGroup.RightToLeft;
        // Each color property has its own element type, so a lambda does the assignment. A null
        // color, or one that ToSdkColor cannot convert, leaves that property unset.
        AssignSparklineColor<X14.SeriesColor>(sparklineGroup.SeriesColor, c => group.SeriesColor = c);
        AssignSparklineColor<X14.NegativeColor>(sparklineGroup.NegativeColor, c => group.NegativeColor = c);
        AssignSparklineColor<X14.AxisColor>(sparklineGroup.AxisColor, c => group.AxisColor = c);
        AssignSparklineColor<X14.MarkersColor>(sparklineGroup.MarkersColor, c => group.MarkersColor = c);
        AssignSparklineColor<X14.FirstMarkerColor>(sparklineGroup.FirstMarkerColor, c => group.FirstMarkerColor = c);
        AssignSparklineColor<X14.LastMarkerColor>(sparklineGroup.LastMarkerColor, c => group.LastMarkerColor = c);
        AssignSparklineColor<X14.HighMarkerColor>(sparklineGroup.HighMarkerColor, c => group.HighMarkerColor = c);
        AssignSparklineColor<X14.LowMarkerColor>(sparklineGroup.LowMarkerColor, c => group.LowMarkerColor = c);
        if (!string.IsNullOrEmpty(sparklineGroup.Formula))
            group.Formula = new DocumentFormat.OpenXml.Office.Excel.Formula { Text = sparklineGroup.Formula };
        // The sparklines are built last, so a group whose list is empty or whose entries all lack
        // a reference returns null here after all its settings were built.
        var sparklines = BuildSparklines(sparklineGroup);
        if (sparklines == null)
            return null;
        group.Sparklines = sparklines;
        return group;
    }

    /// <summary>
    /// Returns null for an empty list, and also when every entry was skipped. For example, three
    /// sparklines that all have an empty Reference give null, not an empty container. The
    /// Sparklines collection is read without a null check.
    /// </summary>
    private static X14.Sparklines BuildSparklines(Bradavel.Coworker.Xlsx.SparklineGroup sparklineGroup)
    {
        if (sparklineGroup == null || sparklineGroup.Sparklines.Count == 0)
            return null;
        var sparklines = new X14.Sparklines();
        foreach (var spark in sparklineGroup.Sparklines)
        {
            var built = BuildSparkline(spark);
            if (built != null)
                sparklines.Append(built);
        }

        return sparklines.HasChildren ? sparklines : null;
    }

    /// <summary>
    /// The reference (the host cell) is required and the formula (the data range) is optional. A
    /// null source or an empty Reference yields null, and BuildSparklines drops that entry.
    /// </summary>
    private static X14.Sparkline BuildSparkline(Bradavel.Coworker.Xlsx.Sparkline source)
    {
        if (source == null || string.IsNullOrEmpty(source.Reference))
            return null;
        var sparkline = new X14.Sparkline
        {
            ReferenceSequence = new DocumentFormat.OpenXml.Office.Excel.ReferenceSequence { Text = source.Reference }
        };
        if (!string.IsNullOrEmpty(source.Formula))
            sparkline.Formula = new DocumentFormat.OpenXml.Office.Excel.Formula { Text = source.Formula };
        return sparkline;
    }

    /// <summary>
    /// The three known kinds map one-to-one. Any other value returns null, and the caller then
    /// omits the attribute.
    /// </summary>
    private static X14.SparklineTypeValues? MapSparklineType(Bradavel.Coworker.Xlsx.SparklineType type)
    {
        switch (type)
        {
            case Bradavel.Coworker.Xlsx.SparklineType.Line:
                return X14.SparklineTypeValues.Line;
            case Bradavel.Coworker.Xlsx.SparklineType.Column:
                return X14.SparklineTypeValues.Column;
            case Bradavel.Coworker.Xlsx.SparklineType.Stacked:
                return X14.SparklineTypeValues.Stacked;
            default:
                return null;
        }
    }

    /// <summary>
    /// The same mapping is used for both the min and the max axis type. Unknown values return null,
    /// and the caller leaves that axis attribute unset.
    /// </summary>
    private static X14.SparklineAxisMinMaxValues? MapSparklineAxis(Bradavel.Coworker.Xlsx.SparklineAxisMinMax axis)
    {
        switch (axis)
        {
            case Bradavel.Coworker.Xlsx.SparklineAxisMinMax.Group:
                return X14.SparklineAxisMinMaxValues.Group;
            case Bradavel.Coworker.Xlsx.SparklineAxisMinMax.Custom:
                return X14.SparklineAxisMinMaxValues.Custom;
            case Bradavel.Coworker.Xlsx.SparklineAxisMinMax.Individual:
                return X14.SparklineAxisMinMaxValues.Individual;
            default:
                return null;
        }
    }

    /// <summary>
    /// Gap, Zero and Span map directly to the SDK values. Any other value returns null, and
    /// DisplayEmptyCellsAs is left unset.
    /// </summary>
    private static X14.DisplayBlanksAsValues? MapSparklineDisplayBlanks(Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs displayBlanks)
    {
        switch (displayBlanks)
        {
            case Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs.Gap:
                return X14.DisplayBlanksAsValues.Gap;
            case Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs.Zero:
                return X14.DisplayBlanksAsValues.Zero;
            case Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs.Span:
                return X14.DisplayBlanksAsValues.Span;
            default:
                return null;
        }
    }

    /// <summary>
    /// The assign callback runs only when a color element was actually produced, so a null or
    /// unconvertible source never overwrites the property with null.
    /// </summary>
    private static void AssignSparklineColor<T>(Bradavel.Coworker.Pptx.Color source, Action<T> assign)
        where T : X14.ColorType, new()
    {
        if (source == null)
            return;
        var color = BuildSparklineColor<T>(source);
        if (color != null)
            assign(color);
    }

    /// <summary>
    /// Copies all five color attributes (rgb, theme, indexed, tint, auto) from the converted SDK
    /// color into a new element of the requested x14 type. Attributes that are null on the source
    /// stay null on the target.
    /// </summary>
    private static T BuildSparklineColor<T>(Bradavel.Coworker.Pptx.Color color)
        where T : X14.ColorType, new()
    {
        var source = ToSdkColor(color);
        if (source == null)
            return null;

        var target = new T();
        target.Rgb = source.Rgb;
        target.Theme = source.Theme;
        target.Indexed = source.Indexed;
        target.Tint = source.Tint;
        target.Auto = source.Auto;
        return target;
    }

    /// <summary>
    /// Returns null unless a tab color converts successfully, so no sheetPr element is produced for
    /// sheets without one.
    /// </summary>
    private static SheetProperties BuildSheetProperties(Xlsx.Sheet sheet)
    {
        SheetProperties properties = null;
        if (sheet.TabColor != null)
        {
            var tabColor = ToSdkColor(sheet.TabColor);
            if (tabColor != null)
            {
                properties ??= new SheetProperties();
                properties.TabColor = new TabColor
                {
                    Rgb = tabColor.Rgb,
                    Theme = tabColor.Theme,
                    Indexed = tabColor.Indexed,
                    Tint = tabColor.Tint,
                    Auto = tabColor.Auto
                };
            }
        }

        return properties;
    }

    /// <summary>
    /// Writes the built anchors into the drawings part in the order of sheet.Drawings, not the
    /// order of the pair list, and returns the next unused shape id. Returns 1 when the sheet has
    /// no drawings or no anchors were supplied.
    /// </summary>
    private static uint CommitDrawingAnchors(WorksheetPart worksheetPart, Xlsx.Sheet sheet, List<(Xlsx.Drawing A, OpenXmlElement B)> drawingAnchors)
    {
        if (sheet.Drawings == null || sheet.Drawings.Count == 0)
            return 1;
        if (drawingAnchors == null || drawingAnchors.Count == 0)
            return 1;

        var drawingsPart = worksheetPart.DrawingsPart ?? worksheetPart.AddNewPart<DrawingsPart>();
        drawingsPart.WorksheetDrawing ??= new Xdr.WorksheetDrawing();
        EnsureWorksheetHasDrawingReference(worksheetPart, drawingsPart);

        // The dictionary is keyed by reference, so two drawings with equal values stay separate.
        // If the same drawing object appears twice, its last anchor wins.
        var byDrawing = new Dictionary<Xlsx.Drawing, OpenXmlElement>(ReferenceEqualityComparer.Instance);
        foreach (var (drawing, anchor) in drawingAnchors)
        {
            if (drawing == null || anchor == null)
                continue;
            byDrawing[drawing] = anchor;
        }

        if (byDrawing.Count == 0)
            return 1;

        // Existing anchors are cleared only after at least one usable pair is known. Without this,
        // anchors from an earlier write would stay alongside the new ones.
        drawingsPart.WorksheetDrawing.RemoveAllChildren();

        // Ids run across all anchors. For example, anchors holding one shape and then two shapes
        // get ids 1, then 2 and 3, and the method returns 4.
        uint nextDrawingId = 1;
        foreach (var drawing in sheet.Drawings)
        {
            if (drawing == null || !byDrawing.TryGetValue(drawing, out var anchor))
                continue;
            AssignUniqueNonVisualDrawingIds(anchor, ref nextDrawingId);
            drawingsPart.WorksheetDrawing.Append(anchor);
        }

        drawingsPart.WorksheetDrawing.Save();
        return nextDrawingId;
    }

    /// <summary>
    /// Adds the worksheet's drawing relationship element only if none exists, so calling this more
    /// than once adds no duplicate.
    /// </summary>
    internal static void EnsureWorksheetHasDrawingReference(WorksheetPart worksheetPart, DrawingsPart drawingsPart)
    {
        var worksheet = worksheetPart.Worksheet;
        var existing = worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Drawing>();
        if (existing != null)
            return;

        var reference = new DocumentFormat.OpenXml.Spreadsheet.Drawing
        {
            Id = worksheetPart.GetIdOfPart(drawingsPart)
        };

        // The worksheet schema places drawing before legacyDrawing, so when a legacyDrawing is
        // present the new reference is inserted ahead of it.
        var legacy = worksheet.GetFirstChild<LegacyDrawing>();
        if (legacy != null)
            worksheet.InsertBefore(reference, legacy);
        else
            worksheet.Append(reference);
    }

    /// <summary>
    /// Renumbers every non-visual drawing id under the anchor, including ids on shapes nested in
    /// groups, and advances the caller's shared counter by the number of shapes found.
    /// </summary>
    private static void AssignUniqueNonVisualDrawingIds(OpenXmlElement element, ref uint nextId)
    {
        foreach (var props in element.Descendants<Xdr.NonVisualDrawingProperties>())
            props.Id = nextId++;
    }

    /// <summary>
    /// Sets the state only when one is found in the sheet's raw XML; otherwise the output sheet
    /// keeps whatever state it already had.
    /// </summary>
    private static void ApplySheetState(DocumentFormat.OpenXml.Spreadsheet.Sheet outputSheet, Bradavel.Coworker.Xlsx.Sheet sheet)
    {
        var state = ResolveSheetState(sheet);
        if (state.HasValue)
            outputSheet.State = state.Value;
    }

    /// <summary>
    /// For example, "3" gives 3, while "0", an empty string, a non-numeric value or a null value
    /// all give the fallback. This keeps zero out of the sheet id, since zero is not a usable id
    /// here.
    /// </summary>
    private static uint ResolveSheetId(Bradavel.Coworker.Xlsx.Sheet sheet, uint fallbackSheetId)
    {
        return uint.TryParse(sheet.SheetId, out var sheetId) && sheetId > 0 ? sheetId : fallbackSheetId;
    }

    /// <summary>
    /// A sheet counts as a placeholder only if all seven content collections are empty and either
    /// its name starts with "Module" (ignoring case) or its raw XML holds an empty r:id attribute.
    /// A sheet with any content is never a placeholder.
    /// </summary>
    private static bool IsPlaceholderModuleSheet(Bradavel.Coworker.Xlsx.Sheet sheet)
    {
        if (sheet == null)
            return false;

        if (sheet.Rows.Count > 0 || sheet.Columns.Count > 0 || sheet.Drawings.Count > 0 || sheet.Tables.Count > 0 || sheet.PivotTables.Count > 0 || sheet.Slicers.Count > 0 || sheet.Timelines.Count > 0)
            return false;

        if ((sheet.Name ?? string.Empty).StartsWith("Module", StringComparison.OrdinalIgnoreCase))
            return true;

        if ((sheet.OuterXml ?? string.Empty).IndexOf("r:id=\"\"", StringComparison.OrdinalIgnoreCase) >= 0)
            return true;

        return false;
    }

    /// <summary>
    /// Finds the state by plain text search of the raw sheet XML, ignoring case, checking
    /// veryHidden, then hidden, then visible. The quote before each value keeps the hidden check
    /// from matching inside veryHidden.
    /// </summary>
    private static DocumentFormat.OpenXml.Spreadsheet.SheetStateValues? ResolveSheetState(Bradavel.Coworker.Xlsx.Sheet sheet)
    {
        if (sheet == null)
            return null;

        var outerXml = sheet.OuterXml;
        if (string.IsNullOrEmpty(outerXml))
            return null;

        if (outerXml.IndexOf("state=\"veryHidden\"", StringComparison.OrdinalIgnoreCase) >= 0)
            return DocumentFormat.OpenXml.Spreadsheet.SheetStateValues.VeryHidden;
        if (outerXml.IndexOf("state=\"hidden\"", StringComparison.OrdinalIgnoreCase) >= 0)
            return DocumentFormat.OpenXml.Spreadsheet.SheetStateValues.Hidden;
        if (outerXml.IndexOf("state=\"visible\"", StringComparison.OrdinalIgnoreCase) >= 0)
            return DocumentFormat.OpenXml.Spreadsheet.SheetStateValues.Visible;
        return null;
    }

    internal static string NormalizeFormula(string formula)
    {
        if (string.IsNullOrEmpty(formula))
            return formula;

        var sb = new System.Text.StringBuilder(formula.Length);
        var inStringLiteral = false;
        var structuredBracketDepth = 0;

        for (var i = 0; i < formula.Length; i++)
        {
            var c = formula[i];

            if (c == '"')
            {
                // Inside a literal, a doubled quote is an escaped quote. Both characters are
                // copied and the literal stays open; otherwise the second quote would wrongly end
                // the literal.
                if (inStringLiteral && i + 1 < formula.Length && formula[i + 1] == '"')
                {
                    sb.Append('"');
                    sb.Append('"');
                    i++;
                    continue;
                }

                inStringLiteral = !inStringLiteral;
                sb.Append(c);
                continue;
            }

            if (!inStringLiteral)
            {
                if (c == '[')
                {
                    structuredBracketDepth++;
                    sb.Append(c);
                    continue;
                }

                // An unmatched ']' does not push the depth below zero, so a stray closing bracket
                // cannot stop '@' removal in the text that follows.
                if (c == ']')
                {
                    if (structuredBracketDepth > 0)
                        structuredBracketDepth--;
                    sb.Append(c);
                    continue;
                }

                if (c == '@' && structuredBracketDepth == 0)
                    continue;
            }

            sb.Append(c);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Keys are compared ignoring case, and the first occurrence of an id wins. Comment authors are
    /// collected first, then people. The "authors/" filter applies only to people, so a comment
    /// author with that prefix is still mapped.
    /// </summary>
    private static Dictionary<string, string> BuildThreadPersonIdMap(Bradavel.Coworker.Xlsx.Workbook workbook)
    {
        var ids = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (workbook == null)
            return ids;

        if (workbook.Threads != null)
        {
            foreach (var thread in workbook.Threads)
            {
                foreach (var comment in thread.Comments)
                {
                    var persistedId = comment.AuthorId;
                    if (!string.IsNullOrEmpty(persistedId) && !ids.ContainsKey(persistedId))
                        ids[persistedId] = ToGuidString(persistedId);
                }
            }
        }

        if (workbook.People != null)
        {
            foreach (var person in workbook.People)
            {
                var personId = person.Id;
                if (string.IsNullOrEmpty(personId) || IsLegacyNoteAuthorId(personId) || ids.ContainsKey(personId))
                    continue;
                ids[personId] = ToGuidString(personId);
            }
        }

        return ids;
    }

    /// <summary>
    /// Thread ids, comment ids and parent ids all go into one map. A parent id is mapped even when
    /// no comment in the thread carries it, so a reply resolves to the same GUID as its parent.
    /// </summary>
    private static Dictionary<string, string> BuildThreadCommentIdMap(Bradavel.Coworker.Xlsx.Workbook workbook)
    {
        var ids = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (workbook?.Threads == null)
            return ids;

        foreach (var thread in workbook.Threads)
        {
            if (!string.IsNullOrEmpty(thread.Id) && !ids.ContainsKey(thread.Id))
                ids[thread.Id] = ToGuidString(thread.Id);

            foreach (var comment in thread.Comments)
            {
                if (!string.IsNullOrEmpty(comment.Id) && !ids.ContainsKey(comment.Id))
                    ids[comment.Id] = ToGuidString(comment.Id);

                if (!string.IsNullOrEmpty(comment.ParentId) && !ids.ContainsKey(comment.ParentId))
                    ids[comment.ParentId] = ToGuidString(comment.ParentId);
            }
        }

        return ids;
    }

    private static bool IsLegacyNoteAuthorId(string id)
    {
        return !string.IsNullOrEmpty(id) && id.StartsWith("authors/", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Accepts only the 36-character hyphenated form, optionally wrapped in braces (38 characters).
    /// Dashes must be at offsets 8, 13, 18 and 23, and every other character must be a hex digit.
    /// For example, "{0123abcd-0000-0000-0000-000000000000}" passes, but a 32-digit form without
    /// dashes fails.
    /// </summary>
    private static bool IsGuidString(string value)
    {
        if (string.IsNullOrEmpty(value))
            return false;

        var span = value.AsSpan();
        if (span.Length == 38 && span[0] == '{' && span[^1] == '}')
            span = span.Slice(1, 36);
        if (span.Length != 36)
            return false;

        for (var i = 0; i < span.Length; i++)
        {
            var expectsDash = i is 8 or 13 or 18 or 23;
            if (expectsDash)
            {
                if (span[i] != '-')
                    return false;
            }
            else if (!Uri.IsHexDigit(span[i]))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Any format Guid.TryParse accepts comes back as "{XXXXXXXX-...}" in uppercase. Other text is
    /// hashed instead, so "abc" always maps to the same GUID. The callers in this file pass only
    /// non-empty ids.
    /// </summary>
    internal static string ToGuidString(string id)
    {
        if (Guid.TryParse(id, out var parsed))
            return "{" + parsed.ToString().ToUpperInvariant() + "}";

        return GenerateDeterministicGuid(id);
    }

    /// <summary>
    /// An empty id gives an empty string. A map entry with a non-empty value is preferred.
    /// Otherwise the value is computed directly, which matches what the map builders would have
    /// stored for that id.
    /// </summary>
    private static string ResolveExcelGuid(IReadOnlyDictionary<string, string> idMap, string id)
    {
        if (string.IsNullOrEmpty(id))
            return string.Empty;
        if (idMap != null && idMap.TryGetValue(id, out var resolved) && !string.IsNullOrEmpty(resolved))
            return resolved;
        return ToGuidString(id);
    }

    private static string ResolveLegacyNoteAuthorDisplayName(Bradavel.Coworker.Xlsx.Workbook workbook, string authorId, IReadOnlyDictionary<string, string> commentIdMap)
    {
        // The person is matched with ordinal, case-sensitive equality, unlike the case-insensitive
        // id maps. If no person matches, the author id itself is used.
        var displayName = workbook.People?.FirstOrDefault(p => p.Id == authorId)?.DisplayName ?? authorId ?? string.Empty;
        const string prefix = "tc=";
        if (!displayName.StartsWith(prefix, StringComparison.Ordinal))
            return displayName;

        // A name such as "tc=42" becomes "tc=" followed by the GUID for 42. A bare "tc=" has an
        // empty token and is returned unchanged.
        var token = displayName.Substring(prefix.Length);
        return string.IsNullOrEmpty(token)
            ? displayName
            : prefix + ResolveExcelGuid(commentIdMap, token);
    }

    /// <summary>
    /// Takes the first 16 bytes of the SHA-256 hash of the UTF-8 text. The Guid byte-array
    /// constructor reads its first three fields little-endian, so the printed digits are not the
    /// hash bytes in order, but the result is still the same on every run.
    /// </summary>
    private static string GenerateDeterministicGuid(string value)
    {
        using var sha = System.Security.Cryptography.SHA256.Create();
        var bytes = System.Text.Encoding.UTF8.GetBytes(value);
        var hash = sha.ComputeHash(bytes);
        var guidBytes = new byte[16];
        Array.Copy(hash, guidBytes, guidBytes.Length);
        var guid = new Guid(guidBytes);
        return "{" + guid.ToString().ToUpperInvariant() + "}";
    }
}
