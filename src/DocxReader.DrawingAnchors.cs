/*
 * Turns Word drawing anchors, text-box body properties and numbering parts into the program's
 * placement, wrap, text style and numbering models. An anchor's horizontal position is resolved
 * against page or margin bounds, which ResolveSectionBoundsEmu derives from the section's page
 * setup, while a paragraph-relative vertical offset is read separately. Text-box body properties
 * become a text style whose autofit comes from ParseWordShapeAutoFit, and enum attributes go
 * through the token helpers at the end. The methods keep no shared state; only CreateElementId
 * differs from call to call, since it draws on a new GUID.
 */
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocxDocument = DocumentFormat.OpenXml.Wordprocessing.Document;
using DocxTableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;
using Bradavel.Coworker.Pptx;
using ProtoTextAutoFit = Bradavel.Coworker.Pptx.TextAutoFit;
using ProtoTextStyle = Bradavel.Coworker.Pptx.TextStyle;
using Math = System.Math;

public static partial class DocxReader
{
    /// <summary>
    /// Copies each distance attribute that is present onto the placement; an absent attribute
    /// leaves the placement's existing value untouched.
    /// </summary>
    private static void ApplyDrawingDistances(
        ElementPlacement placement,
        UInt32Value? distTop,
        UInt32Value? distBottom,
        UInt32Value? distLeft,
        UInt32Value? distRight)
    {
        if (distTop is not null)
        {
            placement.DistanceTopEmu = distTop.Value;
        }

        if (distBottom is not null)
        {
            placement.DistanceBottomEmu = distBottom.Value;
        }

        if (distLeft is not null)
        {
            placement.DistanceLeftEmu = distLeft.Value;
        }

        if (distRight is not null)
        {
            placement.DistanceRightEmu = distRight.Value;
        }
    }

    private static ElementWrap? BuildDrawingWrap(DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor anchor)
    {
        // Only the first wrap child counts; an anchor with no wrap element yields null rather than
        // a default wrap.
        var wrapNode = anchor.ChildElements.FirstOrDefault(child =>
            child is WrapNone
            || child is WrapSquare
            || child is WrapTight
            || child is WrapThrough
            || child is WrapTopBottom);
        switch (wrapNode)
        {
            case WrapNone:
                return new ElementWrap
                {
                    Type = ElementWrapType.None
                };
            case WrapSquare wrapSquare:
                return BuildDrawingWrap(ElementWrapType.Square, wrapSquare.WrapText);
            case WrapTight wrapTight:
                return BuildDrawingWrap(ElementWrapType.Tight, wrapTight.WrapText);
            case WrapThrough wrapThrough:
                return BuildDrawingWrap(ElementWrapType.Through, wrapThrough.WrapText);
            case WrapTopBottom:
                return new ElementWrap
                {
                    Type = ElementWrapType.TopAndBottom
                };
            default:
                return null;
        }
    }

    private static ElementWrap BuildDrawingWrap(
        ElementWrapType type,
        EnumValue<WrapTextValues>? wrapText)
    {
        // Builds a wrap of the given type and sets Side only when the attribute carries a
        // non-empty token, so a wrap without the attribute keeps Side unset.
        var wrap = new ElementWrap
        {
            Type = type
        };

        var wrapTextToken = GetOpenXmlEnumToken(wrapText);
        if (!string.IsNullOrEmpty(wrapTextToken))
        {
            wrap.Side = wrapTextToken;
        }

        return wrap;
    }

