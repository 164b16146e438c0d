using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;

/// <summary>
/// Reads an Office Open XML presentation (`.pptx`) and produces the
/// <see cref="Presentation"/> proto.
/// </summary>
public partial class PptxReader
{
    /// <summary>
    /// In PresentationML the slide-master/layout graph is rooted at the
    /// presentation part, not at individual slides. A single deck may carry
    /// multiple masters, and a single master may carry multiple layouts.
    /// We flatten that graph into one global layout table keyed by URI.
    /// </summary>
    private static (Dictionary<string, Layout> layoutsByUri, List<Layout> orderedLayouts, List<Chart> sharedCharts)
        ExtractLayouts(PresentationPart pp)
    {
        // One pass fills three outputs: a lookup by part URI, the same layouts in document order,
        // and the charts hosted directly on master parts.
        var layoutsByUri = new Dictionary<string, Layout>();
        var orderedLayouts = new List<Layout>();
        var sharedCharts = new List<Chart>();

        // Masters follow sldMasterIdLst order and each master's layouts come right after it. For
        // example, orderedLayouts holds master A, A's layouts, master B, then B's layouts.
        foreach (var master in GetSlideMastersInPresentationOrder(pp).ToList())
        {
            var layout = ParseLayoutMaster(master, master.Uri.ToString());
            if (layout is not null)
            {
                orderedLayouts.Add(layout);
                // Keyed by the part URI stored as Id. If two entries share a URI, the dictionary
                // keeps the later one while orderedLayouts keeps both.
                layoutsByUri[layout.Id] = layout;
            }

            // Master charts are gathered even when the master yields no layout because its
            // SlideMaster root is null.
            sharedCharts.AddRange(
                ExtractCharts(master.ChartParts, master.ExtendedChartParts));

            foreach (var layoutPart in GetSlideLayoutsInMasterOrder(master))
            {
                // The layout's own part URI becomes its Id, and the owning master's URI becomes
                // its ParentLayoutId.
                layout = ParseLayout(layoutPart, layoutPart.Uri.ToString(), master);
                if (layout is not null)
                {
                    orderedLayouts.Add(layout);
                    layoutsByUri[layout.Id] = layout;
                }
            }
        }
        return (layoutsByUri, orderedLayouts, sharedCharts);
    }

    /// <summary>
    /// Yield each <c>SlideMasterPart</c> in <c>sldMasterIdLst</c> order via the
    /// presentation part's typed relationships.
    /// </summary>
    private static IEnumerable<SlideMasterPart> GetSlideMastersInPresentationOrder(
        PresentationPart presentationPart)
    {
        // A missing Presentation root or master list yields nothing instead of throwing.
        foreach (var idPart in presentationPart.Presentation?.SlideMasterIdList?.ChildElements
            .OfType<DocumentFormat.OpenXml.Presentation.SlideMasterId>()
            ?? Enumerable.Empty<DocumentFormat.OpenXml.Presentation.SlideMasterId>())
        {
            // The type test skips any relationship id that resolves to a part other than a slide
            // master.
            if (presentationPart.GetPartById(idPart.RelationshipId!) is SlideMasterPart master)
            {
                yield return master;
            }
        }
    }

    /// <summary>
    /// Yield each <c>SlideLayoutPart</c> referenced by a master in
    /// <c>sldLayoutIdLst</c> order via the master part's typed relationships.
    /// </summary>
    private static IEnumerable<SlideLayoutPart> GetSlideLayoutsInMasterOrder(SlideMasterPart master)
    {
        // A master without sldLayoutIdLst contributes no layouts. Ids resolving to a non-layout
        // part are skipped.
        foreach (var idPart in master.SlideMaster?.SlideLayoutIdList?.ChildElements
            .OfType<DocumentFormat.OpenXml.Presentation.SlideLayoutId>()
            ?? Enumerable.Empty<DocumentFormat.OpenXml.Presentation.SlideLayoutId>())
        {
            if (master.GetPartById(idPart.RelationshipId!) is SlideLayoutPart layout)
            {
                yield return layout;
            }
        }
    }

