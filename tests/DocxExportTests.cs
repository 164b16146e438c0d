/*
 * Tests DocxExport.ExportProtoToDocx in four steps: build a Bradavel.Coworker.Docx protobuf
 * Document, serialize it, export it, and reopen the bytes read-only with WordprocessingDocument.
 * The tests then inspect parts and elements, and several also run OpenXmlValidator and expect no
 * errors. The Run, Para and Export helpers keep each case short, and one test first reads a sample
 * file through DocxReader. Cases cover basic content, an empty document, numbering ids, comment
 * and note ids, section endings, schema conformance and rejected input.
 */
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using Google.Protobuf;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Comment = Bradavel.Coworker.Docx.Comment;
using CommentReference = Bradavel.Coworker.Docx.CommentReference;
using EmbeddedFont = Bradavel.Coworker.Docx.EmbeddedFont;
using FontDefinition = Bradavel.Coworker.Docx.FontDefinition;

public class DocxExportTests
{
    /// <summary>
    /// Image bytes used as the picture payload with content type image/png; tests compare exported
    /// image parts against them byte for byte.
    /// </summary>
    static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAFElEQVR4nGP4z8AARwwoHDQuggMAnqMP8dxMDd4AAAAASUVORK5CYII=");

    /// <summary>
    /// Passing no style leaves the run's TextStyle unset.
    /// </summary>
    static TextRun Run(string id, string text, TextStyle? style = null) => new() { Id = id, Text = text, TextStyle = style };

    /// <summary>
    /// Wraps the runs in one paragraph inside a Text element. The paragraph and run ids are what
    /// numbering, footnotes and comment references point at.
    /// </summary>
    static Element Para(string id, params TextRun[] runs) =>
        new() { Type = ElementType.Text, Paragraphs = { new Paragraph { Id = id, Runs = { runs } } } };

    /// <summary>
    /// The export's bytes back a MemoryStream that is handed out to the caller, and the package is
    /// opened read-only over it. Callers dispose of the returned document.
    /// </summary>
    static WordprocessingDocument Export(Document doc, out MemoryStream stream)
    {
        stream = new MemoryStream(DocxExport.ExportProtoToDocx(doc.ToByteArray()));
        return WordprocessingDocument.Open(stream, false);
    }

