/*
 * Exports a presentation to .pptx from a serialized artifact bundle. ExportProtoToPptx parses the
 * bundle and opens an in-memory package. WritePresentation then builds the presentation part and
 * its theme, then each master and its layouts in list order, then each slide with its notes and
 * comments. The masters, layouts, slides and notes share BuildCommonSlideData, which passes a
 * running shape id through AppendElements into the builder for each element kind. PackageContext
 * carries the state of one export: the presentation, the bundle, the image cache that keeps one
 * image part per image, and a notes master created on first use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.JavaScript;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Bundle;
using Bradavel.Coworker.Pptx;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Cx = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using P = DocumentFormat.OpenXml.Presentation;
using P15 = DocumentFormat.OpenXml.Office2013.PowerPoint;

/// <summary>
/// Writes a presentation back to .pptx, the inverse of <c>PptxReader.ExtractPresentationArtifactBundle</c>:
/// the presentation part, its theme, the masters and layouts of <see cref="Presentation.Layouts"/>, then the
/// slides with their notes and comments. Each shape tree element goes to the builder of its kind.
/// </summary>
public static partial class PptxExport
{
    [System.Runtime.Versioning.SupportedOSPlatform("browser")]
    [JSExport]
    internal static byte[] ExportProtoToPptx(byte[] proto)
    {
        // ParseFrom throws on bytes that do not parse as a bundle.
        var bundle = ArtifactBundle.Parser.ParseFrom(proto);
        // Single requires exactly one artifact whose id is the root id, and throws if there are
        // none or several.
        var presentation = bundle.Artifacts.Single(a => a.Id == bundle.RootArtifactId).Presentation;
        using var stream = new MemoryStream();
        // The package is disposed before ToArray, which writes its parts into the stream; reading
        // the stream inside the block would return an incomplete package.
        using (var document = PresentationDocument.Create(stream, PresentationDocumentType.Presentation))
        {
            WritePresentation(document.AddPresentationPart(), new PackageContext(presentation, bundle));
        }

        return stream.ToArray();
    }

    /// <summary>
    /// One instance lives for the whole export, so image parts and the notes master are shared by
    /// every slide, layout and master.
    /// </summary>
    private sealed class PackageContext(Presentation presentation, ArtifactBundle bundle)
    {
        internal readonly Presentation Presentation = presentation;
        internal readonly ArtifactBundle Bundle = bundle;
        internal readonly ExportImagesPptx.ImageExportContext Images = new();
        /// <summary>
        /// Null until the first slide with notes; WriteNotesSlide creates it once and reuses it.
        /// </summary>
        internal NotesMasterPart? NotesMaster;
    }

    private static void WritePresentation(PresentationPart presentationPart, PackageContext context)
    {
        var presentation = context.Presentation;
        // Both id lists start empty: masters are added in the layout loop and slides in the slide
        // loop.
        var root = new P.Presentation
        {
            SlideMasterIdList = new P.SlideMasterIdList(),
            SlideIdList = new P.SlideIdList(),
            // Required; the message carries no notes size, so PowerPoint's default.
            NotesSize = new P.NotesSize { Cx = 6858000, Cy = 9144000 },
        };
        // Slide size comes from the first slide, and only when its width is positive; the width
        // and height are narrowed to int.
        if (presentation.Slides.FirstOrDefault() is { WidthEmu: > 0 } first)
        {
            root.SlideSize = new P.SlideSize { Cx = (int)first.WidthEmu, Cy = (int)first.HeightEmu };
        }

        if (presentation.DefaultTextStyle is { } defaultTextStyle)
        {
            root.DefaultTextStyle = new P.DefaultTextStyle(ExportLevelStyles.Build(defaultTextStyle.Levels, true));
        }

        if (presentation.HasFirstSlideNumber)
        {
            root.FirstSlideNum = presentation.FirstSlideNumber;
        }

        presentationPart.Presentation = root;
        // A single theme part under the presentation; with no theme message it is built from an
        // empty Theme.
        var themePart = presentationPart.AddNewPart<ThemePart>();
        themePart.Theme = ExportTheme.BuildTheme(presentation.Theme ?? new Theme());
        ExportCommentsPptx.WriteAuthorsPart(presentationPart, presentation.People);

        // Inverse of ExtractLayouts: each master is followed by its layouts (ParentLayoutId).
        var masterParts = new Dictionary<string, SlideMasterPart>();
        var layoutParts = new Dictionary<string, SlideLayoutPart>();
        // One counter serves both masters and layouts, so their ids never collide: a master, two
        // layouts and a second master get 2147483648, 2147483649, 2147483650 and 2147483651.
        var nextMasterOrLayoutId = 2147483648U;
        foreach (var layout in presentation.Layouts)
        {
            // Only the type "master" marks a master; any other type, including an empty one, is a
            // layout of the master named by ParentLayoutId.
            if (layout.Type == "master")
            {
                var masterPart = presentationPart.AddNewPart<SlideMasterPart>();
                // Equals on protobuf messages compares values, so a master whose theme equals the
                // presentation's shares the presentation theme part instead of getting a copy.
                if (layout.Theme is null || layout.Theme.Equals(presentation.Theme))
                {
                    masterPart.AddPart(themePart);
                }
                else
                {
                    masterPart.AddNewPart<ThemePart>().Theme = ExportTheme.BuildTheme(layout.Theme);
                }

                // BuildSlideMaster creates the empty layout id list that the layouts of this
                // master fill in later.
                masterPart.SlideMaster = BuildSlideMaster(masterPart, layout, context);
                root.SlideMasterIdList.Append(new P.SlideMasterId { Id = nextMasterOrLayoutId++, RelationshipId = presentationPart.GetIdOfPart(masterPart) });
                masterParts[layout.Id] = masterPart;
            }
            else
            {
                // A layout must come after its master in Layouts; otherwise the dictionary lookup
                // throws.
                var masterPart = masterParts[layout.ParentLayoutId];
                var layoutPart = masterPart.AddNewPart<SlideLayoutPart>();
                // The layout holds a relationship back to its master as well as being a child of
                // it.
                layoutPart.AddPart(masterPart);
                layoutPart.SlideLayout = BuildSlideLayout(layoutPart, layout, context);
                masterPart.SlideMaster!.SlideLayoutIdList!.Append(new P.SlideLayoutId { Id = nextMasterOrLayoutId++, RelationshipId = masterPart.GetIdOfPart(layoutPart) });
                layoutParts[layout.Id] = layoutPart;
            }
        }

        // Slide ids start at 256 and go up by one per slide in list order.
        var nextSlideId = 256U;
        foreach (var slide in presentation.Slides)
        {
            var slidePart = presentationPart.AddNewPart<SlidePart>();
            // UseLayoutId has to name a layout written above; a master id or an unknown id throws
            // here.
            slidePart.AddPart(layoutParts[slide.UseLayoutId]);
            // The color map override refers to the master mapping, so slides keep the master's
            // colours.
            slidePart.Slide = new P.Slide(
                BuildCommonSlideData(slidePart, null, slide.Background, slide.Elements, context),
                new P.ColorMapOverride(new A.MasterColorMapping()));
            if (slide.HasShowMasterShapes)
            {
                slidePart.Slide.ShowMasterShapes = slide.ShowMasterShapes;
            }

            // The same id is given to the comments writer, so comments point at the slide that was
            // just added.
            var slideId = nextSlideId++;
            root.SlideIdList.Append(new P.SlideId { Id = slideId, RelationshipId = presentationPart.GetIdOfPart(slidePart) });
            if (slide.NotesSlide is { } notes)
            {
                WriteNotesSlide(presentationPart, slidePart, notes, context);
            }

            ExportCommentsPptx.WriteCommentsForSlide(slidePart, slide, presentation, slideId);
        }
    }

    /// Inverse of ParseLayoutMaster: cSld, clrMap, the (then filled) layout list, hf, txStyles and guides.
    private static P.SlideMaster BuildSlideMaster(SlideMasterPart masterPart, Layout layout, PackageContext context)
    {
        // The color map falls back to an empty message, and every title, body and other text style
        // is always written.
        var master = new P.SlideMaster
        {
            CommonSlideData = BuildCommonSlideData(masterPart, layout.Name, layout.Background, layout.Elements, context),
            ColorMap = BuildColorMap(layout.ColorMap ?? new ColorMap()),
            SlideLayoutIdList = new P.SlideLayoutIdList(),
            TextStyles = new P.TextStyles(
                new P.TitleStyle(ExportLevelStyles.Build(layout.TitleLevelStyles, true)),
                new P.BodyStyle(ExportLevelStyles.Build(layout.BodyLevelStyles, true)),
                new P.OtherStyle(ExportLevelStyles.Build(layout.OtherLevelStyles, true))),
        };
        if (layout.FurnitureVisibility is { } visibility)
        {
            master.HeaderFooter = BuildHeaderFooter(visibility);
        }

        if (layout.SlideGuides.Count > 0)
        {
            // Inverse of ParseSlideMasterGuides: p15:sldGuideLst in the master's extension list.
            var guides = new P15.SlideGuideList(layout.SlideGuides.Select((guide, index) => new P15.ExtendedGuide
            {
                Id = (uint)index + 1,
                Orientation = guide.Orientation == PresentationGuide.Types.GuideOrientation.Vertical ? P.DirectionValues.Vertical : P.DirectionValues.Horizontal,
                Position = guide.HasPosition ? guide.Position : null,
            }));
            master.SlideMasterExtensionList = new P.SlideMasterExtensionList(
                new P.SlideMasterExtension(guides) { Uri = "{27BBF7A9-308A-43DC-89C8-2F10F3537804}" });
        }

        return master;
    }

    /// Inverse of ParseLayout and ApplySlideLayoutMetadata.
    private static P.SlideLayout BuildSlideLayout(SlideLayoutPart layoutPart, Layout layout, PackageContext context)
    {
        var slideLayout = new P.SlideLayout
        {
            CommonSlideData = BuildCommonSlideData(layoutPart, layout.Name, layout.Background, layout.Elements, context),
            ColorMapOverride = new P.ColorMapOverride(new A.MasterColorMapping()),
        };
        // The layout type string is turned directly into the schema enum value.
        if (!string.IsNullOrEmpty(layout.Type))
        {
            slideLayout.Type = new P.SlideLayoutValues(layout.Type);
        }

        // Each attribute below is written only when its presence flag is set, so a layout keeps
        // the defaults it had when read.
        if (layout.HasMatchingName)
        {
            slideLayout.MatchingName = layout.MatchingName;
        }

        if (layout.HasPreserve)
        {
            slideLayout.Preserve = layout.Preserve;
        }

        if (layout.HasUserDrawn)
        {
            slideLayout.UserDrawn = layout.UserDrawn;
        }

        if (layout.HasShowMasterShapes)
        {
            slideLayout.ShowMasterShapes = layout.ShowMasterShapes;
        }

        if (layout.HasShowMasterPlaceholderAnimations)
        {
            slideLayout.ShowMasterPlaceholderAnimations = layout.ShowMasterPlaceholderAnimations;
        }

        if (layout.FurnitureVisibility is { } visibility)
        {
            slideLayout.HeaderFooter = BuildHeaderFooter(visibility);
        }

        return slideLayout;
    }

    /// Inverse of ParseFurnitureVisibility.
    private static P.HeaderFooter BuildHeaderFooter(SlideFurnitureVisibility visibility) => new()
    {
        SlideNumber = visibility.HasSlideNumber ? visibility.SlideNumber : null,
        Header = visibility.HasHeader ? visibility.Header : null,
        Footer = visibility.HasFooter ? visibility.Footer : null,
        DateTime = visibility.HasDateTime ? visibility.DateTime : null,
    };

    /// <summary>
    /// Every slot is set from its string through InnerText, so the message has to hold valid scheme
    /// index tokens.
    /// </summary>
    private static P.ColorMap BuildColorMap(ColorMap colorMap) => new()
    {
        Background1 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Bg1 },
        Text1 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Tx1 },
        Background2 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Bg2 },
        Text2 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Tx2 },
        Accent1 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Accent1 },
        Accent2 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Accent2 },
        Accent3 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Accent3 },
        Accent4 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Accent4 },
        Accent5 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Accent5 },
        Accent6 = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Accent6 },
        Hyperlink = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.Hlink },
        FollowedHyperlink = new EnumValue<A.ColorSchemeIndexValues> { InnerText = colorMap.FolHlink },
    };

    /// Inverse of ExtractSpeakerNotes, which reads the notes' shape tree against the notes part: the
    /// elements are built against the notes part. A notes slide needs a notes master; one (empty) serves all.
    private static void WriteNotesSlide(PresentationPart presentationPart, SlidePart slidePart, Slide notes, PackageContext context)
    {
        // Created on the first notes slide only: it uses the presentation theme part, takes its
        // colours from the first master's color map (or an empty one), and has an empty shape
        // tree.
        if (context.NotesMaster is null)
        {
            context.NotesMaster = presentationPart.AddNewPart<NotesMasterPart>();
            context.NotesMaster.AddPart(presentationPart.ThemePart!);
            var colorMap = context.Presentation.Layouts.FirstOrDefault(l => l.Type == "master")?.ColorMap ?? new ColorMap();
            context.NotesMaster.NotesMaster = new P.NotesMaster(
                BuildCommonSlideData(context.NotesMaster, null, null, Enumerable.Empty<Element>(), context),
                BuildColorMap(colorMap));
            // The notes master list is set once here; its entry holds the relationship id, not a
            // numeric id.
            presentationPart.Presentation.NotesMasterIdList = new P.NotesMasterIdList(
                new P.NotesMasterId { Id = presentationPart.GetIdOfPart(context.NotesMaster) });
        }

        // The notes part sits under the slide and links both to the shared notes master and back
        // to its slide.
        var notesPart = slidePart.AddNewPart<NotesSlidePart>();
        notesPart.AddPart(context.NotesMaster);
        notesPart.AddPart(slidePart);
        notesPart.NotesSlide = new P.NotesSlide(
            BuildCommonSlideData(notesPart, null, notes.Background, notes.Elements, context),
            new P.ColorMapOverride(new A.MasterColorMapping()));
    }

    /// Inverse of ParseCommonSlideData: name, background and shape tree.
    private static P.CommonSlideData BuildCommonSlideData(OpenXmlPart hostPart, string? name, Background? background, IEnumerable<Element> elements, PackageContext context)
    {
        var commonSlideData = new P.CommonSlideData();
        if (!string.IsNullOrEmpty(name))
        {
            commonSlideData.Name = name;
        }

        if (background is not null)
        {
            commonSlideData.Background = BuildBackground(hostPart, background, context);
        }

        // The shape tree's own group properties take id 1, so the shapes in it are numbered from
        // 2.
        var shapeTree = new P.ShapeTree(
            new P.NonVisualGroupShapeProperties(
                new P.NonVisualDrawingProperties { Id = 1U, Name = string.Empty },
                new P.NonVisualGroupShapeDrawingProperties(),
                new P.ApplicationNonVisualDrawingProperties()),
            new P.GroupShapeProperties(new A.TransformGroup()));
        // Each tree counts from 2 again; passing the counter by reference through nested groups
        // keeps ids unique within one tree.
        var nextShapeId = 2U;
        AppendElements(shapeTree, hostPart, elements, context, ref nextShapeId);
        commonSlideData.ShapeTree = shapeTree;
        return commonSlideData;
    }

    /// Inverse of ParseBackground: p:bgRef, or p:bgPr with the fill (a picture fill as a:blipFill).
    private static P.Background BuildBackground(OpenXmlPart hostPart, Background background, PackageContext context)
    {
        // A style reference takes precedence, and any fill in the message is then ignored.
        if (background.Ref is { } backgroundRef)
        {
            return new P.Background(new P.BackgroundStyleReference(
                new A.SchemeColor { Val = new EnumValue<A.SchemeColorValues> { InnerText = backgroundRef.SchemeColor } })
            {
                Index = (uint)backgroundRef.Index
            });
        }

        var fill = ExportDrawingUtils.FromProtoFill(background.Fill);
        // A picture fill replaces the converted fill with an a:blipFill whose relationships belong
        // to this host part.
        if (background.Fill?.ImageReference is { } imageReference)
        {
            var (relId, svgRelId) = ExportImagesPptx.CreateImageRelationshipsForRef(hostPart, imageReference, context.Presentation.Images, context.Images);
            fill = ExportImagesPptx.BuildDrawingPictureBlipFill(relId, svgRelId, background.Fill);
        }

        // With no usable fill a:noFill is written; the effect list is always present and empty.
        return new P.Background(new P.BackgroundProperties(fill ?? new A.NoFill(), new A.EffectList()));
    }

    /// Inverse of ParseShapeTree: each element to the builder of its kind.
    private static void AppendElements(OpenXmlCompositeElement tree, OpenXmlPart hostPart, IEnumerable<Element> elements, PackageContext context, ref uint nextShapeId)
    {
        var images = context.Presentation.Images;
        foreach (var element in elements)
        {
            // Order matters: a group type wins over any kind, and connectors are checked before
            // ordinary shapes. SmartArt is only built on slide parts; elsewhere, like any other
            // unmatched kind, it gives null and is dropped.
            OpenXmlElement? built = element switch
            {
                { Type: ElementType.Group } => BuildGroupShape(hostPart, element, context, ref nextShapeId),
                { KindCase: Element.KindOneofCase.Table } => ExportTablesPptx.BuildTableGraphicFrame(hostPart, element, images, context.Images, ref nextShapeId),
                { KindCase: Element.KindOneofCase.SmartArt } when hostPart is SlidePart slidePart => ExportSmartArtPptx.BuildSmartArtGraphicFrame(slidePart, element, images, context.Images, ref nextShapeId),
                { KindCase: Element.KindOneofCase.ChartReference } => BuildChartGraphicFrame(hostPart, element, context, ref nextShapeId),
                { KindCase: Element.KindOneofCase.ImageReference } => BuildPicture(hostPart, element, context, ref nextShapeId),
                { KindCase: Element.KindOneofCase.Shape or Element.KindOneofCase.None } when element.Connector is not null || element.Shape is { } shape && ExportShapesPptx.IsConnectorGeometry(shape.Geometry)
                    => ExportConnectorsPptx.BuildConnectorFromElement(element, ref nextShapeId),
                { KindCase: Element.KindOneofCase.Shape or Element.KindOneofCase.None } => ExportShapesPptx.BuildShapeFromElement(hostPart, element, images, context.Images, ref nextShapeId),
                _ => null,
            };
            if (built is not null)
            {
                tree.Append(built);
            }
        }
    }

    /// p:grpSp holding the element's children; without GroupChildBbox the children use the group's own space.
    private static P.GroupShape BuildGroupShape(OpenXmlPart hostPart, Element element, PackageContext context, ref uint nextShapeId)
    {
        var transform = new A.TransformGroup();
        // Without a bounding box the group gets an empty transform.
        if (element.Bbox is { } bbox)
        {
            // With no child box the children use the group's own box, so child coordinates equal
            // slide coordinates with no scaling.
            var childBox = element.GroupChildBbox ?? bbox;
            transform = new A.TransformGroup(
                new A.Offset { X = bbox.XEmu, Y = bbox.YEmu },
                new A.Extents { Cx = bbox.WidthEmu, Cy = bbox.HeightEmu },
                new A.ChildOffset { X = childBox.XEmu, Y = childBox.YEmu },
                new A.ChildExtents { Cx = childBox.WidthEmu, Cy = childBox.HeightEmu })
            {
                Rotation = bbox.HasRotation ? bbox.Rotation : null,
                HorizontalFlip = bbox.HasHorizontalFlip ? bbox.HorizontalFlip : null,
                VerticalFlip = bbox.HasVerticalFlip ? bbox.VerticalFlip : null,
            };
        }

        // The group takes its id before its children, so a group numbered 5 with two children
        // gives them 6 and 7.
        var group = new P.GroupShape(
            new P.NonVisualGroupShapeProperties(
                ExportShapesPptx.BuildNonVisualDrawingProperties(nextShapeId++, element.Name ?? "Group", element),
                new P.NonVisualGroupShapeDrawingProperties(),
                new P.ApplicationNonVisualDrawingProperties()),
            new P.GroupShapeProperties(transform));
        AppendElements(group, hostPart, element.Children, context, ref nextShapeId);
        return group;
    }

    /// Inverse of ParsePicture: p:pic with the image's blip fill, geometry, line, style and effects.
    private static P.Picture BuildPicture(OpenXmlPart hostPart, Element element, PackageContext context, ref uint nextShapeId)
    {
        // The picture always has its aspect-ratio lock set.
        var nonVisualProperties = new P.NonVisualPictureProperties(
            ExportShapesPptx.BuildNonVisualDrawingProperties(nextShapeId++, element.Name ?? "Picture", element),
            new P.NonVisualPictureDrawingProperties(new A.PictureLocks { NoChangeAspect = true }),
            new P.ApplicationNonVisualDrawingProperties { PlaceholderShape = ExportShapesPptx.BuildPlaceholderShapeMetadata(element) });

        var (relId, svgRelId) = ExportImagesPptx.CreateImageRelationshipsForRef(hostPart, element.ImageReference, context.Presentation.Images, context.Images);
        var drawingBlipFill = ExportImagesPptx.BuildDrawingPictureBlipFill(relId, svgRelId, element.Fill ?? new Fill());
        // The shared builder makes a DrawingML blip fill; its children are cloned into the
        // presentation p:blipFill because they already belong to the first element.
        var blipFill = new P.BlipFill(drawingBlipFill.ChildElements.Select(child => child.CloneNode(true)))
        {
            RotateWithShape = drawingBlipFill.RotateWithShape?.Value
        };

        var shapeProperties = new P.ShapeProperties();
        if (element.Bbox is not null)
        {
            shapeProperties.Transform2D = ExportShapesPptx.BuildTransform2D(element.Bbox);
        }

        // Geometry is written when the picture had a preset or a mask; a mask with no geometry
        // name, or no mask, gives "rect".
        if (element.PictureHasPresetGeometry || element.ImageMask is not null)
        {
            var preset = string.IsNullOrEmpty(element.ImageMask?.Geometry) ? "rect" : element.ImageMask.Geometry;
            shapeProperties.Append(new A.PresetGeometry(ExportShapesPptx.BuildAdjustValueList(element.ImageMask?.AdjustmentList))
            {
                Preset = new A.ShapeTypeValues(preset)
            });
        }

        if (ExportShapesPptx.BuildOutlineFromProtoLine(element.Line, element.LineReference is not null) is { } outline)
        {
            shapeProperties.Append(outline);
        }

        var picture = new P.Picture(nonVisualProperties, blipFill, shapeProperties);
        ExportShapeEffects.AppendEffects(element, picture);
        if (ExportDrawingUtils.FromProtoScene3D(element.Scene3D) is { } scene3D)
        {
            shapeProperties.Append(scene3D);
        }

        if (ExportDrawingUtils.FromProtoShape3D(element.Shape3D) is { } shape3D)
        {
            shapeProperties.Append(shape3D);
        }

        if (ExportShapesPptx.BuildShapeStyleForElement(element) is { } style)
        {
            picture.ShapeStyle = style;
        }

        return picture;
    }

    /// Inverse of ParseGraphicFrame's chart branch: the chart of Presentation.Charts with the referenced id
    /// in a chart-ex part (with its style and embedded workbook) or else a classic chart part.
    private static P.GraphicFrame? BuildChartGraphicFrame(OpenXmlPart hostPart, Element element, PackageContext context, ref uint nextShapeId)
    {
        // The first chart whose id matches is used; with no match, chart is null and the element
        // is built by neither branch that needs one.
        var chart = context.Presentation.Charts.FirstOrDefault(c => c.Id == element.ChartReference.Id);
        A.GraphicData graphicData;
        // An extended chart is tried first; only when no extended chart space is built does the
        // classic chart part follow.
        if (chart is not null && ExportCharts.BuildExtendedChartSpace(chart) is { } extendedChartSpace)
        {
            var chartPart = hostPart.AddNewPart<ExtendedChartPart>();
            chartPart.ChartSpace = extendedChartSpace;
            ExportCharts.AttachChartPartData(chartPart, extendedChartSpace, chart, context.Bundle);
            graphicData = new A.GraphicData(new Cx.RelId { Id = hostPart.GetIdOfPart(chartPart) })
            {
                Uri = "http://schemas.microsoft.com/office/drawing/2014/chartex"
            };
        }
        else if (ExportCharts.BuildChartSpace(chart) is { } chartSpace)
        {
            var chartPart = hostPart.AddNewPart<ChartPart>();
            chartPart.ChartSpace = chartSpace;
            graphicData = new A.GraphicData(new C.ChartReference { Id = hostPart.GetIdOfPart(chartPart) })
            {
                Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart"
            };
        }
        else
        {
            // No chart part was made, and no shape id is used, so the element is left out of the
            // shape tree.
            return null;
        }

        // With no bounding box, the frame is placed at the origin with zero size.
        var bbox = element.Bbox ?? new BoundingBox();
        return new P.GraphicFrame(
            new P.NonVisualGraphicFrameProperties(
                ExportShapesPptx.BuildNonVisualDrawingProperties(nextShapeId++, element.Name ?? "Chart", element),
                new P.NonVisualGraphicFrameDrawingProperties(),
                new P.ApplicationNonVisualDrawingProperties()),
            new P.Transform(
                new A.Offset { X = bbox.XEmu, Y = bbox.YEmu },
                new A.Extents { Cx = bbox.WidthEmu, Cy = bbox.HeightEmu }),
            new A.Graphic(graphicData));
    }
}