    /// <summary>
    /// Builds the master entry with Type "master". It is the only entry carrying a theme, color
    /// map, text styles and guides; ParseLayout sets none of these.
    /// </summary>
    private static Layout? ParseLayoutMaster(SlideMasterPart master, string uri)
    {
        // A master part with no root element yields no layout, but its charts are still collected
        // by the caller.
        var slideMaster = master.SlideMaster;
        if (slideMaster is null)
        {
            return null;
        }

        // The master shape tree and master text styles are template defaults.
        // We preserve them separately from slide-level overrides so the renderer
        // can reproduce native inheritance instead of baking it into each slide.
        var (name, background, elements) =
            ParseCommonSlideData(slideMaster.CommonSlideData, isLayout: true, master);

        // Body, title and other text styles stay separate per outline level so each placeholder
        // kind can inherit from the right list.
        var (bodyLevelStyles, titleLevelStyles, otherLevelStyles) =
            ParseTextStyles(slideMaster.TextStyles, master);

        var theme = ExtractTheme(master.ThemePart);

        // ColorMap maps semantic schemeClr names ("tx1", "bg1", etc.) to logical
        // theme slots ("dk1", "lt1", ...). We mirror that mapping verbatim into the
        // proto so renderers don't have to fetch it from the master separately.
        var cm = slideMaster.ColorMap;
        // A missing clrMap, or any missing attribute in it, becomes "" rather than a default
        // mapping, so consumers must treat "" as unmapped.
        var colorMap = new ColorMap
        {
            Accent1 = cm?.Accent1?.InnerText ?? "",
            Accent2 = cm?.Accent2?.InnerText ?? "",
            Accent3 = cm?.Accent3?.InnerText ?? "",
            Accent4 = cm?.Accent4?.InnerText ?? "",
            Accent5 = cm?.Accent5?.InnerText ?? "",
            Accent6 = cm?.Accent6?.InnerText ?? "",
            Bg1 = cm?.Background1?.InnerText ?? "",
            Bg2 = cm?.Background2?.InnerText ?? "",
            Tx1 = cm?.Text1?.InnerText ?? "",
            Tx2 = cm?.Text2?.InnerText ?? "",
            Hlink = cm?.Hyperlink?.InnerText ?? "",
            FolHlink = cm?.FollowedHyperlink?.InnerText ?? "",
        };

        var layout = new Layout
        {
            Name = name,
            Type = "master",
            Id = uri,
            Background = background,
            ColorMap = colorMap,
            Theme = theme,
        };
        // Left unset when the master has no p:hf, so an absent element stays distinguishable from
        // one whose flags are all false.
        if (ParseFurnitureVisibility(slideMaster.HeaderFooter) is { } masterHeaderFooter)
            layout.FurnitureVisibility = masterHeaderFooter;
        // Guides come only from the master's extension list, not from base PresentationML
        // elements.
        layout.SlideGuides.AddRange(ParseSlideMasterGuides(slideMaster));
        if (elements is not null) layout.Elements.AddRange(elements);
        if (bodyLevelStyles is not null) layout.BodyLevelStyles.AddRange(bodyLevelStyles);
        if (titleLevelStyles is not null) layout.TitleLevelStyles.AddRange(titleLevelStyles);
        if (otherLevelStyles is not null) layout.OtherLevelStyles.AddRange(otherLevelStyles);
        return layout;
    }

    private static IEnumerable<PresentationGuide> ParseSlideMasterGuides(DocumentFormat.OpenXml.Presentation.SlideMaster master)
    {
        // Descendants picks up extended guides nested at any depth under the extension list. No
        // extension list yields no guides.
        foreach (var guide in master.SlideMasterExtensionList?
            .Descendants<DocumentFormat.OpenXml.Office2013.PowerPoint.ExtendedGuide>()
            ?? Enumerable.Empty<DocumentFormat.OpenXml.Office2013.PowerPoint.ExtendedGuide>())
        {
            var proto = new PresentationGuide
            {
                Orientation = MapGuideOrientation(guide.Orientation?.Value ?? DocumentFormat.OpenXml.Presentation.DirectionValues.Horizontal),
            };
            // Position is set only when present, so an explicit 0 differs from an absent position.
            if (guide.Position?.Value is { } position)
            {
                proto.Position = position;
            }
            yield return proto;
        }
    }

