/*
 * Builds Office 2016 chartex (cx) markup for a chart model: one data block and one series per
 * source series, the plot-area axes, the axis and chart titles, and chart-style marker layouts.
 * BuildHistogramChartSpace drives the main path. It picks Pareto or histogram data for each
 * series, adds either the model's axes or a derived default pair, and hands the pieces to
 * BuildChartExChartSpace. AttachChartExternalData can run after the data blocks exist, because it
 * prepends its reference ahead of them. Unsupported enum values and missing axis ids throw
 * InvalidOperationException rather than being skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using Cx = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using C15 = DocumentFormat.OpenXml.Office2013.Drawing.Chart;
using C15Style = DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using Cs = DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Bundle;
using Bradavel.Coworker.Pptx;

static partial class ExportCharts
{
    /// <summary>
    /// The symbol is set only when the mapping yields a style, and the size only when the model
    /// sets it. The byte cast keeps the low eight bits in the default unchecked context, so a size
    /// of 300 would be written as 44.
    /// </summary>
    private static Cs.MarkerLayoutProperties BuildChartStyleMarkerLayout(Marker marker)
    {
        var layout = new Cs.MarkerLayoutProperties();
        var symbol = MapChartStyleMarkerSymbol(marker.Symbol);
        if (symbol.HasValue)
        {
            layout.Symbol = symbol.Value;
        }
        if (marker.HasSize)
        {
            layout.Size = (byte)marker.Size;
        }
        return layout;
    }

    /// <summary>
    /// Unspecified and None both give null, so the caller leaves the symbol attribute off. Any enum
    /// value not listed here throws instead of falling back to a default.
    /// </summary>
    private static Cs.MarkerStyle? MapChartStyleMarkerSymbol(MarkerSymbol symbol)
    {
        switch (symbol)
        {
            case MarkerSymbol.Circle:
                return Cs.MarkerStyle.Circle;
            case MarkerSymbol.Dash:
                return Cs.MarkerStyle.Dash;
            case MarkerSymbol.Diamond:
                return Cs.MarkerStyle.Diamond;
            case MarkerSymbol.Dot:
                return Cs.MarkerStyle.Dot;
            case MarkerSymbol.Plus:
                return Cs.MarkerStyle.Plus;
            case MarkerSymbol.Square:
                return Cs.MarkerStyle.Square;
            case MarkerSymbol.Star:
                return Cs.MarkerStyle.Star;
            case MarkerSymbol.Triangle:
                return Cs.MarkerStyle.Triangle;
            case MarkerSymbol.X:
                return Cs.MarkerStyle.X;
            case MarkerSymbol.Unspecified:
            case MarkerSymbol.None:
                return null;
            default:
                throw new InvalidOperationException($"Unsupported chart style marker symbol {symbol}.");
        }
    }

    /// <summary>
    /// Embeds a workbook from the artifact bundle as an xlsx package part of the chart and links it
    /// from the chart data through its relationship id.
    /// </summary>
    private static void AttachChartExternalData(
        ExtendedChartPart part,
        Cx.ChartData chartData,
        ChartExternalData? externalDataReference,
        ArtifactBundle? artifactBundle)
    {
        // A missing reference or an empty artifact id means there is no external data. That case
        // returns quietly, even when no bundle was supplied.
        if (externalDataReference == null || string.IsNullOrEmpty(externalDataReference.ArtifactId))
        {
            return;
        }

        if (artifactBundle == null)
        {
            throw new InvalidOperationException(
                $"Workbook artifact '{externalDataReference.ArtifactId}' requires an artifact bundle.");
        }

        // The id match is ordinal and case-sensitive. SingleOrDefault throws if two artifacts
        // share the id.
        var target = artifactBundle.Artifacts.SingleOrDefault(candidate =>
            string.Equals(candidate.Id, externalDataReference.ArtifactId, StringComparison.Ordinal));
        // An artifact that is absent and one that carries no workbook fail the same way.
        if (target?.Workbook == null)
        {
            throw new InvalidOperationException(
                $"Workbook artifact '{externalDataReference.ArtifactId}' was not found in the bundle.");
        }

        var embeddedPackagePart = part.AddEmbeddedPackagePart(EmbeddedPackagePartType.Xlsx);
        XlsxExport.FeedWorkbookToPart(embeddedPackagePart, target.Workbook);

        var reference = new Cx.ExternalData
        {
            Id = part.GetIdOfPart(embeddedPackagePart)
        };
        if (externalDataReference.HasAutoUpdate)
        {
            reference.AutoUpdate = externalDataReference.AutoUpdate;
        }

        // Prepending places the external-data reference before any data blocks already appended to
        // chartData.
        chartData.PrependChild(reference);
    }

    /// <summary>
    /// Returns null when the chart has no series, so no chart space is produced.
    /// </summary>
    private static Cx.ChartSpace? BuildHistogramChartSpace(Chart chart)
    {
        if (chart.Series.Count == 0)
        {
            return null;
        }

        var chartData = new Cx.ChartData();
        var plotAreaRegion = new Cx.PlotAreaRegion();

        // The loop index becomes the id of both the data block and the series, which ties each
        // series to its data by position.
        for (var index = 0; index < chart.Series.Count; index++)
        {
            var chartSeries = chart.Series[index];
            // Pareto data is used only when the options mark the chart as aggregated and this
            // series has categories. Any other series, including an aggregated one without
            // categories, gets histogram data.
            if ((chart.HistogramOptions?.Aggregated ?? false) && chartSeries.Categories.Count > 0)
            {
                chartData.Append(BuildParetoData(chartSeries, (uint)index));
            }
            else
            {
                chartData.Append(BuildHistogramData(chartSeries, (uint)index));
            }

            plotAreaRegion.Append(BuildHistogramSeries(chartSeries, chart.HistogramOptions, (uint)index));
        }

        var plotArea = new Cx.PlotArea(plotAreaRegion);
        // Axes given on the model replace the defaults entirely rather than being merged with
        // them.
        if (chart.Axes.Count > 0)
        {
            foreach (var axis in chart.Axes)
            {
                plotArea.Append(BuildChartAxis(axis));
            }
        }
        else
        {
            foreach (var axis in BuildDefaultHistogramAxes(chart))
            {
                plotArea.Append(BuildChartAxis(axis));
            }
        }

        return BuildChartExChartSpace(chart, chartData, plotArea);
    }

    /// <summary>
    /// Collects distinct axis ids in first-seen order across all series. For example, series ids
    /// [5,6] and [6,7] give [5,6,7], so x=5 and y=6. A single id 3 gives x=3 and y=4, and no ids
    /// give x=0 and y=1.
    /// </summary>
    private static List<Axis> BuildDefaultHistogramAxes(Chart chart)
    {
        var axisIds = new List<uint>();
        foreach (var series in chart.Series)
        {
            foreach (var axisId in series.AxisIds)
            {
                if (!axisIds.Contains(axisId))
                {
                    axisIds.Add(axisId);
                }
            }
        }

        var xAxisId = axisIds.Count > 0 ? axisIds[0] : 0u;
        var yAxisId = axisIds.Count > 1 ? axisIds[1] : xAxisId + 1u;

        return new List<Axis>
        {
            new()
            {
                // The category axis has a gap width of 0, so adjacent bars touch. The value axis
                // gets an empty Line, which is enough to switch on major gridlines.
                Id = xAxisId,
                Kind = Axis.Types.AxisKind.Category,
                CategoryGapWidth = 0,
                TickLabelPosition = TickLabelPosition.NextTo
            },
            new()
            {
                Id = yAxisId,
                Kind = Axis.Types.AxisKind.Value,
                MajorGridlines = new Line(),
                TickLabelPosition = TickLabelPosition.NextTo
            }
        };
    }

    private static Cx.Axis BuildChartAxis(Axis axis)
    {
        // The axis id is mandatory, because series refer to their axes by this number.
        if (!axis.HasId)
        {
            throw new InvalidOperationException("Chart export requires cx:axis@id.");
        }

        var chartAxis = new Cx.Axis
        {
            Id = axis.Id
        };
        // The model's Deleted flag is written as the cx hidden attribute.
        if (axis.HasDeleted)
        {
            chartAxis.Hidden = axis.Deleted;
        }

        // Only category and value axes are handled. An axis with any other kind, including an
        // unset one, throws.
        switch (axis.Kind)
        {
            case Axis.Types.AxisKind.Category:
            {
                var scaling = new Cx.CategoryAxisScaling();
                if (axis.HasCategoryGapWidth)
                {
                    // Invariant culture keeps the decimal separator a dot whatever the machine
                    // locale, so 0.5 is never written as "0,5".
                    scaling.GapWidth = axis.CategoryGapWidth.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                chartAxis.Append(scaling);
                break;
            }
            case Axis.Types.AxisKind.Value:
            {
                var scaling = new Cx.ValueAxisScaling();
                if (axis.HasMin)
                {
                    scaling.Min = axis.Min.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                if (axis.HasMax)
                {
                    scaling.Max = axis.Max.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                if (axis.HasMajorUnit)
                {
                    scaling.MajorUnit = axis.MajorUnit.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                if (axis.HasMinorUnit)
                {
                    scaling.MinorUnit = axis.MinorUnit.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                chartAxis.Append(scaling);
                break;
            }
            default:
                throw new InvalidOperationException("Chart export requires a cx:axis scaling type.");
        }

        var title = BuildChartAxisTitle(axis);
        if (title != null)
        {
            chartAxis.Append(title);
        }

        // Percentage is the only unit written. Unspecified or absent units emit nothing, and any
        // other unit throws.
        if (axis.HasUnit && axis.Unit == Axis.Types.AxisUnit.Percentage)
        {
            chartAxis.Append(new Cx.AxisUnits
            {
                Unit = Cx.AxisUnit.Percentage
            });
        }
        else if (axis.HasUnit && axis.Unit != Axis.Types.AxisUnit.Unspecified)
        {
            throw new InvalidOperationException($"Unsupported chart axis unit {axis.Unit}.");
        }

        // A non-null MajorGridlines alone adds the gridlines element. Shape properties are
        // attached only when the line actually produces some.
        if (axis.MajorGridlines != null)
        {
            var gridlines = new Cx.MajorGridlinesGridlines();
            var gridlinesShapeProperties = BuildDrawingShapeProperties(null, axis.MajorGridlines);
            if (gridlinesShapeProperties != null)
            {
                gridlines.Append(gridlinesShapeProperties);
            }
            chartAxis.Append(gridlines);
        }

        // Tick marks are written only for explicit, non-Unspecified values. The same rule applies
        // to minor tick marks below.
        if (axis.HasMajorTickMark && axis.MajorTickMark != TickMark.Unspecified)
        {
            chartAxis.Append(new Cx.MajorTickMarksTickMarks
            {
                Type = MapChartExTickMark(axis.MajorTickMark)
            });
        }

        if (axis.HasMinorTickMark && axis.MinorTickMark != TickMark.Unspecified)
        {
            chartAxis.Append(new Cx.MinorTickMarksTickMarks
            {
                Type = MapChartExTickMark(axis.MinorTickMark)
            });
        }

        // An empty TickLabels element is added for any set position other than None. The specific
        // position itself is not carried into the output.
        if (axis.HasTickLabelPosition && axis.TickLabelPosition != TickLabelPosition.None)
        {
            chartAxis.Append(new Cx.TickLabels());
        }

        // A number format element appears when either the code or the source-linked flag is set,
        // and only the fields that were set are filled in.
        if (axis.HasNumberFormatCode || axis.HasNumberFormatSourceLinked)
        {
            var numberFormat = new Cx.NumberFormat();
            if (axis.HasNumberFormatCode)
            {
                numberFormat.FormatCode = axis.NumberFormatCode;
            }
            if (axis.HasNumberFormatSourceLinked)
            {
                numberFormat.SourceLinked = axis.NumberFormatSourceLinked;
            }
            chartAxis.Append(numberFormat);
        }

        return chartAxis;
    }

    /// <summary>
    /// Rich TitleText takes precedence over the plain Title string. When HasTitle is true but Title
    /// is empty, the element still appears, carrying only text properties if any are produced.
    /// </summary>
    private static Cx.AxisTitle? BuildChartAxisTitle(Axis axis)
    {
        if (!axis.HasTitle && axis.TitleText == null)
        {
            return null;
        }

        var title = new Cx.AxisTitle();
        if (axis.TitleText != null)
        {
            title.Append(BuildChartExText(axis.TitleText));
        }
        else if (!string.IsNullOrEmpty(axis.Title))
        {
            // Wraps the plain title in a minimal rich-text body: empty body properties, a list
            // style, and one run styled from TitleTextStyle.
            var richTextBody = new Cx.RichTextBody();
            richTextBody.Append(new A.BodyProperties());
            richTextBody.Append(new A.ListStyle());
            var runProperties = new A.RunProperties();
            ExportDrawingUtils.ApplyTextStyleToRunProperties(axis.TitleTextStyle, runProperties);
            var paragraph = new A.Paragraph();
            paragraph.Append(new A.Run(
                runProperties,
                new A.Text(axis.Title)));
            richTextBody.Append(paragraph);
            var text = new Cx.Text();
            text.Append(richTextBody);
            title.Append(text);
        }

        // No plain text is passed here, so the axis title's text properties come from the style
        // alone.
        var titleTextProperties = BuildChartTitleTextProperties(axis.TitleTextStyle, null);
        if (titleTextProperties != null)
        {
            title.Append(titleTextProperties);
        }

        return title;
    }

    /// <summary>
    /// There are two paths. If any of position, alignment or overlay is set, a title element is
    /// returned even when it has no text. Otherwise a title defaults to top, centred and not
    /// overlaid, and it is created only when there is text to show.
    /// </summary>
    private static Cx.ChartTitle? BuildChartTitle(Chart chart)
    {
        var chartText = ResolveChartTitleText(chart);
        var hasTitleText = !string.IsNullOrEmpty(chart.Title) || chartText != null;
        if (chart.HasTitlePosition || chart.HasTitleAlignment || chart.HasTitleOverlay)
        {
            var explicitTitle = new Cx.ChartTitle();
            if (chart.HasTitlePosition)
            {
                explicitTitle.Pos = MapChartTitlePosition(chart.TitlePosition);
            }
            if (chart.HasTitleAlignment)
            {
                explicitTitle.Align = MapChartTitleAlignment(chart.TitleAlignment);
            }
            if (chart.HasTitleOverlay)
            {
                explicitTitle.Overlay = chart.TitleOverlay;
            }

            if (hasTitleText)
            {
                explicitTitle.Append(BuildChartTitleText(chart, chartText));
                // The plain title reaches the text properties only when the text was built from
                // chart.Title, not from rich chart text.
                string? titleTextPlainText = null;
                if (chartText == null)
                {
                    titleTextPlainText = chart.Title;
                }
                var explicitTitleTextProperties = BuildChartTitleTextProperties(
                    chart.TitleTextStyle,
                    titleTextPlainText);
                if (explicitTitleTextProperties != null)
                {
                    explicitTitle.Append(explicitTitleTextProperties);
                }
            }

            return explicitTitle;
        }

        // With no explicit placement and no text, the chart has no title.
        if (!hasTitleText)
        {
            return null;
        }

        var defaultTitle = new Cx.ChartTitle
        {
            Pos = Cx.SidePos.T,
            Align = Cx.PosAlign.Ctr,
            Overlay = false
        };
        defaultTitle.Append(BuildChartTitleText(chart, chartText));
        // Uses the same rule as the explicit path: plain text is forwarded only when no rich chart
        // text exists.
        string? defaultTitleTextPlainText = null;
        if (chartText == null)
        {
            defaultTitleTextPlainText = chart.Title;
        }
        var defaultTitleTextProperties = BuildChartTitleTextProperties(
            chart.TitleTextStyle,
            defaultTitleTextPlainText);
        if (defaultTitleTextProperties != null)
        {
            defaultTitle.Append(defaultTitleTextProperties);
        }
        return defaultTitle;
    }

    /// <summary>
    /// Rich chart text wins. Otherwise the plain title is written as a literal string value.
    /// </summary>
    private static Cx.Text BuildChartTitleText(Chart chart, ChartText? chartText)
    {
        if (chartText != null)
        {
            return BuildChartExText(chartText);
        }

        var title = new Cx.Text();
        var textData = new Cx.TextData();
        // Callers invoke this only when rich text is null and the title is non-empty, so the value
        // written here is never empty.
        textData.Append(new Cx.VXsdstring(chart.Title));
        title.Append(textData);
        return title;
    }
}
