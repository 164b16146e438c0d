/*
 * Turns a sequence of slide-tree children into a list of parsed elements, and defines two
 * offset-and-scale transforms that compose when groups nest. ParseElements picks a parser for each
 * child based on its Presentation type. It passes along the walk context's layout flag, part
 * context and inherited group fill. Nested groups go to ParseGroupShape, starting from the
 * identity transform. Both transform structs compose the same way: scales multiply, and the parent
 * offset is scaled by the child's scale.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Bradavel.Coworker.Pptx;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using M = DocumentFormat.OpenXml.Math;
using P = DocumentFormat.OpenXml.Presentation;

public partial class PptxReader
{
    /// <summary>
    /// Returns null rather than an empty list when no child yields an element, so callers must
    /// handle null.
    /// </summary>
    private static List<Element> ParseElements(IEnumerable<OpenXmlElement> elements, ref ShapeWalkContext context)
    {
        var result = new List<Element>();

        foreach (var child in elements)
        {
            switch (child)
            {
                case P.Shape pSpShape:
                    {
                        var el = ParseShape(pSpShape, context.isLayout, context.partCtx);
                        if (el != null)
                        {
                            // Only shapes and connectors receive the inherited group fill; graphic
                            // frames and pictures are added as their parsers return them.
                            ApplyGroupFill(el, context.inheritedGroupFill);
                            result.Add(el);
                        }

                        break;
                    }
                case P.GraphicFrame pGrFrame:
                    {
                        var el = ParseGraphicFrame(pGrFrame, context.partCtx);
                        if (el != null) result.Add(el);
                        break;
                    }
                case P.Picture pPicture:
                    {
                        var el = ParsePicture(pPicture, context.partCtx);
                        if (el != null) result.Add(el);
                        break;
                    }
                case P.ConnectionShape pCxnShape:
                    {
                        var el = ParseConnectionShape(pCxnShape, context.isLayout, context.partCtx);
                        if (el != null)
                        {
                            ApplyGroupFill(el, context.inheritedGroupFill);
                            result.Add(el);
                        }

                        break;
                    }
                case P.GroupShape pGrpSp:
                    {
                        // Every element the group parser returns is appended at the group's
                        // position, keeping document order.
                        result.AddRange(ParseGroupShape(pGrpSp, context.isLayout, context.partCtx, GroupTransform.Identity, context.inheritedGroupFill));
                        break;
                    }
                default:
                    // Any other child type is skipped silently.
                    continue;
            }
        }

        return result.Count > 0 ? result : null;
    }

    public readonly struct GroupTransform
    {
        /// <summary>
        /// Scales are set explicitly because default(GroupTransform) has zero scale, which would
        /// make every combined scale zero.
        /// </summary>
        public static readonly GroupTransform Identity = new() { ScaleX = 1, ScaleY = 1 };
        public long OffsetX { get; init; }
        public long OffsetY { get; init; }
        public double ScaleX { get; init; }
        public double ScaleY { get; init; }

        /// <summary>
        /// For example, child OffsetX 100 and ScaleX 2 over parent OffsetX 50 and ScaleX 0.5 gives
        /// OffsetX 100 + 2*50 = 200 and ScaleX 1. The long cast truncates the scaled offset toward
        /// zero.
        /// </summary>
        public GroupTransform Combine(GroupTransform parent)
        {
            return new GroupTransform
            {
                OffsetX = OffsetX + (long)(ScaleX * parent.OffsetX),
                OffsetY = OffsetY + (long)(ScaleY * parent.OffsetY),
                ScaleX = ScaleX * parent.ScaleX,
                ScaleY = ScaleY * parent.ScaleY
            };
        }
    }

    private readonly struct SmartArtGroupTransform
    {
        public static readonly SmartArtGroupTransform Identity = new() { OffX = 0, OffY = 0, ScaleX = 1, ScaleY = 1 };
        public long OffX { get; init; }
        public long OffY { get; init; }
        public double ScaleX { get; init; }
        public double ScaleY { get; init; }

        /// <summary>
        /// Composes exactly like GroupTransform.Combine, including the truncating cast.
        /// </summary>
        public SmartArtGroupTransform Combine(SmartArtGroupTransform parent)
        {
            return new SmartArtGroupTransform
            {
                OffX = OffX + (long)(ScaleX * parent.OffX),
                OffY = OffY + (long)(ScaleY * parent.OffY),
                ScaleX = ScaleX * parent.ScaleX,
                ScaleY = ScaleY * parent.ScaleY
            };
        }
    }
}
