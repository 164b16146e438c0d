/*
 * Converts the model's comments into a Word comments part. BuildRunToCommentMap inverts comment
 * references into a lookup from run to comments, and BuildCommentIdMap gives each source comment
 * id a distinct integer Word id. WriteComments then uses that id map to emit one Word comment per
 * mapped source comment. The id map must be built first, because WriteComments skips any comment
 * whose id has no entry in it.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using Comment = Bradavel.Coworker.Docx.Comment;
using CommentReference = Bradavel.Coworker.Docx.CommentReference;
using WpComment = DocumentFormat.OpenXml.Wordprocessing.Comment;
using WpParagraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using WpRun = DocumentFormat.OpenXml.Wordprocessing.Run;
using WpText = DocumentFormat.OpenXml.Wordprocessing.Text;
using ReviewMark = Bradavel.Coworker.Pptx.ReviewMark;

internal static class ExportDocxComments
{
    /// <summary>
    /// Inverts references into a map from run id to comment ids, keeping the order in which
    /// references arrive. A run named by references "c1" and then "c2" maps to ["c1","c2"], and a
    /// reference that names the same run twice adds its id twice. References without a comment id
    /// are dropped, as are empty run ids, and a null sequence gives an empty map.
    /// </summary>
    internal static IReadOnlyDictionary<string, IReadOnlyList<string>> BuildRunToCommentMap(
        IEnumerable<CommentReference> commentReferences)
    {
        Dictionary<string, List<string>> runToComment = new(StringComparer.Ordinal);
        if (commentReferences is null)
        {
            return new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal);
        }

        foreach (CommentReference commentReference in commentReferences)
        {
            if (commentReference is null || string.IsNullOrEmpty(commentReference.CommentId))
            {
                continue;
            }

            foreach (string runId in commentReference.RunIds)
            {
                if (string.IsNullOrEmpty(runId))
                {
                    continue;
                }

                if (!runToComment.TryGetValue(runId, out List<string>? commentIds))
                {
                    commentIds = new List<string>();
                    runToComment[runId] = commentIds;
                }

                commentIds.Add(commentReference.CommentId);
            }
        }

        return runToComment.ToDictionary(
            kvp => kvp.Key,
            kvp => (IReadOnlyList<string>)kvp.Value);
    }

    /// <summary>
    /// Numeric ids are kept when their number is free. Every other id gets the smallest unused
    /// number above the last one assigned, starting at 1. For ids "1", "x", "1", "0": the first "1"
    /// keeps 1, "x" skips the taken 1 and gets 2, the second "1" is skipped as a duplicate key, and
    /// "0" keeps 0.
    /// </summary>
    internal static Dictionary<string, int> BuildCommentIdMap(IEnumerable<Comment> comments)
    {
        Dictionary<string, int> commentIds = new(StringComparer.Ordinal);
        if (comments is null)
        {
            return commentIds;
        }

        HashSet<int> usedIds = new();
        int nextAutoId = 0;
        foreach (Comment comment in comments)
        {
            if (comment is null)
            {
                continue;
            }

            // Null and empty ids share the empty-string key, so only the first of them gets a
            // number.
            string key = comment.Id ?? string.Empty;
            if (commentIds.ContainsKey(key))
            {
                continue;
            }

            // If an earlier auto id already took this number, usedIds.Add fails and the comment
            // falls through to get a fresh auto id instead.
            if (!string.IsNullOrEmpty(comment.Id) && int.TryParse(comment.Id, out int parsedId) && usedIds.Add(parsedId))
            {
                commentIds[key] = parsedId;
                continue;
            }

            do
            {
                nextAutoId++;
            } while (!usedIds.Add(nextAutoId));

            commentIds[key] = nextAutoId;
        }

        return commentIds;
    }

    /// <summary>
    /// A null main part is ignored silently, while the other required arguments throw. A null or
    /// empty comment list leaves the package untouched. An existing comments part is reused, but
    /// its content is replaced wholesale.
    /// </summary>
    internal static void WriteComments(
        DocumentFormat.OpenXml.Packaging.MainDocumentPart main,
        IEnumerable<Comment> comments,
        ExportDocxHyperlinks hyperlinkHelper,
        IReadOnlyDictionary<string, int> commentIdMap,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runReviewMap,
        IReadOnlyDictionary<string, ReviewMark> reviewMarkLookup,
        ExportDocxFontResolver? fontResolver = null)
    {
        if (main is null)
        {
            return;
        }

        if (hyperlinkHelper is null)
        {
            throw new ArgumentNullException(nameof(hyperlinkHelper));
        }

        if (commentIdMap is null)
        {
            throw new ArgumentNullException(nameof(commentIdMap));
        }

        if (runReviewMap is null)
        {
            throw new ArgumentNullException(nameof(runReviewMap));
        }

        if (reviewMarkLookup is null)
        {
            throw new ArgumentNullException(nameof(reviewMarkLookup));
        }

        List<Comment>? mappedComments = comments is not null ? comments.ToList() : null;
        if (mappedComments is null || mappedComments.Count == 0)
        {
            return;
        }

        var commentsPart = main.WordprocessingCommentsPart
            ?? main.AddNewPart<DocumentFormat.OpenXml.Packaging.WordprocessingCommentsPart>();
        var commentsRoot = new Comments();
        // Empty maps fill every lookup except the comment id map and the review maps, and false is
        // passed for emitCommentReferences and emitReviewMarks.
        var paragraphContext = new ExportDocxTextContext(
            main,
            new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal),
            new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal),
            hyperlinkHelper,
            new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal),
            commentIdMap,
            runReviewMap,
            reviewMarkLookup,
            new Dictionary<string, Bradavel.Coworker.Docx.ParagraphNumbering>(StringComparer.Ordinal),
            new Dictionary<string, string>(StringComparer.Ordinal),
            fontResolver,
            emitCommentReferences: false,
            emitReviewMarks: false);

        HashSet<int> writtenIds = new();
        foreach (Comment comment in mappedComments)
        {
            if (comment is null)
            {
                continue;
            }

            string sourceId = comment.Id ?? string.Empty;
            // Comments absent from the id map are dropped without output.
            if (!commentIdMap.TryGetValue(sourceId, out int wordId))
            {
                continue;
            }

            // A repeated Word id, such as a source comment listed twice, gets one more than the
            // largest id in the map or already written. With map values 3 and 7 and comment "a"→3
            // seen twice, the second copy becomes 8.
            if (!writtenIds.Add(wordId))
            {
                wordId = commentIdMap.Values.Concat(writtenIds).Max() + 1;
                writtenIds.Add(wordId);
            }

            var wordComment = new WpComment
            {
                Id = wordId.ToString(System.Globalization.CultureInfo.InvariantCulture)
            };

            if (!string.IsNullOrEmpty(comment.Author))
            {
                wordComment.Author = comment.Author;
            }

            if (!string.IsNullOrEmpty(comment.Initials))
            {
                wordComment.Initials = comment.Initials;
            }

            // A CreatedAt that cannot be parsed leaves the date unset rather than failing.
            // DateTime.TryParse follows the current culture.
            if (!string.IsNullOrEmpty(comment.CreatedAt) && DateTime.TryParse(comment.CreatedAt, out DateTime date))
            {
                wordComment.Date = date;
            }

            foreach (Bradavel.Coworker.Pptx.Paragraph paragraph in comment.Paragraphs)
            {
                WpParagraph? paragraphElement = ExportDocxText.BuildParagraph(paragraph, paragraphContext);
                if (paragraphElement is not null)
                {
                    wordComment.Append(paragraphElement);
                }
            }

            // A comment whose paragraphs all produced nothing still gets one empty paragraph, so
            // every written comment has body content.
            if (!wordComment.ChildElements.Any())
            {
                wordComment.Append(
                    new WpParagraph(new WpRun(new WpText(string.Empty))));
            }

            commentsRoot.Append(wordComment);
        }

        commentsPart.Comments = commentsRoot;
        commentsPart.Comments.Save();
    }
}
