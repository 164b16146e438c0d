using System.Collections.Generic;
using System;
using System.Linq;
using Bradavel.Coworker.Pptx;
using Bradavel.Coworker.Docx;

/// <summary>
/// Runtime side data a per-<see cref="Run"/> DOCX emit handler needs to resolve
/// footnote / endnote / comment / review-mark markers without re-scanning the
/// document on every paragraph. Built once per DOCX emit call rather than threading
/// individual parameters through every signature.
/// </summary>
sealed class ExportDocxTextContext
{
    private readonly DocumentFormat.OpenXml.Packaging.MainDocumentPart _mainPart;

    /// <summary>
    /// Constructs a context from a main document part and the per-run marker maps.
    /// </summary>
    /// <param name="mainPart">The Wordprocessing main document part.</param>
    /// <param name="runFootnoteMap">Maps <see cref="Run.Id"/> to the ordered
    /// <c>Note.Id</c> list of footnotes on that run.</param>
    /// <param name="runEndnoteMap">Maps <see cref="Run.Id"/> to the ordered
    /// <c>Note.Id</c> list of endnotes on that run.</param>
    internal ExportDocxTextContext(
        DocumentFormat.OpenXml.Packaging.MainDocumentPart mainPart,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runFootnoteMap,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runEndnoteMap,
        ExportDocxHyperlinks hyperlinkHelper,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runCommentMap,
        IReadOnlyDictionary<string, int> commentIdLookup,
        IReadOnlyDictionary<string, IReadOnlyList<string>> runReviewMap,
        IReadOnlyDictionary<string, ReviewMark> reviewMarkLookup,
        IReadOnlyDictionary<string, ParagraphNumbering> paragraphNumberingLookup,
        IReadOnlyDictionary<string, string> bulletNumberingByCharacter,
        ExportDocxFontResolver fontResolver = null,
        bool emitCommentReferences = true,
        bool emitReviewMarks = true)
    {
        // Only the main part and hyperlink helper are required; every other lookup falls back to
        // an empty ordinal map, so a null argument means "nothing of that kind" instead of an
        // error. A caller-supplied map keeps its own key comparer; only the fallbacks are ordinal.
        _mainPart = mainPart ?? throw new ArgumentNullException(nameof(mainPart));
        RunFootnoteMap = runFootnoteMap ?? new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal);
        RunEndnoteMap = runEndnoteMap ?? new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal);
        HyperlinkHelper = hyperlinkHelper ?? throw new ArgumentNullException(nameof(hyperlinkHelper));
        RunCommentMap = runCommentMap ?? new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal);
        CommentIdLookup = commentIdLookup ?? new Dictionary<string, int>(StringComparer.Ordinal);
        EmitCommentReferences = emitCommentReferences;
        RunReviewMap = runReviewMap ?? new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal);
        ReviewMarkLookup = reviewMarkLookup ?? new Dictionary<string, ReviewMark>(StringComparer.Ordinal);
        ParagraphNumberingLookup = paragraphNumberingLookup ?? new Dictionary<string, ParagraphNumbering>(StringComparer.Ordinal);
        BulletNumberingByCharacter = bulletNumberingByCharacter ?? new Dictionary<string, string>(StringComparer.Ordinal);
        // Falling back to the shared empty resolver lets emit code call FontResolver without a
        // null check.
        FontResolver = fontResolver ?? ExportDocxFontResolver.Empty;
        EmitReviewMarks = emitReviewMarks;
    }

    /// <summary>
    /// Per-<see cref="Run.Id"/> footnote map. Empty dictionary when no run
    /// carries footnote markers, so a missing entry
    /// silently degrades to "no footnotes on this run".
    /// </summary>
    internal IReadOnlyDictionary<string, IReadOnlyList<string>> RunFootnoteMap { get; }

    /// <summary>
    /// Per-<see cref="Run.Id"/> endnote map. Empty dictionary when no run
    /// carries endnote markers.
    /// </summary>
    internal IReadOnlyDictionary<string, IReadOnlyList<string>> RunEndnoteMap { get; }
    internal ExportDocxHyperlinks HyperlinkHelper { get; }

    /// <summary>Per-Run.Id comment anchor map. Empty when no Comment has anchors.</summary>
    internal IReadOnlyDictionary<string, IReadOnlyList<string>> RunCommentMap { get; }

    /// <summary>Comment Id -> integer w:id.</summary>
    internal IReadOnlyDictionary<string, int> CommentIdLookup { get; }

    /// <summary>
    /// True when comment references (<c>w:commentRangeStart</c> /
    /// <c>w:commentRangeEnd</c> / <c>w:commentReference</c>) should be emitted.
    /// </summary>
    internal bool EmitCommentReferences { get; }

    /// <summary>Per-Run.Id review-mark anchor map. Empty when no ReviewMark has anchors.</summary>
    internal IReadOnlyDictionary<string, IReadOnlyList<string>> RunReviewMap { get; }

    /// <summary>ReviewMark.Id -> ReviewMark model lookup.</summary>
    internal IReadOnlyDictionary<string, ReviewMark> ReviewMarkLookup { get; }

    /// <summary>Per-Paragraph.Id explicit DOCX list numbering. Empty when no
    /// Paragraph carries explicit numbering.</summary>
    internal IReadOnlyDictionary<string, ParagraphNumbering> ParagraphNumberingLookup { get; }

    /// <summary>Literal/font bullet character -> fixed shape-bullet numId map.</summary>
    internal IReadOnlyDictionary<string, string> BulletNumberingByCharacter { get; }

    /// <summary>Resolves rFonts slots into typefaces.</summary>
    internal ExportDocxFontResolver FontResolver { get; }

    /// <summary>True when review marks should be emitted.</summary>
    internal bool EmitReviewMarks { get; }

    /// <summary>Looks up the comment ids anchored on the supplied <paramref name="runId"/>.</summary>
    /// <param name="runId">Run id (may be null / empty when the run was synthesised by
    /// a renderer rather than carrying an explicit Id).</param>
    /// <param name="ids">Ordered comment ids on a hit; <see cref="Array.Empty{T}"/> on
    /// a miss so callers can iterate without a null check.</param>
    internal bool TryGetCommentIds(string runId, out IReadOnlyList<string> ids)
    {
        // A run with no id cannot be a key, and Dictionary lookups throw on a null key, so this
        // returns a miss before touching the map.
        if (string.IsNullOrEmpty(runId))
        {
            // Misses hand back the shared empty array instead of null so callers can loop over ids
            // unconditionally.
            ids = System.Array.Empty<string>();
            return false;
        }
        // A key mapped to a null list counts as a miss, so a half-built map cannot leak null to
        // callers.
        if (RunCommentMap.TryGetValue(runId, out IReadOnlyList<string> def) && def != null)
        {
            ids = def;
            return true;
        }
        ids = System.Array.Empty<string>();
        return false;
    }

    /// <summary>Resolves the integer w:id for the supplied comment id string.</summary>
    internal bool TryGetCommentNumericId(string commentId, out int numericId)
    {
        // On a miss numericId is 0, which is also a legal integer id, so callers must check the
        // return value rather than the out value.
        if (string.IsNullOrEmpty(commentId))
        {
            numericId = 0;
            return false;
        }
        return CommentIdLookup.TryGetValue(commentId, out numericId);
    }

    /// <summary>Looks up the ReviewMark ids anchored on the supplied <paramref name="runId"/>.</summary>
    internal bool TryGetReviewMarkIds(string runId, out IReadOnlyList<string> ids)
    {
        if (string.IsNullOrEmpty(runId))
        {
            ids = System.Array.Empty<string>();
            return false;
        }
        if (RunReviewMap.TryGetValue(runId, out IReadOnlyList<string> def) && def != null)
        {
            ids = def;
            return true;
        }
        ids = System.Array.Empty<string>();
        return false;
    }

    /// <summary>Resolves a ReviewMark id to its model.</summary>
    internal bool TryGetReviewMark(string id, out ReviewMark mark)
    {
        // Same empty-id guard as the run lookups; mark is null whenever this returns false.
        if (string.IsNullOrEmpty(id))
        {
            mark = null;
            return false;
        }
        if (ReviewMarkLookup.TryGetValue(id, out ReviewMark def) && def != null)
        {
            mark = def;
            return true;
        }
        mark = null;
        return false;
    }

    /// <summary>Resolves the explicit DOCX list numbering for a Paragraph id.</summary>
    internal bool TryGetParagraphNumbering(string paragraphId, out ParagraphNumbering numbering)
    {
        if (string.IsNullOrEmpty(paragraphId))
        {
            numbering = null;
            return false;
        }
        if (ParagraphNumberingLookup.TryGetValue(paragraphId, out ParagraphNumbering def) && def != null)
        {
            numbering = def;
            return true;
        }
        numbering = null;
        return false;
    }

    /// <summary>Resolves shared display-list numbering from its literal/font bullet.</summary>
    internal bool TryGetBulletNumbering(Paragraph paragraph, out ParagraphNumbering numbering)
    {
        // An empty character means the paragraph has no bullet, so no shared numbering applies.
        string character = ResolveBulletCharacter(paragraph);
        // An empty numId in the map is treated the same as an absent entry.
        if (string.IsNullOrEmpty(character) ||
            !BulletNumberingByCharacter.TryGetValue(character, out string numId) ||
            string.IsNullOrEmpty(numId))
        {
            numbering = null;
            return false;
        }
        // Bullet-derived numbering is always level 0 and is built fresh on each call. A paragraph
        // without an Id gets an empty ParagraphId rather than null.
        numbering = new ParagraphNumbering
        {
            ParagraphId = paragraph.Id ?? string.Empty,
            NumId = numId,
            Level = 0
        };
        return true;
    }

    /// <summary>
    /// The paragraph's own bullet wins over its style's. For example, a paragraph bullet "-" under
    /// a style bullet "*" resolves to "-". If neither is set the result is empty, never null.
    /// </summary>
    private static string ResolveBulletCharacter(Paragraph paragraph)
    {
        if (!string.IsNullOrEmpty(paragraph.BulletCharacter)) return paragraph.BulletCharacter;
        return paragraph.ParagraphStyle?.BulletCharacter ?? string.Empty;
    }
}