    private static PresentationGuide.Types.GuideOrientation MapGuideOrientation(DocumentFormat.OpenXml.Presentation.DirectionValues value)
    {
        if (value == DocumentFormat.OpenXml.Presentation.DirectionValues.Horizontal)
            return PresentationGuide.Types.GuideOrientation.Horizontal;
        if (value == DocumentFormat.OpenXml.Presentation.DirectionValues.Vertical)
            return PresentationGuide.Types.GuideOrientation.Vertical;
        // Any other DirectionValues member maps to Unspecified.
        return PresentationGuide.Types.GuideOrientation.Unspecified;
    }

    /// <summary>
    /// Builds a layout entry tied to its master through ParentLayoutId, so consumers walk back to
    /// the master for theme, color map and text styles.
    /// </summary>
    private static Layout? ParseLayout(SlideLayoutPart layout, string uri, SlideMasterPart owningMaster)
    {
        var sl = layout.SlideLayout;
        if (sl is null)
        {
            return null;
        }

        // parentLayoutId persists the master/layout association.
        var (name, background, elements) =
            ParseCommonSlideData(sl.CommonSlideData, isLayout: true, layout);

        // A layout without a type attribute gets Type "".
        var type = sl.Type?.ToString() ?? "";
        var parentLayoutId = owningMaster.Uri?.ToString();

        var proto = new Layout
        {
            Name = name,
            Id = uri,
            Type = type,
            Background = background,
        };
        ApplySlideLayoutMetadata(proto, sl);
        if (ParseFurnitureVisibility(sl.HeaderFooter) is { } layoutHeaderFooter)
            proto.FurnitureVisibility = layoutHeaderFooter;
        if (elements is not null) proto.Elements.AddRange(elements);
        // Left unset when the master part has no URI.
        if (!string.IsNullOrEmpty(parentLayoutId))
        {
            proto.ParentLayoutId = parentLayoutId;
        }
        return proto;
    }

    private static void ApplySlideLayoutMetadata(Layout proto, DocumentFormat.OpenXml.Presentation.SlideLayout layout)
    {
        // Each flag is copied only when its attribute is present, so an absent attribute is not
        // read as false.
        ApplyOptionalBool(layout.ShowMasterShapes, value => proto.ShowMasterShapes = value);
        ApplyOptionalBool(layout.ShowMasterPlaceholderAnimations, value => proto.ShowMasterPlaceholderAnimations = value);
        ApplyOptionalBool(layout.Preserve, value => proto.Preserve = value);
        ApplyOptionalBool(layout.UserDrawn, value => proto.UserDrawn = value);
        // An attribute present without a parsed value still sets MatchingName, to "".
        if (layout.MatchingName is not null)
        {
            proto.MatchingName = layout.MatchingName?.Value ?? "";
        }
    }

    /// <summary>
    /// Returns null when there is no p:hf. An empty p:hf returns an object with no flags set.
    /// </summary>
    private static SlideFurnitureVisibility? ParseFurnitureVisibility(DocumentFormat.OpenXml.Presentation.HeaderFooter? headerFooter)
    {
        if (headerFooter is null)
            return null;
        var visibility = new SlideFurnitureVisibility();
        ApplyOptionalBool(headerFooter.SlideNumber, value => visibility.SlideNumber = value);
        ApplyOptionalBool(headerFooter.Header, value => visibility.Header = value);
        ApplyOptionalBool(headerFooter.Footer, value => visibility.Footer = value);
        ApplyOptionalBool(headerFooter.DateTime, value => visibility.DateTime = value);
        return visibility;
    }

    /// <summary>
    /// Calls apply only when the attribute exists and holds a parsed value; otherwise the target
    /// keeps its prior state.
    /// </summary>
    private static void ApplyOptionalBool(DocumentFormat.OpenXml.BooleanValue? value, Action<bool> apply)
    {
        if (value is not null && value.HasValue)
        {
            apply(value.Value);
        }
    }

