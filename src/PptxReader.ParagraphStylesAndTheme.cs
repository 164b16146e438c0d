/*
 * Turns Open XML paragraph property elements and theme parts into the reader's own style and theme
 * objects. A level style pairs an alignment and a text style taken from run properties with a
 * paragraph style that holds bullet, margin, tab and spacing data. ParseTextStyles sends the body,
 * title and other groups of a text-styles element through ParseLevelStyles. Theme extraction picks
 * a theme part and copies its name, object defaults, and color, font and format schemes, dropping
 * each piece that turns out empty. Object defaults reuse the shape, text body and style reference
 * parsers, so each default is built like an ordinary element.
 */
#nullable enable

#pragma warning disable CS0169, CS0414, CS8981

using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Bradavel.Coworker.Pptx;
using Charts = DocumentFormat.OpenXml.Drawing.Charts;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Pptx = Bradavel.Coworker.Pptx;
using Effect = Bradavel.Coworker.Pptx.Effect;

public partial class PptxReader
{
    /// <summary>
    /// Chart split-type value built from the string "auto" and held in one shared static instance.
    /// </summary>
    private static readonly Charts.SplitValues SplitAuto = new Charts.SplitValues("auto");

    /// <summary>
    /// Pairs each of the four base scheme color names with two alternate names; the table has
    /// exactly four entries.
    /// </summary>
    private static readonly (string, string[])[] _aliases = new (string, string[])[]
    {
        ("dk1", new string[] { "tx1", "text1" }),
        ("lt1", new string[] { "bg1", "background1" }),
        ("dk2", new string[] { "tx2", "text2" }),
        ("lt2", new string[] { "bg2", "background2" })
    };

    /// <summary>
    /// Maps only left, center, right and justified; a null input or any other alignment value, such
    /// as distributed, gives Unspecified.
    /// </summary>
    private static AlignmentType AlignmentToAlignmentType(TextAlignmentTypeValues? alignment)
    {
        // The pattern both tests for null and unwraps the nullable, so later comparisons work on a
        // plain value.
        if (!(alignment is TextAlignmentTypeValues value))
        {
            return AlignmentType.Unspecified;
        }

        if (value == TextAlignmentTypeValues.Left)
        {
            return AlignmentType.Left;
        }

        if (value == TextAlignmentTypeValues.Center)
        {
            return AlignmentType.Center;
        }

        if (value == TextAlignmentTypeValues.Right)
        {
            return AlignmentType.Right;
        }

        if (value == TextAlignmentTypeValues.Justified)
        {
            return AlignmentType.Justified;
        }

        return AlignmentType.Unspecified;
    }

    /// <summary>
    /// Gives 0 for default paragraph properties and 1 to 9 for the numbered level elements, e.g. a
    /// level-3 element yields 3 and true.
    /// </summary>
    private static bool TryGetParagraphLevelIndex(TextParagraphPropertiesType paragraphProperties, out int level)
    {
        int num;
        switch (paragraphProperties)
        {
            case DefaultParagraphProperties:
                num = 0;
                break;
            case Level1ParagraphProperties:
                num = 1;
                break;
            case Level2ParagraphProperties:
                num = 2;
                break;
            case Level3ParagraphProperties:
                num = 3;
                break;
            case Level4ParagraphProperties:
                num = 4;
                break;
            case Level5ParagraphProperties:
                num = 5;
                break;
            case Level6ParagraphProperties:
                num = 6;
                break;
            case Level7ParagraphProperties:
                num = 7;
                break;
            case Level8ParagraphProperties:
                num = 8;
                break;
            case Level9ParagraphProperties:
                num = 9;
                break;
            // Any other subtype yields -1, which makes the method return false, so callers can
            // skip elements that carry no level.
            default:
                num = -1;
                break;
        }

        level = num;
        return level >= 0;
    }

