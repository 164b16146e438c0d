/*
 * Converts one shape element from the program's own model into a PresentationML p:sp for a slide,
 * layout, master or notes part. BuildShapeFromElement is the entry point and assembles the shape
 * in XML order: non-visual properties, transform, geometry, fill, outline, 3D, an optional text
 * body, then style references and effects. The helper builders turn lines, sketch styles,
 * placeholders and theme style references into DrawingML elements. Most helpers return null when
 * there is nothing to emit, so the caller can leave the element out. The caller owns nextShapeId,
 * passes it by ref, and the counter is moved past each id a shape takes.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2016.Drawing;
using DocumentFormat.OpenXml.Office2021.Drawing.SketchyShapes;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Bradavel.Coworker.Pptx;
using System;
using System.Collections.Generic;
using System.Linq;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties;
using NonVisualShapeDrawingProperties = DocumentFormat.OpenXml.Presentation.NonVisualShapeDrawingProperties;
using NonVisualShapeProperties = DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties;
using Point = DocumentFormat.OpenXml.Drawing.Point;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using ShapeProperties = DocumentFormat.OpenXml.Presentation.ShapeProperties;
using TextBody = DocumentFormat.OpenXml.Presentation.TextBody;
using BodyProperties = DocumentFormat.OpenXml.Drawing.BodyProperties;

internal static class ExportShapesPptx
{
    /// <summary>
    /// Connector preset geometries, read only through IsConnectorGeometry. A shape with one of
    /// these geometries and a theme line reference gets an empty outline element even when it
    /// carries no line data of its own.
    /// </summary>
    private static readonly HashSet<ShapeGeometry> ConnectorGeometries = new HashSet<ShapeGeometry>
    {
        ShapeGeometry.StraightConnector1,
        ShapeGeometry.BentConnector2,
        ShapeGeometry.BentConnector3,
        ShapeGeometry.BentConnector4,
        ShapeGeometry.BentConnector5,
        ShapeGeometry.CurvedConnector2,
        ShapeGeometry.CurvedConnector3,
        ShapeGeometry.CurvedConnector4,
        ShapeGeometry.CurvedConnector5
    };

    /// <summary>
    /// Builds cNvPr with the given id and name. The hidden attribute is written only when a source
    /// element is passed and reports HasHidden, so with no source or no flag the attribute is
    /// absent rather than false.
    /// </summary>
    internal static NonVisualDrawingProperties BuildNonVisualDrawingProperties(uint shapeId, string name, global::Bradavel.Coworker.Pptx.Element? source = null)
    {
        var nv = new NonVisualDrawingProperties
        {
            Id = shapeId,
            Name = name
        };
        if (source?.HasHidden == true)
        {
            nv.Hidden = source.Hidden;
        }

        return nv;
    }

    /// <summary>
    /// Maps a bounding box to xfrm, taking the offset from X/Y and the extents from width and
    /// height in EMU. Rotation and each flip are written only when their Has flag is set, so an
    /// unset rotation yields no rot attribute instead of rot="0".
    /// </summary>
    internal static Transform2D BuildTransform2D(BoundingBox bbox)
    {
        // A negative width or height aborts the whole shape export with an exception. Zero is
        // accepted, for example a horizontal line with a height of 0.
        if (bbox.WidthEmu < 0 || bbox.HeightEmu < 0)
        {
            throw new InvalidOperationException("PPTX shape extents must be non-negative.");
        }

        var transform = new Transform2D
        {
            Offset = new Offset
            {
                X = bbox.XEmu,
                Y = bbox.YEmu
            },
            Extents = new Extents
            {
                Cx = bbox.WidthEmu,
                Cy = bbox.HeightEmu
            }
        };

        if (bbox.HasRotation)
        {
            transform.Rotation = bbox.Rotation;
        }

        if (bbox.HasHorizontalFlip)
        {
            transform.HorizontalFlip = bbox.HorizontalFlip;
        }

        if (bbox.HasVerticalFlip)
        {
            transform.VerticalFlip = bbox.VerticalFlip;
        }

        return transform;
    }

    /// <summary>
    /// Adds avLst and then gdLst to a custom geometry. Both callers invoke it before appending rect
    /// and pathLst, which keeps these lists ahead of them as custGeom orders its children. Each
    /// list is omitted when its source collection is empty.
    /// </summary>
    private static void AppendCustomGeometryGuideLists(CustomGeometry customGeometry, ShapeElement shapeElement)
    {
        if (shapeElement.AdjustmentList.Count > 0)
        {
            customGeometry.Append(BuildAdjustValueList(shapeElement.AdjustmentList));
        }

        if (shapeElement.CustomGeometryGuides.Count == 0)
        {
            return;
        }

        var guideList = new ShapeGuideList();
        // Each entry becomes one gd with its name and formula copied verbatim; no formula is
        // parsed here.
        foreach (var avLst in shapeElement.CustomGeometryGuides)
        {
            guideList.Append(new ShapeGuide
            {
                Name = avLst.Name,
                Formula = avLst.Formula
            });
        }

        customGeometry.Append(guideList);
    }

    /// <summary>
    /// Trims and lower-cases the type string, then maps it to the SDK enum. Several aliases share
    /// one value, so " TBL " and "table" both become Table. Returns false for null, blank or
    /// unrecognized text and leaves values at Body, which the caller ignores in that case.
    /// </summary>
    private static bool TryMapPlaceholderType(string? placeholderType, out PlaceholderValues values)
    {
        values = PlaceholderValues.Body;
        if (string.IsNullOrWhiteSpace(placeholderType))
        {
            return false;
        }

        switch (placeholderType.Trim().ToLowerInvariant())
        {
            case "title":
                values = PlaceholderValues.Title;
                return true;
            case "body":
                values = PlaceholderValues.Body;
                return true;
            case "ctrtitle":
                values = PlaceholderValues.CenteredTitle;
                return true;
            case "subtitle":
                values = PlaceholderValues.SubTitle;
                return true;
            case "dt":
                values = PlaceholderValues.DateAndTime;
                return true;
            case "sldnum":
                values = PlaceholderValues.SlideNumber;
                return true;
            case "ftr":
                values = PlaceholderValues.Footer;
                return true;
            case "hdr":
                values = PlaceholderValues.Header;
                return true;
            case "obj":
                values = PlaceholderValues.Object;
                return true;
            case "chart":
                values = PlaceholderValues.Chart;
                return true;
            case "table":
            case "tbl":
                values = PlaceholderValues.Table;
                return true;
            case "clipart":
                values = PlaceholderValues.ClipArt;
                return true;
            case "dgm":
            case "diagram":
                values = PlaceholderValues.Diagram;
                return true;
            case "media":
                values = PlaceholderValues.Media;
                return true;
            case "sldimg":
            case "slideimage":
                values = PlaceholderValues.SlideImage;
                return true;
            case "picture":
            case "pic":
            case "image":
                values = PlaceholderValues.Picture;
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns a ph element when the element has a placeholder index or a non-blank type string,
    /// and null otherwise. An unrecognized type still produces a ph: type "custom" with no index
    /// yields a ph with neither type nor idx. The custom-prompt flag is copied only when its Has
    /// flag is set.
    /// </summary>
    internal static PlaceholderShape? BuildPlaceholderShapeMetadata(global::Bradavel.Coworker.Pptx.Element element)
    {
        if (!element.HasPlaceholderIndex && string.IsNullOrWhiteSpace(element.PlaceholderType))
        {
            return null;
        }

        var output = new PlaceholderShape();
        if (element.HasPlaceholderIndex)
        {
            output.Index = (uint)element.PlaceholderIndex;
        }

        if (TryMapPlaceholderType(element.PlaceholderType, out var mappedValues))
        {
            output.Type = mappedValues;
        }

        if (element.HasPlaceholderHasCustomPrompt)
        {
            output.HasCustomPrompt = element.PlaceholderHasCustomPrompt;
        }

        return output;
    }

    internal static bool IsConnectorGeometry(ShapeGeometry geometry) => ConnectorGeometries.Contains(geometry);

    /// <summary>
    /// Turns the model line into a:ln, with appendedChild recording whether any attribute or child
    /// was written. A null line gives null. Any written content gives that outline. A fully
    /// unspecified line without a theme line reference gives an explicit no-fill outline. Nothing
    /// written but hasStyleLineReference true gives an empty outline.
    /// </summary>
    internal static global::DocumentFormat.OpenXml.Drawing.Outline? BuildOutlineFromProtoLine(
        global::Bradavel.Coworker.Pptx.Line? line,
        bool hasStyleLineReference)
    {
        if (line is null)
        {
            return null;
        }

        var outline = new global::DocumentFormat.OpenXml.Drawing.Outline();
        var appendedChild = false;

        if (line.HasWidthEmu)
        {
            outline.Width = line.WidthEmu;
            appendedChild = true;
        }

        // The fill child is appended first among the outline's children, so it precedes the
        // prstDash, join element and extension list appended below, matching the a:ln child order.
        var fill = ExportDrawingUtils.FromProtoFill(line.Fill);
        if (fill is not null)
        {
            outline.Append(fill);
            appendedChild = true;
        }

        var dash = ExportDrawingUtils.MapLineStyleToPresetDash(line.Style);
        // A dash is written only for an explicitly set style. Even if the mapper returns a value
        // for Unspecified, no prstDash is emitted.
        if (dash is not null && line.Style != global::Bradavel.Coworker.Pptx.Line.Types.LineStyle.Unspecified)
        {
            outline.Append(new global::DocumentFormat.OpenXml.Drawing.PresetDash { Val = dash.Value });
            appendedChild = true;
        }

        var compound = MapCompoundLine(line.Compound);
        if (compound is not null)
        {
            outline.CompoundLineType = compound.Value;
            appendedChild = true;
        }

        // Unspecified caps are skipped before mapping, and any value the mapper does not recognize
        // also writes nothing.
        if (line.Cap != global::Bradavel.Coworker.Pptx.Line.Types.LineCap.Unspecified)
        {
            var cap = MapLineCap(line.Cap);
            if (cap is not null)
            {
                outline.CapType = cap.Value;
                appendedChild = true;
            }
        }

        // The join is tried only for a set value. TryAppendLineJoin appends round, bevel or miter
        // and returns false for any other value.
        if (line.Join != global::Bradavel.Coworker.Pptx.Line.Types.LineJoin.Unspecified && TryAppendLineJoin(outline, line.Join))
        {
            appendedChild = true;
        }

        // The sketch extension list is appended after every other child because extLst must be the
        // last child of a:ln.
        if (TryAppendLineSketch(outline, line.Sketch))
        {
            appendedChild = true;
        }

        // Worked case: a line with no width, a null or Unspecified fill, Unspecified style, no
        // cap, join, compound or sketch, and no theme line reference gives
        // <a:ln><a:noFill/></a:ln>, so no line is drawn. If the fill has a set type but
        // FromProtoFill produced nothing, NoFill is not written and the method returns null.
        var shouldEmitNoFill = !appendedChild
            && !hasStyleLineReference
            && !line.HasWidthEmu
            && (line.Fill is null || line.Fill.Type == FillType.Unspecified)
            && line.Style == global::Bradavel.Coworker.Pptx.Line.Types.LineStyle.Unspecified;
        if (shouldEmitNoFill)
        {
            outline.Append(new NoFill());
            appendedChild = true;
        }

        if (appendedChild)
        {
            return outline;
        }

        // Reaching here means nothing was written. Without a theme line reference there is nothing
        // to carry, so no a:ln is emitted.
        if (!hasStyleLineReference)
        {
            return null;
        }

        // An empty a:ln is kept when a theme line reference exists; its properties then come from
        // that reference.
        return outline;
    }

    /// <summary>
    /// Maps the compound style to a cmpd value. Any other value, including an unspecified one,
    /// gives null, and the cmpd attribute is left off.
    /// </summary>
    private static CompoundLineValues? MapCompoundLine(global::Bradavel.Coworker.Pptx.Line.Types.CompoundStyle style)
    {
        return style switch
        {
            global::Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Single => CompoundLineValues.Single,
            global::Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Double => CompoundLineValues.Double,
            global::Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThickThin => CompoundLineValues.ThickThin,
            global::Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThinThick => CompoundLineValues.ThinThick,
            global::Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Triple => CompoundLineValues.Triple,
            _ => null
        };
    }

    /// <summary>
    /// Writes a sketched-line style into the outline's extension list. The structure is ext with a
    /// fixed URI, holding lineSketchStyleProps; that element holds an optional sd seed, an optional
    /// prstGeom, and lineSketchTypeProps wrapping one curved, freehand or scribble marker. A null
    /// sketch, Unspecified, None or an unmapped type returns false and appends nothing.
    /// </summary>
    private static bool TryAppendLineSketch(global::DocumentFormat.OpenXml.Drawing.Outline outline, global::Bradavel.Coworker.Pptx.Line.Types.LineSketch? sketch)
    {
        if (sketch is null || sketch.Type == global::Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType.Unspecified || sketch.Type == global::Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType.None)
        {
            return false;
        }

        DocumentFormat.OpenXml.OpenXmlElement? typeChild = sketch.Type switch
        {
            global::Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType.Curved => new LineSketchCurvedEmpty(),
            global::Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType.Freehand => new LineSketchFreehandEmpty(),
            global::Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType.Scribble => new LineSketchScribbleEmpty(),
            _ => null
        };

        if (typeChild is null)
        {
            return false;
        }

        var lineSketchTypeProperties = new LineSketchTypeProperties();
        lineSketchTypeProperties.Append(typeChild);

        var lineSketchStyleProperties = new LineSketchStyleProperties();
        if (sketch.HasSeed)
        {
            lineSketchStyleProperties.Sd = sketch.Seed;
        }

        // The preset name string is assigned to the enum's InnerText as given, without checking it
        // here. The prstGeom always carries an empty avLst.
        if (!string.IsNullOrWhiteSpace(sketch.PresetGeometry))
        {
            var preset = new PresetGeometry
            {
                Preset = new EnumValue<ShapeTypeValues> { InnerText = sketch.PresetGeometry }
            };
            preset.Append(new AdjustValueList());
            lineSketchStyleProperties.Append(preset);
        }

        // The type properties go in after the optional preset geometry, so the children appear as
        // prstGeom first, then lineSketchTypeProps.
        lineSketchStyleProperties.Append(lineSketchTypeProperties);

        var linePropertiesExtensionList = new LinePropertiesExtensionList();
        // The extension URI is a fixed identifier string used as given. A new extLst is created
        // for the outline here and appended to it last.
        var extension = new DocumentFormat.OpenXml.Drawing.Extension
        {
            Uri = "{C807C97D-BFC1-408E-A445-0C87EB9F89A2}"
        };
        extension.Append(lineSketchStyleProperties);
        linePropertiesExtensionList.Append(extension);
        outline.Append(linePropertiesExtensionList);

        return true;
    }

    /// <summary>
    /// Builds p:style only if at least one of the four theme references exists. Once any exists,
    /// all four are written, because p:style requires lnRef, fillRef, effectRef and fontRef
    /// together. A missing line reference falls back to idx 0 with phClr, missing fill and effect
    /// references to index "0", and a missing font reference to "minor". For example, an element
    /// with only a fill reference gets lnRef 0, its own fillRef, effectRef 0 and fontRef minor.
    /// </summary>
    internal static DocumentFormat.OpenXml.Presentation.ShapeStyle? BuildShapeStyleForElement(global::Bradavel.Coworker.Pptx.Element element)
    {
        var hasLine = element.LineReference is not null;
        var hasFill = element.FillReference is not null;
        var hasEffect = element.EffectReference is not null;
        var hasFont = element.FontReference is not null;

        if (!hasLine && !hasFill && !hasEffect && !hasFont)
        {
            return null;
        }

        // BuildLineReference returns null only for null input, so the default branch below runs
        // exactly when the element has no line reference.
        var lineRef = BuildLineReference(element.LineReference);
        var shapeStyle = new DocumentFormat.OpenXml.Presentation.ShapeStyle();

        if (lineRef is not null)
        {
            shapeStyle.LineReference = lineRef;
        }
        else
        {
            shapeStyle.LineReference = CreateDefaultLineReference();
        }

        // The fallback references pass through the same builders, so "0" parses to idx 0 and
        // "minor" maps to the minor font collection.
        shapeStyle.FillReference = BuildFillReference(element.FillReference ?? new global::Bradavel.Coworker.Pptx.StyleReference { Index = "0" });
        shapeStyle.EffectReference = BuildEffectReference(element.EffectReference ?? new global::Bradavel.Coworker.Pptx.StyleReference { Index = "0" });
        shapeStyle.FontReference = BuildFontReference(element.FontReference ?? new global::Bradavel.Coworker.Pptx.StyleReference { Index = "minor" });

        return shapeStyle;
    }

    /// <summary>
    /// Parses the index as an unsigned integer; non-numeric or negative text such as "minor" leaves
    /// idx unset. A colour child, when FromProtoColor yields one, is appended inside the reference.
    /// The fill and effect builders below follow the same steps.
    /// </summary>
    internal static DocumentFormat.OpenXml.Drawing.LineReference? BuildLineReference(global::Bradavel.Coworker.Pptx.StyleReference? styleRef)
    {
        if (styleRef is null) return null;
        var lineRef = new DocumentFormat.OpenXml.Drawing.LineReference();
        if (uint.TryParse(styleRef.Index, out var idx))
        {
            lineRef.Index = idx;
        }

        var colorChild = ExportDrawingUtils.FromProtoColor(styleRef.Color);
        if (colorChild is not null)
        {
            lineRef.Append(colorChild);
        }

        return lineRef;
    }

    internal static DocumentFormat.OpenXml.Drawing.FillReference? BuildFillReference(global::Bradavel.Coworker.Pptx.StyleReference? styleRef)
    {
        if (styleRef is null) return null;
        var fillRef = new DocumentFormat.OpenXml.Drawing.FillReference();
        if (uint.TryParse(styleRef.Index, out var idx))
        {
            fillRef.Index = idx;
        }

        var colorChild = ExportDrawingUtils.FromProtoColor(styleRef.Color);
        if (colorChild is not null)
        {
            fillRef.Append(colorChild);
        }

        return fillRef;
    }

    internal static DocumentFormat.OpenXml.Drawing.EffectReference? BuildEffectReference(global::Bradavel.Coworker.Pptx.StyleReference? styleRef)
    {
        if (styleRef is null) return null;
        var effectRef = new DocumentFormat.OpenXml.Drawing.EffectReference();
        if (uint.TryParse(styleRef.Index, out var idx))
        {
            effectRef.Index = idx;
        }

        var colorChild = ExportDrawingUtils.FromProtoColor(styleRef.Color);
        if (colorChild is not null)
        {
            effectRef.Append(colorChild);
        }

        return effectRef;
    }

    /// <summary>
    /// Font references use a font collection name instead of a number. Only the exact lower-case
    /// strings "minor" and "major" set idx; "Minor" or "0" leave it unset.
    /// </summary>
    internal static DocumentFormat.OpenXml.Drawing.FontReference? BuildFontReference(global::Bradavel.Coworker.Pptx.StyleReference? styleRef)
    {
        if (styleRef is null) return null;
        var fontRef = new DocumentFormat.OpenXml.Drawing.FontReference();
        if (styleRef.Index == "minor")
        {
            fontRef.Index = DocumentFormat.OpenXml.Drawing.FontCollectionIndexValues.Minor;
        }
        else if (styleRef.Index == "major")
        {
            fontRef.Index = DocumentFormat.OpenXml.Drawing.FontCollectionIndexValues.Major;
        }

        var colorChild = ExportDrawingUtils.FromProtoColor(styleRef.Color);
        if (colorChild is not null)
        {
            fontRef.Append(colorChild);
        }

        return fontRef;
    }

    /// <summary>
    /// The default lnRef used when p:style is written without a line reference: index 0, tinted
    /// with the placeholder colour phClr.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.LineReference CreateDefaultLineReference()
    {
        var lineRef = new DocumentFormat.OpenXml.Drawing.LineReference
        {
            Index = 0U
        };
        lineRef.Append(new DocumentFormat.OpenXml.Drawing.SchemeColor
        {
            Val = DocumentFormat.OpenXml.Drawing.SchemeColorValues.PhColor
        });
        return lineRef;
    }

    /// <summary>
    /// Reports whether a text style carries anything that needs a text body, returning on the first
    /// hit. Values that are present but neutral do not count: Unspecified alignment, an empty
    /// underline string, an autofit whose kind is None, and a fill of Unspecified type. A style
    /// with only Alignment=Unspecified returns false, while one with only HasBold set returns true.
    /// </summary>
    internal static bool HasMeaningfulTextStyle(TextStyle? textStyle)
    {
        if (textStyle is null)
        {
            return false;
        }

        if (textStyle.HasAnchor)
        {
            return true;
        }

        if (textStyle.HasVertical)
        {
            return true;
        }

        if (textStyle.HasRotation)
        {
            return true;
        }

        if (textStyle.HasBold)
        {
            return true;
        }

        if (textStyle.HasItalic)
        {
            return true;
        }

        if (textStyle.HasFontSize)
        {
            return true;
        }

        if (textStyle.HasAlignment && textStyle.Alignment != AlignmentType.Unspecified)
        {
            return true;
        }

        if (textStyle.HasUnderline && !string.IsNullOrEmpty(textStyle.Underline))
        {
            return true;
        }

        if (textStyle.HasLeftInset || textStyle.HasRightInset || textStyle.HasTopInset || textStyle.HasBottomInset)
        {
            return true;
        }

        if (textStyle.HasFamily)
        {
            return true;
        }

        if (textStyle.HasCharacterSpacing)
        {
            return true;
        }

        if (textStyle.HasBaseline)
        {
            return true;
        }

        if (textStyle.HasKerningMinimumFontSize)
        {
            return true;
        }

        if (textStyle.HasCapitalization)
        {
            return true;
        }

        if (textStyle.HasUseParagraphSpacing)
        {
            return true;
        }

        if (textStyle.HasWrap)
        {
            return true;
        }

        if (textStyle.HasColumnCount || textStyle.HasColumnSpacing || textStyle.HasRightToLeftColumns)
        {
            return true;
        }

        if (textStyle.HasAnchorCenter)
        {
            return true;
        }

        if (textStyle.AutoFit is not null && textStyle.AutoFit.KindCase != global::Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.None)
        {
            return true;
        }

        if (!string.IsNullOrEmpty(textStyle.Typeface))
        {
            return true;
        }

        if (textStyle.Fill is not null && textStyle.Fill.Type != FillType.Unspecified)
        {
            return true;
        }

        if (textStyle.Outline is not null)
        {
            return true;
        }

        if (textStyle.Shadow is not null)
        {
            return true;
        }

        if (textStyle.Highlight is not null)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds one p:sp from an element for the given host part. The steps run in the order the
    /// shape's XML needs: nvSpPr; then spPr with xfrm, geometry, fill, ln and 3D; then the optional
    /// txBody; then attributes, p:style and effects. Images referenced by fills or text are handled
    /// against hostPart through imageExportContext.
    /// </summary>
    public static Shape BuildShapeFromElement(
        OpenXmlPart hostPart,
        global::Bradavel.Coworker.Pptx.Element element,
        IList<global::Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageExportContext,
        ref uint nextShapeId)
    {
        // Example: with nextShapeId 5 and element.Id "10", the shape takes id 10 and the counter
        // becomes 11. With Id "abc", "0" or "1", the shape takes 5 and the counter becomes 6. With
        // Id "3", the shape takes 3 and the counter stays at 6, since it is already past 3.
        var resolvedShapeId = nextShapeId++;
        if (uint.TryParse(element.Id, out var parsedShapeId) && parsedShapeId > 1)
        {
            resolvedShapeId = parsedShapeId;
            if (nextShapeId <= parsedShapeId)
            {
                nextShapeId = parsedShapeId + 1;
            }
        }

        // The noGrp lock is set on each shape built here. The application-level nvPr starts empty
        // and gets placeholder data below when there is any.
        var nonVisualProperties = new NonVisualShapeProperties(
            BuildNonVisualDrawingProperties(resolvedShapeId, element.Name ?? "Shape", element),
            new NonVisualShapeDrawingProperties(
            new ShapeLocks
            {
                NoGrouping = true
            }),
            new ApplicationNonVisualDrawingProperties());

        // The creation id goes into a cNvPr extension under a fixed URI. The Descendants check
        // skips adding it when a CreationId is already present in that list, so the list never
        // holds two.
        if (!string.IsNullOrEmpty(element.CreationId) &&
            nonVisualProperties.NonVisualDrawingProperties is not null)
        {
            var existingExtensions = nonVisualProperties.NonVisualDrawingProperties.NonVisualDrawingPropertiesExtensionList;
            var hasCreationId = existingExtensions is not null && existingExtensions.Descendants<CreationId>().Any();
            if (!hasCreationId)
            {
                nonVisualProperties.NonVisualDrawingProperties.NonVisualDrawingPropertiesExtensionList ??= new global::DocumentFormat.OpenXml.Drawing.NonVisualDrawingPropertiesExtensionList();
                var creationIdExt = new global::DocumentFormat.OpenXml.Drawing.Extension { Uri = "{FF2B5EF4-FFF2-40B4-BE49-F238E27FC236}" };
                creationIdExt.Append(new CreationId { Id = element.CreationId });
                nonVisualProperties.NonVisualDrawingProperties.NonVisualDrawingPropertiesExtensionList!.Append(creationIdExt);
            }
        }

        // Placeholder metadata is attached under nvPr; a shape with neither a placeholder index
        // nor a type gets none.
        var placeholderShape = BuildPlaceholderShapeMetadata(element);
        if (placeholderShape is not null)
        {
            nonVisualProperties.ApplicationNonVisualDrawingProperties ??= new ApplicationNonVisualDrawingProperties();
            nonVisualProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape = placeholderShape;
        }

        // A null result from the hyperlink helper leaves the shape without a click action, and the
        // rest of the export carries on unchanged.
        if (element.Hyperlink is not null)
        {
            var hlink = ExportHyperlinkUtils.CreateHyperlinkOnClick(hostPart, element.Hyperlink);
            if (hlink is not null)
            {
                nonVisualProperties.NonVisualDrawingProperties ??= new NonVisualDrawingProperties();
                nonVisualProperties.NonVisualDrawingProperties.HyperlinkOnClick = hlink;
            }
        }

        // When Bbox is null, no xfrm is written at all.
        var shapeProperties = new ShapeProperties();
        if (element.Bbox is not null)
        {
            shapeProperties.Transform2D = BuildTransform2D(element.Bbox);
        }

        // Geometry and fill
        if (element.Shape?.CustomPaths?.Count > 0)
        {
            // Custom paths take priority over a preset, and any Geometry value is unused in this
            // branch. The geometry is built as avLst and gdLst, then an optional rect text box,
            // then pathLst, the order custGeom requires.
            var customGeometry = new CustomGeometry();
            AppendCustomGeometryGuideLists(customGeometry, element.Shape);

            if (element.Shape.RectFormula is not null)
            {
                var rf = element.Shape.RectFormula;
                customGeometry.Append(new Rectangle
                {
                    Top = rf.T,
                    Left = rf.L,
                    Right = rf.R,
                    Bottom = rf.B
                });
            }

            var pathList = new PathList();
            // Null paths and paths with null command lists are skipped. An empty command list
            // still yields an empty a:path of the given size.
            foreach (var customPath in element.Shape.CustomPaths)
            {
                if (customPath is null)
                {
                    continue;
                }

                var commands = customPath.Commands;
                if (commands is null)
                {
                    continue;
                }

                // The path width and height set the coordinate space the command points below are
                // measured in, independent of the shape's extents.
                var path = new DocumentFormat.OpenXml.Drawing.Path
                {
                    Width = customPath.WidthEmu,
                    Height = customPath.HeightEmu
                };

                // Within each command the first non-null member wins, checked in the order move,
                // line, quadratic, cubic, arc, close. A command with none set adds nothing.
                // Coordinates pass through a long cast and are written as whole-number strings.
                foreach (var cmd in commands)
                {
                    if (cmd.MoveTo is not null)
                    {
                        path.Append(new MoveTo(new Point { X = ((long)cmd.MoveTo.X).ToString(), Y = ((long)cmd.MoveTo.Y).ToString() }));
                    }
                    else if (cmd.LineTo is not null)
                    {
                        path.Append(new LineTo(new Point
                        {
                            X = ((long)cmd.LineTo.X).ToString(),
                            Y = ((long)cmd.LineTo.Y).ToString()
                        }));
                    }
                    else if (cmd.QuadBezTo is not null)
                    {
                        path.Append(new QuadraticBezierCurveTo(
                            new Point { X = ((long)cmd.QuadBezTo.X1).ToString(), Y = ((long)cmd.QuadBezTo.Y1).ToString() },
                            new Point { X = ((long)cmd.QuadBezTo.X).ToString(), Y = ((long)cmd.QuadBezTo.Y).ToString() }));
                    }
                    else if (cmd.CubicBezTo is not null)
                    {
                        path.Append(new CubicBezierCurveTo(
                            new Point { X = ((long)cmd.CubicBezTo.X1).ToString(), Y = ((long)cmd.CubicBezTo.Y1).ToString() },
                            new Point { X = ((long)cmd.CubicBezTo.X2).ToString(), Y = ((long)cmd.CubicBezTo.Y2).ToString() },
                            new Point { X = ((long)cmd.CubicBezTo.X).ToString(), Y = ((long)cmd.CubicBezTo.Y).ToString() }));
                    }
                    else if (cmd.ArcTo is not null)
                    {
                        // Arc radii and angles go through the same long cast with no unit
                        // conversion, so they keep the units of the model's values.
                        path.Append(new ArcTo
                        {
                            WidthRadius = ((long)cmd.ArcTo.WidthRadius).ToString(),
                            HeightRadius = ((long)cmd.ArcTo.HeightRadius).ToString(),
                            StartAngle = ((long)cmd.ArcTo.StartAngle).ToString(),
                            SwingAngle = ((long)cmd.ArcTo.SwingAngle).ToString()
                        });
                    }
                    else if (cmd.Close is not null)
                    {
                        path.Append(new CloseShapePath());
                    }
                }

                pathList.Append(path);
            }

            customGeometry.Append(pathList);
            shapeProperties.Append(customGeometry);
        }
        else if (element.Shape is not null)
        {
            // Without custom paths, a rect formula alone still forces custGeom. That geometry
            // carries the guides and the text rectangle but no pathLst.
            if (element.Shape.RectFormula is not null)
            {
                var customGeometry = new CustomGeometry();
                AppendCustomGeometryGuideLists(customGeometry, element.Shape);
                var rf = element.Shape.RectFormula;
                customGeometry.Append(new Rectangle
                {
                    Top = rf.T,
                    Left = rf.L,
                    Right = rf.R,
                    Bottom = rf.B
                });
                shapeProperties.Append(customGeometry);
            }
            else
            {
                // Otherwise a preset is used, rect when Geometry is null, and its avLst is always
                // written, empty when there are no adjustments. When element.Shape is null, no
                // geometry element is added at all.
                var geometryType = global::DocumentFormat.OpenXml.Drawing.ShapeTypeValues.Rectangle;
                if (element.Shape?.Geometry is not null)
                {
                    geometryType = ExportDrawingUtils.MapProtoGeometry(element.Shape.Geometry);
                }
                var preset = new PresetGeometry { Preset = geometryType };
                var presetGeometry = preset;
                var adjustValueList = BuildAdjustValueList(element.Shape?.AdjustmentList);
                presetGeometry.Append(adjustValueList);
                shapeProperties.Append(presetGeometry);
            }
        }

        // The mapped fill follows the geometry in spPr.
        var fill = element.Shape?.Fill;
        var fillChild = ExportDrawingUtils.FromProtoFill(fill);
        if (fillChild is not null)
        {
            shapeProperties.Append(fillChild);
        }

        // A picture fill reference creates an image relationship on hostPart, and the resulting
        // blipFill is appended after any fill FromProtoFill returned. An empty relationship id
        // means no blipFill is added.
        if (fill?.ImageReference is { } pictureFillImageRef)
        {
            var (relId, pptxPath) = ExportImagesPptx.CreateImageRelationshipsForRef(hostPart, pictureFillImageRef, images, imageExportContext);
            if (!string.IsNullOrEmpty(relId))
            {
                var blipFill = ExportImagesPptx.BuildDrawingPictureBlipFill(relId, pptxPath, fill);
                shapeProperties.Append(blipFill);
            }
        }

        // The outline builder returns non-null whenever the theme-line flag is set and the line
        // exists. The connector branch below therefore fires only when Shape.Line is null: for
        // example, a bentConnector3 with lnRef and no line data still gets an empty a:ln.
        var outline = BuildOutlineFromProtoLine(element.Shape?.Line, element.LineReference is not null);
        if (outline is null && element.LineReference is not null && element.Shape is not null && IsConnectorGeometry(element.Shape.Geometry))
        {
            outline = new DocumentFormat.OpenXml.Drawing.Outline();
        }

        // Connector line ends are applied to whatever outline exists, creating an empty one if
        // needed, before the outline is appended to spPr.
        if (element.Connector?.LineStyle is not null)
        {
            outline ??= new DocumentFormat.OpenXml.Drawing.Outline();
            ConnectorLineStyleUtils.ApplyLineEndsToOutline(outline, element.Connector.LineStyle);
        }

        if (outline is not null)
        {
            shapeProperties.Append(outline);
        }

        // Removing before appending keeps at most one scene3d and one sp3d in spPr; both land
        // after ln, as spPr orders them.
        var scene3DChild = ExportDrawingUtils.FromProtoScene3D(element.Scene3D);
        if (scene3DChild is not null)
        {
            shapeProperties.RemoveAllChildren<Scene3DType>();
            shapeProperties.Append(scene3DChild);
        }

        var shape3DChild = ExportDrawingUtils.FromProtoShape3D(element.Shape3D);
        if (shape3DChild is not null)
        {
            shapeProperties.RemoveAllChildren<Shape3DType>();
            shapeProperties.Append(shape3DChild);
        }

        // A text body is built for paragraphs, level styles, a text style with content, the two
        // text element types, or the listed placeholder types. An empty footer placeholder
        // therefore still gets a txBody holding one empty paragraph.
        var hasParagraphs = element.Paragraphs is { Count: > 0 };
        var hasLevelsStyles = element.LevelsStyles is { Count: > 0 };
        var hasTextStyle = HasMeaningfulTextStyle(element.TextStyle);
        var isTitlePlaceholder = (element.PlaceholderType ?? string.Empty).Trim().ToLowerInvariant() switch
        {
            "title" or "ctrtitle" or "subtitle" or "body" or "ftr" or "dt" or "sldnum" or "hdr" => true,
            _ => false
        };
        var needsTextBody = hasParagraphs || hasLevelsStyles || hasTextStyle || element.Type == global::Bradavel.Coworker.Pptx.ElementType.Text || element.Type == global::Bradavel.Coworker.Pptx.ElementType.TextGroup || isTitlePlaceholder;
        TextBody? textBody = null;
        if (needsTextBody)
        {
            textBody = new TextBody();
            // bodyPr and lstStyle are always written, empty when there is nothing to put in them,
            // and they precede the paragraphs.
            var bodyProperties = new BodyProperties();
            if (element.TextStyle is not null)
            {
                ExportDrawingUtils.ApplyTextStyleToBodyProperties(element.TextStyle, bodyProperties);
            }

            textBody.BodyProperties = bodyProperties;

            if (hasLevelsStyles)
            {
                var listStyle = new ListStyle();
                // Level styles are built with empty default run properties included, and the list
                // style keeps the order Build returns.
                foreach (var x in ExportLevelStyles.Build(element.LevelsStyles!, includeEmptyDefaultRunProperties: true))
                {
                    listStyle.Append(x);
                }

                textBody.ListStyle = listStyle;
            }
            else
            {
                textBody.ListStyle = new ListStyle();
            }

            if (hasParagraphs)
            {
                // Each paragraph's properties are gathered into one pPr in a fixed sequence:
                // alignment, paragraph style, bullet fallback, margin, indent, spacing and level,
                // then default run properties. The paragraphStyleWroteFormatting flag decides
                // whether that pPr is attached at all.
                foreach (var paragraph in element.Paragraphs!)
                {
                    var openXmlParagraph = new global::DocumentFormat.OpenXml.Drawing.Paragraph();
                    global::DocumentFormat.OpenXml.Drawing.ParagraphProperties? paragraphProperties = null;
                    var paragraphStyleWroteFormatting = false;
                    global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties? runDefault = null;
                    if (paragraph.TextStyle is not null)
                    {
                        // Only the four explicit alignments create a pPr and set algn. Unspecified
                        // and any other value write nothing.
                        switch (paragraph.TextStyle.Alignment)
                        {
                            case AlignmentType.Left:
                            case AlignmentType.Center:
                            case AlignmentType.Right:
                            case AlignmentType.Justified:
                                paragraphProperties ??= new global::DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                                paragraphStyleWroteFormatting = true;
                                switch (paragraph.TextStyle.Alignment)
                                {
                                    case AlignmentType.Left:
                                        paragraphProperties.Alignment = global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Left;
                                        break;
                                    case AlignmentType.Center:
                                        paragraphProperties.Alignment = global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Center;
                                        break;
                                    case AlignmentType.Right:
                                        paragraphProperties.Alignment = global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Right;
                                        break;
                                    case AlignmentType.Justified:
                                        paragraphProperties.Alignment = global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Justified;
                                        break;
                                }

                                break;
                        }

                        // Any one listed run-level field, even just a typeface, produces a defRPr
                        // for the paragraph. A picture fill in that style is also handed to the
                        // image export for hostPart.
                        if (paragraph.TextStyle.HasBold || paragraph.TextStyle.HasItalic || paragraph.TextStyle.HasFontSize || paragraph.TextStyle.Fill is not null || paragraph.TextStyle.Outline is not null || paragraph.TextStyle.Shadow is not null || paragraph.TextStyle.HasUnderline || paragraph.TextStyle.HasFamily || paragraph.TextStyle.HasCharacterSpacing || paragraph.TextStyle.HasBaseline || paragraph.TextStyle.HasKerningMinimumFontSize || paragraph.TextStyle.HasCapitalization || !string.IsNullOrEmpty(paragraph.TextStyle.Typeface))
                        {
                            runDefault = new global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties();
                            ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(paragraph.TextStyle, runDefault);
                            ExportDrawingUtils.ApplyPictureFillToTextProperties(hostPart, paragraph.TextStyle.Fill, images, imageExportContext, runDefault);
                        }
                    }

                    // A bullet from the paragraph style takes priority; the paragraph's own
                    // BulletCharacter is used only when the style defined none.
                    var paragraphStyleDefinesBullet = false;
                    if (paragraph.ParagraphStyle is not null)
                    {
                        paragraphProperties ??= new global::DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                        var st = ExportParagraph.ApplyParagraphStyle(paragraphProperties, paragraph.ParagraphStyle, ExportParagraph.RawAutoNumbering);
                        if (st.Wrote)
                        {
                            paragraphStyleWroteFormatting = true;
                        }

                        if (st.DefinesBullet)
                        {
                            paragraphStyleDefinesBullet = true;
                        }
                    }

                    if (!paragraphStyleDefinesBullet && paragraph.HasBulletCharacter)
                    {
                        paragraphProperties ??= new global::DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                        // An empty bullet character is explicit and writes buNone, while any other
                        // string becomes a buChar with that text.
                        if (paragraph.BulletCharacter.Length == 0)
                        {
                            paragraphProperties.Append(new NoBullet());
                        }
                        else
                        {
                            paragraphProperties.Append(new CharacterBullet
                            {
                                Char = paragraph.BulletCharacter
                            });
                        }

                        paragraphStyleWroteFormatting = true;
                        paragraphStyleDefinesBullet = true;
                    }

                    if (paragraph.HasMarginLeft)
                    {
                        paragraphProperties ??= new global::DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                        paragraphProperties.LeftMargin = paragraph.MarginLeft;
                        paragraphStyleWroteFormatting = true;
                    }

                    if (paragraph.HasIndent)
                    {
                        paragraphProperties ??= new global::DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                        paragraphProperties.Indent = paragraph.Indent;
                        paragraphStyleWroteFormatting = true;
                    }

                    // The pPr is created unconditionally so spacing and level have somewhere to
                    // go. If no step sets the flag, the pPr is discarded, including anything
                    // ApplySpacingAndLevel wrote while returning false.
                    paragraphProperties ??= new global::DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                    var hadNonPlaceholderSpacing = ExportParagraph.ApplySpacingAndLevel(paragraphProperties, paragraph);
                    if (hadNonPlaceholderSpacing)
                    {
                        paragraphStyleWroteFormatting = true;
                    }

                    if (runDefault is not null)
                    {
                        paragraphProperties ??= new global::DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                        // The defRPr is removed and re-appended so that there is exactly one and
                        // it sits after the bullet and spacing children, as the pPr child order
                        // requires.
                        paragraphProperties.RemoveAllChildren<global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties>();
                        paragraphProperties.AppendChild(runDefault);
                        paragraphStyleWroteFormatting = true;
                    }

                    if (paragraphStyleWroteFormatting && paragraphProperties is not null)
                    {
                        openXmlParagraph.ParagraphProperties = paragraphProperties;
                    }

                    // Runs are written after the pPr, and the end-paragraph properties go last
                    // because endParaRPr closes a:p.
                    AppendParagraphContentForHostPart(
                        hostPart,
                        openXmlParagraph,
                        paragraph,
                        images,
                        imageExportContext);
                    ExportParagraph.AppendEndParagraphTextStyle(
                        hostPart,
                        openXmlParagraph,
                        paragraph.EndParagraphTextStyle,
                        images,
                        imageExportContext);
                    textBody.Append(openXmlParagraph);
                }
            }
            else
            {
                textBody.Append(new global::DocumentFormat.OpenXml.Drawing.Paragraph());
            }
        }

        // The txBody is passed only when it was built, so a non-text shape ends with spPr.
        var shape = textBody is null
            ? new Shape(nonVisualProperties, shapeProperties)
            : new Shape(nonVisualProperties, shapeProperties, textBody);

        // useBgFill is written only when the element explicitly carries it.
        if (element.HasUseBackgroundFill)
        {
            shape.UseBackgroundFill = element.UseBackgroundFill;
        }

        // p:style is attached once spPr and txBody exist, and effects are applied last to the
        // finished shape.
        var shapeStyle = BuildShapeStyleForElement(element);
        if (shapeStyle is not null)
        {
            shape.ShapeStyle = shapeStyle;
        }

        ExportShapeEffects.AppendEffects(element, shape);
        return shape;
    }

    /// <summary>
    /// Dispatches to the AppendParagraphContent overload for the concrete part type: slide, layout,
    /// master or notes. Any other part throws NotSupportedException, which happens only for shapes
    /// that actually have paragraphs. The two null arguments are fixed here, and altText is
    /// forwarded as given.
    /// </summary>
    private static void AppendParagraphContentForHostPart(
        OpenXmlPart hostPart,
        global::DocumentFormat.OpenXml.Drawing.Paragraph paragraph,
        global::Bradavel.Coworker.Pptx.Paragraph source,
        IList<global::Bradavel.Coworker.Pptx.Image> images,
        ExportImagesPptx.ImageExportContext imageExportContext,
        string? altTextFromOuterGraphicFrame = null)
    {
        switch (hostPart)
        {
            case SlidePart slidePart:
                ExportParagraphContentPptx.AppendParagraphContent(slidePart, paragraph, source, images, imageExportContext, null, null, altTextFromOuterGraphicFrame);
                break;
            case SlideLayoutPart layoutPart:
                ExportParagraphContentPptx.AppendParagraphContent(layoutPart, paragraph, source, images, imageExportContext, null, null, altTextFromOuterGraphicFrame);
                break;
            case SlideMasterPart masterPart:
                ExportParagraphContentPptx.AppendParagraphContent(masterPart, paragraph, source, images, imageExportContext, null, null, altTextFromOuterGraphicFrame);
                break;
            case NotesSlidePart notesPart:
                ExportParagraphContentPptx.AppendParagraphContent(notesPart, paragraph, source, images, imageExportContext, null, null, altTextFromOuterGraphicFrame);
                break;
            default:
                throw new NotSupportedException($"PPTX paragraph export is not supported for part type '{hostPart.GetType().Name}'.");
        }
    }

    /// <summary>
    /// Builds avLst with one gd per adjustment, copying name and formula unchanged. Null input
    /// gives an empty list rather than null, so callers can append the result directly.
    /// </summary>
    internal static AdjustValueList BuildAdjustValueList(IEnumerable<AvLst>? avLstEntries)
    {
        var avList = new AdjustValueList();
        if (avLstEntries is null)
        {
            return avList;
        }

        foreach (var adj in avLstEntries)
        {
            avList.Append(new ShapeGuide
            {
                Name = adj.Name,
                Formula = adj.Formula
            });
        }

        return avList;
    }

    /// <summary>
    /// Unspecified and unknown caps map to null, leaving the cap attribute unset.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.LineCapValues? MapLineCap(global::Bradavel.Coworker.Pptx.Line.Types.LineCap cap)
    {
        return cap switch
        {
            global::Bradavel.Coworker.Pptx.Line.Types.LineCap.Flat => DocumentFormat.OpenXml.Drawing.LineCapValues.Flat,
            global::Bradavel.Coworker.Pptx.Line.Types.LineCap.Round => DocumentFormat.OpenXml.Drawing.LineCapValues.Round,
            global::Bradavel.Coworker.Pptx.Line.Types.LineCap.Square => DocumentFormat.OpenXml.Drawing.LineCapValues.Square,
            _ => null
        };
    }

    /// <summary>
    /// Appends the join element directly onto the outline, which is why the caller runs it before
    /// the sketch extension list is added.
    /// </summary>
    private static bool TryAppendLineJoin(DocumentFormat.OpenXml.Drawing.Outline outline, global::Bradavel.Coworker.Pptx.Line.Types.LineJoin join)
    {
        switch (join)
        {
            case global::Bradavel.Coworker.Pptx.Line.Types.LineJoin.Round:
                outline.Append(new Round());
                return true;
            case global::Bradavel.Coworker.Pptx.Line.Types.LineJoin.Bevel:
                outline.Append(new LineJoinBevel());
                return true;
            case global::Bradavel.Coworker.Pptx.Line.Types.LineJoin.Miter:
                outline.Append(new Miter());
                return true;
            default:
                return false;
        }
    }
}
