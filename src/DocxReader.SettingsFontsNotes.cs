using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using Document = Bradavel.Coworker.Docx.Document;
using Endnote = DocumentFormat.OpenXml.Wordprocessing.Endnote;
using Footnote = DocumentFormat.OpenXml.Wordprocessing.Footnote;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

public static partial class DocxReader
{
    /// <summary>
    /// Builds settings from both the settings part and the body's background element. The hasValues
    /// flag makes the method return null when no single value was read, so callers can tell "no
    /// settings" from an empty message.
    /// </summary>
    private static DocumentSettings? ExtractDocumentSettings(MainDocumentPart mainPart)
    {
        Settings? settings = mainPart.DocumentSettingsPart?.Settings;
        DocumentBackground? background = mainPart.Document?.DocumentBackground;
        // Either source alone is enough to continue, because the background fill does not depend
        // on the settings part.
        if (settings == null && background == null)
        {
            return null;
        }

        DocumentSettings result = new();
        bool hasValues = false;

        DefaultTabStop? defaultTabStop = settings?.GetFirstChild<DefaultTabStop>();
        // A tab stop element without a val attribute is ignored rather than stored as zero.
        if (defaultTabStop?.Val?.Value is not null)
        {
            result.DefaultTabStop = defaultTabStop!.Val!.Value;
            hasValues = true;
        }

        MirrorMargins? mirrorMargins = settings?.GetFirstChild<MirrorMargins>();
        if (mirrorMargins != null)
        {
            // An on/off element written without val means on, so a bare mirrorMargins element
            // yields true; only an explicit val can make it false.
            result.MirrorMargins = mirrorMargins.Val?.Value ?? true;
            hasValues = true;
        }

        AutoHyphenation? autoHyphenation = settings?.GetFirstChild<AutoHyphenation>();
        if (autoHyphenation != null)
        {
            result.AutoHyphenation = autoHyphenation.Val?.Value ?? true;
            hasValues = true;
        }

        DisplayBackgroundShape? displayBackgroundShape = settings?.GetFirstChild<DisplayBackgroundShape>();
        if (displayBackgroundShape != null)
        {
            result.DisplayBackgroundShape = displayBackgroundShape.Val?.Value ?? true;
            hasValues = true;
        }

        // A null settings part flows through as a null element, which the note extractor turns
        // into null via its early return.
        NoteProperties? footnoteProperties = ExtractFootnoteProperties(settings?.GetFirstChild<FootnoteDocumentWideProperties>());
        if (footnoteProperties != null)
        {
            result.FootnoteProperties = footnoteProperties;
            hasValues = true;
        }

        NoteProperties? endnoteProperties = ExtractEndnoteProperties(settings?.GetFirstChild<EndnoteDocumentWideProperties>());
        if (endnoteProperties != null)
        {
            result.EndnoteProperties = endnoteProperties;
            hasValues = true;
        }

        Bradavel.Coworker.Pptx.Fill? backgroundFill = ExtractDocumentBackgroundFill(background);
        if (backgroundFill != null)
        {
            result.BackgroundFill = backgroundFill;
            hasValues = true;
        }

        return hasValues ? result : null;
    }

    /// <summary>
    /// Resolves the background's theme color, hex color, tint and shade through
    /// WordThemeOrHexColorToProtoColor and wraps the result as a solid fill. It returns null when
    /// no color can be resolved, so an empty background element adds nothing.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Fill? ExtractDocumentBackgroundFill(DocumentBackground? background)
    {
        if (background == null)
        {
            return null;
        }

        Bradavel.Coworker.Pptx.Color? color = WordThemeOrHexColorToProtoColor(
            background.ThemeColor,
            background.Color?.Value,
            background.ThemeTint?.Value,
            background.ThemeShade?.Value);
        return color == null
            ? null
            : new Bradavel.Coworker.Pptx.Fill
            {
                Type = Bradavel.Coworker.Pptx.FillType.Solid,
                Color = color,
            };
    }

    /// <summary>
    /// Collects common numbering options plus the ids of the special footnotes listed in settings,
    /// stored as strings (an Id of 0 becomes "0"). It returns null unless at least one option or id
    /// was found.
    /// </summary>
    private static NoteProperties? ExtractFootnoteProperties(FootnoteDocumentWideProperties? properties)
    {
        if (properties == null)
        {
            return null;
        }

        NoteProperties result = ExtractCommonNoteProperties(properties);
        foreach (FootnoteSpecialReference specialReference in properties.Elements<FootnoteSpecialReference>())
        {
            long? id = specialReference.Id?.Value;
            if (id != null)
            {
                result.DefaultNoteIds.Add(id.ToString());
            }
        }

        return HasNoteProperties(result) ? result : null;
    }