    /// <summary>
    /// Builds one level entry from a paragraph properties element: alignment and run defaults go
    /// into the text style, and bullets, margins and spacing go into the paragraph style.
    /// </summary>
    private static LevelStyle ExtractLevelStyle(TextParagraphPropertiesType paragraphProperties, int level, OpenXmlPart? part)
    {
        LevelStyle levelStyle = new LevelStyle
        {
            Level = level
        };
        Pptx.TextStyle textStyle = new Pptx.TextStyle();
        // The default run properties child may be absent; it is passed to
        // PopulateTextStyleFromRunProperties unchecked either way.
        DefaultRunProperties firstChild = paragraphProperties.GetFirstChild<DefaultRunProperties>();
        // Alignment is set only when the attribute exists, so an absent attribute leaves the text
        // style's default rather than storing Unspecified.
        if (paragraphProperties.Alignment?.Value is TextAlignmentTypeValues value)
        {
            textStyle.Alignment = AlignmentToAlignmentType(value);
        }

        PopulateTextStyleFromRunProperties(textStyle, firstChild, part);
        levelStyle.TextStyle = textStyle;
        ParagraphStyle? paragraphStyle = ExtractParagraphStyle(paragraphProperties);
        if (paragraphStyle != null)
        {
            levelStyle.ParagraphStyle = paragraphStyle;
        }

        return levelStyle;
    }

    /// <summary>
    /// Returns null only for a null input; otherwise it always returns a style, with each field set
    /// only when the matching element or attribute is present.
    /// </summary>
    private static ParagraphStyle? ExtractParagraphStyle(TextParagraphPropertiesType? paragraphProperties)
    {
        if (paragraphProperties == null)
        {
            return null;
        }

        ParagraphStyle paragraphStyle = new ParagraphStyle();
        // An explicit no-bullet element sets the bullet character to an empty string and skips any
        // character bullet check, so an unset field and a suppressed bullet stay distinguishable.
        if (paragraphProperties.GetFirstChild<NoBullet>() != null)
        {
            paragraphStyle.BulletCharacter = string.Empty;
        }
        else
        {
            CharacterBullet firstChild = paragraphProperties.GetFirstChild<CharacterBullet>();
            if (firstChild != null)
            {
                paragraphStyle.BulletCharacter = firstChild.Char;
            }
        }

        // Auto-numbering is read independently of the character bullet branch, so both can be
        // filled if both children exist.
        AutoNumberedBullet firstChild2 = paragraphProperties.GetFirstChild<AutoNumberedBullet>();
        if (firstChild2 != null)
        {
            // Takes the scheme type's string form and lowercases only its first character, e.g.
            // "ArabicPeriod" becomes "arabicPeriod"; a missing type leaves the field unset.
            string text = firstChild2.Type?.ToString() ?? string.Empty;
            if (!string.IsNullOrEmpty(text))
            {
                paragraphStyle.AutoNumberType = char.ToLowerInvariant(text[0]) + text.Substring(1);
            }

            if (firstChild2.StartAt?.Value is int startAt)
            {
                paragraphStyle.AutoNumberStartAt = startAt;
            }
        }

        // Follow-text wins over an explicit bullet font; a bullet font with no typeface attribute
        // stores an empty string rather than staying unset.
        if (paragraphProperties.GetFirstChild<BulletFontText>() != null)
        {
            paragraphStyle.BulletTypefaceFollowsText = true;
        }
        else
        {
            BulletFont firstChild3 = paragraphProperties.GetFirstChild<BulletFont>();
            if (firstChild3 != null)
            {
                paragraphStyle.BulletTypeface = firstChild3.Typeface?.Value ?? string.Empty;
            }
        }

        // As with the typeface, follow-text color wins, and an explicit bullet color is kept only
        // when ToProtoColor returns a value.
        if (paragraphProperties.GetFirstChild<BulletColorText>() != null)
        {
            paragraphStyle.BulletColorFollowsText = true;
        }
        else
        {
            Pptx.Color? color = ToProtoColor(paragraphProperties.GetFirstChild<BulletColor>());
            if (color != null)
            {
                paragraphStyle.BulletColor = color;
            }
        }

        // Size sources are checked in order follow-text, percentage, then points, so at most one
        // of the three size fields is set.
        if (paragraphProperties.GetFirstChild<BulletSizeText>() != null)
        {
            paragraphStyle.BulletSizeFollowsText = true;
        }
        else if (paragraphProperties.GetFirstChild<BulletSizePercentage>()?.Val?.Value is int value)
        {
            paragraphStyle.BulletSizePercent = value;
        }
        else if (paragraphProperties.GetFirstChild<BulletSizePoints>()?.Val?.Value is int value2)
        {
            paragraphStyle.BulletSizePoints = value2;
        }

        // Margins, indent and tab size are copied as raw integers with no unit conversion.
        if (paragraphProperties.LeftMargin?.Value is int value3)
        {
            paragraphStyle.MarginLeft = value3;
        }

        if (paragraphProperties.RightMargin?.Value is int value4)
        {
            paragraphStyle.MarginRight = value4;
        }

        if (paragraphProperties.Indent?.Value is int value5)
        {
            paragraphStyle.Indent = value5;
        }

        if (paragraphProperties.DefaultTabSize?.Value is int value6)
        {
            paragraphStyle.DefaultTabSize = value6;
        }

        // Each tab stop element yields one entry in document order, even if it has neither
        // position nor alignment.
        if (paragraphProperties.GetFirstChild<TabStopList>() is TabStopList firstChild4)
        {
            foreach (Drawing.TabStop item in firstChild4.Elements<Drawing.TabStop>())
            {
                Pptx.TabStop tabStop = new Pptx.TabStop();
                if (item.Position?.Value is int value7)
                {
                    tabStop.Position = value7;
                }

                // Alignment is stored only when it maps to a known value; a tab alignment outside
                // left, center, right and decimal leaves the field at its default.
                if (item.Alignment?.Value is TextTabAlignmentValues tabAlignment)
                {
                    TabStopAlignment tabStopAlignment = ToProtoTabStopAlignment(tabAlignment);
                    if (tabStopAlignment != TabStopAlignment.Unspecified)
                    {
                        tabStop.Alignment = tabStopAlignment;
                    }
                }

                paragraphStyle.TabStops.Add(tabStop);
            }
        }

        // For line spacing and for space before and after, a percentage value takes precedence
        // over a points value, so only one of each pair is set.
        TextSpacingType lineSpacing = paragraphProperties.LineSpacing;
        if (lineSpacing?.SpacingPercent?.Val?.Value is int value8)
        {
            paragraphStyle.LineSpacingPercent = value8;
        }
        else if (lineSpacing?.SpacingPoints?.Val?.Value is int value9)
        {
            paragraphStyle.LineSpacingPoints = value9;
        }

        if (paragraphProperties.SpaceBefore?.SpacingPercent?.Val?.Value is int value10)
        {
            paragraphStyle.SpaceBeforePercent = value10;
        }
        else if (paragraphProperties.SpaceBefore?.SpacingPoints?.Val?.Value is int value11)
        {
            paragraphStyle.SpaceBeforePoints = value11;
        }

        if (paragraphProperties.SpaceAfter?.SpacingPercent?.Val?.Value is int value12)
        {
            paragraphStyle.SpaceAfterPercent = value12;
        }
        else if (paragraphProperties.SpaceAfter?.SpacingPoints?.Val?.Value is int value13)
        {
            paragraphStyle.SpaceAfterPoints = value13;
        }

        return paragraphStyle;
    }

