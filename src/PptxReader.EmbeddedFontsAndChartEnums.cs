/*
 * Reads a presentation package into the Bradavel.Coworker.Pptx output model: embedded font
 * variants with their bytes and subset flag, notes slides, every image part, and group-shape
 * coordinate transforms. Font extraction walks the presentation's embedded font list and calls
 * AppendEmbeddedFont once per style; that method reads the font part and checks it with
 * IsSubsettedEot. The remaining methods are stateless converters from Open XML chart enumerations
 * to output enums. Most return Unspecified for null or unlisted values, while the display-unit,
 * marker and time-unit mappings throw on values they do not list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using D = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using A = Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using System.Buffers.Binary;
using DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    /// <summary>
    /// Builds one FontDefinition per embedded-font entry, reading each style variant's bytes
    /// through AppendEmbeddedFont. It returns an empty sequence when the presentation has no
    /// embedded font list, and any exception from AppendEmbeddedFont aborts the whole extraction.
    /// </summary>
    static IEnumerable<FontDefinition> ExtractEmbeddedFonts(PresentationPart presentationPart)
    {
        var embeddedFontList = presentationPart.Presentation?.EmbeddedFontList;
        if (embeddedFontList is null)
        {
            return [];
        }

        List<FontDefinition> fonts = [];
        foreach (var embeddedFont in embeddedFontList.Elements<DocumentFormat.OpenXml.Presentation.EmbeddedFont>())
        {
            FontDefinition fontDefinition = new();
            // When the font element or its typeface is absent, Name keeps the FontDefinition
            // default, but the entry is still returned if it has variant data.
            string? fontName = embeddedFont.Font?.Typeface?.Value;

            if (fontName is not null)
                fontDefinition.Name = fontName;

            // The variants are appended in the fixed order Regular, Bold, Italic, BoldItalic,
            // skipping absent ones. For example, a font with only regular and italic data yields
            // two entries, Regular then Italic.
            AppendEmbeddedFont(
                fontDefinition,
                presentationPart,
                embeddedFont.RegularFont,
                EmbeddedFontType.Regular);

            AppendEmbeddedFont(
                fontDefinition,
                presentationPart,
                embeddedFont.BoldFont,
                EmbeddedFontType.Bold);

            AppendEmbeddedFont(
                fontDefinition,
                presentationPart,
                embeddedFont.ItalicFont,
                EmbeddedFontType.Italic);

            AppendEmbeddedFont(
                fontDefinition,
                presentationPart,
                embeddedFont.BoldItalicFont,
                EmbeddedFontType.BoldItalic);

            // Entries that declare no variant data are dropped rather than returned with an empty
            // EmbeddedFonts list.
            if (fontDefinition.EmbeddedFonts.Count > 0)
            {
                fonts.Add(fontDefinition);
            }
        }
        return fonts;
    }

    /// <summary>
    /// Resolves one variant's relationship id to its font part, copies the whole part into memory
    /// and appends it to fontDefinition. A null element means the variant is absent and is skipped
    /// silently. A present element with no id, or with an id that does not resolve to a FontPart,
    /// throws.
    /// </summary>
    static void AppendEmbeddedFont(
        FontDefinition fontDefinition,
        PresentationPart presentationPart,
        EmbeddedFontDataIdType? embeddedFontData,
        EmbeddedFontType type)
    {
        if (embeddedFontData is null)
        {
            return;
        }

        var relationshipId = embeddedFontData.Id?.Value;
        if (string.IsNullOrEmpty(relationshipId))
        {
            throw new InvalidOperationException("Embedded font relationship is missing r:id.");
        }

        // The pattern check rejects an id that resolves to a part of some other type as well as
        // one that resolves to nothing.
        if (presentationPart.GetPartById(relationshipId) is not FontPart fontPart)
        {
            throw new InvalidOperationException($"Missing font part for relationship '{relationshipId}'.");
        }

        using Stream stream = fontPart.GetStream(FileMode.Open, FileAccess.Read);
        using MemoryStream memoryStream = new();
        // The bytes are buffered into an array so the same data serves both ByteString.CopyFrom
        // and the header check below.
        stream.CopyTo(memoryStream);
        byte[] data = memoryStream.ToArray();
        A.EmbeddedFont embeddedFont = new()
        {
            Type = type,
            ContentType = fontPart.ContentType ?? string.Empty,
            Data = Google.Protobuf.ByteString.CopyFrom(data)
        };
        // Subsetted is only ever set to true here; for data that is not a subsetted EOT it keeps
        // its default.
        if (IsSubsettedEot(data)) embeddedFont.Subsetted = true;

        fontDefinition.EmbeddedFonts.Add(embeddedFont);
    }

    /// <summary>
    /// Treats the data as an Embedded OpenType header. The first little-endian uint32 is the total
    /// size and must equal the array length, and the uint32 at offset 12 is the flags word, whose
    /// bit 0 marks a subsetted font. For example, a 5000-byte array whose first four bytes read
    /// 5000 and whose flags read 0x5 returns true. Data shorter than 16 bytes, or whose first four
    /// bytes differ from its length, returns false.
    /// </summary>
    static bool IsSubsettedEot(byte[] data)
    {
        if (data.Length < 16 || BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(0)) != data.Length)
            return false;
        return (BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(12)) & 0x1) != 0;
    }

    /// <summary>
    /// Converts a slide's notes page into an output slide, or returns null when the slide has no
    /// notes part. Id and UseLayoutId come from the owning slide's URI and that slide's layout URI,
    /// not from the notes part, and the id returned by ParseCommonSlideData is discarded.
    /// </summary>
    static A.Slide? ExtractSpeakerNotes(SlidePart slidePart)
    {
        if (slidePart.NotesSlidePart == null)
            return null;

        var (id, background, elements) = ParseCommonSlideData(slidePart.NotesSlidePart.NotesSlide.CommonSlideData, false, slidePart.NotesSlidePart);

        // Because of the null-forgiving operator, a slide with notes but no layout part fails with
        // a NullReferenceException at the Uri access below.
        var layoutPart = slidePart.SlideLayoutPart!;

        var slideId = slidePart.Uri.ToString();
        var layoutId = layoutPart.Uri.ToString();

        return new A.Slide()
        {
            Id = slideId,
            UseLayoutId = layoutId,
            Elements = { elements },
            Background = background,
        };
    }

    /// <summary>
    /// Copies every ImagePart yielded by AllParts into memory, using the part URI as the image Id
    /// and keeping the order AllParts returns. Parts of any other type are ignored.
    /// </summary>
    private static List<A.Image> ExtractAllImages(OpenXmlPackage package)
    {
        var images = new List<A.Image>();

        foreach (var part in AllParts(package))
        {
            if (part is ImagePart imagePart)
            {
                using var stream = imagePart.GetStream();
                using var mems = new MemoryStream();
                stream.CopyTo(mems);
                images.Add(new A.Image()
                {
                    Id = part.Uri.ToString(),
                    ContentType = imagePart.ContentType,
                    Data = Google.Protobuf.ByteString.CopyFrom(mems.ToArray()),
                });
            }
        }

        return images;
    }

    /// <summary>
    /// Like MapMarkerSymbol and MapTimeUnit, this mapping throws InvalidOperationException for a
    /// value outside its nine listed units instead of returning a default.
    /// </summary>
    private static A.AxisDisplayUnits.Types.BuiltInUnit MapAxisDisplayUnit(C.BuiltInUnitValues value)
    {
        if (value == C.BuiltInUnitValues.Hundreds)
            return A.AxisDisplayUnits.Types.BuiltInUnit.Hundreds;
        if (value == C.BuiltInUnitValues.Thousands)
            return A.AxisDisplayUnits.Types.BuiltInUnit.Thousands;
        if (value == C.BuiltInUnitValues.TenThousands)
            return A.AxisDisplayUnits.Types.BuiltInUnit.TenThousands;
        if (value == C.BuiltInUnitValues.HundredThousands)
            return A.AxisDisplayUnits.Types.BuiltInUnit.HundredThousands;
        if (value == C.BuiltInUnitValues.Millions)
            return A.AxisDisplayUnits.Types.BuiltInUnit.Millions;
        if (value == C.BuiltInUnitValues.TenMillions)
            return A.AxisDisplayUnits.Types.BuiltInUnit.TenMillions;
        if (value == C.BuiltInUnitValues.HundredMillions)
            return A.AxisDisplayUnits.Types.BuiltInUnit.HundredMillions;
        if (value == C.BuiltInUnitValues.Billions)
            return A.AxisDisplayUnits.Types.BuiltInUnit.Billions;
        if (value == C.BuiltInUnitValues.Trillions)
            return A.AxisDisplayUnits.Types.BuiltInUnit.Trillions;
        throw new InvalidOperationException($"Unsupported chart axis display unit {value}.");
    }

    /// <summary>
    /// Null and any value other than MinMax or MaxMin map to Unspecified, so an absent orientation
    /// and an unrecognised one look the same in the output.
    /// </summary>
    private static A.AxisOrientation MapAxisOrientation(C.OrientationValues? value)
    {
        if (value is null) return A.AxisOrientation.Unspecified;
        var v = value.Value;
        if (v == C.OrientationValues.MinMax) return A.AxisOrientation.MinMax;
        if (v == C.OrientationValues.MaxMin) return A.AxisOrientation.MaxMin;
        return A.AxisOrientation.Unspecified;
    }

    /// <summary>
    /// Only the four edge positions are recognised; null or anything else yields Unspecified.
    /// </summary>
    private static A.AxisPosition MapAxisPosition(C.AxisPositionValues? value)
    {
        if (value is null) return A.AxisPosition.Unspecified;
        var v = value.Value;
        if (v == C.AxisPositionValues.Left) return A.AxisPosition.Left;
        if (v == C.AxisPositionValues.Right) return A.AxisPosition.Right;
        if (v == C.AxisPositionValues.Top) return A.AxisPosition.Top;
        if (v == C.AxisPositionValues.Bottom) return A.AxisPosition.Bottom;
        return A.AxisPosition.Unspecified;
    }

    /// <summary>
    /// Only Box, ConeToMax and Cylinder are carried over; any other shape, and null, becomes
    /// Unspecified.
    /// </summary>
    private static A.Bar3DShape MapBar3DShape(C.ShapeValues? value)
    {
        if (value is null) return A.Bar3DShape.Unspecified;
        var v = value.Value;
        if (v == C.ShapeValues.Box) return A.Bar3DShape.Box;
        if (v == C.ShapeValues.ConeToMax) return A.Bar3DShape.ConeToMax;
        if (v == C.ShapeValues.Cylinder) return A.Bar3DShape.Cylinder;
        return A.Bar3DShape.Unspecified;
    }

    private static A.BarDirection MapBarDirection(C.BarDirectionValues? value)
    {
        if (value is null) return A.BarDirection.Unspecified;
        var v = value.Value;
        if (v == C.BarDirectionValues.Column) return A.BarDirection.Column;
        if (v == C.BarDirectionValues.Bar) return A.BarDirection.Bar;
        return A.BarDirection.Unspecified;
    }

    /// <summary>
    /// Clustered, Stacked and PercentStacked are kept; null and other groupings give Unspecified.
    /// </summary>
    private static A.BarGrouping MapBarGrouping(C.BarGroupingValues? value)
    {
        if (value is null) return A.BarGrouping.Unspecified;
        var v = value.Value;
        if (v == C.BarGroupingValues.Clustered) return A.BarGrouping.Clustered;
        if (v == C.BarGroupingValues.Stacked) return A.BarGrouping.Stacked;
        if (v == C.BarGroupingValues.PercentStacked) return A.BarGrouping.PercentStacked;
        return A.BarGrouping.Unspecified;
    }

    /// <summary>
    /// Maps the tick-mark type from the Office 2016 chart-drawing namespace onto the same output
    /// enum as MapTickMark. It renames In and Out to Inside and Outside so both chart formats
    /// produce identical values.
    /// </summary>
    static A.TickMark MapChartExTickMark(TickMarksType? value)
    {
        if (value is null) return A.TickMark.Unspecified;
        var v = value.Value;
        if (v == TickMarksType.None) return A.TickMark.None;
        if (v == TickMarksType.In) return A.TickMark.Inside;
        if (v == TickMarksType.Out) return A.TickMark.Outside;
        if (v == TickMarksType.Cross) return A.TickMark.Cross;
        return A.TickMark.Unspecified;
    }
    /// <summary>
    /// Only Between and MidpointCategory are recognised; null and anything else give Unspecified.
    /// </summary>
    static A.CrossBetween MapCrossBetween(C.CrossBetweenValues? value)
    {
        if (value is null) return A.CrossBetween.Unspecified;

        var v = value.Value;
        if (v == C.CrossBetweenValues.Between) return A.CrossBetween.Between;
        if (v == C.CrossBetweenValues.MidpointCategory) return A.CrossBetween.MidpointCategory;
        return A.CrossBetween.Unspecified;
    }

    /// <summary>
    /// Minimum and Maximum become Min and Max in the output and AutoZero is kept; null or other
    /// values give Unspecified.
    /// </summary>
    static A.Crosses MapCrosses(C.CrossesValues? value)
    {
        if (value is null) return A.Crosses.Unspecified;
        var v = value.Value;
        if (v == C.CrossesValues.AutoZero) return A.Crosses.AutoZero;
        if (v == C.CrossesValues.Minimum) return A.Crosses.Min;
        if (v == C.CrossesValues.Maximum) return A.Crosses.Max;
        return A.Crosses.Unspecified;
    }

    /// <summary>
    /// OutsideEnd and InsideEnd are shortened to OutEnd and InEnd, and the other seven recognised
    /// positions keep their names. Null or unlisted values give Unspecified.
    /// </summary>
    private static A.DataLabelPosition MapDataLabelPosition(C.DataLabelPositionValues? value)
    {
        if (value is null) return A.DataLabelPosition.Unspecified;
        var v = value.Value;
        if (v == C.DataLabelPositionValues.OutsideEnd) return A.DataLabelPosition.OutEnd;
        if (v == C.DataLabelPositionValues.InsideEnd) return A.DataLabelPosition.InEnd;
        if (v == C.DataLabelPositionValues.Center) return A.DataLabelPosition.Center;
        if (v == C.DataLabelPositionValues.Left) return A.DataLabelPosition.Left;
        if (v == C.DataLabelPositionValues.Right) return A.DataLabelPosition.Right;
        if (v == C.DataLabelPositionValues.Top) return A.DataLabelPosition.Top;
        if (v == C.DataLabelPositionValues.Bottom) return A.DataLabelPosition.Bottom;
        if (v == C.DataLabelPositionValues.InsideBase) return A.DataLabelPosition.InsideBase;
        if (v == C.DataLabelPositionValues.BestFit) return A.DataLabelPosition.BestFit;
        return A.DataLabelPosition.Unspecified;
    }

    /// <summary>
    /// Gap, Zero and Span are recognised; null or other values give Unspecified.
    /// </summary>
    private static A.DisplayBlanksAs MapDisplayBlanksAs(C.DisplayBlanksAsValues? value)
    {
        if (value is null) return A.DisplayBlanksAs.Unspecified;
        var v = value.Value;
        if (v == C.DisplayBlanksAsValues.Gap) return A.DisplayBlanksAs.Gap;
        if (v == C.DisplayBlanksAsValues.Zero) return A.DisplayBlanksAs.Zero;
        if (v == C.DisplayBlanksAsValues.Span) return A.DisplayBlanksAs.Span;
        return A.DisplayBlanksAs.Unspecified;
    }

    /// <summary>
    /// Ten marker styles are mapped by name, and a style outside them, such as Picture or Auto,
    /// throws InvalidOperationException.
    /// </summary>
    private static A.MarkerSymbol MapMarkerSymbol(D.Charts.MarkerStyleValues value)
    {
        if (value == D.Charts.MarkerStyleValues.None)
            return A.MarkerSymbol.None;
        if (value == D.Charts.MarkerStyleValues.Dot)
            return A.MarkerSymbol.Dot;
        if (value == D.Charts.MarkerStyleValues.Circle)
            return A.MarkerSymbol.Circle;
        if (value == D.Charts.MarkerStyleValues.Square)
            return A.MarkerSymbol.Square;
        if (value == D.Charts.MarkerStyleValues.Diamond)
            return A.MarkerSymbol.Diamond;
        if (value == D.Charts.MarkerStyleValues.Triangle)
            return A.MarkerSymbol.Triangle;
        if (value == D.Charts.MarkerStyleValues.X)
            return A.MarkerSymbol.X;
        if (value == D.Charts.MarkerStyleValues.Star)
            return A.MarkerSymbol.Star;
        if (value == D.Charts.MarkerStyleValues.Plus)
            return A.MarkerSymbol.Plus;
        if (value == D.Charts.MarkerStyleValues.Dash)
            return A.MarkerSymbol.Dash;
        throw new InvalidOperationException($"Unsupported chart marker symbol {value}.");
    }

    /// <summary>
    /// Unlike the marker and time-unit mappings, an unrecognised of-pie type returns Unspecified
    /// instead of throwing; values are compared with Equals.
    /// </summary>
    private static A.OfPieOptions.Types.OfPieType MapOfPieType(D.Charts.OfPieValues value)
    {
        if (value.Equals(D.Charts.OfPieValues.Bar))
            return A.OfPieOptions.Types.OfPieType.Bar;
        if (value.Equals(D.Charts.OfPieValues.Pie))
            return A.OfPieOptions.Types.OfPieType.Pie;
        return A.OfPieOptions.Types.OfPieType.Unspecified;
    }

    /// <summary>
    /// Besides the four named split kinds, a value equal to SplitAuto maps to Auto; anything else
    /// returns Unspecified rather than throwing.
    /// </summary>
    private static A.OfPieOptions.Types.SplitType MapOfPieSplitType(D.Charts.SplitValues value)
    {
        if (value.Equals(D.Charts.SplitValues.Position))
            return A.OfPieOptions.Types.SplitType.Position;
        if (value.Equals(D.Charts.SplitValues.Value))
            return A.OfPieOptions.Types.SplitType.Value;
        if (value.Equals(D.Charts.SplitValues.Percent))
            return A.OfPieOptions.Types.SplitType.Percent;
        if (value.Equals(D.Charts.SplitValues.Custom))
            return A.OfPieOptions.Types.SplitType.Custom;
        if (value.Equals(SplitAuto))
            return A.OfPieOptions.Types.SplitType.Auto;
        return A.OfPieOptions.Types.SplitType.Unspecified;
    }

    /// <summary>
    /// None is a real label position here and stays distinct from Unspecified, which is reserved
    /// for null or unlisted values.
    /// </summary>
    private static A.TickLabelPosition MapTickLabelPosition(C.TickLabelPositionValues? value)
    {
        if (value is null) return A.TickLabelPosition.Unspecified;
        var v = value.Value;
        if (v == C.TickLabelPositionValues.High) return A.TickLabelPosition.High;
        if (v == C.TickLabelPositionValues.Low) return A.TickLabelPosition.Low;
        if (v == C.TickLabelPositionValues.NextTo) return A.TickLabelPosition.NextTo;
        if (v == C.TickLabelPositionValues.None) return A.TickLabelPosition.None;
        return A.TickLabelPosition.Unspecified;
    }

    /// <summary>
    /// Shares its output enum with MapChartExTickMark; a null value gives Unspecified, so a missing
    /// setting stays distinguishable from an explicit None.
    /// </summary>
    private static A.TickMark MapTickMark(C.TickMarkValues? value)
    {
        if (value is null) return A.TickMark.Unspecified;
        var v = value.Value;
        if (v == C.TickMarkValues.None) return A.TickMark.None;
        if (v == C.TickMarkValues.Inside) return A.TickMark.Inside;
        if (v == C.TickMarkValues.Outside) return A.TickMark.Outside;
        if (v == C.TickMarkValues.Cross) return A.TickMark.Cross;
        return A.TickMark.Unspecified;
    }

    /// <summary>
    /// Only days, months and years are supported; any other value throws InvalidOperationException.
    /// </summary>
    private static A.Axis.Types.TimeUnit MapTimeUnit(C.TimeUnitValues value)
    {
        if (value == C.TimeUnitValues.Days)
            return A.Axis.Types.TimeUnit.Days;
        if (value == C.TimeUnitValues.Months)
            return A.Axis.Types.TimeUnit.Months;
        if (value == C.TimeUnitValues.Years)
            return A.Axis.Types.TimeUnit.Years;
        throw new InvalidOperationException($"Unsupported chart axis time unit {value}.");
    }

    /// <summary>
    /// Computes the map from a group's child coordinate space to its parent space, returning
    /// Identity when the group has no transform. The values fit parent = OffsetX + ScaleX * child
    /// (likewise for Y): the scale is extents divided by child extents, and the offset makes the
    /// child offset land on the group offset. Rotation is not read.
    /// </summary>
    public static GroupTransform GetGroupTransform(GroupShape group)
    {
        D.TransformGroup? xfrm = group.GroupShapeProperties?.TransformGroup;
        if (xfrm is null)
        {
            return GroupTransform.Identity;
        }

        // Missing offset coordinates count as 0.
        long tx = xfrm.Offset?.X?.Value ?? 0;
        long ty = xfrm.Offset?.Y?.Value ?? 0;
        double sx = 1.0;
        double sy = 1.0;

        // The scale stays 1.0 on an axis when either extent is missing or the child extent is 0,
        // which avoids dividing by zero. For example, an extent cx of 1000 over a child extent cx
        // of 500 gives sx = 2.0.
        if (xfrm.Extents is not null && xfrm.ChildExtents is not null)
        {
            long? extCx = xfrm.Extents.Cx?.Value;
            long? extCy = xfrm.Extents.Cy?.Value;
            long? chCx = xfrm.ChildExtents.Cx?.Value;
            long? chCy = xfrm.ChildExtents.Cy?.Value;

            if (extCx.HasValue && chCx.HasValue && chCx.Value != 0)
            {
                sx = (double)extCx.Value / chCx.Value;
            }
            if (extCy.HasValue && chCy.HasValue && chCy.Value != 0)
            {
                sy = (double)extCy.Value / chCy.Value;
            }
        }

        // Shifts the offset so child coordinates are measured from the child offset. With offset x
        // 100, sx 2.0 and child offset x 50, tx = 100 - 2*50 = 0, so child x 50 maps to 100. The
        // cast truncates toward zero, dropping any fractional part.
        if (xfrm.ChildOffset is not null)
        {
            tx -= (long)(sx * (xfrm.ChildOffset.X?.Value ?? 0));
            ty -= (long)(sy * (xfrm.ChildOffset.Y?.Value ?? 0));
        }

        // A horizontal flip mirrors about the group's centre: tx becomes 2*offsetX + cx - tx and
        // sx is negated. Continuing the example with cx 1000, tx = 200 + 1000 - 0 = 1200 and sx =
        // -2. Child x 50 then maps to 1100 and child x 550 maps to 100, swapping the group's
        // edges.
        if (xfrm.HorizontalFlip?.Value ?? false)
        {
            tx = 2 * (xfrm.Offset?.X?.Value ?? 0) + (xfrm.Extents?.Cx?.Value ?? 0) - tx;
            sx = -sx;
        }
        // The vertical flip mirrors the y axis the same way, using offset y and extent cy,
        // independently of the horizontal flip.
        if (xfrm.VerticalFlip?.Value ?? false)
        {
            ty = 2 * (xfrm.Offset?.Y?.Value ?? 0) + (xfrm.Extents?.Cy?.Value ?? 0) - ty;
            sy = -sy;
        }

        return new GroupTransform
        {
            OffsetX = tx,
            OffsetY = ty,
            ScaleX = sx,
            ScaleY = sy,
        };
    }
}
