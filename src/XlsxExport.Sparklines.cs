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
    private static X14.SparklineGroup BuildSparklineGroup(Bradavel.Coworker.Xlsx.SparklineGroup a)
    {
        if (a == null)
            return null;
        var group = new X14.SparklineGroup();
        if (!string.IsNullOrEmpty(a.Uid))
            group.SetAttribute(new OpenXmlAttribute("xr2", "uid", "http://schemas.microsoft.com/office/spreadsheetml/2015/revision2", a.Uid));
        if (a.HasManualMax)
            group.ManualMax = a.ManualMax;
        if (a.HasManualMin)
            group.ManualMin = a.ManualMin;
        if (a.HasLineWeight)
            group.LineWeight = a.LineWeight;
        var type = MapSparklineType(a.Type);
        if (type.HasValue)
            group.Type = type.Value;
        if (a.HasDateAxis)
            group.DateAxis = a.DateAxis;
        var displayBlank = MapSparklineDisplayBlanks(a.DisplayEmptyCellsAs);
        if (displayBlank.HasValue)
            group.DisplayEmptyCellsAs = displayBlank.Value;
        if (a.HasMarkers)
            group.Markers = a.Markers;
        if (a.HasHigh)
            group.High = a.High;
        if (a.HasLow)
            group.Low = a.Low;
        if (a.HasFirst)
            group.First = a.First;
        if (a.HasLast)
            group.Last = a.Last;
        if (a.HasNegative)
            group.Negative = a.Negative;
        if (a.HasDisplayXAxis)
            group.DisplayXAxis = a.DisplayXAxis;
        if (a.HasDisplayHidden)
            group.DisplayHidden = a.DisplayHidden;
        var minAxis = MapSparklineAxis(a.MinAxisType);
        if (minAxis.HasValue)
            group.MinAxisType = minAxis.Value;
        var maxAxis = MapSparklineAxis(a.MaxAxisType);
        if (maxAxis.HasValue)
            group.MaxAxisType = maxAxis.Value;
        if (a.HasRightToLeft)
            group.RightToLeft = a.RightToLeft;
        AssignSparklineColor<X14.SeriesColor>(a.SeriesColor, c => group.SeriesColor = c);
        AssignSparklineColor<X14.NegativeColor>(a.NegativeColor, c => group.NegativeColor = c);
        AssignSparklineColor<X14.AxisColor>(a.AxisColor, c => group.AxisColor = c);
        AssignSparklineColor<X14.MarkersColor>(a.MarkersColor, c => group.MarkersColor = c);
        AssignSparklineColor<X14.FirstMarkerColor>(a.FirstMarkerColor, c => group.FirstMarkerColor = c);
        AssignSparklineColor<X14.LastMarkerColor>(a.LastMarkerColor, c => group.LastMarkerColor = c);
        AssignSparklineColor<X14.HighMarkerColor>(a.HighMarkerColor, c => group.HighMarkerColor = c);
        AssignSparklineColor<X14.LowMarkerColor>(a.LowMarkerColor, c => group.LowMarkerColor = c);
        if (!string.IsNullOrEmpty(a.Formula))
            group.Formula = new DocumentFormat.OpenXml.Office.Excel.Formula { Text = a.Formula };
        var sparklines = BuildSparklines(a);
        if (sparklines == null)
            return null;
        group.Sparklines = sparklines;
        return group;
    }

    private static X14.Sparklines BuildSparklines(Bradavel.Coworker.Xlsx.SparklineGroup a)
    {
        if (a == null || a.Sparklines.Count == 0)
            return null;
        var sparklines = new X14.Sparklines();
        foreach (var spark in a.Sparklines)
        {
            var built = BuildSparkline(spark);
            if (built != null)
                sparklines.Append(built);
        }

        return sparklines.HasChildren ? sparklines : null;
    }

    private static X14.Sparkline BuildSparkline(Bradavel.Coworker.Xlsx.Sparkline a)
    {
        if (a == null || string.IsNullOrEmpty(a.Reference))
            return null;
        var sparkline = new X14.Sparkline
        {
            ReferenceSequence = new DocumentFormat.OpenXml.Office.Excel.ReferenceSequence { Text = a.Reference }
        };
        if (!string.IsNullOrEmpty(a.Formula))
            sparkline.Formula = new DocumentFormat.OpenXml.Office.Excel.Formula { Text = a.Formula };
        return sparkline;
    }

    private static X14.SparklineTypeValues? MapSparklineType(Bradavel.Coworker.Xlsx.SparklineType a)
    {
        switch (a)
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

    private static X14.SparklineAxisMinMaxValues? MapSparklineAxis(Bradavel.Coworker.Xlsx.SparklineAxisMinMax a)
    {
        switch (a)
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

    private static X14.DisplayBlanksAsValues? MapSparklineDisplayBlanks(Bradavel.Coworker.Xlsx.SparklineDisplayBlanksAs a)
    {
        switch (a)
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

    private static void AssignSparklineColor<T>(Bradavel.Coworker.Pptx.Color a, Action<T> b)
        where T : X14.ColorType, new()
    {
        if (a == null)
            return;
        var color = BuildSparklineColor<T>(a);
        if (color != null)
            b(color);
    }

    private static T BuildSparklineColor<T>(Bradavel.Coworker.Pptx.Color a)
        where T : X14.ColorType, new()
    {
        var source = ToSdkColor(a);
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

    private static SheetProperties BuildSheetProperties(Xlsx.Sheet a)
    {
        SheetProperties properties = null;
        if (a.TabColor != null)
        {
            var tabColor = ToSdkColor(a.TabColor);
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

    private static uint CommitDrawingAnchors(WorksheetPart a, Xlsx.Sheet b, List<(Xlsx.Drawing A, OpenXmlElement B)> c)
    {
        if (b.Drawings == null || b.Drawings.Count == 0)
            return 1;
        if (c == null || c.Count == 0)
            return 1;

        var drawingsPart = a.DrawingsPart ?? a.AddNewPart<DrawingsPart>();
        drawingsPart.WorksheetDrawing ??= new Xdr.WorksheetDrawing();
        EnsureWorksheetHasDrawingReference(a, drawingsPart);

        var byDrawing = new Dictionary<Xlsx.Drawing, OpenXmlElement>(ReferenceEqualityComparer.Instance);
        foreach (var (drawing, anchor) in c)
        {
            if (drawing == null || anchor == null)
                continue;
            byDrawing[drawing] = anchor;
        }

        if (byDrawing.Count == 0)
            return 1;

        drawingsPart.WorksheetDrawing.RemoveAllChildren();

        uint nextDrawingId = 1;
        foreach (var drawing in b.Drawings)
        {
            if (drawing == null || !byDrawing.TryGetValue(drawing, out var anchor))
                continue;
            AssignUniqueNonVisualDrawingIds(anchor, ref nextDrawingId);
            drawingsPart.WorksheetDrawing.Append(anchor);
        }

        drawingsPart.WorksheetDrawing.Save();
        return nextDrawingId;
    }

    internal static void EnsureWorksheetHasDrawingReference(WorksheetPart a, DrawingsPart b)
    {
        var worksheet = a.Worksheet;
        var existing = worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.Drawing>();
        if (existing != null)
            return;

        var reference = new DocumentFormat.OpenXml.Spreadsheet.Drawing
        {
            Id = a.GetIdOfPart(b)
        };

        var legacy = worksheet.GetFirstChild<LegacyDrawing>();
        if (legacy != null)
            worksheet.InsertBefore(reference, legacy);
        else
            worksheet.Append(reference);
    }

    private static void AssignUniqueNonVisualDrawingIds(OpenXmlElement a, ref uint b)
    {
        foreach (var props in a.Descendants<Xdr.NonVisualDrawingProperties>())
            props.Id = b++;
    }

    private static void ApplySheetState(DocumentFormat.OpenXml.Spreadsheet.Sheet a, Bradavel.Coworker.Xlsx.Sheet b)
    {
        var state = ResolveSheetState(b);
        if (state.HasValue)
            a.State = state.Value;
    }

    private static uint ResolveSheetId(Bradavel.Coworker.Xlsx.Sheet a, uint b)
    {
        return uint.TryParse(a.SheetId, out var sheetId) && sheetId > 0 ? sheetId : b;
    }

    private static bool IsPlaceholderModuleSheet(Bradavel.Coworker.Xlsx.Sheet a)
    {
        if (a == null)
            return false;

        if (a.Rows.Count > 0 || a.Columns.Count > 0 || a.Drawings.Count > 0 || a.Tables.Count > 0 || a.PivotTables.Count > 0 || a.Slicers.Count > 0 || a.Timelines.Count > 0)
            return false;

        if ((a.Name ?? string.Empty).StartsWith("Module", StringComparison.OrdinalIgnoreCase))
            return true;

        if ((a.OuterXml ?? string.Empty).IndexOf("r:id=\"\"", StringComparison.OrdinalIgnoreCase) >= 0)
            return true;

        return false;
    }

    private static DocumentFormat.OpenXml.Spreadsheet.SheetStateValues? ResolveSheetState(Bradavel.Coworker.Xlsx.Sheet a)
    {
        if (a == null)
            return null;

        var outerXml = a.OuterXml;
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

    internal static string NormalizeFormula(string a)
    {
        if (string.IsNullOrEmpty(a))
            return a;

        var sb = new System.Text.StringBuilder(a.Length);
        var inSingleQuote = false;
        var structuredBracketDepth = 0;

        for (var i = 0; i < a.Length; i++)
        {
            var c = a[i];

            if (c == '"')
            {
                if (inSingleQuote && i + 1 < a.Length && a[i + 1] == '"')
                {
                    sb.Append('"');
                    sb.Append('"');
                    i++;
                    continue;
                }

                inSingleQuote = !inSingleQuote;
                sb.Append(c);
                continue;
            }

            if (!inSingleQuote)
            {
                if (c == '[')
                {
                    structuredBracketDepth++;
                    sb.Append(c);
                    continue;
                }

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

    private static Dictionary<string, string> BuildThreadPersonIdMap(Bradavel.Coworker.Xlsx.Workbook a)
    {
        var ids = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (a == null)
            return ids;

        if (a.Threads != null)
        {
            foreach (var thread in a.Threads)
            {
                foreach (var comment in thread.Comments)
                {
                    var persistedId = comment.AuthorId;
                    if (!string.IsNullOrEmpty(persistedId) && !ids.ContainsKey(persistedId))
                        ids[persistedId] = ToGuidString(persistedId);
                }
            }
        }

        if (a.People != null)
        {
            foreach (var person in a.People)
            {
                var personId = person.Id;
                if (string.IsNullOrEmpty(personId) || IsLegacyNoteAuthorId(personId) || ids.ContainsKey(personId))
                    continue;
                ids[personId] = ToGuidString(personId);
            }
        }

        return ids;
    }

    private static Dictionary<string, string> BuildThreadCommentIdMap(Bradavel.Coworker.Xlsx.Workbook a)
    {
        var ids = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (a?.Threads == null)
            return ids;

        foreach (var thread in a.Threads)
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

    private static bool IsLegacyNoteAuthorId(string a)
    {
        return !string.IsNullOrEmpty(a) && a.StartsWith("authors/", StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsGuidString(string a)
    {
        if (string.IsNullOrEmpty(a))
            return false;

        var span = a.AsSpan();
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

    internal static string ToGuidString(string a)
    {
        if (Guid.TryParse(a, out var parsed))
            return "{" + parsed.ToString().ToUpperInvariant() + "}";

        return GenerateDeterministicGuid(a);
    }

    private static string ResolveExcelGuid(IReadOnlyDictionary<string, string> a, string b)
    {
        if (string.IsNullOrEmpty(b))
            return string.Empty;
        if (a != null && a.TryGetValue(b, out var resolved) && !string.IsNullOrEmpty(resolved))
            return resolved;
        return ToGuidString(b);
    }

    private static string ResolveLegacyNoteAuthorDisplayName(Bradavel.Coworker.Xlsx.Workbook a, string b, IReadOnlyDictionary<string, string> c)
    {
        var authorId = b;
        var displayName = a.People?.FirstOrDefault(p => p.Id == authorId)?.DisplayName ?? authorId ?? string.Empty;
        const string prefix = "tc=";
        if (!displayName.StartsWith(prefix, StringComparison.Ordinal))
            return displayName;

        var token = displayName.Substring(prefix.Length);
        return string.IsNullOrEmpty(token)
            ? displayName
            : prefix + ResolveExcelGuid(c, token);
    }

    private static string GenerateDeterministicGuid(string a)
    {
        using var sha = System.Security.Cryptography.SHA256.Create();
        var bytes = System.Text.Encoding.UTF8.GetBytes(a);
        var hash = sha.ComputeHash(bytes);
        var guidBytes = new byte[16];
        Array.Copy(hash, guidBytes, guidBytes.Length);
        var guid = new Guid(guidBytes);
        return "{" + guid.ToString().ToUpperInvariant() + "}";
    }
}
