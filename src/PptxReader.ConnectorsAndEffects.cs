/*
 * Converts a PowerPoint connector shape (p:cxnSp) read through the Open XML SDK into the program's
 * Element model, and turns DrawingML effect containers into a flat list of Effect records.
 * ParseConnectionShape fills the name, hidden flag, id, click hyperlink, style references, preset
 * geometry with its outline, connection endpoints, bounding box and effects, each only when the
 * source carries it. Hyperlink targets are resolved only when the owning part is a SlidePart. The
 * effect parsers either read an effect list in a fixed order or walk an effect DAG recursively,
 * and both append into one shared destination list. They return null rather than an empty list
 * when nothing converts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using ConnectionShape = DocumentFormat.OpenXml.Presentation.ConnectionShape;
using NonVisualConnectorShapeDrawingProperties = DocumentFormat.OpenXml.Presentation.NonVisualConnectorShapeDrawingProperties;


public partial class PptxReader
{
    /// <summary>
    /// Builds one Element from a connector. The part argument is used to resolve hyperlink
    /// relationships and is passed on to the fill conversions; with a non-slide or null part a
    /// hyperlink still gets its Action but no Uri.
    /// </summary>
    public static Bradavel.Coworker.Pptx.Element ParseConnectionShape(ConnectionShape src, bool isLayout = false, OpenXmlPart part = null)
    {
        Bradavel.Coworker.Pptx.Element element = new Bradavel.Coworker.Pptx.Element();

        var nvCxnSpPr = src.NonVisualConnectionShapeProperties;
        var nvProps = nvCxnSpPr?.NonVisualDrawingProperties;
        var nameValue = nvProps?.Name?.Value;
        if (nameValue != null)
        {
            element.Name = nameValue;
        }

        ApplyHiddenProperty(element, nvProps);

        var idValue = nvProps?.Id?.Value;
        if (idValue != null)
        {
            // The invariant culture keeps the id string independent of the thread culture, so it
            // can match the endpoint ids written below.
            element.Id = idValue.Value.ToString(CultureInfo.InvariantCulture);
        }

        var hlinkClick = nvProps?.HyperlinkOnClick;
        if (hlinkClick != null)
        {
            // A missing action attribute becomes an empty string rather than null.
            var hyperlink = new Bradavel.Coworker.Pptx.Hyperlink
            {
                Action = hlinkClick.Action?.ToString() ?? ""
            };

            var refId = hlinkClick.Id?.Value;
            if (refId != null)
            {
                if (part is SlidePart sp)
                {
                    // Hyperlink relationships (usually external URLs) are searched first by r:id.
                    // Only if none matches is the id treated as a part relationship, which covers
                    // jumps to another slide.
                    var rel = sp.HyperlinkRelationships.FirstOrDefault(r => r.Id == refId);
                    if (rel != null)
                    {
                        hyperlink.Uri = rel.Uri.ToString();
                        hyperlink.IsExternal = rel.IsExternal;
                    }
                    else
                    {
                        // Only a target that is itself a SlidePart yields a Uri; any other part
                        // type leaves Uri and IsExternal unset.
                        var targetPart = sp.GetPartById(refId);
                        if (targetPart is SlidePart targetSlidePart)
                        {
                            hyperlink.Uri = targetSlidePart.Uri.ToString();
                            hyperlink.IsExternal = false;
                        }
                    }
                }
            }
            // The hyperlink is attached even when its Uri could not be resolved, so the action is
            // not lost.
            element.Hyperlink = hyperlink;
        }

        // OOXML p:cxnSp의 스타일 참조(a:lnRef/a:fillRef/a:effectRef)를 element에 채운다.
        var shapeStyleSrc = src.ShapeStyle;
        ApplyStyleReferences(element, shapeStyleSrc);

        // cxnSp 라인 + 시작/끝 연결점을 모아 한 번에 Connector로 설정하기 위한 누적 상태.
        Bradavel.Coworker.Pptx.Connector pendingConnector = null;

        // Every later read goes through null-conditional access, so a connector without spPr still
        // produces an Element with only its non-visual data.
        var shapePropsSrc = src.ShapeProperties;
        var presetGeomC = shapePropsSrc?.GetFirstChild<PresetGeometry>();
        if (presetGeomC != null)
        {
            // Type and Shape are set only when a preset geometry exists; a connector without
            // prstGeom keeps the default type and has no Shape.
            element.Type = Bradavel.Coworker.Pptx.ElementType.Shape;

            var shape = new Bradavel.Coworker.Pptx.ShapeElement
            {
                Geometry = ShapeTypeValueToProtoShapeGeometry(presetGeomC.Preset?.Value),
                Fill = ToProtoFill(shapePropsSrc, part)
            };

            var adjustValueList = presetGeomC.AdjustValueList;
            if (adjustValueList != null)
            {
                // Each adjust guide is copied in document order; a missing name or formula becomes
                // an empty string.
                foreach (var gd in adjustValueList.Elements<ShapeGuide>())
                {
                    shape.AdjustmentList.Add(new Bradavel.Coworker.Pptx.AvLst
                    {
                        Name = gd.Name?.Value ?? "",
                        Formula = gd.Formula?.Value ?? ""
                    });
                }
            }

            var outlineC = shapePropsSrc?.GetFirstChild<Outline>();
            if (outlineC != null)
            {
                var lineMsg = new Bradavel.Coworker.Pptx.Line();
                // Width is copied only when present, so an outline without w leaves the model's
                // width untouched.
                if (outlineC.Width != null)
                {
                    lineMsg.WidthEmu = outlineC.Width.Value;
                }
                var lineFill = ToProtoFill(outlineC, part);
                if (lineFill != null)
                {
                    lineMsg.Fill = lineFill;
                }

                var presetDashC = outlineC.GetFirstChild<PresetDash>();
                if (presetDashC != null)
                {
                    // The dash style is taken from the preset dash alone; without one the line
                    // style keeps its default.
                    lineMsg.Style = PresetDashToProtoLineStyle(presetDashC.Val?.Value);
                }

                shape.Line = lineMsg;

                // Outline 시멘틱을 ConnectorLineStyle로도 보강한다.
                var connectorLineStyle = ConnectorLineStyleUtils.BuildFromOutline(outlineC);
                // The Connector is created lazily, so line style alone is enough for the element
                // to get a Connector even with no endpoints.
                if (connectorLineStyle != null)
                {
                    if (pendingConnector == null)
                    {
                        pendingConnector = new Bradavel.Coworker.Pptx.Connector();
                    }
                    pendingConnector.LineStyle = connectorLineStyle;
                }
            }

            element.Shape = shape;
        }

        // The start and end connections live under cNvCxnSpPr. Their Id is the drawing id of the
        // connected shape, stringified the same way as Element.Id so the two can be matched.
        var nvCxnDrawingProperties = nvCxnSpPr?.GetFirstChild<NonVisualConnectorShapeDrawingProperties>();
        var startCxn = nvCxnDrawingProperties?.GetFirstChild<StartConnection>();
        var endCxn = nvCxnDrawingProperties?.GetFirstChild<EndConnection>();
        if (startCxn != null)
        {
            if (pendingConnector == null)
            {
                pendingConnector = new Bradavel.Coworker.Pptx.Connector();
            }
            if (startCxn.Id != null)
            {
                pendingConnector.FromElementId = startCxn.Id.Value.ToString();
            }
            if (startCxn.Index != null)
            {
                // Index is the connection-site number on the connected shape's geometry.
                pendingConnector.FromIdx = (int)startCxn.Index.Value;
            }
        }
        if (endCxn != null)
        {
            if (pendingConnector == null)
            {
                pendingConnector = new Bradavel.Coworker.Pptx.Connector();
            }
            if (endCxn.Id != null)
            {
                pendingConnector.ToElementId = endCxn.Id.Value.ToString();
            }
            if (endCxn.Index != null)
            {
                pendingConnector.ToIdx = (int)endCxn.Index.Value;
            }
        }

        // A Connector is attached only when a line style, a start connection or an end connection
        // was found; otherwise the field stays unset.
        if (pendingConnector != null)
        {
            element.Connector = pendingConnector;
        }

        // A missing spPr or xfrm passes null in, and the Bbox is then left unset.
        var geoConnectorA = ParseBoundingBox(shapePropsSrc?.Transform2D);
        if (geoConnectorA != null)
        {
            element.Bbox = geoConnectorA;
        }

        var effectListC = ParseEffectList(shapePropsSrc?.GetFirstChild<EffectList>());
        if (effectListC != null)
        {
            // The null check is needed because ParseEffectList returns null both for a missing
            // list and for a list whose children all failed to convert.
            element.Effects.AddRange(effectListC);
        }

        return element;
    }

    /// <summary>
    /// Returns null for null input or when no effect converted, so callers test for null instead of
    /// checking Count.
    /// </summary>
    public static List<Bradavel.Coworker.Pptx.Effect> ParseEffectList(EffectList src)
    {
        if (src == null)
        {
            return null;
        }

        var result = new List<Bradavel.Coworker.Pptx.Effect>();
        CollectEffectsFromEffectList(src, result);
        return result.Count > 0 ? result : null;
    }

    /// <summary>
    /// Same null contract as ParseEffectList, but for a DAG container, whose children keep their
    /// document order.
    /// </summary>
    public static List<Bradavel.Coworker.Pptx.Effect> ParseEffectDag(EffectDag src)
    {
        if (src == null)
        {
            return null;
        }

        var result = new List<Bradavel.Coworker.Pptx.Effect>();
        CollectEffectsFromEffectDag(src, result);
        return result.Count > 0 ? result : null;
    }

    private static void CollectEffectsFromEffectDag(EffectDag src, List<Bradavel.Coworker.Pptx.Effect> dst)
    {
        // Children are visited in document order, and nested DAGs and lists recurse into the same
        // destination list, so the result is one flat sequence. Child types not matched below,
        // such as blur or fill overlay, are skipped.
        foreach (OpenXmlElement child in src.ChildElements)
        {
            switch (child)
            {
                case OuterShadow osR:
                    TryAddEffect(ToProtoShadowEffect(osR), dst);
                    break;
                case InnerShadow isR:
                    TryAddEffect(ToProtoShadowEffect(isR), dst);
                    break;
                case Glow glwR:
                    TryAddEffect(ToProtoGlowEffect(glwR), dst);
                    break;
                case Reflection reflR:
                    TryAddEffect(ToProtoReflectionEffect(reflR), dst);
                    break;
                case SoftEdge sEdgeR:
                    TryAddEffect(ToProtoSoftEdgeEffect(sEdgeR), dst);
                    break;
                case EffectDag nestedDagR:
                    CollectEffectsFromEffectDag(nestedDagR, dst);
                    break;
                case EffectList nestedListR:
                    CollectEffectsFromEffectList(nestedListR, dst);
                    break;
                // For an effect element, only an effect list or effect DAG nested directly inside
                // it is read; both are flattened into the same list, list first.
                case Effect effectR:
                    {
                        var ef = effectR.GetFirstChild<EffectList>();
                        if (ef != null)
                        {
                            CollectEffectsFromEffectList(ef, dst);
                        }
                        var ed = effectR.GetFirstChild<EffectDag>();
                        if (ed != null)
                        {
                            CollectEffectsFromEffectDag(ed, dst);
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Only these five typed properties are read, so blur, fill overlay and preset shadow children
    /// are not converted. For example, a list holding outerShdw and glow yields [Glow,
    /// OuterShadow].
    /// </summary>
    private static void CollectEffectsFromEffectList(EffectList src, List<Bradavel.Coworker.Pptx.Effect> dst)
    {
        // EG_EffectProperties 순서대로 각 stage에 대해 최대 1개씩 ToProto를 호출한다.
        // SDK 강타입 자식에 대해 ToProto가 non-null이면 그대로 추가하고, null이면 건너뛴다.
        TryAddEffect(ToProtoGlowEffect(src.Glow), dst);
        TryAddEffect(ToProtoShadowEffect(src.InnerShadow), dst);
        TryAddEffect(ToProtoShadowEffect(src.OuterShadow), dst);
        TryAddEffect(ToProtoReflectionEffect(src.Reflection), dst);
        TryAddEffect(ToProtoSoftEdgeEffect(src.SoftEdge), dst);
    }

    /// <summary>
    /// Null filtering lives here so every converter can return null for an absent element and the
    /// callers stay one line each.
    /// </summary>
    private static void TryAddEffect(Bradavel.Coworker.Pptx.Effect e, List<Bradavel.Coworker.Pptx.Effect> dst)
    {
        if (e != null)
        {
            dst.Add(e);
        }
    }

    /// <summary>
    /// Blur radius and distance are narrowed to int, while direction is copied in raw DrawingML
    /// units of 60000ths of a degree, so dir=5400000 stays 5400000 for a 90-degree shadow. Scales
    /// are in 1000ths of a percent, so sx=100000 means 100%.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Effect ToProtoShadowEffect(OuterShadow src)
    {
        if (src == null)
        {
            return null;
        }

        var shadow = new Bradavel.Coworker.Pptx.ShadowEffect();
        if (src.BlurRadius?.Value is { } blurV)
        {
            shadow.BlurRadius = (int)blurV;
        }
        if (src.Distance?.Value is { } distV)
        {
            shadow.Distance = (int)distV;
        }
        if (src.Direction?.Value is { } dirV)
        {
            shadow.Direction = dirV;
        }
        // The colour comes from the shadow's colour child; when no colour converts, Color stays
        // unset.
        var colorOuter = ToProtoColor(src);
        if (colorOuter != null)
        {
            shadow.Color = colorOuter;
        }
        if (src.Alignment?.Value is { } aliV)
        {
            shadow.AlignmentType = RectangleAlignmentMapper.MapFromSdk(aliV);
        }
        // The presence test is on the attribute object itself, and its Value is then copied as-is.
        if (src.RotateWithShape is { } rotV)
        {
            shadow.RotateWithShape = rotV.Value;
        }
        if (src.HorizontalRatio?.Value is { } hRatioV)
        {
            shadow.HorizontalScale = hRatioV;
        }
        if (src.VerticalRatio?.Value is { } vRatioV)
        {
            shadow.VerticalScale = vRatioV;
        }
        if (src.HorizontalSkew?.Value is { } hSkewV)
        {
            shadow.HorizontalSkew = hSkewV;
        }
        if (src.VerticalSkew?.Value is { } vSkewV)
        {
            shadow.VerticalSkew = vSkewV;
        }

        return new Bradavel.Coworker.Pptx.Effect
        {
            Type = Bradavel.Coworker.Pptx.EffectType.OuterShadow,
            Shadow = shadow
        };
    }

    /// <summary>
    /// An inner shadow carries only blur, distance, direction and colour, so no alignment, scale or
    /// skew is read here, unlike the outer shadow.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Effect ToProtoShadowEffect(InnerShadow src)
    {
        if (src == null)
        {
            return null;
        }

        var shadow = new Bradavel.Coworker.Pptx.ShadowEffect();
        if (src.BlurRadius?.Value is { } blurV)
        {
            shadow.BlurRadius = (int)blurV;
        }
        if (src.Distance?.Value is { } distV)
        {
            shadow.Distance = (int)distV;
        }
        if (src.Direction?.Value is { } dirV)
        {
            shadow.Direction = dirV;
        }
        var colorInner = ToProtoColor(src);
        if (colorInner != null)
        {
            shadow.Color = colorInner;
        }

        return new Bradavel.Coworker.Pptx.Effect
        {
            Type = Bradavel.Coworker.Pptx.EffectType.InnerShadow,
            Shadow = shadow
        };
    }

    /// <summary>
    /// The glow radius is copied in EMU without conversion; a glow without rad still produces an
    /// Effect with only its colour.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Effect ToProtoGlowEffect(Glow src)
    {
        if (src == null)
        {
            return null;
        }

        var proto = new Bradavel.Coworker.Pptx.Effect
        {
            Type = Bradavel.Coworker.Pptx.EffectType.Glow
        };
        var glow = new Bradavel.Coworker.Pptx.GlowEffect();
        if (src.Radius?.Value is { } radV)
        {
            glow.RadiusEmu = radV;
        }
        var colorGlow = ToProtoColor(src);
        if (colorGlow != null)
        {
            glow.Color = colorGlow;
        }
        proto.Glow = glow;
        return proto;
    }

    /// <summary>
    /// Each attribute is copied only when present, so absent ones leave the model's fields
    /// untouched and schema defaults are not filled in. Opacities and positions are in 1000ths of a
    /// percent, so stA=52000 means 52% start alpha.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Effect ToProtoReflectionEffect(Reflection src)
    {
        if (src == null)
        {
            return null;
        }

        var proto = new Bradavel.Coworker.Pptx.Effect
        {
            Type = Bradavel.Coworker.Pptx.EffectType.Reflection
        };
        var refl = new Bradavel.Coworker.Pptx.ReflectionEffect();
        if (src.BlurRadius?.Value is { } blurV)
        {
            refl.BlurRadiusEmu = blurV;
        }
        if (src.StartOpacity?.Value is { } soV)
        {
            refl.StartAlpha = soV;
        }
        if (src.StartPosition?.Value is { } stpV)
        {
            refl.StartPosition = stpV;
        }
        if (src.EndAlpha?.Value is { } eaV)
        {
            refl.EndAlpha = eaV;
        }
        if (src.EndPosition?.Value is { } epV)
        {
            refl.EndPosition = epV;
        }
        if (src.Distance?.Value is { } distV)
        {
            refl.DistanceEmu = distV;
        }
        if (src.Direction?.Value is { } dirV)
        {
            refl.Direction = dirV;
        }
        if (src.FadeDirection?.Value is { } fdV)
        {
            refl.FadeDirection = fdV;
        }
        if (src.HorizontalRatio?.Value is { } hRatioV)
        {
            refl.HorizontalScale = hRatioV;
        }
        if (src.VerticalRatio?.Value is { } vRatioV)
        {
            refl.VerticalScale = vRatioV;
        }
        if (src.HorizontalSkew?.Value is { } hSkewV)
        {
            refl.HorizontalSkew = hSkewV;
        }
        if (src.VerticalSkew?.Value is { } vSkewV)
        {
            refl.VerticalSkew = vSkewV;
        }
        if (src.Alignment?.Value is { } aliV)
        {
            refl.AlignmentType = RectangleAlignmentMapper.MapFromSdk(aliV);
        }
        if (src.RotateWithShape?.Value is { } rtV)
        {
            refl.RotateWithShape = rtV;
        }
        proto.Reflection = refl;
        return proto;
    }

    /// <summary>
    /// Only the radius is read, in EMU; a soft edge without rad still yields a SoftEdges effect
    /// with a default radius.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Effect ToProtoSoftEdgeEffect(SoftEdge src)
    {
        if (src == null)
        {
            return null;
        }

        var proto = new Bradavel.Coworker.Pptx.Effect
        {
            Type = Bradavel.Coworker.Pptx.EffectType.SoftEdges
        };
        var soft = new Bradavel.Coworker.Pptx.SoftEdgesEffect();
        if (src.Radius?.Value is { } radV)
        {
            soft.RadiusEmu = radV;
        }
        proto.SoftEdges = soft;
        return proto;
    }
}
