/*
 * Builds pieces of the chart XML from the export model: data tables, titles, axis titles, text
 * properties, and the namespace and legacy style setup that a c14 style element needs. The title
 * builders prefer rich title text when the model has it. Otherwise they make one plain run from
 * the title string. Text styling goes through the shared drawing helpers. The two-argument-pair
 * axis method reads the bar direction from the chart and passes it on to the overload that builds
 * the actual axes.
 */
using System;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Bradavel.Coworker.Pptx;
using Math = System.Math;

internal static partial class ExportCharts
{
    private static C.DataTable BuildChartDataTable(ChartDataTable source)
    {
        // Each border and legend-key flag is written only when the source marks it as set, so
        // unset flags stay absent from the XML. Shape properties are assigned on every call.
        var dataTable = new C.DataTable();
        if (source.HasShowHorizontalBorder) dataTable.ShowHorizontalBorder = new C.ShowHorizontalBorder { Val = source.ShowHorizontalBorder };
        if (source.HasShowVerticalBorder) dataTable.ShowVerticalBorder = new C.ShowVerticalBorder { Val = source.ShowVerticalBorder };
        if (source.HasShowOutlineBorder) dataTable.ShowOutlineBorder = new C.ShowOutlineBorder { Val = source.ShowOutlineBorder };
        if (source.HasShowLegendKey) dataTable.ShowKeys = new C.ShowKeys { Val = source.ShowLegendKey };
        dataTable.ChartShapeProperties = BuildChartShapeProperties(source.Fill, source.Stroke);
        return dataTable;
    }

