/*
 * Exercises PptxExport end to end: each test builds or reads a Presentation model, wraps it in an
 * ArtifactBundle, exports it to PPTX bytes and inspects the package with the Open XML SDK or reads
 * it back with PptxReader. The helpers chain: Deck supplies master m1 with one title layout l1,
 * Export adds the deck as root artifact "deck" beside any extra artifacts and opens the result
 * read-only, and ExportChart places one chart frame on one slide before calling Export. Many tests
 * run OpenXmlValidator for the Microsoft365 format, so schema order and allowed values are checked
 * as well as the presence of parts.
 */
using Bradavel.Coworker.Bundle;
using Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using Google.Protobuf;
using Xunit;
using P = DocumentFormat.OpenXml.Presentation;
using C = DocumentFormat.OpenXml.Drawing.Charts;

public class PptxExportTests
{
    /// <summary>
    /// The sample deck is read once from the data folder beside the test binaries and shared by the
    /// tests that use it.
    /// </summary>
    static readonly byte[] Sample = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "sample.pptx"));

    /// <summary>
    /// Concatenates the text of every run in every paragraph, giving one comparable string per
    /// element.
    /// </summary>
    static string Text(Element element) => string.Concat(element.Paragraphs.SelectMany(p => p.Runs).Select(r => r.Text));

    /// <summary>
    /// Reads a package back into the model: the reader returns serialized bundle bytes, which are
    /// parsed, and the first artifact's presentation is taken.
    /// </summary>
    static Presentation Read(byte[] pptx) => ArtifactBundle.Parser.ParseFrom(PptxReader.ExtractPresentationArtifactBundle(pptx, false)).Artifacts[0].Presentation;

    static PresentationDocument Export(Presentation presentation, params Artifact[] others)
    {
        // The root id names the presentation artifact; extra artifacts such as workbooks are added
        // after it so the exporter can find them by id.
        var bundle = new ArtifactBundle { RootArtifactId = "deck", Artifacts = { new Artifact { Id = "deck", Presentation = presentation } } };
        bundle.Artifacts.Add(others);
        // The false argument opens the package read-only; callers dispose the returned document.
        return PresentationDocument.Open(new MemoryStream(PptxExport.ExportProtoToPptx(bundle.ToByteArray())), false);
    }

    /// <summary>
    /// Every deck built here has master m1 and title layout l1, so slides can use l1 without
    /// further setup.
    /// </summary>
    static Presentation Deck(params Slide[] slides) => new()
    {
        Layouts = { new Layout { Id = "m1", Type = "master" }, new Layout { Id = "l1", ParentLayoutId = "m1", Type = "title" } },
        Slides = { slides },
    };

    [Fact]
    public void WritesTheReadDeckBackAsAValidPackageThatReadsTheSame()
    {
        // The reader's bundle bytes go straight to the exporter without being parsed into a model
        // first.
        var pptx = PptxExport.ExportProtoToPptx(PptxReader.ExtractPresentationArtifactBundle(Sample, false));

        using (var document = PresentationDocument.Open(new MemoryStream(pptx), false))
        {
            Assert.Empty(new OpenXmlValidator(FileFormatVersions.Microsoft365).Validate(document));
        }

        var before = Read(Sample);
        var after = Read(pptx);
        // Compares the text of each element slide by slide; the lines below compare one shape, the
        // image bytes, table paragraphs, chart data and notes text.
        Assert.Equal(before.Slides.Select(s => s.Elements.Select(Text)), after.Slides.Select(s => s.Elements.Select(Text)));
        Assert.Equal(before.Slides[0].Elements[2].Shape, after.Slides[0].Elements[2].Shape);
        var picture = after.Slides[0].Elements.Single(e => e.Type == ElementType.ImageReference);
        // The image is looked up through the id the exported picture references rather than by
        // position.
        Assert.Equal(before.Images.Single().Data, after.Images.Single(i => i.Id == picture.ImageReference.Id).Data);
        Assert.Equal(before.Slides[1].Elements[0].Table.Rows.Select(r => r.Cells.Select(c => c.Paragraphs)), after.Slides[1].Elements[0].Table.Rows.Select(r => r.Cells.Select(c => c.Paragraphs)));
        var chartId = after.Slides[1].Elements.Single(e => e.Type == ElementType.ChartReference).ChartReference.Id;
        // Reduces a chart to its title plus its one series' name, categories and values joined
        // with commas; Single fails if a chart has more than one series.
        static object Data(Chart c) => (c.Title, c.Series.Select(s => (s.Name, string.Join(",", s.Categories), string.Join(",", s.Values))).Single());
        Assert.Equal(Data(before.Charts.Single()), Data(after.Charts.Single(c => c.Id == chartId)));
        Assert.Equal(before.Slides.Select(s => s.NotesSlide.Elements.Select(Text)), after.Slides.Select(s => s.NotesSlide.Elements.Select(Text)));
    }

    [Fact]
    public void EachLayoutGoesUnderItsMasterAndEachSlideUnderItsLayout()
    {
        // The first slide uses l2, which sits under the second master m2, so the slide must follow
        // its layout across masters.
        var deck = Deck(new Slide { UseLayoutId = "l2" }, new Slide { UseLayoutId = "l1" });
        deck.Layouts.Add(new Layout { Id = "m2", Type = "master", Theme = new Theme { Name = "Second" } });
        deck.Layouts.Add(new Layout { Id = "l2", ParentLayoutId = "m2" });

        using var document = Export(deck);

        var presentationPart = document.PresentationPart!;
        var masters = presentationPart.Presentation.SlideMasterIdList!.Elements<P.SlideMasterId>()
            .Select(id => (SlideMasterPart)presentationPart.GetPartById(id.RelationshipId!)).ToList();
        // The first master shares the presentation's theme part, while m2 gets its own theme named
        // Second.
        Assert.Same(presentationPart.ThemePart, masters[0].ThemePart);
        Assert.Equal("Second", masters[1].ThemePart!.Theme.Name);
        var firstSlide = (SlidePart)presentationPart.GetPartById(presentationPart.Presentation.SlideIdList!.Elements<P.SlideId>().First().RelationshipId!);
        // masters[1] is the master whose theme is Second, and the slide using l2 must sit under
        // that master.
        Assert.Same(masters[1], firstSlide.SlideLayoutPart!.SlideMasterPart);
        Assert.Equal(P.SlideLayoutValues.Title, masters[0].SlideLayoutParts.Single().SlideLayout.Type!.Value);
        var ids = presentationPart.Presentation.SlideMasterIdList.Elements<P.SlideMasterId>().Select(i => i.Id!.Value)
            .Concat(masters.SelectMany(m => m.SlideMaster.SlideLayoutIdList!.Elements<P.SlideLayoutId>().Select(i => i.Id!.Value)));
        // Master and layout ids share one number space: m1, m2, l1 and l2 must give four distinct
        // values.
        Assert.Equal(4, ids.Distinct().Count());
        // A slide naming a layout that does not exist makes the export throw KeyNotFoundException.
        Assert.Throws<KeyNotFoundException>(() => Export(Deck(new Slide { UseLayoutId = "missing" })));
    }

    [Fact]
    public void SendsEachElementToTheBuilderOfItsKind()
    {
        // Three bytes of image data, checked later as the length of the written image part.
        var image = new Image { Id = "/ppt/media/a.png", ContentType = "image/png", Data = ByteString.CopyFrom(1, 2, 3) };
        var group = new Element
        {
            Type = ElementType.Group,
            Bbox = new BoundingBox { XEmu = 10, YEmu = 10, WidthEmu = 100, HeightEmu = 100 },
            Children =
            {
                new Element { Type = ElementType.Shape, Shape = new ShapeElement { Geometry = ShapeGeometry.Ellipse } },
                new Element { Type = ElementType.Shape, Shape = new ShapeElement { Geometry = ShapeGeometry.StraightConnector1 } },
                new Element { Type = ElementType.ImageReference, ImageReference = new ImageReference { Id = image.Id } },
            },
        };
        var deck = Deck(new Slide { UseLayoutId = "l1", Elements = { group } });
        deck.Images.Add(image);

        using var document = Export(deck);

        var slidePart = document.PresentationPart!.SlideParts.Single();
        var written = slidePart.Slide.CommonSlideData!.ShapeTree!.Elements<P.GroupShape>().Single();
        // The first two children of a group shape are its non-visual and group shape properties,
        // so Skip(2) leaves the members: the ellipse becomes a shape, the straight connector a
        // connection shape and the image reference a picture, in model order.
        Assert.Equal(new[] { typeof(P.Shape), typeof(P.ConnectionShape), typeof(P.Picture) }, written.ChildElements.Skip(2).Select(e => e.GetType()));
        var embed = written.GetFirstChild<P.Picture>()!.BlipFill!.Blip!.Embed!.Value!;
        // The picture's embed relationship resolves on the slide part to the image part holding
        // the three bytes.
        Assert.Equal(3, ((ImagePart)slidePart.GetPartById(embed)).GetStream().Length);
    }

    [Fact]
    public void WritesAChartExFrameWithTheWorkbookOfTheBundle()
    {
        // A treemap is written as an extended chart part whose data comes from the workbook
        // artifact named by ExternalData.
        var chart = new Chart
        {
            Id = "/ppt/charts/chartEx1.xml",
            Type = Chart.Types.ChartType.Treemap,
            Series = { new Series { Name = "S", Categories = { "a", "b" }, Values = { 2, 1 } } },
            ExternalData = new ChartExternalData { ArtifactId = "/book.xlsx" },
        };
        var frame = new Element { Type = ElementType.ChartReference, ChartReference = new ChartReference { Id = chart.Id } };
        var deck = Deck(new Slide { UseLayoutId = "l1", Elements = { frame } });
        deck.Charts.Add(chart);

        using var document = Export(deck, new Artifact { Id = "/book.xlsx", Workbook = new Bradavel.Coworker.Xlsx.Workbook() });

        var chartPart = document.PresentationPart!.SlideParts.Single().ExtendedChartParts.Single();
        // The workbook artifact is embedded as a package part of the chart.
        Assert.NotNull(chartPart.EmbeddedPackagePart);
        // Exporting the same deck without the /book.xlsx artifact throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Export(deck));
    }

    [Fact]
    public void NotesShareOneNotesMasterAndCommentsGoToTheirSlide()
    {
        // One notes Slide object is reused by both slides to check that a single notes master is
        // written.
        var notes = new Slide { Elements = { new Element { Type = ElementType.Text, PlaceholderType = "body", Paragraphs = { new Paragraph { Runs = { new TextRun { Text = "Say it" } } } } } } };
        var deck = Deck(new Slide { Id = "s1", UseLayoutId = "l1", NotesSlide = notes }, new Slide { Id = "s2", UseLayoutId = "l1", NotesSlide = notes });
        deck.People.Add(new Person { Id = "p1", DisplayName = "Ann" });
        // The thread targets slide s2 only, so only the second slide should get a comment part.
        deck.Threads.Add(new Bradavel.Coworker.Pptx.Thread
        {
            Id = "c1",
            Target = new AnnotationTarget { Slide = new SlideTarget { SlideId = "s2" } },
            Comments = { new Comment { Id = "c1", AuthorId = "p1" } },
        });

        using var document = Export(deck);

        // Slide parts are sorted by URI so the assertions below can address them by position.
        var slides = document.PresentationPart!.SlideParts.OrderBy(p => p.Uri.ToString()).ToList();
        Assert.Single(document.PresentationPart.Presentation.NotesMasterIdList!.ChildElements);
        Assert.Same(slides[0].NotesSlidePart!.NotesMasterPart, slides[1].NotesSlidePart!.NotesMasterPart);
        Assert.Equal("Say it", slides[1].NotesSlidePart!.NotesSlide.InnerText);
        Assert.Empty(slides[0].commentParts);
        Assert.Single(slides[1].commentParts);
        // The person Ann is written to the presentation's authors part.
        Assert.Equal("Ann", document.PresentationPart.authorsPart!.AuthorList.Elements<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Author>().Single().Name);
    }

    [Fact]
    public void AJustifiedCellAnchorSmartArtAndAShapeWithOnlyALineStyleStayValid()
    {
        // The sample is changed in three places that the validator must still accept: a table cell
        // anchored with "just", a SmartArt element with one data point and a root layout node, and
        // a rectangle whose only style is a line reference.
        var deck = Read(Sample);
        deck.Slides[1].Elements.Single(e => e.Type == ElementType.Table).Table.Rows[0].Cells[0].Anchor = "just";
        deck.Slides[0].Elements.Add(new Element { Type = ElementType.SmartArt, Bbox = new BoundingBox { WidthEmu = 1000, HeightEmu = 1000 },
            SmartArt = new SmartArtElement { DataModel = new SmartArtDataModel { Points = { new SmartArtPoint { ModelId = "{00000000-0000-0000-0000-000000000001}" } } }, LayoutNode = new SmartArtLayoutNode { Name = "root" } } });
        deck.Slides[0].Elements.Add(new Element { Type = ElementType.Shape, Shape = new ShapeElement { Geometry = ShapeGeometry.Rect },
            Bbox = new BoundingBox { WidthEmu = 10, HeightEmu = 10 }, LineReference = new StyleReference { Index = "1" } });

        using var document = Export(deck);
        Assert.Empty(new OpenXmlValidator(FileFormatVersions.Microsoft365).Validate(document));
    }

    [Fact]
    public void APictureInTheNotesIsRelatedToTheNotesPartAndReadsBack()
    {
        var image = new Image { Id = "/ppt/media/a.png", ContentType = "image/png", Data = ByteString.CopyFrom(1, 2, 3) };
        // The image is referenced only from the notes slide, not from the slide itself.
        var deck = Deck(new Slide { UseLayoutId = "l1", NotesSlide = new Slide { Elements = { new Element { Type = ElementType.ImageReference, Name = "np", ImageReference = new ImageReference { Id = image.Id } } } } });
        deck.Images.Add(image);

        var bundle = new ArtifactBundle { RootArtifactId = "deck", Artifacts = { new Artifact { Id = "deck", Presentation = deck } } };
        var pptx = PptxExport.ExportProtoToPptx(bundle.ToByteArray());
        using (var document = PresentationDocument.Open(new MemoryStream(pptx), false))
        {
            // The image part belongs to the notes slide part, not to the slide part.
            Assert.Single(document.PresentationPart!.SlideParts.Single().NotesSlidePart!.ImageParts);
        }

        var after = Read(pptx);
        // Reading back must find the picture by name in the notes and resolve its image id to the
        // same bytes.
        var picture = after.Slides[0].NotesSlide.Elements.Single(e => e.Name == "np");
        Assert.Equal(image.Data, after.Images.Single(i => i.Id == picture.ImageReference.Id).Data);
    }

    [Fact]
    public void AChildOfAFlippedGroupIsMirroredInsideIt()
    {
        // The group is 2000 EMU wide at x 1000 over a child space 1000 wide, a scale of 2, so this
        // child at x 100 and width 200 covers 1200 to 1600 before the flip.
        var child = new Element { Type = ElementType.Shape, Name = "c", Shape = new ShapeElement { Geometry = ShapeGeometry.Rect }, Bbox = new BoundingBox { XEmu = 100, WidthEmu = 200, HeightEmu = 100 } };
        var group = new Element { Type = ElementType.Group, Children = { child }, Bbox = new BoundingBox { XEmu = 1000, WidthEmu = 2000, HeightEmu = 1000, HorizontalFlip = true },
            GroupChildBbox = new BoundingBox { WidthEmu = 1000, HeightEmu = 1000 } };
        var bundle = new ArtifactBundle { RootArtifactId = "deck", Artifacts = { new Artifact { Id = "deck", Presentation = Deck(new Slide { UseLayoutId = "l1", Elements = { group } }) } } };

        var bbox = Read(PptxExport.ExportProtoToPptx(bundle.ToByteArray())).Slides[0].Elements.Single(e => e.Name == "c").Bbox;
        // Mirroring inside the group gives 1000 + 2000 - (200 + 400) = 2400, the width stays 400,
        // and the child reads back with horizontal flip set.
        Assert.Equal((2400L, 400L, true), (bbox.XEmu, bbox.WidthEmu, bbox.HorizontalFlip));
    }

    [Fact]
    public void ATextRangeCommentWithOnlyAContextLengthReadsBack()
    {
        var deck = Read(Sample);
        var id = "{11111111-1111-1111-1111-111111111111}";
        deck.People.Add(new Person { Id = "p1", DisplayName = "Ann" });
        // The text-range target sets a length of 3 and a context holding only ContextLength 5.
        deck.Threads.Add(new Bradavel.Coworker.Pptx.Thread { Id = id, Comments = { new Comment { Id = id, AuthorId = "p1" } },
            Target = new AnnotationTarget { TextRange = new TextRangeTarget { SlideId = deck.Slides[0].Id, ElementId = deck.Slides[0].Elements[0].Id, Length = 3, Context = new TextRangeContext { ContextLength = 5 } } } });

        var bundle = new ArtifactBundle { RootArtifactId = "deck", Artifacts = { new Artifact { Id = "deck", Presentation = deck } } };
        // ContextLength must survive export and reading back as 5.
        Assert.Equal(5u, Read(PptxExport.ExportProtoToPptx(bundle.ToByteArray())).Threads.Single().Target.TextRange.Context.ContextLength);
    }

    static PresentationDocument ExportChart(Chart chart, params Artifact[] others)
    {
        // Each chart gets the fixed part path chart1.xml and sits alone on one slide using layout
        // l1.
        chart.Id = "/ppt/charts/chart1.xml";
        var deck = Deck(new Slide { UseLayoutId = "l1", Elements = { new Element { Type = ElementType.ChartReference, ChartReference = new ChartReference { Id = chart.Id } } } });
        deck.Charts.Add(chart);
        return Export(deck, others);
    }

    [Fact]
    public void SurfaceLine3DBubbleAndComboChartsAreValidAndScatterLabelsKeepToTheirPositions()
    {
        // S builds a series with two categories and values 1 and 2; G wraps one such series, named
        // after the chart type, in a group on axes 1 and 2.
        static Series S(string name) => new() { Name = name, Categories = { "a", "b" }, Values = { 1, 2 } };
        static ChartGroup G(Chart.Types.ChartType type) => new() { Type = type, AxisIds = { 1, 2 }, Series = { S(type.ToString()) } };
        // The combo chart has a bar group and a line group sharing axes 1 and 2, plus a series
        // axis 3 crossing axis 2.
        var charts = new[]
        {
            new Chart { Type = Chart.Types.ChartType.Surface, Series = { S("S") } },
            new Chart { Type = Chart.Types.ChartType.Line3D, Series = { S("S") } },
            new Chart { Type = Chart.Types.ChartType.Bubble,
                BubbleOptions = new BubbleOptions { VaryColors = false, Is3D = false, Scale = 100, ShowNegative = false, SizeRepresents = BubbleOptions.Types.SizeRepresents.Area },
                Series = { new Series { Name = "S", XValues = { 1, 2 }, Values = { 3, 4 }, BubbleSizes = { 5, 6 }, InvertIfNegative = false, Points = { new DataPoint { Idx = 0 } } } } },
            new Chart { Type = Chart.Types.ChartType.Combo, ChartGroups = { G(Chart.Types.ChartType.Bar), G(Chart.Types.ChartType.Line) },
                Axes = { new Axis { Kind = Axis.Types.AxisKind.Category, Id = 1, CrossingAxisId = 2 }, new Axis { Kind = Axis.Types.AxisKind.Value, Id = 2, CrossingAxisId = 1 },
                         new Axis { Kind = Axis.Types.AxisKind.Series, Id = 3, CrossingAxisId = 2 } } },
        };
        // Each chart is validated on its own chart part rather than the whole package.
        foreach (var chart in charts)
        {
            using var document = ExportChart(chart);
            Assert.Empty(new OpenXmlValidator(FileFormatVersions.Microsoft365).Validate(document.PresentationPart!.SlideParts.Single().ChartParts.Single()));
        }

        // A scatter series asks for InEnd labels, and the assertion below expects no position
        // element anywhere in the chart part.
        using var scatter = ExportChart(new Chart { Type = Chart.Types.ChartType.Scatter,
            Series = { new Series { Name = "S", XValues = { 1, 2 }, Values = { 3, 4 }, DataLabels = new DataLabels { Position = DataLabelPosition.InEnd, ShowValue = true } } } });
        Assert.Empty(scatter.PresentationPart!.SlideParts.Single().ChartParts.Single().ChartSpace.Descendants<C.DataLabelPosition>());
    }

    [Fact]
    public void AxisSkipsStockMarkersAndChartStyleTextFollowTheSchema()
    {
        // The category axis sets a tick label interval of 2, a tick mark interval of 3, a 100
        // percent label offset, multi-level labels off and bold text, all of which the validator
        // checks for order and range.
        static Axis Category() => new() { Kind = Axis.Types.AxisKind.Category, Id = 1, CrossingAxisId = 2, TickLabelInterval = 2, TickMarkInterval = 3,
            LabelOffsetPercent = 100, NoMultiLevelLabels = false, TextStyle = new TextStyle { Bold = true } };
        static Series S(string name) => new() { Name = name, Categories = { "a", "b" }, Values = { 1, 2 } };
        // The stock chart gets three series, the first with a data point and a marker whose symbol
        // is none.
        var charts = new[]
        {
            new Chart { Type = Chart.Types.ChartType.Bar, XAxis = Category(), Series = { S("S") } },
            new Chart { Type = Chart.Types.ChartType.Combo, ChartGroups = { new ChartGroup { Type = Chart.Types.ChartType.Bar, AxisIds = { 1, 2 }, Series = { S("S") } } },
                Axes = { Category(), new Axis { Kind = Axis.Types.AxisKind.Value, Id = 2, CrossingAxisId = 1 } } },
            new Chart { Type = Chart.Types.ChartType.Stock, Series = { new Series { Name = "S", Categories = { "a", "b" }, Values = { 1, 2 },
                Points = { new DataPoint { Idx = 0 } }, Marker = new Marker { Symbol = MarkerSymbol.None } }, S("L"), S("C") } },
        };
        foreach (var chart in charts)
        {
            using var document = ExportChart(chart);
            Assert.Empty(new OpenXmlValidator(FileFormatVersions.Microsoft365).Validate(document.PresentationPart!.SlideParts.Single().ChartParts.Single()));
        }

        // A title text style carrying both a highlight colour and a shadow.
        var highlighted = new TextStyle { Highlight = new Color { Type = ColorType.Rgb, Value = "FFFF00" }, Shadow = new TextShadowEffect { BlurRadius = 1 } };
        var treemap = new Chart { Type = Chart.Types.ChartType.Treemap, Series = { S("S") }, ExternalData = new ChartExternalData { ArtifactId = "/book.xlsx" },
            Style = new ChartStyleRef { ChartStyleEntries = { new ChartStyleEntry { Kind = ChartStyleEntry.Types.EntryKind.Title, TextStyle = highlighted } } } };
        using var styled = ExportChart(treemap, new Artifact { Id = "/book.xlsx", Workbook = new Bradavel.Coworker.Xlsx.Workbook() });
        // The chart style part belongs to the treemap's extended chart part and must hold exactly
        // one text character properties element.
        var textStyle = styled.PresentationPart!.SlideParts.Single().ExtendedChartParts.Single().GetPartsOfType<ChartStylePart>().Single().ChartStyle
            .Descendants<DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.TextCharacterPropertiesType>().Single();
        // The effect list must come before the highlight, so the children appear as effectLst then
        // highlight.
        Assert.Equal(new[] { "effectLst", "highlight" }, textStyle.ChildElements.Select(e => e.LocalName));
    }
}
