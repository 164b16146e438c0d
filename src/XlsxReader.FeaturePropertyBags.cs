/*
 * Reads three optional spreadsheet features from an Open XML package into the Coworker workbook
 * model: threaded comments per worksheet, timeline slicers anchored in a sheet's drawing, and the
 * workbook's feature property bags. Threaded comments are first collected in file order, then
 * regrouped into one thread per parentless comment by following ParentId links. Only comments on
 * the root's cell are kept, and the threads are appended to workbook.Threads. Timelines are
 * resolved by indexing timeline definitions by name before each anchored graphic frame is handed
 * to TryReadTimelineFrame. Feature property bags are converted through type switches, where an
 * unknown element or unparsable value throws and ends the extraction.
 */
using System.Globalization;
using DocumentFormat.OpenXml.Office2019.Excel.ThreadedComments;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Bradavel.Coworker.Pptx;

using Bradavel.Coworker.Xlsx;
using Pptx = Bradavel.Coworker.Pptx;
using Sheet = Bradavel.Coworker.Xlsx.Sheet;
using Workbook = Bradavel.Coworker.Xlsx.Workbook;

public static partial class XlsxReader
{
    /// <summary>
    /// Appends one Pptx.Thread per root comment of this sheet to workbook.Threads, and one Person
    /// per author Id not yet in seenPersonIds. Passing the same set for every sheet keeps an author
    /// from being registered twice.
    /// </summary>
    private static void ExtractThreadedComments(
        SpreadsheetDocument doc,
        WorksheetPart wsPart,
        Sheet sheet,
        Workbook workbook,
        HashSet<string> seenPersonIds)
    {
        // Pass 1: pull every threaded comment + parent link out of this sheet's parts.
        List<(int Order, string Id, string? ParentId, string PersonId, string Cell, string Date, string Text, bool Done)>
            raw = new();

        // A sheet may carry several threaded-comment parts; all of them feed one list, so a reply
        // can be linked to a parent from another part.
        foreach (var tcPart in wsPart.GetPartsOfType<WorksheetThreadedCommentsPart>())
        {
            var tc = tcPart.ThreadedComments;
            if (tc is null) continue;

            foreach (var tcmt in tc.Elements<ThreadedComment>())
            {
                // A comment without an Id can be neither a thread root nor anyone's parent, so it
                // is dropped here and never appears in any thread.
                var id = tcmt.Id?.Value ?? string.Empty;
                if (string.IsNullOrEmpty(id))
                    continue;

                var parentId = tcmt.ParentId?.Value;
                var personId = tcmt.PersonId?.Value ?? string.Empty;
                var cell = tcmt.Ref?.Value ?? string.Empty;
                // The "o" format is the round-trip ISO 8601 form, so CreatedAt keeps full
                // precision; an absent timestamp becomes an empty string.
                var date = tcmt.DT is not null
                    ? tcmt.DT.Value.ToString("o")
                    : string.Empty;
                var text = tcmt.GetFirstChild<ThreadedCommentText>()?.Text ?? string.Empty;
                var done = tcmt.Done?.Value ?? false;

                // raw.Count at insertion is a running index over all parts, which the later sort
                // uses to restore file order after the breadth-first walk.
                raw.Add((raw.Count, id, parentId, personId, cell, date, text, done));

                // Register each author the first time it is seen.
                if (!string.IsNullOrEmpty(personId) && seenPersonIds.Add(personId))
                {
                    // The Person is added only on the first sighting, because HashSet.Add returns
                    // false for an Id already present.
                    workbook.People.Add(new Pptx.Person
                    {
                        Id = personId,
                        DisplayName = workbook.People.FirstOrDefault(p => p.Id == personId)?.DisplayName
                            ?? string.Empty,
                    });
                }
            }
        }

        // With no comments, nothing is added to workbook.Threads.
        if (raw.Count == 0)
            return;

        // Pass 2: reconstruct threads. Every comment without a parent starts a thread.
        var byId = raw.ToDictionary(t => t.Id, t => t);

        // The dictionary built above throws on two comments sharing an Id. A reply whose ParentId
        // names no known comment is never reached from any root, so it is silently left out.
        foreach (var root in raw.Where(t => string.IsNullOrEmpty(t.ParentId)).ToList())
        {
            // Target and status come from the root alone; a Done flag on a reply does not change
            // the thread's status.
            var thread = new Pptx.Thread
            {
                Id          = root.Id,
                Target      = new Pptx.AnnotationTarget
                {
                    SpreadsheetCell = new SpreadsheetCellTarget
                    {
                        SheetName = sheet.Name,
                        SheetId   = sheet.Id ?? string.Empty,
                        Address   = root.Cell,
                    }
                },
                Status      = root.Done ? ThreadStatus.Resolved : ThreadStatus.Active,
            };

            // Walk down from this root over the ParentId links (BFS); a comment is a
            // member only when it sits on the same cell as the root.
            var members = new List<(int Order, string Id, string? ParentId, string PersonId, string Cell, string Date, string Text, bool Done)>();
            // Breadth-first queue of Ids still to visit, seeded with the root, so the root is
            // always the first member.
            var queue = new Queue<string>();
            queue.Enqueue(root.Id);
            // explored keeps an Id from being added to members twice even if it is enqueued more
            // than once.
            var explored = new HashSet<string>();
            while (queue.Count > 0)
            {
                var currentId = queue.Dequeue();
                if (!explored.Add(currentId))
                    continue;
                if (!byId.TryGetValue(currentId, out var current))
                    continue;
                // Children are enqueued only after this check, so a reply on another cell cuts off
                // its whole subtree. For example, with a root on B2, a reply on B3 and that
                // reply's own reply on B2, neither reply joins the thread.
                if (current.Cell != root.Cell)
                    continue;

                members.Add(current);
                // Each dequeue scans all of raw for children, so the cost grows with the square of
                // the comment count.
                foreach (var child in raw.Where(t => t.ParentId == currentId))
                    queue.Enqueue(child.Id);
            }

            // Keep the comments in sheet order.
            members.Sort((a, b) => a.Order.CompareTo(b.Order));

            // The root always passes the cell check, so each thread gets at least one comment.
            foreach (var m in members)
            {
                // The source carries no edit time or deletion flag, so EditedAt is always empty
                // and IsDeleted always false.
                var comment = new Pptx.Comment
                {
                    Id        = m.Id,
                    AuthorId  = m.PersonId,
                    CreatedAt = m.Date,
                    EditedAt  = string.Empty,
                    Body      = new Pptx.TextBody { PlainText = m.Text },
                    IsDeleted = false,
                };
                // Only replies get a ParentId; the root's stays unset, which marks it as the
                // thread start.
                if (!string.IsNullOrEmpty(m.ParentId))
                    comment.ParentId = m.ParentId;
                thread.Comments.Add(comment);
            }

            workbook.Threads.Add(thread);
        }
    }