    /// <summary>
    /// Maps the four tab alignments one-to-one; any other value returns Unspecified, which the
    /// caller treats as "leave unset".
    /// </summary>
    private static TabStopAlignment ToProtoTabStopAlignment(TextTabAlignmentValues alignment)
    {
        if (alignment == TextTabAlignmentValues.Left)
        {
            return TabStopAlignment.Left;
        }

        if (alignment == TextTabAlignmentValues.Center)
        {
            return TabStopAlignment.Center;
        }

        if (alignment == TextTabAlignmentValues.Right)
        {
            return TabStopAlignment.Right;
        }

        if (alignment == TextTabAlignmentValues.Decimal)
        {
            return TabStopAlignment.Decimal;
        }

        return TabStopAlignment.Unspecified;
    }

    /// <summary>
    /// Returns three independent lists, each null when its style group is absent, and all three
    /// null when the text-styles element itself is missing.
    /// </summary>
    private static (List<LevelStyle>? Body, List<LevelStyle>? Title, List<LevelStyle>? Other) ParseTextStyles(TextStyles? textStyles, OpenXmlPart part)
    {
        if (textStyles == null)
        {
            return (Body: null, Title: null, Other: null);
        }

        List<LevelStyle>? body = null;
        List<LevelStyle>? title = null;
        List<LevelStyle>? other = null;
        BodyStyle bodyStyle = textStyles.BodyStyle;
        if (bodyStyle != null)
        {
            // Elements filtered to the paragraph properties base type yield the default and level
            // 1 to 9 entries in document order and skip other children.
            body = ParseLevelStyles(bodyStyle.Elements<TextParagraphPropertiesType>(), part);
        }

        TitleStyle titleStyle = textStyles.TitleStyle;
        if (titleStyle != null)
        {
            title = ParseLevelStyles(titleStyle.Elements<TextParagraphPropertiesType>(), part);
        }

        OtherStyle otherStyle = textStyles.OtherStyle;
        if (otherStyle != null)
        {
            other = ParseLevelStyles(otherStyle.Elements<TextParagraphPropertiesType>(), part);
        }

        return (Body: body, Title: title, Other: other);
    }