    private static void EnsureChartStyleNamespaces(C.ChartSpace chartSpace)
    {
        // Both declarations are added before the Ignorable value is set, because "c14" in
        // Ignorable must refer to a prefix declared on this element.
        TryAddNamespace(chartSpace, "mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
        TryAddNamespace(chartSpace, "c14", "http://schemas.microsoft.com/office/drawing/2007/8/2/chart");

        // With no compatibility attributes yet, new ones are created that mark c14 as ignorable,
        // and nothing else needs checking.
        if (chartSpace.MCAttributes is null)
        {
            chartSpace.MCAttributes = new DocumentFormat.OpenXml.MarkupCompatibilityAttributes
            {
                Ignorable = "c14"
            };
            return;
        }

        // An Ignorable value that is already non-blank is kept unchanged. Only a missing or blank
        // value is replaced with "c14".
        if (chartSpace.MCAttributes.Ignorable?.Value is null || string.IsNullOrWhiteSpace(chartSpace.MCAttributes.Ignorable.Value))
            chartSpace.MCAttributes.Ignorable = "c14";
    }

    /// <summary>
    /// Converts 1000-range into legacy 1-100 values for c14:style.
    /// </summary>
    private static byte DeriveLegacyStyleByte(int current, byte maxLegacy)
    {
        // Values up to the limit pass straight through, with zero and negatives raised to 1. For
        // example, with a limit of 48, 0 becomes 1.
        if (current <= maxLegacy)
            return ToByte(Math.Max(current, 1));

        // Larger values keep only their last two digits. For example, with a limit of 48: 102
        // gives 2, 200 gives 0 and falls back to 48, and 149 gives 49 and is capped at 48.
        int legacy = current % 100;
        if (legacy <= 0)
            legacy = maxLegacy;

        if (legacy > maxLegacy)
            legacy = maxLegacy;

        return ToByte(Math.Max(legacy, 1));
    }

    /// <summary>
    /// Clamps to 0..255 so the cast never wraps. For example, 300 gives 255 and -5 gives 0.
    /// </summary>
    private static byte ToByte(int value)
    {
        if (value < 0)
            return 0;

        if (value > 255)
            return 255;

        return (byte)value;
    }

    private static bool UsesScatterAxes(Bradavel.Coworker.Pptx.Chart.Types.ChartType type)
    {
        // True only for the bubble and scatter chart types.
        return type is Bradavel.Coworker.Pptx.Chart.Types.ChartType.Bubble or Bradavel.Coworker.Pptx.Chart.Types.ChartType.Scatter;
    }

    private static C.GroupingValues GetLineChartGrouping(LineOptions? options)
    {
        // Null options, or any grouping other than stacked and percent stacked, give standard
        // grouping.
        return options?.Grouping switch
        {
            LineGrouping.Stacked => C.GroupingValues.Stacked,
            LineGrouping.PercentStacked => C.GroupingValues.PercentStacked,
            _ => C.GroupingValues.Standard
        };
    }

    private static void TryAddNamespace(DocumentFormat.OpenXml.OpenXmlElement element, string prefix, string uri)
    {
        try
        {
            element.AddNamespaceDeclaration(prefix, uri);
        }
        catch (ArgumentException)
        {
            // Ignore duplicate declarations.
        }
    }

    private static C.TextProperties? BuildTextProperties(TextStyle? style, bool centerAnchor = true)
    {
        // Returns null when there is nothing meaningful to style, so callers append no text
        // properties element at all.
        if (style is null || !ExportShapesPptx.HasMeaningfulTextStyle(style))
        {
            return null;
        }

        var textProperties = new C.TextProperties();
        var bodyProperties = new A.BodyProperties();
        if (centerAnchor)
        {
            bodyProperties.AnchorCenter = true;
        }
        // The anchor is set before the style is applied, so the style helper can still change body
        // settings after the default centering.
        ExportDrawingUtils.ApplyTextStyleToBodyProperties(style, bodyProperties);

        textProperties.BodyProperties = bodyProperties;
        textProperties.ListStyle = new A.ListStyle();

        var paragraph = new A.Paragraph();
        var paragraphProperties = new A.ParagraphProperties();
        if (style.Alignment != AlignmentType.Unspecified)
        {
            // An alignment that cannot be mapped leaves the paragraph without an alignment
            // attribute.
            var align = ExportDrawingUtils.MapTextAlignment(style.Alignment);
            if (align.HasValue)
            {
                paragraphProperties.Alignment = align.Value;
            }
        }

        var runProperties = new A.DefaultRunProperties();
        ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(style, runProperties);
        // The default run properties sit inside the paragraph properties, which is where the chart
        // reads default styling for its text.
        paragraphProperties.Append(runProperties);
        paragraph.ParagraphProperties = paragraphProperties;
        textProperties.Append(paragraph);
        return textProperties;
    }

    private static C.ChartText BuildChartTitleChartText(Chart chart)
    {
        // Resolved rich title text takes precedence. The plain title string and its style are used
        // only when there is none.
        var chartText = ResolveChartTitleText(chart);
        if (chartText is not null)
        {
            return BuildClassicChartText(chartText);
        }

        return BuildPlainChartText(chart.Title, chart.TitleTextStyle);
    }

    private static C.Title? BuildAxisTitle(Axis? axis)
    {
        if (axis is null)
        {
            return null;
        }

        var hasTitle = axis.HasTitle || axis.TitleText is not null;
        var hasTextStyle = ExportShapesPptx.HasMeaningfulTextStyle(axis.TitleTextStyle);
        var hasManualLayout = axis.TitleManualLayout is not null;
        // A title element is made if the axis has any one of these: title text, a meaningful
        // style, a manual layout, or an explicit overlay. With only a style, the title has no text
        // child.
        if (!hasTitle && !hasTextStyle && !hasManualLayout && !axis.HasTitleOverlay)
        {
            return null;
        }

        var titleElement = new C.Title();
        if (axis.TitleText is not null)
        {
            titleElement.Append(BuildClassicChartText(axis.TitleText));
        }
        else if (axis.HasTitle && !string.IsNullOrEmpty(axis.Title))
        {
            titleElement.Append(BuildPlainChartText(axis.Title, axis.TitleTextStyle));
        }

        // Children are appended in the order text, layout, overlay, text properties, which is the
        // sequence the chart schema requires inside a title.
        var manualLayout = BuildManualLayout(axis.TitleManualLayout);
        if (manualLayout is not null)
        {
            titleElement.Append(manualLayout);
        }

        if (axis.HasTitleOverlay)
        {
            titleElement.Append(new C.Overlay { Val = axis.TitleOverlay });
        }

        var titleTextProperties = BuildTextProperties(axis.TitleTextStyle);
        if (titleTextProperties is not null)
        {
            titleElement.Append(titleTextProperties);
        }

        return titleElement;
    }

    private static C.ChartText BuildPlainChartText(string text, TextStyle? style)
    {
        var hasStyle = ExportShapesPptx.HasMeaningfulTextStyle(style);

        var chartText = new C.ChartText();
        var richText = new C.RichText
        {
            BodyProperties = new A.BodyProperties(),
            ListStyle = new A.ListStyle()
        };
        var paragraph = new A.Paragraph();
        var run = new A.Run();
        run.Text = new A.Text(text);
        // Run properties are attached only for a meaningful style. Otherwise the run inherits the
        // chart's defaults.
        if (hasStyle)
        {
            run.RunProperties = new A.RunProperties();
            ExportDrawingUtils.ApplyTextStyleToRunProperties(style, run.RunProperties);
        }

        paragraph.Append(run);
        richText.Append(paragraph);
        chartText.Append(richText);
        return chartText;
    }

    private static void AppendCategoryValueAxes(
        C.PlotArea plotArea,
        Chart chart,
        uint firstAxisId,
        uint secondAxisId)
    {
        // A direction in the bar options overrides the chart-level bar direction.
        var barDirection = chart.BarOptions?.Direction ?? chart.BarDirection;
        AppendCategoryValueAxes(
            plotArea,
            chart.XAxis,
            chart.YAxis,
            barDirection,
            firstAxisId,
            secondAxisId);
    }
}
