/*
 * Checks that PptxReader.ExtractPresentationArtifactBundle turns .pptx bytes into a serialized
 * ArtifactBundle. The root artifact holds the Presentation, and the other artifacts hold embedded
 * workbooks. Most tests read the sample deck. Two first edit a copy in memory with the Open XML
 * SDK: the bytes are written to an expandable stream, the package is opened for editing, and it is
 * disposed before ToArray so the edits are saved. Text joins each paragraph's runs and separates
 * paragraphs with newlines.
 */
using Bradavel.Coworker.Bundle;
using Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using P = DocumentFormat.OpenXml.Presentation;
using C = DocumentFormat.OpenXml.Drawing.Charts;

public class PptxReaderTests
{
    static readonly byte[] Sample = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "sample.pptx"));

    /// <summary>
    /// Decodes the returned bytes as an ArtifactBundle.
    /// </summary>
    static ArtifactBundle Read(byte[] pptx) => ArtifactBundle.Parser.ParseFrom(PptxReader.ExtractPresentationArtifactBundle(pptx, false));

    /// <summary>
    /// Runs are joined with no separator and paragraphs with "\n".
    /// </summary>
    static string Text(Element element) => string.Join("\n", element.Paragraphs.Select(p => string.Concat(p.Runs.Select(r => r.Text))));

    [Fact]
    public void ReadsTheDeckIntoABundle()
    {
        var bundle = Read(Sample);

        // The root is found by RootArtifactId, not by its position in the list.
        var root = bundle.Artifacts.Single(a => a.Id == bundle.RootArtifactId).Presentation;
        Assert.Equal(2, root.Slides.Count);
        Assert.Contains(root.Slides[0].Elements, e => Text(e) == "Quarterly Report");
        Assert.Contains(root.Slides[0].NotesSlide.Elements, e => Text(e) == "Speak about revenue first.");
        var table = root.Slides[1].Elements.Single(e => e.Type == ElementType.Table).Table;
        // Wraps the cell's paragraphs in a throwaway Element so that Text can be reused.
        Assert.Equal("Region", Text(new Element { Paragraphs = { table.Rows[0].Cells[0].Paragraphs } }));
        var chartId = root.Slides[1].Elements.Single(e => e.Type == ElementType.ChartReference).ChartReference.Id;
        Assert.Equal("Sales by region", root.Charts.Single(c => c.Id == chartId).Title);
        Assert.Contains(bundle.Artifacts, a => a.Workbook is not null);
    }

    [Fact]
    public void KeepsSlideListOrderMastersBeforeTheirLayoutsAndTheSlideSize()
    {
        using var stream = new MemoryStream();
        // An expandable MemoryStream holding the sample is needed because Open with true edits the
        // package in place.
        stream.Write(Sample);
        using (var document = PresentationDocument.Open(stream, true))
        {
            var slideIds = document.PresentationPart!.Presentation.SlideIdList!;
            var first = slideIds.Elements<P.SlideId>().First();
            // Moves the first slide id to the end; the slide parts keep their names, so only the
            // list order changes.
            first.Remove();
            slideIds.Append(first);
        }

        var presentation = Read(stream.ToArray()).Artifacts[0].Presentation;

        // Slide ids are part URIs and follow the slide list, not the part names.
        Assert.Equal(new[] { "/ppt/slides/slide2.xml", "/ppt/slides/slide1.xml" }, presentation.Slides.Select(s => s.Id));
        // Index is renumbered from the list position.
        Assert.Equal(new[] { 0, 1 }, presentation.Slides.Select(s => s.Index));
        // The master is listed before the layout based on it; the master's type is "master" and
        // the layout's is empty.
        Assert.Equal(new[] { "master", "" }, presentation.Layouts.Select(l => l.Type));
        Assert.Equal(presentation.Layouts[0].Id, presentation.Layouts[1].ParentLayoutId);
        Assert.All(presentation.Slides, s => Assert.Equal(presentation.Layouts[1].Id, s.UseLayoutId));
        // The deck's slide size is copied onto each slide: 9144000 × 5143500 EMU is 10 × 5.625
        // inches at 914400 EMU per inch.
        Assert.All(presentation.Slides, s => Assert.Equal((9144000L, 5143500L), (s.WidthEmu, s.HeightEmu)));
    }

    [Fact]
    public void KeepsRunStylesShapeFillsAndPictureReferences()
    {
        var presentation = Read(Sample).Artifacts[0].Presentation;
        var elements = presentation.Slides[0].Elements;

        var runs = elements.Single(e => e.Name == "Text 1").Paragraphs.Single().Runs;
        Assert.Equal(new[] { "Revenue up ", "12%" }, runs.Select(r => r.Text));
        Assert.False(runs[0].TextStyle.Bold);
        Assert.True(runs[1].TextStyle.Bold);
        // Colours are six-digit hex without "#".
        Assert.Equal("C00000", runs[1].TextStyle.Fill.Color.Value);
        // Hundredths of a point: 1800 is 18 pt.
        Assert.Equal(1800, runs[1].TextStyle.FontSize);

        var shape = elements.Single(e => e.Name == "Shape 2").Shape;
        Assert.Equal(FillType.Solid, shape.Fill.Type);
        Assert.Equal("92D050", shape.Fill.Color.Value);
        // 25400 EMU is a 2 pt line at 12700 EMU per point.
        Assert.Equal(25400, shape.Line.WidthEmu);

        var picture = elements.Single(e => e.Type == ElementType.ImageReference);
        Assert.Equal("image/png", presentation.Images.Single(i => i.Id == picture.ImageReference.Id).ContentType);
    }

    [Fact]
    public void AddsEachEmbeddedWorkbookOnceUnderItsPartUri()
    {
        var bundle = Read(Sample);

        // Exactly one artifact besides the root, so the embedded workbook is added once.
        var workbook = Assert.Single(bundle.Artifacts, a => a.Id != bundle.RootArtifactId);
        // The artifact id is the embedded part's URI, and its title is the last path segment of
        // that URI.
        Assert.Equal("/ppt/embeddings/Microsoft_Excel_Worksheet1.xlsx", workbook.Id);
        Assert.Equal("Microsoft_Excel_Worksheet1.xlsx", workbook.Title);
        Assert.NotEmpty(workbook.Workbook.Sheets);
        Assert.Equal("presentation", bundle.RootArtifactId);
    }

    [Fact]
    public void ReadsAJustifiedBodyAnchorAndAWireframeThatIsOff()
    {
        using var stream = new MemoryStream();
        stream.Write(Sample);
        using (var document = PresentationDocument.Open(stream, true))
        {
            var slidePart = document.PresentationPart!.SlideParts.First();
            // Sets the first bodyPr's anchor to "just".
            slidePart.Slide.Descendants<DocumentFormat.OpenXml.Drawing.BodyProperties>().First().SetAttribute(new DocumentFormat.OpenXml.OpenXmlAttribute("anchor", "", "just"));
            var plotArea = document.PresentationPart.SlideParts.SelectMany(s => s.ChartParts).Single().ChartSpace.Descendants<C.PlotArea>().Single();
            // Replaces the bar chart with a surface chart whose wireframe flag is false. Inserting
            // after the bar chart and then removing it keeps the new chart where the old one was
            // in the plot area.
            plotArea.GetFirstChild<C.BarChart>()!.InsertAfterSelf(new C.SurfaceChart(new C.Wireframe { Val = false },
                new C.AxisId { Val = 2094734554 }, new C.AxisId { Val = 2094734552 }, new C.AxisId { Val = 2094734556 }));
            plotArea.GetFirstChild<C.BarChart>()!.Remove();
        }

        var deck = Read(stream.ToArray()).Artifacts[0].Presentation;
        // The unusual anchor does not stop the deck from being read.
        Assert.Equal(2, deck.Slides.Count);
        // An explicit false wireframe is read as false.
        Assert.False(deck.Charts.Single().SurfaceOptions.Wireframe);
    }

    [Fact]
    public void RejectsBytesThatAreNotAPresentation()
    {
        // A valid Word package opens as a zip but is not a presentation.
        using var docx = new MemoryStream();
        using (var word = WordprocessingDocument.Create(docx, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            word.AddMainDocumentPart().Document = new(new DocumentFormat.OpenXml.Wordprocessing.Body());

        // The two failures give different exceptions: InvalidDataException for a package of the
        // wrong kind, and FileFormatException for bytes that are not a package.
        Assert.Throws<InvalidDataException>(() => PptxReader.ExtractPresentationArtifactBundle(docx.ToArray(), false));
        Assert.Throws<FileFormatException>(() => PptxReader.ExtractPresentationArtifactBundle(new byte[] { 1, 2, 3 }, false));
    }
}