    /// <summary>
    /// Common shape tree / background extraction depends on which part provides
    /// the XML. Master and layout parts expose different strongly typed wrappers,
    /// so we pass in the already-selected <c>CommonSlideData</c> and part context
    /// rather than forcing one universal base type through the API.
    /// </summary>
    private static (string? name, Background? background, List<Element>? elements)
        ParseCommonSlideData(DocumentFormat.OpenXml.Presentation.CommonSlideData? csd, bool isLayout, DocumentFormat.OpenXml.Packaging.OpenXmlPart partCtx)
    {
        // No cSld yields (null, null, null) for name, background and elements.
        if (csd is null)
        {
            return (null, null, null);
        }
        var background = ParseBackground(csd.Background, partCtx);
        var elements = ParseShapeTree(csd.ShapeTree, isLayout, partCtx);
        // An unnamed cSld gives "" rather than null for the name.
        return (csd.Name?.Value ?? "", background, elements);
    }

    private static Background? ParseBackground(DocumentFormat.OpenXml.Presentation.Background? bg, DocumentFormat.OpenXml.Packaging.OpenXmlPart partCtx)
    {
        if (bg is null)
        {
            return null;
        }

        // A p:bg holding neither bgRef nor bgPr still yields an empty Background rather than null.
        var proto = new Background();

        // Some decks use `p:bg/p:bgRef` instead of explicit background fill.
        // Preserve that theme/style reference separately from the resolved fill,
        // because the renderer may want raw inheritance first and a computed
        // snapshot only as a convenience/fallback layer above it.
        var bgRef = bg.BackgroundStyleReference;
        if (bgRef is not null)
        {
            proto.Ref = new BackgroundRef
            {
                Index = (int)(bgRef.Index?.Value ?? 0U),
                SchemeColor = bgRef.SchemeColor?.Val?.ToString() ?? "",
            };
        }

        var bgProps = bg.BackgroundProperties;
        if (bgProps is not null)
        {
            // When the converter returns no fill, Fill stays unset while any Ref is kept.
            var fill = ToProtoFill(bgProps, partCtx);
            if (fill is not null)
            {
                proto.Fill = fill;
            }
        }

        return proto;
    }

    /// <summary>
    /// Map a PPTX placeholder-type string (from <c>ph@type</c>) to a proto
    /// <see cref="ElementType"/>. PPTX strings are lowercase tokens like "title",
    /// "sldimg", "pic". Returns <see cref="ElementType.Unspecified"/>
    /// for a missing type and for the long tail we don't currently distinguish.
    /// </summary>
    private static ElementType PlaceholderTypeToElementType(string? ptype)
    {
        // Null, empty or whitespace-only types map to Unspecified.
        if (string.IsNullOrWhiteSpace(ptype))
        {
            return ElementType.Unspecified;
        }

        // String switches compare ordinally and case-sensitively, so "Title" falls through to
        // Unspecified.
        return ptype switch
        {
            "title" or "body" or "ctrtitle" or "subtitle" or "dt" or "sldnum" or "ftr" or "hdr" => ElementType.Text,
            "sldimg" or "pic" or "clipart" or "slideimage" => ElementType.Image,
            "chart" => ElementType.Chart,
            "table" or "tbl" => ElementType.Table,
            "media" => ElementType.VideoReference,
            "object" or "obj" or "dgm" or "diagram" => ElementType.Shape,
            _ => ElementType.Unspecified,
        };
    }