    /// <summary>
    /// Endnote twin of ExtractFootnoteProperties, reading the endnote special references instead.
    /// </summary>
    private static NoteProperties? ExtractEndnoteProperties(EndnoteDocumentWideProperties? properties)
    {
        if (properties == null)
        {
            return null;
        }

        NoteProperties result = ExtractCommonNoteProperties(properties);
        foreach (EndnoteSpecialReference specialReference in properties.Elements<EndnoteSpecialReference>())
        {
            long? id = specialReference.Id?.Value;
            if (id != null)
            {
                result.DefaultNoteIds.Add(id.ToString());
            }
        }

        return HasNoteProperties(result) ? result : null;
    }

    /// <summary>
    /// Takes the shared base element type so footnote and endnote settings share one reader. Only
    /// the position child differs, and it is chosen by the runtime type check further down.
    /// </summary>
    private static NoteProperties ExtractCommonNoteProperties(OpenXmlCompositeElement properties)
    {
        NoteProperties result = new();

        // Enum values are stored as their token strings; a missing element or attribute gives a
        // null or empty token and leaves the field unset.
        string? numberFormat = GetOpenXmlEnumToken(properties.GetFirstChild<NumberingFormat>()?.Val);
        if (!string.IsNullOrEmpty(numberFormat))
        {
            result.NumberingFormat = numberFormat;
        }

        NumberingStart? numberingStart = properties.GetFirstChild<NumberingStart>();
        if (numberingStart?.Val?.Value is not null)
        {
            // Assigned only when a val is present, so HasNumberingStart in HasNoteProperties
            // reflects an explicitly written start.
            result.NumberingStart = numberingStart!.Val!.Value;
        }

        string? numberingRestart = GetOpenXmlEnumToken(properties.GetFirstChild<NumberingRestart>()?.Val);
        if (!string.IsNullOrEmpty(numberingRestart))
        {
            result.NumberingRestart = numberingRestart;
        }

        // Footnotes and endnotes use different position element types, so each branch looks up its
        // own; any other element type gets no position.
        if (properties is FootnoteDocumentWideProperties footnoteProperties)
        {
            string? position = GetOpenXmlEnumToken(footnoteProperties.GetFirstChild<FootnotePosition>()?.Val);
            if (!string.IsNullOrEmpty(position))
            {
                result.Position = position;
            }
        }
        else if (properties is EndnoteDocumentWideProperties endnoteProperties)
        {
            string? position = GetOpenXmlEnumToken(endnoteProperties.GetFirstChild<EndnotePosition>()?.Val);
            if (!string.IsNullOrEmpty(position))
            {
                result.Position = position;
            }
        }

        return result;
    }

    /// <summary>
    /// One populated field is enough for the properties to be kept.
    /// </summary>
    private static bool HasNoteProperties(NoteProperties noteProperties)
    {
        return !string.IsNullOrEmpty(noteProperties.NumberingFormat) ||
               noteProperties.DefaultNoteIds.Count > 0 ||
               noteProperties.HasNumberingStart ||
               !string.IsNullOrEmpty(noteProperties.NumberingRestart) ||
               !string.IsNullOrEmpty(noteProperties.Position);
    }

    /// <summary>
    /// Word and presentation packages share the DrawingML theme format, so the presentation
    /// reader's theme extraction is reused on the Word theme part.
    /// </summary>
    private static Theme? ExtractDocumentTheme(MainDocumentPart mainPart)
    {
        return PptxReader.ExtractTheme(mainPart.ThemePart);
    }

    /// <summary>
    /// Maps a run's theme font token to a concrete typeface from the theme's font scheme. For
    /// example, "minorHAnsi" resolves to MinorFont.LatinTypeface, because both ascii and hAnsi
    /// tokens use the Latin slot. Unknown tokens, a missing theme or an empty typeface all give
    /// null.
    /// </summary>
    private static string? ResolveThemeTypeface(Theme? theme, EnumValue<ThemeFontValues>? fontType)
    {
        string? themeFontToken = GetOpenXmlEnumToken(fontType);
        if (string.IsNullOrEmpty(themeFontToken))
        {
            return null;
        }

        ThemeFontScheme? fontScheme = theme?.FontScheme;
        string? resolved = themeFontToken switch
        {
            "majorAscii" or "majorHAnsi" => fontScheme?.MajorFont?.LatinTypeface,
            "minorAscii" or "minorHAnsi" => fontScheme?.MinorFont?.LatinTypeface,
            "majorEastAsia" => fontScheme?.MajorFont?.EastAsianTypeface,
            "minorEastAsia" => fontScheme?.MinorFont?.EastAsianTypeface,
            "majorBidi" => fontScheme?.MajorFont?.ComplexScriptTypeface,
            "minorBidi" => fontScheme?.MinorFont?.ComplexScriptTypeface,
            _ => null,
        };

        return string.IsNullOrEmpty(resolved) ? null : resolved;
    }