    /// <summary>
    /// Prefers the presentation's own theme part; only when that is missing does it take the first
    /// slide master whose theme part has a theme element.
    /// </summary>
    private static Pptx.Theme ExtractTheme(PresentationPart presentationPart)
    {
        ThemePart? themePart = presentationPart.ThemePart ?? presentationPart.SlideMasterParts?.Select((SlideMasterPart master) => master.ThemePart)?.FirstOrDefault((ThemePart tp) => tp?.Theme != null);
        // An absent or empty theme becomes a new empty Theme, so this overload never returns null.
        return ExtractTheme(themePart) ?? new Pptx.Theme();
    }

    /// <summary>
    /// Returns null when there is no theme element, and also when every checked section comes out
    /// empty.
    /// </summary>
    internal static Pptx.Theme? ExtractTheme(ThemePart? themePart)
    {
        if (themePart == null || themePart.Theme == null)
        {
            return null;
        }

        Pptx.Theme theme = new Pptx.Theme();
        string? text = themePart.Theme.Name?.Value;
        if (!string.IsNullOrEmpty(text))
        {
            theme.Name = text;
        }

        ThemeObjectDefaults? themeObjectDefaults = ExtractThemeObjectDefaults(themePart.Theme.ObjectDefaults);
        if (themeObjectDefaults != null)
        {
            theme.ObjectDefaults = themeObjectDefaults;
        }

        Drawing.ColorScheme? colorScheme = themePart.Theme.ThemeElements?.ColorScheme;
        if (colorScheme != null)
        {
            Pptx.ColorScheme value = new Pptx.ColorScheme
            {
                Name = colorScheme.Name
            };
            // The twelve scheme slots are read in a fixed order: six accents, the two dark and
            // light pairs, then the two hyperlink colors, so the output list follows this order.
            Color2Type[] source = new Color2Type[12]
            {
                colorScheme.Accent1Color,
                colorScheme.Accent2Color,
                colorScheme.Accent3Color,
                colorScheme.Accent4Color,
                colorScheme.Accent5Color,
                colorScheme.Accent6Color,
                colorScheme.Dark1Color,
                colorScheme.Light1Color,
                colorScheme.Dark2Color,
                colorScheme.Light2Color,
                colorScheme.Hyperlink,
                colorScheme.FollowedHyperlinkColor
            };
            List<ThemeColor> list = new List<ThemeColor>();
            foreach (Color2Type item in source)
            {
                if (item != null)
                {
                    // The slot's XML local name, such as "accent1" or "dk1", becomes the theme
                    // color name, so lookups depend on the schema element names.
                    string localName = item.LocalName;
                    Pptx.Color? color = ToProtoColor(item);
                    // Slots that are missing or whose color cannot be converted are skipped, so
                    // the list may hold fewer than twelve colors.
                    if (color != null)
                    {
                        list.Add(new ThemeColor
                        {
                            Name = localName,
                            Color = color
                        });
                    }
                }
            }

            value.Colors.AddRange(list);
            theme.ColorScheme = value;
        }

        FontScheme? fontScheme = themePart.Theme.ThemeElements?.FontScheme;
        if (fontScheme != null)
        {
            ThemeFontScheme themeFontScheme = new ThemeFontScheme();
            if (!string.IsNullOrEmpty(fontScheme.Name?.Value))
            {
                themeFontScheme.Name = fontScheme.Name.Value;
            }

            ThemeFontCollection? themeFontCollection = ExtractThemeFontCollection(fontScheme.MajorFont);
            if (themeFontCollection != null)
            {
                themeFontScheme.MajorFont = themeFontCollection;
            }

            ThemeFontCollection? themeFontCollection2 = ExtractThemeFontCollection(fontScheme.MinorFont);
            if (themeFontCollection2 != null)
            {
                themeFontScheme.MinorFont = themeFontCollection2;
            }

            // The font scheme is attached only if it has a name or at least one font collection,
            // e.g. a scheme with an empty name and no major or minor fonts is dropped.
            if (!string.IsNullOrEmpty(themeFontScheme.Name) || themeFontScheme.MajorFont != null || themeFontScheme.MinorFont != null)
            {
                theme.FontScheme = themeFontScheme;
            }
        }

        FormatScheme? formatScheme = themePart.Theme.ThemeElements?.FormatScheme;
        if (formatScheme != null)
        {
            Drawing.BackgroundFillStyleList backgroundFillStyleList = formatScheme.BackgroundFillStyleList;
            if (backgroundFillStyleList != null)
            {
                // Every child of the background list is offered to ToProtoFill with no second
                // argument; children it cannot convert are skipped, so positions can shift.
                foreach (OpenXmlElement childElement in backgroundFillStyleList.ChildElements)
                {
                    Pptx.Fill? fill = ToProtoFill(childElement, null);
                    if (fill != null)
                    {
                        theme.BackgroundFillStyleList.Add(fill);
                    }
                }
            }

            Drawing.LineStyleList lineStyleList = formatScheme.LineStyleList;
            if (lineStyleList != null)
            {
                // Each outline always adds one line entry, even when it has no width, fill or
                // dash, so the list keeps one entry per source outline.
                foreach (Outline item2 in lineStyleList.Elements<Outline>())
                {
                    Pptx.Line line = new Pptx.Line();
                    if (item2.Width != null)
                    {
                        line.WidthEmu = item2.Width.Value;
                    }

                    // The whole outline element is passed to ToProtoFill, which reads whatever
                    // fill it finds inside.
                    Pptx.Fill? fill2 = ToProtoFill(item2, null);
                    if (fill2 != null)
                    {
                        line.Fill = fill2;
                    }

                    PresetDash firstChild = item2.GetFirstChild<PresetDash>();
                    if (firstChild != null)
                    {
                        // The dash value may be null; PresetDashToProtoLineStyle receives it as
                        // is.
                        line.Style = PresetDashToProtoLineStyle(firstChild.Val?.Value);
                    }

                    theme.LineStyleList.Add(line);
                }
            }

            Drawing.EffectStyleList effectStyleList = formatScheme.EffectStyleList;
            if (effectStyleList != null)
            {
                // Each effect style adds one entry even without an effect list, so the list keeps
                // one entry per source style.
                foreach (Drawing.EffectStyle item3 in effectStyleList.Elements<Drawing.EffectStyle>())
                {
                    List<Effect>? list2 = ParseEffectList(item3.GetFirstChild<EffectList>());
                    Pptx.EffectStyle effectStyle = new Pptx.EffectStyle();
                    if (list2 != null)
                    {
                        effectStyle.Effects.AddRange(list2);
                    }

                    theme.EffectStyleList.Add(effectStyle);
                }
            }

            Drawing.FillStyleList fillStyleList = formatScheme.FillStyleList;
            if (fillStyleList != null)
            {
                foreach (OpenXmlElement childElement2 in fillStyleList.ChildElements)
                {
                    Pptx.Fill? fill3 = ToProtoFill(childElement2, null);
                    if (fill3 != null)
                    {
                        theme.FillStyleList.Add(fill3);
                    }
                }
            }
        }

        // The emptiness test covers the name, the color, font and object-default sections, and the
        // background, line and effect lists.
        if (string.IsNullOrEmpty(theme.Name) && theme.ColorScheme == null && theme.FontScheme == null && theme.ObjectDefaults == null && theme.BackgroundFillStyleList.Count <= 0 && theme.LineStyleList.Count <= 0 && theme.EffectStyleList.Count <= 0)
        {
            return null;
        }

        return theme;
    }

