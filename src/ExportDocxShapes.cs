/*
 * Turns one Element that carries Shape data into a Word drawing run. BuildShapeRun returns null
 * when there is no shape. Otherwise BuildDrawing checks the bbox extents, takes a drawing id from
 * the shared counter, builds a wps:wsp WordprocessingShape, wraps it in GraphicData and Graphic,
 * and then places it in an inline or an anchored wp drawing. The shape's children are appended in
 * a fixed order: drawing properties, shape or connector properties, shape properties, optional
 * style, optional text box, then body properties. The drawingIdCounter is passed by ref so every
 * call shares it. Missing or negative bbox sizes and incomplete or malformed style references
 * throw InvalidOperationException.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Pptx;
using System.Globalization;
using Office2010 = DocumentFormat.OpenXml.Office2010;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Math = System.Math;
using MoveTo = DocumentFormat.OpenXml.Drawing.MoveTo;
using LineTo = DocumentFormat.OpenXml.Drawing.LineTo;

/// <summary>
/// DOCX 侧 shape 渲染：把单个 <see cref="Element"/> 转换为 WordprocessingShape 形状绘制。
///
/// 支持：
/// - 基础几何体：使用 PresetGeometry / 自定义路径 / RectFormula 映射
/// - 样式引用：line/fill/effect/font 写入 a:style
/// - 线条格式：可选 a:ln
/// - 填充格式：纯色、渐变、图片填充（BlipFill）等
/// - 文字框：段落/文本样式 + 自动调整选项映射为 w:txbxContent
/// - bbox 缺失或尺寸为负值时直接失败，避免输出不可估算定位
/// </summary>
internal static class ExportDocxShapes
{
    /// <summary>构建包含 shape 的 Paragraph。</summary>
    internal static Paragraph? BuildShapeParagraph(
        OpenXmlPartContainer part,
        Element el,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string RId, string Target)>? hyperlinkLookup,
        ref uint drawingIdCounter)
    {
        // A null run means the element had no shape; it is passed on as a null paragraph instead
        // of an empty one.
        var run = BuildShapeRun(part, el, textContext, imageLookup, hyperlinkLookup, ref drawingIdCounter);
        return run is null ? null : ExportDocxDrawingPlacement.BuildInlineDrawingParagraph(el, run);
    }

    internal static Run? BuildShapeRun(
        OpenXmlPartContainer part,
        Element el,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string RId, string Target)>? hyperlinkLookup,
        ref uint drawingIdCounter)
    {
        // Elements without Shape data return before BuildDrawing runs, so the drawing id counter
        // is not advanced for them.
        if (el.Shape is null) return null;
        var drawing = BuildDrawing(part, el, textContext, imageLookup, hyperlinkLookup, ref drawingIdCounter);
        return new Run(drawing);
    }

    private static Drawing BuildDrawing(
        OpenXmlPartContainer part,
        Element el,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string RId, string Target)>? hyperlinkLookup,
        ref uint drawingIdCounter)
    {
        // Extents are checked before the id is resolved, so a shape with a bad bbox throws without
        // consuming a counter value.
        var (cx, cy) = RequireShapeExtents(el);

        // The same id and name go into the shape's own non-visual properties and into the inline
        // or anchor DocProperties, so both describe one drawing.
        var shapeId = ResolveDrawingShapeId(el.Id, ref drawingIdCounter);
        var name = string.IsNullOrWhiteSpace(el.Name) ? "Shape" : el.Name;

        var wordprocessingShape = BuildWordprocessingShape(
            part, el, textContext, imageLookup, hyperlinkLookup, shapeId, name, cx, cy);
        // The URI names the Word 2010 wordprocessing shape namespace, which matches the
        // WordprocessingShape placed inside the graphic data.
        var graphicData = new GraphicData(wordprocessingShape)
        {
            Uri = "http://schemas.microsoft.com/office/word/2010/wordprocessingShape"
        };
        var graphic = new Graphic(graphicData);

        // Anchored drawings also get position and wrap children from the placement helper; inline
        // drawings only get extents and distances.
        if (ExportDocxDrawingPlacement.ShouldUseAnchor(el))
        {
            var anchor = BuildAnchor(el, graphic, shapeId, name, cx, cy);
            return new Drawing(anchor);
        }
        else
        {
            var inline = BuildInline(el, graphic, shapeId, name, cx, cy);
            return new Drawing(inline);
        }
    }

    /// <summary>
    /// elementLookup is optional. When it is null, the curved connector transform cannot find its
    /// endpoints, and the transform always comes from the element's bbox. Children are appended in
    /// schema order, so moving an Append changes the element sequence in the output.
    /// </summary>
    internal static WordprocessingShape BuildWordprocessingShape(
        OpenXmlPartContainer part,
        Element el,
        ExportDocxTextContext textContext,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string RId, string Target)>? hyperlinkLookup,
        uint shapeId,
        string name,
        long cx,
        long cy,
        IReadOnlyDictionary<string, Element>? elementLookup = null)
    {
        var wordprocessingShape = new WordprocessingShape();
        wordprocessingShape.Append(new Office2010.Word.DrawingShape.NonVisualDrawingProperties { Id = shapeId, Name = name });
        wordprocessingShape.Append(BuildNonVisualShapeProperties(el));
        wordprocessingShape.Append(BuildShapeProperties(part, el, imageLookup, hyperlinkLookup, cx, cy, elementLookup));
        // The style and the text box are added only when their builders return something. Body
        // properties below are always written, even when empty.
        if (BuildShapeStyle(el) is { } shapeStyle) wordprocessingShape.Append(shapeStyle);
        if (BuildTextBox(el, textContext) is { } textBox) wordprocessingShape.Append(textBox);
        wordprocessingShape.Append(BuildTextBodyProperties(el.TextStyle));
        return wordprocessingShape;
    }

    // ---------------------------------------------------------------
    // ShapeProperties 构建
    // ---------------------------------------------------------------

    private static Office2010.Word.DrawingShape.ShapeProperties BuildShapeProperties(
        OpenXmlPartContainer part,
        Element el,
        IReadOnlyDictionary<string, Image>? imageLookup,
        Dictionary<string, (string RId, string Target)>? hyperlinkLookup,
        long cx,
        long cy,
        IReadOnlyDictionary<string, Element>? elementLookup)
    {
        // Children are appended in the order xfrm, geometry, fill, ln, effectLst, scene3d, sp3d.
        // Reordering these steps would break that sequence.
        var spPr = new Office2010.Word.DrawingShape.ShapeProperties();

        spPr.Append(BuildShapeTransform(el, cx, cy, elementLookup));

        AppendGeometry(spPr, el.Shape);

        // An image fill wins when BuildBlipFill returns one; otherwise the generic fill conversion
        // is tried. When both give null, no fill element is written and any fill style reference
        // applies instead.
        if ((ExportDocxImages.BuildBlipFill(part, el.Shape?.Fill, imageLookup, hyperlinkLookup)
            ?? ExportDrawingUtils.FromProtoFill(el.Shape?.Fill)) is { } fillElement)
            spPr.Append(fillElement);

        // The second argument tells the outline builder whether a line style reference exists on
        // the element.
        var outline = ExportShapesPptx.BuildOutlineFromProtoLine(el.Shape?.Line, el.LineReference is not null);
        // Connector line styling is layered onto the outline from the shape's line. An empty
        // Outline is created when the shape had no line, so a connector style alone still produces
        // an a:ln.
        if (el.Connector?.LineStyle is not null)
        {
            outline ??= new DocumentFormat.OpenXml.Drawing.Outline();
            ConnectorLineStyleUtils.ApplyToOutline(outline, el.Connector.LineStyle);
        }
        if (outline is not null) spPr.Append(outline);

        // Effects are converted into a fresh list, and the list is dropped when the conversion
        // added no children, so no empty effectLst is written.
        if (el.Effects.Count > 0)
        {
            var effectList = new EffectList();
            ExportShapeEffects.AppendEffectsToList(el.Effects, effectList, flipFillHorizontal: true);
            if (effectList.HasChildren) spPr.Append(effectList);
        }

        if (ExportDrawingUtils.FromProtoScene3D(el.Scene3D) is { } scene3D) spPr.Append(scene3D);
        if (ExportDrawingUtils.FromProtoShape3D(el.Shape3D) is { } shape3D) spPr.Append(shape3D);

        return spPr;
    }

    private static Transform2D BuildShapeTransform(
        Element el,
        long cx,
        long cy,
        IReadOnlyDictionary<string, Element>? elementLookup)
    {
        // A right-angle rotated curved connector with resolvable endpoints gets a transform
        // computed from those endpoints; every other shape falls through to the bbox.
        if (BuildDocxCurvedConnectorTransform(el, elementLookup) is { } curvedConnectorTransform)
            return curvedConnectorTransform;

        // A missing X or Y offset becomes 0. The extents come from the already validated cx and
        // cy, not from the bbox again.
        var xfrm = new Transform2D(
            new Offset { X = el.Bbox?.HasXEmu == true ? el.Bbox.XEmu : 0, Y = el.Bbox?.HasYEmu == true ? el.Bbox.YEmu : 0 },
            new Extents { Cx = cx, Cy = cy });
        if (el.Bbox is { } bbox)
        {
            // Rotation and flips are copied only when the bbox sets them, so unset values leave
            // the attributes absent.
            if (bbox.HasRotation) xfrm.Rotation = bbox.Rotation;
            if (bbox.HasHorizontalFlip) xfrm.HorizontalFlip = bbox.HorizontalFlip;
            if (bbox.HasVerticalFlip) xfrm.VerticalFlip = bbox.VerticalFlip;
        }
        return xfrm;
    }

    private static Transform2D? BuildDocxCurvedConnectorTransform(
        Element el,
        IReadOnlyDictionary<string, Element>? elementLookup)
    {
        // Applies only to CurvedConnector3 shapes that have connector data, a lookup, and a bbox
        // rotation of 90 or 270 degrees; any other case returns null and uses the normal
        // transform.
        if (el.Shape is not { Geometry: ShapeGeometry.CurvedConnector3 } ||
            el.Connector is null ||
            elementLookup == null ||
            el.Bbox is not { HasRotation: true } bbox ||
            !IsRightAngleConnectorRotation(bbox.Rotation)) return null;
        // Both connected elements must be in the lookup, or the normal transform is used.
        if (!elementLookup.TryGetValue(el.Connector.FromElementId, out var from) ||
            !elementLookup.TryGetValue(el.Connector.ToElementId, out var to)) return null;
        var start = ResolveConnectionPoint(from.Bbox, el.Connector.FromIdx);
        var end = ResolveConnectionPoint(to.Bbox, el.Connector.ToIdx);
        if (start is null || end is null) return null;
        // The box spanned by the two connection points becomes the offset and extents. Example:
        // start (100, 500) and end (400, 200) give left 100, top 200, width 300, height 300.
        var left = Math.Min(start.Value.X, end.Value.X);
        var top = Math.Min(start.Value.Y, end.Value.Y);
        var right = Math.Max(start.Value.X, end.Value.X);
        var bottom = Math.Max(start.Value.Y, end.Value.Y);
        var width = right - left;
        var height = bottom - top;
        // When both points share an X or a Y, the width or height is zero. That case returns null
        // and falls back to the bbox transform.
        if (width <= 0 || height <= 0) return null;
        var transform = new Transform2D(
            new Offset { X = left, Y = top },
            new Extents { Cx = width, Cy = height });
        // The flips record the drawing direction. In the example above, start.Y 500 > end.Y 200,
        // so only VerticalFlip is set.
        if (start.Value.X > end.Value.X) transform.HorizontalFlip = true;
        if (start.Value.Y > end.Value.Y) transform.VerticalFlip = true;
        return transform;
    }

    private static bool IsRightAngleConnectorRotation(int rotation)
    {
        // Rotation is in 60,000ths of a degree, so 21,600,000 is a full turn. The double modulo
        // maps negatives into range: -5,400,000 becomes 16,200,000, which is accepted as 270
        // degrees.
        var normalized = ((rotation % 21_600_000) + 21_600_000) % 21_600_000;
        return normalized == 5_400_000 || normalized == 16_200_000;
    }

    private static (long X, long Y)? ResolveConnectionPoint(BoundingBox? bbox, int idx)
    {
        // All four bbox values are required; a partial bbox gives no point.
        if (bbox?.HasXEmu != true || !bbox.HasYEmu || !bbox.HasWidthEmu || !bbox.HasHeightEmu)
            return null;
        var left = bbox.XEmu;
        var top = bbox.YEmu;
        var right = left + bbox.WidthEmu;
        var bottom = top + bbox.HeightEmu;
        // Centers use integer division. Example: x 0, y 0, width 1000, height 500 with idx 3 give
        // the right-middle point (1000, 250).
        var centerX = left + bbox.WidthEmu / 2;
        var centerY = top + bbox.HeightEmu / 2;
        // Index 0 is top center, 1 is left middle, 2 is bottom center and 3 is right middle. Any
        // other index gives null.
        return idx switch
        {
            0 => (centerX, top),
            1 => (left, centerY),
            2 => (centerX, bottom),
            3 => (right, centerY),
            _ => null
        };
    }

    private static void AppendGeometry(Office2010.Word.DrawingShape.ShapeProperties spPr, ShapeElement? shape)
    {
        if (shape == null) return;

        // Custom paths or a text rectangle formula switch to custGeom and skip the preset
        // completely, whatever Geometry says.
        if (shape.CustomPaths.Count > 0 || shape.RectFormula != null)
        {
            spPr.Append(BuildCustomGeometry(shape));
            return;
        }

        // Unspecified or Custom geometry without paths writes no geometry element at all.
        if (shape.Geometry == ShapeGeometry.Unspecified || shape.Geometry == ShapeGeometry.Custom) return;

        var preset = new PresetGeometry { Preset = ExportDrawingUtils.MapProtoGeometry(shape.Geometry) };
        // Adjustment values go into the preset's avLst, built by the shared PPTX helper.
        preset.Append(ExportShapesPptx.BuildAdjustValueList(shape.AdjustmentList));
        spPr.Append(preset);
    }

    private static CustomGeometry BuildCustomGeometry(ShapeElement shape)
    {
        var geometry = new CustomGeometry();
        // The text rectangle is written only when a formula exists, and each side is set only when
        // its string is non-empty. The strings are copied unchanged as guide formulas.
        if (shape.RectFormula is { } rectFormula)
        {
            var textRect = new Rectangle();
            if (!string.IsNullOrEmpty(rectFormula.T)) textRect.Top = rectFormula.T;
            if (!string.IsNullOrEmpty(rectFormula.L)) textRect.Left = rectFormula.L;
            if (!string.IsNullOrEmpty(rectFormula.R)) textRect.Right = rectFormula.R;
            if (!string.IsNullOrEmpty(rectFormula.B)) textRect.Bottom = rectFormula.B;
            geometry.Append(textRect);
        }

        if (shape.CustomPaths.Count > 0)
        {
            var paths = new PathList();
            // Each proto path becomes one a:path, with its own coordinate space from WidthEmu and
            // HeightEmu.
            foreach (var protoPath in shape.CustomPaths)
            {
                var path = new DocumentFormat.OpenXml.Drawing.Path
                {
                    Width = protoPath.WidthEmu,
                    Height = protoPath.HeightEmu
                };

                // The first command field set decides the command type. A command with none of
                // these fields set is skipped without error.
                foreach (var commandProto in protoPath.Commands)
                {
                    if (commandProto.MoveTo != null)
                    {
                        // Coordinates are formatted with the invariant culture, so the numbers are
                        // written in the same form whatever the machine's culture.
                        path.Append(new MoveTo { Point = new Point { X = commandProto.MoveTo.X.ToString(CultureInfo.InvariantCulture), Y = commandProto.MoveTo.Y.ToString(CultureInfo.InvariantCulture) } });
                    }
                    else if (commandProto.LineTo != null)
                    {
                        path.Append(new LineTo { Point = new Point { X = commandProto.LineTo.X.ToString(CultureInfo.InvariantCulture), Y = commandProto.LineTo.Y.ToString(CultureInfo.InvariantCulture) } });
                    }
                    else if (commandProto.QuadBezTo != null)
                    {
                        // A quadratic curve writes its control point first and its end point
                        // second.
                        path.Append(new QuadraticBezierCurveTo(
                            new Point { X = commandProto.QuadBezTo.X1.ToString(CultureInfo.InvariantCulture), Y = commandProto.QuadBezTo.Y1.ToString(CultureInfo.InvariantCulture) },
                            new Point { X = commandProto.QuadBezTo.X.ToString(CultureInfo.InvariantCulture), Y = commandProto.QuadBezTo.Y.ToString(CultureInfo.InvariantCulture) }));
                    }
                    else if (commandProto.CubicBezTo != null)
                    {
                        // A cubic curve writes both control points, then the end point.
                        path.Append(new CubicBezierCurveTo(
                            new Point { X = commandProto.CubicBezTo.X1.ToString(CultureInfo.InvariantCulture), Y = commandProto.CubicBezTo.Y1.ToString(CultureInfo.InvariantCulture) },
                            new Point { X = commandProto.CubicBezTo.X2.ToString(CultureInfo.InvariantCulture), Y = commandProto.CubicBezTo.Y2.ToString(CultureInfo.InvariantCulture) },
                            new Point { X = commandProto.CubicBezTo.X.ToString(CultureInfo.InvariantCulture), Y = commandProto.CubicBezTo.Y.ToString(CultureInfo.InvariantCulture) }));
                    }
                    else if (commandProto.ArcTo != null)
                    {
                        // An arc takes its start from the current pen position, so it carries only
                        // radii and angles.
                        path.Append(new ArcTo
                        {
                            WidthRadius = commandProto.ArcTo.WidthRadius.ToString(CultureInfo.InvariantCulture),
                            HeightRadius = commandProto.ArcTo.HeightRadius.ToString(CultureInfo.InvariantCulture),
                            StartAngle = commandProto.ArcTo.StartAngle.ToString(CultureInfo.InvariantCulture),
                            SwingAngle = commandProto.ArcTo.SwingAngle.ToString(CultureInfo.InvariantCulture)
                        });
                    }
                    else if (commandProto.Close != null)
                    {
                        path.Append(new CloseShapePath());
                    }
                }
                paths.Append(path);
            }
            geometry.Append(paths);
        }
        return geometry;
    }

    private static Office2010.Word.DrawingShape.ShapeStyle? BuildShapeStyle(Element el)
    {
        // With no references at all, no style element is written.
        if (el.LineReference is null &&
            el.FillReference is null &&
            el.EffectReference is null &&
            el.FontReference is null)
        {
            return null;
        }

        // References come all or none: a partial set throws rather than write an incomplete style.
        if (el.LineReference is null ||
            el.FillReference is null ||
            el.EffectReference is null ||
            el.FontReference is null)
        {
            throw new InvalidOperationException(
                "DOCX shape style references require line, fill, effect, and font references.");
        }

        return new Office2010.Word.DrawingShape.ShapeStyle(
            BuildLineReference(el.LineReference),
            BuildFillReference(el.FillReference),
            BuildEffectReference(el.EffectReference),
            BuildFontReference(el.FontReference));
    }

    private static LineReference BuildLineReference(StyleReference reference)
    {
        var styleReference = new LineReference();
        // Line, fill and effect indices must parse as unsigned integers, so a non-numeric or
        // negative index throws. The color is optional.
        if (!uint.TryParse(reference.Index, NumberStyles.Integer, CultureInfo.InvariantCulture, out var index))
        {
            throw new InvalidOperationException(
                "DOCX shape line style reference requires a numeric index.");
        }
        styleReference.Index = index;
        if (ExportDrawingUtils.FromProtoColor(reference.Color) is { } color)
            styleReference.Append(color);
        return styleReference;
    }

    private static FillReference BuildFillReference(StyleReference reference)
    {
        var styleReference = new FillReference();
        if (!uint.TryParse(reference.Index, NumberStyles.Integer, CultureInfo.InvariantCulture, out var index))
        {
            throw new InvalidOperationException(
                "DOCX shape fill style reference requires a numeric index.");
        }
        styleReference.Index = index;
        if (ExportDrawingUtils.FromProtoColor(reference.Color) is { } color)
            styleReference.Append(color);
        return styleReference;
    }

    private static EffectReference BuildEffectReference(StyleReference reference)
    {
        var styleReference = new EffectReference();
        if (!uint.TryParse(reference.Index, NumberStyles.Integer, CultureInfo.InvariantCulture, out var index))
        {
            throw new InvalidOperationException(
                "DOCX shape effect style reference requires a numeric index.");
        }
        styleReference.Index = index;
        if (ExportDrawingUtils.FromProtoColor(reference.Color) is { } color)
            styleReference.Append(color);
        return styleReference;
    }

    private static FontReference BuildFontReference(StyleReference reference)
    {
        var styleReference = new FontReference();
        // The font reference index accepts only major or minor, in any letter case; anything else
        // throws.
        if (string.Equals(reference.Index, "major", StringComparison.OrdinalIgnoreCase))
        {
            styleReference.Index = FontCollectionIndexValues.Major;
        }
        else if (string.Equals(reference.Index, "minor", StringComparison.OrdinalIgnoreCase))
        {
            styleReference.Index = FontCollectionIndexValues.Minor;
        }
        else
        {
            throw new InvalidOperationException(
                "DOCX shape font style reference requires major or minor index.");
        }
        if (ExportDrawingUtils.FromProtoColor(reference.Color) is { } color)
            styleReference.Append(color);
        return styleReference;
    }

    private static TextBoxInfo2? BuildTextBox(Element el, ExportDocxTextContext textContext)
    {
        // A shape without paragraphs gets no text box element.
        if (el.Paragraphs.Count == 0) return null;

        var content = new TextBoxContent();
        foreach (var proto in el.Paragraphs)
        {
            var paragraph = ExportDocxText.BuildParagraph(proto, el.TextStyle, textContext);
            // Paragraphs the text builder rejects are skipped. If every one is skipped, no text
            // box is returned.
            if (paragraph == null) continue;
            ExportDocxText.ApplyTextBoxParagraphDefaults(paragraph, proto);
            content.Append(paragraph);
        }
        return content.HasChildren ? new TextBoxInfo2(content) : null;
    }

    private static Office2010.Word.DrawingShape.TextBodyProperties BuildTextBodyProperties(TextStyle? style)
    {
        // Without a text style, an empty bodyPr is still returned, so the element is always
        // present.
        var properties = new Office2010.Word.DrawingShape.TextBodyProperties();
        if (style == null) return properties;

        // The anchor, vertical and wrap values are set only when the style has them and the
        // mapping helper returns a value.
        if (style.HasAnchor && ExportDrawingUtils.MapTextAnchor(style.Anchor) is { } anchor)
            properties.Anchor = anchor;
        if (style.HasVertical && ExportDrawingUtils.MapTextVertical(style.Vertical) is { } vertical)
            properties.Vertical = vertical;
        // Style rotation is multiplied into 60,000ths of a degree, so a value of 90 is written as
        // 5,400,000.
        if (style.HasRotation) properties.Rotation = style.Rotation * 60_000;
        if (style.HasUseParagraphSpacing) properties.UseParagraphSpacing = style.UseParagraphSpacing;
        if (style.HasLeftInset) properties.LeftInset = style.LeftInset;
        if (style.HasRightInset) properties.RightInset = style.RightInset;
        if (style.HasTopInset) properties.TopInset = style.TopInset;
        if (style.HasBottomInset) properties.BottomInset = style.BottomInset;
        if (style.HasWrap && ExportDrawingUtils.MapTextWrap(style.Wrap) is { } wrap)
            properties.Wrap = wrap;
        AppendAutoFit(style.AutoFit, properties);

        return properties;
    }

    private static void AppendAutoFit(TextAutoFit? autoFit, OpenXmlCompositeElement target)
    {
        // A missing or empty autofit choice writes nothing, leaving the shape's default behavior.
        if (autoFit == null || autoFit.KindCase == TextAutoFit.KindOneofCase.None) return;

        switch (autoFit.KindCase)
        {
            case TextAutoFit.KindOneofCase.NoAutofit:
                target.Append(new NoAutoFit());
                break;
            case TextAutoFit.KindOneofCase.ShapeAutoFit:
                target.Append(new ShapeAutoFit());
                break;
            case TextAutoFit.KindOneofCase.NormalAutoFit:
                var normal = autoFit.NormalAutoFit;
                var autoFitElement = new NormalAutoFit();
                // Font scale and line spacing reduction are copied only when present; normAutofit
                // is written even when both are absent.
                if (normal?.HasFontScale == true) autoFitElement.FontScale = normal.FontScale;
                if (normal?.HasLineSpaceReduction == true) autoFitElement.LineSpaceReduction = normal.LineSpaceReduction;
                target.Append(autoFitElement);
                break;
        }
    }

    // ---------------------------------------------------------------
    // Drawing 包装（Inline / Anchor）
    // ---------------------------------------------------------------

    private static DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline BuildInline(
        Element el, Graphic graphic, uint shapeId, string name, long cx, long cy)
    {
        // Effect extents and wrap distances start at zero. The placement helper may then override
        // the distances from the element.
        var inline = new DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline(
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent { Cx = cx, Cy = cy },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent
            {
                LeftEdge = 0, TopEdge = 0, RightEdge = 0, BottomEdge = 0
            },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties { Id = shapeId, Name = name },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties(),
            graphic)
        {
            DistanceFromTop = 0,
            DistanceFromBottom = 0,
            DistanceFromLeft = 0,
            DistanceFromRight = 0
        };
        ExportDocxDrawingPlacement.ApplyInlineDistances(inline, el);
        return inline;
    }

    private static DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor BuildAnchor(
        Element el, Graphic graphic, uint shapeId, string name, long cx, long cy)
    {
        // SimplePosition is fixed at 0,0; the real position comes from the horizontal and vertical
        // position helpers. The children are passed in the order the anchor element requires.
        var anchor = new DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor(
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.SimplePosition { X = 0, Y = 0 },
            ExportDocxDrawingPlacement.BuildHorizontalPosition(el),
            ExportDocxDrawingPlacement.BuildVerticalPosition(el),
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent { Cx = cx, Cy = cy },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.EffectExtent
            {
                LeftEdge = 0, TopEdge = 0, RightEdge = 0, BottomEdge = 0
            },
            ExportDocxDrawingPlacement.BuildWrap(el.Placement),
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties { Id = shapeId, Name = name },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.NonVisualGraphicFrameDrawingProperties(),
            graphic);
        // Anchor attributes are set after construction by the placement helper.
        ExportDocxDrawingPlacement.ApplyAnchorAttributes(anchor, el);
        return anchor;
    }

    private static (long Cx, long Cy) RequireShapeExtents(Element el)
    {
        var bbox = el.Bbox;
        // Width and height must both be present and non-negative; zero is allowed. The message
        // uses the element id so the failing shape can be found.
        if (bbox?.HasWidthEmu != true || bbox?.HasHeightEmu != true || bbox.WidthEmu < 0 || bbox.HeightEmu < 0)
            throw new InvalidOperationException(
                $"DOCX shape '{el.Id}' must provide non-negative bbox width_emu and height_emu.");
        return (bbox.WidthEmu, bbox.HeightEmu);
    }

    private static OpenXmlElement BuildNonVisualShapeProperties(Element el)
    {
        // Non-connectors get plain cNvSpPr. Connectors, whether from connector data or from
        // connector geometry, get cNvCnPr.
        if (!IsConnector(el))
            return new Office2010.Word.DrawingShape.NonVisualDrawingShapeProperties();

        var properties = new Office2010.Word.DrawingShape.NonVisualConnectorProperties();
        var connector = el.Connector;
        // A shape that is a connector only by geometry has no connection data, so it gets empty
        // connector properties.
        if (connector is null) return properties;

        if (ResolveConnectionShapeId(connector.FromElementId) is { } startId)
        {
            // A negative connection index is written as 0, because the index attribute is
            // unsigned.
            properties.Append(new StartConnection
            {
                Id = startId,
                Index = (uint)(connector.FromIdx >= 0 ? connector.FromIdx : 0)
            });
        }

        if (ResolveConnectionShapeId(connector.ToElementId) is { } endId)
        {
            properties.Append(new EndConnection
            {
                Id = endId,
                Index = (uint)(connector.ToIdx >= 0 ? connector.ToIdx : 0)
            });
        }

        return properties;
    }

    /// <summary>
    /// Connection targets are written only for positive integer element ids, parsed the same way as
    /// drawing ids. Other ids leave out the start or end connection.
    /// </summary>
    private static uint? ResolveConnectionShapeId(string? elementId)
    {
        return uint.TryParse(elementId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) && id > 0
            ? id
            : null;
    }

    internal static uint ResolveDrawingShapeId(string? elementId, ref uint counter)
    {
        // Numeric ids are kept and move the counter past them. Example: with counter 5, id "12"
        // returns 12 and sets the counter to 13; id "3" returns 3 and keeps 5; id "abc" returns 5
        // and sets 6.
        if (uint.TryParse(elementId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id) && id > 0)
        {
            if (id >= counter) counter = id + 1;
            return id;
        }

        return counter++;
    }

    private static bool IsConnector(Element el)
    {
        // Connector data alone, or a connector geometry without connector data, is enough to count
        // as a connector.
        return el.Connector != null ||
               el.Shape is { } shape && ExportShapesPptx.IsConnectorGeometry(shape.Geometry);
    }
}