    /// <summary>
    /// Returns an empty sequence when the font table is absent. Otherwise each font entry is kept
    /// if it has a name, alt name, family or at least one embedded variant.
    /// </summary>
    private static IEnumerable<Bradavel.Coworker.Docx.FontDefinition> ExtractFonts(MainDocumentPart mainPart)
    {
        FontTablePart? fontTablePart = mainPart.FontTablePart;
        Fonts? fonts = fontTablePart?.Fonts;
        if (fontTablePart is null || fonts is null)
        {
            return Array.Empty<Bradavel.Coworker.Docx.FontDefinition>();
        }

        List<Bradavel.Coworker.Docx.FontDefinition> result = new();
        foreach (Font font in fonts.Elements<Font>())
        {
            // A missing name becomes an empty string and does not by itself count as a value.
            string name = font.Name?.Value ?? string.Empty;
            Bradavel.Coworker.Docx.FontDefinition fontDefinition = new()
            {
                Name = name,
            };

            bool hasValues = !string.IsNullOrEmpty(name);
            if (!string.IsNullOrEmpty(font.AltName?.Val?.Value))
            {
                fontDefinition.AltName = font.AltName!.Val!.Value!;
                hasValues = true;
            }

            string? family = GetOpenXmlEnumToken(font.FontFamily?.Val);
            if (!string.IsNullOrEmpty(family))
            {
                fontDefinition.Family = family;
                hasValues = true;
            }

            // Each of the four style variants is optional; AppendEmbeddedFont does nothing when
            // its element is absent.
            AppendEmbeddedFont(
                fontDefinition,
                fontTablePart,
                font.GetFirstChild<EmbedRegularFont>(),
                Bradavel.Coworker.Docx.EmbeddedFontType.Regular);
            AppendEmbeddedFont(
                fontDefinition,
                fontTablePart,
                font.GetFirstChild<EmbedBoldFont>(),
                Bradavel.Coworker.Docx.EmbeddedFontType.Bold);
            AppendEmbeddedFont(
                fontDefinition,
                fontTablePart,
                font.GetFirstChild<EmbedItalicFont>(),
                Bradavel.Coworker.Docx.EmbeddedFontType.Italic);
            AppendEmbeddedFont(
                fontDefinition,
                fontTablePart,
                font.GetFirstChild<EmbedBoldItalicFont>(),
                Bradavel.Coworker.Docx.EmbeddedFontType.BoldItalic);

            // Embedded fonts count as content even when the entry has no name, alt name or family.
            if (hasValues || fontDefinition.EmbeddedFonts.Count > 0)
            {
                result.Add(fontDefinition);
            }
        }

        return result;
    }

    /// <summary>
    /// Turns one embedded-font relationship element into an EmbeddedFont on the definition. An
    /// absent element is a no-op, but an element with no r:id, or one that does not resolve to a
    /// font part, throws instead of being dropped.
    /// </summary>
    private static void AppendEmbeddedFont(
        Bradavel.Coworker.Docx.FontDefinition fontDefinition,
        FontTablePart fontTablePart,
        FontRelationshipType? relationship,
        Bradavel.Coworker.Docx.EmbeddedFontType fontType)
    {
        if (relationship is null)
        {
            return;
        }

        string? relationshipId = relationship.Id?.Value;
        if (string.IsNullOrEmpty(relationshipId))
        {
            throw new InvalidOperationException("Embedded font relationship is missing r:id.");
        }

        // A relationship that resolves to any part type other than FontPart is treated as missing.
        if (fontTablePart.GetPartById(relationshipId) is not FontPart fontPart)
        {
            throw new InvalidOperationException($"Missing font part for relationship '{relationshipId}'.");
        }

        string contentType = fontPart.ContentType ?? string.Empty;
        // The key is passed unchanged; ReadFontPartData decides whether it is needed from the
        // part's content type.
        byte[] data = ReadFontPartData(fontPart, relationship.FontKey?.Value);
        Bradavel.Coworker.Docx.EmbeddedFont embeddedFont = new()
        {
            RelationshipId = relationshipId,
            Type = fontType,
            ContentType = contentType,
            Data = Google.Protobuf.ByteString.CopyFrom(data),
        };

        if (!string.IsNullOrEmpty(relationship.FontKey?.Value))
        {
            embeddedFont.Key = relationship.FontKey!.Value!;
        }

        // Subsetted is set only when the attribute is written, so its absence stays
        // distinguishable from false.
        if (relationship.Subsetted != null)
        {
            embeddedFont.Subsetted = relationship.Subsetted.Value;
        }

        fontDefinition.EmbeddedFonts.Add(embeddedFont);
    }

