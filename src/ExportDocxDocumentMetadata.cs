/*
 * Writes document-wide DOCX parts from the model. WriteSettings rebuilds the settings part's
 * managed elements and the document background, WriteTheme attaches a theme only when none exists,
 * and WriteFonts replaces the font table and stores each embedded font as its own part. Settings
 * are rebuilt by first removing the managed children and then appending fresh ones, keeping any
 * existing track-revisions element and leaving other settings children in place. Footnote and
 * endnote properties come from parallel helpers that return null when there is nothing to write.
 * Invalid note ids and incomplete embedded font entries throw InvalidOperationException.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentSettings = Bradavel.Coworker.Docx.DocumentSettings;
using EmbeddedFont = Bradavel.Coworker.Docx.EmbeddedFont;
using EmbeddedFontType = Bradavel.Coworker.Docx.EmbeddedFontType;
using FontDefinition = Bradavel.Coworker.Docx.FontDefinition;
using NoteProperties = Bradavel.Coworker.Docx.NoteProperties;
using Theme = Bradavel.Coworker.Pptx.Theme;

/// DOCX settings and theme parts.
internal static class ExportDocxDocumentMetadata
{
    /// <summary>
    /// A null main part returns without changes. A null settings object still clears the managed
    /// elements and the background, then writes only the compatibility setting and any kept
    /// track-revisions element.
    /// </summary>
    internal static void WriteSettings(DocumentFormat.OpenXml.Packaging.MainDocumentPart main, DocumentSettings? settings)
    {
        if (main is null)
        {
            return;
        }

        DocumentFormat.OpenXml.Packaging.DocumentSettingsPart settingsPart =
            main.DocumentSettingsPart ?? main.AddNewPart<DocumentFormat.OpenXml.Packaging.DocumentSettingsPart>();
        settingsPart.Settings ??= new Settings();
        Settings element = settingsPart.Settings;
        // TrackRevisions is captured before removal and appended again later, so it survives the
        // rebuild, placed between mirror margins and the default tab stop.
        TrackRevisions? trackRevisions = element.GetFirstChild<TrackRevisions>();
        // Removing each managed element first keeps it from appearing twice when the part already
        // had one. Everything appended below lands after any unmanaged children that remain.
        element.RemoveAllChildren<TrackRevisions>();
        element.RemoveAllChildren<Compatibility>();
        element.RemoveAllChildren<DefaultTabStop>();
        element.RemoveAllChildren<AutoHyphenation>();
        element.RemoveAllChildren<MirrorMargins>();
        element.RemoveAllChildren<DisplayBackgroundShape>();
        element.RemoveAllChildren<FootnoteDocumentWideProperties>();
        element.RemoveAllChildren<EndnoteDocumentWideProperties>();
        if (main.Document is not null)
        {
            main.Document.RemoveAllChildren<DocumentBackground>();
        }

        if (settings?.HasDisplayBackgroundShape == true)
        {
            element.Append(new DisplayBackgroundShape { Val = settings.DisplayBackgroundShape });
        }

        if (settings?.HasMirrorMargins == true)
        {
            element.Append(new MirrorMargins { Val = settings.MirrorMargins });
        }

        if (trackRevisions is not null)
        {
            element.Append(trackRevisions);
        }

        if (settings?.HasDefaultTabStop == true)
        {
            // The checked cast throws OverflowException for a tab stop outside the short range,
            // such as 40000, rather than wrapping.
            element.Append(new DefaultTabStop { Val = checked((short)settings.DefaultTabStop) });
        }

        if (settings?.HasAutoHyphenation == true)
        {
            element.Append(new AutoHyphenation { Val = settings.AutoHyphenation });
        }

        FootnoteDocumentWideProperties? footnotes = BuildFootnoteProperties(settings?.FootnoteProperties);
        if (footnotes is not null)
        {
            element.Append(footnotes);
        }

        EndnoteDocumentWideProperties? endnotes = BuildEndnoteProperties(settings?.EndnoteProperties);
        if (endnotes is not null)
        {
            element.Append(endnotes);
        }

        // The compatibility setting is written on every call, whatever the settings object holds.
        element.Append(new Compatibility(
            new CompatibilitySetting
            {
                Name = CompatSettingNameValues.CompatibilityMode,
                Uri = "http://schemas.microsoft.com/office/word",
                Val = "15"
            }));

        // The old background was removed above, so afterwards only a background derived from
        // BackgroundFill is present. PrependChild makes it the first child of the document
        // element.
        DocumentBackground? background = ExportDocxColors.ToDocumentBackground(settings?.BackgroundFill);
        if (background is not null && main.Document is not null)
        {
            main.Document.PrependChild(background);
        }

        element.Save();
    }

    internal static void WriteTheme(DocumentFormat.OpenXml.Packaging.MainDocumentPart main, Theme? theme)
    {
        // An existing theme part is kept as it is; a theme is attached only to a document that
        // lacks one.
        if (main is null || theme is null || main.ThemePart is not null)
        {
            return;
        }

        ExportTheme.AttachThemeToDocument(main, theme);
    }

    internal static void WriteFonts(
        DocumentFormat.OpenXml.Packaging.MainDocumentPart main,
        IEnumerable<FontDefinition>? fonts)
    {
        if (main is null || fonts is null)
        {
            return;
        }

        // Null entries and unnamed fonts are dropped. If none remain, any existing font table is
        // left untouched; otherwise it is replaced by the fonts listed here.
        var fontList = fonts.Where(font => font is not null && !string.IsNullOrEmpty(font.Name)).ToList();
        if (fontList.Count == 0)
        {
            return;
        }

        var part = main.FontTablePart ?? main.AddNewPart<DocumentFormat.OpenXml.Packaging.FontTablePart>();
        var fontsElement = new Fonts();
        foreach (FontDefinition font in fontList)
        {
            var fontElement = new Font { Name = font.Name };
            if (!string.IsNullOrEmpty(font.AltName))
            {
                fontElement.AltName = new AltName { Val = font.AltName };
            }

            if (!string.IsNullOrEmpty(font.Family))
            {
                fontElement.FontFamily = new FontFamily { Val = new FontFamilyValues(font.Family) };
            }

            // Each embedded font adds a font part related to the font table part, plus a matching
            // child element on this font.
            foreach (EmbeddedFont embeddedFont in font.EmbeddedFonts)
            {
                AppendEmbeddedFont(part, fontElement, embeddedFont);
            }

            fontsElement.Append(fontElement);
        }

        part.Fonts = fontsElement;
        part.Fonts.Save();
    }

    /// <summary>
    /// Returns null both when no property is set and when the only set property is a list of empty
    /// note ids. Those ids are filtered out below and leave no elements.
    /// </summary>
    private static FootnoteDocumentWideProperties? BuildFootnoteProperties(NoteProperties? noteProperties)
    {
        if (noteProperties is null || !HasNoteProperties(noteProperties))
        {
            return null;
        }

        var elements = new List<OpenXmlElement>();
        if (!string.IsNullOrEmpty(noteProperties.Position))
        {
            elements.Add(new FootnotePosition { Val = new FootnotePositionValues(noteProperties.Position) });
        }

        if (!string.IsNullOrEmpty(noteProperties.NumberingFormat))
        {
            elements.Add(new NumberingFormat { Val = new NumberFormatValues(noteProperties.NumberingFormat) });
        }

        if (noteProperties.HasNumberingStart)
        {
            // The checked cast throws OverflowException for a negative start or one above 65535.
            elements.Add(new NumberingStart { Val = checked((ushort)noteProperties.NumberingStart) });
        }

        if (!string.IsNullOrEmpty(noteProperties.NumberingRestart))
        {
            elements.Add(new NumberingRestart { Val = new RestartNumberValues(noteProperties.NumberingRestart) });
        }

        foreach (string id in noteProperties.DefaultNoteIds.Where(id => !string.IsNullOrEmpty(id)))
        {
            elements.Add(new FootnoteSpecialReference { Id = ParseNoteId(id) });
        }

        return elements.Count > 0 ? new FootnoteDocumentWideProperties(elements) : null;
    }

    /// <summary>
    /// Mirrors BuildFootnoteProperties, using the endnote position and special reference element
    /// types.
    /// </summary>
    private static EndnoteDocumentWideProperties? BuildEndnoteProperties(NoteProperties? noteProperties)
    {
        if (noteProperties is null || !HasNoteProperties(noteProperties))
        {
            return null;
        }

        var elements = new List<OpenXmlElement>();
        if (!string.IsNullOrEmpty(noteProperties.Position))
        {
            elements.Add(new EndnotePosition { Val = new EndnotePositionValues(noteProperties.Position) });
        }

        if (!string.IsNullOrEmpty(noteProperties.NumberingFormat))
        {
            elements.Add(new NumberingFormat { Val = new NumberFormatValues(noteProperties.NumberingFormat) });
        }

        if (noteProperties.HasNumberingStart)
        {
            elements.Add(new NumberingStart { Val = checked((ushort)noteProperties.NumberingStart) });
        }

        if (!string.IsNullOrEmpty(noteProperties.NumberingRestart))
        {
            elements.Add(new NumberingRestart { Val = new RestartNumberValues(noteProperties.NumberingRestart) });
        }

        foreach (string id in noteProperties.DefaultNoteIds.Where(id => !string.IsNullOrEmpty(id)))
        {
            elements.Add(new EndnoteSpecialReference { Id = ParseNoteId(id) });
        }

        return elements.Count > 0 ? new EndnoteDocumentWideProperties(elements) : null;
    }

    private static bool HasNoteProperties(NoteProperties noteProperties)
    {
        return !string.IsNullOrEmpty(noteProperties.NumberingFormat)
            || noteProperties.DefaultNoteIds.Count > 0
            || noteProperties.HasNumberingStart
            || !string.IsNullOrEmpty(noteProperties.NumberingRestart)
            || !string.IsNullOrEmpty(noteProperties.Position);
    }

    /// <summary>
    /// Turns "2" into 2 and throws InvalidOperationException for text such as "x", so one bad id
    /// makes WriteSettings throw before it saves.
    /// </summary>
    private static int ParseNoteId(string id)
    {
        if (!int.TryParse(id, out int noteId))
        {
            throw new InvalidOperationException($"Note id '{id}' is not a valid integer.");
        }

        return noteId;
    }

    /// <summary>
    /// Stores the font bytes in a new font part under the entry's relationship id and content type.
    /// It then adds an embed element for the entry's style that points at that id. Entries without
    /// a relationship id or content type throw before any part is created.
    /// </summary>
    private static void AppendEmbeddedFont(
        DocumentFormat.OpenXml.Packaging.FontTablePart part,
        Font fontElement,
        EmbeddedFont? embeddedFont)
    {
        if (embeddedFont is null || string.IsNullOrEmpty(embeddedFont.RelationshipId) || string.IsNullOrEmpty(embeddedFont.ContentType))
        {
            throw new InvalidOperationException("Embedded font entries must include relationship_id and content_type.");
        }

        DocumentFormat.OpenXml.Packaging.FontPart fontPart = part.AddFontPart(embeddedFont.ContentType, embeddedFont.RelationshipId);
        byte[] bytes = embeddedFont.Data.ToByteArray();
        // Data with the ODTTF content type is transformed with the entry's key before storage, so
        // such an entry without a key throws.
        if (string.Equals(embeddedFont.ContentType, DocumentFormat.OpenXml.Packaging.FontPartType.FontOdttf.ContentType, StringComparison.Ordinal))
        {
            if (string.IsNullOrWhiteSpace(embeddedFont.Key))
            {
                throw new InvalidOperationException("Obfuscated DOCX font export requires embedded_font.key.");
            }

            bytes = DocxEmbeddedFontUtils.TransformObfuscatedFontData(bytes, embeddedFont.Key);
        }

        using (var stream = new MemoryStream(bytes))
        {
            fontPart.FeedData(stream);
        }

        // Only the four concrete styles are accepted; any other type value throws.
        FontRelationshipType childElement = embeddedFont.Type switch
        {
            EmbeddedFontType.Regular => new EmbedRegularFont(),
            EmbeddedFontType.Bold => new EmbedBoldFont(),
            EmbeddedFontType.Italic => new EmbedItalicFont(),
            EmbeddedFontType.BoldItalic => new EmbedBoldItalicFont(),
            _ => throw new InvalidOperationException("Embedded font export requires a concrete font type.")
        };
        childElement.Id = embeddedFont.RelationshipId;
        // The key is written whenever it is present, not only for ODTTF data. Subsetted is set
        // only when the model marks it as present.
        if (!string.IsNullOrEmpty(embeddedFont.Key))
        {
            childElement.FontKey = embeddedFont.Key;
        }

        if (embeddedFont.HasSubsetted)
        {
            childElement.Subsetted = embeddedFont.Subsetted;
        }

        fontElement.Append(childElement);
    }
}
