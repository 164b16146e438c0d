/*
 * Copies a source element's visual effects into the effect list of a shape, picture or connector.
 * Each public overload returns early when there are no effects. Otherwise it finds or creates the
 * element's shape properties and its first EffectList, then hands the effects to
 * AppendEffectsToList. That method turns each supported effect into a DrawingML child in source
 * order. It is internal so that other callers holding an EffectList can reuse it.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using GalronixPptx = Bradavel.Coworker.Pptx;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using ConnectionShape = DocumentFormat.OpenXml.Presentation.ConnectionShape;
using ShapeProperties = DocumentFormat.OpenXml.Presentation.ShapeProperties;

static class ExportShapeEffects
{
    /// <summary>
    /// Shape overload. The picture and connector overloads below follow the same steps.
    /// </summary>
    public static void AppendEffects(GalronixPptx.Element? element, Shape shape)
    {
        // Returning before any lookup means an element with no effects gains no spPr or effectLst.
        if (element?.Effects is null || element.Effects.Count == 0)
        {
            return;
        }

        var shapeProperties = GetOrCreateShapeProperties(shape);
        var effectList = GetOrCreateEffectList(shapeProperties);
        // These overloads never flip. Only direct callers of AppendEffectsToList can pass true,
        // and the flag reaches only the shadow builders.
        AppendEffectsToList(element.Effects, effectList, flipFillHorizontal: false);
    }

    public static void AppendEffects(GalronixPptx.Element? element, Picture picture)
    {
        if (element?.Effects is null || element.Effects.Count == 0)
        {
            return;
        }

        var shapeProperties = GetOrCreateShapeProperties(picture);
        var effectList = GetOrCreateEffectList(shapeProperties);
        AppendEffectsToList(element.Effects, effectList, flipFillHorizontal: false);
    }

    public static void AppendEffects(GalronixPptx.Element? element, ConnectionShape connectionShape)
    {
        if (element?.Effects is null || element.Effects.Count == 0)
        {
            return;
        }

        var shapeProperties = GetOrCreateShapeProperties(connectionShape);
        var effectList = GetOrCreateEffectList(shapeProperties);
        AppendEffectsToList(element.Effects, effectList, flipFillHorizontal: false);
    }

    /// <summary>
    /// Appends to whatever the list already holds. Calling it twice with the same effects adds each
    /// effect twice.
    /// </summary>
    internal static void AppendEffectsToList(
        IEnumerable<GalronixPptx.Effect>? effects, EffectList effectList, bool flipFillHorizontal = false)
    {
        if (effects is null)
        {
            return;
        }

        foreach (var effect in effects)
        {
            // There is no default branch, so effect types not listed here are skipped without
            // error.
            switch (effect.Type)
            {
                case GalronixPptx.EffectType.OuterShadow:
                    // A shadow effect without its Shadow payload is skipped rather than written as
                    // an empty element.
                    if (effect.Shadow is not null)
                    {
                        effectList.Append(ExportShapeEffect.CreateOuterShadow(effect.Shadow, flipFillHorizontal));
                    }
                    break;
                case GalronixPptx.EffectType.InnerShadow:
                    if (effect.Shadow is not null)
                    {
                        effectList.Append(ExportShapeEffect.CreateInnerShadow(effect.Shadow, flipFillHorizontal));
                    }
                    break;
                case GalronixPptx.EffectType.Glow:
                    if (effect.Glow is not null)
                    {
                        // The glow, reflection and soft-edge builders may return null, and such
                        // effects are dropped.
                        var glow = ExportShapeEffect.CreateGlow(effect.Glow);
                        if (glow is not null)
                        {
                            effectList.Append(glow);
                        }
                    }
                    break;
                case GalronixPptx.EffectType.Reflection:
                    if (effect.Reflection is not null)
                    {
                        var reflection = ExportDrawingUtils.FromProtoReflectionEffect(effect.Reflection);
                        if (reflection is not null)
                        {
                            effectList.Append(reflection);
                        }
                    }
                    break;
                case GalronixPptx.EffectType.SoftEdges:
                    if (effect.SoftEdges is not null)
                    {
                        var softEdge = ExportShapeEffect.CreateSoftEdge(effect.SoftEdges);
                        if (softEdge is not null)
                        {
                            effectList.Append(softEdge);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Reuses existing shape properties, so effects join any geometry or fill already set on the
    /// shape.
    /// </summary>
    private static ShapeProperties GetOrCreateShapeProperties(Shape shape)
    {
        var shapeProperties = shape.ShapeProperties;
        if (shapeProperties is null)
        {
            shapeProperties = new ShapeProperties();
            shape.ShapeProperties = shapeProperties;
        }
        return shapeProperties;
    }

    private static ShapeProperties GetOrCreateShapeProperties(ConnectionShape connectionShape)
    {
        var shapeProperties = connectionShape.ShapeProperties;
        if (shapeProperties is null)
        {
            shapeProperties = new ShapeProperties();
            connectionShape.ShapeProperties = shapeProperties;
        }
        return shapeProperties;
    }

    private static ShapeProperties GetOrCreateShapeProperties(Picture picture)
    {
        var shapeProperties = picture.ShapeProperties;
        if (shapeProperties is null)
        {
            shapeProperties = new ShapeProperties();
            picture.ShapeProperties = shapeProperties;
        }
        return shapeProperties;
    }

    private static EffectList GetOrCreateEffectList(ShapeProperties shapeProperties)
    {
        // Only the first EffectList is reused, so effects appended across several calls accumulate
        // in one list.
        var effectList = shapeProperties.GetFirstChild<EffectList>();
        if (effectList is null)
        {
            effectList = new EffectList();
            // A new list is appended after any children already in the shape properties.
            shapeProperties.Append(effectList);
        }

        return effectList;
    }
}