    private static byte[] ReadFontPartData(FontPart fontPart, string? fontKey)
    {
        using Stream stream = fontPart.GetStream(FileMode.Open, FileAccess.Read);
        using MemoryStream memoryStream = new();
        stream.CopyTo(memoryStream);
        byte[] data = memoryStream.ToArray();

        if (string.Equals(fontPart.ContentType, FontPartType.FontOdttf.ContentType, StringComparison.OrdinalIgnoreCase))
        {
            if (string.IsNullOrWhiteSpace(fontKey))
            {
                throw new InvalidOperationException("Obfuscated DOCX font part is missing a fontKey.");
            }

            return DocxEmbeddedFontUtils.TransformObfuscatedFontData(data, fontKey);
        }

        return data;
    }

    /// <summary>
    /// Does nothing when the package has no footnotes part, leaving document.Footnotes unchanged.
    /// </summary>
    private static void ExtractFootnotes(
        WordprocessingDocument wordProcessingDocument,
        Document document,
        IDictionary<string, List<string>> footnoteReferenceRunIdsByFootnoteId,
        ReviewMarkCollector reviewMarks)
    {
        FootnotesPart? footnotesPart = wordProcessingDocument.MainDocumentPart?.FootnotesPart;
        Footnotes? footnotes = footnotesPart?.Footnotes;
        if (footnotesPart is null || footnotes is null)
        {
            return;
        }

        // Supplies footnote-specific creation and add callbacks so the generic routine can fill
        // the footnote model without knowing its type.
        ExtractNotes(
            document.Footnotes,
            footnotesPart,
            footnotes.Elements<Footnote>(),
            footnoteReferenceRunIdsByFootnoteId,
            reviewMarks,
            IsSkippableFootnote,
            id => new Bradavel.Coworker.Docx.Footnote { Id = id },
            (footnote, paragraph) => footnote.Paragraphs.Add(paragraph),
            (footnote, runIds) => footnote.ReferenceRunIds.AddRange(runIds));
    }

    /// <summary>
    /// Endnote counterpart of ExtractFootnotes, with the same early return when no endnotes part
    /// exists.
    /// </summary>
    private static void ExtractEndnotes(
        WordprocessingDocument wordProcessingDocument,
        Document document,
        IDictionary<string, List<string>> endnoteReferenceRunIdsByEndnoteId,
        ReviewMarkCollector reviewMarks)
    {
        EndnotesPart? endnotesPart = wordProcessingDocument.MainDocumentPart?.EndnotesPart;
        Endnotes? endnotes = endnotesPart?.Endnotes;
        if (endnotesPart is null || endnotes is null)
        {
            return;
        }

        ExtractNotes(
            document.Endnotes,
            endnotesPart,
            endnotes.Elements<Endnote>(),
            endnoteReferenceRunIdsByEndnoteId,
            reviewMarks,
            IsSkippableEndnote,
            id => new Bradavel.Coworker.Docx.Endnote { Id = id },
            (endnote, paragraph) => endnote.Paragraphs.Add(paragraph),
            (endnote, runIds) => endnote.ReferenceRunIds.AddRange(runIds));
    }

