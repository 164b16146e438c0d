/*
 * Translates the program's own presentation model (the P types) into DrawingML elements and enum
 * values from the Open XML SDK for PowerPoint export. Text-style entry points write body-level
 * settings onto a bodyPr element and character-level settings onto run-property elements. Fill,
 * color, 3D scene, 3D shape and reflection builders return new SDK elements, or null when the
 * source yields nothing to write. Small mapping helpers turn model enums and strings into SDK
 * values, and a null result means "leave the attribute unset". The class is static with no fields,
 * so nothing is shared between calls, though the caller's element is changed in place and some
 * helpers hand work to ExportShapesPptx, ExportShapeEffect and ExportImagesPptx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using Drawing = DocumentFormat.OpenXml.Drawing;
using P = Bradavel.Coworker.Pptx;

internal static class ExportDrawingUtils
{
    public static void ApplyTextStyleToBodyProperties(
        P.TextStyle textStyle,
        Drawing.BodyProperties bodyProperties)
    {
        // A missing style or missing target leaves the caller's bodyPr untouched, with no error.
        if (textStyle == null || bodyProperties == null)
        {
            return;
        }

        // Each optional attribute is written only when its presence flag is set, so attributes the
        // style leaves unset keep whatever value the element already had. MapTextAnchor throws for
        // an unrecognized anchor value, and that exception ends this whole method partway through.
        if (textStyle.HasAnchor)
        {
            var anchor = MapTextAnchor(textStyle.Anchor);
            if (anchor != null)
            {
                bodyProperties.Anchor = anchor.Value;
            }
        }

        if (textStyle.HasVertical)
        {
            var vertical = MapTextVertical(textStyle.Vertical);
            if (vertical != null)
            {
                bodyProperties.Vertical = vertical.Value;
            }
        }

        // Worked example: a rotation of 90 degrees becomes 90 * 60000 = 5,400,000 in the rot
        // attribute.
        if (textStyle.HasRotation)
        {
            // Rotation in degrees -> 60000ths of a degree.
            bodyProperties.Rotation = (Int32Value)(textStyle.Rotation * 60000);
        }

        // The flag value is copied into spcFirstLastPara as it is; true and false are both written
        // once the presence flag is set.
        if (textStyle.HasUseParagraphSpacing)
        {
            bodyProperties.UseParagraphSpacing = (BooleanValue)textStyle.UseParagraphSpacing;
        }

        // The four insets and the column spacing are copied without any unit conversion, so the
        // model must already hold them in the units the schema expects.
        if (textStyle.HasLeftInset)
        {
            bodyProperties.LeftInset = (Int32Value)textStyle.LeftInset;
        }

        if (textStyle.HasRightInset)
        {
            bodyProperties.RightInset = (Int32Value)textStyle.RightInset;
        }

        if (textStyle.HasTopInset)
        {
            bodyProperties.TopInset = (Int32Value)textStyle.TopInset;
        }

        if (textStyle.HasBottomInset)
        {
            bodyProperties.BottomInset = (Int32Value)textStyle.BottomInset;
        }

        // Column count is passed through with no range check; whatever integer the style holds is
        // written into numCol.
        if (textStyle.HasColumnCount)
        {
            bodyProperties.ColumnCount = (Int32Value)textStyle.ColumnCount;
        }

        if (textStyle.HasColumnSpacing)
        {
            bodyProperties.ColumnSpacing = (Int32Value)textStyle.ColumnSpacing;
        }

        if (textStyle.HasRightToLeftColumns)
        {
            bodyProperties.RightToLeftColumns = (BooleanValue)textStyle.RightToLeftColumns;
        }

        if (textStyle.HasAnchorCenter)
        {
            bodyProperties.AnchorCenter = (BooleanValue)textStyle.AnchorCenter;
        }

        // MapTextWrap returns null for Unspecified, and in that case the existing wrap attribute
        // is kept.
        if (textStyle.HasWrap)
        {
            var wrap = MapTextWrap(textStyle.Wrap);
            if (wrap != null)
            {
                bodyProperties.Wrap = wrap.Value;
            }
        }

        // Autofit is a oneof in the model, so exactly one kind is set at a time. When no kind is
        // chosen the existing autofit child of bodyPr is kept untouched.
        if (textStyle.AutoFit != null && textStyle.AutoFit.KindCase != P.TextAutoFit.KindOneofCase.None)
        {
            // The three autofit elements are alternatives to one another, so every existing one is
            // removed before the new one is added; otherwise bodyPr could end up holding two
            // autofit children. The new element is added at the end of bodyPr's children.
            bodyProperties.RemoveAllChildren<NoAutoFit>();
            bodyProperties.RemoveAllChildren<NormalAutoFit>();
            bodyProperties.RemoveAllChildren<ShapeAutoFit>();

            switch (textStyle.AutoFit.KindCase)
            {
                case P.TextAutoFit.KindOneofCase.NoAutofit:
                    bodyProperties.Append(new NoAutoFit());
                    break;
                case P.TextAutoFit.KindOneofCase.ShapeAutoFit:
                    bodyProperties.Append(new ShapeAutoFit());
                    break;
                case P.TextAutoFit.KindOneofCase.NormalAutoFit:
                    // The NormalAutoFit message can be null even when this case is selected; the
                    // null-conditional checks below then write a bare normAutofit with no scale
                    // attributes.
                    var normal = textStyle.AutoFit.NormalAutoFit;
                    var normalAutoFit = new NormalAutoFit();

                    // FontScale and LineSpaceReduction are written unchanged, so they must already
                    // be in the schema's own units.
                    if (normal?.HasFontScale == true)
                    {
                        normalAutoFit.FontScale = (Int32Value)normal.FontScale;
                    }

                    if (normal?.HasLineSpaceReduction == true)
                    {
                        normalAutoFit.LineSpaceReduction = (Int32Value)normal.LineSpaceReduction;
                    }

                    bodyProperties.Append(normalAutoFit);
                    break;
            }
        }
    }

    /// <summary>
    /// The three public wrappers exist because rPr, defRPr and endParaRPr share the
    /// TextCharacterPropertiesType base class, so one routine fills all three.
    /// </summary>
    public static void ApplyTextStyleToRunProperties(
        P.TextStyle textStyle,
        Drawing.RunProperties runProperties)
    {
        ApplyTextStyleToCharacterProperties(textStyle, runProperties);
    }

    public static void ApplyTextStyleToDefaultRunProperties(
        P.TextStyle textStyle,
        Drawing.DefaultRunProperties runProperties)
    {
        ApplyTextStyleToCharacterProperties(textStyle, runProperties);
    }

    public static void ApplyTextStyleToEndParagraphRunProperties(
        P.TextStyle textStyle,
        Drawing.EndParagraphRunProperties runProperties)
    {
        ApplyTextStyleToCharacterProperties(textStyle, runProperties);
    }

    /// <summary>
    /// Attributes are set only when their presence flag is set, while child elements (outline,
    /// fill, effects, highlight, fonts) are appended without removing existing ones. The appends
    /// follow the schema order ln, fill, effectLst, highlight, latin, ea, cs, so reordering these
    /// blocks would write children out of order.
    /// </summary>
    private static void ApplyTextStyleToCharacterProperties(
        P.TextStyle textStyle,
        Drawing.TextCharacterPropertiesType properties)
    {
        if (textStyle == null)
        {
            return;
        }

        // Bold and italic are written only when explicitly present, so an inherited value stays in
        // force when the style leaves them unset.
        if (textStyle.HasBold)
        {
            properties.Bold = (BooleanValue)textStyle.Bold;
        }

        if (textStyle.HasItalic)
        {
            properties.Italic = (BooleanValue)textStyle.Italic;
        }

        // MapUnderline runs even without a presence flag; a null or blank underline string gives
        // null and leaves the attribute unset.
        var underline = MapUnderline(textStyle.Underline);
        if (underline != null)
        {
            properties.Underline = underline.Value;
        }

        // Font size is copied unchanged, so the model must hold it in the schema's unit for sz.
        if (textStyle.HasFontSize)
        {
            properties.FontSize = (Int32Value)textStyle.FontSize;
        }

        // The model's minimum kerning size goes into the kern attribute with no conversion.
        if (textStyle.HasKerningMinimumFontSize)
        {
            properties.Kerning = (Int32Value)textStyle.KerningMinimumFontSize;
        }

        // ln is appended first because the schema places it before any fill in character
        // properties.
        if (textStyle.Outline != null)
        {
            // For text: don't synthesize NoFill for outline
            var outline = ExportShapesPptx.BuildOutlineFromProtoLine(textStyle.Outline, false);
            if (outline != null)
            {
                properties.Append(outline);
            }
        }

        // FromProtoFill returns null for picture fills, so nothing is appended here for them;
        // picture fills on text go through ApplyPictureFillToTextProperties. An Unspecified fill
        // type yields an explicit noFill element.
        if (textStyle.Fill != null)
        {
            var fill = FromProtoFill(textStyle.Fill);
            if (fill != null)
            {
                properties.Append(fill);
            }
        }

        // Only a single outer shadow is emitted, wrapped in its own effectLst; any other effects
        // in the model are not written here.
        if (textStyle.Shadow != null)
        {
            // outerShdw must come after fill in EG_EffectProperties
            properties.Append(new Drawing.EffectList(
                ExportShapeEffect.CreateOuterShadow(textStyle.Shadow, false)));
        }

        // A highlight whose color cannot be converted (unknown type, unmatched scheme name) is
        // skipped rather than written empty.
        if (textStyle.Highlight != null)
        {
            var highlightColor = FromProtoColor(textStyle.Highlight);
            if (highlightColor != null)
            {
                properties.Append(new Drawing.Highlight(highlightColor));
            }
        }

        // Character spacing and baseline are copied unchanged into spc and baseline.
        if (textStyle.HasCharacterSpacing)
        {
            properties.Spacing = (Int32Value)textStyle.CharacterSpacing;
        }

        if (textStyle.HasBaseline)
        {
            properties.Baseline = (Int32Value)textStyle.Baseline;
        }

        // MapTextCapitalization returns null for values outside None, Small and All, which leaves
        // cap unset.
        if (textStyle.HasCapitalization)
        {
            var capitalization = MapTextCapitalization(textStyle.Capitalization);
            if (capitalization != null)
            {
                properties.Capital = capitalization.Value;
            }
        }

        // An empty typeface counts as absent, but a family value alone is enough to emit a latin
        // element that has only a pitchFamily.
        var hasTypeface = !string.IsNullOrEmpty(textStyle.Typeface);
        var hasFamily = textStyle.HasFamily;

        if (hasTypeface || hasFamily)
        {
            var latin = new Drawing.LatinFont();
            if (hasTypeface)
            {
                latin.Typeface = textStyle.Typeface;
            }

            if (hasFamily)
            {
                // The family number is narrowed to sbyte, so only values from -128 to 127 keep
                // their number.
                latin.PitchFamily = new SByteValue((sbyte)textStyle.Family);
            }

            properties.Append(latin);

            // The same typeface is repeated as the East Asian and complex-script font so that text
            // in those scripts uses it too. These two elements are added only when a typeface name
            // exists, and they carry no pitch family.
            if (hasTypeface)
            {
                properties.Append(new Drawing.EastAsianFont { Typeface = textStyle.Typeface });
                properties.Append(new Drawing.ComplexScriptFont { Typeface = textStyle.Typeface });
            }
        }
    }

    /// <summary>
    /// Maps the capitalization enum to cap values; any value outside the three listed returns null
    /// so the caller writes nothing.
    /// </summary>
    internal static Drawing.TextCapsValues? MapTextCapitalization(P.TextCapitalization capitalization)
    {
        return capitalization switch
        {
            P.TextCapitalization.None => Drawing.TextCapsValues.None,
            P.TextCapitalization.Small => Drawing.TextCapsValues.Small,
            P.TextCapitalization.All => Drawing.TextCapsValues.All,
            _ => null,
        };
    }

    /// <summary>
    /// Accepts loose underline spellings. Dashes and underscores are removed and the text is
    /// lowercased, then it is matched against short and long aliases. Anything else is parsed as an
    /// exact schema token, and if that fails the result is a single underline. Null or
    /// whitespace-only input returns null, meaning no underline attribute.
    /// </summary>
    internal static Drawing.TextUnderlineValues? MapUnderline(string underline)
    {
        if (string.IsNullOrWhiteSpace(underline))
        {
            return null;
        }

        // Remove dashes and underscores and lowercase for comparison
        var normalized = new string(underline.Trim()
            .Where(ch => ch != '-' && ch != '_')
            .ToArray()).ToLowerInvariant();

        switch (normalized)
        {
            case "none":
                return Drawing.TextUnderlineValues.None;
            case "sng":
            case "single":
                return Drawing.TextUnderlineValues.Single;
            case "dbl":
            case "double":
                return Drawing.TextUnderlineValues.Double;
            case "heavy":
                return Drawing.TextUnderlineValues.Heavy;
            case "dotted":
                return Drawing.TextUnderlineValues.Dotted;
            case "heavydotted":
                return Drawing.TextUnderlineValues.HeavyDotted;
            case "dash":
                return Drawing.TextUnderlineValues.Dash;
            case "dashheavy":
                return Drawing.TextUnderlineValues.DashHeavy;
            case "dashlong":
                return Drawing.TextUnderlineValues.DashLong;
            case "dashlongheavy":
                return Drawing.TextUnderlineValues.DashLongHeavy;
            case "dotdash":
                return Drawing.TextUnderlineValues.DotDash;
            case "dotdashheavy":
                return Drawing.TextUnderlineValues.DotDashHeavy;
            case "dotdotdash":
                return Drawing.TextUnderlineValues.DotDotDash;
            case "dotdotdashheavy":
                return Drawing.TextUnderlineValues.DotDotDashHeavy;
            case "wavy":
                return Drawing.TextUnderlineValues.Wavy;
            case "wavyheavy":
                return Drawing.TextUnderlineValues.WavyHeavy;
            case "wavydouble":
                return Drawing.TextUnderlineValues.WavyDouble;
            case "words":
                return Drawing.TextUnderlineValues.Words;
        }

        // Reached only when no alias matched. The trimmed original text is tried as a schema
        // token; for example "dottedHeavy" normalizes to "dottedheavy", which is not in the list
        // above, but it parses here. Text that is neither an alias nor a token, such as "bold",
        // comes back as Single instead of null.
        try
        {
            return new EnumValue<Drawing.TextUnderlineValues> { InnerText = underline.Trim() }.Value;
        }
        catch (Exception)
        {
            return Drawing.TextUnderlineValues.Single;
        }
    }

    /// <summary>
    /// One-to-one mapping from the model's preset geometry enum to prstGeom values, grouped by
    /// family. Any value not listed, including any value added to the enum later, falls through to
    /// a plain rectangle instead of failing.
    /// </summary>
    public static Drawing.ShapeTypeValues MapProtoGeometry(P.ShapeGeometry geom)
    {
        switch (geom)
        {
            // Lines
            case P.ShapeGeometry.Line: return Drawing.ShapeTypeValues.Line;
            case P.ShapeGeometry.LineInv: return Drawing.ShapeTypeValues.LineInverse;

            // Rectangles
            case P.ShapeGeometry.Rect: return Drawing.ShapeTypeValues.Rectangle;
            case P.ShapeGeometry.RoundRect: return Drawing.ShapeTypeValues.RoundRectangle;
            case P.ShapeGeometry.Round1Rect: return Drawing.ShapeTypeValues.Round1Rectangle;
            case P.ShapeGeometry.Round2SameRect: return Drawing.ShapeTypeValues.Round2SameRectangle;
            case P.ShapeGeometry.Round2DiagRect: return Drawing.ShapeTypeValues.Round2DiagonalRectangle;
            case P.ShapeGeometry.SnipRoundRect: return Drawing.ShapeTypeValues.SnipRoundRectangle;
            case P.ShapeGeometry.Snip1Rect: return Drawing.ShapeTypeValues.Snip1Rectangle;
            case P.ShapeGeometry.Snip2SameRect: return Drawing.ShapeTypeValues.Snip2SameRectangle;
            case P.ShapeGeometry.Snip2DiagRect: return Drawing.ShapeTypeValues.Snip2DiagonalRectangle;

            // Triangles
            case P.ShapeGeometry.RtTriangle: return Drawing.ShapeTypeValues.RightTriangle;
            case P.ShapeGeometry.Triangle: return Drawing.ShapeTypeValues.Triangle;
            case P.ShapeGeometry.Diamond: return Drawing.ShapeTypeValues.Diamond;
            case P.ShapeGeometry.Parallelogram: return Drawing.ShapeTypeValues.Parallelogram;
            case P.ShapeGeometry.Trapezoid: return Drawing.ShapeTypeValues.Trapezoid;
            case P.ShapeGeometry.NonIsoscelesTrapezoid: return Drawing.ShapeTypeValues.NonIsoscelesTrapezoid;

            // Polygons
            case P.ShapeGeometry.Pentagon: return Drawing.ShapeTypeValues.Pentagon;
            case P.ShapeGeometry.Hexagon: return Drawing.ShapeTypeValues.Hexagon;
            case P.ShapeGeometry.Heptagon: return Drawing.ShapeTypeValues.Heptagon;
            case P.ShapeGeometry.Octagon: return Drawing.ShapeTypeValues.Octagon;
            case P.ShapeGeometry.Decagon: return Drawing.ShapeTypeValues.Decagon;
            case P.ShapeGeometry.Dodecagon: return Drawing.ShapeTypeValues.Dodecagon;

            // Stars
            case P.ShapeGeometry.Star4: return Drawing.ShapeTypeValues.Star4;
            case P.ShapeGeometry.Star5: return Drawing.ShapeTypeValues.Star5;
            case P.ShapeGeometry.Star6: return Drawing.ShapeTypeValues.Star6;
            case P.ShapeGeometry.Star7: return Drawing.ShapeTypeValues.Star7;
            case P.ShapeGeometry.Star8: return Drawing.ShapeTypeValues.Star8;
            case P.ShapeGeometry.Star10: return Drawing.ShapeTypeValues.Star10;
            case P.ShapeGeometry.Star12: return Drawing.ShapeTypeValues.Star12;
            case P.ShapeGeometry.Star16: return Drawing.ShapeTypeValues.Star16;
            case P.ShapeGeometry.Star24: return Drawing.ShapeTypeValues.Star24;
            case P.ShapeGeometry.Star32: return Drawing.ShapeTypeValues.Star32;

            // Ellipses & Rounded Shapes
            case P.ShapeGeometry.Plaque: return Drawing.ShapeTypeValues.Plaque;
            case P.ShapeGeometry.Ellipse: return Drawing.ShapeTypeValues.Ellipse;
            case P.ShapeGeometry.Teardrop: return Drawing.ShapeTypeValues.Teardrop;
            case P.ShapeGeometry.HomePlate: return Drawing.ShapeTypeValues.HomePlate;
            case P.ShapeGeometry.Chevron: return Drawing.ShapeTypeValues.Chevron;
            case P.ShapeGeometry.PieWedge: return Drawing.ShapeTypeValues.PieWedge;
            case P.ShapeGeometry.Pie: return Drawing.ShapeTypeValues.Pie;
            case P.ShapeGeometry.BlockArc: return Drawing.ShapeTypeValues.BlockArc;
            case P.ShapeGeometry.Donut: return Drawing.ShapeTypeValues.Donut;
            case P.ShapeGeometry.NoSmoking: return Drawing.ShapeTypeValues.NoSmoking;

            // Arrows
            case P.ShapeGeometry.RightArrow: return Drawing.ShapeTypeValues.RightArrow;
            case P.ShapeGeometry.LeftArrow: return Drawing.ShapeTypeValues.LeftArrow;
            case P.ShapeGeometry.UpArrow: return Drawing.ShapeTypeValues.UpArrow;
            case P.ShapeGeometry.DownArrow: return Drawing.ShapeTypeValues.DownArrow;
            case P.ShapeGeometry.StripedRightArrow: return Drawing.ShapeTypeValues.StripedRightArrow;
            case P.ShapeGeometry.NotchedRightArrow: return Drawing.ShapeTypeValues.NotchedRightArrow;
            case P.ShapeGeometry.BentUpArrow: return Drawing.ShapeTypeValues.BentUpArrow;
            case P.ShapeGeometry.LeftRightArrow: return Drawing.ShapeTypeValues.LeftRightArrow;
            case P.ShapeGeometry.UpDownArrow: return Drawing.ShapeTypeValues.UpDownArrow;
            case P.ShapeGeometry.LeftUpArrow: return Drawing.ShapeTypeValues.LeftUpArrow;
            case P.ShapeGeometry.LeftRightUpArrow: return Drawing.ShapeTypeValues.LeftRightUpArrow;
            case P.ShapeGeometry.QuadArrow: return Drawing.ShapeTypeValues.QuadArrow;
            case P.ShapeGeometry.LeftArrowCallout: return Drawing.ShapeTypeValues.LeftArrowCallout;
            case P.ShapeGeometry.RightArrowCallout: return Drawing.ShapeTypeValues.RightArrowCallout;
            case P.ShapeGeometry.UpArrowCallout: return Drawing.ShapeTypeValues.UpArrowCallout;
            case P.ShapeGeometry.DownArrowCallout: return Drawing.ShapeTypeValues.DownArrowCallout;
            case P.ShapeGeometry.LeftRightArrowCallout: return Drawing.ShapeTypeValues.LeftRightArrowCallout;
            case P.ShapeGeometry.UpDownArrowCallout: return Drawing.ShapeTypeValues.UpDownArrowCallout;
            case P.ShapeGeometry.QuadArrowCallout: return Drawing.ShapeTypeValues.QuadArrowCallout;
            case P.ShapeGeometry.BentArrow: return Drawing.ShapeTypeValues.BentArrow;
            case P.ShapeGeometry.UturnArrow: return Drawing.ShapeTypeValues.UTurnArrow;
            case P.ShapeGeometry.CircularArrow: return Drawing.ShapeTypeValues.CircularArrow;
            case P.ShapeGeometry.LeftCircularArrow: return Drawing.ShapeTypeValues.LeftCircularArrow;
            case P.ShapeGeometry.LeftRightCircularArrow: return Drawing.ShapeTypeValues.LeftRightCircularArrow;
            case P.ShapeGeometry.CurvedRightArrow: return Drawing.ShapeTypeValues.CurvedRightArrow;
            case P.ShapeGeometry.CurvedLeftArrow: return Drawing.ShapeTypeValues.CurvedLeftArrow;
            case P.ShapeGeometry.CurvedUpArrow: return Drawing.ShapeTypeValues.CurvedUpArrow;
            case P.ShapeGeometry.CurvedDownArrow: return Drawing.ShapeTypeValues.CurvedDownArrow;
            case P.ShapeGeometry.SwooshArrow: return Drawing.ShapeTypeValues.SwooshArrow;

            // Decorative
            case P.ShapeGeometry.Cube: return Drawing.ShapeTypeValues.Cube;
            case P.ShapeGeometry.Can: return Drawing.ShapeTypeValues.Can;
            case P.ShapeGeometry.Gear6: return Drawing.ShapeTypeValues.Gear6;
            case P.ShapeGeometry.Gear9: return Drawing.ShapeTypeValues.Gear9;
            case P.ShapeGeometry.Funnel: return Drawing.ShapeTypeValues.Funnel;
            case P.ShapeGeometry.LightningBolt: return Drawing.ShapeTypeValues.LightningBolt;
            case P.ShapeGeometry.Heart: return Drawing.ShapeTypeValues.Heart;
            case P.ShapeGeometry.Sun: return Drawing.ShapeTypeValues.Sun;
            case P.ShapeGeometry.Moon: return Drawing.ShapeTypeValues.Moon;
            case P.ShapeGeometry.SmileyFace: return Drawing.ShapeTypeValues.SmileyFace;
            case P.ShapeGeometry.IrregularSeal1: return Drawing.ShapeTypeValues.IrregularSeal1;
            case P.ShapeGeometry.IrregularSeal2: return Drawing.ShapeTypeValues.IrregularSeal2;
            case P.ShapeGeometry.FoldedCorner: return Drawing.ShapeTypeValues.FoldedCorner;
            case P.ShapeGeometry.Bevel: return Drawing.ShapeTypeValues.Bevel;
            case P.ShapeGeometry.Frame: return Drawing.ShapeTypeValues.Frame;
            case P.ShapeGeometry.HalfFrame: return Drawing.ShapeTypeValues.HalfFrame;
            case P.ShapeGeometry.Corner: return Drawing.ShapeTypeValues.Corner;
            case P.ShapeGeometry.CornerTabs: return Drawing.ShapeTypeValues.CornerTabs;
            case P.ShapeGeometry.SquareTabs: return Drawing.ShapeTypeValues.SquareTabs;
            case P.ShapeGeometry.PlaqueTabs: return Drawing.ShapeTypeValues.PlaqueTabs;
            case P.ShapeGeometry.DiagStripe: return Drawing.ShapeTypeValues.DiagonalStripe;
            case P.ShapeGeometry.Chord: return Drawing.ShapeTypeValues.Chord;
            case P.ShapeGeometry.Arc: return Drawing.ShapeTypeValues.Arc;

            // Brackets & Braces
            case P.ShapeGeometry.LeftBracket: return Drawing.ShapeTypeValues.LeftBracket;
            case P.ShapeGeometry.RightBracket: return Drawing.ShapeTypeValues.RightBracket;
            case P.ShapeGeometry.LeftBrace: return Drawing.ShapeTypeValues.LeftBrace;
            case P.ShapeGeometry.RightBrace: return Drawing.ShapeTypeValues.RightBrace;
            case P.ShapeGeometry.BracketPair: return Drawing.ShapeTypeValues.BracketPair;
            case P.ShapeGeometry.BracePair: return Drawing.ShapeTypeValues.BracePair;

            // Connectors
            case P.ShapeGeometry.StraightConnector1: return Drawing.ShapeTypeValues.StraightConnector1;
            case P.ShapeGeometry.BentConnector2: return Drawing.ShapeTypeValues.BentConnector2;
            case P.ShapeGeometry.BentConnector3: return Drawing.ShapeTypeValues.BentConnector3;
            case P.ShapeGeometry.BentConnector4: return Drawing.ShapeTypeValues.BentConnector4;
            case P.ShapeGeometry.BentConnector5: return Drawing.ShapeTypeValues.BentConnector5;
            case P.ShapeGeometry.CurvedConnector2: return Drawing.ShapeTypeValues.CurvedConnector2;
            case P.ShapeGeometry.CurvedConnector3: return Drawing.ShapeTypeValues.CurvedConnector3;
            case P.ShapeGeometry.CurvedConnector4: return Drawing.ShapeTypeValues.CurvedConnector4;
            case P.ShapeGeometry.CurvedConnector5: return Drawing.ShapeTypeValues.CurvedConnector5;

            // Callouts
            case P.ShapeGeometry.Callout1: return Drawing.ShapeTypeValues.Callout1;
            case P.ShapeGeometry.Callout2: return Drawing.ShapeTypeValues.Callout2;
            case P.ShapeGeometry.Callout3: return Drawing.ShapeTypeValues.Callout3;
            case P.ShapeGeometry.AccentCallout1: return Drawing.ShapeTypeValues.AccentCallout1;
            case P.ShapeGeometry.AccentCallout2: return Drawing.ShapeTypeValues.AccentCallout2;
            case P.ShapeGeometry.AccentCallout3: return Drawing.ShapeTypeValues.AccentCallout3;
            case P.ShapeGeometry.BorderCallout1: return Drawing.ShapeTypeValues.BorderCallout1;
            case P.ShapeGeometry.BorderCallout2: return Drawing.ShapeTypeValues.BorderCallout2;
            case P.ShapeGeometry.BorderCallout3: return Drawing.ShapeTypeValues.BorderCallout3;
            case P.ShapeGeometry.AccentBorderCallout1: return Drawing.ShapeTypeValues.AccentBorderCallout1;
            case P.ShapeGeometry.AccentBorderCallout2: return Drawing.ShapeTypeValues.AccentBorderCallout2;
            case P.ShapeGeometry.AccentBorderCallout3: return Drawing.ShapeTypeValues.AccentBorderCallout3;
            case P.ShapeGeometry.WedgeRectCallout: return Drawing.ShapeTypeValues.WedgeRectangleCallout;
            case P.ShapeGeometry.WedgeRoundRectCallout: return Drawing.ShapeTypeValues.WedgeRoundRectangleCallout;
            case P.ShapeGeometry.WedgeEllipseCallout: return Drawing.ShapeTypeValues.WedgeEllipseCallout;
            case P.ShapeGeometry.CloudCallout: return Drawing.ShapeTypeValues.CloudCallout;

            // Banners & Ribbons
            case P.ShapeGeometry.Cloud: return Drawing.ShapeTypeValues.Cloud;
            case P.ShapeGeometry.Ribbon: return Drawing.ShapeTypeValues.Ribbon;
            case P.ShapeGeometry.Ribbon2: return Drawing.ShapeTypeValues.Ribbon2;
            case P.ShapeGeometry.EllipseRibbon: return Drawing.ShapeTypeValues.EllipseRibbon;
            case P.ShapeGeometry.EllipseRibbon2: return Drawing.ShapeTypeValues.EllipseRibbon2;
            case P.ShapeGeometry.LeftRightRibbon: return Drawing.ShapeTypeValues.LeftRightRibbon;
            case P.ShapeGeometry.VerticalScroll: return Drawing.ShapeTypeValues.VerticalScroll;
            case P.ShapeGeometry.HorizontalScroll: return Drawing.ShapeTypeValues.HorizontalScroll;
            case P.ShapeGeometry.Wave: return Drawing.ShapeTypeValues.Wave;
            case P.ShapeGeometry.DoubleWave: return Drawing.ShapeTypeValues.DoubleWave;

            // Math Shapes
            case P.ShapeGeometry.MathPlus: return Drawing.ShapeTypeValues.MathPlus;
            case P.ShapeGeometry.MathMinus: return Drawing.ShapeTypeValues.MathMinus;
            case P.ShapeGeometry.MathMultiply: return Drawing.ShapeTypeValues.MathMultiply;
            case P.ShapeGeometry.MathDivide: return Drawing.ShapeTypeValues.MathDivide;
            case P.ShapeGeometry.MathEqual: return Drawing.ShapeTypeValues.MathEqual;
            case P.ShapeGeometry.MathNotEqual: return Drawing.ShapeTypeValues.MathNotEqual;
            case P.ShapeGeometry.Plus: return Drawing.ShapeTypeValues.Plus;

            // Flow Chart
            case P.ShapeGeometry.FlowChartProcess: return Drawing.ShapeTypeValues.FlowChartProcess;
            case P.ShapeGeometry.FlowChartDecision: return Drawing.ShapeTypeValues.FlowChartDecision;
            case P.ShapeGeometry.FlowChartInputOutput: return Drawing.ShapeTypeValues.FlowChartInputOutput;
            case P.ShapeGeometry.FlowChartPredefinedProcess: return Drawing.ShapeTypeValues.FlowChartPredefinedProcess;
            case P.ShapeGeometry.FlowChartInternalStorage: return Drawing.ShapeTypeValues.FlowChartInternalStorage;
            case P.ShapeGeometry.FlowChartDocument: return Drawing.ShapeTypeValues.FlowChartDocument;
            case P.ShapeGeometry.FlowChartMultidocument: return Drawing.ShapeTypeValues.FlowChartMultidocument;
            case P.ShapeGeometry.FlowChartTerminator: return Drawing.ShapeTypeValues.FlowChartTerminator;
            case P.ShapeGeometry.FlowChartPreparation: return Drawing.ShapeTypeValues.FlowChartPreparation;
            case P.ShapeGeometry.FlowChartManualInput: return Drawing.ShapeTypeValues.FlowChartManualInput;
            case P.ShapeGeometry.FlowChartManualOperation: return Drawing.ShapeTypeValues.FlowChartManualOperation;
            case P.ShapeGeometry.FlowChartConnector: return Drawing.ShapeTypeValues.FlowChartConnector;
            case P.ShapeGeometry.FlowChartPunchedCard: return Drawing.ShapeTypeValues.FlowChartPunchedCard;
            case P.ShapeGeometry.FlowChartPunchedTape: return Drawing.ShapeTypeValues.FlowChartPunchedTape;
            case P.ShapeGeometry.FlowChartSummingJunction: return Drawing.ShapeTypeValues.FlowChartSummingJunction;
            case P.ShapeGeometry.FlowChartOr: return Drawing.ShapeTypeValues.FlowChartOr;
            case P.ShapeGeometry.FlowChartCollate: return Drawing.ShapeTypeValues.FlowChartCollate;
            case P.ShapeGeometry.FlowChartSort: return Drawing.ShapeTypeValues.FlowChartSort;
            case P.ShapeGeometry.FlowChartExtract: return Drawing.ShapeTypeValues.FlowChartExtract;
            case P.ShapeGeometry.FlowChartMerge: return Drawing.ShapeTypeValues.FlowChartMerge;
            case P.ShapeGeometry.FlowChartOfflineStorage: return Drawing.ShapeTypeValues.FlowChartOfflineStorage;
            case P.ShapeGeometry.FlowChartOnlineStorage: return Drawing.ShapeTypeValues.FlowChartOnlineStorage;
            case P.ShapeGeometry.FlowChartMagneticTape: return Drawing.ShapeTypeValues.FlowChartMagneticTape;
            case P.ShapeGeometry.FlowChartMagneticDisk: return Drawing.ShapeTypeValues.FlowChartMagneticDisk;
            case P.ShapeGeometry.FlowChartMagneticDrum: return Drawing.ShapeTypeValues.FlowChartMagneticDrum;
            case P.ShapeGeometry.FlowChartDisplay: return Drawing.ShapeTypeValues.FlowChartDisplay;
            case P.ShapeGeometry.FlowChartDelay: return Drawing.ShapeTypeValues.FlowChartDelay;
            case P.ShapeGeometry.FlowChartAlternateProcess: return Drawing.ShapeTypeValues.FlowChartAlternateProcess;
            case P.ShapeGeometry.FlowChartOffpageConnector: return Drawing.ShapeTypeValues.FlowChartOffpageConnector;

            // Action Buttons
            case P.ShapeGeometry.ActionButtonBlank: return Drawing.ShapeTypeValues.ActionButtonBlank;
            case P.ShapeGeometry.ActionButtonHome: return Drawing.ShapeTypeValues.ActionButtonHome;
            case P.ShapeGeometry.ActionButtonHelp: return Drawing.ShapeTypeValues.ActionButtonHelp;
            case P.ShapeGeometry.ActionButtonInformation: return Drawing.ShapeTypeValues.ActionButtonInformation;
            case P.ShapeGeometry.ActionButtonForwardNext: return Drawing.ShapeTypeValues.ActionButtonForwardNext;
            case P.ShapeGeometry.ActionButtonBackPrevious: return Drawing.ShapeTypeValues.ActionButtonBackPrevious;
            case P.ShapeGeometry.ActionButtonEnd: return Drawing.ShapeTypeValues.ActionButtonEnd;
            case P.ShapeGeometry.ActionButtonBeginning: return Drawing.ShapeTypeValues.ActionButtonBeginning;
            case P.ShapeGeometry.ActionButtonReturn: return Drawing.ShapeTypeValues.ActionButtonReturn;
            case P.ShapeGeometry.ActionButtonDocument: return Drawing.ShapeTypeValues.ActionButtonDocument;
            case P.ShapeGeometry.ActionButtonSound: return Drawing.ShapeTypeValues.ActionButtonSound;
            case P.ShapeGeometry.ActionButtonMovie: return Drawing.ShapeTypeValues.ActionButtonMovie;

            // Chart Shapes
            case P.ShapeGeometry.ChartX: return Drawing.ShapeTypeValues.ChartX;
            case P.ShapeGeometry.ChartStar: return Drawing.ShapeTypeValues.ChartStar;
            case P.ShapeGeometry.ChartPlus: return Drawing.ShapeTypeValues.ChartPlus;
        }
        // Default for unmatched geometries, so an unknown shape is still exported, but as a
        // rectangle.
        return Drawing.ShapeTypeValues.Rectangle;
    }

    /// <summary>
    /// Builds a schemeClr only for Scheme-typed colors with a non-empty value, and returns null
    /// otherwise. The pcol argument is dereferenced at once, so callers must pass a non-null color;
    /// FromProtoColor checks this first.
    /// </summary>
    public static Drawing.SchemeColor FromProtoSchemeColor(P.Color pcol)
    {
        if (pcol.Type != P.ColorType.Scheme || string.IsNullOrEmpty(pcol.Value))
        {
            return null;
        }

        // Only surrounding whitespace is removed. The match below is case-sensitive, so "Accent1"
        // or "DK1" returns null.
        var val = pcol.Value.Trim();
        var sc = new Drawing.SchemeColor();

        switch (val)
        {
            case "accent1": sc.Val = Drawing.SchemeColorValues.Accent1; break;
            case "accent2": sc.Val = Drawing.SchemeColorValues.Accent2; break;
            case "accent3": sc.Val = Drawing.SchemeColorValues.Accent3; break;
            case "accent4": sc.Val = Drawing.SchemeColorValues.Accent4; break;
            case "accent5": sc.Val = Drawing.SchemeColorValues.Accent5; break;
            case "accent6": sc.Val = Drawing.SchemeColorValues.Accent6; break;
            case "dk1": sc.Val = Drawing.SchemeColorValues.Dark1; break;
            case "dk2": sc.Val = Drawing.SchemeColorValues.Dark2; break;
            case "lt1": sc.Val = Drawing.SchemeColorValues.Light1; break;
            case "lt2": sc.Val = Drawing.SchemeColorValues.Light2; break;
            // Both the schema's short tokens (bg1, tx1) and spelled-out forms (background1, text1)
            // are accepted; dk1, lt1 and the accents accept only the short form.
            case "bg1":
            case "background1": sc.Val = Drawing.SchemeColorValues.Background1; break;
            case "bg2":
            case "background2": sc.Val = Drawing.SchemeColorValues.Background2; break;
            case "tx1":
            case "text1": sc.Val = Drawing.SchemeColorValues.Text1; break;
            case "tx2":
            case "text2": sc.Val = Drawing.SchemeColorValues.Text2; break;
            case "hlink": sc.Val = Drawing.SchemeColorValues.Hyperlink; break;
            case "folHlink": sc.Val = Drawing.SchemeColorValues.FollowedHyperlink; break;
            case "phClr": sc.Val = Drawing.SchemeColorValues.PhColor; break;
            // Unknown names return null here; FromProtoColor then has no other branch for Scheme
            // colors and returns null as well.
            default: return null;
        }

        return sc;
    }

    /// <summary>
    /// Converts a model color into one DrawingML color element (srgbClr, schemeClr, sysClr or
    /// prstClr) with its transforms appended as children. Rgb values are passed through without
    /// checking that they are valid hex. Scheme names go through FromProtoSchemeColor. System
    /// colors handle windowText and window, then try preset color names, then fall back to hex.
    /// Null input, an Rgb or System color with an empty value, an unmatched scheme name and any
    /// other color type all return null.
    /// </summary>
    public static OpenXmlElement FromProtoColor(P.Color pcol)
    {
        if (pcol == null)
        {
            return null;
        }

        // rgb hex
        if (pcol.Type == P.ColorType.Rgb && !string.IsNullOrEmpty(pcol.Value))
        {
            // Tint, shade and the other transforms must be children of the color element itself,
            // which is why each branch appends them before returning.
            var rgb = new Drawing.RgbColorModelHex { Val = pcol.Value };
            AppendColorTransform(rgb, pcol.Transform);
            return rgb;
        }

        // scheme (accentN, ...)
        if (pcol.Type == P.ColorType.Scheme)
        {
            // Null here means the scheme name was not recognized. Control then skips the System
            // branch, because the type is Scheme, and ends with null.
            var sc = FromProtoSchemeColor(pcol);
            if (sc != null)
            {
                AppendColorTransform(sc, pcol.Transform);
                return sc;
            }
        }

        // system (e.g., windowText / window)
        if (pcol.Type == P.ColorType.System && !string.IsNullOrEmpty(pcol.Value))
        {
            // Only these two system names are written as sysClr, compared case-insensitively.
            // lastClr is copied only when present so that consumers have a concrete color for
            // display.
            if (string.Equals(pcol.Value, "windowText", StringComparison.OrdinalIgnoreCase))
            {
                var sys = new Drawing.SystemColor { Val = Drawing.SystemColorValues.WindowText };
                if (!string.IsNullOrEmpty(pcol.LastColor))
                {
                    sys.LastColor = pcol.LastColor;
                }

                AppendColorTransform(sys, pcol.Transform);
                return sys;
            }

            if (string.Equals(pcol.Value, "window", StringComparison.OrdinalIgnoreCase))
            {
                var sys = new Drawing.SystemColor { Val = Drawing.SystemColorValues.Window };
                if (!string.IsNullOrEmpty(pcol.LastColor))
                {
                    sys.LastColor = pcol.LastColor;
                }

                AppendColorTransform(sys, pcol.Transform);
                return sys;
            }

            // If it's a valid preset named color (e.g., "lightGray", "red"), preserve it
            try
            {
                // A System-typed value that is really a preset name, such as "red", becomes
                // prstClr. This parse is exact and case-sensitive on the schema token, and an
                // invalid name ends in the catch below.
                var preset = new Drawing.PresetColor { Val = new EnumValue<Drawing.PresetColorValues> { InnerText = pcol.Value.Trim() }.Value };
                AppendColorTransform(preset, pcol.Transform);
                return preset;
            }
            catch (ArgumentException)
            {
                // ignore invalid preset name
            }

            // fallback
            var fallbackHex = !string.IsNullOrEmpty(pcol.LastColor) ? pcol.LastColor : "000000";
            // Any other system name, for example "buttonFace", ends up as a literal srgbClr using
            // lastClr when present, otherwise black "000000", so a color element is still
            // produced.
            var fallback = new Drawing.RgbColorModelHex { Val = fallbackHex };
            AppendColorTransform(fallback, pcol.Transform);
            return fallback;
        }

        // unsupported color type
        return null;
    }

    /// <summary>
    /// Converts a model fill into one DrawingML fill element. A pattern sub-message takes priority
    /// over the declared type. Solid, gradient and group fills are built directly, and Unspecified
    /// yields an explicit noFill. Picture and any other type return null, so callers writing those
    /// fills need another route.
    /// </summary>
    public static OpenXmlElement FromProtoFill(P.Fill pf)
    {
        if (pf == null)
        {
            return null;
        }

        // Explicit pattern fill: <a:pattFill> requires PatternFill typed Val
        if (pf.Pattern != null)
        {
            // Checking Pattern before Type means a fill with Type = Solid but a pattern set is
            // exported as pattFill.
            return BuildPatternFill(pf);
        }

        switch (pf.Type)
        {
            // Unspecified maps to an explicit noFill, not to "no element", so a default-valued
            // fill hides the shape or text instead of inheriting a fill.
            case P.FillType.Unspecified:
                return new Drawing.NoFill();

            case P.FillType.Solid:
                {
                    // If the color cannot be converted, an empty solidFill is still returned; the
                    // caller gets a fill element with no color child.
                    var solid = new Drawing.SolidFill();
                    var col = FromProtoColor(pf.Color);
                    if (col != null)
                    {
                        solid.Append(col);
                    }

                    return solid;
                }

            case P.FillType.Gradient:
                {
                    // Children are added in schema order: gsLst (set through its typed property),
                    // then lin or path, then tileRect.
                    var grad = new Drawing.GradientFill();

                    // MapTileFlip returns null for unknown modes, so the flip attribute is left
                    // unset rather than failing.
                    if (pf.HasGradientFlip)
                    {
                        var flip = MapTileFlip(pf.GradientFlip);
                        if (flip != null)
                        {
                            grad.Flip = new EnumValue<Drawing.TileFlipValues>(flip.Value);
                        }
                    }

                    if (pf.HasRotateWithShape)
                    {
                        grad.RotateWithShape = (BooleanValue)pf.RotateWithShape;
                    }

                    // An empty stop list writes no gsLst at all rather than an empty one.
                    if (pf.GradientStops != null && pf.GradientStops.Count > 0)
                    {
                        var list = new Drawing.GradientStopList();

                        foreach (var gs in pf.GradientStops)
                        {
                            var stop = new Drawing.GradientStop();
                            // Stops without a position leave pos unset, and a stop whose color
                            // cannot be converted is still added with no color child; stop order
                            // follows the model.
                            if (gs.HasPosition)
                            {
                                stop.Position = (Int32Value)gs.Position;
                            }

                            var col = FromProtoColor(gs.Color);
                            if (col != null)
                            {
                                stop.Append(col);
                            }

                            list.Append(stop);
                        }

                        grad.GradientStopList = list;
                    }

                    // Only Linear and Path kinds add a shading child; any other kind gives a
                    // gradient with stops but no lin or path element.
                    if (pf.GradientKind == P.GradientKind.Linear)
                    {
                        var lin = new Drawing.LinearGradientFill();

                        // Worked example: 45.5 degrees becomes (int)(45.5 * 60000.0) = 2,730,000;
                        // the int cast truncates toward zero, so any fraction below 1/60000 degree
                        // is dropped.
                        if (pf.HasAngleDeg)
                        {
                            // degrees -> 60000ths of a degree
                            lin.Angle = (int)(pf.AngleDeg * 60000.0);
                        }

                        if (pf.HasIsScaled)
                        {
                            lin.Scaled = (BooleanValue)pf.IsScaled;
                        }

                        grad.Append(lin);
                    }
                    else if (pf.GradientKind == P.GradientKind.Path)
                    {
                        // Path types other than Rect and Circle, including unspecified, fall back
                        // to the Shape path.
                        var path = new Drawing.PathGradientFill();

                        // Rect and Circle are chosen explicitly; every other value is grouped
                        // under the default branch.
                        switch (pf.PathType)
                        {
                            case P.GradientPathType.Rect:
                                path.Path = Drawing.PathShadeValues.Rectangle;
                                break;
                            case P.GradientPathType.Circle:
                                path.Path = Drawing.PathShadeValues.Circle;
                                break;
                            default:
                                path.Path = Drawing.PathShadeValues.Shape;
                                break;
                        }

                        // Unlike tileRect below, all four sides of fillToRect are written whenever
                        // the message exists, so unset sides go out as 0.
                        if (pf.FillRect != null)
                        {
                            path.FillToRectangle = new Drawing.FillToRectangle
                            {
                                Left = (Int32Value)pf.FillRect.L,
                                Top = (Int32Value)pf.FillRect.T,
                                Right = (Int32Value)pf.FillRect.R,
                                Bottom = (Int32Value)pf.FillRect.B,
                            };
                        }

                        grad.Append(path);
                    }

                    // TileRect maps to optional <a:tileRect> for tiling gradient fills
                    if (pf.TileRect != null)
                    {
                        // Each side of tileRect is written only when its presence flag is set; an
                        // empty message still emits a bare tileRect element.
                        var rect = new Drawing.TileRectangle();

                        if (pf.TileRect.HasL)
                        {
                            rect.Left = (Int32Value)pf.TileRect.L;
                        }

                        if (pf.TileRect.HasT)
                        {
                            rect.Top = (Int32Value)pf.TileRect.T;
                        }

                        if (pf.TileRect.HasR)
                        {
                            rect.Right = (Int32Value)pf.TileRect.R;
                        }

                        if (pf.TileRect.HasB)
                        {
                            rect.Bottom = (Int32Value)pf.TileRect.B;
                        }

                        grad.Append(rect);
                    }

                    return grad;
                }

            // Reached only when Pattern is null, because the earlier check returns for any fill
            // with a pattern. BuildPatternFill then works only from the fill-level color and
            // writes no preset.
            case P.FillType.Pattern:
                {
                    // Defensive: build pattern if present (if Pattern was not set above)
                    return BuildPatternFill(pf);
                }

            // Group fill has no content; it tells the consumer to use the parent group's fill.
            case P.FillType.Group:
                return new Drawing.GroupFill();

            // Picture fills and any unlisted type land here and produce no element.
            default:
                return null;
        }
    }

    /// <summary>
    /// Builds pattFill from the fill. The foreground is the pattern's own color when set, otherwise
    /// the fill-level color; the background is always the fill-level color. Worked example: with no
    /// pattern color and a red fill color, both fgClr and bgClr are red. A null pattern or a None
    /// or Solid pattern type gives a pattFill with no prst attribute.
    /// </summary>
    private static Drawing.PatternFill BuildPatternFill(P.Fill pf)
    {
        // Build PatternFill via constructor or setting typed Val
        var patternFill = new Drawing.PatternFill();

        // Map preset pattern type <-> Drawing.PatternValues
        var mapped = MapPatternPreset(pf.Pattern?.PatternType);
        // The preset attribute is written only for pattern types that map to a DrawingML preset.
        if (mapped != null)
        {
            patternFill.Preset = mapped.Value;
        }

        // The ?? means a pattern without its own color borrows the fill color for the foreground,
        // which then matches the background below.
        var fgProto = pf.Pattern?.Color ?? pf.Color;
        var fgElem = FromProtoColor(fgProto);
        if (fgElem != null)
        {
            var fg = new Drawing.ForegroundColor();
            fg.Append(fgElem);
            patternFill.ForegroundColor = fg;
        }

        // Background color from the fill-level color (if provided)
        var bgElem = FromProtoColor(pf.Color);
        // bgClr is omitted when the fill-level color is null or cannot be converted.
        if (bgElem != null)
        {
            var bg = new Drawing.BackgroundColor();
            bg.Append(bgElem);
            patternFill.BackgroundColor = bg;
        }

        return patternFill;
    }

    /// <summary>
    /// Maps the model's flip modes onto tile flip values; X is horizontal, Y vertical and Xy both.
    /// Other values give null so the caller leaves the attribute unset.
    /// </summary>
    private static Drawing.TileFlipValues? MapTileFlip(P.TileFlipMode mode)
    {
        return mode switch
        {
            P.TileFlipMode.None => Drawing.TileFlipValues.None,
            P.TileFlipMode.X => Drawing.TileFlipValues.Horizontal,
            P.TileFlipMode.Y => Drawing.TileFlipValues.Vertical,
            P.TileFlipMode.Xy => Drawing.TileFlipValues.HorizontalAndVertical,
            _ => null,
        };
    }

    /// <summary>
    /// Maps the model's pattern names onto DrawingML presets. None and Solid have no pattern preset
    /// and return null, as do null input and unlisted values. Several names resolve to the same
    /// preset, for example Gray0625 and Percent5 both give Percent5, and MediumGray and Percent50
    /// both give Percent50.
    /// </summary>
    private static Drawing.PresetPatternValues? MapPatternPreset(P.PatternFill.Types.PatternType? pat)
    {
        if (pat == null)
        {
            return null;
        }

        // The null check above lets the switch work on the nullable value; a missing pattern type
        // and the two non-pattern types all end as null.
        return pat switch
        {
            P.PatternFill.Types.PatternType.None => null,
            P.PatternFill.Types.PatternType.Solid => null,
            P.PatternFill.Types.PatternType.MediumGray => Drawing.PresetPatternValues.Percent50,
            P.PatternFill.Types.PatternType.DarkGray => Drawing.PresetPatternValues.Percent80,
            P.PatternFill.Types.PatternType.LightGray => Drawing.PresetPatternValues.Percent25,
            P.PatternFill.Types.PatternType.DarkHorizontal => Drawing.PresetPatternValues.DarkHorizontal,
            P.PatternFill.Types.PatternType.DarkVertical => Drawing.PresetPatternValues.DarkVertical,
            P.PatternFill.Types.PatternType.DarkDown => Drawing.PresetPatternValues.DarkDownwardDiagonal,
            P.PatternFill.Types.PatternType.DarkUp => Drawing.PresetPatternValues.DarkUpwardDiagonal,
            P.PatternFill.Types.PatternType.DarkGrid => Drawing.PresetPatternValues.LargeGrid,
            P.PatternFill.Types.PatternType.DarkTrellis => Drawing.PresetPatternValues.Trellis,
            P.PatternFill.Types.PatternType.LightHorizontal => Drawing.PresetPatternValues.LightHorizontal,
            P.PatternFill.Types.PatternType.LightVertical => Drawing.PresetPatternValues.LightVertical,
            P.PatternFill.Types.PatternType.LightDown => Drawing.PresetPatternValues.LightDownwardDiagonal,
            P.PatternFill.Types.PatternType.LightUp => Drawing.PresetPatternValues.LightUpwardDiagonal,
            P.PatternFill.Types.PatternType.LightGrid => Drawing.PresetPatternValues.SmallGrid,
            P.PatternFill.Types.PatternType.LightTrellis => Drawing.PresetPatternValues.Trellis,
            P.PatternFill.Types.PatternType.Gray125 => Drawing.PresetPatternValues.Percent10,
            P.PatternFill.Types.PatternType.Gray0625 => Drawing.PresetPatternValues.Percent5,
            P.PatternFill.Types.PatternType.Percent5 => Drawing.PresetPatternValues.Percent5,
            P.PatternFill.Types.PatternType.Percent10 => Drawing.PresetPatternValues.Percent10,
            P.PatternFill.Types.PatternType.Percent20 => Drawing.PresetPatternValues.Percent20,
            P.PatternFill.Types.PatternType.Percent25 => Drawing.PresetPatternValues.Percent25,
            P.PatternFill.Types.PatternType.Percent30 => Drawing.PresetPatternValues.Percent30,
            P.PatternFill.Types.PatternType.Percent40 => Drawing.PresetPatternValues.Percent40,
            P.PatternFill.Types.PatternType.Percent50 => Drawing.PresetPatternValues.Percent50,
            P.PatternFill.Types.PatternType.Percent60 => Drawing.PresetPatternValues.Percent60,
            P.PatternFill.Types.PatternType.Percent70 => Drawing.PresetPatternValues.Percent70,
            P.PatternFill.Types.PatternType.Percent75 => Drawing.PresetPatternValues.Percent75,
            P.PatternFill.Types.PatternType.Percent80 => Drawing.PresetPatternValues.Percent80,
            P.PatternFill.Types.PatternType.Percent90 => Drawing.PresetPatternValues.Percent90,
            P.PatternFill.Types.PatternType.Horizontal => Drawing.PresetPatternValues.Horizontal,
            P.PatternFill.Types.PatternType.Vertical => Drawing.PresetPatternValues.Vertical,
            P.PatternFill.Types.PatternType.NarrowHorizontal => Drawing.PresetPatternValues.NarrowHorizontal,
            P.PatternFill.Types.PatternType.NarrowVertical => Drawing.PresetPatternValues.NarrowVertical,
            P.PatternFill.Types.PatternType.DashedHorizontal => Drawing.PresetPatternValues.DashedHorizontal,
            P.PatternFill.Types.PatternType.DashedVertical => Drawing.PresetPatternValues.DashedVertical,
            P.PatternFill.Types.PatternType.Cross => Drawing.PresetPatternValues.Cross,
            P.PatternFill.Types.PatternType.DiagonalCross => Drawing.PresetPatternValues.DiagonalCross,
            P.PatternFill.Types.PatternType.DownwardDiagonal => Drawing.PresetPatternValues.DownwardDiagonal,
            P.PatternFill.Types.PatternType.UpwardDiagonal => Drawing.PresetPatternValues.UpwardDiagonal,
            P.PatternFill.Types.PatternType.WideDownwardDiagonal => Drawing.PresetPatternValues.WideDownwardDiagonal,
            P.PatternFill.Types.PatternType.WideUpwardDiagonal => Drawing.PresetPatternValues.WideUpwardDiagonal,
            P.PatternFill.Types.PatternType.DashedDownwardDiagonal => Drawing.PresetPatternValues.DashedDownwardDiagonal,
            P.PatternFill.Types.PatternType.DashedUpwardDiagonal => Drawing.PresetPatternValues.DashedUpwardDiagonal,
            P.PatternFill.Types.PatternType.SmallCheck => Drawing.PresetPatternValues.SmallCheck,
            P.PatternFill.Types.PatternType.LargeCheck => Drawing.PresetPatternValues.LargeCheck,
            P.PatternFill.Types.PatternType.SmallGrid => Drawing.PresetPatternValues.SmallGrid,
            P.PatternFill.Types.PatternType.LargeGrid => Drawing.PresetPatternValues.LargeGrid,
            P.PatternFill.Types.PatternType.DotGrid => Drawing.PresetPatternValues.DotGrid,
            P.PatternFill.Types.PatternType.SmallConfetti => Drawing.PresetPatternValues.SmallConfetti,
            P.PatternFill.Types.PatternType.LargeConfetti => Drawing.PresetPatternValues.LargeConfetti,
            P.PatternFill.Types.PatternType.HorizontalBrick => Drawing.PresetPatternValues.HorizontalBrick,
            P.PatternFill.Types.PatternType.DiagonalBrick => Drawing.PresetPatternValues.DiagonalBrick,
            P.PatternFill.Types.PatternType.SolidDiamond => Drawing.PresetPatternValues.SolidDiamond,
            P.PatternFill.Types.PatternType.OpenDiamond => Drawing.PresetPatternValues.OpenDiamond,
            P.PatternFill.Types.PatternType.DottedDiamond => Drawing.PresetPatternValues.DottedDiamond,
            P.PatternFill.Types.PatternType.Plaid => Drawing.PresetPatternValues.Plaid,
            P.PatternFill.Types.PatternType.Sphere => Drawing.PresetPatternValues.Sphere,
            P.PatternFill.Types.PatternType.Weave => Drawing.PresetPatternValues.Weave,
            P.PatternFill.Types.PatternType.Divot => Drawing.PresetPatternValues.Divot,
            P.PatternFill.Types.PatternType.Shingle => Drawing.PresetPatternValues.Shingle,
            P.PatternFill.Types.PatternType.Wave => Drawing.PresetPatternValues.Wave,
            P.PatternFill.Types.PatternType.Trellis => Drawing.PresetPatternValues.Trellis,
            P.PatternFill.Types.PatternType.ZigZag => Drawing.PresetPatternValues.ZigZag,
            _ => null,
        };
    }

    /// <summary>
    /// Maps model line styles to prstDash values, returning null for any unlisted style so the
    /// caller can omit the dash element.
    /// </summary>
    public static Drawing.PresetLineDashValues? MapLineStyleToPresetDash(P.Line.Types.LineStyle style)
    {
        return style switch
        {
            P.Line.Types.LineStyle.Solid => Drawing.PresetLineDashValues.Solid,
            P.Line.Types.LineStyle.Dashed => Drawing.PresetLineDashValues.Dash,
            P.Line.Types.LineStyle.Dotted => Drawing.PresetLineDashValues.Dot,
            P.Line.Types.LineStyle.DashDot => Drawing.PresetLineDashValues.DashDot,
            P.Line.Types.LineStyle.DashDotDot => Drawing.PresetLineDashValues.LargeDashDotDot,
            P.Line.Types.LineStyle.LargeDash => Drawing.PresetLineDashValues.LargeDash,
            P.Line.Types.LineStyle.SystemDash => Drawing.PresetLineDashValues.SystemDash,
            P.Line.Types.LineStyle.SystemDot => Drawing.PresetLineDashValues.SystemDot,
            P.Line.Types.LineStyle.LargeDashDot => Drawing.PresetLineDashValues.LargeDashDot,
            P.Line.Types.LineStyle.SystemDashDot => Drawing.PresetLineDashValues.SystemDashDot,
            P.Line.Types.LineStyle.LargeDashDotDot => Drawing.PresetLineDashValues.LargeDashDotDot,
            P.Line.Types.LineStyle.SystemDashDotDot => Drawing.PresetLineDashValues.SystemDashDotDot,
            _ => null,
        };
    }

    /// <summary>
    /// Apply a picture fill to text properties by converting the fill to a DrawingML blipFill and inserting it at the correct position.
    /// </summary>
    internal static void ApplyPictureFillToTextProperties(
        OpenXmlPart slidePart,
        P.Fill textFill,
        IList<P.Image> images,
        ExportImagesPptx.ImageExportContext context,
        OpenXmlCompositeElement props)
    {
        // Quietly does nothing unless this is a picture fill that has an image reference and for
        // which an image relationship can be created. The props argument itself is not checked.
        if (slidePart == null || textFill == null || images == null)
        {
            return;
        }

        if (textFill.Type != P.FillType.Picture)
        {
            return;
        }

        if (textFill.ImageReference == null)
        {
            return;
        }

        // Creates the image relationship(s) on the slide part from the reference and the shared
        // image list; the second identifier is handed on to BuildDrawingPictureBlipFill with the
        // first.
        var (relIdentifier, secondRelIdentifier) = ExportImagesPptx.CreateImageRelationshipsForRef(slidePart, textFill.ImageReference, images, context);
        // Existing fills are removed only after the relationship has been created, so a failed
        // lookup returns early and leaves the current fill in place instead of leaving the text
        // with no fill.
        if (string.IsNullOrEmpty(relIdentifier))
        {
            return;
        }

        // Remove any existing fill children
        props.RemoveAllChildren<NoFill>();
        props.RemoveAllChildren<SolidFill>();
        props.RemoveAllChildren<GradientFill>();
        props.RemoveAllChildren<BlipFill>();
        props.RemoveAllChildren<PatternFill>();
        props.RemoveAllChildren<GroupFill>();

        // The blip fill is built after the old fills are gone, so the properties end with a single
        // fill child.
        var blipFill = ExportImagesPptx.BuildDrawingPictureBlipFill(relIdentifier, secondRelIdentifier, textFill);

        // Determine insertion point for 'highlight', 'uLnTx', 'uLn', 'uFillTx', and 'uFill'
        OpenXmlElement insertBefore = null;
        // The fill must come before effects, highlight, underline settings, fonts, rtl, hyperlinks
        // and extensions, so the first such child found is where the fill goes. ln is not in this
        // list because it belongs before the fill. Elements without a typed class here are matched
        // by local name.
        foreach (var child in props.ChildElements)
        {
            if (child is EffectList || child is EffectDag ||
                child is LatinFont || child is EastAsianFont || child is ComplexScriptFont || child is SymbolFont ||
                child is HyperlinkOnClick || child is HyperlinkOnMouseOver || child is ExtensionList ||
                child.LocalName == "highlight" || child.LocalName == "uLnTx" || child.LocalName == "uLn" ||
                child.LocalName == "uFillTx" || child.LocalName == "uFill" || child.LocalName == "rtl")
            {
                insertBefore = child;
                break;
            }
        }

        // With none of those children present, appending keeps the fill after any ln and other
        // earlier children.
        if (insertBefore != null)
        {
            props.InsertBefore(blipFill, insertBefore);
        }
        else
        {
            props.Append(blipFill);
        }
    }

    /// <summary>
    /// Builds scene3d from camera and light rig settings. Each part is attached only when it holds
    /// something usable, and the whole element is returned only if at least one part was attached,
    /// so an all-invalid input gives null instead of an empty scene3d.
    /// </summary>
    internal static Drawing.Scene3DType FromProtoScene3D(P.Scene3D scene3d)
    {
        if (scene3d == null)
        {
            return null;
        }

        var sdk = new Drawing.Scene3DType();
        var hasAny = false;

        // Camera
        if (scene3d.Camera != null)
        {
            var camera = new Drawing.Camera();

            // An unrecognized preset name is dropped without error, and the rest of the camera is
            // still considered.
            if (!string.IsNullOrWhiteSpace(scene3d.Camera.Preset))
            {
                var preset = scene3d.Camera.Preset.Trim();
                try
                {
                    camera.Preset = new EnumValue<Drawing.PresetCameraValues> { InnerText = preset };
                }
                catch (ArgumentException)
                {
                    // Invalid preset name - skip silently
                }
            }

            // FromProtoRotation3D returns an element whenever the rotation message exists, even
            // with no fields set, and that alone is enough to attach the camera.
            var camRot = FromProtoRotation3D(scene3d.Camera.Rotation);
            if (camRot != null)
            {
                camera.Rotation = camRot;
            }

            // A camera with neither a valid preset nor a rotation is dropped entirely.
            if (camera.Preset != null || camera.Rotation != null)
            {
                sdk.Camera = camera;
                hasAny = true;
            }
        }

        // LightRig
        if (scene3d.LightRig != null)
        {
            // rigHasData records whether the light rig has any usable part; if none of rig,
            // direction or rotation survives parsing, no lightRig element is written.
            var lightRig = new Drawing.LightRig();
            var rigHasData = false;

            // Rig and direction names are trimmed and parsed as schema tokens; invalid names are
            // skipped one by one without discarding the other settings.
            if (!string.IsNullOrWhiteSpace(scene3d.LightRig.Rig))
            {
                var rig = scene3d.LightRig.Rig.Trim();
                try
                {
                    lightRig.Rig = new EnumValue<Drawing.LightRigValues> { InnerText = rig };
                    rigHasData = true;
                }
                catch (ArgumentException)
                {
                    // Invalid rig name - skip silently
                }
            }

            // The direction is parsed the same way as the rig, on its own try block, so a bad rig
            // name does not block a good direction.
            if (!string.IsNullOrWhiteSpace(scene3d.LightRig.Direction))
            {
                var dir = scene3d.LightRig.Direction.Trim();
                try
                {
                    lightRig.Direction = new EnumValue<Drawing.LightRigDirectionValues> { InnerText = dir };
                    rigHasData = true;
                }
                catch (ArgumentException)
                {
                    // Invalid direction name - skip silently
                }
            }

            // As with the camera, a present but empty rotation message still counts as data.
            var lrRot = FromProtoRotation3D(scene3d.LightRig.Rotation);
            if (lrRot != null)
            {
                lightRig.Rotation = lrRot;
                rigHasData = true;
            }

            if (rigHasData)
            {
                sdk.LightRig = lightRig;
                hasAny = true;
            }
        }

        // Returning null for an empty scene lets callers skip writing scene3d at all.
        return hasAny ? sdk : null;
    }

    /// <summary>
    /// Builds sp3d from the model's depth, extrusion, contour, material, bevel and color settings,
    /// tracking in hasAny whether anything was written so an input with nothing usable gives null.
    /// </summary>
    internal static Drawing.Shape3DType FromProtoShape3D(P.Shape3D shape3d)
    {
        if (shape3d == null)
        {
            return null;
        }

        var sdk = new Drawing.Shape3DType();
        var hasAny = false;

        // Z
        if (shape3d.HasZEmu)
        {
            // Z and extrusion height are copied straight from the model's EMU-named fields with no
            // conversion.
            sdk.Z = shape3d.ZEmu;
            hasAny = true;
        }

        // ExtrusionHeight
        if (shape3d.HasExtrusionHeightEmu)
        {
            sdk.ExtrusionHeight = shape3d.ExtrusionHeightEmu;
            hasAny = true;
        }

        // ContourWidth
        if (shape3d.HasContourWidthEmu)
        {
            sdk.ContourWidth = (Int64Value)shape3d.ContourWidthEmu;
            hasAny = true;
        }

        // An invalid material name is dropped without error; a valid one alone is enough to return
        // the element.
        if (!string.IsNullOrWhiteSpace(shape3d.PresetMaterial))
        {
            var preset = shape3d.PresetMaterial.Trim();
            try
            {
                sdk.PresetMaterial = new EnumValue<PresetMaterialTypeValues> { InnerText = preset };
                hasAny = true;
            }
            catch (ArgumentException)
            {
                // Invalid preset name - skip silently
            }
        }

        // Bevels
        var bevelTop = FromProtoBevel<Drawing.BevelTop>(shape3d.BevelTop);
        // FromProtoBevel returns null for a bevel with no width, height or parsable preset, so
        // empty bevel messages don't produce empty elements.
        if (bevelTop != null)
        {
            sdk.BevelTop = bevelTop;
            hasAny = true;
        }

        var bevelBottom = FromProtoBevel<Drawing.BevelBottom>(shape3d.BevelBottom);
        if (bevelBottom != null)
        {
            sdk.BevelBottom = bevelBottom;
            hasAny = true;
        }

        // ExtrusionColor (wrap inner color)
        if (shape3d.ExtrusionColor != null)
        {
            // The SDK wraps the actual color in an extrusionClr container; an extrusion color that
            // cannot be converted is left out instead of writing an empty wrapper.
            var innerExt = FromProtoColor(shape3d.ExtrusionColor);
            if (innerExt != null)
            {
                var extCol = new Drawing.ExtrusionColor();
                extCol.Append(innerExt);
                sdk.ExtrusionColor = extCol;
                hasAny = true;
            }
        }

        // ContourColor (wrap inner color)
        if (shape3d.ContourColor != null)
        {
            // The contour color is wrapped the same way in contourClr.
            var innerCont = FromProtoColor(shape3d.ContourColor);
            if (innerCont != null)
            {
                var contCol = new Drawing.ContourColor();
                contCol.Append(innerCont);
                sdk.ContourColor = contCol;
                hasAny = true;
            }
        }

        // Null means no property came through, so the caller can omit sp3d.
        return hasAny ? sdk : null;
    }

    /// <summary>
    /// Copies each reflection field whose presence flag is set onto a reflection element, with no
    /// unit conversion. Unlike the 3D builders, this always returns an element for non-null input,
    /// even when no field is set.
    /// </summary>
    internal static Drawing.Reflection FromProtoReflectionEffect(P.ReflectionEffect r)
    {
        if (r == null)
        {
            return null;
        }

        var sdk = new Drawing.Reflection();

        // Blur radius, distance and positions are copied as they stand from the model's fields.
        if (r.HasBlurRadiusEmu)
        {
            sdk.BlurRadius = r.BlurRadiusEmu;
        }

        if (r.HasStartAlpha)
        {
            sdk.StartOpacity = r.StartAlpha;
        }

        if (r.HasStartPosition)
        {
            sdk.StartPosition = r.StartPosition;
        }

        if (r.HasEndAlpha)
        {
            sdk.EndAlpha = r.EndAlpha;
        }

        if (r.HasEndPosition)
        {
            sdk.EndPosition = r.EndPosition;
        }

        if (r.HasDistanceEmu)
        {
            sdk.Distance = r.DistanceEmu;
        }

        if (r.HasDirection)
        {
            sdk.Direction = r.Direction;
        }

        if (r.HasFadeDirection)
        {
            sdk.FadeDirection = r.FadeDirection;
        }

        if (r.HasHorizontalScale)
        {
            sdk.HorizontalRatio = r.HorizontalScale;
        }

        if (r.HasVerticalScale)
        {
            sdk.VerticalRatio = r.VerticalScale;
        }

        if (r.HasHorizontalSkew)
        {
            sdk.HorizontalSkew = r.HorizontalSkew;
        }

        if (r.HasVerticalSkew)
        {
            sdk.VerticalSkew = r.VerticalSkew;
        }

        if (r.HasAlignmentType)
        {
            // Alignment is the one field that needs conversion, done by RectangleAlignmentMapper.
            sdk.Alignment = RectangleAlignmentMapper.MapToSdk(r.AlignmentType);
        }

        if (r.HasRotateWithShape)
        {
            sdk.RotateWithShape = r.RotateWithShape;
        }

        // Returned even with no attributes set, so a present but empty reflection message becomes
        // an attribute-free reflection element.
        return sdk;
    }

    /// <summary>
    /// Builds a rot element from latitude, longitude and revolution, each set only when present.
    /// Any non-null input returns an element, even with none of the three set.
    /// </summary>
    private static Drawing.Rotation FromProtoRotation3D(P.Rotation3D rot)
    {
        if (rot == null)
        {
            return null;
        }

        var sdk = new Drawing.Rotation();

        if (rot.HasLatitude)
        {
            sdk.Latitude = rot.Latitude;
        }

        if (rot.HasLongitude)
        {
            sdk.Longitude = rot.Longitude;
        }

        if (rot.HasRevolution)
        {
            sdk.Revolution = rot.Revolution;
        }

        return sdk;
    }

    /// <summary>
    /// Shared builder for bevelT and bevelB, chosen by the type argument since both derive from
    /// BevelType. It returns null when no width, height or preset could be set.
    /// </summary>
    private static T FromProtoBevel<T>(P.Shape3D.Types.Bevel b) where T : Drawing.BevelType, new()
    {
        if (b == null)
        {
            return null;
        }

        var bevel = new T();
        var hasAny = false;

        // Width and height are copied unchanged; either one alone makes the bevel worth returning.
        if (b.HasWidthEmu)
        {
            bevel.Width = b.WidthEmu;
            hasAny = true;
        }

        if (b.HasHeightEmu)
        {
            bevel.Height = b.HeightEmu;
            hasAny = true;
        }

        if (!string.IsNullOrWhiteSpace(b.Preset))
        {
            var preset = b.Preset.Trim();
            try
            {
                // The exact schema token is tried first. If that parse throws, the name is tried
                // again as an enum member name with case ignored, so member-name spellings in any
                // case can still be accepted.
                bevel.Preset = new EnumValue<Drawing.BevelPresetValues> { InnerText = preset };
                hasAny = true;
            }
            catch (ArgumentException)
            {
                // Invalid preset name - try fallback parsing
                if (Enum.TryParse<Drawing.BevelPresetValues>(preset, ignoreCase: true, out var v))
                {
                    // Reached only when the token parse failed and the case-insensitive
                    // member-name parse succeeded; if that also fails the preset is left unset.
                    bevel.Preset = new EnumValue<Drawing.BevelPresetValues> { Value = v };
                    hasAny = true;
                }
            }
        }

        // A bevel with only an unparsable preset returns null.
        return hasAny ? bevel : null;
    }

    /// <summary>
    /// Appends color transform children to a color element in the fixed order tint, shade, lumMod,
    /// lumOff, satMod, alpha, writing only those that are present, with values passed straight
    /// through. Children are appended, so calling twice on one element adds duplicates.
    /// </summary>
    internal static void AppendColorTransform(OpenXmlCompositeElement target, P.ColorTransform ct)
    {
        if (ct == null)
        {
            return;
        }

        if (ct.HasTint)
        {
            target.Append(new Drawing.Tint { Val = (Int32Value)ct.Tint });
        }

        if (ct.HasShade)
        {
            target.Append(new Drawing.Shade { Val = (Int32Value)ct.Shade });
        }

        if (ct.HasLumMod)
        {
            target.Append(new Drawing.LuminanceModulation { Val = (Int32Value)ct.LumMod });
        }

        if (ct.HasLumOff)
        {
            target.Append(new Drawing.LuminanceOffset { Val = (Int32Value)ct.LumOff });
        }

        if (ct.HasSatMod)
        {
            target.Append(new Drawing.SaturationModulation { Val = (Int32Value)ct.SatMod });
        }

        if (ct.HasAlpha)
        {
            target.Append(new Drawing.Alpha { Val = (Int32Value)ct.Alpha });
        }
    }

    /// <summary>
    /// Maps anchor types; Middle becomes the schema's center anchor. Unspecified gives null (leave
    /// unset), and any other value throws instead of being silently ignored.
    /// </summary>
    internal static Drawing.TextAnchoringTypeValues? MapTextAnchor(P.AnchorType anchor)
    {
        return anchor switch
        {
            P.AnchorType.Top => Drawing.TextAnchoringTypeValues.Top,
            P.AnchorType.Bottom => Drawing.TextAnchoringTypeValues.Bottom,
            P.AnchorType.Middle => Drawing.TextAnchoringTypeValues.Center,
            P.AnchorType.Unspecified => null,
            _ => throw new InvalidOperationException($"Unsupported anchor {anchor}"),
        };
    }

    /// <summary>
    /// Maps text direction types; Unspecified gives null and any value not listed throws
    /// InvalidOperationException.
    /// </summary>
    internal static Drawing.TextVerticalValues? MapTextVertical(P.VerticalType vertical)
    {
        return vertical switch
        {
            P.VerticalType.Horizontal => Drawing.TextVerticalValues.Horizontal,
            P.VerticalType.Vertical => Drawing.TextVerticalValues.Vertical,
            P.VerticalType.Vertical270 => Drawing.TextVerticalValues.Vertical270,
            P.VerticalType.WordArtVertical => Drawing.TextVerticalValues.WordArtVertical,
            P.VerticalType.EaVertical => Drawing.TextVerticalValues.EastAsianVetical,
            P.VerticalType.Unspecified => null,
            _ => throw new InvalidOperationException($"Unsupported vertical type {vertical}"),
        };
    }

    /// <summary>
    /// Maps paragraph alignment; Unspecified gives null and any unlisted value throws.
    /// </summary>
    internal static Drawing.TextAlignmentTypeValues? MapTextAlignment(P.AlignmentType alignment)
    {
        return alignment switch
        {
            P.AlignmentType.Left => Drawing.TextAlignmentTypeValues.Left,
            P.AlignmentType.Center => Drawing.TextAlignmentTypeValues.Center,
            P.AlignmentType.Right => Drawing.TextAlignmentTypeValues.Right,
            P.AlignmentType.Justified => Drawing.TextAlignmentTypeValues.Justified,
            P.AlignmentType.Unspecified => null,
            _ => throw new InvalidOperationException($"Unsupported alignment {alignment}"),
        };
    }

    /// <summary>
    /// Maps wrap settings to none or square; Unspecified gives null so the existing wrap is kept,
    /// and any other value throws.
    /// </summary>
    internal static Drawing.TextWrappingValues? MapTextWrap(P.TextWrappingType textWrap)
    {
        return textWrap switch
        {
            P.TextWrappingType.None => Drawing.TextWrappingValues.None,
            P.TextWrappingType.Square => Drawing.TextWrappingValues.Square,
            P.TextWrappingType.Unspecified => null,
            _ => throw new InvalidOperationException($"Unsupported wrap {textWrap}"),
        };
    }
}