    /// <summary>
    /// <para>Walk a shape tree and build the proto element list.</para>
    ///
    /// <para>This is recursive because OOXML supports group-shapes: a
    /// <c>p:grpSp</c> holds its own child shapes, which may themselves be
    /// group-shapes. We flatten the tree into the proto.</para>
    /// </summary>
    private static List<Element>? ParseShapeTree(
        DocumentFormat.OpenXml.Presentation.ShapeTree? st,
        bool isLayout,
        DocumentFormat.OpenXml.Packaging.OpenXmlPart partCtx)
    {
        if (st is null)
        {
            return null;
        }

        var elements = new List<Element>();
        // The group fill is read from this tree's grpSpPr with no outer fill, then handed down to
        // shapes, connectors, nested groups and alternate content.
        var groupFill = ResolveGroupFill(st.GroupShapeProperties, partCtx, null);

        // Flatten group shapes and recurse into nested group shapes. Grouping is
        // a UI convenience in PowerPoint; the interchange proto just needs a
        // complete ordered element list per shape tree.

        foreach (var child in st.ChildElements)
        {
            // Children not matched here, such as nvGrpSpPr, grpSpPr or extLst, are skipped.
            switch (child)
            {
                case DocumentFormat.OpenXml.Presentation.Shape shape:
                    {
                        var element = ParseShape(shape, isLayout, partCtx);
                        // Only shapes and connectors receive the group fill directly; pictures and
                        // graphic frames are added without it.
                        ApplyGroupFill(element, groupFill);
                        elements.Add(element);
                        break;
                    }
                case DocumentFormat.OpenXml.Presentation.GraphicFrame gf:
                    {
                        var element = ParseGraphicFrame(gf, partCtx);
                        // A frame that parses to null is dropped, while shapes, pictures and
                        // connectors are always added.
                        if (element is not null)
                        {
                            elements.Add(element);
                        }
                        break;
                    }
                case DocumentFormat.OpenXml.Presentation.Picture pic:
                    {
                        var element = ParsePicture(pic, partCtx);
                        elements.Add(element);
                        break;
                    }
                case DocumentFormat.OpenXml.Presentation.ConnectionShape cxn:
                    {
                        var element = ParseConnectionShape(cxn, isLayout, partCtx);
                        ApplyGroupFill(element, groupFill);
                        elements.Add(element);
                        break;
                    }
                case DocumentFormat.OpenXml.Presentation.GroupShape grp:
                    // Each top-level group starts from the identity transform and inherits this
                    // tree's group fill.
                    elements.AddRange(
                        ParseGroupShape(grp, isLayout, partCtx, GroupTransform.Identity, groupFill));
                    break;
                // mc:AlternateContent — Microsoft 365 commonly carries a
                // shape/table/chart whose body is in a `Choice` (e.g. requiring
                // the PowerPoint 2021 namespace) and whose plain `Fallback`
                // must not also be rendered. The unwrapped visuals keep the
                // group fill.
                case DocumentFormat.OpenXml.AlternateContent ac:
                    {
                        var inner = ParseAlternateContent(ac, isLayout, partCtx, groupFill);
                        if (inner is not null)
                        {
                            elements.AddRange(inner);
                        }
                        break;
                    }
            }
        }
        return elements;
    }

    /// <summary>
    /// Parse an <c>mc:AlternateContent</c> block by taking the first
    /// <c>Choice</c> that yields elements, and only if none does, the
    /// <c>Fallback</c> (rendering both would duplicate the object). Returns
    /// <c>null</c> when no branch yields an element so the caller emits
    /// nothing rather than fabricating one.
    /// </summary>
    private static List<Element>? ParseAlternateContent(
        DocumentFormat.OpenXml.AlternateContent ac,
        bool isLayout,
        DocumentFormat.OpenXml.Packaging.OpenXmlPart partCtx,
        Fill? inheritedGroupFill)
    {
        // Choices are tried in document order. The first that produces at least one element wins,
        // and later choices and the fallback are not parsed.
        foreach (var choice in ac.Elements<DocumentFormat.OpenXml.AlternateContentChoice>())
        {
            var parsed = ParseAlternateContentBranch(
                choice.ChildElements, isLayout, partCtx, inheritedGroupFill);
            if (parsed is not null) return parsed;
        }
        // Only the first Fallback element is considered.
        var fallback = ac.GetFirstChild<DocumentFormat.OpenXml.AlternateContentFallback>();
        if (fallback is not null)
        {
            var parsed = ParseAlternateContentBranch(
                fallback.ChildElements, isLayout, partCtx, inheritedGroupFill);
            if (parsed is not null) return parsed;
        }
        return null;
    }

    private static List<Element>? ParseAlternateContentBranch(
        IEnumerable<DocumentFormat.OpenXml.OpenXmlElement> children,
        bool isLayout,
        DocumentFormat.OpenXml.Packaging.OpenXmlPart partCtx,
        Fill? inheritedGroupFill)
    {
        // The branch is the content of a single object element, so delegating
        // to ParseShapeTree returns exactly the shape/picture/graphic
        // frame/group/connector that branch holds.
        var branch = new DocumentFormat.OpenXml.Presentation.ShapeTree();
        foreach (var child in children)
        {
            // Each child is deep-cloned because an SDK element belongs to one parent, so the
            // Choice or Fallback in the source document stays unchanged.
            branch.AppendChild(child.CloneNode(true));
        }
        // The temporary tree has no grpSpPr of its own, so the enclosing group's fill is applied
        // below instead.
        var parsed = ParseShapeTree(branch, isLayout, partCtx);
        // An empty result counts as no result, letting the caller move on to the next choice or
        // the fallback.
        if (parsed is null || parsed.Count == 0) return null;
        // The branch's shapes formed the enclosing group's body, so they
        // inherit that group's fill.
        foreach (var e in parsed) ApplyGroupFill(e, inheritedGroupFill);
        return parsed;
    }