    private static ProtoTextStyle? ParseWordShapeTextStyle(DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBodyProperties? bodyProperties)
    {
        if (bodyProperties is null)
        {
            return null;
        }

        // hasValue records whether any property was copied, so a body element with no recognised
        // settings returns null instead of an empty style.
        var textStyle = new ProtoTextStyle();
        var hasValue = false;

        if (bodyProperties.LeftInset?.HasValue == true)
        {
            textStyle.LeftInset = bodyProperties.LeftInset.Value;
            hasValue = true;
        }

        if (bodyProperties.RightInset?.HasValue == true)
        {
            textStyle.RightInset = bodyProperties.RightInset.Value;
            hasValue = true;
        }

        if (bodyProperties.TopInset?.HasValue == true)
        {
            textStyle.TopInset = bodyProperties.TopInset.Value;
            hasValue = true;
        }

        if (bodyProperties.BottomInset?.HasValue == true)
        {
            textStyle.BottomInset = bodyProperties.BottomInset.Value;
            hasValue = true;
        }

        if (bodyProperties.Anchor?.HasValue == true)
        {
            textStyle.Anchor = PptxReader.AnchorToAnchorType(bodyProperties.Anchor.Value);
            hasValue = true;
        }

        if (bodyProperties.Vertical is not null)
        {
            textStyle.Vertical = PptxReader.VerticalToVerticalType(bodyProperties.Vertical.Value);
            hasValue = true;
        }

        if (bodyProperties.Rotation?.HasValue == true)
        {
            // DrawingML angles count in 60000ths of a degree; integer division truncates, so
            // 5400000 gives 90 and 30000 gives 0.
            textStyle.Rotation = bodyProperties.Rotation.Value / 60000;
            hasValue = true;
        }

        if (bodyProperties.UseParagraphSpacing?.HasValue == true)
        {
            textStyle.UseParagraphSpacing = bodyProperties.UseParagraphSpacing.Value;
            hasValue = true;
        }

        if (bodyProperties.Wrap is not null)
        {
            textStyle.Wrap = PptxReader.WrapToTextWrappingType(bodyProperties.Wrap.Value);
            hasValue = true;
        }

        var autoFit = ParseWordShapeAutoFit(bodyProperties);
        if (autoFit is not null)
        {
            textStyle.AutoFit = autoFit;
            hasValue = true;
        }

        return hasValue ? textStyle : null;
    }

    /// <summary>
    /// Checks NoAutoFit, then NormalAutoFit, then ShapeAutoFit, and returns the first one found, so
    /// a container holding several still maps to one choice; none gives null.
    /// </summary>
    private static ProtoTextAutoFit? ParseWordShapeAutoFit(DocumentFormat.OpenXml.OpenXmlElement container)
    {
        if (container.GetFirstChild<DocumentFormat.OpenXml.Drawing.NoAutoFit>() is not null)
        {
            return new ProtoTextAutoFit
            {
                NoAutofit = new ProtoTextAutoFit.Types.NoAutoFit()
            };
        }

        var normal = container.GetFirstChild<DocumentFormat.OpenXml.Drawing.NormalAutoFit>();
        if (normal is not null)
        {
            var normalAutoFit = new ProtoTextAutoFit.Types.NormalAutoFit();
            // Font scale and line-space reduction are copied only when their attributes exist,
            // leaving the proto fields at their defaults otherwise.
            if (normal.FontScale?.Value is { } fontScale)
            {
                normalAutoFit.FontScale = fontScale;
            }

            if (normal.LineSpaceReduction?.Value is { } lineSpaceReduction)
            {
                normalAutoFit.LineSpaceReduction = lineSpaceReduction;
            }

            return new ProtoTextAutoFit
            {
                NormalAutoFit = normalAutoFit
            };
        }

        if (container.GetFirstChild<DocumentFormat.OpenXml.Drawing.ShapeAutoFit>() is not null)
        {
            return new ProtoTextAutoFit
            {
                ShapeAutoFit = new ProtoTextAutoFit.Types.ShapeAutoFit()
            };
        }

        return null;
    }

    private static (long SlideWidthEmu, long MarginLeftEmu, long SafeWidthEmu)
        ResolveSectionBoundsEmu(Bradavel.Coworker.Docx.DocumentSection? section)
    {
        // A missing section, page setup or margin falls back to width 12240 and margins 1440, all
        // handled as twips before conversion.
        var pageSetup = section?.PageSetup;
        var pageWidthTwips = pageSetup?.WidthEmu ?? 12240;
        var marginLeftTwips = pageSetup?.PageMargin?.Left ?? 1440;
        var marginRightTwips = pageSetup?.PageMargin?.Right ?? 1440;
        // Clamped to at least 1 so later centering never works with a zero or negative span; with
        // the defaults, 12240 - 1440 - 1440 = 9360 twips, which TwipsToEmu turns into 5943600.
        var safeWidthTwips = Math.Max(1, pageWidthTwips - marginLeftTwips - marginRightTwips);

        return (TwipsToEmu(pageWidthTwips), TwipsToEmu(marginLeftTwips), TwipsToEmu(safeWidthTwips));
    }

    private static string CreateElementId()
    {
        // The N format gives 32 hex digits without hyphens after the prefix.
        return $"element-{Guid.NewGuid():N}";
    }

