/*
 * Turns the bytes of a .pptx package into a serialized protobuf Presentation message. Package-wide
 * data is gathered before the slide loop, and each slide appends its own charts to the same chart
 * list that the layouts filled. A map from each SlidePart to its built Slide is filled during the
 * loop and then passed to ExtractComments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Google.Protobuf;
using Bradavel.Coworker.Pptx;
using P = DocumentFormat.OpenXml.Presentation;

public partial class PptxReader
{
    /// <summary>Every part of the package, each once, breadth-first from the package root.</summary>
    internal static IEnumerable<OpenXmlPart> AllParts(OpenXmlPackage package) => package.GetAllParts();

    /// <summary>
    /// Reads a pptx into the serialized <see cref="Presentation"/> proto: theme, layouts
    /// (masters first, each followed by its layouts), table styles, fonts, images and view
    /// properties, then the slides in <c>sldIdLst</c> order with their charts and notes,
    /// then the comment threads that point into them.
    /// </summary>
    private static byte[] ExtractSlidesProto(byte[] pptxBytes, bool flag)
    {
        // The package is opened read-only, and both using declarations keep the stream and package
        // open until the method returns.
        using var input = new System.IO.MemoryStream(pptxBytes);
        using var document = PresentationDocument.Open(input, false);
        var presentationPart = document.PresentationPart
            ?? throw new InvalidOperationException("The package has no presentation part.");

        var presentation = new Presentation { Theme = ExtractTheme(presentationPart) };
        // Only the layouts and their charts are kept from the tuple.
        var (_, layouts, charts) = ExtractLayouts(presentationPart);
        presentation.Layouts.AddRange(layouts);
        presentation.Charts.AddRange(charts);
        // The property pattern assigns the field only when the extractor returns something, so
        // otherwise the field stays unset.
        if (ExtractTableStyles(presentationPart) is { } tableStyles)
            presentation.TableStyles = tableStyles;
        presentation.Fonts.AddRange(ExtractEmbeddedFonts(presentationPart));
        presentation.Images.AddRange(ExtractAllImages(document));
        if (ExtractPresentationViewProperties(presentationPart.ViewPropertiesPart?.ViewProperties) is { } viewProperties)
            presentation.ViewProperties = viewProperties;

        var slideSize = presentationPart.Presentation?.SlideSize;
        var slides = new Dictionary<SlidePart, Slide>();
        // When the presentation has no slide id list, the loop runs zero times and no slides are
        // produced.
        foreach (var slideId in presentationPart.Presentation?.SlideIdList?.Elements<P.SlideId>() ?? Enumerable.Empty<P.SlideId>())
        {
            // Ids whose part is not a SlidePart are skipped.
            if (presentationPart.GetPartById(slideId.RelationshipId!) is not SlidePart slidePart)
                continue;
            var (_, background, elements) = ParseCommonSlideData(slidePart.Slide?.CommonSlideData, isLayout: false, slidePart);
            // Index is the count of slides already added, so skipped ids leave no gaps: if the
            // second of three ids is skipped, the third slide gets Index 1. A missing slide size
            // gives 0 width and height, and a missing layout gives an empty UseLayoutId.
            var slide = new Slide
            {
                Index = presentation.Slides.Count,
                Id = slidePart.Uri.ToString(),
                UseLayoutId = slidePart.SlideLayoutPart?.Uri.ToString() ?? "",
                WidthEmu = slideSize?.Cx?.Value ?? 0,
                HeightEmu = slideSize?.Cy?.Value ?? 0,
                Background = background,
                NotesSlide = ExtractSpeakerNotes(slidePart),
            };
            if (elements is not null) slide.Elements.AddRange(elements);
            ApplyOptionalBool(slidePart.Slide?.ShowMasterShapes, value => slide.ShowMasterShapes = value);
            // Slide charts are appended after the layout charts, in slide order.
            presentation.Charts.AddRange(ExtractCharts(slidePart.ChartParts, slidePart.ExtendedChartParts));
            presentation.Slides.Add(slide);
            // Keying by part lets ExtractComments find the Slide built for each SlidePart.
            slides[slidePart] = slide;
        }

        ExtractComments(document, presentation, slides);
        return presentation.ToByteArray();
    }
}
