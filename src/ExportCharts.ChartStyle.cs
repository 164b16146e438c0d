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

using Y = DocumentFormat.OpenXml.Packaging;

internal static partial class ExportCharts
{
    internal static CXS.ChartSpace BuildHistogramOrParetoChartSpace(Bradavel.Coworker.Pptx.Chart a)
    {
        if (a.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Histogram)
        {
            return BuildHistogramChartSpace(a);
        }
        if (a.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Pareto)
        {
            return BuildParetoChartSpace(a);
        }
        return null;
    }

    public static void AttachChartPartData(Y::ExtendedChartPart a, CXS::ChartSpace b, Bradavel.Coworker.Pptx.Chart c, Bundle::ArtifactBundle d)
    {
        if (!(c.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Histogram
            || c.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Pareto
            || c.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Waterfall
            || c.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Funnel
            || c.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Treemap
            || c.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.Sunburst
            || c.Type == Bradavel.Coworker.Pptx.Chart.Types.ChartType.BoxWhisker))
        {
            return;
        }
        CXS::ChartData e = b.ChartData;
        if (e == null)
        {
            return;
        }
        AttachChartPartStyle(a, c);
        AttachChartExternalData(a, e, c.ExternalData, d);
    }

    private static void AttachChartPartStyle(Y::ExtendedChartPart a, Bradavel.Coworker.Pptx.Chart b)
    {
        Bradavel.Coworker.Pptx.ChartStyleRef c = b.Style;
        if (c == null)
        {
            return;
        }
        if (c.ChartStyleEntries.Count > 0)
        {
            Y::ChartStylePart d = a.AddNewPart<Y::ChartStylePart>();
            d.ChartStyle = BuildChartStyle(c);
            d.ChartStyle.Save(d);
        }
        if (!string.IsNullOrEmpty(c.ColorStyleMethod) && c.Palette.Count != 0)
        {
            CS.ColorStyle e = new CS::ColorStyle { Method = c.ColorStyleMethod };
            if (c.HasColorStyleId && c.ColorStyleId >= 0)
            {
                e.Id = (uint)c.ColorStyleId;
            }
            foreach (Bradavel.Coworker.Pptx.Color f in c.Palette)
            {
                X::OpenXmlElement g = ExportDrawingUtils.FromProtoColor(f);
                if (g != null)
                {
                    e.Append(g);
                }
            }
            foreach (Bradavel.Coworker.Pptx.ColorTransform h in c.ColorStyleVariations)
            {
                CS::ColorStyleVariation i = new CS::ColorStyleVariation();
                ExportDrawingUtils.AppendColorTransform(i, h);
                e.Append(i);
            }
            if (e.HasChildren)
            {
                Y::ChartColorStylePart j = a.AddNewPart<Y::ChartColorStylePart>();
                j.ColorStyle = e;
                e.Save(j);
            }
        }
    }

    private static CS::ChartStyle BuildChartStyle(Bradavel.Coworker.Pptx.ChartStyleRef a)
    {
        List<X::OpenXmlElement> b = [];
        foreach (Bradavel.Coworker.Pptx.ChartStyleEntry c in a.ChartStyleEntries)
        {
            CS::StyleEntry d = BuildChartStyleEntry(c);
            if (d != null)
            {
                b.Add(d);
                if (c.Kind == Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind.DataPointMarker && a.ChartStyleMarkerLayout != null)
                {
                    b.Add(BuildChartStyleMarkerLayout(a.ChartStyleMarkerLayout));
                }
            }
        }
        CS::ChartStyle chartStyle = new CS::ChartStyle(b);
        if (a.HasStyleId && a.StyleId > 0)
        {
            chartStyle.Id = (uint)a.StyleId;
        }
        return chartStyle;
    }

