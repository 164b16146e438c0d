/*
 * Converts Open XML chart-drawing user shapes and DrawingML fill elements into protobuf message
 * objects. PopulateChartUserShapes walks the chart's user-shapes part, checks each anchor, and
 * builds a ChartUserShape from its four coordinates, fill, outline, text and text style; an
 * unsupported or malformed anchor throws instead of being skipped. ToProtoFill finds a fill
 * element through GetFillElement and switches on its type, handing picture fills to ParseBlipFill.
 * The remaining helpers map tile flips, duotones, luminance and color-change effects into proto
 * types. ResolveBlipEmbedId picks the relationship id used to load a picture.
 */
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Google.Protobuf;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Cdi = DocumentFormat.OpenXml.Drawing.ChartDrawing;
using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    // Imports chart user-shapes stored in <c:userShapes> as relative-anchored child shapes.
    private static void PopulateChartUserShapes(Chart chart, C.ChartSpace chartSpace)
    {
        // The null-conditional chain means a missing chart part, chart drawing part or user-shapes
        // element ends the import with nothing added.
        var userShapes = chartSpace.ChartPart?.ChartDrawingPart?.UserShapes;
        if (userShapes == null)
            return;

        foreach (var anchorElement in userShapes.ChildElements)
        {
            // Any child that is not a relative anchor throws, so one unsupported anchor aborts the
            // whole chart rather than being dropped.
            if (anchorElement is not Cdi.RelativeAnchorSize anchor)
                throw new System.NotSupportedException($"Unsupported chart user-shape anchor type {anchorElement.GetType().Name}.");

            // Relative marker coordinates are 0..1 fractions of the chart frame.
            double fromX = ParseChartUserShapeCoordinate(anchor.FromAnchor?.XPosition?.Text, "from x");
            double fromY = ParseChartUserShapeCoordinate(anchor.FromAnchor?.YPosition?.Text, "from y");
            // A missing coordinate throws with its name in the message, e.g. "to x". Values are
            // stored as parsed and are not clamped, so 1.5 passes through unchanged.
            double toX = ParseChartUserShapeCoordinate(anchor.ToAnchor?.XPosition?.Text, "to x");
            double toY = ParseChartUserShapeCoordinate(anchor.ToAnchor?.YPosition?.Text, "to y");

            // Only the first shape and the first connector under the anchor are read; later
            // siblings of either kind are ignored.
            var shape = anchor.GetFirstChild<Cdi.Shape>();
            var connector = anchor.GetFirstChild<Cdi.ConnectionShape>();
            // The checks run in order. No child throws NotSupportedException, both children throw
            // InvalidOperationException, and a shape without a text body throws
            // NotSupportedException. So a shape reaching the branches below always has text.
            if (shape == null && connector == null)
                throw new System.NotSupportedException("Only chart user-shape text boxes and connectors are supported.");
            if (shape != null && connector != null)
                throw new System.InvalidOperationException("A chart user-shape anchor cannot contain both a shape and a connector.");
            if (shape != null && shape.TextBody == null)
                throw new System.NotSupportedException("Only chart drawing shapes with a text body are supported.");

            // The final else cannot run after the checks above. It makes both locals definitely
            // assigned on every path.
            ChartUserShape.Types.Kind kind;
            Cdi.ShapeProperties? properties;
            if (shape != null)
            {
                kind = ChartUserShape.Types.Kind.TextBox;
                properties = shape.ShapeProperties;
            }
            else if (connector != null)
            {
                kind = ChartUserShape.Types.Kind.Connector;
                properties = connector.ShapeProperties;
            }
            else
            {
                throw new System.InvalidOperationException("Expected a validated chart user-shape child.");
            }

            var userShape = new ChartUserShape
            {
                Kind = kind,
                FromX = fromX,
                FromY = fromY,
                ToX = toX,
                ToY = toY,
            };

            // With null properties, ToProtoFill returns null and no Fill is set. Otherwise
            // GetFillElement searches the properties' direct children. No part is passed, so a
            // picture fill gets a null part.
            var fill = ToProtoFill(properties, null);
            if (fill != null)
                userShape.Fill = fill;
            // When properties is null, ParseLine receives null for the outline.
            var stroke = ParseLine(properties?.GetFirstChild<A.Outline>(), null);
            if (stroke != null)
                userShape.Stroke = stroke;

            // Connectors have no text body here, so only text boxes receive text and a text style.
            var textBody = shape?.TextBody;
            if (textBody != null)
            {
                userShape.TextBody = ToProtoChartRichText(textBody.Elements<A.Paragraph>());
                var textStyle = ParseChartUserShapeTextStyle(textBody);
                if (textStyle != null)
                    userShape.TextStyle = textStyle;
            }

            chart.UserShapes.Add(userShape);
        }
    }

    /// <summary>
    /// Invariant culture makes "0.25" parse as 0.25 whatever the current culture's decimal
    /// separator. A null value and a non-numeric value each throw, with distinct messages.
    /// </summary>
    private static double ParseChartUserShapeCoordinate(string? value, string name)
    {
        if (value == null)
            throw new System.InvalidOperationException($"Chart user-shape relative anchor requires a {name} coordinate.");

        if (!double.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, out double coordinate))
            throw new System.InvalidOperationException($"Chart user-shape relative anchor {name} coordinate is not numeric.");

        return coordinate;
    }

    /// <summary>
    /// Body properties are applied first, then paragraph alignment, then the paragraph's default
    /// run properties, then the run properties found by
    /// GetSingleChartTextParagraphAndRunProperties. Returns null when none of these contributed, so
    /// the caller leaves TextStyle unset.
    /// </summary>
    private static TextStyle? ParseChartUserShapeTextStyle(Cdi.TextBody textBody)
    {
        var style = new TextStyle();
        var hasStyle = PopulateTextStyleFromBodyProperties(style, textBody.BodyProperties);
        var (paragraph, runProperties) = GetSingleChartTextParagraphAndRunProperties(
            textBody.Elements<A.Paragraph>());
        // When no single paragraph is found, paragraph is null and alignment and paragraph
        // defaults are simply skipped.
        var horizontalAlignment = paragraph?.ParagraphProperties?.Alignment?.Value;
        if (horizontalAlignment != null)
        {
            style.Alignment = AlignmentToAlignmentType(horizontalAlignment);
            hasStyle = true;
        }
        if (PopulateTextStyleFromRunProperties(
            style,
            paragraph?.ParagraphProperties?.GetFirstChild<A.DefaultRunProperties>(),
            null))
            hasStyle = true;
        if (PopulateTextStyleFromRunProperties(style, runProperties, null))
            hasStyle = true;

        // hasStyle is true if any step reported something, so a body-only style still returns.
        return hasStyle
            ? style
            : null;
    }

    /// <summary>
    /// A null parent yields an empty transform. A parent with none of the six modifiers yields
    /// null. Otherwise each present modifier's value is copied. Only the first element of each kind
    /// is read.
    /// </summary>
    internal static ColorTransform? ParseColorTransform(DocumentFormat.OpenXml.OpenXmlCompositeElement? parent)
    {
        var ct = new ColorTransform();
        if (parent is null) return ct;

        var tint = parent.GetFirstChild<A.Tint>();
        var shade = parent.GetFirstChild<A.Shade>();
        var lum = parent.GetFirstChild<A.LuminanceModulation>();
        var off = parent.GetFirstChild<A.LuminanceOffset>();
        var sat = parent.GetFirstChild<A.SaturationModulation>();
        var alpha = parent.GetFirstChild<A.Alpha>();

        // A modifier element that is present but has no value still makes the result non-null, but
        // leaves that field unset.
        if (tint is null && shade is null && lum is null && off is null && sat is null && alpha is null)
            return null;

        // Values are copied as stored in the attribute, without unit conversion.
        if (tint?.Val?.Value is { } tv) ct.Tint = tv;
        if (shade?.Val?.Value is { } shv) ct.Shade = shv;
        if (lum?.Val?.Value is { } lv) ct.LumMod = lv;
        if (off?.Val?.Value is { } lo) ct.LumOff = lo;
        if (sat?.Val?.Value is { } sv) ct.SatMod = sv;
        if (alpha?.Val?.Value is { } av) ct.Alpha = av;

        return ct;
    }

    /// <summary>
    /// Accepts either a fill element itself or a container such as shape properties. For a
    /// container, it returns the first direct child of the six fill kinds in document order. The
    /// search does not recurse.
    /// </summary>
    private static DocumentFormat.OpenXml.OpenXmlElement? GetFillElement(DocumentFormat.OpenXml.OpenXmlElement? fillProps)
    {
        if (fillProps is null) return null;
        if (fillProps is A.SolidFill || fillProps is A.GradientFill || fillProps is A.PatternFill ||
            fillProps is A.NoFill   || fillProps is A.BlipFill     || fillProps is A.GroupFill)
            return fillProps;
        return fillProps.Elements().FirstOrDefault(e =>
            e is A.SolidFill || e is A.GradientFill || e is A.PatternFill ||
            e is A.NoFill    || e is A.BlipFill     || e is A.GroupFill);
    }

    /// <summary>
    /// Returns null when there is no fill element. An explicit noFill still returns a Fill with
    /// type Unspecified, which lets callers tell "no fill" apart from "fill not specified".
    /// </summary>
    internal static Fill? ToProtoFill(DocumentFormat.OpenXml.OpenXmlElement? fillProps, DocumentFormat.OpenXml.Packaging.OpenXmlPart? parentPart = null)
    {
        var pf = new Fill();
        if (fillProps is null) return null;
        
        var elem = GetFillElement(fillProps);
        if (elem is null) return null;

        switch (elem)
        {
            case A.SolidFill solid:
                pf.Type = FillType.Solid;
                pf.Color = ToProtoColor(solid);
                break;
            case A.GradientFill grad:
                pf.Type = FillType.Gradient;
                // A flip that maps to Unspecified leaves GradientFlip unset.
                if (grad.Flip?.Value is { } flip && MapTileFlipToProto(flip) is var flipMode && flipMode != TileFlipMode.Unspecified)
                    pf.GradientFlip = flipMode;
                if (grad.RotateWithShape?.Value is { } rws)
                    pf.RotateWithShape = rws;
                
                // Without a stop list, the break also skips the linear, path and tile-rectangle
                // parsing below.
                if (grad.GradientStopList is null)
                    break;

                foreach (var child in grad.GradientStopList)
                {
                    if (child is A.GradientStop gs)
                    {
                        // The stop element itself is handed to ToProtoColor. A stop whose color
                        // resolves to null is dropped entirely, along with its position.
                        var color = ToProtoColor(child);
                        if (color != null)
                        {
                            var protoGs = new GradientStop { Color = color };
                            // Positions keep DrawingML units of thousandths of a percent, e.g.
                            // 50000 for the midpoint.
                            if (gs.Position?.Value != null)
                                protoGs.Position = (int)gs.Position.Value;
                            pf.GradientStops.Add(protoGs);
                        }
                    }
                }

                var linear = grad.GetFirstChild<A.LinearGradientFill>();
                if (linear is not null)
                {
                    pf.GradientKind = GradientKind.Linear;
                    // Angles are stored in 60000ths of a degree: 5400000 / 60000.0 gives 90.0
                    // degrees.
                    if (linear.Angle?.Value is { } angle)
                        pf.AngleDeg = (int)angle / 60000.0;
                    if (linear.Scaled?.Value is { } scaled)
                        pf.IsScaled = (bool)scaled;
                }
                else
                {
                    // A path gradient is only looked for when there is no linear child. With
                    // neither, GradientKind stays unset.
                    var path = grad.GetFirstChild<A.PathGradientFill>();
                    if (path is not null)
                    {
                        pf.GradientKind = GradientKind.Path;
                        if (path.Path?.Value is { } pathType)
                        {
                            if (pathType == A.PathShadeValues.Circle)
                                pf.PathType = GradientPathType.Circle;
                            else if (pathType == A.PathShadeValues.Rectangle)
                                pf.PathType = GradientPathType.Rect;
                            else if (pathType == A.PathShadeValues.Shape)
                                pf.PathType = GradientPathType.Shape;
                            else
                                pf.PathType = GradientPathType.Unspecified;
                        }

                        // Each side is set only when TryParseOpenXmlInt succeeds; other sides keep
                        // their default.
                        var ftr = path.FillToRectangle;
                        if (ftr is not null)
                        {
                            var rect = new FillToRect();
                            if (TryParseOpenXmlInt(ftr.Left, out var l)) rect.L = l;
                            if (TryParseOpenXmlInt(ftr.Top, out var t)) rect.T = t;
                            if (TryParseOpenXmlInt(ftr.Right, out var r)) rect.R = r;
                            if (TryParseOpenXmlInt(ftr.Bottom, out var b)) rect.B = b;
                            pf.FillRect = rect;
                        }
                    }
                }

                // The tile rectangle is read for every gradient kind and reuses the FillToRect
                // message.
                var tr = grad.GetFirstChild<A.TileRectangle>();
                if (tr is not null)
                {
                    var rect = new FillToRect();
                    if (TryParseOpenXmlInt(tr.Left, out var l)) rect.L = l;
                    if (TryParseOpenXmlInt(tr.Top, out var t)) rect.T = t;
                    if (TryParseOpenXmlInt(tr.Right, out var r)) rect.R = r;
                    if (TryParseOpenXmlInt(tr.Bottom, out var b)) rect.B = b;
                    pf.TileRect = rect;
                }
                break;
            case A.BlipFill blip:
                // Picture fills return whatever ParseBlipFill builds; pf is discarded.
                return ParseBlipFill(blip, parentPart);
            case A.PatternFill pattern:
                pf.Type = FillType.Pattern;
                { var pp = new PatternFill();
                  var presetVal = pattern.Preset?.Value;
                  // Preset is read through the SDK's typed value first; the raw attribute is only
                  // consulted when that mapping yields None.
                  pp.PatternType = MapPresetPatternToProto(presetVal);
                  // When the SDK could not map the preset, fall back to reading the raw prst attribute.
                  if (pp.PatternType == PatternFill.Types.PatternType.None)
                  {
                      // OpenXmlAttribute is a struct, so a missing prst gives a default attribute
                      // with a null Value, which the empty check below handles.
                      var attr = pattern.GetAttributes().FirstOrDefault(a => a.LocalName == "prst");
                      var prstStr = attr.Value;
                      if (!string.IsNullOrEmpty(prstStr))
                      {
                          try
                          {
                              // Assigning InnerText and reading Value parses the raw text. An
                              // ArgumentException is caught and leaves PatternType at None.
                              var ev = new DocumentFormat.OpenXml.EnumValue<A.PresetPatternValues>();
                              ev.InnerText = prstStr;
                              pp.PatternType = MapPresetPatternToProto(ev.Value);
                          }
                          catch (System.ArgumentException) { /* unrecognized preset — keep None */ }
                      }
                  }
                  // The foreground color goes on the pattern message, while the background color
                  // goes on the outer Fill's Color.
                  if (pattern.ForegroundColor is { } fgc)
                  {
                      var fc = ToProtoColor(fgc);
                      if (fc is not null) pp.Color = fc;
                  }
                  if (pattern.BackgroundColor is { } bgc)
                  {
                      var bc = ToProtoColor(bgc);
                      if (bc is not null) pf.Color = bc;
                  }
                  pf.Pattern = pp; }
                break;
            case A.NoFill:
                // noFill is reported as Unspecified rather than as a missing fill.
                pf.Type = FillType.Unspecified;
                break;
            case A.GroupFill:
                pf.Type = FillType.Group;
                break;
        }
        return pf;
    }

    /// <summary>
    /// Horizontal maps to X, Vertical to Y and both to Xy. Any other value gives Unspecified, which
    /// ToProtoFill treats as "leave unset".
    /// </summary>
    private static TileFlipMode MapTileFlipToProto(A.TileFlipValues v)
    {
        if (v == A.TileFlipValues.None) return TileFlipMode.None;
        if (v == A.TileFlipValues.Horizontal) return TileFlipMode.X;
        if (v == A.TileFlipValues.Vertical) return TileFlipMode.Y;
        if (v == A.TileFlipValues.HorizontalAndVertical) return TileFlipMode.Xy;
        return TileFlipMode.Unspecified;
    }

    private static Duotone ToProtoDuotone(A.Duotone duotoneElem)
    {
        var d = new Duotone();
        // Only scheme, hex RGB, system and preset colors count. The first one found is the dark
        // color and the second the light color; further colors are ignored.
        var colors = duotoneElem.ChildElements
            .Where(e => e is A.SchemeColor || e is A.RgbColorModelHex || e is A.SystemColor || e is A.PresetColor)
            .Take(2)
            .ToList();

        if (colors.Count > 0)
        {
            var c = ToProtoColor(colors[0]);
            if (c != null)
                d.DarkColor = c;
        }

        if (colors.Count > 1)
        {
            var c = ToProtoColor(colors[1]);
            if (c != null)
                d.LightColor = c;
        }
        return d;
    }

    /// <summary>
    /// Brightness and contrast are copied unchanged when present.
    /// </summary>
    private static PictureLuminanceEffect ToProtoPictureLuminanceEffect(A.LuminanceEffect luminanceElem)
    {
        var l = new PictureLuminanceEffect();
        if (luminanceElem.Brightness?.Value is { } brightness)
            l.Brightness = brightness;
        if (luminanceElem.Contrast?.Value is { } contrast)
            l.Contrast = contrast;
        return l;
    }

    private static ColorChange ToProtoColorChange(A.ColorChange changeElem)
    {
        var c = new ColorChange();
        // A side whose color converts to null is left unset on the result.
        var from = ToProtoColor(changeElem.ColorFrom);
        var to = ToProtoColor(changeElem.ColorTo);
        if (from != null)
            c.FromColor = from;
        if (to != null)
            c.ToColor = to;
        if (changeElem.UseAlpha?.Value is { } useAlpha)
            c.UseAlpha = useAlpha;
        return c;
    }

    /// <summary>
    /// Walks the blip's direct children in document order and appends one PictureEffect per
    /// recognised child, so effect order is preserved. Unrecognised children are skipped.
    /// </summary>
    private static void AppendPictureEffectsIfPresent(A.Blip blip, Fill fill)
    {
        if (blip is null)
            return;

        foreach (var effectElem in blip.ChildElements)
        {
            switch (effectElem)
            {
                case A.AlphaModulationFixed alpha:
                {
                    var effect = new PictureEffect
                    {
                        Type = PictureEffectType.AlphaModFix,
                    };
                    // Amount is cast to int and stored unchanged.
                    if (alpha.Amount?.Value is { } amount)
                        effect.AlphaModFix = (int)amount;
                    fill.PictureEffects.Add(effect);
                    break;
                }
                case A.LuminanceEffect luminance:
                    fill.PictureEffects.Add(new PictureEffect
                    {
                        Type = PictureEffectType.Luminance,
                        Luminance = ToProtoPictureLuminanceEffect(luminance),
                    });
                    break;
                case A.Grayscale:
                    fill.PictureEffects.Add(new PictureEffect
                    {
                        Type = PictureEffectType.Grayscale,
                    });
                    break;
                case A.Duotone duotone:
                    fill.PictureEffects.Add(new PictureEffect
                    {
                        Type = PictureEffectType.Duotone,
                        Duotone = ToProtoDuotone(duotone),
                    });
                    break;
                case A.BiLevel biLevel:
                {
                    var effect = new PictureEffect
                    {
                        Type = PictureEffectType.BiLevel,
                    };
                    // Threshold is copied only when present, so an absent threshold leaves the
                    // field at its default.
                    if (biLevel.Threshold?.Value is { } threshold)
                        effect.BiLevelThreshold = threshold;
                    fill.PictureEffects.Add(effect);
                    break;
                }
                case A.ColorChange colorChange:
                    fill.PictureEffects.Add(new PictureEffect
                    {
                        Type = PictureEffectType.ColorChange,
                        ColorChange = ToProtoColorChange(colorChange),
                    });
                    break;
            }
        }
    }

    /// <summary>
    /// The first SVG extension with an embed id wins over the blip's own embed id. Without one, it
    /// falls back to the plain embed id. A null blip gives null.
    /// </summary>
    private static string? ResolveBlipEmbedId(A.Blip? blip)
    {
        var extensionList = blip?.GetFirstChild<A.BlipExtensionList>();
        if (extensionList is not null)
        {
            foreach (var extension in extensionList.Elements<A.BlipExtension>())
            {
                var svgId = extension.GetFirstChild<DocumentFormat.OpenXml.Office2019.Drawing.SVG.SVGBlip>()?.Embed?.Value;
                if (svgId is not null)
                    return svgId;
            }
        }

        return blip?.Embed?.Value;
    }
}
