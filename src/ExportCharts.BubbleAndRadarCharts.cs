/*
 * Translates the in-memory Chart model into Open XML bubble and radar chart elements for a
 * presentation. Both methods work the same way. They build the chart-level data labels first and
 * then walk the series list, skipping null entries. Each series element gets its children appended
 * in the order the schema requires. After the series come the shared labels, any chart options,
 * and finally exactly two axis IDs. The caller supplies the axis IDs, the default number formats
 * and a series index offset.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DC = DocumentFormat.OpenXml.Drawing.Charts;
using Bradavel.Coworker.Pptx;

internal static partial class ExportCharts
{
  /// <summary>
  /// Fills an empty BubbleChart. seriesIndexBase offsets idx and order so series stay unique when
  /// several chart groups share one plot area.
  /// </summary>
  private static void PopulateBubbleChart(DC.BubbleChart dst, Chart src, string chartXDefaultFmt, string chartYDefaultFmt, uint axID1, uint axID2, int seriesIndexBase = 0)
  {
    var plotLabels = BuildDataLabels(
        src.DataLabels,
        DataLabelPositionContext.General,
        null,
        DataLabelPositionScope.Chart);
    if (src.Series != null)
    {
      for (int si = 0; si < src.Series.Count; si++)
      {
        var s = src.Series[si];
        if (s == null)
        {
          continue;
        }
        // Index and order both equal seriesIndexBase plus the position in src.Series. With base 3,
        // the second series gets 4. A skipped null entry still consumes its number, so the values
        // can have gaps.
        var ser = new DC.BubbleChartSeries(
          new DC.Index { Val = (uint)(seriesIndexBase + si) },
          new DC.Order { Val = (uint)(seriesIndexBase + si) }
        );
        var serText = BuildSeriesText(s);
        if (serText != null)
        {
          ser.Append(serText);
        }
        var serShapeProperties = BuildSeriesShapeProperties(s);
        if (serShapeProperties != null)
        {
          ser.Append(serShapeProperties);
        }
        if (s.HasInvertIfNegative)
        {
          ser.Append(new DC.InvertIfNegative { Val = s.InvertIfNegative });
        }
        foreach (var pt in BuildDataPoints(s))
        {
          ser.Append(pt);
        }
        var serLabels = BuildDataLabels(
            s.DataLabels,
            DataLabelPositionContext.Bubble,
            s.DataLabelOverrides,
            DataLabelPositionScope.Chart);
        if (serLabels != null)
        {
          ser.Append(serLabels);
        }
        AppendTrendlines(ser, s);
        var xVal = new DC.XValues();
        // The series' own X format wins. The chart-wide default is used only when the series has
        // none.
        PopulateXValues(
            xVal,
            s.XValues,
            s.XFormula,
            s.XValuesFormatCode ?? chartXDefaultFmt);
        ser.Append(xVal);
        var yVal = new DC.YValues();
        // Both the series format and the chart default are passed, and PopulateYValues decides
        // between them.
        PopulateYValues(
            yVal,
            s.Values,
            s.Formula,
            s.ValuesFormatCode,
            chartYDefaultFmt);
        ser.Append(yVal);
        var bs = new DC.BubbleSize();
        var bsFmt = ChartNumberFormatOrGeneral(s.BubbleSizesFormatCode);
        // A non-empty formula produces a worksheet reference that carries the bubble sizes as its
        // cache. Otherwise the sizes are written inline as a literal, and bsFmt is used in both
        // cases.
        if (!string.IsNullOrEmpty(s.BubbleSizeFormula))
        {
          bs.NumberReference = BuildNumberReference(
              s.BubbleSizeFormula, s.BubbleSizes, bsFmt);
        }
        else
        {
          bs.NumberLiteral = BuildNumberLiteral(s.BubbleSizes, bsFmt);
        }
        ser.Append(bs);
        dst.Append(ser);
      }
    }
    // The plot-level labels were built before the loop but must follow every c:ser element.
    if (plotLabels != null) { dst.Append(plotLabels); }
    if (src.BubbleOptions != null)
    {
      if (src.BubbleOptions.HasVaryColors)
      {
        // varyColors must precede the series, so it is prepended even though it is only known
        // after they were added.
        dst.PrependChild(new DC.VaryColors { Val = src.BubbleOptions.VaryColors });
      }
      if (src.BubbleOptions.HasIs3D)
      {
        dst.Append(new DC.Bubble3D { Val = src.BubbleOptions.Is3D });
      }
      // A scale of zero is treated as absent and not written.
      if (src.BubbleOptions.HasScale && src.BubbleOptions.Scale > 0)
      {
        dst.Append(new DC.BubbleScale { Val = new UInt32Value(src.BubbleOptions.Scale) });
      }
      if (src.BubbleOptions.HasShowNegative)
      {
        dst.Append(new DC.ShowNegativeBubbles { Val = src.BubbleOptions.ShowNegative });
      }
      if (src.BubbleOptions.HasSizeRepresents)
      {
        switch (src.BubbleOptions.SizeRepresents)
        {
          case BubbleOptions.Types.SizeRepresents.Area:
            dst.Append(new DC.SizeRepresents { Val = DC.SizeRepresentsValues.Area });
            break;
          case BubbleOptions.Types.SizeRepresents.Width:
            dst.Append(new DC.SizeRepresents { Val = DC.SizeRepresentsValues.Width });
            break;
          // Any size representation other than Area or Width aborts the export instead of writing
          // an invalid value.
          default:
            throw new InvalidOperationException($"Unsupported bubble size representation {src.BubbleOptions.SizeRepresents}.");
        }
      }
    }
    // The two axis IDs are always written last, as the schema requires.
    dst.Append(new DC.AxisId { Val = axID1 });
    dst.Append(new DC.AxisId { Val = axID2 });
  }

  /// <summary>
  /// Fills an empty RadarChart. The category and value data come from the series, with
  /// defaultCategories, chartValuesFmt and axisFormulaRef passed through to
  /// BuildCategoryAndValueData.
  /// </summary>
  private static void PopulateRadarChart(DC.RadarChart dst, Chart src, List<string> defaultCategories, string chartValuesFmt, string axisFormulaRef, uint axID1, uint axID2, int seriesIndexBase = 0)
  {
    // With no radar options, or an Unspecified style, the required radarStyle element falls back
    // to Standard.
    var styleVal = src.RadarOptions == null || src.RadarOptions.Style == RadarStyle.Unspecified
        ? DC.RadarStyleValues.Standard
        : MapRadarStyle(src.RadarOptions.Style);
    dst.Append(new DC.RadarStyle { Val = styleVal });
    // RadarChart content schema: radarStyle and varyColors come before
    // c:ser. Shared plot-level data labels wait until the radar payload
    // has emitted every displayed series.
    if (src.RadarOptions?.HasVaryColors == true)
    {
      dst.Append(new DC.VaryColors { Val = src.RadarOptions.VaryColors });
    }
    var plotLabels = BuildDataLabels(
        src.DataLabels,
        DataLabelPositionContext.Radar,
        null,
        DataLabelPositionScope.Chart);
    if (src.Series != null)
    {
      for (int si = 0; si < src.Series.Count; si++)
      {
        var s = src.Series[si];
        if (s == null)
        {
          continue;
        }
        var ser = new DC.RadarChartSeries(
          new DC.Index { Val = (uint)(seriesIndexBase + si) },
          new DC.Order { Val = (uint)(seriesIndexBase + si) }
        );
        var serText = BuildSeriesText(s);
        if (serText != null)
        {
          ser.Append(serText);
        }
        // Order inside RadarChartSeries: idx, order, tx, spPr, marker,
        // dPt, dLbls, cat, val.
        var serShapeProperties = BuildSeriesShapeProperties(s);
        if (serShapeProperties != null)
        {
          ser.Append(serShapeProperties);
        }
        var sm = s.Marker;
        // A null marker element means the series gets no marker child.
        var markerElement = BuildMarker(sm, null);
        if (markerElement != null)
        {
          ser.Append(markerElement);
        }
        foreach (var pt in BuildDataPoints(s))
        {
          ser.Append(pt);
        }
        var serLabels = BuildDataLabels(
            s.DataLabels,
            DataLabelPositionContext.Radar,
            s.DataLabelOverrides,
            DataLabelPositionScope.Chart);
        if (serLabels != null)
        {
          ser.Append(serLabels);
        }
        // cat and val are appended unconditionally, so every emitted radar series carries both.
        var (cat, val) = BuildCategoryAndValueData(
            s, defaultCategories, chartValuesFmt, axisFormulaRef);
        ser.Append(cat); ser.Append(val);
        dst.Append(ser);
      }
    }
    // The plot-level labels come after all series and before the two axis IDs.
    if (plotLabels != null) { dst.Append(plotLabels); }
    dst.Append(new DC.AxisId { Val = axID1 });
    dst.Append(new DC.AxisId { Val = axID2 });
  }
}
