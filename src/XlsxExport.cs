/*
 * Converts a protobuf workbook model into xlsx package content: the workbook-level
 * threaded-comment person list, per-sheet legacy notes with their VML drawing, per-sheet threaded
 * comments and sheet protection elements. ExportProtoToXlsx is the browser-exported entry point;
 * it parses the proto bytes and hands the model to ExportWorkbookToXlsx, which writes into a
 * memory stream. The person list and the threaded comments both resolve ids through personIdMap
 * and commentIdMap, so the GUIDs written for persons are the ones comments point at. The
 * legacy-notes writer builds the comments part first, then the VML part from BuildVmlForNotes,
 * then links that part from the worksheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.JavaScript;
using Google.Protobuf;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Office2010.Excel;
using GroupShape = DocumentFormat.OpenXml.Drawing.Spreadsheet.GroupShape;
using NonVisualGroupShapeProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualGroupShapeProperties;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.Spreadsheet.NonVisualDrawingProperties;

public static partial class XlsxExport
{
    // Maps the proto X14 DataBar AxisPosition name to the OOXML SDK enum.
    // Returns null to mean "leave unspecified".
    private static DocumentFormat.OpenXml.Office2010.Excel.DataBarAxisPositionValues? MapX14DataBarAxisPosition(string s)
    {
        if (string.IsNullOrEmpty(s)) return null;
        switch (s)
        {
            case "automatic": return DataBarAxisPositionValues.Automatic;
            case "middle": return DataBarAxisPositionValues.Middle;
            case "none": return DataBarAxisPositionValues.None;
            // Matching is case-sensitive, so any other spelling, such as "Middle", also yields
            // null.
            default: return null;
        }
    }


    // Writes the workbook-level threaded-comment person list. When a person id map is given,
    // its GUID-shaped sanitized ids are used and display data is taken from the matching
    // proto Person; otherwise ids are derived from the proto Person list.
    private static void WriteWorkbookPersons(WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.Workbook model, System.Collections.Generic.Dictionary<string, string> personIdMap)
    {
        var persons = new System.Collections.Generic.List<Bradavel.Coworker.Pptx.Person>();
        // Case-insensitive, so two sanitized ids that differ only in letter case produce one
        // person, and the first one seen wins.
        var seenIds = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        if (personIdMap != null && personIdMap.Count > 0)
        {
            foreach (var kv in personIdMap)
            {
                var originalId = kv.Key;
                var sanitized = kv.Value;
                // Map entries whose value is empty or fails IsGuidString are dropped from the
                // person list entirely.
                if (string.IsNullOrEmpty(sanitized) || !IsGuidString(sanitized)) continue;
                if (!seenIds.Add(sanitized)) continue;
                // The proto person is found by the map key, not the sanitized value; with no match
                // the display name falls back to that key and the other fields become empty.
                var existing = model.People?.FirstOrDefault(p => string.Equals(p.Id, originalId, System.StringComparison.OrdinalIgnoreCase));
                persons.Add(new Bradavel.Coworker.Pptx.Person
                {
                    Id = sanitized,
                    DisplayName = string.IsNullOrEmpty(existing?.DisplayName) ? originalId : existing.DisplayName,
                    Email = existing?.Email ?? string.Empty,
                    UserId = existing?.UserId ?? string.Empty,
                    ProviderId = existing?.ProviderId ?? string.Empty,
                });
            }
        }
        else
        {
            // Fallback: derive ids from the proto Person list directly.
            if (model.People != null)
            {
                foreach (var p in model.People)
                {
                    // Two proto ids that ToGuidString turns into the same value keep only the
                    // first person.
                    var sanitized = ToGuidString(p.Id);
                    if (!seenIds.Add(sanitized)) continue;
                    persons.Add(new Bradavel.Coworker.Pptx.Person
                    {
                        Id = sanitized,
                        DisplayName = string.IsNullOrEmpty(p.DisplayName) ? p.Id : p.DisplayName,
                        Email = p.Email ?? string.Empty,
                        UserId = p.UserId,
                        ProviderId = p.ProviderId,
                    });
                }
            }
        }

        // With no usable persons, no WorkbookPersonPart is added to the package.
        if (persons.Count == 0) return;

        var part = workbookPart.AddNewPart<WorkbookPersonPart>();
        var list = new DocumentFormat.OpenXml.Office2019.Excel.ThreadedComments.PersonList();
        foreach (var p in persons)
        {
            if (string.IsNullOrEmpty(p.Id)) continue;
            var person = new DocumentFormat.OpenXml.Office2019.Excel.ThreadedComments.Person { Id = p.Id, DisplayName = string.IsNullOrEmpty(p.DisplayName) ? p.Id : p.DisplayName };
            if (!string.IsNullOrEmpty(p.UserId)) person.UserId = p.UserId;
            else if (!string.IsNullOrEmpty(p.Email)) person.UserId = "S::" + p.Email + "::" + p.Id;
            if (!string.IsNullOrEmpty(p.ProviderId)) person.ProviderId = p.ProviderId;
            else if (!string.IsNullOrEmpty(p.Email)) person.ProviderId = "AD";
            list.Append(person);
        }
        list.Save(part);
    }

    // Writes legacy comments (xl/commentsN.xml + xl/drawings/vmlDrawingN.vml) for a worksheet
    // when the model contains Notes attached to that sheet.
    private static void WriteLegacyNotesForSheet(WorksheetPart worksheetPart, string sheetName, Bradavel.Coworker.Xlsx.Workbook model, System.Collections.Generic.Dictionary<string, string> commentIdMap)
    {
        // Sheet names are compared with ordinal, case-sensitive equality, and notes without a cell
        // target never match.
        var notes = model.Notes?.Where(n => n.Target?.Cell?.SheetName == sheetName).ToList();
        if (notes == null || notes.Count == 0) return;

        var commentsPart = worksheetPart.AddNewPart<WorksheetCommentsPart>();
        var comments = new Comments();
        var authors = new Authors();
        // Holds distinct author names in first-seen order; a name's position becomes the comment's
        // AuthorId, e.g. notes by X, Y, X give authors [X, Y] and ids 0, 1, 0.
        var authorList = new System.Collections.Generic.List<string>();
        foreach (var n in notes)
        {
            var author = ResolveLegacyNoteAuthorDisplayName(model, n.AuthorId, commentIdMap);
            if (!authorList.Contains(author)) authorList.Add(author);
        }
        foreach (var author in authorList) authors.Append(new Author { Text = author });
        // Authors go in before the CommentList, matching the element order of the comments schema.
        comments.Append(authors);
        var commentList = new CommentList();
        foreach (var n in notes)
        {
            // A missing address falls back to A1, the same default BuildVmlForNotes uses, so the
            // comment and its VML shape sit on the same cell.
            var addr = n.Target?.Cell?.Address ?? "A1";
            var authorName = ResolveLegacyNoteAuthorDisplayName(model, n.AuthorId, commentIdMap);
            // The author is resolved with the same arguments as in the first pass, so IndexOf
            // finds the entry added there.
            uint authorIdx = (uint)authorList.IndexOf(authorName);
            var c = new Comment { Reference = addr, AuthorId = authorIdx };
            var text = new CommentText();
            text.Append(new Run(new Text(n.Body?.PlainText ?? string.Empty)));
            c.Append(text);
            commentList.Append(c);
        }
        comments.Append(commentList);
        commentsPart.Comments = comments;
        commentsPart.Comments.Save();

        // VML drawing part embedded by Excel for legacy comments.
        var vmlDrawingPart = worksheetPart.AddNewPart<VmlDrawingPart>();
        // Disposing the StreamWriter flushes the VML text and closes the part stream.
        var vmlStream = vmlDrawingPart.GetStream(FileMode.Create, FileAccess.Write);
        using (var sw = new System.IO.StreamWriter(vmlStream))
        {
            sw.Write(BuildVmlForNotes(notes));
        }
        // The relationship id links the worksheet's legacyDrawing element to the VML part just
        // written.
        var vmlId = worksheetPart.GetIdOfPart(vmlDrawingPart);
        worksheetPart.Worksheet.Append(new LegacyDrawing { Id = vmlId });
    }

    // Writes threaded-comment parts (xl/threadedCommentsN.xml) for a worksheet when the model
    // contains threads attached to that sheet.
    private static void WriteThreadedCommentsForSheet(WorksheetPart worksheetPart, string sheetName, Bradavel.Coworker.Xlsx.Workbook model, System.Collections.Generic.Dictionary<string, string> personIdMap, System.Collections.Generic.Dictionary<string, string> commentIdMap)
    {
        // Threads are filtered on SpreadsheetCell, not Cell as notes are, using the same exact
        // sheet-name comparison.
        var threads = model.Threads?.Where(t => t.Target?.SpreadsheetCell?.SheetName == sheetName).ToList();
        if (threads == null || threads.Count == 0) return;

        var tcPart = worksheetPart.AddNewPart<WorksheetThreadedCommentsPart>();
        var tcList = new DocumentFormat.OpenXml.Office2019.Excel.ThreadedComments.ThreadedComments();
        foreach (var t in threads)
        {
            foreach (var c in t.Comments)
            {
                // Each comment of a thread becomes its own ThreadedComment, and all of them share
                // the thread's cell reference.
                var tc = new DocumentFormat.OpenXml.Office2019.Excel.ThreadedComments.ThreadedComment
                {
                    Id = ResolveExcelGuid(commentIdMap, c.Id),
                    PersonId = ResolveExcelGuid(personIdMap, c.AuthorId),
                    Ref = t.Target?.SpreadsheetCell?.Address ?? "A1",
                };
                // When the parent id resolves to empty, ParentId stays unset and the comment is
                // treated as a root.
                var resolvedParent = ResolveExcelGuid(commentIdMap, c.ParentId);
                if (!string.IsNullOrEmpty(resolvedParent)) tc.ParentId = resolvedParent;
                // A root comment (no parent) is marked done when the thread is resolved.
                if (string.IsNullOrEmpty(resolvedParent) && t.Status == Bradavel.Coworker.Pptx.ThreadStatus.Resolved) tc.Done = true;
                // The parsed clock time is kept and its offset dropped, e.g. a time given at
                // +02:00 is written with that same clock time and an unspecified kind; empty or
                // unparsable values leave DT unset.
                if (!string.IsNullOrEmpty(c.CreatedAt) && System.DateTimeOffset.TryParse(c.CreatedAt, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out var dt))
                    tc.DT = System.DateTime.SpecifyKind(dt.DateTime, System.DateTimeKind.Unspecified);
                // Empty bodies leave the comment with no text element.
                if (!string.IsNullOrEmpty(c.Body?.PlainText)) tc.ThreadedCommentText = new DocumentFormat.OpenXml.Office2019.Excel.ThreadedComments.ThreadedCommentText(c.Body.PlainText);
                tcList.Append(tc);
            }
        }
        tcPart.ThreadedComments = tcList;
        tcPart.ThreadedComments.Save();
    }


    /// <summary>
    /// Emits one hidden note shape per note, in input order, with z-index counting up from 1.
    /// </summary>
    private static string BuildVmlForNotes(System.Collections.Generic.IEnumerable<Bradavel.Coworker.Xlsx.Note> notes)
    {
        // Minimal VML drawing part that Excel reads alongside xl/commentsN.xml.
        var sb = new System.Text.StringBuilder();
        sb.Append("<xml xmlns:v=\"urn:schemas-microsoft-com:vml\" xmlns:o=\"urn:schemas-microsoft-com:office:office\" xmlns:x=\"urn:schemas-microsoft-com:office:excel\">");
        // The shape type is declared once and each note shape references it by its id.
        sb.Append("<v:shapetype id=\"_x0000_t202\" coordsize=\"21600,21600\" o:spt=\"202\" path=\"m,l,21600r21600,l21600,xe\"><v:stroke joinstyle=\"miter\"/><v:path gradientshapeok=\"t\" o:connecttype=\"none\"/></v:shapetype>");
        int i = 1;
        foreach (var n in notes)
        {
            var addr = n.Target?.Cell?.Address ?? "A1";
            var (row, col) = ParseA1(addr);
            sb.Append("<v:shape type=\"#_x0000_t202\" style=\"position:absolute;margin-left:59.25pt;margin-top:15pt;width:108pt;height:59.25pt;visibility:hidden;z-index:").Append(i++).Append(";\" fillcolor=\"#ffffe1\" o:insetmode=\"auto\">");
            sb.Append("<v:fill color2=\"#ffffe1\"/><v:shadow on=\"t\" color=\"black\" obscured=\"t\"/><v:path o:connecttype=\"none\"/>");
            sb.Append("<v:textbox style=\"mso-direction-alt:auto\"><div style=\"text-align:left\"/></v:textbox>");
            sb.Append("<x:ClientData ObjectType=\"Note\"><x:MoveWithCells/><x:SizeWithCells/>");
            // The anchor spans from the note's cell to two columns right and four rows down; e.g.
            // C5 gives col 2, row 4 and the anchor "2, 15, 4, 2, 4, 15, 8, 2".
            int colEnd = col + 2, rowEnd = row + 4;
            sb.Append("<x:Anchor>").Append(col).Append(", 15, ").Append(row).Append(", 2, ").Append(colEnd).Append(", 15, ").Append(rowEnd).Append(", 2</x:Anchor>");
            // Row and column are the zero-based values from ParseA1.
            sb.Append("<x:Row>").Append(row).Append("</x:Row><x:Column>").Append(col).Append("</x:Column>");
            sb.Append("</x:ClientData></v:shape>");
        }
        sb.Append("</xml>");
        return sb.ToString();
    }

    private static (int row, int col) ParseA1(string a1)
    {
        // Leading letters are read as bijective base 26, e.g. "AB12": A gives 1, then 1*26 + 2 =
        // 28, so column 28.
        int col = 0;
        int i = 0;
        while (i < a1.Length && char.IsLetter(a1[i]))
        {
            col = col * 26 + (char.ToUpperInvariant(a1[i]) - 'A' + 1);
            i++;
        }
        int row = 1;
        // The remaining characters are parsed as the row; with nothing after the letters the row
        // stays 1.
        if (i < a1.Length) int.TryParse(a1.Substring(i), out row);
        // Both results are shifted to zero-based, so "AB12" returns (11, 27).
        return (row - 1, col - 1);
    }

    /// <summary>
    /// Copies only the fields the proto marks as present; absent ones are left off the element so
    /// their schema defaults apply.
    /// </summary>
    private static DocumentFormat.OpenXml.Spreadsheet.SheetProtection BuildSheetProtection(Bradavel.Coworker.Xlsx.SheetProtection protection)
    {
        var element = new DocumentFormat.OpenXml.Spreadsheet.SheetProtection();
        // The password bytes are written as a hex-encoded value.
        if (protection.HasPassword) element.Password = DocumentFormat.OpenXml.HexBinaryValue.Create(protection.Password.ToByteArray());
        if (protection.HasAlgorithmName) element.AlgorithmName = protection.AlgorithmName;
        if (protection.HasHashValue) element.HashValue = protection.HashValue;
        if (protection.HasSaltValue) element.SaltValue = protection.SaltValue;
        if (protection.HasSpinCount) element.SpinCount = protection.SpinCount;
        if (protection.HasSheet) element.Sheet = protection.Sheet;
        if (protection.HasObjects) element.Objects = protection.Objects;
        if (protection.HasScenarios) element.Scenarios = protection.Scenarios;
        if (protection.HasFormatCells) element.FormatCells = protection.FormatCells;
        if (protection.HasFormatColumns) element.FormatColumns = protection.FormatColumns;
        if (protection.HasFormatRows) element.FormatRows = protection.FormatRows;
        if (protection.HasInsertColumns) element.InsertColumns = protection.InsertColumns;
        if (protection.HasInsertRows) element.InsertRows = protection.InsertRows;
        if (protection.HasInsertHyperlinks) element.InsertHyperlinks = protection.InsertHyperlinks;
        if (protection.HasDeleteColumns) element.DeleteColumns = protection.DeleteColumns;
        if (protection.HasDeleteRows) element.DeleteRows = protection.DeleteRows;
        if (protection.HasSelectLockedCells) element.SelectLockedCells = protection.SelectLockedCells;
        if (protection.HasSort) element.Sort = protection.Sort;
        if (protection.HasAutoFilter) element.AutoFilter = protection.AutoFilter;
        if (protection.HasPivotTables) element.PivotTables = protection.PivotTables;
        if (protection.HasSelectUnlockedCells) element.SelectUnlockedCells = protection.SelectUnlockedCells;
        return element;
    }

    /// <summary>
    /// Exported to JavaScript on the browser platform: takes serialized proto bytes and returns the
    /// bytes of the xlsx package.
    /// </summary>
    [JSExport]
    [System.Runtime.Versioning.SupportedOSPlatform("browser")]
    internal static byte[] ExportProtoToXlsx(byte[] protoBytes)
    {
        var model = Bradavel.Coworker.Xlsx.Workbook.Parser.ParseFrom(protoBytes);
        // The stream is disposed at method end, after ToArray has copied its contents into the
        // returned array.
        using var ms = new MemoryStream();
        ExportWorkbookToXlsx(model, ms);
        return ms.ToArray();
    }
}
