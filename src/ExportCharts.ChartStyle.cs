/*
 * Turns the style data of a chart message into chart-style and color-style parts on an extended
 * chart part, and picks the builder for histogram and Pareto chart spaces. AttachChartPartData is
 * the entry point. For seven extended chart types with chart data present, it writes the style
 * parts and then attaches external data. The chart style is built entry by entry, each with line,
 * fill, effect and font references, shape properties, default text properties and body properties.
 * Builders return null when the source holds nothing to write, and their callers then leave that
 * element out.
 */
using System;

using System.Collections.Generic;


using System.Linq;

using A = DocumentFormat.OpenXml.Drawing;

using Bundle = Bradavel.Coworker.Bundle;

using c = DocumentFormat.OpenXml.Drawing.Charts;

using C2013 = DocumentFormat.OpenXml.Office2013.Drawing.Chart;







using CS = DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;


using CXS = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;

using DRW = DocumentFormat.OpenXml.Office2016.Drawing;

using P = DocumentFormat.OpenXml.Presentation;

using ProtoBuf = Google.Protobuf.Collections;

using W = DocumentFormat.OpenXml.Wordprocessing;

using X = DocumentFormat.OpenXml;

using X14 = DocumentFormat.OpenXml.Office2010.Excel;

using Packaging = DocumentFormat.OpenXml.Packaging;

internal static partial class ExportCharts
{
    /// <summary>
    /// Any chart type other than Histogram or Pareto gets null, so callers must check the result.
    /// </summary>
    internal static CXS.ChartSpace BuildHistogramOrParetoChartSpace(Bradavel.Coworker.Pptx.Chart chart)
    {
        if (chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Histogram)
        {
            return BuildHistogramChartSpace(chart);
        }
        if (chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Pareto)
        {
            return BuildParetoChartSpace(chart);
        }
        return null;
    }

    public static void AttachChartPartData(Packaging::ExtendedChartPart chartPart, CXS::ChartSpace chartSpace, Bradavel.Coworker.Pptx.Chart chart, Bundle::ArtifactBundle bundle)
    {
        // Any other chart type leaves the part untouched.
        if (!(chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Histogram
            || chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Pareto
            || chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Waterfall
            || chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Funnel
            || chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Treemap
            || chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Sunburst
            || chart.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.BoxWhisker))
        {
            return;
        }
        CXS::ChartData chartData = chartSpace.ChartData;
        // Without chart data on the chart space, neither style parts nor external data are
        // attached.
        if (chartData == null)
        {
            return;
        }
        // Style parts are created before the external data is attached.
        AttachChartPartStyle(chartPart, chart);
        AttachChartExternalData(chartPart, chartData, chart.ExternalData, bundle);
    }

    private static void AttachChartPartStyle(Packaging::ExtendedChartPart chartPart, Bradavel.Coworker.Pptx.Chart chart)
    {
        Bradavel.Coworker.Pptx.ChartStyleRef style = chart.Style;
        if (style == null)
        {
            return;
        }
        // A chart style part is created only when at least one entry exists. Save then writes the
        // built element into the new part.
        if (style.ChartStyleEntries.Count > 0)
        {
            Packaging::ChartStylePart stylePart = chartPart.AddNewPart<Packaging::ChartStylePart>();
            stylePart.ChartStyle = BuildChartStyle(style);
            stylePart.ChartStyle.Save(stylePart);
        }
        // A color style part needs both a non-empty method and a non-empty palette. For example, a
        // palette of colors with an empty method writes nothing.
        if (!string.IsNullOrEmpty(style.ColorStyleMethod) && style.Palette.Count != 0)
        {
            CS.ColorStyle colorStyle = new CS::ColorStyle { Method = style.ColorStyleMethod };
            // A negative or unset id leaves Id off, but zero is kept here, unlike the chart style
            // id.
            if (style.HasColorStyleId && style.ColorStyleId >= 0)
            {
                colorStyle.Id = (uint)style.ColorStyleId;
            }
            foreach (Bradavel.Coworker.Pptx.Color color in style.Palette)
            {
                // Colors that FromProtoColor cannot map come back null and are skipped.
                X::OpenXmlElement colorElement = ExportDrawingUtils.FromProtoColor(color);
                if (colorElement != null)
                {
                    colorStyle.Append(colorElement);
                }
            }
            // Each color transform becomes its own variation element appended after the palette
            // colors.
            foreach (Bradavel.Coworker.Pptx.ColorTransform variation in style.ColorStyleVariations)
            {
                CS::ColorStyleVariation colorStyleVariation = new CS::ColorStyleVariation();
                ExportDrawingUtils.AppendColorTransform(colorStyleVariation, variation);
                colorStyle.Append(colorStyleVariation);
            }
            // The part is added only if some color or variation was appended. A palette whose
            // colors all map to null, with no variations, yields no part.
            if (colorStyle.HasChildren)
            {
                Packaging::ChartColorStylePart colorStylePart = chartPart.AddNewPart<Packaging::ChartColorStylePart>();
                colorStylePart.ColorStyle = colorStyle;
                colorStyle.Save(colorStylePart);
            }
        }
    }

