using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using CommentReference = Bradavel.Coworker.Docx.CommentReference;

public static partial class DocxReader
{
    private enum DocxDynamicFieldKind
    {
        None,
        Page,
        NumPages,
    }

    /// <summary>Hands out document-wide paragraph ids in reading order.</summary>
    private sealed class ParagraphIdSource
    {
        /// <summary>
        /// Incremented before use, so the first id is "paragraph-1"; ids are unique only while one
        /// instance serves the whole document.
        /// </summary>
        public int paragraphCounter;

        public string NextId() => $"paragraph-{++paragraphCounter}";
    }

    /// <summary>
    /// Reads each referenced chart part once; the chart id is the part URI, as in the
    /// pptx reader, so repeated references (e.g. a header shared by sections) share one chart.
    /// </summary>
    private sealed class DocxChartCollector
    {
        private readonly List<Bradavel.Coworker.Pptx.Chart> charts = new();

        public IEnumerable<Bradavel.Coworker.Pptx.Chart> Charts => charts;

        public string Register(OpenXmlPart part)
        {
            if (part is not ChartPart chartPart) return null;
            var id = chartPart.Uri.ToString();
            if (charts.Any(chart => chart.Id == id)) return id;

            // A failed extraction returns null and caches nothing, so a later reference to the
            // same part tries extraction again.
            var extracted = PptxReader.ExtractFromChartSpace(chartPart.ChartSpace);
            if (extracted == null) return null;
            extracted.Id = id;
            charts.Add(extracted);
            return id;
        }
    }

    /// <summary>
    /// Tracks the comment ranges open while runs are read and records, per comment,
    /// the ids of the runs inside its range.
    /// </summary>
    private sealed class CommentReferenceCollector
    {
        private readonly List<CommentReference> references = new();
        private readonly List<CommentReference> open = new();

        public void Start(string commentId)
        {
            // Null or empty ids are ignored. A range that reopens reuses its reference, so run ids
            // accumulate across the separate ranges.
            if (string.IsNullOrEmpty(commentId)) return;
            var reference = references.FirstOrDefault(candidate => candidate.CommentId == commentId);
            if (reference == null)
            {
                reference = new CommentReference { CommentId = commentId };
                references.Add(reference);
            }
            // Keeps an already open comment from being listed twice, which would record each run
            // twice.
            if (!open.Any(candidate => candidate.CommentId == commentId)) open.Add(reference);
        }

        public void RegisterRun(string runId)
        {
            // A run inside overlapping comment ranges is recorded under every one of them.
            foreach (var reference in open) reference.RunIds.Add(runId);
        }

        public void End(string commentId)
        {
            // Ending an id that was never started does nothing.
            open.RemoveAll(reference => reference.CommentId == commentId);
        }

        public IEnumerable<CommentReference> ToProto() => references;
    }

    /// <summary>
    /// Turns tracked insertions and deletions (w:ins / w:del) into review marks keyed by
    /// their w:id; the returned id is attached to the runs inside the change.
    /// </summary>
    private sealed class ReviewMarkCollector
    {
        private readonly List<ReviewMark> marks = new();

        public string RegisterInsertion(InsertedRun inserted) => Register(inserted, ReviewMarkType.Insertion);

        public string RegisterDeletion(DeletedRun deleted) => Register(deleted, ReviewMarkType.Deletion);

        private string Register(RunTrackChangeType change, ReviewMarkType type)
        {
            var id = change.Id?.Value;
            // A change without w:id produces no mark, and its runs get no mark id.
            if (string.IsNullOrEmpty(id)) return null;
            // A repeated w:id keeps the first author and date.
            if (marks.Any(mark => mark.Id == id)) return id;

            var reviewMark = new ReviewMark { Id = id, Type = type };
            if (change.Author?.Value != null) reviewMark.Author = change.Author.Value;
            // The "o" format writes a round-trip ISO 8601 timestamp.
            if (change.Date?.Value != null) reviewMark.CreatedAt = change.Date.Value.ToString("o");
            marks.Add(reviewMark);
            return id;
        }

        public IEnumerable<ReviewMark> ToProto() => marks;
    }
}