    /// <summary>
    /// Returns null unless at least one typeface is non-empty, e.g. a collection with only an empty
    /// Latin typeface gives null.
    /// </summary>
    private static ThemeFontCollection? ExtractThemeFontCollection(FontCollectionType? fontCollection)
    {
        if (fontCollection == null)
        {
            return null;
        }

        ThemeFontCollection themeFontCollection = new ThemeFontCollection();
        bool hasAnyFont = false;
        // The Latin, East Asian and complex-script typefaces are each copied only when non-empty,
        // and each sets the found flag.
        if (!string.IsNullOrEmpty(fontCollection.LatinFont?.Typeface?.Value))
        {
            themeFontCollection.LatinTypeface = fontCollection.LatinFont.Typeface.Value;
            hasAnyFont = true;
        }

        if (!string.IsNullOrEmpty(fontCollection.EastAsianFont?.Typeface?.Value))
        {
            themeFontCollection.EastAsianTypeface = fontCollection.EastAsianFont.Typeface.Value;
            hasAnyFont = true;
        }

        if (!string.IsNullOrEmpty(fontCollection.ComplexScriptFont?.Typeface?.Value))
        {
            themeFontCollection.ComplexScriptTypeface = fontCollection.ComplexScriptFont.Typeface.Value;
            hasAnyFont = true;
        }

        foreach (SupplementalFont item in fontCollection.Elements<SupplementalFont>())
        {
            // A supplemental font counts only when both its script and typeface are non-empty;
            // entries missing either are dropped.
            if (!string.IsNullOrEmpty(item.Script?.Value) && !string.IsNullOrEmpty(item.Typeface?.Value))
            {
                themeFontCollection.SupplementalFonts.Add(new SupplementalThemeFont
                {
                    Script = item.Script.Value,
                    Typeface = item.Typeface.Value
                });
                hasAnyFont = true;
            }
        }

        if (!hasAnyFont)
        {
            return null;
        }

        return themeFontCollection;
    }

