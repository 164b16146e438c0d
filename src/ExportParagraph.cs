/*
 * Turns a protocol paragraph style into DrawingML paragraph properties. It also adds
 * paragraph-level level and spacing overrides and a closing end-of-paragraph run properties
 * element. ApplyParagraphStyle assigns margins, indent, tab size and spacing as properties. It
 * then appends bullet color, size, typeface, a no-bullet or character bullet, an auto-number
 * element and a tab stop list, in that order. An options object decides whether bullets and
 * auto-numbering are written and how the auto-number type is emitted. ApplySpacingAndLevel fills
 * spacing only where the paragraph's style chose none, so the style's spacing takes precedence.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Bradavel.Coworker.Pptx;


/// <summary>
/// Maps <see cref="DocumentFormat.OpenXml.Drawing.Paragraph"/> paragraph properties: bullets, numbering,
/// tab stops (via <see cref="ApplyParagraphStyle"/>), and spacing / indent / level (via
/// <see cref="ApplySpacingAndLevel"/>).
/// </summary>
internal static class ExportParagraph
{
    /// <summary>
    /// Used when a caller passes null options. Bullets and auto-numbering are both on, and
    /// AutoNumberHandling holds its default member, EnumValue.
    /// </summary>
    private static readonly ParagraphStyleOptions DefaultOptions = new();

    /// <summary>
    /// Writes neither bullets nor auto-numbering.
    /// </summary>
    internal static ParagraphStyleOptions WithoutBullets { get; } = new()
    {
        IncludeBullets = false,
        IncludeAutoNumbering = false
    };

    /// <summary>
    /// Writes bullets but no auto-numbering.
    /// </summary>
    private static readonly ParagraphStyleOptions WithoutAutoNumbering = new()
    {
        IncludeAutoNumbering = false
    };

    /// <summary>
    /// Writes the auto-number <c>type</c> attribute verbatim instead of through
    /// <see cref="TextAutoNumberSchemeValues"/>.
    /// </summary>
    internal static ParagraphStyleOptions RawAutoNumbering { get; } = new()
    {
        AutoNumberHandling = AutoNumberHandling.RawAttribute
    };

    /// <summary>
    /// Controls which parts of a paragraph style <see cref="ApplyParagraphStyle"/> writes.
    /// </summary>
    internal sealed class ParagraphStyleOptions
    {
        /// <summary>
        /// When false, no bullet color, size, typeface, no-bullet or character element is written.
        /// Auto-numbering is governed separately, so an AutoNumberedBullet can still be appended.
        /// </summary>
        public bool IncludeBullets { get; init; } = true;
        /// <summary>
        /// When false, no AutoNumberedBullet is written. A non-empty bullet character is then
        /// emitted even if the style carries auto-number fields.
        /// </summary>
        public bool IncludeAutoNumbering { get; init; } = true;

        /// <summary>
        /// How the auto-number <c>type</c> attribute is emitted. See <see cref="AutoNumberHandling"/>.
        /// </summary>
        public AutoNumberHandling AutoNumberHandling { get; init; }
    }

    /// <summary>
    /// How the auto-number <c>type</c> attribute is written.
    /// </summary>
    internal enum AutoNumberHandling
    {
        /// <summary>
        /// Uses <c>TextAutoNumberSchemeValues</c> when the stored value is a valid member, and writes the
        /// attribute verbatim otherwise.
        /// </summary>
        EnumValue,

        /// <summary>
        /// Carries the persisted <c>type</c> attribute through verbatim via
        /// <see cref="DocumentFormat.OpenXml.OpenXmlElement.SetAttribute"/>.
        /// </summary>
        RawAttribute,
    }

    /// <summary>
    /// Result of <see cref="ApplyParagraphStyle"/>: whether anything was written and whether a bullet
    /// (character, none or auto-number) was defined.
    /// </summary>
    internal readonly struct ParagraphStyleResult
    {
        /// <summary>
        /// True once any property was assigned or any child appended to the paragraph properties.
        /// </summary>
        public bool Wrote { get; }
        /// <summary>
        /// True only when a NoBullet, CharacterBullet or AutoNumberedBullet was appended. Bullet
        /// color, size or typeface alone leave it false.
        /// </summary>
        public bool DefinesBullet { get; }

        public ParagraphStyleResult(bool wrote, bool definesBullet)
        {
            Wrote = wrote;
            DefinesBullet = definesBullet;
        }

        /// <summary>
        /// Returned when either input is null, so nothing is touched.
        /// </summary>
        public static ParagraphStyleResult None => new(false, false);
    }

    /// <summary>
    /// Spacing, margin and indent values are assigned as properties and replace earlier ones.
    /// Bullet, auto-number and tab-stop elements are appended as children in the order the code
    /// visits them.
    /// </summary>
    public static ParagraphStyleResult ApplyParagraphStyle(
        TextParagraphPropertiesType pPr,
        ParagraphStyle style,
        ParagraphStyleOptions? options = null)
    {
        if (pPr == null || style == null)
        {
            return ParagraphStyleResult.None;
        }
        options ??= DefaultOptions;

        bool wrote = false;
        bool emittedMeaningfulBullet = false;

        if (style.HasMarginLeft)
        {
            pPr.LeftMargin = (Int32Value)style.MarginLeft;
            wrote = true;
        }
        if (style.HasMarginRight)
        {
            pPr.RightMargin = (Int32Value)style.MarginRight;
            wrote = true;
        }
        if (style.HasIndent)
        {
            pPr.Indent = (Int32Value)style.Indent;
            wrote = true;
        }
        if (style.HasDefaultTabSize)
        {
            pPr.DefaultTabSize = (Int32Value)style.DefaultTabSize;
            wrote = true;
        }
        // Percent line spacing wins when both percent and points are present; points are used only
        // if percent is absent.
        if (style.HasLineSpacingPercent)
        {
            pPr.LineSpacing = new LineSpacing
            {
                SpacingPercent = new SpacingPercent { Val = (Int32Value)style.LineSpacingPercent }
            };
            wrote = true;
        }
        else if (style.HasLineSpacingPoints)
        {
            pPr.LineSpacing = new LineSpacing
            {
                SpacingPoints = new SpacingPoints { Val = (Int32Value)style.LineSpacingPoints }
            };
            wrote = true;
        }

        // Space before is a oneof. The None case falls through the switch and writes nothing,
        // leaving any existing value in place.
        switch (style.SpaceBeforeChoiceCase)
        {
            case ParagraphStyle.SpaceBeforeChoiceOneofCase.SpaceBeforePercent:
                pPr.SpaceBefore = new SpaceBefore
                {
                    SpacingPercent = new SpacingPercent { Val = (Int32Value)style.SpaceBeforePercent }
                };
                wrote = true;
                break;
            case ParagraphStyle.SpaceBeforeChoiceOneofCase.SpaceBeforePoints:
                pPr.SpaceBefore = new SpaceBefore
                {
                    SpacingPoints = new SpacingPoints { Val = (Int32Value)style.SpaceBeforePoints }
                };
                wrote = true;
                break;
        }

        switch (style.SpaceAfterChoiceCase)
        {
            case ParagraphStyle.SpaceAfterChoiceOneofCase.SpaceAfterPercent:
                pPr.SpaceAfter = new SpaceAfter
                {
                    SpacingPercent = new SpacingPercent { Val = (Int32Value)style.SpaceAfterPercent }
                };
                wrote = true;
                break;
            case ParagraphStyle.SpaceAfterChoiceOneofCase.SpaceAfterPoints:
                pPr.SpaceAfter = new SpaceAfter
                {
                    SpacingPoints = new SpacingPoints { Val = (Int32Value)style.SpaceAfterPoints }
                };
                wrote = true;
                break;
        }

        // Either field counts as a marker. A style with only a start-at value still gets an
        // AutoNumberedBullet, with no type attribute.
        bool hasAutoNumberMarker =
            style.HasAutoNumberType || style.HasAutoNumberStartAt;

        // Bullet formatting (only when the caller wants bullets).
        if (options.IncludeBullets)
        {
            // If FromProtoColor returns null, no buClr is appended and wrote stays unchanged.
            switch (style.BulletColorChoiceCase)
            {
                case ParagraphStyle.BulletColorChoiceOneofCase.BulletColor:
                    // <a:buClr> expects a bare color element.
                    var bulletColorElement = ExportDrawingUtils.FromProtoColor(style.BulletColor);
                    if (bulletColorElement != null)
                    {
                        pPr.Append(new BulletColor(bulletColorElement));
                        wrote = true;
                    }
                    break;
                case ParagraphStyle.BulletColorChoiceOneofCase.BulletColorFollowsText:
                    pPr.Append(new BulletColorText());
                    wrote = true;
                    break;
            }

            switch (style.BulletSizeChoiceCase)
            {
                case ParagraphStyle.BulletSizeChoiceOneofCase.BulletSizePercent:
                    pPr.Append(new BulletSizePercentage { Val = (Int32Value)style.BulletSizePercent });
                    wrote = true;
                    break;
                case ParagraphStyle.BulletSizeChoiceOneofCase.BulletSizePoints:
                    pPr.Append(new BulletSizePoints { Val = (Int32Value)style.BulletSizePoints });
                    wrote = true;
                    break;
                case ParagraphStyle.BulletSizeChoiceOneofCase.BulletSizeFollowsText:
                    pPr.Append(new BulletSizeText());
                    wrote = true;
                    break;
            }

            switch (style.BulletTypefaceChoiceCase)
            {
                case ParagraphStyle.BulletTypefaceChoiceOneofCase.BulletTypeface:
                    pPr.Append(new BulletFont { Typeface = (StringValue)style.BulletTypeface });
                    wrote = true;
                    break;
                case ParagraphStyle.BulletTypefaceChoiceOneofCase.BulletTypefaceFollowsText:
                    pPr.Append(new BulletFontText());
                    wrote = true;
                    break;
            }

            // An empty but present bullet character with no auto-number fields becomes buNone. The
            // marker check ignores the options. So with auto-number fields and
            // IncludeAutoNumbering false, an empty character writes nothing at all.
            if (style.HasBulletCharacter && style.BulletCharacter == string.Empty && !hasAutoNumberMarker)
            {
                // An explicitly empty bullet character without auto-numbering means "no bullet".
                pPr.Append(new NoBullet());
                wrote = true;
                emittedMeaningfulBullet = true;
            }
            else if (!string.IsNullOrEmpty(style.BulletCharacter) &&
                     !(options.IncludeAutoNumbering && hasAutoNumberMarker))
            {
                // Reached only for a non-empty character that auto-numbering will not replace. For
                // example, with character "-" and AutoNumberType set, only the auto-number is
                // written when IncludeAutoNumbering is true; when it is false, buChar "-" is
                // written instead.
                pPr.Append(new CharacterBullet { Char = (StringValue)style.BulletCharacter });
                wrote = true;
                emittedMeaningfulBullet = true;
            }
        }

        // Auto-numbering
        if (options.IncludeAutoNumbering && hasAutoNumberMarker)
        {
            // Built only when auto-numbering is enabled and the style has a type or start-at
            // value.
            AutoNumberedBullet anb = new();
            // StartAt is set only when present, so an absent value leaves the attribute off.
            if (style.HasAutoNumberStartAt)
                anb.StartAt = style.AutoNumberStartAt;
            // A null or empty type leaves the type attribute off entirely.
            if (!string.IsNullOrEmpty(style.AutoNumberType))
            {
                if (options.AutoNumberHandling == AutoNumberHandling.EnumValue)
                {
                    // Recognized scheme values go through the SDK enum; others are written verbatim.
                    var autoNumberSchemeValue = new TextAutoNumberSchemeValues(style.AutoNumberType);
                    // IsValid is true only when the string matches a scheme value known to the SDK
                    // enum. Other strings go through the else branch as an unqualified type
                    // attribute, with the text unchanged.
                    if (((IEnumValue)autoNumberSchemeValue).IsValid)
                        anb.Type = autoNumberSchemeValue;
                    else
                        anb.SetAttribute(new OpenXmlAttribute(
                            "type",
                            null!,
                            style.AutoNumberType));
                }
                else
                {
                    // RawAttribute mode skips the enum check and writes the stored string as is.
                    anb.SetAttribute(new OpenXmlAttribute(
                        "type",
                        null!,
                        style.AutoNumberType));
                }
            }
            // The auto-number element lands after any bullet color, size and typeface children
            // appended above.
            pPr.Append(anb);
            wrote = true;
            emittedMeaningfulBullet = true;
        }

        // TabStopList
        if (style.TabStops.Count > 0)
        {
            // Each protocol tab stop becomes one DrawingML tab element, in the input order. A
            // missing position or alignment leaves that attribute off.
            TabStopList tabStopList = new();
            foreach (Bradavel.Coworker.Pptx.TabStop tab in style.TabStops)
            {
                var tabStop = new DocumentFormat.OpenXml.Drawing.TabStop();
                if (tab.HasPosition)
                {
                    tabStop.Position = tab.Position;
                }
                if (tab.HasAlignment)
                {
                    // Unspecified maps to null, so no alignment attribute is written. An
                    // unrecognized value throws from the mapper and aborts the whole call.
                    TextTabAlignmentValues? alignment = ToDrawingTabStopAlignment(tab.Alignment);
                    if (alignment.HasValue)
                    {
                        tabStop.Alignment = alignment.Value;
                    }
                }
                tabStopList.Append(tabStop);
            }
            pPr.Append(tabStopList);
            wrote = true;
        }

        // The pPr has already been changed in place; the result only reports what happened.
        return new ParagraphStyleResult(wrote, emittedMeaningfulBullet);
    }

    /// <summary>
    /// Maps the protocol <c>TabStopAlignment</c> enum to DrawingML
    /// <c>TextTabAlignmentValues</c>, returning null for unspecified values.
    /// </summary>
    private static TextTabAlignmentValues? ToDrawingTabStopAlignment(TabStopAlignment alignment)
    {
        // Covers the four DrawingML tab alignments plus Unspecified. Any other value throws
        // InvalidOperationException instead of being dropped.
        switch (alignment)
        {
            case TabStopAlignment.Left: return TextTabAlignmentValues.Left;
            case TabStopAlignment.Center: return TextTabAlignmentValues.Center;
            case TabStopAlignment.Right: return TextTabAlignmentValues.Right;
            case TabStopAlignment.Decimal: return TextTabAlignmentValues.Decimal;
            case TabStopAlignment.Unspecified: return null;
            default:
                throw new InvalidOperationException(
                    $"Tab-stop alignment '{alignment}' is not valid in DrawingML.");
        }
    }

    /// <summary>
    /// Applies spacing and indent-level overrides from a protocol <see cref="Bradavel.Coworker.Pptx.Paragraph"/>.
    /// </summary>
    public static bool ApplySpacingAndLevel(ParagraphProperties pPr, Bradavel.Coworker.Pptx.Paragraph para)
    {
        // Level is written whenever present. The paragraph-level space values are written as
        // points and only fill gaps the style left.
        bool wrote = false;
        if (para.HasLevel)
        {
            pPr.Level = (Int32Value)para.Level;
            wrote = true;
        }
        if (para.HasSpaceBefore)
        {
            // For example, a paragraph SpaceBefore of 600 with a style SpaceBeforePercent choice
            // writes nothing here, so the style's value stands. With no style, or a style whose
            // choice is None, spcPts 600 is written.
            if (para.ParagraphStyle == null ||
                para.ParagraphStyle.SpaceBeforeChoiceCase ==
                    ParagraphStyle.SpaceBeforeChoiceOneofCase.None)
            {
                pPr.SpaceBefore = new SpaceBefore
                {
                    SpacingPoints = new SpacingPoints { Val = (Int32Value)para.SpaceBefore }
                };
                wrote = true;
            }
        }
        if (para.HasSpaceAfter)
        {
            // Same rule as space before: a style space-after choice, whether percent or points,
            // suppresses the paragraph's own value.
            if (para.ParagraphStyle == null ||
                para.ParagraphStyle.SpaceAfterChoiceCase ==
                    ParagraphStyle.SpaceAfterChoiceOneofCase.None)
            {
                pPr.SpaceAfter = new SpaceAfter
                {
                    SpacingPoints = new SpacingPoints { Val = (Int32Value)para.SpaceAfter }
                };
                wrote = true;
            }
        }
        // False when nothing was present or every spacing override was suppressed by the style.
        return wrote;
    }

    /// <summary>
    /// Appends the optional trailing <c>EndParagraphRunProperties</c> for a paragraph with a text style.
    /// </summary>
    public static void AppendEndParagraphTextStyle(
        DocumentFormat.OpenXml.Packaging.OpenXmlPart part,
        DocumentFormat.OpenXml.Drawing.Paragraph para,
        TextStyle? textStyle,
        IList<Bradavel.Coworker.Pptx.Image>? images,
        ExportImagesPptx.ImageExportContext imageExport)
    {
        // Without a text style, no endParaRPr is appended at all.
        if (textStyle == null)
        {
            return;
        }
        var endParaRPr = new EndParagraphRunProperties();
        // The text style is applied first, then any picture fill from the style's fill. The
        // element is then appended as the paragraph's last child at the time of the call.
        ExportDrawingUtils.ApplyTextStyleToEndParagraphRunProperties(textStyle, endParaRPr);
        ExportDrawingUtils.ApplyPictureFillToTextProperties(part, textStyle.Fill, images, imageExport, endParaRPr);
        para.Append(endParaRPr);
    }
}
