/*
 * Converts DrawingML picture fills, preset pattern names, colors and chart data labels from Open
 * XML elements into the Bradavel.Coworker.Pptx proto model. Both ParseBlipFill overloads take the
 * same path: the blip's embed id is resolved against the caller's source part to find the image
 * part's URI, picture effects are appended, and then the srcRect, stretch fillRect and tile
 * children are read. Rectangle edges go through TryParseOpenXmlInt, which also accepts percent and
 * decimal text. ToProtoColor finds the color payload either in the element itself or in its first
 * child of each color type. Null input produces a null result, not an exception.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml.Office2013.Drawing.Chart;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Google.Protobuf.WellKnownTypes;
using Bradavel.Coworker.Pptx;
using System;
using System.Globalization;
using System.IO.Compression;
using System.Text.Json;
using BlipFill = DocumentFormat.OpenXml.Drawing.BlipFill;
using Color = Bradavel.Coworker.Pptx.Color;
using Fill = Bradavel.Coworker.Pptx.Fill;
using Int32Value = DocumentFormat.OpenXml.Int32Value;
using Math = System.Math;
using ColorType = Bradavel.Coworker.Pptx.ColorType;

public partial class PptxReader
{
    /// <summary>
    /// Maps the SDK preset pattern to the proto PatternType with a chain of equality checks. The
    /// first match returns. A null input or any value not listed falls through to None, so an
    /// unknown pattern cannot be told apart from no pattern.
    /// </summary>
    private static Bradavel.Coworker.Pptx.PatternFill.Types.PatternType MapPresetPatternToProto(PresetPatternValues? v)
    {
        // A missing prst attribute gives None, the same result as an unmatched value at the end.
        if (!v.HasValue) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None;

        var pv = v.Value;
        if (pv == PresetPatternValues.Percent5) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent5;
        if (pv == PresetPatternValues.Percent10) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent10;
        if (pv == PresetPatternValues.Percent20) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent20;
        if (pv == PresetPatternValues.Percent25) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent25;
        if (pv == PresetPatternValues.Percent30) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent30;
        if (pv == PresetPatternValues.Percent40) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent40;
        if (pv == PresetPatternValues.Percent50) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent50;
        if (pv == PresetPatternValues.Percent60) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent60;
        if (pv == PresetPatternValues.Percent70) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent70;
        if (pv == PresetPatternValues.Percent75) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent75;
        if (pv == PresetPatternValues.Percent80) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent80;
        if (pv == PresetPatternValues.Percent90) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Percent90;
        if (pv == PresetPatternValues.DarkHorizontal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkHorizontal;
        if (pv == PresetPatternValues.DarkVertical) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkVertical;
        // The diagonal names are shortened on the proto side: DarkDownwardDiagonal maps to
        // DarkDown and DarkUpwardDiagonal maps to DarkUp, and the light variants below follow the
        // same scheme.
        if (pv == PresetPatternValues.DarkDownwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkDown;
        if (pv == PresetPatternValues.DarkUpwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DarkUp;
        if (pv == PresetPatternValues.LightHorizontal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightHorizontal;
        if (pv == PresetPatternValues.LightVertical) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightVertical;
        if (pv == PresetPatternValues.LightDownwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightDown;
        if (pv == PresetPatternValues.LightUpwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LightUp;
        if (pv == PresetPatternValues.Horizontal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Horizontal;
        if (pv == PresetPatternValues.Vertical) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Vertical;
        if (pv == PresetPatternValues.NarrowHorizontal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.NarrowHorizontal;
        if (pv == PresetPatternValues.NarrowVertical) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.NarrowVertical;
        if (pv == PresetPatternValues.DashedHorizontal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DashedHorizontal;
        if (pv == PresetPatternValues.DashedVertical) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DashedVertical;
        if (pv == PresetPatternValues.Cross) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Cross;
        if (pv == PresetPatternValues.LargeGrid) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LargeGrid;
        if (pv == PresetPatternValues.SmallGrid) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.SmallGrid;
        if (pv == PresetPatternValues.DotGrid) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DotGrid;
        if (pv == PresetPatternValues.DownwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DownwardDiagonal;
        if (pv == PresetPatternValues.UpwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.UpwardDiagonal;
        if (pv == PresetPatternValues.WideDownwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.WideDownwardDiagonal;
        if (pv == PresetPatternValues.WideUpwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.WideUpwardDiagonal;
        if (pv == PresetPatternValues.DashedDownwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DashedDownwardDiagonal;
        if (pv == PresetPatternValues.DashedUpwardDiagonal) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DashedUpwardDiagonal;
        if (pv == PresetPatternValues.DiagonalCross) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DiagonalCross;
        if (pv == PresetPatternValues.SmallCheck) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.SmallCheck;
        if (pv == PresetPatternValues.LargeCheck) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LargeCheck;
        if (pv == PresetPatternValues.SmallConfetti) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.SmallConfetti;
        if (pv == PresetPatternValues.LargeConfetti) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.LargeConfetti;
        if (pv == PresetPatternValues.HorizontalBrick) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.HorizontalBrick;
        if (pv == PresetPatternValues.DiagonalBrick) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DiagonalBrick;
        if (pv == PresetPatternValues.SolidDiamond) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.SolidDiamond;
        if (pv == PresetPatternValues.OpenDiamond) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.OpenDiamond;
        if (pv == PresetPatternValues.DottedDiamond) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.DottedDiamond;
        if (pv == PresetPatternValues.Plaid) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Plaid;
        if (pv == PresetPatternValues.Sphere) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Sphere;
        if (pv == PresetPatternValues.Weave) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Weave;
        if (pv == PresetPatternValues.Divot) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Divot;
        if (pv == PresetPatternValues.Shingle) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Shingle;
        if (pv == PresetPatternValues.Wave) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Wave;
        if (pv == PresetPatternValues.Trellis) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.Trellis;
        if (pv == PresetPatternValues.ZigZag) return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.ZigZag;

        return Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None;
    }

    /// <summary>
    /// Reads the attribute's raw InnerText rather than its typed Value, so text that is not a plain
    /// integer can still be handled. On any false return, result is 0, and callers rely on that by
    /// skipping the assignment.
    /// </summary>
    private static bool TryParseOpenXmlInt(Int32Value? v, out int result)
    {
        result = 0;

        // An absent attribute, or one whose text is empty or whitespace, counts as "not parsed".
        if (v is null) return false;

        var s = v.InnerText;
        if (string.IsNullOrWhiteSpace(s)) return false;

        // Trimming first lets text such as " 25000 " succeed on the plain-integer path below.
        s = s.Trim();

        // Preferred: plain integer text
        if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            return true;

        // Fallbacks (just in case you see other encodings)

        // "50%" => scaled by 1000 => 50000
        if (s.EndsWith("%", StringComparison.Ordinal))
        {
            // Strips the trailing percent sign and scales by 1000 into thousandths of a percent.
            // For example, "50%" becomes 50 × 1000 = 50000, and "12.5%" becomes 12500. Text that
            // ends in "%" but is not a number, such as "x%", returns false here and never reaches
            // the decimal fallback.
            var pctText = s.Substring(0, s.Length - 1);
            if (double.TryParse(pctText, NumberStyles.Float, CultureInfo.InvariantCulture, out var pct))
            {
                // Away-from-zero rounding settles half-way results. For example, "0.0005%" gives
                // 0.5, which becomes 1 rather than 0.
                result = (int)Math.Round(pct * 1000.0, MidpointRounding.AwayFromZero);
                return true;
            }
            return false;
        }

        // Decimal numeric fallback (if you ever see it)
        if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
        {
            // Decimal text is rounded to the nearest integer with halves away from zero. For
            // example, "2.5" gives 3 and "-2.5" gives -3.
            result = (int)Math.Round(d, MidpointRounding.AwayFromZero);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds a Picture fill from an a:blipFill. sourcePart must be the part that owns the blip's
    /// relationship (the slide, layout or master holding the XML), because the embed id is only
    /// meaningful inside that part's relationships.
    /// </summary>
    public static Fill ParseBlipFill(BlipFill? blipFill, OpenXmlPart? sourcePart)
    {
        // The return type is non-nullable, but a null blipFill yields null through null!, so
        // callers must check.
        if (blipFill is null) return null!;

        var fill = new Fill
        {
            Type = FillType.Picture
        };

        // RotateWithShape is copied only when the attribute is present, so an absent attribute
        // leaves the proto default in place.
        if (blipFill.RotateWithShape is not null && blipFill.RotateWithShape.Value is bool rwsVal)
            fill.RotateWithShape = rwsVal;

        var blip = blipFill.Blip;

        // RelId and ImageReference are filled only when an embed id was resolved and a source part
        // was given. Without a source part, even the RelId is dropped.
        var embedId = ResolveBlipEmbedId(blip);
        if (embedId is not null && sourcePart is not null)
        {
            var imagePart = sourcePart.GetPartById(embedId);

            // Always record RelId if we saw it on a:blip
            fill.RelId = embedId;

            // ImageReference stores the image part's package URI string, such as a path under the
            // media folder, instead of the relationship id. That keeps it stable across parts that
            // reference the same image.
            if (imagePart is not null)
            {
                fill.ImageReference = new ImageReference { Id = imagePart.Uri.ToString() };
            }
        }

        // Effects on the blip are recorded on the same fill object after the image reference is
        // set.
        AppendPictureEffectsIfPresent(blip, fill);

        // <a:srcRect>
        var srcRect = blipFill.GetFirstChild<SourceRectangle>();
        // Each edge is assigned only if it parses, so a missing edge keeps the proto default of 0.
        // In OOXML these edges are in thousandths of a percent; for example, l="25000" crops a
        // quarter of the image from the left.
        if (srcRect is not null)
        {
            var r = new Bradavel.Coworker.Pptx.FillToRect();
            if (TryParseOpenXmlInt(srcRect.Left, out var l)) r.L = l;
            if (TryParseOpenXmlInt(srcRect.Top, out var t)) r.T = t;
            if (TryParseOpenXmlInt(srcRect.Right, out var rr)) r.R = rr;
            if (TryParseOpenXmlInt(srcRect.Bottom, out var b)) r.B = b;
            fill.SrcRect = r;
        }

        // <a:stretch ? <a:fillRect>
        var stretch = blipFill.GetFirstChild<Stretch>();
        // StretchFillRect is set only when a:stretch contains an a:fillRect. A bare a:stretch with
        // no child leaves it unset, the same as having no stretch at all.
        var fillRect = stretch?.FillRectangle;
        if (fillRect is not null)
        {
            var r = new Bradavel.Coworker.Pptx.FillToRect();
            if (TryParseOpenXmlInt(fillRect.Left, out var l)) r.L = l;
            if (TryParseOpenXmlInt(fillRect.Top, out var t)) r.T = t;
            if (TryParseOpenXmlInt(fillRect.Right, out var rr)) r.R = rr;
            if (TryParseOpenXmlInt(fillRect.Bottom, out var b)) r.B = b;
            fill.StretchFillRect = r;
        }

        // <a:tile>
        var tile = blipFill.GetFirstChild<Tile>();
        if (tile is not null)
        {
            // Tile and stretch are read independently, so if both somehow appear, both end up on
            // the fill.
            fill.Tile = ParseTile(tile);
        }

        return fill;
    }

    /// <summary>
    /// Overload for p:blipFill (picture shapes) that repeats the a:blipFill logic step for step.
    /// Any change to one overload needs to be mirrored in the other to keep the two outputs
    /// identical.
    /// </summary>
    public static Fill ParseBlipFill(DocumentFormat.OpenXml.Presentation.BlipFill? blipFill, OpenXmlPart? sourcePart)
    {
        // Same null contract as the other overload: null in, null out.
        if (blipFill is null) return null!;

        var fill = new Fill
        {
            Type = FillType.Picture
        };

        if (blipFill.RotateWithShape is not null && blipFill.RotateWithShape.Value is bool rwsVal)
            fill.RotateWithShape = rwsVal;

        var blip = blipFill.Blip;

        var embedId = ResolveBlipEmbedId(blip);
        if (embedId is not null && sourcePart is not null)
        {
            // The relationship lookup is made against sourcePart, so passing the wrong part would
            // resolve the id against the wrong set of relationships.
            var imagePart = sourcePart.GetPartById(embedId);

            // Always record RelId if we saw it on a:blip
            fill.RelId = embedId;

            if (imagePart is not null)
            {
                fill.ImageReference = new ImageReference { Id = imagePart.Uri.ToString() };
            }
        }

        // Picture effects are handled exactly as in the Drawing overload.
        AppendPictureEffectsIfPresent(blip, fill);

        // <a:srcRect>
        var srcRect = blipFill.GetFirstChild<SourceRectangle>();
        if (srcRect is not null)
        {
            var r = new Bradavel.Coworker.Pptx.FillToRect();
            if (TryParseOpenXmlInt(srcRect.Left, out var l)) r.L = l;
            if (TryParseOpenXmlInt(srcRect.Top, out var t)) r.T = t;
            if (TryParseOpenXmlInt(srcRect.Right, out var rr)) r.R = rr;
            if (TryParseOpenXmlInt(srcRect.Bottom, out var b)) r.B = b;
            fill.SrcRect = r;
        }

        // <a:stretch ? <a:fillRect>
        var stretch = blipFill.GetFirstChild<Stretch>();
        var fillRect = stretch?.FillRectangle;
        if (fillRect is not null)
        {
            var r = new Bradavel.Coworker.Pptx.FillToRect();
            if (TryParseOpenXmlInt(fillRect.Left, out var l)) r.L = l;
            if (TryParseOpenXmlInt(fillRect.Top, out var t)) r.T = t;
            if (TryParseOpenXmlInt(fillRect.Right, out var rr)) r.R = rr;
            if (TryParseOpenXmlInt(fillRect.Bottom, out var b)) r.B = b;
            fill.StretchFillRect = r;
        }

        // <a:tile>
        var tile = blipFill.GetFirstChild<Tile>();
        if (tile is not null)
        {
            fill.Tile = ParseTile(tile);
        }

        return fill;
    }

    /// <summary>
    /// Copies a:tile attributes onto a PictureTile. Each numeric field is set only when its
    /// attribute is present. Offsets are read as long values and scale ratios as int values,
    /// matching the SDK's typed attributes.
    /// </summary>
    private static Bradavel.Coworker.Pptx.PictureTile ParseTile(Tile? tile)
    {
        if (tile is null) return null!;

        var t = new Bradavel.Coworker.Pptx.PictureTile();

        // Offsets are stored as given in EMUs; no conversion to points or pixels is done here.
        if (tile.HorizontalOffset is not null && tile.HorizontalOffset.Value is long h) t.OffsetX = h;
        if (tile.VerticalOffset is not null && tile.VerticalOffset.Value is long v) t.OffsetY = v;

        if (tile.HorizontalRatio is not null && tile.HorizontalRatio.Value is int hr) t.ScaleX = hr;
        if (tile.VerticalRatio is not null && tile.VerticalRatio.Value is int vr) t.ScaleY = vr;

        // Flip and alignment keep the attribute's serialized XML token (for example "xy" or "tl")
        // rather than an enum, so consumers compare strings.
        var flip = tile.Flip?.InnerText;
        if (!string.IsNullOrWhiteSpace(flip)) t.Flip = flip!;

        var align = tile.Alignment?.InnerText;
        if (!string.IsNullOrWhiteSpace(align)) t.Alignment = align!;

        return t;
    }

    /// <summary>
    /// Accepts either a color element itself or a wrapper such as a solid fill that contains one.
    /// Only the first child of each color type is looked at. When several kinds are present,
    /// priority is scheme, then RGB, then system, then preset.
    /// </summary>
    internal static Color ToProtoColor(OpenXmlElement? element)
    {
        if (element is null)
            return null!;

        // Find the actual color payload inside wrappers (Fill* / ColorChoice)
        SchemeColor? scheme = null;
        RgbColorModelHex? rgb = null;
        SystemColor? sys = null;
        PresetColor? preset = null;

        // Common case: wrapper contains the child color
        scheme = (element as SchemeColor) ?? element.GetFirstChild<SchemeColor>();
        rgb = (element as RgbColorModelHex) ?? element.GetFirstChild<RgbColorModelHex>();
        sys = (element as SystemColor) ?? element.GetFirstChild<SystemColor>();
        preset = (element as PresetColor) ?? element.GetFirstChild<PresetColor>();

        // Wrapped theme color -> proto Scheme, not Rgb
        if (scheme is not null)
        {
            // A theme color keeps its scheme name (such as "accent1") rather than being resolved
            // to RGB here. Its tint and shade modifiers are captured by ParseColorTransform.
            return new Color
            {
                Type = ColorType.Scheme,
                Value = scheme.Val?.ToString(),
                Transform = ParseColorTransform(scheme)
            };
        }
        // Value holds the srgbClr hex text, for example "FF0000", with no leading hash.
        if (rgb is not null)
        {
            return new Color
            {
                Type = ColorType.Rgb,
                Value = rgb.Val?.ToString(),
                Transform = ParseColorTransform(rgb)
            };
        }

        // SystemColor keeps both Val and LastColor
        if (sys is not null)
        {
            // LastColor keeps the cached hex value that the file stores alongside the system color
            // name.
            return new Color
            {
                Type = ColorType.System,
                Value = sys.Val?.ToString(),              // e.g. "window", "windowText", etc.
                LastColor = sys.LastColor?.ToString(),    // e.g. "FFFFFF" / "000000"
                Transform = ParseColorTransform(sys)
            };
        }

        // Preset colors reuse the System type with the preset name as Value and no LastColor. A
        // consumer therefore cannot tell a preset from a system color by Type alone.
        if (preset is not null)
        {
            // Preset color names aren’t standard XML colors like FFFFFF.
            // Treated as System here.
            return new Color
            {
                Type = ColorType.System,
                Value = preset.Val?.ToString(),
                Transform = ParseColorTransform(preset)
            };
        }

        // No recognised color payload was found; callers get null, not an empty Color.
        return null!;
    }

    /// <summary>
    /// Convenience entry point that returns only the parsed labels and drops the range produced by
    /// the two-argument overload.
    /// </summary>
    public static Bradavel.Coworker.Pptx.DataLabels ParseDataLabels(DocumentFormat.OpenXml.Drawing.Charts.DataLabels? dLbls)
    {
        if (dLbls is null) return null!;

        // The out value is discarded, so callers that need the range must call the overload
        // directly.
        return ParseDataLabels(dLbls, out DataLabelsRange _);
    }
}
