/*
 * Checks that DocxReader.ExtractDocxProto turns .docx bytes into a serialized Document message
 * covering sections, styles, numbering, notes, comments, review marks, shapes, charts and images.
 * One test reads a sample file. The others build a small package in memory: Docx wraps body
 * WordprocessingML in a main part, and its callback first adds the related parts with the
 * relationship ids that the markup names. P and Picture produce paragraph and inline-picture
 * markup. Read decodes the returned bytes, and Text and Paragraphs flatten the message so
 * assertions can compare plain strings and run ids.
 */
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

public class DocxReaderTests
{
    // sample.docx with a comment on "three" and a tracked insertion/deletion in "Build".
    static readonly byte[] Review = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "review.docx"));

    /// <summary>
    /// Goes through the serialized bytes and Document.Parser, so each test sees exactly what a
    /// consumer decoding the message would see.
    /// </summary>
    static Document Read(byte[] docx) => Document.Parser.ParseFrom(DocxReader.ExtractDocxProto(docx, false));

    /// <summary>
    /// Joins runs with no separator, and tracked runs are included: the sample's list item reads
    /// "Build and test later" although " and test" and " later" are separate runs carrying review
    /// marks.
    /// </summary>
    static string Text(Paragraph paragraph) => string.Concat(paragraph.Runs.Select(r => r.Text));

    /// <summary>
    /// Keeps element order, so indexes into the result follow the order of the body.
    /// </summary>
    static IEnumerable<Paragraph> Paragraphs(IEnumerable<Element> elements) => elements.SelectMany(e => e.Paragraphs);

    /// <summary>
    /// Binds the w, r and v prefixes used by every fragment below; each root element (document,
    /// hdr, styles, notes) is parsed as XML on its own and must declare them.
    /// </summary>
    const string Ns = "xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main' " +
                      "xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships' xmlns:v='urn:schemas-microsoft-com:vml'";

    // A document whose body is the given WordprocessingML; `parts` adds styles, notes, headers ….
    static byte[] Docx(string body, Action<MainDocumentPart>? parts = null)
    {
        using var stream = new MemoryStream();
        // The inner using block must end before ToArray: disposing the package writes its parts
        // into the stream, and reading earlier would give an incomplete zip.
        using (var document = WordprocessingDocument.Create(stream, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            var main = document.AddMainDocumentPart();
            // Runs before the body is set; the added parts get the explicit ids (rIdH, rIdC …)
            // that the body markup refers to.
            parts?.Invoke(main);
            // This constructor parses the given outer XML, so the prefixes from Ns must be
            // declared on the root.
            main.Document = new W.Document($"<w:document {Ns}><w:body>{body}</w:body></w:document>");
        }
        return stream.ToArray();
    }

    /// <summary>
    /// An empty props still yields an empty pPr; passing a sectPr here makes this paragraph close a
    /// section, as the sections test does.
    /// </summary>
    static string P(string text, string props = "") => $"<w:p><w:pPr>{props}</w:pPr><w:r><w:t>{text}</w:t></w:r></w:p>";

    [Fact]
    public void ReadsTheSampleDocument()
    {
        var document = Read(Review);

        var section = document.Sections.Single();
        var paragraphs = Paragraphs(section.Elements).ToList();
        // The heading is the first paragraph and keeps its style id rather than a resolved name.
        Assert.Equal(("Project Plan", "Heading1"), (Text(paragraphs[0]), paragraphs[0].StyleId));
        var three = paragraphs[1].Runs.Single(r => r.Text == "three");
        Assert.True(three.TextStyle.Bold);
        // Both list items use ListParagraph.
        Assert.Equal(new[] { "Design", "Build and test later" }, paragraphs.Where(p => p.StyleId == "ListParagraph").Select(Text));
        // Numbering entries refer to paragraphs by id, one per list paragraph and in the same
        // order.
        Assert.Equal(document.ParagraphNumberings.Select(n => n.ParagraphId), paragraphs.Where(p => p.StyleId == "ListParagraph").Select(p => p.Id));
        Assert.Equal("bullet", document.NumberingDefinitions.Single().Levels[0].NumberFormat);
        var table = section.Elements.Single(e => e.Type == ElementType.Table).Table;
        Assert.Equal(new[] { "Phase", "Weeks", "Design", "4" }, table.Rows.SelectMany(r => r.Cells).Select(c => c.Text));
        var picture = section.Elements.Single(e => e.Type == ElementType.ImageReference);
        // A picture in the body is an ImageReference whose id matches the single entry in
        // document.Images.
        Assert.Equal(picture.ImageReference.Id, document.Images.Single().Id);
        Assert.Equal("Plan header", Text(Paragraphs(section.Header.Elements).Single()));
        Assert.Equal("Plan footer", Text(Paragraphs(section.Footer.Elements).Single()));
        var footnote = document.Footnotes.Single();
        Assert.Equal("Estimated from last year.", Text(footnote.Paragraphs.Single()));
        // The footnote points back at the last run of the second paragraph, which holds the
        // footnote mark.
        Assert.Equal(paragraphs[1].Runs.Last().Id, footnote.ReferenceRunIds.Single());
        Assert.Equal("Is three enough?", Text(document.Comments.Single().Paragraphs.Single()));
        // Comment "0" covers exactly the run "three" and no neighbouring run.
        Assert.Equal(three.Id, document.CommentReferences.Single(c => c.CommentId == "0").RunIds.Single());
        var insertion = document.ReviewMarks.Single(m => m.Type == ReviewMarkType.Insertion);
        Assert.Equal(("11", "Ann"), (insertion.Id, insertion.Author));
        // Runs keep the ids of the review marks that cover them, so inserted and deleted text can
        // be found by mark id.
        Assert.Equal(" and test", paragraphs.SelectMany(p => p.Runs).Single(r => r.ReviewMarkIds.Contains("11")).Text);
        Assert.Equal(" later", paragraphs.SelectMany(p => p.Runs).Single(r => r.ReviewMarkIds.Contains("12")).Text);
        // FontSize is in hundredths of a point: 16 pt becomes 1600, just as w:sz 22 (half-points,
        // 11 pt) becomes 1100 in the styles test.
        Assert.Contains(document.TextStyles, s => s.Id == "Heading1" && s.Type == TextStyleDefinitionType.Paragraph && s.TextStyle.FontSize == 1600);
        Assert.Contains(document.TextStyles, s => s.Id == "Hyperlink" && s.Type == TextStyleDefinitionType.Character);
        // With a single section, the document's top-level elements are the same as that section's
        // elements.
        Assert.Equal(section.Elements, document.Elements);
    }

    [Fact]
    public void StylesInheritSpacingThroughBasedOnAndTheDocumentDefaults()
    {
        // Three paragraphs: one with no style, one with Child, and one with Child plus its own
        // before spacing of 10.
        var docx = Docx(P("plain") + P("child", "<w:pStyle w:val='Child'/>") + P("own", "<w:pStyle w:val='Child'/><w:spacing w:before='10'/>"), main =>
        {
            // docDefaults give size 22 and after 160, Normal adds before 40, and Child is based on
            // Normal with before 120 and bold; Strong is a character style and Grid a table style.
            main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(
                $"<w:styles {Ns}><w:docDefaults><w:rPrDefault><w:rPr><w:sz w:val='22'/></w:rPr></w:rPrDefault>" +
                "<w:pPrDefault><w:pPr><w:spacing w:after='160'/></w:pPr></w:pPrDefault></w:docDefaults>" +
                "<w:style w:type='paragraph' w:styleId='Normal'><w:name w:val='Normal'/><w:pPr><w:spacing w:before='40'/></w:pPr></w:style>" +
                "<w:style w:type='paragraph' w:styleId='Child'><w:name w:val='Child'/><w:basedOn w:val='Normal'/><w:pPr><w:spacing w:before='120'/></w:pPr><w:rPr><w:b/></w:rPr></w:style>" +
                "<w:style w:type='character' w:styleId='Strong'><w:name w:val='Strong'/><w:rPr><w:b/></w:rPr></w:style>" +
                "<w:style w:type='table' w:styleId='Grid'><w:name w:val='Grid'/></w:style></w:styles>");
        });

        var document = Read(docx);

        var paragraphs = Paragraphs(document.Elements).ToList();
        // The unstyled paragraph gets Normal's 40, although Normal carries no default flag.
        // Child's 120 replaces Normal's 40, and the direct 10 replaces Child's 120. The after
        // value of 160 comes from the document defaults in every case.
        Assert.Equal(new[] { (40, 160), (120, 160), (10, 160) }, paragraphs.Select(p => (p.SpaceBefore, p.SpaceAfter)));
        // The table style Grid is not listed; only paragraph and character styles are kept, in
        // file order.
        Assert.Equal(new[] { "Normal", "Child", "Strong" }, document.TextStyles.Select(s => s.Id));
        var normal = document.TextStyles[0];
        // Normal resolves its size from the document defaults: 22 half-points = 11 pt = 1100.
        Assert.Equal((1100, 40, 160), (normal.TextStyle.FontSize, normal.SpaceBefore, normal.SpaceAfter));
        var child = document.TextStyles[1];
        // Child resolves spacing through its BasedOn chain (120, 160), but its own TextStyle holds
        // only bold; the inherited size is not copied into it (HasFontSize is false).
        Assert.Equal(("Normal", true, false, 120, 160), (child.BasedOn, child.TextStyle.Bold, child.TextStyle.HasFontSize, child.SpaceBefore, child.SpaceAfter));
        Assert.Equal(TextStyleDefinitionType.Character, document.TextStyles[2].Type);
    }

    [Fact]
    public void SplitsSectionsAndReadsFirstPageHeadersOnce()
    {
        // The sectPr inside the first paragraph closes section one as continuous with a page size.
        // The body-level sectPr closes section two, has no w:type, and uses a title page and a
        // first page number of 3.
        var docx = Docx(
            P("one", "<w:sectPr><w:type w:val='continuous'/><w:pgSz w:w='12240' w:h='15840'/></w:sectPr>") + P("two") +
            "<w:sectPr><w:headerReference w:type='default' r:id='rIdH'/><w:headerReference w:type='first' r:id='rIdF'/><w:titlePg/><w:pgNumType w:start='3'/></w:sectPr>",
            main =>
            {
                main.AddNewPart<HeaderPart>("rIdH").Header = new W.Header($"<w:hdr {Ns}>{P("every page")}</w:hdr>");
                main.AddNewPart<HeaderPart>("rIdF").Header = new W.Header($"<w:hdr {Ns}>{P("first page")}</w:hdr>");
            });

        var document = Read(docx);

        Assert.Equal(2, document.Sections.Count);
        var (first, second) = (document.Sections[0], document.Sections[1]);
        Assert.Equal((SectionBreakType.Continuous, 12240L), (first.BreakType, first.PageSetup.WidthEmu));
        Assert.Equal(("one", "two"), (Text(first.Elements[0].Paragraphs[0]), Text(second.Elements[0].Paragraphs[0])));
        // With no w:type, section two gets the next-page break type; titlePg sets
        // DifferentFirstPage.
        Assert.Equal((SectionBreakType.NextPage, true, 3), (second.BreakType, second.DifferentFirstPage, second.PageNumberStart));
        Assert.Equal("every page", Text(second.Header.Elements[0].Paragraphs[0]));
        // The header referenced as "first" goes to FirstHeader and the default one to Header, each
        // read once.
        Assert.Equal("first page", Text(second.FirstHeader.Elements[0].Paragraphs[0]));
        // Only the first section declares a page size, and the document-level size matches it.
        Assert.Equal((12240L, 15840L), (document.WidthEmu, document.HeightEmu));
    }

    [Fact]
    public void LinksNotesToTheirReferenceRunsAndSkipsSeparators()
    {
        // The second run has no text and holds only the endnote reference.
        var docx = Docx("<w:p><w:r><w:t>see</w:t></w:r><w:r><w:endnoteReference w:id='2'/></w:r></w:p>", main =>
        {
            // The separator note (type separator, id -1) must not be reported as an endnote.
            main.AddNewPart<EndnotesPart>().Endnotes = new W.Endnotes(
                $"<w:endnotes {Ns}><w:endnote w:type='separator' w:id='-1'><w:p><w:r><w:separator/></w:r></w:p></w:endnote>" +
                $"<w:endnote w:id='2'>{P("the note")}</w:endnote></w:endnotes>");
        });

        var document = Read(docx);

        // Single shows that the separator was dropped.
        var endnote = document.Endnotes.Single();
        Assert.Equal(("2", "the note"), (endnote.Id, Text(endnote.Paragraphs.Single())));
        // The reference run is the run holding the endnote reference (index 1), not the text run
        // before it.
        Assert.Equal(Paragraphs(document.Elements).Single().Runs[1].Id, endnote.ReferenceRunIds.Single());
    }

    [Fact]
    public void CommentRangesAndTrackedChangesCoverTheRunsInside()
    {
        // Comment 1 spans b and c in the first paragraph. Comment 2 starts before c and ends after
        // d in the second paragraph, so the two ranges overlap and one crosses a paragraph break.
        // Insertion 7 appears in both paragraphs, and only its first occurrence has a date.
        var docx = Docx(
            "<w:p><w:r><w:t>a</w:t></w:r><w:commentRangeStart w:id='1'/><w:r><w:t>b</w:t></w:r><w:commentRangeStart w:id='2'/>" +
            "<w:ins w:id='7' w:author='Ann' w:date='2024-05-01T10:00:00Z'><w:r><w:t>c</w:t></w:r></w:ins><w:commentRangeEnd w:id='1'/></w:p>" +
            "<w:p><w:ins w:id='7' w:author='Ann'><w:r><w:t>d</w:t></w:r></w:ins><w:commentRangeEnd w:id='2'/><w:r><w:t>e</w:t></w:r></w:p>");

        var document = Read(docx);

        // ToDictionary needs every run text to be unique, which holds for a to e.
        var runs = Paragraphs(document.Elements).SelectMany(p => p.Runs).ToDictionary(r => r.Text, r => r.Id);
        Assert.Equal(new[] { runs["b"], runs["c"] }, document.CommentReferences.Single(c => c.CommentId == "1").RunIds);
        Assert.Equal(new[] { runs["c"], runs["d"] }, document.CommentReferences.Single(c => c.CommentId == "2").RunIds);
        // The two w:ins elements share id 7 and become one mark; the second, undated occurrence
        // does not clear the first one's date.
        var mark = document.ReviewMarks.Single();
        // CreatedAt comes back in round-trip form with seven fractional digits.
        Assert.Equal(("7", ReviewMarkType.Insertion, "Ann", "2024-05-01T10:00:00.0000000Z"), (mark.Id, mark.Type, mark.Author, mark.CreatedAt));
        // The mark id is attached to the runs of both paragraphs.
        Assert.Equal(new[] { "c", "d" }, Paragraphs(document.Elements).SelectMany(p => p.Runs).Where(r => r.ReviewMarkIds.Contains("7")).Select(r => r.Text));
    }

    [Fact]
    public void ReadsVmlShapeColours()
    {
        // fillcolor uses a colour name, and strokecolor uses three-digit hex followed by a
        // bracketed suffix.
        var docx = Docx("<w:p><w:r><w:pict><v:shape id='s1' style='width:10pt;height:10pt' fillcolor='red' strokecolor='#0f0 [3213]'/></w:pict></w:r></w:p>");

        var shape = Read(docx).Elements.Single(e => e.Type == ElementType.Shape).Shape;

        // Both become six-digit hex without "#": "red" becomes FF0000, and "#0f0" expands to
        // 00FF00 with the bracketed part ignored. The stroke colour is read into Line.Fill.
        Assert.Equal(("FF0000", "00FF00"), (shape.Fill.Color.Value, shape.Line.Fill.Color.Value));
    }

    [Fact]
    public void ReadsAHeaderWatermarkWhoseVmlWrapHasNoType()
    {
        // The w10 prefix is declared only on the header root, and the wrap element has no type
        // attribute; reading must not fail on either.
        var docx = Docx(P("body") + "<w:sectPr><w:headerReference w:type='default' r:id='rIdH'/></w:sectPr>", main =>
            main.AddNewPart<HeaderPart>("rIdH").Header = new W.Header($"<w:hdr {Ns} xmlns:w10='urn:schemas-microsoft-com:office:word'>{P("Plan header")}" +
                "<w:p><w:r><w:pict><v:shape id='PowerPlusWaterMarkObject1' style='position:absolute;width:400pt;height:100pt'>" +
                "<w10:wrap anchorx='margin' anchory='margin'/></v:shape></w:pict></w:r></w:p></w:hdr>"));

        var header = Read(docx).Sections.Single().Header;

        Assert.Equal("Plan header", Text(header.Elements[0].Paragraphs[0]));
        // A VML shape's element id is its VML id with the prefix "vml-".
        Assert.Equal("vml-PowerPlusWaterMarkObject1", header.Elements.Single(e => e.Type == ElementType.Shape).Id);
    }

    [Fact]
    public void ReadsEachChartPartOnceForAllItsDrawings()
    {
        // The same inline chart markup is used twice, both times pointing at rIdC.
        const string drawing = "<w:p><w:r><w:drawing><wp:inline xmlns:wp='http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing'>" +
            "<wp:extent cx='100' cy='100'/><wp:docPr id='5' name='Chart'/><a:graphic xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main'>" +
            "<a:graphicData uri='http://schemas.openxmlformats.org/drawingml/2006/chart'><c:chart xmlns:c='http://schemas.openxmlformats.org/drawingml/2006/chart' r:id='rIdC'/>" +
            "</a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p>";
        // The chart part has one bar series with one cached value, 4.
        var docx = Docx(drawing + drawing, main => main.AddNewPart<ChartPart>("rIdC").ChartSpace = new DocumentFormat.OpenXml.Drawing.Charts.ChartSpace(
            "<c:chartSpace xmlns:c='http://schemas.openxmlformats.org/drawingml/2006/chart'><c:chart><c:plotArea><c:barChart><c:barDir val='col'/>" +
            "<c:ser><c:idx val='0'/><c:order val='0'/><c:val><c:numRef><c:numCache><c:ptCount val='1'/><c:pt idx='0'><c:v>4</c:v></c:pt></c:numCache></c:numRef></c:val></c:ser>" +
            "</c:barChart></c:plotArea></c:chart></c:chartSpace>"));

        var document = Read(docx);

        // Single shows that the shared chart part was read once.
        var chart = document.Charts.Single();
        Assert.Equal(4, chart.Series.Single().Values.Single());
        var references = document.Elements.Where(e => e.Type == ElementType.ChartReference).ToList();
        Assert.Equal(2, references.Count);
        // Both drawings refer to that one chart by its id.
        Assert.All(references, e => Assert.Equal(chart.Id, e.ChartReference.Id));
    }

    [Fact]
    public void RejectsBytesThatAreNotADocument()
    {
        // Four bytes are not a zip package.
        Assert.Throws<FileFormatException>(() => DocxReader.ExtractDocxProto(new byte[] { 1, 2, 3, 4 }, false));
    }

    /// <summary>
    /// An inline drawing 914400 EMU square (one inch); the given blip markup goes into blipFill, so
    /// callers choose which image part it embeds.
    /// </summary>
    static string Picture(string blip) =>
        "<w:p><w:r><w:drawing><wp:inline xmlns:wp='http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing'><wp:extent cx='914400' cy='914400'/><wp:docPr id='1' name='Logo'/>" +
        "<a:graphic xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main'><a:graphicData uri='http://schemas.openxmlformats.org/drawingml/2006/picture'><pic:pic xmlns:pic='http://schemas.openxmlformats.org/drawingml/2006/picture'>" +
        $"<pic:nvPicPr><pic:cNvPr id='1' name='Logo'/><pic:cNvPicPr/></pic:nvPicPr><pic:blipFill>{blip}<a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
        "<pic:spPr><a:xfrm><a:off x='0' y='0'/><a:ext cx='914400' cy='914400'/></a:xfrm><a:prstGeom prst='rect'/></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r></w:p>";

    [Fact]
    public void KeepsPageReferenceResultsTheSvgOfAPictureAndTheImageOfAFirstPageHeader()
    {
        // Bytes fed to both PNG image parts.
        var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAFElEQVR4nGP4z8AARwwoHDQuggMAnqMP8dxMDd4AAAAASUVORK5CYII=");
        // The blip embeds rIdP and also lists an SVG blip pointing at rIdS, so the picture has a
        // raster part and an SVG part.
        var svgPicture = Picture("<a:blip r:embed='rIdP'><a:extLst>" +
            "<a:ext uri='{28A0092B-C50C-407E-A947-70E740481C1C}'><a14:useLocalDpi xmlns:a14='http://schemas.microsoft.com/office/drawing/2010/main' val='0'/></a:ext>" +
            "<a:ext uri='{96DAC541-7B7A-43D3-8B79-37D633B846F1}'><asvg:svgBlip xmlns:asvg='http://schemas.microsoft.com/office/drawing/2016/SVG/main' r:embed='rIdS'/></a:ext></a:extLst></a:blip>");
        // A simple PAGEREF field whose cached result "7" must survive as paragraph text. The
        // section has a default header and a first-page header with titlePg.
        var docx = Docx("<w:p><w:fldSimple w:instr=' PAGEREF _Toc1 \\h '><w:r><w:t>7</w:t></w:r></w:fldSimple></w:p>" + svgPicture +
            "<w:sectPr><w:headerReference w:type='default' r:id='rIdH'/><w:headerReference w:type='first' r:id='rIdF'/><w:titlePg/></w:sectPr>", main =>
        {
            main.AddImagePart(ImagePartType.Png, "rIdP").FeedData(new MemoryStream(png));
            main.AddImagePart(ImagePartType.Svg, "rIdS").FeedData(new MemoryStream("<svg xmlns='http://www.w3.org/2000/svg'/>"u8.ToArray()));
            main.AddNewPart<HeaderPart>("rIdH").Header = new W.Header($"<w:hdr {Ns}>{P("every page")}</w:hdr>");
            var first = main.AddNewPart<HeaderPart>("rIdF");
            // The logo's image part hangs off the header part, not the main part, so its embed id
            // has to be resolved against the header.
            first.AddImagePart(ImagePartType.Png, "rIdI").FeedData(new MemoryStream(png));
            first.Header = new W.Header($"<w:hdr {Ns}>{Picture("<a:blip r:embed='rIdI'/>")}</w:hdr>");
        });

        var document = Read(docx);

        Assert.Equal("7", Text(Paragraphs(document.Elements).First()));
        var svg = document.Elements.Single(e => e.Type == ElementType.ImageReference).ImageReference.Id;
        // The body picture refers to the SVG part rather than the PNG in the blip's own embed.
        Assert.Equal("image/svg+xml", document.Images.Single(i => i.Id == svg).ContentType);
        var logo = document.Sections.Single().FirstHeader.Elements.Single(e => e.Type == ElementType.ImageReference);
        // An image used only in the first-page header is still listed in document.Images.
        Assert.Contains(document.Images, i => i.Id == logo.ImageReference.Id);
    }
}