    /// <summary>
    /// Reads the shape, line and text defaults separately and returns null when none of the three
    /// is present.
    /// </summary>
    private static ThemeObjectDefaults? ExtractThemeObjectDefaults(Drawing.ObjectDefaults? objectDefaults)
    {
        if (objectDefaults == null)
        {
            return null;
        }

        ThemeObjectDefaults themeObjectDefaults = new ThemeObjectDefaults();
        if (objectDefaults.ShapeDefault != null)
        {
            themeObjectDefaults.Shape = ExtractThemeObjectDefault(objectDefaults.ShapeDefault);
        }

        if (objectDefaults.LineDefault != null)
        {
            themeObjectDefaults.Line = ExtractThemeObjectDefault(objectDefaults.LineDefault);
        }

        if (objectDefaults.TextDefault != null)
        {
            themeObjectDefaults.Text = ExtractThemeObjectDefault(objectDefaults.TextDefault);
        }

        if (themeObjectDefaults.Shape == null && themeObjectDefaults.Line == null && themeObjectDefaults.Text == null)
        {
            return null;
        }

        return themeObjectDefaults;
    }

    /// <summary>
    /// Builds an element from a default definition in the same way as a slide shape: shape
    /// properties, text body, list style, then style references.
    /// </summary>
    private static Pptx.Element ExtractThemeObjectDefault(DefaultShapeDefinitionType shapeDefinition)
    {
        Pptx.Element element = new Pptx.Element();
        // The element is marked as a shape only when shape properties parse to a result; otherwise
        // its type stays at the default.
        ShapeElement? shapeElement = ParseShapeProperties(shapeDefinition.ShapeProperties, null, element, false);
        if (shapeElement != null)
        {
            element.Shape = shapeElement;
            element.Type = ElementType.Shape;
        }

        // Only the level styles and the text style of the returned tuple are used; the middle item
        // is discarded.
        var (levelStyles, _, textStyle) = ParseTextBodyCore(shapeDefinition.BodyProperties, shapeDefinition.ListStyle, null, false, null);
        // The text style is assigned only when body properties exist, even though
        // ParseTextBodyCore runs in every case.
        if (shapeDefinition.BodyProperties != null)
        {
            element.TextStyle = textStyle;
        }

        DefaultParagraphProperties? defaultParagraphProperties = shapeDefinition.ListStyle?.DefaultParagraphProperties;
        if (defaultParagraphProperties != null)
        {
            // The list style's default paragraph properties are added as level 0 ahead of the
            // parsed level styles, so level 0 comes first in the list.
            element.LevelsStyles.Add(ExtractLevelStyle(defaultParagraphProperties, 0, null));
        }

        if (levelStyles != null)
        {
            element.LevelsStyles.AddRange(levelStyles);
        }

        // Style references are applied last, after the shape, text style and level styles are
        // already in place.
        ApplyStyleReferences(element, shapeDefinition.ShapeStyle);
        return element;
    }
}