    // --- Timeline extraction ---------------------------------------------

    /// <summary>
    /// Extracts every timeline slicer graphic anchored in a worksheet, resolving each
    /// slicer against the timeline definitions held in the sheet's TimeLineParts.
    /// Returns null when the sheet has no timelines.
    /// </summary>
    private static List<Timeline>? ExtractTimelines(WorksheetPart wsPart, Workbook workbook)
    {
        // A sheet without a drawing cannot anchor a timeline graphic, so the method returns null
        // at once.
        var drawingsPart = wsPart.DrawingsPart;
        var drawing      = drawingsPart?.WorksheetDrawing;
        if (drawingsPart is null || drawing is null) return null;

        var result = new List<Timeline>();

        // Pass 1: index every timeline definition (name -> caption/cache) across the
        // sheet's TimeLinePart elements, independent of which slicer anchors it.
        var timelineByName = new Dictionary<string, (string? Caption, string? Cache)>(StringComparer.Ordinal);
        // Names are compared ordinally, so case matters. A name defined twice keeps the caption
        // and cache of the last definition read.
        foreach (var tlPart in wsPart.TimeLineParts)
        {
            var tlElement = tlPart.Timelines;
            if (tlElement is null) continue;
            foreach (var timeline in tlElement.Elements<DocumentFormat.OpenXml.Office2013.Excel.Timeline>())
            {
                var name = timeline.Name?.Value;
                if (string.IsNullOrEmpty(name)) continue;
                timelineByName[name] = (timeline.Caption?.Value, timeline.Cache?.Value);
            }
        }

        // Pass 2: walk each anchor type and try to read its graphic frame as a timeline.

        // TwoCellAnchor
        foreach (var anchor in drawing.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor>())
        {
            // Only the first graphic frame under each anchor is passed on; further frames in the
            // same anchor are not examined.
            var frame = anchor is null
                ? null
                : anchor.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.GraphicFrame>().FirstOrDefault();

            // A two-cell anchor supplies both the start and the end marker, each taken from the
            // raw text of its column, row and offsets.
            var timeline = TryReadTimelineFrame(frame, drawingsPart,
                new AnchorMarker {
                    ColId     = anchor?.FromMarker?.ColumnId?.Text,
                    RowId     = anchor?.FromMarker?.RowId?.Text,
                    ColOffset = anchor?.FromMarker?.ColumnOffset?.Text,
                    RowOffset = anchor?.FromMarker?.RowOffset?.Text,
                },
                new AnchorMarker {
                    ColId     = anchor?.ToMarker?.ColumnId?.Text,
                    RowId     = anchor?.ToMarker?.RowId?.Text,
                    ColOffset = anchor?.ToMarker?.ColumnOffset?.Text,
                    RowOffset = anchor?.ToMarker?.RowOffset?.Text,
                },
                timelineByName);
            if (timeline != null)
                result.Add(timeline);
        }

        // OneCellAnchor
        foreach (var anchor in drawing.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.OneCellAnchor>())
        {
            var frame = anchor is null
                ? null
                : anchor.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.GraphicFrame>().FirstOrDefault();

            // A one-cell anchor has no end cell, so the second marker is null.
            var timeline = TryReadTimelineFrame(frame, drawingsPart,
                new AnchorMarker {
                    ColId     = anchor?.FromMarker?.ColumnId?.Text,
                    RowId     = anchor?.FromMarker?.RowId?.Text,
                    ColOffset = anchor?.FromMarker?.ColumnOffset?.Text,
                    RowOffset = anchor?.FromMarker?.RowOffset?.Text,
                },
                null,
                timelineByName);
            if (timeline != null)
                result.Add(timeline);
        }

        // AbsoluteAnchor (no markers).
        foreach (var anchor in drawing.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.AbsoluteAnchor>())
        {
            var frame = anchor?.Descendants<DocumentFormat.OpenXml.Drawing.Spreadsheet.GraphicFrame>().FirstOrDefault();
            // An absolute anchor is positioned without cells, so both markers are null.
            var timeline = TryReadTimelineFrame(frame, drawingsPart, null, null, timelineByName);
            if (timeline != null)
                result.Add(timeline);
        }

        // An empty list collapses to null, so callers get the same result for "no drawing" and "no
        // timelines".
        return result.Count > 0 ? result : null;
    }

