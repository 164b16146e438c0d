/*
 * Converts line styling between a DrawingML outline element from the Open XML SDK and a
 * ConnectorLineStyle object, in both directions. Reading goes through BuildFromOutline, which maps
 * the cap attribute, the first recognised join child and the head and tail end children, and
 * returns null when none of them maps. Writing goes through ApplyToOutline, which sets the cap
 * attribute, appends a join child and then calls ApplyLineEndsToOutline for the end children; that
 * method can also be called on its own. On the reading side Unspecified means "absent", and on the
 * writing side a null SDK value means "write nothing". The writers only add children and never
 * remove any, so join or end children already on the outline stay in place.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using ConnectorLineStyle = Bradavel.Coworker.Pptx.ConnectorLineStyle;

internal static class ConnectorLineStyleUtils
{
    /// <summary>
    /// Returns null both for a null outline and for an outline where nothing maps, so callers can
    /// tell "no styling" apart from a style object. For example, an outline with cap="rnd" and no
    /// children gives a style whose only set field is Cap = Round.
    /// </summary>
    public static ConnectorLineStyle BuildFromOutline(Outline outline)
    {
        if (outline == null)
        {
            return null;
        }

        var style = new ConnectorLineStyle();
        bool hasAny = false;

        // A missing cap attribute makes CapType null, and the null-conditional passes null on;
        // MapLineCapValue turns that into Unspecified, so Cap is left at its default.
        ConnectorLineStyle.Types.LineCap cap = MapLineCapValue(outline.CapType?.Value);
        if (cap != ConnectorLineStyle.Types.LineCap.Unspecified)
        {
            style.Cap = cap;
            hasAny = true;
        }

        ConnectorLineStyle.Types.LineJoin join = MapLineJoinValue(outline);
        if (join != ConnectorLineStyle.Types.LineJoin.Unspecified)
        {
            style.Join = join;
            hasAny = true;
        }

        // The helper writes Head and Tail straight into style; its result is only used to decide
        // whether the style is worth returning.
        if (ApplyLineEndsFromOutline(style, outline))
        {
            hasAny = true;
        }

        return hasAny ? style : null;
    }

    /// <summary>
    /// Unlike BuildFromOutline, this does not check outline or style for null, so both must be
    /// non-null. It sets Head or Tail only when the matching element maps to something, and
    /// otherwise leaves whatever the style already holds.
    /// </summary>
    public static bool ApplyLineEndsFromOutline(ConnectorLineStyle style, Outline outline)
    {
        bool hasAny = false;

        ConnectorLineStyle.Types.LineEnd head = MapHeadLineEnd(outline.GetFirstChild<HeadEnd>());
        if (head != null)
        {
            style.Head = head;
            hasAny = true;
        }

        ConnectorLineStyle.Types.LineEnd tail = MapTailLineEnd(outline.GetFirstChild<TailEnd>());
        if (tail != null)
        {
            style.Tail = tail;
            hasAny = true;
        }

        return hasAny;
    }

    /// <summary>
    /// Null for either argument makes this a no-op. Unspecified or unmapped fields are skipped
    /// rather than written as defaults.
    /// </summary>
    public static void ApplyToOutline(Outline outline, ConnectorLineStyle style)
    {
        if (outline == null || style == null)
        {
            return;
        }

        // The cap is an attribute, so setting it replaces any cap already on the outline. The
        // default branch catches enum values other than the three known caps; these leave capValue
        // null, so the attribute is left untouched.
        if (style.Cap != ConnectorLineStyle.Types.LineCap.Unspecified)
        {
            LineCapValues? capValue;
            switch (style.Cap)
            {
                case ConnectorLineStyle.Types.LineCap.Flat:
                    capValue = LineCapValues.Flat;
                    break;
                case ConnectorLineStyle.Types.LineCap.Round:
                    capValue = LineCapValues.Round;
                    break;
                case ConnectorLineStyle.Types.LineCap.Square:
                    capValue = LineCapValues.Square;
                    break;
                default:
                    capValue = null;
                    break;
            }

            if (capValue.HasValue)
            {
                outline.CapType = capValue.Value;
            }
        }

        // Only Round, Bevel and Miter append a child, and any other value appends nothing. Bevel
        // is always written as LineJoinBevel, although reading also accepts Bevel.
        if (style.Join != ConnectorLineStyle.Types.LineJoin.Unspecified)
        {
            switch (style.Join)
            {
                case ConnectorLineStyle.Types.LineJoin.Round:
                    outline.Append(new Round());
                    break;
                case ConnectorLineStyle.Types.LineJoin.Bevel:
                    outline.Append(new LineJoinBevel());
                    break;
                case ConnectorLineStyle.Types.LineJoin.Miter:
                    outline.Append(new Miter());
                    break;
            }
        }

        // This runs after the join child is appended, so the join child comes before headEnd and
        // tailEnd, which is the child order DrawingML's line element expects.
        ApplyLineEndsToOutline(outline, style);
    }

    /// <summary>
    /// For each non-null end, this builds an element that carries only the attributes that map.
    /// Head is appended before Tail, which is the order the schema requires.
    /// </summary>
    public static void ApplyLineEndsToOutline(Outline outline, ConnectorLineStyle style)
    {
        if (outline == null || style == null)
        {
            return;
        }

        if (style.Head != null)
        {
            var headEnd = new HeadEnd();

            LineEndValues? type = MapLineEndTypeToSdk(style.Head.Type);
            if (type.HasValue)
            {
                headEnd.Type = type.Value;
            }

            LineEndWidthValues? width = MapLineEndWidthToSdk(style.Head.Width);
            if (width.HasValue)
            {
                headEnd.Width = width.Value;
            }

            LineEndLengthValues? length = MapLineEndLengthToSdk(style.Head.Length);
            if (length.HasValue)
            {
                headEnd.Length = length.Value;
            }

            // A Head whose Type, Width and Length are all Unspecified sets no attribute, so no
            // empty headEnd element is added. Type Arrow alone gives a headEnd with just type set.
            if (headEnd.Type != null || headEnd.Width != null || headEnd.Length != null)
            {
                outline.Append(headEnd);
            }
        }

        if (style.Tail != null)
        {
            var tailEnd = new TailEnd();

            LineEndValues? type = MapLineEndTypeToSdk(style.Tail.Type);
            if (type.HasValue)
            {
                tailEnd.Type = type.Value;
            }

            LineEndWidthValues? width = MapLineEndWidthToSdk(style.Tail.Width);
            if (width.HasValue)
            {
                tailEnd.Width = width.Value;
            }

            LineEndLengthValues? length = MapLineEndLengthToSdk(style.Tail.Length);
            if (length.HasValue)
            {
                tailEnd.Length = length.Value;
            }

            if (tailEnd.Type != null || tailEnd.Width != null || tailEnd.Length != null)
            {
                outline.Append(tailEnd);
            }
        }
    }

    /// <summary>
    /// Any cap value other than flat, round or square comes back as Unspecified, the same result as
    /// a missing attribute.
    /// </summary>
    private static ConnectorLineStyle.Types.LineCap MapLineCapValue(LineCapValues? value)
    {
        if (!value.HasValue)
        {
            return ConnectorLineStyle.Types.LineCap.Unspecified;
        }

        LineCapValues cap = value.Value;
        if (cap == LineCapValues.Flat)
        {
            return ConnectorLineStyle.Types.LineCap.Flat;
        }
        if (cap == LineCapValues.Round)
        {
            return ConnectorLineStyle.Types.LineCap.Round;
        }
        if (cap == LineCapValues.Square)
        {
            return ConnectorLineStyle.Types.LineCap.Square;
        }

        return ConnectorLineStyle.Types.LineCap.Unspecified;
    }

    /// <summary>
    /// The checks run in order Round, then Bevel, then Miter. If an outline holds more than one
    /// join child, Round wins over Bevel and Bevel wins over Miter.
    /// </summary>
    private static ConnectorLineStyle.Types.LineJoin MapLineJoinValue(Outline outline)
    {
        if (outline == null)
        {
            return ConnectorLineStyle.Types.LineJoin.Unspecified;
        }
        if (HasRoundLineJoin(outline))
        {
            return ConnectorLineStyle.Types.LineJoin.Round;
        }
        if (HasBevelLineJoin(outline))
        {
            return ConnectorLineStyle.Types.LineJoin.Bevel;
        }
        if (HasMiterLineJoin(outline))
        {
            return ConnectorLineStyle.Types.LineJoin.Miter;
        }

        return ConnectorLineStyle.Types.LineJoin.Unspecified;
    }

    private static bool HasRoundLineJoin(Outline outline)
    {
        return outline.GetFirstChild<Round>() != null;
    }

    private static bool HasBevelLineJoin(Outline outline)
    {
        // Either SDK class counts as a bevel join when reading.
        return outline.GetFirstChild<LineJoinBevel>() != null || outline.GetFirstChild<Bevel>() != null;
    }

    private static bool HasMiterLineJoin(Outline outline)
    {
        return outline.GetFirstChild<Miter>() != null;
    }

    /// <summary>
    /// Returns null when the element is absent, and also when it is present but none of its
    /// attributes map; the second case comes from MapLineEndCore.
    /// </summary>
    private static ConnectorLineStyle.Types.LineEnd MapHeadLineEnd(HeadEnd headEnd)
    {
        if (headEnd == null)
        {
            return null;
        }

        return MapLineEndCore(headEnd.Type?.Value, headEnd.Width?.Value, headEnd.Length?.Value);
    }

    /// <summary>
    /// Works like MapHeadLineEnd, but reads the tailEnd child.
    /// </summary>
    private static ConnectorLineStyle.Types.LineEnd MapTailLineEnd(TailEnd tailEnd)
    {
        if (tailEnd == null)
        {
            return null;
        }

        return MapLineEndCore(tailEnd.Type?.Value, tailEnd.Width?.Value, tailEnd.Length?.Value);
    }

    /// <summary>
    /// Only the fields that map are set, and the rest keep their defaults. For example,
    /// type="triangle" with no width or length gives a LineEnd with Type = Triangle only. An
    /// element with no attributes gives null, so a bare headEnd adds no Head to the style.
    /// </summary>
    private static ConnectorLineStyle.Types.LineEnd MapLineEndCore(LineEndValues? type, LineEndWidthValues? width, LineEndLengthValues? length)
    {
        var lineEnd = new ConnectorLineStyle.Types.LineEnd();
        bool hasAny = false;

        ConnectorLineStyle.Types.LineEndType mappedType = MapLineEndTypeFromSdk(type);
        if (mappedType != ConnectorLineStyle.Types.LineEndType.Unspecified)
        {
            lineEnd.Type = mappedType;
            hasAny = true;
        }

        ConnectorLineStyle.Types.LineEndWidth mappedWidth = MapLineEndWidthFromSdk(width);
        if (mappedWidth != ConnectorLineStyle.Types.LineEndWidth.Unspecified)
        {
            lineEnd.Width = mappedWidth;
            hasAny = true;
        }

        ConnectorLineStyle.Types.LineEndLength mappedLength = MapLineEndLengthFromSdk(length);
        if (mappedLength != ConnectorLineStyle.Types.LineEndLength.Unspecified)
        {
            lineEnd.Length = mappedLength;
            hasAny = true;
        }

        return hasAny ? lineEnd : null;
    }

    /// <summary>
    /// An explicit type="none" maps to None, which is different from Unspecified. It therefore
    /// survives a round trip and is written back as an explicit attribute, while a missing
    /// attribute is not written.
    /// </summary>
    private static ConnectorLineStyle.Types.LineEndType MapLineEndTypeFromSdk(LineEndValues? value)
    {
        if (!value.HasValue)
        {
            return ConnectorLineStyle.Types.LineEndType.Unspecified;
        }

        LineEndValues type = value.Value;
        if (type == LineEndValues.None)
        {
            return ConnectorLineStyle.Types.LineEndType.None;
        }
        if (type == LineEndValues.Triangle)
        {
            return ConnectorLineStyle.Types.LineEndType.Triangle;
        }
        if (type == LineEndValues.Stealth)
        {
            return ConnectorLineStyle.Types.LineEndType.Stealth;
        }
        if (type == LineEndValues.Diamond)
        {
            return ConnectorLineStyle.Types.LineEndType.Diamond;
        }
        if (type == LineEndValues.Oval)
        {
            return ConnectorLineStyle.Types.LineEndType.Oval;
        }
        if (type == LineEndValues.Arrow)
        {
            return ConnectorLineStyle.Types.LineEndType.Arrow;
        }

        return ConnectorLineStyle.Types.LineEndType.Unspecified;
    }

    /// <summary>
    /// Small, medium and large map one to one; anything else, including a missing value, gives
    /// Unspecified.
    /// </summary>
    private static ConnectorLineStyle.Types.LineEndWidth MapLineEndWidthFromSdk(LineEndWidthValues? value)
    {
        if (!value.HasValue)
        {
            return ConnectorLineStyle.Types.LineEndWidth.Unspecified;
        }

        LineEndWidthValues width = value.Value;
        if (width == LineEndWidthValues.Small)
        {
            return ConnectorLineStyle.Types.LineEndWidth.Small;
        }
        if (width == LineEndWidthValues.Medium)
        {
            return ConnectorLineStyle.Types.LineEndWidth.Medium;
        }
        if (width == LineEndWidthValues.Large)
        {
            return ConnectorLineStyle.Types.LineEndWidth.Large;
        }

        return ConnectorLineStyle.Types.LineEndWidth.Unspecified;
    }

    /// <summary>
    /// Same mapping as for width, but for the length attribute.
    /// </summary>
    private static ConnectorLineStyle.Types.LineEndLength MapLineEndLengthFromSdk(LineEndLengthValues? value)
    {
        if (!value.HasValue)
        {
            return ConnectorLineStyle.Types.LineEndLength.Unspecified;
        }

        LineEndLengthValues length = value.Value;
        if (length == LineEndLengthValues.Small)
        {
            return ConnectorLineStyle.Types.LineEndLength.Small;
        }
        if (length == LineEndLengthValues.Medium)
        {
            return ConnectorLineStyle.Types.LineEndLength.Medium;
        }
        if (length == LineEndLengthValues.Large)
        {
            return ConnectorLineStyle.Types.LineEndLength.Large;
        }

        return ConnectorLineStyle.Types.LineEndLength.Unspecified;
    }

    /// <summary>
    /// Unspecified and any unknown value fall to the default and return null, so the caller leaves
    /// the type attribute unset. None returns a real SDK value and is written.
    /// </summary>
    private static LineEndValues? MapLineEndTypeToSdk(ConnectorLineStyle.Types.LineEndType type)
    {
        switch (type)
        {
            case ConnectorLineStyle.Types.LineEndType.None:
                return LineEndValues.None;
            case ConnectorLineStyle.Types.LineEndType.Triangle:
                return LineEndValues.Triangle;
            case ConnectorLineStyle.Types.LineEndType.Stealth:
                return LineEndValues.Stealth;
            case ConnectorLineStyle.Types.LineEndType.Diamond:
                return LineEndValues.Diamond;
            case ConnectorLineStyle.Types.LineEndType.Oval:
                return LineEndValues.Oval;
            case ConnectorLineStyle.Types.LineEndType.Arrow:
                return LineEndValues.Arrow;
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns null for Unspecified or unknown widths, so the width attribute is skipped.
    /// </summary>
    private static LineEndWidthValues? MapLineEndWidthToSdk(ConnectorLineStyle.Types.LineEndWidth width)
    {
        switch (width)
        {
            case ConnectorLineStyle.Types.LineEndWidth.Small:
                return LineEndWidthValues.Small;
            case ConnectorLineStyle.Types.LineEndWidth.Medium:
                return LineEndWidthValues.Medium;
            case ConnectorLineStyle.Types.LineEndWidth.Large:
                return LineEndWidthValues.Large;
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns null for Unspecified or unknown lengths, so the length attribute is skipped.
    /// </summary>
    private static LineEndLengthValues? MapLineEndLengthToSdk(ConnectorLineStyle.Types.LineEndLength length)
    {
        switch (length)
        {
            case ConnectorLineStyle.Types.LineEndLength.Small:
                return LineEndLengthValues.Small;
            case ConnectorLineStyle.Types.LineEndLength.Medium:
                return LineEndLengthValues.Medium;
            case ConnectorLineStyle.Types.LineEndLength.Large:
                return LineEndLengthValues.Large;
            default:
                return null;
        }
    }
}
