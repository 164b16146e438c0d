/*
 * Turns the guide entries in a slide master's extension list into PresentationGuide objects,
 * yielding one for each ExtendedGuide element only as the caller enumerates. It also declares a
 * small value-type context that carries a layout flag, an optional part and an optional inherited
 * group fill.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml.Office2013.PowerPoint;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    [StructLayout(LayoutKind.Auto)]
    private struct ShapeWalkContext
    {
        public bool isLayout;
        public OpenXmlPart? partCtx;
        public Fill? inheritedGroupFill;
    }

    public static IEnumerable<PresentationGuide> ExtractGuideList(SlideMaster master)
    {
        // A master with no extension list gives an empty sequence instead of null, and Descendants
        // finds guide lists at any depth.
        var extendedGuides = master.SlideMasterExtensionList?
            .Descendants<SlideGuideList>() ?? Enumerable.Empty<SlideGuideList>();

        foreach (var guide in extendedGuides.SelectMany(guideList => guideList.Elements<ExtendedGuide>()))
        {
            var pg = new PresentationGuide();
            // Each value is copied only when the XML sets it, so missing attributes keep
            // PresentationGuide's defaults.
            if (guide.Id?.Value is { } id) pg.Id = id;
            if (guide.Name?.Value is { } name) pg.Name = name;
            if (guide.Orientation?.Value is { } orientation) pg.Orientation = MapGuideOrientation(orientation);
            if (guide.Position?.Value is { } position) pg.Position = position;
            if (guide.IsUserDrawn?.Value is { } userDrawn) pg.UserDrawn = userDrawn;
            if (ToProtoColor(guide.ColorType) is { } color) pg.Color = color;
            yield return pg;
        }
    }
}
