/*
 * Builds DrawingML effect elements from protocol effect messages, one factory per effect kind.
 * Each factory copies only the fields flagged as present and leaves the rest to the element's
 * defaults. Colors go through ExportDrawingUtils.FromProtoColor and are appended as a bare color
 * child. The soft-edge and glow factories return null for a null effect. The shadow factories
 * dereference the effect directly. Their clone flag appends a deep copy of the color element
 * rather than the element itself.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Bradavel.Coworker.Pptx;


/// <summary>
/// Builds OOXML soft-edge / glow / outer shadow / inner shadow elements from protocol shape effects.
/// </summary>
internal static class ExportShapeEffect
{
    internal static SoftEdge? CreateSoftEdge(SoftEdgesEffect? effect)
    {
        if (effect == null)
        {
            return null;
        }

        // Without a radius the result is an empty soft-edge element, not null.
        var soft = new SoftEdge();
        if (effect.HasRadiusEmu)
        {
            soft.Radius = effect.RadiusEmu;
        }
        return soft;
    }

    internal static Glow? CreateGlow(GlowEffect? effect)
    {
        if (effect == null)
        {
            return null;
        }

        var glow = new Glow();
        if (effect.HasRadiusEmu)
        {
            glow.Radius = effect.RadiusEmu;
        }
        // A null color, or one FromProtoColor cannot convert, leaves the glow with no color child.
        if (effect.Color != null)
        {
            var colorEl = ExportDrawingUtils.FromProtoColor(effect.Color);
            if (colorEl != null)
            {
                // Clears existing children so the glow ends up with exactly one color element.
                glow.RemoveAllChildren();
                glow.Append(colorEl);
            }
        }
        return glow;
    }

    /// <summary>
    /// Copies blur, distance, direction, scale, skew, alignment and rotation when each is present.
    /// With clone true, a deep copy made by CloneNode(true) is appended in place of the converted
    /// color.
    /// </summary>
    internal static OuterShadow CreateOuterShadow(ShadowEffect effect, bool clone = false)
    {
        var outerShadow = new OuterShadow();

        if (effect.HasBlurRadius)
        {
            outerShadow.BlurRadius = effect.BlurRadius;
        }
        if (effect.HasDistance)
        {
            outerShadow.Distance = effect.Distance;
        }
        if (effect.HasDirection)
        {
            outerShadow.Direction = effect.Direction;
        }
        if (effect.HasHorizontalScale)
        {
            outerShadow.HorizontalRatio = effect.HorizontalScale;
        }
        if (effect.HasVerticalScale)
        {
            outerShadow.VerticalRatio = effect.VerticalScale;
        }
        if (effect.HasHorizontalSkew)
        {
            outerShadow.HorizontalSkew = effect.HorizontalSkew;
        }
        if (effect.HasVerticalSkew)
        {
            outerShadow.VerticalSkew = effect.VerticalSkew;
        }
        if (effect.HasAlignmentType)
        {
            // The protocol alignment is converted through RectangleAlignmentMapper before
            // assignment.
            outerShadow.Alignment = RectangleAlignmentMapper.MapToSdk(effect.AlignmentType);
        }
        if (effect.HasRotateWithShape)
        {
            outerShadow.RotateWithShape = effect.RotateWithShape;
        }

        // <a:outerShdw> expects a bare color element (<a:srgbClr>/<a:schemeClr>).
        var colorEl = effect.Color != null ? ExportDrawingUtils.FromProtoColor(effect.Color) : null;
        if (colorEl != null)
        {
            outerShadow.Append(clone
                ? (OpenXmlElement)colorEl.CloneNode(true)
                : colorEl);
        }

        return outerShadow;
    }

    /// <summary>
    /// The text-shadow variant carries no scale or skew fields, so only blur, distance, direction,
    /// alignment, rotation and color are copied.
    /// </summary>
    internal static OuterShadow CreateOuterShadow(TextShadowEffect effect, bool clone = false)
    {
        var outerShadow = new OuterShadow();

        if (effect.HasBlurRadius)
        {
            outerShadow.BlurRadius = effect.BlurRadius;
        }
        if (effect.HasDistance)
        {
            outerShadow.Distance = effect.Distance;
        }
        if (effect.HasDirection)
        {
            outerShadow.Direction = effect.Direction;
        }
        if (effect.HasAlignmentType)
        {
            outerShadow.Alignment = RectangleAlignmentMapper.MapToSdk(effect.AlignmentType);
        }
        if (effect.HasRotateWithShape)
        {
            outerShadow.RotateWithShape = effect.RotateWithShape;
        }

        // <a:outerShdw> expects a bare color element (<a:srgbClr>/<a:schemeClr>).
        var colorEl = effect.Color != null ? ExportDrawingUtils.FromProtoColor(effect.Color) : null;
        if (colorEl != null)
        {
            outerShadow.Append(clone
                ? (OpenXmlElement)colorEl.CloneNode(true)
                : colorEl);
        }

        return outerShadow;
    }

    /// <summary>
    /// Inner shadows take only blur, distance, direction and color. Alignment, rotation, scale and
    /// skew from the effect are ignored here.
    /// </summary>
    internal static InnerShadow CreateInnerShadow(ShadowEffect effect, bool clone = false)
    {
        var innerShadow = new InnerShadow();

        if (effect.HasBlurRadius)
        {
            innerShadow.BlurRadius = effect.BlurRadius;
        }
        if (effect.HasDistance)
        {
            innerShadow.Distance = effect.Distance;
        }
        if (effect.HasDirection)
        {
            innerShadow.Direction = effect.Direction;
        }

        // <a:innerShdw> expects a bare color element (<a:srgbClr>/<a:schemeClr>).
        var colorEl = effect.Color != null ? ExportDrawingUtils.FromProtoColor(effect.Color) : null;
        // With no convertible color, the inner shadow is returned without a color child.
        if (colorEl != null)
        {
            innerShadow.Append(clone
                ? (OpenXmlElement)colorEl.CloneNode(true)
                : colorEl);
        }

        return innerShadow;
    }
}