    /// <summary>Map OOXML's <see cref="DocumentFormat.OpenXml.Drawing.Charts.LegendPositionValues"/> to the proto <see cref="LegendPosition"/> enum.</summary>
    public static LegendPosition MapLegendPosition(DocumentFormat.OpenXml.Drawing.Charts.LegendPositionValues? value)
    {
        // A null position maps to Unspecified; other unlisted members do the same below.
        if (value is not { } v)
        {
            return LegendPosition.Unspecified;
        }

        if (v == DocumentFormat.OpenXml.Drawing.Charts.LegendPositionValues.Bottom)
        {
            return LegendPosition.Bottom;
        }

        if (v == DocumentFormat.OpenXml.Drawing.Charts.LegendPositionValues.Top)
        {
            return LegendPosition.Top;
        }

        if (v == DocumentFormat.OpenXml.Drawing.Charts.LegendPositionValues.Left)
        {
            return LegendPosition.Left;
        }

        if (v == DocumentFormat.OpenXml.Drawing.Charts.LegendPositionValues.Right)
        {
            return LegendPosition.Right;
        }

        if (v == DocumentFormat.OpenXml.Drawing.Charts.LegendPositionValues.TopRight)
        {
            return LegendPosition.TopRight;
        }

        return LegendPosition.Unspecified;
    }

    /// <summary>Build a bounding box from <c>a:xfrm</c> for a regular <see cref="Shape"/>.</summary>
    public static BoundingBox? ParseBoundingBox(DocumentFormat.OpenXml.Drawing.Transform2D? xfrm)
    {
        if (xfrm is null)
        {
            return null;
        }

        // Only the outer a:off and a:ext are read; for a group, its child-space offset and extents
        // are not part of the box.
        return ToBbox(xfrm.Extents, xfrm.Offset, xfrm.Rotation, xfrm.HorizontalFlip, xfrm.VerticalFlip);
    }

    /// <summary>Build a bounding box from <c>a:xfrm</c> for a <c>p:grpSp</c> (TransformGroup has child-space coordinates).</summary>
    public static BoundingBox? ParseBoundingBox(DocumentFormat.OpenXml.Drawing.TransformGroup? xfrm)
    {
        if (xfrm is null)
        {
            return null;
        }

        return ToBbox(xfrm.Extents, xfrm.Offset, xfrm.Rotation, xfrm.HorizontalFlip, xfrm.VerticalFlip);
    }

    public static BoundingBox? ToBbox(
        DocumentFormat.OpenXml.Drawing.Extents extents,
        DocumentFormat.OpenXml.Drawing.Offset offset,
        DocumentFormat.OpenXml.Int32Value rotation,
        DocumentFormat.OpenXml.BooleanValue flipH,
        DocumentFormat.OpenXml.BooleanValue flipV)
    {
        // Missing offset or extents returns null rather than a box at the origin.
        if (extents is null || offset is null)
        {
            return null;
        }

        var x = offset?.X?.Value;
        var y = offset?.Y?.Value;
        var cx = extents?.Cx?.Value;
        var cy = extents?.Cy?.Value;
        // All four coordinates must be present; a partly specified transform yields no box.
        if (x.HasValue && y.HasValue && cx.HasValue && cy.HasValue)
        {
            var bbox = new BoundingBox
            {
                XEmu = x.Value,
                YEmu = y.Value,
                WidthEmu = cx.Value,
                HeightEmu = cy.Value,
            };
            // rot is kept raw in 60000ths of a degree. For example, 5400000 is a 90° turn.
            if (rotation is not null && rotation.HasValue)
            {
                bbox.Rotation = rotation.Value;
            }
            // Flip flags are set only when their attribute is present.
            if (flipH is not null && flipH.HasValue)
            {
                bbox.HorizontalFlip = flipH.Value;
            }
            if (flipV is not null && flipV.HasValue)
            {
                bbox.VerticalFlip = flipV.Value;
            }
            return bbox;
        }
        return null;
    }