    private static CS::StyleEntry BuildChartStyleEntry(Bradavel.Coworker.Pptx.ChartStyleEntry a)
    {
        CS::StyleEntry entry = CreateChartStyleEntry(a.Kind);
        if (entry == null)
        {
            return null;
        }
        if (a.HasModifiers)
        {
            entry.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = a.Modifiers
            };
        }
        entry.LineReference = BuildChartStyleLineReference(a.LineReference);
        if (a.HasLineWidthScale)
        {
            entry.LineWidthScale = new CS::LineWidthScale(a.LineWidthScale);
        }
        entry.FillReference = BuildChartStyleFillReference(a.FillReference);
        entry.EffectReference = BuildChartStyleEffectReference(a.EffectReference);
        entry.FontReference = BuildChartStyleFontReference(a.FontReference);
        CS::ShapeProperties shapeProperties = BuildChartStyleShapeProperties(a);
        if (shapeProperties != null)
        {
            entry.ShapeProperties = shapeProperties;
        }
        CS::TextCharacterPropertiesType textStyle = BuildChartStyleTextStyle(a.TextStyle);
        if (textStyle != null)
        {
            entry.TextCharacterPropertiesType = textStyle;
        }
        if (a.Body != null)
        {
            entry.TextBodyProperties = BuildChartStyleTextBodyProperties(a.Body);
        }
        return entry;
    }

    private static CS::StyleEntry CreateChartStyleEntry(Bradavel.Coworker.Pptx.ChartStyleEntry.Types.EntryKind a)
    {
        switch (a)
        {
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
        return null;
    }

    private static CS::LineReference BuildChartStyleLineReference(Bradavel.Coworker.Pptx.ChartStyleReference a)
    {
        if (a == null)
        {
            return null;
        }
        CS::LineReference ret = new CS::LineReference();
        if (a.HasIndex)
        {
            ret.Index = a.Index;
        }
        if (a.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = a.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, a.Color, a.StyleColor);
        return ret;
    }

    private static CS::FillReference BuildChartStyleFillReference(Bradavel.Coworker.Pptx.ChartStyleReference a)
    {
        if (a == null)
        {
            return null;
        }
        CS::FillReference ret = new CS::FillReference();
        if (a.HasIndex)
        {
            ret.Index = a.Index;
        }
        if (a.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = a.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, a.Color, a.StyleColor);
        return ret;
    }

    private static CS::EffectReference BuildChartStyleEffectReference(Bradavel.Coworker.Pptx.ChartStyleReference a)
    {
        if (a == null)
        {
            return null;
        }
        CS::EffectReference ret = new CS::EffectReference();
        if (a.HasIndex)
        {
            ret.Index = a.Index;
        }
        if (a.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = a.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, a.Color, a.StyleColor);
        return ret;
    }

    private static CS::FontReference BuildChartStyleFontReference(Bradavel.Coworker.Pptx.ChartStyleFontReference a)
    {
        if (a == null)
        {
            return null;
        }
        CS::FontReference ret = new CS::FontReference();
        A::FontCollectionIndexValues? index = MapChartStyleFontIndex(a.Index);
        if (index.HasValue)
        {
            ret.Index = index.Value;
        }
        if (a.HasModifiers)
        {
            ret.Modifiers = new X::ListValue<X::StringValue>
            {
                InnerText = a.Modifiers
            };
        }
        AppendChartStyleReferenceColor(ret, a.Color, a.StyleColor);
        return ret;
    }

    private static void AppendChartStyleReferenceColor(X::OpenXmlCompositeElement a, Bradavel.Coworker.Pptx.Color b, string c)
    {
        if (!string.IsNullOrEmpty(c))
        {
            a.Append(new CS::StyleColor
            {
                Val = c
            });
            return;
        }
        X::OpenXmlElement openXmlElement = ExportDrawingUtils.FromProtoColor(b);
        if (openXmlElement != null)
        {
            a.Append(openXmlElement);
        }
    }

    private static A::FontCollectionIndexValues? MapChartStyleFontIndex(Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex a)
    {
        if (a == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.None)
        {
            return A::FontCollectionIndexValues.None;
        }
        if (a == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.Minor)
        {
            return A::FontCollectionIndexValues.Minor;
        }
        if (a == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.Major)
        {
            return A::FontCollectionIndexValues.Major;
        }
        if (a == Bradavel.Coworker.Pptx.ChartStyleFontReference.Types.FontIndex.Unspecified)
        {
            return null;
        }
        throw new InvalidOperationException($"Unsupported chart style font index {a}.");
    }

    private static CS::ShapeProperties BuildChartStyleShapeProperties(Bradavel.Coworker.Pptx.ChartStyleEntry a)
    {
        CS::ShapeProperties shapeProperties = new CS::ShapeProperties();
        bool flag = false;
        X::OpenXmlElement openXmlElement = ExportDrawingUtils.FromProtoFill(a.Fill);
        if (openXmlElement != null)
        {
            shapeProperties.Append(openXmlElement);
            flag = true;
        }
        A::Outline outline = ExportShapesPptx.BuildOutlineFromProtoLine(a.Line, false);
        if (outline != null)
        {
            shapeProperties.Append(outline);
            flag = true;
        }
        if (!flag)
        {
            return null;
        }
        return shapeProperties;
    }

    private static CS::TextCharacterPropertiesType BuildChartStyleTextStyle(Bradavel.Coworker.Pptx.TextStyle a)
    {
        if (a == null)
        {
            return null;
        }
        CS::TextCharacterPropertiesType ret = new CS::TextCharacterPropertiesType();
        bool flag = false;
        if (a.HasBold)
        {
            ret.Bold = a.Bold;
            flag = true;
        }
        if (a.HasItalic)
        {
            ret.Italic = a.Italic;
            flag = true;
        }
        A::TextUnderlineValues? textUnderlineValues = ExportDrawingUtils.MapUnderline(a.Underline);
        if (textUnderlineValues.HasValue)
        {
            ret.Underline = textUnderlineValues.Value;
            flag = true;
        }
        if (a.HasFontSize)
        {
            ret.FontSize = a.FontSize;
            flag = true;
        }
        if (a.HasCharacterSpacing)
        {
            ret.Spacing = a.CharacterSpacing;
            flag = true;
        }
        A::TextCapsValues? textCapsValues = ExportDrawingUtils.MapTextCapitalization(a.Capitalization);
        if (textCapsValues.HasValue)
        {
            ret.Capital = textCapsValues.Value;
            flag = true;
        }
        A::Outline outline = ExportShapesPptx.BuildOutlineFromProtoLine(a.Outline, false);
        if (outline != null)
        {
            ret.Append(outline);
            flag = true;
        }
        X::OpenXmlElement openXmlElement = ExportDrawingUtils.FromProtoFill(a.Fill);
        if (openXmlElement != null)
        {
            ret.Append(openXmlElement);
            flag = true;
        }
        if (a.Highlight != null)
        {
            X::OpenXmlElement openXmlElement2 = ExportDrawingUtils.FromProtoColor(a.Highlight);
            if (openXmlElement2 != null)
            {
                ret.Append(new A::Highlight(openXmlElement2));
                flag = true;
            }
        }
        if (a.Shadow != null)
        {
            ret.Append(new A::EffectList(ExportShapeEffect.CreateOuterShadow(a.Shadow, false)));
            flag = true;
        }
        if (!string.IsNullOrEmpty(a.Typeface) || a.HasFamily)
        {
            A::LatinFont latinFont = new A::LatinFont();
            if (!string.IsNullOrEmpty(a.Typeface))
            {
                latinFont.Typeface = a.Typeface;
            }
            if (a.HasFamily)
            {
                latinFont.PitchFamily = (sbyte)a.Family;
            }
            ret.Append(latinFont);
            flag = true;
        }
        if (!flag)
        {
            return null;
        }
        return ret;
    }

    private static CS::TextBodyProperties BuildChartStyleTextBodyProperties(Bradavel.Coworker.Pptx.ChartStyleTextBodyProperties a)
    {
        CS::TextBodyProperties ret = new CS::TextBodyProperties();
        if (a.HasAnchor)
        {
            A::TextAnchoringTypeValues? textAnchoringTypeValues = ExportDrawingUtils.MapTextAnchor(a.Anchor);
            if (textAnchoringTypeValues.HasValue)
            {
                ret.Anchor = textAnchoringTypeValues.Value;
            }
        }
        if (a.HasVertical)
        {
            A::TextVerticalValues? textVerticalValues = ExportDrawingUtils.MapTextVertical(a.Vertical);
            if (textVerticalValues.HasValue)
            {
                ret.Vertical = textVerticalValues.Value;
            }
        }
        if (a.HasRotation)
        {
            ret.Rotation = a.Rotation;
        }
        if (a.HasUseParagraphSpacing)
        {
            ret.UseParagraphSpacing = a.UseParagraphSpacing;
        }
        if (a.HasLeftInset)
        {
            ret.LeftInset = a.LeftInset;
        }
        if (a.HasTopInset)
        {
            ret.TopInset = a.TopInset;
        }
        if (a.HasRightInset)
        {
            ret.RightInset = a.RightInset;
        }
        if (a.HasBottomInset)
        {
            ret.BottomInset = a.BottomInset;
        }
        if (a.HasWrap)
        {
            A::TextWrappingValues? textWrappingValues = ExportDrawingUtils.MapTextWrap(a.Wrap);
            if (textWrappingValues.HasValue)
            {
                ret.Wrap = textWrappingValues.Value;
            }
        }
        if (a.HasAnchorCenter)
        {
            ret.AnchorCenter = a.AnchorCenter;
        }
        AppendChartStyleAutoFit(ret, a.AutoFit);
        return ret;
    }

    private static void AppendChartStyleAutoFit(CS::TextBodyProperties a, Bradavel.Coworker.Pptx.TextAutoFit b)
    {
        if (b == null || b.KindCase == Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.None)
        {
            return;
        }
        switch (b.KindCase)
        {
            case Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.NoAutofit:
                a.Append(new A::NoAutoFit());
                break;
            case Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.ShapeAutoFit:
                a.Append(new A::ShapeAutoFit());
                break;
            case Bradavel.Coworker.Pptx.TextAutoFit.KindOneofCase.NormalAutoFit:
                {
                    Bradavel.Coworker.Pptx.TextAutoFit.Types.NormalAutoFit normalAutoFit = b.NormalAutoFit;
                    A::NormalAutoFit normalAutoFit2 = new A::NormalAutoFit();
                    if (normalAutoFit?.HasFontScale == true)
                    {
                        normalAutoFit2.FontScale = normalAutoFit.FontScale;
                    }
                    if (normalAutoFit?.HasLineSpaceReduction == true)
                    {
                        normalAutoFit2.LineSpaceReduction = normalAutoFit.LineSpaceReduction;
                    }
                    a.Append(normalAutoFit2);
                    break;
                }
        }
    }
}