    /// <summary>
    /// Copies the workbook's feature property bags into workbook.FeaturePropertyBags. It leaves the
    /// workbook untouched when the part is missing or holds no bags, and any exception from the
    /// builders below propagates to the caller.
    /// </summary>
    private static void ExtractFeaturePropertyBags(WorkbookPart? wbPart, Workbook workbook)
    {
        if (wbPart is null)
            return;

        // Only the first feature-property-bags part is read; any further ones are ignored.
        var fpbPart = wbPart.GetPartsOfType<FeaturePropertyBagsPart>().FirstOrDefault();
        var fpbs = fpbPart?.FeaturePropertyBags;
        if (fpbs is null)
            return;

        var featurePropertyBags = new FeaturePropertyBags();
        // Count is copied as declared in the file, not recomputed from the bags actually read.
        if (fpbs.Count != null && fpbs.Count.HasValue)
            featurePropertyBags.Count = fpbs.Count.Value;

        foreach (var bag in fpbs.Elements<DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.FeaturePropertyBag>())
            featurePropertyBags.Bags.Add(BuildFeaturePropertyBag(bag));

        // An empty bag list is not stored, so FeaturePropertyBags stays at whatever value it had
        // before.
        if (featurePropertyBags.Bags.Count > 0)
            workbook.FeaturePropertyBags = featurePropertyBags;
    }

