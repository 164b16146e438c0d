/*
 * Turns a grouped element and its children into a Word drawing-group graphic, returned as a run or
 * as an inline-drawing paragraph. BuildDrawing builds the group through BuildWordprocessingGroup,
 * then frames it as an anchored or inline drawing. Group contents are assembled in three steps:
 * first the group's properties and transform, then an invisible rectangle spanning the group, then
 * its children. Nested groups recurse through BuildGroupShape, shapes go to ExportDocxShapes and
 * pictures to ExportDocxImages. Each drawing object takes its id from the nextDrawingId counter,
 * which is passed by reference through every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;
using WPG = DocumentFormat.OpenXml.Office2010.Word.DrawingGroup;
using WPS = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

/// <summary>
/// Handles grouped shape export helpers.
/// </summary>
internal static class ExportDocxGroups
{
    /// <summary>
    /// Wraps a grouped shape in an inline Word drawing paragraph when at least one child drawing object can be represented.
    /// </summary>
    internal static W.Paragraph? BuildGroupParagraph(
        OpenXmlPartContainer part,
        Element element,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string TargetUri)> imageRelationshipCache,
        ref uint nextDrawingId)
    {
        // A null run means no group drawing was produced; null passes straight through, so the
        // caller can omit the element.
        var run = BuildGroupRun(
            part,
            element,
            textContext,
            imageLookup,
            imageRelationshipCache,
            ref nextDrawingId);

        return run is null
            ? null
            : ExportDocxDrawingPlacement.BuildInlineDrawingParagraph(element, run);
    }

    /// <summary>
    /// Builds a run containing a real DOCX group drawing. The returned run must not be nested in another run.
    /// </summary>
    internal static W.Run? BuildGroupRun(
        OpenXmlPartContainer part,
        Element element,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string TargetUri)> imageRelationshipCache,
        ref uint nextDrawingId)
    {
        var drawing = BuildDrawing(
            part,
            element,
            textContext,
            imageLookup,
            imageRelationshipCache,
            ref nextDrawingId);

        return drawing is null ? null : new W.Run(drawing);
    }

    private static W.Drawing? BuildDrawing(
        OpenXmlPartContainer part,
        Element element,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string TargetUri)> imageRelationshipCache,
        ref uint nextDrawingId)
    {
        // The group is built before the frame's own id is taken, so the group and its descendants
        // use lower ids. For example, with the counter at 5, the group gets 5 and its bounds
        // rectangle 6, the children take later values, and DocProperties gets whatever the counter
        // holds after them.
        var wordGroup = BuildWordprocessingGroup(
            part,
            element,
            textContext,
            imageLookup,
            imageRelationshipCache,
            ref nextDrawingId);

        if (wordGroup is null)
        {
            return null;
        }

        var bbox = element.Bbox;
        // A missing or non-positive size falls back to 914400 EMU (one inch) per side.
        // BuildWordprocessingGroup uses the same rule, so the frame extent matches the group's own
        // extents.
        var widthEmu = bbox?.HasWidthEmu == true && bbox.WidthEmu > 0
            ? bbox.WidthEmu
            : 914400L;

        var heightEmu = bbox?.HasHeightEmu == true && bbox.HeightEmu > 0
            ? bbox.HeightEmu
            : 914400L;

        var drawingId = nextDrawingId++;
        // The null-forgiving operator relies on IsNullOrWhiteSpace having already excluded null.
        var name = string.IsNullOrWhiteSpace(element.Name) ? "Group" : element.Name!;

        // The GraphicData URI marks the payload as a Word 2010 drawing group.
        var graphic = new A.Graphic(
            new A.GraphicData(wordGroup)
            {
                Uri = "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup"
            });

        // ExportDocxDrawingPlacement decides from the element whether the group floats; otherwise
        // it flows inline with the text.
        if (ExportDocxDrawingPlacement.ShouldUseAnchor(element))
        {
            // Children are passed in the anchor's schema sequence: simple position, horizontal and
            // vertical position, extent, effect extent, wrap, doc properties, frame properties,
            // then graphic.
            var anchor = new DW.Anchor(
                new DW.SimplePosition { X = 0, Y = 0 },
                ExportDocxDrawingPlacement.BuildHorizontalPosition(element),
                ExportDocxDrawingPlacement.BuildVerticalPosition(element),
                new DW.Extent { Cx = widthEmu, Cy = heightEmu },
                new DW.EffectExtent
                {
                    LeftEdge = 0,
                    TopEdge = 0,
                    RightEdge = 0,
                    BottomEdge = 0
                },
                ExportDocxDrawingPlacement.BuildWrap(element.Placement),
                new DW.DocProperties
                {
                    Id = drawingId,
                    Name = name
                },
                new DW.NonVisualGraphicFrameDrawingProperties(),
                graphic);

            // Anchor-level attributes are applied after the children are in place.
            ExportDocxDrawingPlacement.ApplyAnchorAttributes(anchor, element);

            return new W.Drawing(anchor);
        }

        // The inline form has no position or wrap; the remaining children keep the inline schema
        // order.
        var inline = new DW.Inline(
            new DW.Extent { Cx = widthEmu, Cy = heightEmu },
            new DW.EffectExtent
            {
                LeftEdge = 0,
                TopEdge = 0,
                RightEdge = 0,
                BottomEdge = 0
            },
            new DW.DocProperties
            {
                Id = drawingId,
                Name = name
            },
            new DW.NonVisualGraphicFrameDrawingProperties(),
            graphic);

        ExportDocxDrawingPlacement.ApplyInlineDistances(inline, element);

        return new W.Drawing(inline);
    }

    private static WPG.WordprocessingGroup? BuildWordprocessingGroup(
        OpenXmlPartContainer part,
        Element element,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string TargetUri)> imageRelationshipCache,
        ref uint nextDrawingId)
    {
        // A childless group returns before any id is consumed, so the counter is left untouched.
        if (element.Children.Count == 0)
        {
            return null;
        }

        var bbox = element.Bbox;
        var widthEmu = bbox?.HasWidthEmu == true && bbox.WidthEmu > 0
            ? bbox.WidthEmu
            : 914400L;

        var heightEmu = bbox?.HasHeightEmu == true && bbox.HeightEmu > 0
            ? bbox.HeightEmu
            : 914400L;

        var groupId = nextDrawingId++;
        var name = string.IsNullOrWhiteSpace(element.Name) ? "Group" : element.Name!;
        // The top-level group sits at offset 0,0 because the enclosing anchor or inline frame
        // positions it.
        var wordGroup = new WPG.WordprocessingGroup(
            CreateGroupChildren(groupId, name, 0, 0, widthEmu, heightEmu));

        // The rectangle is appended before any real child, so it takes the id immediately after
        // the group's own.
        AppendGroupCoordinateBoundsShape(wordGroup, ref nextDrawingId, widthEmu, heightEmu);
        AppendGroupChildren(
            wordGroup,
            part,
            element,
            textContext,
            imageLookup,
            imageRelationshipCache,
            ref nextDrawingId,
            widthEmu,
            heightEmu);

        return HasExportableGroupChildren(wordGroup) ? wordGroup : null;
    }

    /// <summary>
    /// Builds a nested group placed in its parent's child coordinate space at its bbox X and Y,
    /// with 0 for a missing coordinate.
    /// </summary>
    private static WPG.GroupShape? BuildGroupShape(
        OpenXmlPartContainer part,
        Element element,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string TargetUri)> imageRelationshipCache,
        ref uint nextDrawingId,
        long defaultWidthEmu,
        long defaultHeightEmu)
    {
        if (element.Children.Count == 0)
        {
            return null;
        }

        var bbox = element.Bbox;
        var xEmu = bbox?.HasXEmu == true ? bbox.XEmu : 0L;
        var yEmu = bbox?.HasYEmu == true ? bbox.YEmu : 0L;
        // Unlike the top level, sizes are not checked for positivity. A present width or height is
        // used as is, even 0; only a missing one falls back to the parent group's extents.
        var widthEmu = bbox?.HasWidthEmu == true ? bbox.WidthEmu : defaultWidthEmu;
        var heightEmu = bbox?.HasHeightEmu == true ? bbox.HeightEmu : defaultHeightEmu;

        var groupId = nextDrawingId++;
        var name = string.IsNullOrWhiteSpace(element.Name) ? "Group" : element.Name!;
        var groupShape = new WPG.GroupShape(
            CreateGroupChildren(groupId, name, xEmu, yEmu, widthEmu, heightEmu));

        AppendGroupCoordinateBoundsShape(groupShape, ref nextDrawingId, widthEmu, heightEmu);
        AppendGroupChildren(
            groupShape,
            part,
            element,
            textContext,
            imageLookup,
            imageRelationshipCache,
            ref nextDrawingId,
            widthEmu,
            heightEmu);

        return HasExportableGroupChildren(groupShape) ? groupShape : null;
    }

    /// <summary>
    /// Returns the three leading group children in schema order: non-visual properties with id and
    /// name, group drawing properties, and the transform. The child offset is 0,0 and the child
    /// extents equal the extents, so child coordinates map one-to-one onto the group. For example,
    /// a child at X 457200 in a group 914400 wide lands halfway across.
    /// </summary>
    private static OpenXmlElement[] CreateGroupChildren(
        uint groupId,
        string name,
        long offsetX,
        long offsetY,
        long extentWidthEmu,
        long extentHeightEmu)
    {
        return new OpenXmlElement[]
        {
            new WPG.NonVisualDrawingProperties
            {
                Id = groupId,
                Name = name
            },
            new WPG.NonVisualGroupDrawingShapeProperties(),
            new WPG.GroupShapeProperties(
                new global::DocumentFormat.OpenXml.Drawing.TransformGroup(
                    new global::DocumentFormat.OpenXml.Drawing.Offset
                    {
                        X = offsetX,
                        Y = offsetY
                    },
                    new global::DocumentFormat.OpenXml.Drawing.Extents
                    {
                        Cx = extentWidthEmu,
                        Cy = extentHeightEmu
                    },
                    new global::DocumentFormat.OpenXml.Drawing.ChildOffset
                    {
                        X = 0,
                        Y = 0
                    },
                    new global::DocumentFormat.OpenXml.Drawing.ChildExtents
                    {
                        Cx = extentWidthEmu,
                        Cy = extentHeightEmu
                    }))
        };
    }

    /// <summary>
    /// Appends a rectangle with no fill and no outline, running from 0,0 to the group's full size.
    /// It consumes one id from the counter and stays invisible while covering the whole child
    /// coordinate space.
    /// </summary>
    private static void AppendGroupCoordinateBoundsShape(
        WPG.WordprocessingGroupType wordGroup,
        ref uint nextDrawingId,
        long groupWidthEmu,
        long groupHeightEmu)
    {
        var coordinateBounds = new WPS.WordprocessingShape(
            new WPS.NonVisualDrawingProperties
            {
                Id = nextDrawingId++,
                Name = "Group coordinate bounds"
            },
            new WPS.NonVisualDrawingShapeProperties(),
            new WPS.ShapeProperties(
                new global::DocumentFormat.OpenXml.Drawing.Transform2D(
                    new global::DocumentFormat.OpenXml.Drawing.Offset
                    {
                        X = 0,
                        Y = 0
                    },
                    new global::DocumentFormat.OpenXml.Drawing.Extents
                    {
                        Cx = groupWidthEmu,
                        Cy = groupHeightEmu
                    }),
                new global::DocumentFormat.OpenXml.Drawing.PresetGeometry(
                    new global::DocumentFormat.OpenXml.Drawing.AdjustValueList())
                {
                    Preset = global::DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle
                },
                new global::DocumentFormat.OpenXml.Drawing.NoFill(),
                new global::DocumentFormat.OpenXml.Drawing.Outline(
                    new global::DocumentFormat.OpenXml.Drawing.NoFill())),
            new WPS.TextBodyProperties());

        wordGroup.Append(coordinateBounds);
    }

    /// <summary>
    /// Appends one drawing object per child, in the children's order, and the first matching branch
    /// wins. A child with both a Shape and an ImageReference becomes a shape. A child matching none
    /// of the branches is skipped.
    /// </summary>
    private static void AppendGroupChildren(
        WPG.WordprocessingGroupType wordGroup,
        OpenXmlPartContainer part,
        Element element,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image> imageLookup,
        Dictionary<string, (string RelationshipId, string TargetUri)> imageRelationshipCache,
        ref uint nextDrawingId,
        long groupWidthEmu,
        long groupHeightEmu)
    {
        // The sibling lookup is built once per group level and passed to every shape builder at
        // that level.
        var elementLookup = BuildElementLookup(element.Children);

        foreach (var child in element.Children)
        {
            // A Group child with no children skips this branch and falls through to the shape and
            // image checks.
            if (child.Type == ElementType.Group && child.Children.Count > 0)
            {
                var childGroup = BuildGroupShape(
                    part,
                    child,
                    textContext,
                    imageLookup,
                    imageRelationshipCache,
                    ref nextDrawingId,
                    groupWidthEmu,
                    groupHeightEmu);

                // A nested group rejected by BuildGroupShape is dropped, and its children are not
                // promoted into this group.
                if (childGroup is not null)
                {
                    wordGroup.Append(childGroup);
                }

                continue;
            }

            if (child.Shape is not null)
            {
                var bbox = child.Bbox;
                // A missing child size defaults to the enclosing group's extents, so the shape
                // fills the group.
                var shapeWidthEmu = bbox?.HasWidthEmu == true ? bbox.WidthEmu : groupWidthEmu;
                var shapeHeightEmu = bbox?.HasHeightEmu == true ? bbox.HeightEmu : groupHeightEmu;
                var shapeId = ExportDocxShapes.ResolveDrawingShapeId(child.Id, ref nextDrawingId);
                var shapeName = string.IsNullOrWhiteSpace(child.Name) ? "Shape" : child.Name!;

                wordGroup.Append(
                    ExportDocxShapes.BuildWordprocessingShape(
                        part,
                        child,
                        textContext,
                        imageLookup,
                        imageRelationshipCache,
                        shapeId,
                        shapeName,
                        shapeWidthEmu,
                        shapeHeightEmu,
                        elementLookup));

                continue;
            }

            if (child.ImageReference is not null)
            {
                var picture = ExportDocxImages.BuildPicture(
                    part,
                    child,
                    imageLookup,
                    imageRelationshipCache,
                    ref nextDrawingId);

                // A null picture adds nothing for this child.
                if (picture is not null)
                {
                    wordGroup.Append(picture);
                }
            }
        }
    }

    /// <summary>
    /// Maps element Id to element with ordinal, case-sensitive keys and skips null or empty Ids.
    /// When Ids repeat, the first element keeps the key: siblings with Ids "a", "a", "b" give two
    /// entries, the first "a" and "b".
    /// </summary>
    private static IReadOnlyDictionary<string, Element> BuildElementLookup(IEnumerable<Element> elements)
    {
        var lookup = new Dictionary<string, Element>(StringComparer.Ordinal);

        foreach (var element in elements)
        {
            if (string.IsNullOrEmpty(element.Id))
            {
                continue;
            }

            if (!lookup.ContainsKey(element.Id))
            {
                lookup.Add(element.Id, element);
            }
        }

        return lookup;
    }

    /// <summary>
    /// Checks only direct children of the group for any shape, picture or nested group; deeper
    /// descendants are not inspected.
    /// </summary>
    private static bool HasExportableGroupChildren(WPG.WordprocessingGroupType wordGroup)
    {
        return wordGroup.Elements<WPS.WordprocessingShape>().Any()
            || wordGroup.Elements<PIC.Picture>().Any()
            || wordGroup.Elements<WPG.GroupShape>().Any();
    }
}