    private static CS::ChartStyle BuildChartStyle(Bradavel.Coworker.Pptx.ChartStyleRef style)
    {
        // Entries keep their source order in the style.
        List<X::OpenXmlElement> entries = [];
        foreach (Bradavel.Coworker.Pptx.ChartStyleEntry entry in style.ChartStyleEntries)
        {
            CS::StyleEntry styleEntry = BuildChartStyleEntry(entry);
            if (styleEntry != null)
            {
                entries.Add(styleEntry);
                // The marker layout goes directly after each DataPointMarker entry, so two such
                // entries produce two layouts. An entry whose kind maps to null gets no layout
                // either.
                if (entry.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointMarker && style.ChartStyleMarkerLayout != null)
                {
                    entries.Add(BuildChartStyleMarkerLayout(style.ChartStyleMarkerLayout));
                }
            }
        }
        CS::ChartStyle chartStyle = new CS::ChartStyle(entries);
        // A zero or unset style id leaves the Id attribute off.
        if (style.HasStyleId && style.StyleId > 0)
        {
            chartStyle.Id = (uint)style.StyleId;
        }
        return chartStyle;
    }

    private static CS::StyleEntry BuildChartStyleEntry(Bradavel.Coworker.Pptx.ChartStyleEntry source)
    {
        // Kinds without a mapping yield null, and BuildChartStyle drops the whole entry.
        CS::StyleEntry entry = CreateChartStyleEntry(source.Kind);
        if (entry == null)
        {
            return null;
        }
        if (source.HasModifiers)
        {
            // Setting InnerText parses the modifier string as a whitespace-separated list.
            entry.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = source.Modifiers
            };
        }
        // The reference builders return null for a missing reference, which leaves that reference
        // off the entry.
        entry.LineReference = BuildChartStyleLineReference(source.LineReference);
        if (source.HasLineWidthScale)
        {
            entry.LineWidthScale = new CS::LineWidthScale(source.LineWidthScale);
        }
        entry.FillReference = BuildChartStyleFillReference(source.FillReference);
        entry.EffectReference = BuildChartStyleEffectReference(source.EffectReference);
        entry.FontReference = BuildChartStyleFontReference(source.FontReference);
        // Shape, text and body properties are assigned only when there is something to write.
        CS::ShapeProperties shapeProperties = BuildChartStyleShapeProperties(source);
        if (shapeProperties != null)
        {
            entry.ShapeProperties = shapeProperties;
        }
        CS::TextCharacterPropertiesType textStyle = BuildChartStyleTextStyle(source.TextStyle);
        if (textStyle != null)
        {
            entry.TextCharacterPropertiesType = textStyle;
        }
        if (source.Body != null)
        {
            entry.TextBodyProperties = BuildChartStyleTextBodyProperties(source.Body);
        }
        return entry;
    }

    private static CS::StyleEntry CreateChartStyleEntry(Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind kind)
    {
        switch (kind)
        {
            // Most kinds map to the style element of the same name. DataTable, Legend, Title and
            // Trendline map to the classes with a Style suffix.
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.AxisTitle:
                return new CS::AxisTitle();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.CategoryAxis:
                return new CS::CategoryAxis();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ChartArea:
                return new CS::ChartArea();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataLabel:
                return new CS::DataLabel();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataLabelCallout:
                return new CS::DataLabelCallout();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPoint:
                return new CS::DataPoint();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPoint3D:
                return new CS::DataPoint3D();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointLine:
                return new CS::DataPointLine();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointMarker:
                return new CS::DataPointMarker();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointWireframe:
                return new CS::DataPointWireframe();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataTable:
                return new CS::DataTableStyle();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DownBar:
                return new CS::DownBar();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DropLine:
                return new CS::DropLine();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ErrorBar:
                return new CS::ErrorBar();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Floor:
                return new CS::Floor();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.GridlineMajor:
                return new CS::GridlineMajor();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.GridlineMinor:
                return new CS::GridlineMinor();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.HiLoLine:
                return new CS::HiLoLine();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.LeaderLine:
                return new CS::LeaderLine();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Legend:
                return new CS::LegendStyle();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.PlotArea:
                return new CS::PlotArea();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.PlotArea3D:
                return new CS::PlotArea3D();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.SeriesAxis:
                return new CS::SeriesAxis();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.SeriesLine:
                return new CS::SeriesLine();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Title:
                return new CS::TitleStyle();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Trendline:
                return new CS::TrendlineStyle();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.TrendlineLabel:
                return new CS::TrendlineLabel();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.UpBar:
                return new CS::UpBar();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.ValueAxis:
                return new CS::ValueAxis();
            case Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.Wall:
                return new CS::Wall();
        }
        // Unspecified or unlisted kinds fall through to null.
        return null;
    }

    /// <summary>
    /// Line, fill and effect references share one shape: an optional index, optional modifiers,
    /// then at most one color child.
    /// </summary>
    private static CS::LineReference BuildChartStyleLineReference(Bradavel.Coworker.Pptx.ChartStyleReference reference)
    {
        if (reference == null)
        {
            return null;
        }
        CS::LineReference ret = new CS::LineReference();
        if (reference.HasIndex)
        {
            ret.Index = reference.Index;
        }
        if (reference.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = reference.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, reference.Color, reference.StyleColor);
        return ret;
    }

    private static CS::FillReference BuildChartStyleFillReference(Bradavel.Coworker.Pptx.ChartStyleReference reference)
    {
        if (reference == null)
        {
            return null;
        }
        CS::FillReference ret = new CS::FillReference();
        if (reference.HasIndex)
        {
            ret.Index = reference.Index;
        }
        if (reference.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = reference.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, reference.Color, reference.StyleColor);
        return ret;
    }

    private static CS::EffectReference BuildChartStyleEffectReference(Bradavel.Coworker.Pptx.ChartStyleReference reference)
    {
        if (reference == null)
        {
            return null;
        }
        CS::EffectReference ret = new CS::EffectReference();
        if (reference.HasIndex)
        {
            ret.Index = reference.Index;
        }
        if (reference.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = reference.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, reference.Color, reference.StyleColor);
        return ret;
    }

    private static CS::FontReference BuildChartStyleFontReference(Bradavel.Coworker.Pptx.ChartStyleFontReference reference)
    {
        if (reference == null)
        {
            return null;
        }
        CS::FontReference ret = new CS::FontReference();
        // The font reference index is an enum mapped to the font collection. Unspecified leaves
        // Index unset.
        A::FontCollectionIndexValues? index = MapChartStyleFontIndex(reference.Index);
        if (index.HasValue)
        {
            ret.Index = index.Value;
        }
        if (reference.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = reference.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, reference.Color, reference.StyleColor);
        return ret;
    }

    private static void AppendChartStyleReferenceColor(X::OpenXmlCompositeElement target, Bradavel.Coworker.Pptx.Color color, string styleColor)
    {
        // A non-empty style color name wins and the proto color is ignored. Otherwise the proto
        // color is used, and nothing is appended if it maps to null.
        if (!string.IsNullOrEmpty(styleColor))
        {
            target.Append(new CS::StyleColor
            {
                Val = styleColor
            });
            return;
        }
        X::OpenXmlElement openXmlElement = ExportDrawingUtils.FromProtoColor(color);
        if (openXmlElement != null)
        {
            target.Append(openXmlElement);
        }
    }

    /// <summary>
    /// None, Minor and Major map one to one, Unspecified returns null, and any other value throws
    /// InvalidOperationException.
    /// </summary>
    private static A::FontCollectionIndexValues? MapChartStyleFontIndex(Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex fontIndex)
    {
        if (fontIndex == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.None)
        {
            return A::FontCollectionIndexValues.None;
        }
        if (fontIndex == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.Minor)
        {
            return A::FontCollectionIndexValues.Minor;
        }
        if (fontIndex == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.Major)
        {
            return A::FontCollectionIndexValues.Major;
        }
        if (fontIndex == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.Unspecified)
        {
            return null;
        }
        throw new InvalidOperationException($"Unsupported chart style font index {fontIndex}.");
    }

    private static CS::ShapeProperties BuildChartStyleShapeProperties(Bradavel.Coworker.Pptx.ChartStyleEntry entry)
    {
        // Fill is appended before the outline, the order the shape properties sequence needs. With
        // neither present the method returns null.
        CS::ShapeProperties shapeProperties = new CS::ShapeProperties();
        bool hasContent = false;
        X::OpenXmlElement openXmlElement = ExportDrawingUtils.FromProtoFill(entry.Fill);
        if (openXmlElement != null)
        {
            shapeProperties.Append(openXmlElement);
            hasContent = true;
        }
        A::Outline outline = ExportShapesPptx.BuildOutlineFromProtoLine(entry.Line, false);
        if (outline != null)
        {
            shapeProperties.Append(outline);
            hasContent = true;
        }
        if (!hasContent)
        {
            return null;
        }
        return shapeProperties;
    }

    private static CS::TextCharacterPropertiesType BuildChartStyleTextStyle(Bradavel.Coworker.Pptx.TextStyle style)
    {
        if (style == null)
        {
            return null;
        }
        CS::TextCharacterPropertiesType ret = new CS::TextCharacterPropertiesType();
        // hasContent records whether any attribute or child was set, so an empty style returns
        // null instead of an empty element.
        bool hasContent = false;
        if (style.HasBold)
        {
            ret.Bold = style.Bold;
            hasContent = true;
        }
        if (style.HasItalic)
        {
            ret.Italic = style.Italic;
            hasContent = true;
        }
        // Underline and capitalization count only when their mappers return a value.
        A::TextUnderlineValues? textUnderlineValues = ExportDrawingUtils.MapUnderline(style.Underline);
        if (textUnderlineValues.HasValue)
        {
            ret.Underline = textUnderlineValues.Value;
            hasContent = true;
        }
        if (style.HasFontSize)
        {
            ret.FontSize = style.FontSize;
            hasContent = true;
        }
        if (style.HasCharacterSpacing)
        {
            ret.Spacing = style.CharacterSpacing;
            hasContent = true;
        }
        A::TextCapsValues? textCapsValues = ExportDrawingUtils.MapTextCapitalization(style.Capitalization);
        if (textCapsValues.HasValue)
        {
            ret.Capital = textCapsValues.Value;
            hasContent = true;
        }
        // Children are appended in schema order: outline, fill, effect list, highlight, Latin
        // font.
        A::Outline outline = ExportShapesPptx.BuildOutlineFromProtoLine(style.Outline, false);
        if (outline != null)
        {
            ret.Append(outline);
            hasContent = true;
        }
        X::OpenXmlElement openXmlElement = ExportDrawingUtils.FromProtoFill(style.Fill);
        if (openXmlElement != null)
        {
            ret.Append(openXmlElement);
            hasContent = true;
        }
        if (style.Shadow != null)
        {
            // The shadow is wrapped in a one-item effect list.
            ret.Append(new A::EffectList(ExportShapeEffect.CreateOuterShadow(style.Shadow, false)));
            hasContent = true;
        }
        if (style.Highlight != null)
        {
            // A highlight whose color maps to null is dropped and does not count as content.
            X::OpenXmlElement openXmlElement2 = ExportDrawingUtils.FromProtoColor(style.Highlight);
            if (openXmlElement2 != null)
            {
                ret.Append(new A::Highlight(openXmlElement2));
                hasContent = true;
            }
        }
        // The Latin font is written when a typeface or a family is set. A family-only style gets
        // just PitchFamily.
        if (!string.IsNullOrEmpty(style.Typeface) || style.HasFamily)
        {
            A::LatinFont latinFont = new A::LatinFont();
            if (!string.IsNullOrEmpty(style.Typeface))
            {
                latinFont.Typeface = style.Typeface;
            }
            if (style.HasFamily)
            {
                latinFont.PitchFamily = (sbyte)style.Family;
            }
            ret.Append(latinFont);
            hasContent = true;
        }
        if (!hasContent)
        {
            return null;
        }
        return ret;
    }

    private static CS::TextBodyProperties BuildChartStyleTextBodyProperties(Bradavel.Coworker.Pptx.ChartStyleTextBodyProperties body)
    {
        // Unlike the other builders this never returns null; its caller calls it only when a body
        // exists.
        CS::TextBodyProperties ret = new CS::TextBodyProperties();
        // Each attribute is set only when its Has flag is true. Mapped enums whose mapper returns
        // null are skipped even when flagged.
        if (body.HasAnchor)
        {
            A::TextAnchoringTypeValues? textAnchoringTypeValues = ExportDrawingUtils.MapTextAnchor(body.Anchor);
            if (textAnchoringTypeValues.HasValue)
            {
                ret.Anchor = textAnchoringTypeValues.Value;
            }
        }
        if (body.HasVertical)
        {
            A::TextVerticalValues? textVerticalValues = ExportDrawingUtils.MapTextVertical(body.Vertical);
            if (textVerticalValues.HasValue)
            {
                ret.Vertical = textVerticalValues.Value;
            }
        }
        if (body.HasRotation)
        {
            ret.Rotation = body.Rotation;
        }
        if (body.HasUseParagraphSpacing)
        {
            ret.UseParagraphSpacing = body.UseParagraphSpacing;
        }
        if (body.HasLeftInset)
        {
            ret.LeftInset = body.LeftInset;
        }
        if (body.HasTopInset)
        {
            ret.TopInset = body.TopInset;
        }
        if (body.HasRightInset)
        {
            ret.RightInset = body.RightInset;
        }
        if (body.HasBottomInset)
        {
            ret.BottomInset = body.BottomInset;
        }
        if (body.HasWrap)
        {
            A::TextWrappingValues? textWrappingValues = ExportDrawingUtils.MapTextWrap(body.Wrap);
            if (textWrappingValues.HasValue)
            {
                ret.Wrap = textWrappingValues.Value;
            }
        }
        if (body.HasAnchorCenter)
        {
            ret.AnchorCenter = body.AnchorCenter;
        }
        // AutoFit is the only child element and comes after all attributes.
        AppendChartStyleAutoFit(ret, body.AutoFit);
        return ret;
    }

    private static void AppendChartStyleAutoFit(CS::TextBodyProperties bodyProperties, Bradavel.Coworker.Pptx.TextAutoFit autoFit)
    {
        // A null message or an unset case writes nothing.
        if (autoFit == null || autoFit.KindCase == Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.None)
        {
            return;
        }
        switch (autoFit.KindCase)
        {
            case Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.NoAutofit:
                bodyProperties.Append(new A::NoAutoFit());
                break;
            case Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.ShapeAutoFit:
                bodyProperties.Append(new A::ShapeAutoFit());
                break;
            case Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.NormalAutoFit:
                {
                    Bradavel.Coworker.Pptx.TextAutoFit.Types.NormalAutoFit normalAutoFit = autoFit.NormalAutoFit;
                    A::NormalAutoFit normalAutoFitElement = new A::NormalAutoFit();
                    // A NormalAutoFit case with no inner message still appends an empty
                    // normal-autofit element; each scale attribute is set only when flagged.
                    if (normalAutoFit?.HasFontScale == true)
                    {
                        normalAutoFitElement.FontScale = normalAutoFit.FontScale;
                    }
                    if (normalAutoFit?.HasLineSpaceReduction == true)
                    {
                        normalAutoFitElement.LineSpaceReduction = normalAutoFit.LineSpaceReduction;
                    }
                    bodyProperties.Append(normalAutoFitElement);
                    break;
                }
        }
    }
}