    private static string AppendElementIdMarker(string? id, string marker)
    {
        // A null or empty id gets a fresh one; the ordinal substring check keeps the marker from
        // being added twice, so "element-x" with "m" becomes "element-x;m", and a second call
        // leaves it unchanged.
        var normalizedId = string.IsNullOrEmpty(id) ? CreateElementId() : id;
        return normalizedId.Contains(marker, StringComparison.Ordinal) ? normalizedId : $"{normalizedId};{marker}";
    }

    private static long? ResolveAnchorXEmu(
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor,
        long imageWidth,
        (long SlideWidthEmu, long MarginLeftEmu, long SafeWidthEmu) bounds)
    {
        var horizontalPosition = anchor?.HorizontalPosition;
        if (horizontalPosition is null)
        {
            return null;
        }

        // The position reference is compared in lower case, so "page" matches however the
        // attribute is cased.
        var relativeFrom = GetNormalizedOpenXmlEnumToken(horizontalPosition.RelativeFrom);
        if (horizontalPosition.PositionOffset is not null
            && long.TryParse(horizontalPosition.PositionOffset.InnerText, NumberStyles.Integer,
                CultureInfo.InvariantCulture, out var offsetEmu))
        {
            // An explicit offset wins over alignment; only "page" uses it as is, and every other
            // reference, such as column or margin, is shifted by the left margin, so offset 100000
            // with margin 914400 gives 1014400.
            return relativeFrom == "page" ? offsetEmu : bounds.MarginLeftEmu + offsetEmu;
        }

        var alignment = horizontalPosition.HorizontalAlignment?.InnerText?.Trim().ToLowerInvariant();
        if (string.IsNullOrEmpty(alignment))
        {
            return null;
        }

        // Alignment places the drawing inside either the whole page width from zero or the safe
        // width from the left margin.
        var baseStart = relativeFrom == "page" ? 0 : bounds.MarginLeftEmu;
        var availableSpan = relativeFrom == "page" ? bounds.SlideWidthEmu : bounds.SafeWidthEmu;
        // Example: margin 914400, safe width 5943600 and image width 1943600 give center 914400 +
        // 2000000 = 2914400; an image wider than the span is clamped to baseStart, and any
        // unlisted alignment such as left or inside also yields baseStart.
        return alignment switch
        {
            "center" => baseStart + Math.Max(0, (availableSpan - imageWidth) / 2),
            "right" => baseStart + Math.Max(0, availableSpan - imageWidth),
            _ => baseStart
        };
    }

    /// <summary>
    /// Returns a value only for paragraph-relative anchors; anything else, or no vertical position,
    /// gives null so callers can tell the two apart.
    /// </summary>
    private static long? ResolveParagraphRelativeAnchorYOffsetEmu(DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor? anchor)
    {
        var verticalPosition = anchor?.VerticalPosition;
        if (verticalPosition is null)
        {
            return null;
        }

        var relativeFrom = GetNormalizedOpenXmlEnumToken(verticalPosition.RelativeFrom);
        if (!string.Equals(relativeFrom, "paragraph", StringComparison.Ordinal))
        {
            return null;
        }

        if (verticalPosition.PositionOffset is null)
        {
            // A paragraph-relative anchor without an offset, or with text that does not parse,
            // counts as offset 0.
            return 0;
        }

        return long.TryParse(verticalPosition.PositionOffset.InnerText, NumberStyles.Integer,
            CultureInfo.InvariantCulture, out var offsetEmu)
            ? offsetEmu
            : 0L;
    }

    /// <summary>
    /// One twip is 635 EMU, so 1440 twips become 914400.
    /// </summary>
    private static long TwipsToEmu(long twips)
    {
        return twips * 635L;
    }

    /// <summary>
    /// Looks the target up exactly, then with leading slashes removed, so "/media/a.png" can match
    /// a "media/a.png" key; with no match or no map the target itself is the id.
    /// </summary>
    private static string ResolveImageId(string originalTarget, IReadOnlyDictionary<string, string>? imageIdByTarget)
    {
        if (imageIdByTarget is null)
        {
            return originalTarget;
        }

        if (imageIdByTarget.TryGetValue(originalTarget, out var imageId))
        {
            return imageId;
        }

        var normalizedTarget = originalTarget.TrimStart('/');
        if (imageIdByTarget.TryGetValue(normalizedTarget, out imageId))
        {
            return imageId;
        }

        return originalTarget;
    }

