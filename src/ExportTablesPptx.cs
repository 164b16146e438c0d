/*
 * Converts one table element from the presentation model into an Open XML graphic frame that holds
 * a DrawingML table. BuildTableGraphicFrame builds the frame shell: non-visual properties, an
 * optional click hyperlink and a position taken from the bounding box. It then hands the table
 * body to BuildTableFromProto, which walks rows and cells, building each cell's paragraphs first
 * and then its cell properties (fill, margins, anchor, borders). Table-wide settings come from
 * BuildTableProperties, and borders go through ApplyLineToBorder. The same host part is threaded
 * through every step because hyperlink and image relationships are created on it, and paragraph
 * content can only be written for slide, layout, master and notes parts.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Bradavel.Coworker.Pptx;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

internal static class ExportTablesPptx
{
    /// <summary>
    /// Uses the caller's current shapeIdCounter value as this frame's id and leaves the counter one
    /// higher, so passing in 7 gives the frame id 7 and returns 8 to the caller for the next shape.
    /// </summary>
    public static P.GraphicFrame BuildTableGraphicFrame(
        OpenXmlPart rawPartForHyperlinks,
        Element element,
        IList<Image> images,
        ExportImagesPptx.ImageExportContext imageCtx,
        ref uint shapeIdCounter)
    {
        var frame = new P.GraphicFrame();
        // The name falls back to "Table" only when element.Name is null; an empty string is passed
        // through as it is.
        frame.NonVisualGraphicFrameProperties = new P.NonVisualGraphicFrameProperties(
            ExportShapesPptx.BuildNonVisualDrawingProperties(
                shapeIdCounter++,
                element.Name ?? "Table",
                element),
            new P.NonVisualGraphicFrameDrawingProperties(),
            new ApplicationNonVisualDrawingProperties());

        if (element.Hyperlink != null)
        {
            var hyperlinkOnClick =
                ExportHyperlinkUtils.CreateHyperlinkOnClick(
                    rawPartForHyperlinks,
                    element.Hyperlink);
            // The hyperlink is attached only when the helper returns an element, so a link it
            // cannot build leaves the frame without a click action rather than failing.
            if (hyperlinkOnClick != null)
            {
                var nvProps = frame.NonVisualGraphicFrameProperties!;
                // Guard so the hyperlink has a drawing-properties node to live on even if the
                // builder above returned none.
                if (nvProps.NonVisualDrawingProperties == null)
                {
                    nvProps.NonVisualDrawingProperties = new P.NonVisualDrawingProperties();
                }

                frame.NonVisualGraphicFrameProperties.NonVisualDrawingProperties!.HyperlinkOnClick = hyperlinkOnClick;
            }
        }

        // A missing bounding box yields a zero offset and zero extents. Values are EMU, so 914400
        // means one inch.
        long x = element.Bbox?.XEmu ?? 0L;
        long y = element.Bbox?.YEmu ?? 0L;
        long cx = element.Bbox?.WidthEmu ?? 0L;
        long cy = element.Bbox?.HeightEmu ?? 0L;

        frame.Transform = new P.Transform(
            new A.Offset
            {
                X = x,
                Y = y,
            },
            new A.Extents
            {
                Cx = cx,
                Cy = cy,
            }
        );

        var graphic = new A.Graphic();
        // This URI marks the graphic data as a DrawingML table, which is how readers know to
        // interpret the child element as a:tbl.
        var graphicData = new A.GraphicData
        {
            Uri = "http://schemas.openxmlformats.org/drawingml/2006/table",
        };
        graphicData.Append(BuildTableFromProto(rawPartForHyperlinks, element.Table, images, imageCtx));
        graphic.Append(graphicData);
        frame.Graphic = graphic;

        return frame;
    }

    /// <summary>
    /// Emits tblPr, then the grid, then one row per model row in order. The grid gets one column
    /// per ColumnWidths entry, and cell counts are not compared against it. Row spans, column spans
    /// and merge flags in the model must therefore already describe a grid that matches those
    /// widths.
    /// </summary>
    private static A.Table BuildTableFromProto(
        OpenXmlPart openXmlPart,
        TableElement protoTable,
        IList<Image>? images,
        ExportImagesPptx.ImageExportContext? imageCtx)
    {
        var table = new A.Table();

        var tableProperties = BuildTableProperties(protoTable.Properties);
        table.TableProperties = tableProperties;

        var grid = new A.TableGrid();
        foreach (var w in protoTable.ColumnWidths)
        {
            grid.Append(new A.GridColumn { Width = w });
        }

        table.TableGrid = grid;

        foreach (var row in protoTable.Rows)
        {
            var protoRow = new A.TableRow
            {
                Height = row.HeightEmu,
            };

            foreach (var cell in row.Cells)
            {
                var protoCell = new A.TableCell();
                // The Has checks copy only values that the model explicitly set, so an unset value
                // leaves the attribute out and the schema default applies.
                if (cell.HasGridSpan)
                {
                    protoCell.GridSpan = cell.GridSpan;
                }

                if (cell.HasRowSpan)
                {
                    protoCell.RowSpan = cell.RowSpan;
                }

                // Merge flags mark cells covered by a span. For example, a cell with GridSpan 2 is
                // followed in the same row by a cell whose HorizontalMerge is true.
                if (cell.HasHorizontalMerge)
                {
                    protoCell.HorizontalMerge = cell.HorizontalMerge;
                }

                if (cell.HasVerticalMerge)
                {
                    protoCell.VerticalMerge = cell.VerticalMerge;
                }

                var bodyProps = new A.BodyProperties();
                // The cell's TextStyle is used twice: here for the text body properties, and later
                // as the outer level of the run-style cascade.
                if (cell.TextStyle != null)
                {
                    ExportDrawingUtils.ApplyTextStyleToBodyProperties(cell.TextStyle, bodyProps);
                }

                var textBody = new A.TextBody(
                    bodyProps,
                    new A.ListStyle()
                );

                if (cell.Paragraphs is { Count: > 0 })
                {
                    foreach (var protoParagraph in cell.Paragraphs)
                    {
                        var paragraph = new A.Paragraph();

                        A.ParagraphProperties? paragraphProps = null;
                        // hadSemantic records whether anything was actually written into the
                        // paragraph properties. They are attached only in that case, so paragraphs
                        // with no settings emit no empty pPr.
                        var hadSemantic = false;

                        if (protoParagraph.TextStyle != null)
                        {
                            // Alignment values other than these four, such as an unspecified one,
                            // leave the alignment attribute unset.
                            switch (protoParagraph.TextStyle.Alignment)
                            {
                                case Bradavel.Coworker.Pptx.AlignmentType.Left:
                                    paragraphProps ??= new A.ParagraphProperties();
                                    paragraphProps.Alignment = A.TextAlignmentTypeValues.Left;
                                    hadSemantic = true;
                                    break;
                                case Bradavel.Coworker.Pptx.AlignmentType.Center:
                                    paragraphProps ??= new A.ParagraphProperties();
                                    paragraphProps.Alignment = A.TextAlignmentTypeValues.Center;
                                    hadSemantic = true;
                                    break;
                                case Bradavel.Coworker.Pptx.AlignmentType.Right:
                                    paragraphProps ??= new A.ParagraphProperties();
                                    paragraphProps.Alignment = A.TextAlignmentTypeValues.Right;
                                    hadSemantic = true;
                                    break;
                                case Bradavel.Coworker.Pptx.AlignmentType.Justified:
                                    paragraphProps ??= new A.ParagraphProperties();
                                    paragraphProps.Alignment = A.TextAlignmentTypeValues.Justified;
                                    hadSemantic = true;
                                    break;
                            }
                        }

                        if (protoParagraph.ParagraphStyle != null)
                        {
                            paragraphProps ??= new A.ParagraphProperties();
                            var paraRes = ExportParagraph.ApplyParagraphStyle(
                                paragraphProps,
                                protoParagraph.ParagraphStyle,
                                null);
                            // Only a style application that reports Wrote counts. An empty
                            // paragraph style therefore does not by itself cause pPr to be
                            // attached.
                            if (paraRes.Wrote)
                            {
                                hadSemantic = true;
                            }
                        }

                        // ApplySpacingAndLevel needs a target even when it ends up writing
                        // nothing, so an instance is ensured here. It is discarded if hadSemantic
                        // stays false.
                        paragraphProps ??= new A.ParagraphProperties();
                        if (ExportParagraph.ApplySpacingAndLevel(paragraphProps, protoParagraph))
                        {
                            hadSemantic = true;
                        }

                        if (hadSemantic)
                        {
                            paragraph.ParagraphProperties = paragraphProps;
                        }

                        // Runs are written with the cell style as outer defaults and the paragraph
                        // style as the inner layer of the cascade. The host part decides where
                        // hyperlink and image relationships land.
                        AppendParagraphContentForHostPart(
                            openXmlPart,
                            paragraph,
                            protoParagraph,
                            images,
                            imageCtx,
                            cell.TextStyle,
                            protoParagraph.TextStyle);

                        // Per-paragraph endParaRPr.
                        ExportParagraph.AppendEndParagraphTextStyle(
                            openXmlPart,
                            paragraph,
                            protoParagraph.EndParagraphTextStyle,
                            images,
                            imageCtx);

                        // The paragraph is appended only after its end-paragraph run properties,
                        // so that marker stays the last child.
                        textBody.Append(paragraph);
                    }
                }
                else
                {
                    // A text body must contain at least one paragraph. A cell with no paragraphs
                    // therefore still gets one empty paragraph with empty properties.
                    var paragraph = new A.Paragraph();
                    paragraph.ParagraphProperties = new A.ParagraphProperties();
                    textBody.Append(paragraph);
                }
                protoCell.TextBody = textBody;

                // The fill is added to the cell properties first, before the attribute settings
                // and borders below.
                var cellProps = new A.TableCellProperties();
                AppendTableCellFill(
                    openXmlPart,
                    cellProps,
                    cell.Fill,
                    images,
                    imageCtx);

                // The string is written as the attribute's raw text without mapping. It must
                // already be a schema token such as "vert" or "vert270".
                if (!string.IsNullOrWhiteSpace(cell.TextDirection))
                {
                    cellProps.Vertical = new EnumValue<A.TextVerticalValues>
                    {
                        InnerText = cell.TextDirection,
                    };
                }

                // Margins are EMU values copied only when present. For example, 91440 is a tenth
                // of an inch.
                if (cell.HasMarginLeft)
                {
                    cellProps.LeftMargin = cell.MarginLeft;
                }

                if (cell.HasMarginRight)
                {
                    cellProps.RightMargin = cell.MarginRight;
                }

                if (cell.HasMarginTop)
                {
                    cellProps.TopMargin = cell.MarginTop;
                }

                if (cell.HasMarginBottom)
                {
                    cellProps.BottomMargin = cell.MarginBottom;
                }

                // The mapper throws on an unrecognised anchor string, which aborts the export of
                // the whole table. Some recognised values map to null and leave the anchor unset.
                var anchor = MapTableCellAnchor(cell.Anchor);
                if (anchor.HasValue)
                {
                    cellProps.Anchor = anchor.Value;
                }

                if (cell.HasAnchorCenter)
                {
                    cellProps.AnchorCenter = cell.AnchorCenter;
                }

                // This value is also raw attribute text and must be a schema token such as "clip"
                // or "overflow".
                if (!string.IsNullOrWhiteSpace(cell.HorizontalOverflow))
                {
                    cellProps.HorizontalOverflow = new EnumValue<A.TextHorizontalOverflowValues>
                    {
                        InnerText = cell.HorizontalOverflow,
                    };
                }

                // Each border side is emitted only when the model sets it. DiagonalDown becomes
                // the top-left-to-bottom-right line and DiagonalUp the bottom-left-to-top-right
                // line.
                if (cell.Lines != null)
                {
                    if (cell.Lines.Top != null)
                    {
                        var top = new A.TopBorderLineProperties();
                        ApplyLineToBorder(top, cell.Lines.Top);
                        cellProps.TopBorderLineProperties = top;
                    }

                    if (cell.Lines.Right != null)
                    {
                        var right = new A.RightBorderLineProperties();
                        ApplyLineToBorder(right, cell.Lines.Right);
                        cellProps.RightBorderLineProperties = right;
                    }

                    if (cell.Lines.Bottom != null)
                    {
                        var bottom = new A.BottomBorderLineProperties();
                        ApplyLineToBorder(bottom, cell.Lines.Bottom);
                        cellProps.BottomBorderLineProperties = bottom;
                    }

                    if (cell.Lines.Left != null)
                    {
                        var left = new A.LeftBorderLineProperties();
                        ApplyLineToBorder(left, cell.Lines.Left);
                        cellProps.LeftBorderLineProperties = left;
                    }

                    if (cell.Lines.DiagonalDown != null)
                    {
                        var diagDown = new A.TopLeftToBottomRightBorderLineProperties();
                        ApplyLineToBorder(diagDown, cell.Lines.DiagonalDown);
                        cellProps.TopLeftToBottomRightBorderLineProperties = diagDown;
                    }

                    if (cell.Lines.DiagonalUp != null)
                    {
                        var diagUp = new A.BottomLeftToTopRightBorderLineProperties();
                        ApplyLineToBorder(diagUp, cell.Lines.DiagonalUp);
                        cellProps.BottomLeftToTopRightBorderLineProperties = diagUp;
                    }
                }

                protoCell.TableCellProperties = cellProps;
                protoRow.Append(protoCell);
            }

            table.Append(protoRow);
        }

        return table;
    }

    /// <summary>
    /// PowerPoint table cell text anchor: stored as <see cref="A.TextAnchoringTypeValues"/> on
    /// <see cref="A.TableCellProperties"/> (OpenXML name is anchoring, not anchorage).
    /// </summary>
    private static A.TextAnchoringTypeValues? MapTableCellAnchor(string anchor)
    {
        // Null, empty or whitespace input returns null, so no anchor attribute is written.
        if (string.IsNullOrWhiteSpace(anchor))
        {
            return null;
        }

        // Matching is exact and case-sensitive: "t" and "top" both give Top, while "Top" reaches
        // the default arm and throws.
        return anchor switch
        {
            "top" or "t" => A.TextAnchoringTypeValues.Top,
            "ctr" or "middle" or "center" => A.TextAnchoringTypeValues.Center,
            "bottom" or "b" => A.TextAnchoringTypeValues.Bottom,
            "just" or "dist" => null, // ECMA values SDK 3 and PowerPoint lack: the default (top)
            _ => throw new InvalidOperationException($"Unsupported table cell anchor '{anchor}'."),
        };
    }

    /// <summary>
    /// A null model yields an empty tblPr. Otherwise the fill is appended, then effects, then the
    /// style reference, with boolean flags set as attributes only where the model marks them
    /// present.
    /// </summary>
    private static A.TableProperties BuildTableProperties(Bradavel.Coworker.Pptx.TableProperties? protoProps)
    {
        var props = new A.TableProperties();
        if (protoProps == null)
        {
            return props;
        }

        var fill = ExportDrawingUtils.FromProtoFill(protoProps.Fill);
        if (fill != null)
        {
            props.Append(fill);
        }

        if (protoProps.Effects is { Count: > 0 })
        {
            var effectList = BuildTableEffectList(protoProps.Effects);
            if (effectList != null)
            {
                props.Append(effectList);
            }
        }

        if (protoProps.HasRightToLeft)
        {
            props.RightToLeft = protoProps.RightToLeft;
        }

        if (protoProps.HasFirstRow)
        {
            props.FirstRow = protoProps.FirstRow;
        }

        if (protoProps.HasFirstColumn)
        {
            props.FirstColumn = protoProps.FirstColumn;
        }

        if (protoProps.HasLastRow)
        {
            props.LastRow = protoProps.LastRow;
        }

        if (protoProps.HasLastColumn)
        {
            props.LastColumn = protoProps.LastColumn;
        }

        // The model's BandedRows and BandedColumns map to the bandRow and bandCol attributes.
        if (protoProps.HasBandedRows)
        {
            props.BandRow = protoProps.BandedRows;
        }

        if (protoProps.HasBandedColumns)
        {
            props.BandColumn = protoProps.BandedColumns;
        }

        // Style XML takes precedence over a style id. Because the id branch is an else-if, style
        // XML that fails to parse does not fall back to StyleId, and the table ends up with no
        // style reference.
        if (!string.IsNullOrWhiteSpace(protoProps.StyleXml))
        {
            try
            {
                // This constructor parses the string as the element's outer XML, so the string
                // must be a complete a:tableStyle element.
                props.Append(new A.TableStyle(protoProps.StyleXml));
            }
            catch (Exception)
            {
                // Ignore invalid style XML.
            }
        }
        else if (protoProps.HasStyleId && !string.IsNullOrWhiteSpace(protoProps.StyleId))
        {
            props.Append(new A.TableStyleId { Text = protoProps.StyleId });
        }

        return props;
    }

    private static void AppendTableCellFill(
        OpenXmlPart openXmlPart,
        A.TableCellProperties cellProps,
        Bradavel.Coworker.Pptx.Fill? fill,
        IList<Image>? images,
        ExportImagesPptx.ImageExportContext? imageCtx)
    {
        // A null fill leaves the cell properties without any fill child.
        if (fill == null)
        {
            return;
        }

        OpenXmlElement? fillElement;

        // A picture fill without an image reference is not handled here. It falls through to the
        // generic fill mapping below.
        if (fill.Type == FillType.Picture && fill.ImageReference != null)
        {
            // Relationships are created on the host part passed in. Picture fills assume a
            // non-null image context, which is asserted with the null-forgiving operator.
            var (embedRelId, linkRelId) =
                ExportImagesPptx.CreateImageRelationshipsForRef(
                    openXmlPart,
                    fill.ImageReference,
                    images,
                    imageCtx!);

            // If no embed relationship id comes back, nothing is appended. The early return also
            // skips the generic mapping, so the cell gets no fill at all.
            if (!string.IsNullOrEmpty(embedRelId))
            {
                var blipFill = ExportImagesPptx.BuildDrawingPictureBlipFill(
                    embedRelId,
                    linkRelId,
                    fill);
                cellProps.Append(blipFill);
            }

            return;
        }

        fillElement = ExportDrawingUtils.FromProtoFill(fill);

        if (fillElement != null)
        {
            cellProps.Append(fillElement);
        }
    }

    /// <summary>
    /// Returns null both when there are no model effects and when none of them produce a child
    /// element. This keeps an empty effectLst out of tblPr.
    /// </summary>
    private static A.EffectList? BuildTableEffectList(IList<Bradavel.Coworker.Pptx.Effect>? protoEffects)
    {
        if (protoEffects is not { Count: > 0 })
        {
            return null;
        }

        var effectList = new A.EffectList();
        ExportShapeEffects.AppendEffectsToList(protoEffects, effectList, false);
        if (effectList.ChildElements.Count <= 0)
        {
            return null;
        }

        return effectList;
    }

    /// <summary>
    /// Copies the model line onto any border element: width only when present, then any fill, dash
    /// and compound settings. Missing or unmapped parts are left unset.
    /// </summary>
    private static void ApplyLineToBorder(A.LinePropertiesType target, Bradavel.Coworker.Pptx.Line line)
    {
        if (line == null)
        {
            return;
        }

        if (line.HasWidthEmu)
        {
            // Width is in EMU, so 12700 gives a one-point border.
            target.Width = line.WidthEmu;
        }

        var fillElement = ExportDrawingUtils.FromProtoFill(line.Fill);
        if (fillElement != null)
        {
            target.Append(fillElement);
        }

        var dash = ExportDrawingUtils.MapLineStyleToPresetDash(line.Style);
        // A dash is written only when the mapper returns a value and the style is explicitly set.
        // Unspecified never produces a prstDash element, even if the mapper returns one.
        if (dash is not null && line.Style != Bradavel.Coworker.Pptx.Line.Types.LineStyle.Unspecified)
        {
            target.Append(new A.PresetDash
            {
                Val = dash.Value,
            });
        }

        var compound = MapCompoundLine(line.Compound);
        if (compound.HasValue)
        {
            target.CompoundLineType = compound.Value;
        }
    }

    private static A.CompoundLineValues? MapCompoundLine(Bradavel.Coworker.Pptx.Line.Types.CompoundStyle compound)
    {
        // Any value not listed, including an unspecified compound style, maps to null, and the
        // cmpd attribute is then omitted.
        return compound switch
        {
            Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Single => A.CompoundLineValues.Single,
            Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Double => A.CompoundLineValues.Double,
            Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThickThin => A.CompoundLineValues.ThickThin,
            Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThinThick => A.CompoundLineValues.ThinThick,
            Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Triple => A.CompoundLineValues.Triple,
            _ => null,
        };
    }

    private static void AppendParagraphContentForHostPart(
        OpenXmlPart openXmlPart,
        A.Paragraph paragraph,
        Bradavel.Coworker.Pptx.Paragraph? protoParagraph,
        IList<Image>? images,
        ExportImagesPptx.ImageExportContext? imageCtx,
        Bradavel.Coworker.Pptx.TextStyle? cascadeOuterDefaults,
        Bradavel.Coworker.Pptx.TextStyle? cascadeParagraph)
    {
        // Dispatches on the runtime part type so that each call binds to the overload for that
        // concrete part. Any other host part, for example a handout master part, throws
        // NotSupportedException instead of writing content.
        switch (openXmlPart)
        {
            case SlidePart slidePart:
                ExportParagraphContentPptx.AppendParagraphContent(
                    slidePart, paragraph, protoParagraph, images, imageCtx,
                    cascadeOuterDefaults, cascadeParagraph, (string?)null);
                break;
            case SlideLayoutPart layoutPart:
                ExportParagraphContentPptx.AppendParagraphContent(
                    layoutPart, paragraph, protoParagraph, images, imageCtx,
                    cascadeOuterDefaults, cascadeParagraph, (string?)null);
                break;
            case SlideMasterPart masterPart:
                ExportParagraphContentPptx.AppendParagraphContent(
                    masterPart, paragraph, protoParagraph, images, imageCtx,
                    cascadeOuterDefaults, cascadeParagraph, (string?)null);
                break;
            case NotesSlidePart notesPart:
                ExportParagraphContentPptx.AppendParagraphContent(
                    notesPart, paragraph, protoParagraph, images, imageCtx,
                    cascadeOuterDefaults, cascadeParagraph, (string?)null);
                break;
            default:
                throw new NotSupportedException(
                    $"PPTX table text export is not supported for part type '{openXmlPart.GetType().Name}'.");
        }
    }
}