    /// <summary>
    /// Converts each Word note into a model note. The hyperlink map is built from the notes part
    /// itself, because note hyperlinks point at relationships owned by that part, not by the main
    /// document.
    /// </summary>
    private static void ExtractNotes<TNote, TWordNote>(
        Google.Protobuf.Collections.RepeatedField<TNote> destination,
        OpenXmlPart notePart,
        IEnumerable<TWordNote> wordNotes,
        IDictionary<string, List<string>> referenceRunIdsByNoteId,
        ReviewMarkCollector reviewMarks,
        Func<TWordNote, bool> shouldSkipNote,
        Func<string, TNote> createNote,
        Action<TNote, Bradavel.Coworker.Pptx.Paragraph> addParagraph,
        Action<TNote, IEnumerable<string>> addReferenceRunIds)
        where TNote : class
        where TWordNote : FootnoteEndnoteType
    {
        Dictionary<string, HyperlinkRelationship> hyperlinkRelationships = BuildHyperlinkRelationshipMap(notePart);

        foreach (TWordNote wordNote in wordNotes)
        {
            // Separator and continuation notes carry layout marks, not note text, so they never
            // reach the destination.
            if (shouldSkipNote(wordNote))
            {
                continue;
            }

            // The numeric id becomes the model id and the lookup key; for example, Id 3 gives "3".
            // A missing id gives an empty string.
            string noteId = wordNote.Id?.Value.ToString() ?? string.Empty;
            TNote note = createNote(noteId);

            foreach (Paragraph paragraph in wordNote.Elements<Paragraph>())
            {
                // The note part and its hyperlink map are the context for the conversion; every
                // optional argument after the review-mark collector is passed as null.
                Bradavel.Coworker.Pptx.Paragraph? extractedParagraph = ExtractParagraph(
                    paragraph,
                    notePart,
                    hyperlinkRelationships,
                    referenceRunIdsByNoteId,
                    null,
                    null,
                    null,
                    reviewMarks,
                    null,
                    null,
                    null,
                    null,
                    null);
                if (extractedParagraph is not null)
                {
                    addParagraph(note, extractedParagraph);
                }
            }

            // Reference run ids are looked up by the same string id, so a note referenced from two
            // runs gets both ids.
            if (referenceRunIdsByNoteId.TryGetValue(noteId, out List<string>? referenceRunIds))
            {
                addReferenceRunIds(note, referenceRunIds);
            }

            // A note with no converted paragraphs and no references is dropped.
            if (HasNoteContent(note))
            {
                destination.Add(note);
            }
        }
    }

    /// <summary>
    /// Takes object because TNote is only constrained to class; any type other than the two note
    /// models counts as empty.
    /// </summary>
    private static bool HasNoteContent(object note)
    {
        return note switch
        {
            Bradavel.Coworker.Docx.Footnote footnote => footnote.Paragraphs.Count > 0 || footnote.ReferenceRunIds.Count > 0,
            Bradavel.Coworker.Docx.Endnote endnote => endnote.Paragraphs.Count > 0 || endnote.ReferenceRunIds.Count > 0,
            _ => false,
        };
    }

    /// <summary>
    /// Separator, continuation separator and continuation notice are the layout note types that are
    /// skipped.
    /// </summary>
    private static bool IsSkippableFootnote(Footnote footnote)
    {
        FootnoteEndnoteValues? type = footnote.Type?.Value;
        return type == FootnoteEndnoteValues.ContinuationSeparator ||
               type == FootnoteEndnoteValues.Separator ||
               type == FootnoteEndnoteValues.ContinuationNotice;
    }

    private static bool IsSkippableEndnote(Endnote endnote)
    {
        FootnoteEndnoteValues? type = endnote.Type?.Value;
        return type == FootnoteEndnoteValues.ContinuationSeparator ||
               type == FootnoteEndnoteValues.Separator ||
               type == FootnoteEndnoteValues.ContinuationNotice;
    }

    /// <summary>
    /// Relationships with an empty id are excluded. Two relationships sharing an id would make
    /// ToDictionary throw.
    /// </summary>
    private static Dictionary<string, HyperlinkRelationship> BuildHyperlinkRelationshipMap(OpenXmlPart? notePart)
    {
        return notePart?.HyperlinkRelationships
                   .Where(rel => !string.IsNullOrEmpty(rel.Id))
                   .ToDictionary(rel => rel.Id!, rel => rel)
               ?? new Dictionary<string, HyperlinkRelationship>();
    }

    /// <summary>
    /// Prefers the relationship target when the r:id is found in the map; otherwise it falls back
    /// to the in-document anchor. For example, an anchor "Section1" becomes the internal link
    /// "#Section1". It returns null when neither is present.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Hyperlink? ResolveHyperlink(
        DocumentFormat.OpenXml.Wordprocessing.Hyperlink hyperlink,
        IDictionary<string, HyperlinkRelationship> hyperlinkRelationships)
    {
        string? relationshipId = hyperlink.Id?.Value;
        if (relationshipId != null &&
            hyperlinkRelationships.TryGetValue(relationshipId, out HyperlinkRelationship? relationship))
        {
            return new Bradavel.Coworker.Pptx.Hyperlink
            {
                Uri = relationship.Uri?.ToString() ?? string.Empty,
                IsExternal = relationship.IsExternal,
            };
        }

        if (!string.IsNullOrEmpty(hyperlink.Anchor?.Value))
        {
            return new Bradavel.Coworker.Pptx.Hyperlink
            {
                Uri = "#" + hyperlink.Anchor!.Value!,
                IsExternal = false,
            };
        }

        return null;
    }
}