    private static List<Bradavel.Coworker.Docx.NumberingDefinition> ExtractNumberingDefinitions(MainDocumentPart? mainDocumentPart)
    {
        var definitions = new List<Bradavel.Coworker.Docx.NumberingDefinition>();
        var numberingPart = mainDocumentPart?.NumberingDefinitionsPart;
        var numbering = numberingPart?.Numbering;
        if (numbering is null)
        {
            return definitions;
        }

        // Abstract definitions are keyed by their id as invariant text so instances can look them
        // up by string; duplicate ids make ToDictionary throw.
        var abstractNums = numbering.Elements<AbstractNum>()
            .Where(item => item.AbstractNumberId is not null)
            .ToDictionary(item => item.AbstractNumberId!.Value.ToString(CultureInfo.InvariantCulture), item => item);

        foreach (var instance in numbering.Elements<NumberingInstance>())
        {
            var numId = instance.NumberID?.ToString();
            var abstractNumId = instance.GetFirstChild<AbstractNumId>()?.Val is { } value
                ? value.Value.ToString(CultureInfo.InvariantCulture)
                : null;
            // Instances without a number id are skipped, while an instance whose abstract id is
            // missing or unknown is still added with no levels and, in the first case, an empty
            // AbstractNumId.
            if (string.IsNullOrEmpty(numId))
            {
                continue;
            }

            var definition = new Bradavel.Coworker.Docx.NumberingDefinition
            {
                NumId = numId,
                AbstractNumId = abstractNumId ?? string.Empty
            };

            if (!string.IsNullOrEmpty(abstractNumId)
                && abstractNums.TryGetValue(abstractNumId, out var abstractNum))
            {
                // Levels are added in document order, and a level without an index is treated as
                // level 0.
                foreach (var level in abstractNum.Elements<DocumentFormat.OpenXml.Wordprocessing.Level>())
                {
                    var parsedLevel = new Bradavel.Coworker.Docx.NumberingLevel
                    {
                        Level = level.LevelIndex?.Value ?? 0
                    };

                    // numFmt and pStyle are read by local name through GetWordValAttribute; empty
                    // values leave the fields unset.
                    var numberFormat = GetWordValAttribute(level, "numFmt");
                    if (!string.IsNullOrEmpty(numberFormat))
                    {
                        parsedLevel.NumberFormat = numberFormat;
                    }

                    var levelText = level.GetFirstChild<LevelText>()?.Val?.Value;
                    if (!string.IsNullOrEmpty(levelText))
                    {
                        parsedLevel.LevelText = levelText;
                    }

                    var startAt = level.GetFirstChild<StartNumberingValue>()?.Val?.Value;
                    if (startAt is not null)
                    {
                        parsedLevel.StartAt = startAt.Value;
                    }

                    var paragraphStyleId = GetWordValAttribute(level, "pStyle");
                    if (!string.IsNullOrEmpty(paragraphStyleId))
                    {
                        parsedLevel.ParagraphStyleId = paragraphStyleId;
                    }

                    definition.Levels.Add(parsedLevel);
                }
            }

            definitions.Add(definition);
        }

        return definitions;
    }

    private static string? GetWordValAttribute(OpenXmlElement? container, string localName)
    {
        if (container is null)
        {
            return null;
        }

        // Matches the first child by local name alone, whatever its namespace, then reads its val
        // attribute in the WordprocessingML namespace; an empty value is reported as null.
        var element = container.ChildElements.FirstOrDefault(candidate => candidate.LocalName == localName);
        if (element is null)
        {
            return null;
        }

        var attribute = element.GetAttribute("val", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
        if (!string.IsNullOrEmpty(attribute.Value))
        {
            return attribute.Value;
        }

        return null;
    }

    private static string? GetOpenXmlEnumToken<T>(EnumValue<T>? value) where T : struct, IEnumValue, IEnumValueFactory<T>
    {
        if (value is null)
        {
            return null;
        }

        // Reading the typed value can throw for text that is not a defined token, so the raw
        // attribute text is returned in that case.
        try
        {
            return value.Value.Value;
        }
        catch (Exception)
        {
            return value.InnerText;
        }
    }

    private static string? GetNormalizedOpenXmlEnumToken<T>(EnumValue<T>? value) where T : struct, IEnumValue, IEnumValueFactory<T>
    {
        // Trims and lower-cases the token so callers can compare with plain ordinal strings like
        // "page" and "paragraph".
        return GetOpenXmlEnumToken(value)?.Trim().ToLowerInvariant();
    }
}