    /// <summary>
    /// Converts one bag element: its type string is mapped to the enum, the optional attributes are
    /// copied only when present, and each child element becomes one property in document order.
    /// </summary>
    private static FeaturePropertyBag BuildFeaturePropertyBag(
        DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.FeaturePropertyBag bag)
    {
        // customType comes back non-null only when the type string is not a known value.
        var featurePropertyBag = new FeaturePropertyBag
        {
            Type = MapFeaturePropertyBagType(bag.Type?.Value, out var customType),
        };
        if (!string.IsNullOrEmpty(customType))
            featurePropertyBag.CustomType = customType;
        if (!string.IsNullOrEmpty(bag.ExtRef?.Value))
            featurePropertyBag.ExtRef = bag.ExtRef.Value;
        if (bag.BagExtId != null && bag.BagExtId.HasValue)
            featurePropertyBag.BagExtensionId = bag.BagExtId.Value;
        if (!string.IsNullOrEmpty(bag.Att?.Value))
            featurePropertyBag.Att = bag.Att.Value;
        // Every child has to be one of the property kinds handled by BuildFeatureProperty; any
        // other element type makes it throw NotSupportedException.
        foreach (var child in bag.ChildElements)
        {
            if (child is null)
                continue;

            featurePropertyBag.Properties.Add(BuildFeatureProperty(child));
        }

        return featurePropertyBag;
    }

    /// <summary>
    /// Picks the FeatureProperty field from the element type and sets only that field besides Key,
    /// whose absence gives an empty string. Numeric parsing uses the invariant culture, so text
    /// that is not a valid number throws FormatException and an out-of-range value throws
    /// OverflowException. Decimal text allows thousands separators, so "1,234.5" yields 1234.5.
    /// String and relationship values take Text alone and fall back to an empty string; the others
    /// fall back to InnerText when Text is null.
    /// </summary>
    private static FeatureProperty BuildFeatureProperty(
        DocumentFormat.OpenXml.OpenXmlElement child)
    {
        return child switch
        {
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.BagFeatureProperty bag =>
                new FeatureProperty
                {
                    Key = bag.K?.Value ?? string.Empty,
                    BagIdValue = uint.Parse(bag.Text ?? bag.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture),
                },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.IntFeatureProperty intProperty =>
                new FeatureProperty
                {
                    Key = intProperty.K?.Value ?? string.Empty,
                    IntValue = int.Parse(intProperty.Text ?? intProperty.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture),
                },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.DecimalFeatureProperty decimalProperty =>
                new FeatureProperty
                {
                    Key = decimalProperty.K?.Value ?? string.Empty,
                    DecimalValue = double.Parse(decimalProperty.Text ?? decimalProperty.InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture),
                },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.StringFeatureProperty stringProperty =>
                new FeatureProperty
                {
                    Key = stringProperty.K?.Value ?? string.Empty,
                    StringValue = stringProperty.Text ?? string.Empty,
                },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.BoolFeatureProperty boolProperty =>
                new FeatureProperty
                {
                    Key = boolProperty.K?.Value ?? string.Empty,
                    BoolValue = ParseBoolean(boolProperty.Text ?? boolProperty.InnerText),
                },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.RelFeatureProperty relProperty =>
                new FeatureProperty
                {
                    Key = relProperty.K?.Value ?? string.Empty,
                    RelationshipId = relProperty.Text ?? string.Empty,
                },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.ArrayFeatureProperty arrayProperty =>
                BuildArrayProperty(arrayProperty),
            _ => throw new NotSupportedException(
                $"Unsupported feature property element: {child.GetType().FullName}"),
        };
    }

