using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PptxModel = Bradavel.Coworker.Pptx;
using DocxModel = Bradavel.Coworker.Docx;

/// <summary>
/// Helpers that connect text runs to their review marks and enable
/// tracked revisions when a document is exported to Word.
/// </summary>
internal static class ExportDocxReviewMarks
{
    /// <summary>
    /// Walks every body element, footnote, endnote, and comment block
    /// and records which run ids attached to which review-mark ids.
    /// </summary>
    internal static IReadOnlyDictionary<string, IReadOnlyList<string>> BuildRunToReviewMap(
        DocxModel.Document document)
    {
        var map = new Dictionary<string, List<string>>(System.StringComparer.Ordinal);
        foreach (var element in document.Elements)
            AddParagraphRunMarks(element?.Paragraphs, map);
        foreach (var note in document.Footnotes)
            AddParagraphRunMarks(note?.Paragraphs, map);
        foreach (var note in document.Endnotes)
            AddParagraphRunMarks(note?.Paragraphs, map);
        foreach (var comment in document.Comments)
            AddParagraphRunMarks(comment?.Paragraphs, map);
        // Wraps each list read-only so callers cannot change the collected marks. The ordinal
        // comparer is kept for lookups.
        return map.ToDictionary(
            kvp => kvp.Key,
            kvp => (IReadOnlyList<string>)new System.Collections.ObjectModel.ReadOnlyCollection<string>(kvp.Value),
            System.StringComparer.Ordinal);
    }

    private static void AddParagraphRunMarks(
        IEnumerable<PptxModel.Paragraph>? paragraphs,
        Dictionary<string, List<string>> map)
    {
        if (paragraphs is null) return;
        foreach (var paragraph in paragraphs)
        {
            if (paragraph?.Runs is null) continue;
            foreach (var run in paragraph.Runs)
            {
                if (run?.ReviewMarkIds is not { Count: > 0 } ids) continue;
                var runId = run.Id;
                if (string.IsNullOrEmpty(runId)) continue;
                // Runs sharing an id across body, notes and comments merge into one list. A run
                // whose mark ids are all null or empty still gets a key with an empty list.
                if (!map.TryGetValue(runId, out var list))
                {
                    list = new List<string>();
                    map[runId] = list;
                }
                foreach (var mark in ids)
                {
                    if (string.IsNullOrEmpty(mark)) continue;
                    // Deduplicates per run while keeping first-seen order, so a mark listed twice
                    // on one run, or on the same run id found in several blocks, appears once.
                    if (!list.Contains(mark)) list.Add(mark);
                }
            }
        }
    }

    /// <summary>
    /// Builds a case-sensitive map of <c>ReviewMark.Id</c> →
    /// <c>ReviewMark</c>, skipping null marks and marks without an id.
    /// </summary>
    internal static IReadOnlyDictionary<string, PptxModel.ReviewMark> BuildReviewMarkLookup(
        IEnumerable<PptxModel.ReviewMark>? marks)
    {
        // A null input yields an empty lookup, never null.
        if (marks is null)
            return new Dictionary<string, PptxModel.ReviewMark>(System.StringComparer.Ordinal);
        var map = new Dictionary<string, PptxModel.ReviewMark>(System.StringComparer.Ordinal);
        foreach (var mark in marks)
        {
            if (mark is null) continue;
            if (string.IsNullOrEmpty(mark.Id)) continue;
            // On duplicate ids the later mark overwrites the earlier one.
            map[mark.Id] = mark;
        }
        return map;
    }

    /// <summary>
    /// Adds the <c>&lt;w:trackChanges/&gt;</c> flag to
    /// <c>word/settings.xml</c> when the document carries review marks,
    /// creating the settings part on demand. Documents without review
    /// marks are left untouched.
    /// </summary>
    internal static void EnsureTrackRevisions(MainDocumentPart mainDocumentPart, DocxModel.Document document)
    {
        if (mainDocumentPart is null) return;
        if (document.ReviewMarks is null || document.ReviewMarks.Count == 0) return;
        // The settings part is created only when review marks exist.
        var settingsPart = mainDocumentPart.DocumentSettingsPart
                           ?? mainDocumentPart.AddNewPart<DocumentSettingsPart>();
        if (settingsPart.Settings is null)
            settingsPart.Settings = new Settings();
        // Checked first so repeated exports never append a second trackRevisions element.
        if (!settingsPart.Settings.Elements<TrackRevisions>().Any())
            settingsPart.Settings.AppendChild(new TrackRevisions());
        settingsPart.Settings.Save();
    }
}
