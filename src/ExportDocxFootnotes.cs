/*
 * Builds run-id-to-note-id lookups and writes footnotes and endnotes into a Word package. The
 * footnote and endnote entry points differ only in their types, so both delegate to WriteNotes
 * through selector and factory lambdas. WriteNotes reuses the first existing notes part or adds
 * one. It deletes the part when no note qualifies; otherwise it replaces the part's whole root and
 * saves it. Paragraphs are converted by ExportDocxText.BuildParagraph, using a context that
 * carries the hyperlinks, note map, review marks and fonts, with empty maps for everything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal static class ExportDocxFootnotes {
    internal static IReadOnlyDictionary<string, IReadOnlyList<string>> BuildRunToFootnoteMap(
        IEnumerable<Bradavel.Coworker.Docx.Footnote> footnotes) {
        // A null footnote maps to an empty id, so BuildRunToNoteMap skips it.
        return BuildRunToNoteMap(footnotes, footnote => footnote?.Id ?? string.Empty, footnote => footnote?.ReferenceRunIds ?? Enumerable.Empty<string>());
    }

    internal static IReadOnlyDictionary<string, IReadOnlyList<string>> BuildRunToEndnoteMap(
        IEnumerable<Bradavel.Coworker.Docx.Endnote> endnotes) {
        return BuildRunToNoteMap(endnotes, endnote => endnote?.Id ?? string.Empty, endnote => endnote?.ReferenceRunIds ?? Enumerable.Empty<string>());
    }

    internal static void WriteFootnotes(
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument document,
        IEnumerable<Bradavel.Coworker.Docx.Footnote> footnotes,
        ExportDocxHyperlinks hyperlinks,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runToFootnoteMap,
        IReadOnlyDictionary<string, Bradavel.Coworker.Pptx.ReviewMark> reviewMarksById,
        ExportDocxFontResolver fonts = null) {
        // With no main part or a null collection, nothing is created or deleted and any existing
        // footnotes part stays as it was.
        if (document?.MainDocumentPart == null || footnotes == null) {
            return;
        }

        WriteNotes<
            DocumentFormat.OpenXml.Packaging.FootnotesPart,
            DocumentFormat.OpenXml.Wordprocessing.Footnotes,
            Bradavel.Coworker.Docx.Footnote,
            DocumentFormat.OpenXml.Wordprocessing.Footnote>(
            document.MainDocumentPart,
            document.MainDocumentPart.GetPartsOfType<DocumentFormat.OpenXml.Packaging.FootnotesPart>().FirstOrDefault() ??
                document.MainDocumentPart.AddNewPart<DocumentFormat.OpenXml.Packaging.FootnotesPart>(),
            footnotes,
            hyperlinks,
            runToFootnoteMap,
            reviewMarksById,
            fonts,
            note => note != null && !string.IsNullOrEmpty(note.Id),
            note => note.Id,
            note => note.Paragraphs,
            id => new DocumentFormat.OpenXml.Wordprocessing.Footnote {
                Id = id
            },
            (part, root) => {
                // The new root fully replaces any content the reused part held before.
                part.Footnotes = root;
                part.Footnotes.Save();
            });
    }

    internal static void WriteEndnotes(
        DocumentFormat.OpenXml.Packaging.WordprocessingDocument document,
        IEnumerable<Bradavel.Coworker.Docx.Endnote> endnotes,
        ExportDocxHyperlinks hyperlinks,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runToEndnoteMap,
        IReadOnlyDictionary<string, Bradavel.Coworker.Pptx.ReviewMark> reviewMarksById,
        ExportDocxFontResolver fonts = null) {
        // With no main part or a null collection, nothing is created or deleted and any existing
        // endnotes part stays as it was.
        if (document?.MainDocumentPart == null || endnotes == null) {
            return;
        }

        WriteNotes<
            DocumentFormat.OpenXml.Packaging.EndnotesPart,
            DocumentFormat.OpenXml.Wordprocessing.Endnotes,
            Bradavel.Coworker.Docx.Endnote,
            DocumentFormat.OpenXml.Wordprocessing.Endnote>(
            document.MainDocumentPart,
            document.MainDocumentPart.GetPartsOfType<DocumentFormat.OpenXml.Packaging.EndnotesPart>().FirstOrDefault() ??
                document.MainDocumentPart.AddNewPart<DocumentFormat.OpenXml.Packaging.EndnotesPart>(),
            endnotes,
            hyperlinks,
            runToEndnoteMap,
            reviewMarksById,
            fonts,
            note => note != null && !string.IsNullOrEmpty(note.Id),
            note => note.Id,
            note => note.Paragraphs,
            id => new DocumentFormat.OpenXml.Wordprocessing.Endnote {
                Id = id
            },
            (part, root) => {
                part.Endnotes = root;
                part.Endnotes.Save();
            });
    }


    /// <summary>
    /// Several notes can reference one run, and ids are kept in input order. For example, note "1"
    /// with runs ["r1","r2"] and note "2" with ["r1"] give r1 → ["1","2"] and r2 → ["1"]. Repeated
    /// references are not removed.
    /// </summary>
    private static IReadOnlyDictionary<string, IReadOnlyList<string>> BuildRunToNoteMap<TNote>(
        IEnumerable<TNote> notes,
        Func<TNote, string> getId,
        Func<TNote, IEnumerable<string>> getReferenceRunIds) {
        var runToNoteIds = new Dictionary<string, List<string>>(StringComparer.Ordinal);
        if (notes == null) {
            // A null input still returns an empty, non-null map.
            return runToNoteIds.ToDictionary(kvp => kvp.Key, kvp => (IReadOnlyList<string>)kvp.Value);
        }

        foreach (TNote note in notes) {
            string noteId = getId(note);
            if (string.IsNullOrEmpty(noteId)) {
                continue;
            }

            foreach (string runId in getReferenceRunIds(note)) {
                if (string.IsNullOrEmpty(runId)) {
                    continue;
                }
                if (!runToNoteIds.TryGetValue(runId, out List<string> noteIds)) {
                    noteIds = new List<string>();
                    runToNoteIds[runId] = noteIds;
                }
                noteIds.Add(noteId);
            }
        }

        return runToNoteIds.ToDictionary(kvp => kvp.Key, kvp => (IReadOnlyList<string>)kvp.Value);
    }

    private static void WriteNotes<TPart, TRoot, TNote, TWordNote>(
        DocumentFormat.OpenXml.Packaging.MainDocumentPart mainDocumentPart,
        TPart part,
        IEnumerable<TNote> notes,
        ExportDocxHyperlinks hyperlinks,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runToNoteMap,
        IReadOnlyDictionary<string, Bradavel.Coworker.Pptx.ReviewMark> reviewMarksById,
        ExportDocxFontResolver fonts,
        Func<TNote, bool> shouldInclude,
        Func<TNote, string> getId,
        Func<TNote, IEnumerable<Bradavel.Coworker.Pptx.Paragraph>> getParagraphs,
        Func<int, TWordNote> createWordNote,
        Action<TPart, TRoot> savePart)
        where TPart : DocumentFormat.OpenXml.Packaging.OpenXmlPart
        where TRoot : DocumentFormat.OpenXml.OpenXmlCompositeElement, new()
        where TWordNote : DocumentFormat.OpenXml.OpenXmlCompositeElement {
        // Notes are filtered before the count check, so a collection holding only null or id-less
        // notes also removes the part.
        List<TNote> normalized = notes.Where(shouldInclude).ToList();
        if (normalized.Count == 0) {
            // The part was fetched or just added by the caller, so deleting it keeps an empty
            // notes part out of the package.
            mainDocumentPart.DeletePart(part);
            return;
        }

        var root = new TRoot();
        // Comment references are turned off and review marks on for note text; the other lookups
        // start empty.
        var context = new ExportDocxTextContext(
            mainDocumentPart,
            new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal),
            new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal),
            hyperlinks,
            new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal),
            new Dictionary<string, int>(StringComparer.Ordinal),
            runToNoteMap,
            reviewMarksById,
            new Dictionary<string, Bradavel.Coworker.Docx.ParagraphNumbering>(StringComparer.Ordinal),
            new Dictionary<string, string>(StringComparer.Ordinal),
            fonts,
            emitCommentReferences: false,
            emitReviewMarks: true);
        foreach (TNote note in normalized) {
            // Word note ids are integers, so a note whose id does not parse, such as "fn1", is
            // skipped.
            if (!int.TryParse(getId(note), out int numericId)) {
                continue;
            }
            TWordNote wordNote = createWordNote(numericId);
            bool hasParagraph = false;
            foreach (Bradavel.Coworker.Pptx.Paragraph paragraph in getParagraphs(note)) {
                DocumentFormat.OpenXml.Wordprocessing.Paragraph wordParagraph = ExportDocxText.BuildParagraph(paragraph, context);
                if (wordParagraph == null) {
                    continue;
                }
                wordNote.Append(wordParagraph);
                hasParagraph = true;
            }
            // A note whose paragraphs all convert to null still gets one paragraph with an empty,
            // space-preserved text run, so it is never written empty.
            if (!hasParagraph) {
                wordNote.Append(
                    new DocumentFormat.OpenXml.Wordprocessing.Paragraph(
                        new DocumentFormat.OpenXml.Wordprocessing.Run(
                            new DocumentFormat.OpenXml.Wordprocessing.Text(string.Empty) {
                                Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve
                            })));
            }
            root.Append(wordNote);
        }

        // Saving happens once, after every note has been appended to the new root.
        savePart(part, root);
    }
}