    /// <summary>
    /// Builds an array property from its child values in document order. An array with no values
    /// throws InvalidOperationException instead of yielding an empty array.
    /// </summary>
    private static FeatureProperty BuildArrayProperty(
        DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.ArrayFeatureProperty arrayProperty)
    {
        var array = new FeaturePropertyArray();
        foreach (var child in arrayProperty.ChildElements)
        {
            if (child is null)
                continue;

            array.Values.Add(BuildFeaturePropertyArrayValue(child));
        }

        if (array.Values.Count == 0)
            throw new InvalidOperationException("FeatureProperty array is empty.");

        return new FeatureProperty
        {
            Key = arrayProperty.K?.Value ?? string.Empty,
            ArrayValue = array,
        };
    }

    /// <summary>
    /// Maps one typed array item to the matching FeaturePropertyArrayValue field, with the same
    /// invariant-culture parsing and failure behaviour as BuildFeatureProperty.
    /// </summary>
    private static FeaturePropertyArrayValue BuildFeaturePropertyArrayValue(
        DocumentFormat.OpenXml.OpenXmlElement child)
    {
        return child switch
        {
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.XsdunsignedInt unsignedIntValue =>
                new FeaturePropertyArrayValue { BagIdValue = uint.Parse(unsignedIntValue.Text ?? unsignedIntValue.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture) },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.Xsdinteger intValue =>
                new FeaturePropertyArrayValue { IntValue = int.Parse(intValue.Text ?? intValue.InnerText, NumberStyles.Integer, CultureInfo.InvariantCulture) },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.SXsdstring stringValue =>
                new FeaturePropertyArrayValue { StringValue = stringValue.Text ?? string.Empty },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.Xsdboolean boolValue =>
                new FeaturePropertyArrayValue { BoolValue = ParseBoolean(boolValue.Text ?? boolValue.InnerText) },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.Xsddouble doubleValue =>
                new FeaturePropertyArrayValue { DoubleValue = double.Parse(doubleValue.Text ?? doubleValue.InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture) },
            DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.RelXsdstring relValue =>
                new FeaturePropertyArrayValue { RelationshipId = relValue.Text ?? string.Empty },
            _ => throw new NotSupportedException(
                $"Unsupported feature property array element: {child.GetType().FullName}"),
        };
    }

    /// <summary>
    /// Maps the bag's type string to the enum. Matching is exact and case-sensitive, and customType
    /// is filled only in the fallback case.
    /// </summary>
    private static FeaturePropertyBagType MapFeaturePropertyBagType(
        string? value,
        out string? customType)
    {
        customType = null;
        switch (value)
        {
            // A missing or empty type attribute is reported as Unspecified rather than as a custom
            // type.
            case null or "":
                return FeaturePropertyBagType.Unspecified;
            case "Checkbox":
                return FeaturePropertyBagType.Checkbox;
            case "XFControls":
                return FeaturePropertyBagType.XfControls;
            case "XFComplement":
                return FeaturePropertyBagType.XfComplement;
            case "XFComplements":
                return FeaturePropertyBagType.XfComplements;
            // Any other string, for example "checkbox" in lower case, becomes Custom and is kept
            // verbatim in customType.
            default:
                customType = value;
                return FeaturePropertyBagType.Custom;
        }
    }

    /// <summary>
    /// The XML schema writes booleans as "1"/"0" or "true"/"false". The digits are handled here,
    /// while bool.Parse accepts "true" or "false" in any case with surrounding whitespace and
    /// throws FormatException on anything else.
    /// </summary>
    private static bool ParseBoolean(string value) => value switch
    {
        "1" => true,
        "0" => false,
        _ => bool.Parse(value),
    };
}