    /// <summary>
    /// A single section holds a heading, styled runs, a footnote referenced from run r4, a bullet
    /// list, a table, a picture, a chart, a header and a footer. The test checks that each lands in
    /// its own part and that the package validates.
    /// </summary>
    [Fact]
    public void WritesHeadingRunsListTablePictureFootnoteHeaderAndFooter()
    {
        var heading = Para("p1", Run("r1", "Project Plan"));
        heading.Paragraphs[0].StyleId = "Heading1";
        var list = new Element { Type = ElementType.Text, Paragraphs = { new Paragraph { Id = "p3", BulletCharacter = "•", Runs = { Run("r6", "Design") } } } };
        var table = new Element { Type = ElementType.Table, Table = new TableElement { ColumnWidths = { 1828800, 1828800 }, Rows = { new TableRow { Cells = { new TableCell { Text = "Phase" }, new TableCell { Text = "Weeks" } } } } } };
        var picture = new Element { Type = ElementType.ImageReference, ImageReference = new ImageReference { Id = "img1" }, Bbox = new BoundingBox { WidthEmu = 914400, HeightEmu = 914400 } };
        // Sizes are in EMU at 914400 per inch, so 2743200 by 1828800 is 3 by 2 inches.
        var chart = new Element { Type = ElementType.ChartReference, ChartReference = new ChartReference { Id = "chart1" }, Bbox = new BoundingBox { WidthEmu = 2743200, HeightEmu = 1828800 } };
        var doc = new Document
        {
            TextStyles = { new TextStyleDefinition { Id = "Heading1", Name = "heading 1", BasedOn = "Normal", TextStyle = new TextStyle { Bold = true } } },
            Images = { new Image { Id = "img1", ContentType = "image/png", Data = ByteString.CopyFrom(Png) } },
            Charts = { new Chart { Id = "chart1", Type = Chart.Types.ChartType.Bar, Title = "Weeks", Series = { new Series { Name = "Weeks", Categories = { "Design", "Build" }, Values = { 4, 6 } } } } },
            Footnotes = { new Footnote { Id = "1", ReferenceRunIds = { "r4" }, Paragraphs = { new Paragraph { Runs = { Run("f1", "Estimated.") } } } } },
            Sections =
            {
                new DocumentSection
                {
                    // The picture, like the other elements, is placed through the section's
                    // element list rather than directly under the document.
                    Elements =
                    {
                        heading,
                        Para("p2", Run("r2", "The plan has "), Run("r3", "three", new TextStyle { Bold = true }), Run("r4", " phases.", new TextStyle { Italic = true })),
                        list, table, picture, chart,
                    },
                    Header = new HeaderFooterContent { Elements = { Para("h1", Run("hr", "Plan header")) } },
                    Footer = new HeaderFooterContent { Elements = { Para("ft", Run("fr", "Plan footer")) } },
                },
            },
        };

        using var word = Export(doc, out _);

        // Errors are projected to "XPath description" strings, so a failure message shows where
        // each one is.
        Assert.Empty(new OpenXmlValidator(DocumentFormat.OpenXml.FileFormatVersions.Microsoft365).Validate(word).Select(e => e.Path!.XPath + " " + e.Description));
        var main = word.MainDocumentPart!;
        // Only body-level paragraphs are listed, so indexes 0, 1 and 2 are the heading, the
        // three-run paragraph and the bullet item.
        var paragraphs = main.Document.Body!.Elements<W.Paragraph>().ToList();
        Assert.Equal("Heading1", paragraphs[0].ParagraphProperties!.ParagraphStyleId!.Val!.Value);
        Assert.Contains(main.StyleDefinitionsPart!.Styles!.Elements<W.Style>(), s => s.StyleId == "Heading1" && s.BasedOn!.Val == "Normal");
        var runs = paragraphs[1].Elements<W.Run>().ToList();
        Assert.Equal("The plan has three phases.", paragraphs[1].InnerText);
        Assert.NotNull(runs[1].RunProperties!.Bold);
        Assert.NotNull(runs[2].RunProperties!.Italic);
        // The string footnote id "1" becomes the numeric reference 1 on run r4, which is the third
        // run of the paragraph.
        Assert.Equal(1, runs[2].GetFirstChild<W.FootnoteReference>()!.Id!.Value);
        Assert.Equal("Estimated.", main.FootnotesPart!.Footnotes!.Elements<W.Footnote>().Single(f => f.Id! == 1).InnerText);
        Assert.NotNull(paragraphs[2].ParagraphProperties!.NumberingProperties);
        // A single bullet paragraph yields exactly one numbering instance.
        Assert.Single(main.NumberingDefinitionsPart!.Numbering!.Elements<W.NumberingInstance>());
        // InnerText concatenates the cell texts with no separator, so "Phase" and "Weeks" read as
        // "PhaseWeeks".
        Assert.Equal("PhaseWeeks", main.Document.Body!.Elements<W.Table>().Single().InnerText);
        Assert.Equal(Png, ReadAll(main.ImageParts.Single()));
        // The series name becomes the chart's only SeriesText.
        Assert.Equal("Weeks", main.ChartParts.Single().ChartSpace!.Descendants<DocumentFormat.OpenXml.Drawing.Charts.SeriesText>().Single().InnerText);
        Assert.Equal("Plan header", main.HeaderParts.Single().Header!.InnerText);
        Assert.Equal("Plan footer", main.FooterParts.Single().Footer!.InnerText);
    }

