/*
 * Turns an element's placement data into WordprocessingML drawing settings. It decides whether a
 * drawing is floating or inline, builds the horizontal and vertical position elements, picks a
 * text-wrap element, and copies spacing and layering flags onto an anchor or inline. It also wraps
 * an inline drawing run in a justified paragraph. Every method is stateless; missing placement
 * values fall back to fixed defaults rather than failing. Only the public entry points dereference
 * the element itself, so callers must pass a non-null element to them.
 */
using System;
using System.Globalization;

internal static class ExportDocxDrawingPlacement {
    /// <summary>
    /// A null element yields false, because both the placement test and the id test fail. Otherwise
    /// an element counts as anchored when its placement type is Anchored or its id carries the
    /// paragraph-anchor marker.
    /// </summary>
    internal static bool ShouldUseAnchor(Bradavel.Coworker.Pptx.Element element) {
        return element?.Placement?.Type == Bradavel.Coworker.Pptx.ElementPlacementType.Anchored ||
            (!string.IsNullOrEmpty(element?.Id) && element.Id.Contains("__docxAnchorParagraphId:", StringComparison.Ordinal));
    }

    internal static DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition BuildHorizontalPosition(Bradavel.Coworker.Pptx.Element element) {
        Bradavel.Coworker.Pptx.ElementPlacement placement = element.Placement;
        Bradavel.Coworker.Pptx.BoundingBox bbox = element.Bbox;
        // The offset comes from the placement's explicit X offset when its flag is set, then from
        // the bounding box, then 0.
        var position = new DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition(
            new DocumentFormat.OpenXml.OpenXmlElement[] {
                new DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset(
                    ResolveOffset(placement?.HasXOffsetEmu == true ? placement.XOffsetEmu : (long?)null, bbox?.XEmu).ToString(CultureInfo.InvariantCulture))
            }) {
            // BuildEnum returns Page when the normalized value is blank.
            RelativeFrom = BuildEnum(
                NormalizeHorizontalRelativeFrom(placement?.HorizontalRelativeFrom),
                DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalRelativePositionValues.Page)
        };
        // A position element holds either an alignment or an offset, not both, so a named
        // alignment replaces the offset already built.
        if (!string.IsNullOrEmpty(placement?.HorizontalAlignment)) {
            position.RemoveAllChildren<DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset>();
            position.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalAlignment(placement.HorizontalAlignment));
        }
        return position;
    }

    internal static DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalPosition BuildVerticalPosition(Bradavel.Coworker.Pptx.Element element) {
        Bradavel.Coworker.Pptx.ElementPlacement placement = element.Placement;
        Bradavel.Coworker.Pptx.BoundingBox bbox = element.Bbox;
        // Mirrors BuildHorizontalPosition, using the Y offset and the bounding box Y. A blank
        // relative-from falls back to Paragraph instead of Page.
        var position = new DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalPosition(
            new DocumentFormat.OpenXml.OpenXmlElement[] {
                new DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset(
                    ResolveOffset(placement?.HasYOffsetEmu == true ? placement.YOffsetEmu : (long?)null, bbox?.YEmu).ToString(CultureInfo.InvariantCulture))
            }) {
            RelativeFrom = BuildEnum(
                NormalizeVerticalRelativeFrom(placement?.VerticalRelativeFrom),
                DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalRelativePositionValues.Paragraph)
        };
        // As in the horizontal case, a named alignment removes the offset so only one of the two
        // choices remains.
        if (!string.IsNullOrEmpty(placement?.VerticalAlignment)) {
            position.RemoveAllChildren<DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset>();
            position.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalAlignment(placement.VerticalAlignment));
        }
        return position;
    }

    internal static DocumentFormat.OpenXml.OpenXmlElement BuildWrap(Bradavel.Coworker.Pptx.ElementPlacement placement) {
        // A null placement, a null wrap or an unlisted type reaches the default branch and gives
        // WrapNone.
        switch (placement?.Wrap?.Type) {
            case Bradavel.Coworker.Pptx.ElementWrapType.Square:
                // A blank side falls back to BothSides.
                return new DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapSquare {
                    WrapText = BuildEnum(placement.Wrap.Side, DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapTextValues.BothSides)
                };
            case Bradavel.Coworker.Pptx.ElementWrapType.Tight:
                // Tight and Through wraps need a polygon, so each gets the default rectangle from
                // BuildDefaultWrapPolygon.
                return new DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapTight(BuildDefaultWrapPolygon()) {
                    WrapText = BuildEnum(placement.Wrap.Side, DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapTextValues.BothSides)
                };
            case Bradavel.Coworker.Pptx.ElementWrapType.Through:
                return new DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapThrough(BuildDefaultWrapPolygon()) {
                    WrapText = BuildEnum(placement.Wrap.Side, DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapTextValues.BothSides)
                };
            case Bradavel.Coworker.Pptx.ElementWrapType.TopAndBottom:
                return new DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapTopBottom();
            default:
                return new DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapNone();
        }
    }

    internal static void ApplyAnchorAttributes(DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor anchor, Bradavel.Coworker.Pptx.Element element) {
        Bradavel.Coworker.Pptx.ElementPlacement placement = element.Placement;
        // Each distance is written only when the placement flags it, so absent ones keep whatever
        // the anchor already holds.
        ApplyDistances(
            placement,
            top => anchor.DistanceFromTop = top,
            bottom => anchor.DistanceFromBottom = bottom,
            left => anchor.DistanceFromLeft = left,
            right => anchor.DistanceFromRight = right);
        anchor.SimplePos = false;
        // When a flag is unset, RelativeHeight defaults to 0, and BehindDoc and Locked default to
        // false.
        anchor.RelativeHeight = (uint)(placement?.HasRelativeHeight == true ? placement.RelativeHeight : 0);
        anchor.BehindDoc = placement?.HasBehindDocument == true && placement.BehindDocument;
        anchor.Locked = placement?.HasLocked == true && placement.Locked;
        // Here the default is inverted: a missing flag gives true, so only an explicit false turns
        // off LayoutInCell or AllowOverlap.
        anchor.LayoutInCell = placement?.HasLayoutInCell != true || placement.LayoutInCell;
        anchor.AllowOverlap = placement?.HasAllowOverlap != true || placement.AllowOverlap;
    }

    internal static void ApplyInlineDistances(DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline inline, Bradavel.Coworker.Pptx.Element element) {
        ApplyDistances(
            element.Placement,
            top => inline.DistanceFromTop = top,
            bottom => inline.DistanceFromBottom = bottom,
            left => inline.DistanceFromLeft = left,
            right => inline.DistanceFromRight = right);
    }

    /// <summary>
    /// Justification is added only for inline placements whose alignment maps in
    /// MapInlineAlignment; otherwise the paragraph holds just the run.
    /// </summary>
    internal static DocumentFormat.OpenXml.Wordprocessing.Paragraph BuildInlineDrawingParagraph(
        Bradavel.Coworker.Pptx.Element element,
        DocumentFormat.OpenXml.Wordprocessing.Run drawingRun) {
        var paragraph = new DocumentFormat.OpenXml.Wordprocessing.Paragraph(drawingRun);
        DocumentFormat.OpenXml.Wordprocessing.JustificationValues? justification = MapInlineAlignment(element.Placement);
        if (justification.HasValue) {
            // Paragraph properties must come before the run in a paragraph, so they are prepended
            // rather than appended.
            paragraph.PrependChild(
                new DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties(
                    new DocumentFormat.OpenXml.Wordprocessing.Justification { Val = justification.Value }));
        }
        return paragraph;
    }

    /// <summary>
    /// The polygon traces a closed rectangle over the full 0 to 21600 range on both axes and ends
    /// on its start point.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapPolygon BuildDefaultWrapPolygon() {
        return new DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapPolygon(
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.StartPoint { X = 0L, Y = 0L },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.LineTo { X = 0L, Y = 21600L },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.LineTo { X = 21600L, Y = 21600L },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.LineTo { X = 21600L, Y = 0L },
            new DocumentFormat.OpenXml.Drawing.Wordprocessing.LineTo { X = 0L, Y = 0L });
    }

    /// <summary>
    /// For example, (null, 914400) gives 914400, while (null, null) gives 0.
    /// </summary>
    private static long ResolveOffset(long? explicitOffset, long? fallback) {
        return explicitOffset ?? fallback ?? 0L;
    }

    /// <summary>
    /// Only "text", matched after trimming and ignoring case, changes: " Text " becomes "margin".
    /// Any other value is returned as given, untrimmed and with its original case.
    /// </summary>
    private static string NormalizeHorizontalRelativeFrom(string value) {
        if (string.IsNullOrWhiteSpace(value)) {
            return value;
        }
        return value.Trim().ToLowerInvariant() switch {
            "text" => "margin",
            _ => value
        };
    }

    /// <summary>
    /// Same rule as the horizontal version, but "text" becomes "paragraph".
    /// </summary>
    private static string NormalizeVerticalRelativeFrom(string value) {
        if (string.IsNullOrWhiteSpace(value)) {
            return value;
        }
        return value.Trim().ToLowerInvariant() switch {
            "text" => "paragraph",
            _ => value
        };
    }

    private static void ApplyDistances(
        Bradavel.Coworker.Pptx.ElementPlacement placement,
        Action<uint> setTop,
        Action<uint> setBottom,
        Action<uint> setLeft,
        Action<uint> setRight) {
        // Negative distances are clamped to 0 before the uint cast, so -5 becomes 0.
        if (placement?.HasDistanceTopEmu == true) {
            setTop((uint)Math.Max(0L, placement.DistanceTopEmu));
        }
        if (placement?.HasDistanceBottomEmu == true) {
            setBottom((uint)Math.Max(0L, placement.DistanceBottomEmu));
        }
        if (placement?.HasDistanceLeftEmu == true) {
            setLeft((uint)Math.Max(0L, placement.DistanceLeftEmu));
        }
        if (placement?.HasDistanceRightEmu == true) {
            setRight((uint)Math.Max(0L, placement.DistanceRightEmu));
        }
    }

    private static DocumentFormat.OpenXml.Wordprocessing.JustificationValues? MapInlineAlignment(Bradavel.Coworker.Pptx.ElementPlacement placement) {
        // The match below is exact and case-sensitive: "Center" or " left" returns null.
        if (placement?.Type != Bradavel.Coworker.Pptx.ElementPlacementType.Inline) {
            return null;
        }
        return placement.HorizontalAlignment switch {
            "left" => DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left,
            "center" => DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center,
            "right" => DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right,
            _ => null
        };
    }

    /// <summary>
    /// A blank value gives the fallback. Any other string is set as the raw XML attribute text
    /// without checking it against T's allowed values.
    /// </summary>
    private static DocumentFormat.OpenXml.EnumValue<T> BuildEnum<T>(string value, T fallback) where T : struct, DocumentFormat.OpenXml.IEnumValue, DocumentFormat.OpenXml.IEnumValueFactory<T> {
        return string.IsNullOrWhiteSpace(value) ? fallback : new DocumentFormat.OpenXml.EnumValue<T> { InnerText = value };
    }
}