    /// <summary>Build a bounding box from <c>a:xfrm</c> for a graphic frame (chart frame / table frame).</summary>
    public static BoundingBox? ParseBoundingBox(DocumentFormat.OpenXml.Presentation.Transform? xfrm)
    {
        if (xfrm is null)
        {
            return null;
        }

        return ToBbox(xfrm.Extents, xfrm.Offset, xfrm.Rotation, xfrm.HorizontalFlip, xfrm.VerticalFlip);
    }

    /// <summary>
    /// Comments reference authors by id into the presentation's authors part.
    /// Materialize a Person per distinct author id, then walk every slide's
    /// comment parts and emit one Thread per comment that yields one.
    /// </summary>
    private static void ExtractComments(
        PresentationDocument doc,
        Presentation proto,
        Dictionary<SlidePart, Slide> slideProtos)
    {
        // Track which Person ids we've already added so multiple threads from
        // the same author don't get duplicate Person rows.
        var seenAuthorIds = new HashSet<string>(StringComparer.Ordinal);
        foreach (var p in proto.People)
        {
            if (!string.IsNullOrEmpty(p.Id)) seenAuthorIds.Add(p.Id);
        }

        // Authors are materialised before any slide is walked, so threads can point at Person rows
        // that already exist.
        ExtractCommentAuthors(doc.PresentationPart?.authorsPart, proto, seenAuthorIds);

        // Threads follow the dictionary's enumeration order, then comment-part order and comment
        // order within each slide.
        foreach (var (slidePart, slideProto) in slideProtos)
        {
            if (slidePart == null || slideProto == null) continue;
            // The map is built per slide, so a comment only resolves creation ids against elements
            // on its own slide.
            var elementByCreationId = BuildElementIdByCreationIdMap(slideProto.Elements);
            foreach (var commentPart in slidePart.commentParts)
            {
                var commentList = commentPart.CommentList;
                if (commentList is null) continue;
                foreach (var cm in commentList.Elements<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment>())
                {
                    var thread = BuildThreadFromComment(
                        cm,
                        slideProto,
                        elementByCreationId,
                        proto,
                        seenAuthorIds);
                    // A comment that yields no thread is dropped.
                    if (thread != null) proto.Threads.Add(thread);
                }
            }
        }
    }

    /// <summary>
    /// Elements missing either id are skipped, and TryAdd keeps the first element for a duplicated
    /// creation id.
    /// </summary>
    private static Dictionary<string, string> BuildElementIdByCreationIdMap(IEnumerable<Element> elements)
    {
        var map = new Dictionary<string, string>(StringComparer.Ordinal);
        if (elements == null) return map;
        foreach (var e in elements)
        {
            if (!string.IsNullOrEmpty(e?.CreationId) && !string.IsNullOrEmpty(e.Id))
            {
                map.TryAdd(e.CreationId, e.Id);
            }
        }
        return map;
    }

    private static void ExtractCommentAuthors(
        DocumentFormat.OpenXml.Packaging.PowerPointAuthorsPart? authorsPart,
        Presentation proto,
        HashSet<string> seenAuthorIds)
    {
        var authors = authorsPart?.AuthorList;
        if (authors is null)
            return;
        foreach (var a in authors.Elements<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Author>())
        {
            var id = a.Id?.Value ?? string.Empty;
            // Empty ids and ids seen before are skipped, so the first entry for an id wins.
            if (string.IsNullOrEmpty(id) || !seenAuthorIds.Add(id))
                continue;
            var p = new Person
            {
                Id = id,
                DisplayName = a.Name?.Value ?? string.Empty,
            };
            // Optional fields are set only when non-empty, leaving them unset rather than "".
            if (!string.IsNullOrEmpty(a.Initials?.Value))
                p.Initials = a.Initials!.Value;
            if (!string.IsNullOrEmpty(a.UserId?.Value))
                p.UserId = a.UserId!.Value;
            if (!string.IsNullOrEmpty(a.ProviderId?.Value))
                p.ProviderId = a.ProviderId!.Value;
            proto.People.Add(p);
        }
    }

}