    [Fact]
    public void DocumentReadByTheDocxReaderComesBackWithItsContent()
    {
        // Reads the sample from the data folder next to the test binaries and exports the
        // resulting proto bytes again. The heading, bold run, two numbered paragraphs, table,
        // image, footnote, header, footer, comment and tracked changes are all expected to
        // survive.
        var proto = DocxReader.ExtractDocxProto(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "review.docx")), false);

        using var word = WordprocessingDocument.Open(new MemoryStream(DocxExport.ExportProtoToDocx(proto)), false);

        Assert.Empty(new OpenXmlValidator(DocumentFormat.OpenXml.FileFormatVersions.Microsoft365).Validate(word).Select(e => e.Path!.XPath + " " + e.Description));
        var main = word.MainDocumentPart!;
        var body = main.Document.Body!;
        Assert.Equal("Heading1", body.Elements<W.Paragraph>().First().ParagraphProperties!.ParagraphStyleId!.Val!.Value);
        Assert.Contains(body.Descendants<W.Run>(), r => r.InnerText == "three" && r.RunProperties?.Bold is not null);
        Assert.Equal(2, body.Descendants<W.NumberingProperties>().Count());
        Assert.Single(body.Elements<W.Table>());
        Assert.Single(main.ImageParts);
        Assert.Single(body.Descendants<W.FootnoteReference>());
        Assert.Contains("Estimated from last year.", main.FootnotesPart!.Footnotes!.InnerText);
        Assert.Equal("Plan header", main.HeaderParts.Single().Header!.InnerText);
        Assert.Equal("Plan footer", main.FooterParts.Single().Footer!.InnerText);
        Assert.Single(main.WordprocessingCommentsPart!.Comments!.Elements<W.Comment>());
        Assert.Single(body.Descendants<W.CommentRangeStart>());
        Assert.NotEmpty(body.Descendants<W.InsertedRun>());
        // The deleted run still reads " later" through InnerText, but its text must not be held in
        // Text elements.
        Assert.Equal(" later", body.Descendants<W.DeletedRun>().Single().InnerText);
        Assert.Empty(body.Descendants<W.DeletedRun>().Single().Descendants<W.Text>());
    }

    /// <summary>
    /// Copies a part's whole stream into a byte array so image data can be compared byte for byte.
    /// </summary>
    static byte[] ReadAll(OpenXmlPart part)
    {
        using var stream = part.GetStream();
        using var copy = new MemoryStream();
        stream.CopyTo(copy);
        return copy.ToArray();
    }

    /// <summary>
    /// A default Document still yields one body-level section properties element and a Normal style
    /// only, with no footnotes or endnotes parts.
    /// </summary>
    [Fact]
    public void EmptyDocumentGivesAValidPackage()
    {
        using var word = Export(new Document(), out _);

        Assert.Empty(new OpenXmlValidator(DocumentFormat.OpenXml.FileFormatVersions.Microsoft365).Validate(word));
        Assert.Single(word.MainDocumentPart!.Document.Body!.Elements<W.SectionProperties>());
        Assert.Null(word.MainDocumentPart.FootnotesPart);
        Assert.Null(word.MainDocumentPart.EndnotesPart);
        Assert.Equal("Normal", word.MainDocumentPart.StyleDefinitionsPart!.Styles!.Elements<W.Style>().Single().StyleId!.Value);
    }

    /// <summary>
    /// Paragraph a uses the explicit definition with NumId 1000. Paragraphs b and c share the
    /// bullet character, so they get one generated num, and d gets a second one. Generated ids must
    /// avoid 1000 and 1001, giving three num and three abstractNum elements in total.
    /// </summary>
    [Fact]
    public void NumberingKeepsExplicitIdsAndGivesEachBulletCharacterOneNewNum()
    {
        var doc = new Document
        {
            NumberingDefinitions = { new NumberingDefinition { NumId = "1000", AbstractNumId = "1001", Levels = { new NumberingLevel { NumberFormat = "decimal", LevelText = "%1.", StartAt = 1 } } } },
            ParagraphNumberings = { new ParagraphNumbering { ParagraphId = "a", NumId = "1000", Level = 0 } },
            Elements =
            {
                Para("a", Run("ra", "first")),
                new Element { Paragraphs = { new Paragraph { Id = "b", BulletCharacter = "•", Runs = { Run("rb", "dot") } } } },
                new Element { Paragraphs = { new Paragraph { Id = "c", BulletCharacter = "•", Runs = { Run("rc", "dot") } } } },
                new Element { Paragraphs = { new Paragraph { Id = "d", BulletCharacter = "-", Runs = { Run("rd", "dash") } } } },
            },
        };

        using var word = Export(doc, out _);

        // Every paragraph must carry numbering properties, or the null-forgiving chain throws.
        var numIds = word.MainDocumentPart!.Document.Body!.Elements<W.Paragraph>()
            .Select(p => p.ParagraphProperties!.NumberingProperties!.NumberingId!.Val!.Value).ToList();
        Assert.Equal(1000, numIds[0]);
        Assert.Equal(numIds[1], numIds[2]);
        Assert.DoesNotContain(numIds[1], new[] { 1000, 1001, numIds[3] });
        Assert.DoesNotContain(numIds[3], new[] { 1000, 1001 });
        var numbering = word.MainDocumentPart.NumberingDefinitionsPart!.Numbering!;
        Assert.Equal(3, numbering.Elements<W.NumberingInstance>().Count());
        Assert.Equal(3, numbering.Elements<W.AbstractNum>().Count());
    }

    /// <summary>
    /// Comment "5" keeps its numeric id, while "x" and the comment with no id get 1 and 2 in list
    /// order. The reference to run r1 becomes a range start and end around that run, followed by a
    /// run holding the comment reference.
    /// </summary>
    [Fact]
    public void CommentsGetNumericIdsAndRangesAroundTheirRuns()
    {
        var doc = new Document
        {
            Comments =
            {
                new Comment { Id = "5", Author = "Ann", Paragraphs = { new Paragraph { Runs = { Run("c", "Check this") } } } },
                new Comment { Id = "x", Author = "Bob" },
                new Comment { Author = "Cy" },
            },
            CommentReferences = { new CommentReference { CommentId = "5", RunIds = { "r1" } } },
            Elements = { Para("p", Run("r0", "Before "), Run("r1", "marked")) },
        };

        using var word = Export(doc, out _);

        var comments = word.MainDocumentPart!.WordprocessingCommentsPart!.Comments!.Elements<W.Comment>().ToList();
        Assert.Equal(new[] { "5", "1", "2" }, comments.Select(c => c.Id!.Value));
        Assert.Equal("Check this", comments[0].InnerText);
        // A comment given no paragraphs is still written with one paragraph.
        Assert.Single(comments[1].Elements<W.Paragraph>());
        var children = word.MainDocumentPart.Document.Body!.Elements<W.Paragraph>().Single().ChildElements;
        Assert.Equal(new[] { "Run", "CommentRangeStart", "Run", "CommentRangeEnd", "Run" }, children.Select(c => c.GetType().Name));
        Assert.Equal("5", children[4].GetFirstChild<W.CommentReference>()!.Id!.Value);
    }

    /// <summary>
    /// Footnote "note" has no numeric id, so it and its reference on run r are dropped. Footnote
    /// "2" is kept with one paragraph, and endnote 3 is referenced from r.
    /// </summary>
    [Fact]
    public void NotesWithoutANumericIdAreLeftOutAndEndnotesAreReferenced()
    {
        var doc = new Document
        {
            Footnotes = { new Footnote { Id = "note", ReferenceRunIds = { "r" } }, new Footnote { Id = "2" } },
            Endnotes = { new Endnote { Id = "3", ReferenceRunIds = { "r" } } },
            Elements = { Para("p", Run("r", "text")) },
        };

        using var word = Export(doc, out _);

        var main = word.MainDocumentPart!;
        var footnote = main.FootnotesPart!.Footnotes!.Elements<W.Footnote>().Single();
        Assert.Equal(2, footnote.Id!.Value);
        Assert.Single(footnote.Elements<W.Paragraph>());
        var run = main.Document.Body!.Descendants<W.Run>().Single();
        Assert.Equal(3, run.GetFirstChild<W.EndnoteReference>()!.Id!.Value);
        // The only footnote pointing at r was dropped, so r carries no footnote reference.
        Assert.Null(run.GetFirstChild<W.FootnoteReference>());
        Assert.Equal(3, main.EndnotesPart!.Endnotes!.Elements<W.Endnote>().Single().Id!.Value);
    }

    /// <summary>
    /// Four sections give only two paragraph-carried section properties plus the body-level one.
    /// The remaining boundary, from the section marked StartsWithPageBreak, appears as a page-type
    /// Break instead.
    /// </summary>
    [Fact]
    public void SectionsEndInTheirOwnPropertiesOrAPageBreak()
    {
        // The widths pass through unchanged to PageSize; for example, 15840 in gives a Width of
        // 15840.
        DocumentSection Section(string text, int width) => new()
        {
            PageSetup = new PageSetup { WidthEmu = width, HeightEmu = 15840 },
            Elements = { Para(text, Run(text, text)) },
        };
        var first = Section("one", 12240);
        first.DifferentFirstPage = true;
        first.FirstHeader = new HeaderFooterContent { Elements = { Para("h", Run("h", "Title page")) } };
        var second = Section("two", 15840);
        var third = Section("three", 15840);
        third.StartsWithPageBreak = true;
        var fourth = Section("four", 12240);
        fourth.BreakType = SectionBreakType.Continuous;

        using var word = Export(new Document { Sections = { first, second, third, fourth } }, out _);

        var body = word.MainDocumentPart!.Document.Body!;
        var carriers = body.Elements<W.Paragraph>().Where(p => p.ParagraphProperties?.SectionProperties is not null)
            .Select(p => p.ParagraphProperties!.SectionProperties!).ToList();
        Assert.Equal(2, carriers.Count);
        Assert.NotNull(carriers[0].GetFirstChild<W.TitlePage>());
        // DifferentFirstPage produces a TitlePage element, and the first-page header is referenced
        // with type First.
        Assert.Equal(W.HeaderFooterValues.First, carriers[0].GetFirstChild<W.HeaderReference>()!.Type!.Value);
        Assert.Equal(15840u, carriers[1].GetFirstChild<W.PageSize>()!.Width!.Value);
        Assert.Contains(body.Descendants<W.Break>(), b => b.Type?.Value == W.BreakValues.Page);
        // The last section's properties sit directly in the body, carrying the Continuous break
        // type.
        Assert.Equal(W.SectionMarkValues.Continuous, body.Elements<W.SectionProperties>().Single().GetFirstChild<W.SectionType>()!.Val!.Value);
    }

    /// <summary>
    /// Two bytes that do not parse as a Document fail during protobuf parsing. Three well-formed
    /// documents each throw InvalidOperationException: one with a chart reference that has no
    /// matching chart, one with an embedded font lacking a type, and one whose footnote settings
    /// name a non-numeric default note id. The first of these must also name the missing id in its
    /// message.
    /// </summary>
    [Fact]
    public void RejectsBytesThatAreNotADocumentAndElementsItCannotWrite()
    {
        Assert.Throws<InvalidProtocolBufferException>(() => DocxExport.ExportProtoToDocx(new byte[] { 0x0A, 0xFF }));

        var missingChart = new Document { Elements = { new Element { Type = ElementType.ChartReference, ChartReference = new ChartReference { Id = "chart9" } } } };
        Assert.Contains("chart9", Assert.Throws<InvalidOperationException>(() => DocxExport.ExportProtoToDocx(missingChart.ToByteArray())).Message);

        var fontWithoutType = new Document { Fonts = { new FontDefinition { Name = "Aptos", EmbeddedFonts = { new EmbeddedFont { RelationshipId = "rId1" } } } } };
        Assert.Throws<InvalidOperationException>(() => DocxExport.ExportProtoToDocx(fontWithoutType.ToByteArray()));

        var badNote = new Document { Footnotes = { new Footnote { Id = "1" } }, Settings = new DocumentSettings { FootnoteProperties = new NoteProperties { DefaultNoteIds = { "sep" } } } };
        Assert.Throws<InvalidOperationException>(() => DocxExport.ExportProtoToDocx(badNote.ToByteArray()));
    }

    /// <summary>
    /// Builds a centred table with a pattern-filled cell and a top cell margin, an anchored picture
    /// with tight wrapping, and a two-column section with a line grid. It also adds a table style
    /// whose whole-table fill reuses the same pattern; the package must still validate.
    /// </summary>
    [Fact]
    public void SectionsTablesTableStylesAndTightWrapsFollowTheSchema()
    {
        var patternFill = new Fill { Type = FillType.Pattern, Color = new Color { Type = ColorType.Rgb, Value = "FF0000" }, Pattern = new PatternFill { Preset = "ltHorz" } };
        var table = new Element { Type = ElementType.Table, Table = new TableElement { ColumnWidths = { 914400 },
            Properties = new TableProperties { Alignment = AlignmentType.Center, FirstRow = true, CellMargins = new TableCellMargins { Top = 12700 } },
            Rows = { new TableRow { Cells = { new TableCell { Text = "a", Fill = patternFill } } } } } };
        var picture = new Element { Type = ElementType.ImageReference, ImageReference = new ImageReference { Id = "img1" }, Bbox = new BoundingBox { WidthEmu = 914400, HeightEmu = 914400 },
            Placement = new ElementPlacement { Type = ElementPlacementType.Anchored, Wrap = new ElementWrap { Type = ElementWrapType.Tight } } };
        var section = new DocumentSection { PageSetup = new PageSetup { WidthEmu = 12240, HeightEmu = 15840 }, PageNumberStart = 1,
            Columns = new ColumnLayout { Count = 2, Space = 720 }, DifferentFirstPage = true, DocumentGrid = new DocumentGrid { Type = "lines", LinePitch = 360 },
            Elements = { Para("p", Run("r", "x")), table, picture } };
        var doc = new Document { Sections = { section }, Images = { new Image { Id = "img1", ContentType = "image/png", Data = ByteString.CopyFrom(Png) } },
            TableStyleDefinitions = { new TableStyleDefinition { Id = "Grid", Name = "Grid", WholeTable = new TableStylePart { TableProperties = new TableProperties {
                Fill = patternFill, Borders = new TableBorders { Top = new TableBorder { None = true } } } } } } };

        using var word = Export(doc, out _);

        Assert.Empty(new OpenXmlValidator(DocumentFormat.OpenXml.FileFormatVersions.Microsoft365).Validate(word));
        var body = word.MainDocumentPart!.Document.Body!;
        // Only one Shading appears in the body, from the cell fill, and its pattern is written as
        // Clear.
        Assert.Equal(W.ShadingPatternValues.Clear, body.Descendants<W.Shading>().Single().Val!.Value);
        Assert.Equal(12240u, body.Elements<W.SectionProperties>().Single().GetFirstChild<W.PageSize>()!.Width!.Value);
    }

    /// <summary>
    /// A group holding a picture inside a header must give the header part its own image part. Two
    /// comments without ids must still get distinct ids and keep their text in order.
    /// </summary>
    [Fact]
    public void GroupsInHeadersAndCommentsWithoutIdsAreWritten()
    {
        var picture = new Element { Type = ElementType.ImageReference, ImageReference = new ImageReference { Id = "img1" }, Bbox = new BoundingBox { WidthEmu = 914400, HeightEmu = 914400 } };
        var group = new Element { Type = ElementType.Group, Bbox = new BoundingBox { WidthEmu = 914400, HeightEmu = 914400 }, Children = { picture } };
        var doc = new Document
        {
            Images = { new Image { Id = "img1", ContentType = "image/png", Data = ByteString.CopyFrom(Png) } },
            Sections = { new DocumentSection { Elements = { Para("p", Run("r", "x")) }, Header = new HeaderFooterContent { Elements = { group } } } },
            Comments = { new Comment { Author = "Ann", Paragraphs = { new Paragraph { Runs = { Run("a", "one") } } } }, new Comment { Author = "Bob", Paragraphs = { new Paragraph { Runs = { Run("b", "two") } } } } },
        };

        using var word = Export(doc, out _);

        // The image part belongs to the header part rather than to the main document part.
        Assert.Single(word.MainDocumentPart!.HeaderParts.Single().ImageParts);
        var comments = word.MainDocumentPart.WordprocessingCommentsPart!.Comments!.Elements<W.Comment>().ToList();
        Assert.Equal(new[] { "one", "two" }, comments.Select(c => c.InnerText));
        Assert.Equal(2, comments.Select(c => c.Id!.Value).Distinct().Count());
    }
}
