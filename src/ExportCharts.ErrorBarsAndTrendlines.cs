/*
 * Converts the program's error-bar, trendline, trendline-label and manual-layout models into Open
 * XML chart elements. Each builder appends child elements in a fixed order and returns null when
 * its source lacks what the element needs, so the caller can skip it. BuildTrendline calls
 * BuildTrendlineLabel, which calls BuildManualLayout and BuildTrendlineLabelChartText. Shape and
 * text properties come from shared helpers, and a null result from them is simply not appended.
 * Reordering the Append calls can produce XML whose children no longer follow the element sequence
 * the chart schema defines.
 */
using System.Collections.Generic;
using Bradavel.Coworker.Pptx;

internal static partial class ExportCharts
{
    /// <summary>
    /// Returns null when direction, type or value type is Unspecified, because all three are
    /// written unconditionally as the first children. It also returns null for a custom value type
    /// with no usable plus or minus data.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Charts.ErrorBars BuildErrorBars(ErrorBars oerrorbars)
    {
        if (oerrorbars.Direction == ErrorBarDirection.Unspecified
            || oerrorbars.Type == ErrorBarType.Unspecified
            || oerrorbars.ValueType == ErrorBarValueType.Unspecified)
        {
            return null;
        }

        // The three required children go first, in the order direction, bar type, value type,
        // ahead of any optional child appended below.
        var xerrorbars = new DocumentFormat.OpenXml.Drawing.Charts.ErrorBars(
            new DocumentFormat.OpenXml.Drawing.Charts.ErrorDirection { Val = MapErrorBarDirection(oerrorbars.Direction) },
            new DocumentFormat.OpenXml.Drawing.Charts.ErrorBarType { Val = MapErrorBarType(oerrorbars.Type) },
            new DocumentFormat.OpenXml.Drawing.Charts.ErrorBarValueType { Val = MapErrorBarValueType(oerrorbars.ValueType) });

        // NoEndCap is written only when the model marks it as set, so an unset flag leaves the
        // element out entirely rather than writing false.
        if (oerrorbars.HasNoEndCap)
        {
            xerrorbars.Append(new DocumentFormat.OpenXml.Drawing.Charts.NoEndCap { Val = oerrorbars.NoEndCap });
        }

        // A custom value type carries Plus and Minus data sources, while any other value type uses
        // a single ErrorBarValue.
        if (oerrorbars.ValueType == ErrorBarValueType.Custom)
        {
            var plusSrc = oerrorbars.Plus;
            var minusSrc = oerrorbars.Minus;
            // A side counts as present when it is non-null and has a non-empty formula or at least
            // one value. For example, a Plus with a formula and a null Minus appends only Plus.
            bool hasPlus = plusSrc != null && (!string.IsNullOrEmpty(plusSrc.Formula) || plusSrc.Values.Count > 0);
            bool hasMinus = minusSrc != null && (!string.IsNullOrEmpty(minusSrc.Formula) || minusSrc.Values.Count > 0);
            if (!hasPlus && !hasMinus)
            {
                // When neither side has data, the whole error-bar element is discarded, even
                // though its required children were already built.
                return null;
            }

            if (hasPlus)
            {
                var xplus = new DocumentFormat.OpenXml.Drawing.Charts.Plus();
                PopulateErrorBarValueData(xplus, plusSrc);
                xerrorbars.Append(xplus);
            }

            if (hasMinus)
            {
                var xminus = new DocumentFormat.OpenXml.Drawing.Charts.Minus();
                PopulateErrorBarValueData(xminus, minusSrc);
                xerrorbars.Append(xminus);
            }
        }
        else if (oerrorbars.HasValue)
        {
            // For non-custom value types, the numeric value is written only when HasValue is set;
            // otherwise the element carries no value child.
            xerrorbars.Append(new DocumentFormat.OpenXml.Drawing.Charts.ErrorBarValue { Val = oerrorbars.Value });
        }

        // Shape properties are appended last, after the value data. Only the fill and stroke of
        // the error bars feed them.
        var xerrorsp = BuildChartShapeProperties(oerrorbars.Fill, oerrorbars.Stroke);
        if (xerrorsp != null)
        {
            xerrorbars.Append(xerrorsp);
        }

        return xerrorbars;
    }

    /// <summary>
    /// Fills a Plus or Minus element, both typed as NumberDataSourceType, with either a formula
    /// reference or a literal list. A non-empty formula takes precedence over a literal.
    /// </summary>
    private static void PopulateErrorBarValueData(DocumentFormat.OpenXml.Drawing.Charts.NumberDataSourceType xnumdata, NumberDataSource onumdata)
    {
        // The source values are copied into a new list before being handed to the reference or
        // literal builder.
        var values = new List<double>(onumdata.Values);
        var formatCode = ChartNumberFormatOrGeneral(onumdata.ValuesFormatCode);
        if (!string.IsNullOrEmpty(onumdata.Formula))
        {
            // With a formula, the values go along with the reference. The early return keeps
            // NumberLiteral from also being set, so the data source holds only one of the two
            // forms.
            xnumdata.NumberReference = BuildNumberReference(onumdata.Formula, values, formatCode);
            return;
        }

        xnumdata.NumberLiteral = BuildNumberLiteral(values, formatCode);
    }

    /// <summary>
    /// Returns null for an Unspecified type, since the trendline type child is always written.
    /// Children are appended in this order: name, shape properties, type, order, period, forward,
    /// backward, intercept, R-squared flag, equation flag, label.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Charts.Trendline BuildTrendline(Trendline otrend)
    {
        if (otrend.Type == TrendlineType.Unspecified)
        {
            return null;
        }

        var xtrend = new DocumentFormat.OpenXml.Drawing.Charts.Trendline();
        // The name is written only when it is flagged as set and is also non-empty.
        if (otrend.HasName && !string.IsNullOrEmpty(otrend.Name))
        {
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.TrendlineName(otrend.Name));
        }

        // Fill is passed as null, so only the stroke styles the trendline.
        var xtrendsp = BuildChartShapeProperties(null, otrend.Stroke);
        if (xtrendsp != null)
        {
            xtrend.Append(xtrendsp);
        }

        xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.TrendlineType { Val = MapTrendlineType(otrend.Type) });
        if (otrend.HasOrder)
        {
            // Order is narrowed to a byte because PolynomialOrder stores its value as a byte. For
            // example, an order of 3 is written as 3.
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.PolynomialOrder { Val = (byte)otrend.Order });
        }
        if (otrend.HasPeriod)
        {
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.Period { Val = otrend.Period });
        }
        if (otrend.HasForward)
        {
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.Forward { Val = otrend.Forward });
        }
        if (otrend.HasBackward)
        {
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.Backward { Val = otrend.Backward });
        }
        // Each optional value is emitted only when its Has flag is true, so a set value of zero,
        // such as an intercept of 0, is still written.
        if (otrend.HasIntercept)
        {
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.Intercept { Val = otrend.Intercept });
        }
        if (otrend.HasDisplayRSquared)
        {
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.DisplayRSquaredValue { Val = otrend.DisplayRSquared });
        }
        if (otrend.HasDisplayEquation)
        {
            xtrend.Append(new DocumentFormat.OpenXml.Drawing.Charts.DisplayEquation { Val = otrend.DisplayEquation });
        }

        if (otrend.Label != null)
        {
            // A label whose builder finds nothing to emit returns null and is left out, so an
            // empty label element never appears.
            var xlabel = BuildTrendlineLabel(otrend.Label);
            if (xlabel != null)
            {
                xtrend.Append(xlabel);
            }
        }

        return xtrend;
    }

    /// <summary>
    /// Appends layout, text, number format, shape properties and text properties in that order.
    /// hasContent records whether any child was added, and the method returns null if none was.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Charts.TrendlineLabel BuildTrendlineLabel(TrendlineLabel olabel)
    {
        var xlabel = new DocumentFormat.OpenXml.Drawing.Charts.TrendlineLabel();
        bool hasContent = false;

        var xlayout = BuildManualLayout(olabel.ManualLayout);
        if (xlayout != null)
        {
            xlabel.Append(xlayout);
            hasContent = true;
        }

        var xtext = BuildTrendlineLabelChartText(olabel);
        if (xtext != null)
        {
            xlabel.Append(xtext);
            hasContent = true;
        }

        // The number format is emitted if either its code or its source-linked flag is set. An
        // empty code falls back to "General". For example, source-linked true with no code gives
        // FormatCode "General" with SourceLinked copied.
        if (olabel.HasNumberFormatCode || olabel.HasNumberFormatSourceLinked)
        {
            string formatCode = !string.IsNullOrEmpty(olabel.NumberFormatCode) ? olabel.NumberFormatCode : "General";
            var xnumberingFormat = new DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat
            {
                FormatCode = formatCode
            };
            if (olabel.HasNumberFormatSourceLinked)
            {
                xnumberingFormat.SourceLinked = olabel.NumberFormatSourceLinked;
            }

            xlabel.Append(xnumberingFormat);
            hasContent = true;
        }

        var xlabelsp = BuildChartShapeProperties(olabel.Fill, olabel.Stroke);
        if (xlabelsp != null)
        {
            xlabel.Append(xlabelsp);
            hasContent = true;
        }

        var xlabeltxpr = BuildTextProperties(olabel.TextStyle, true);
        if (xlabeltxpr != null)
        {
            xlabel.Append(xlabeltxpr);
            hasContent = true;
        }

        return hasContent ? xlabel : null;
    }

    /// <summary>
    /// Prefers rich text built from TextRuns and falls back to the plain Text string. Returns null
    /// when the label has neither.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Charts.ChartText BuildTrendlineLabelChartText(TrendlineLabel olabel)
    {
        if (olabel.TextRuns != null && olabel.TextRuns.Count > 0)
        {
            var xtext = new DocumentFormat.OpenXml.Drawing.Charts.ChartText();
            var xrichtext = new DocumentFormat.OpenXml.Drawing.Charts.RichText();
            var xbodyProps = new DocumentFormat.OpenXml.Drawing.BodyProperties();
            // Body properties take their settings from the label-level text style, not from any
            // individual run.
            ExportDrawingUtils.ApplyTextStyleToBodyProperties(olabel.TextStyle, xbodyProps);
            xrichtext.BodyProperties = xbodyProps;
            xrichtext.ListStyle = new DocumentFormat.OpenXml.Drawing.ListStyle();
            var xpara = new DocumentFormat.OpenXml.Drawing.Paragraph();
            // Paragraph properties are created only when a label text style exists. Alignment is
            // set only when it is specified and the mapping yields a value.
            if (olabel.TextStyle != null)
            {
                var xparaProps = new DocumentFormat.OpenXml.Drawing.ParagraphProperties();
                if (olabel.TextStyle.Alignment != AlignmentType.Unspecified)
                {
                    var algn = ExportDrawingUtils.MapTextAlignment(olabel.TextStyle.Alignment);
                    if (algn.HasValue)
                    {
                        xparaProps.Alignment = algn.Value;
                    }
                }
                var xdefRunProps = new DocumentFormat.OpenXml.Drawing.DefaultRunProperties();
                ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(olabel.TextStyle, xdefRunProps);
                xparaProps.Append(xdefRunProps);
                xpara.ParagraphProperties = xparaProps;
            }
            foreach (var orun in olabel.TextRuns)
            {
                // Null runs and empty runs are skipped. A run whose text is exactly "\n" becomes a
                // line break; for example, the runs "a", "\n", "b" produce run, break, run.
                if (orun == null || string.IsNullOrEmpty(orun.Text))
                {
                    continue;
                }
                if (orun.Text == "\n")
                {
                    xpara.Append(new DocumentFormat.OpenXml.Drawing.Break());
                }
                else
                {
                    // Run properties are attached only when the run has its own style; otherwise
                    // the run relies on the paragraph defaults.
                    var xrun = new DocumentFormat.OpenXml.Drawing.Run();
                    if (orun.TextStyle != null)
                    {
                        var xrprops = new DocumentFormat.OpenXml.Drawing.RunProperties();
                        ExportDrawingUtils.ApplyTextStyleToRunProperties(orun.TextStyle, xrprops);
                        xrun.RunProperties = xrprops;
                    }
                    xrun.Text = new DocumentFormat.OpenXml.Drawing.Text { Text = orun.Text };
                    xpara.Append(xrun);
                }
            }
            // Every run and break goes into one paragraph, so multi-line text is expressed with
            // breaks rather than separate paragraphs.
            xrichtext.Append(xpara);
            xtext.Append(xrichtext);
            return xtext;
        }

        // The plain-text fallback builds a single run whose properties come from the label text
        // style. Run properties are created even when no style values end up applied.
        if (!string.IsNullOrEmpty(olabel.Text))
        {
            var xtext = new DocumentFormat.OpenXml.Drawing.Charts.ChartText();
            var xrichtext = new DocumentFormat.OpenXml.Drawing.Charts.RichText();
            xrichtext.BodyProperties = new DocumentFormat.OpenXml.Drawing.BodyProperties();
            xrichtext.ListStyle = new DocumentFormat.OpenXml.Drawing.ListStyle();
            var xpara = new DocumentFormat.OpenXml.Drawing.Paragraph();
            var xrun = new DocumentFormat.OpenXml.Drawing.Run();
            var xrprops = new DocumentFormat.OpenXml.Drawing.RunProperties();
            ExportDrawingUtils.ApplyTextStyleToRunProperties(olabel.TextStyle, xrprops);
            xrun.RunProperties = xrprops;
            xrun.Text = new DocumentFormat.OpenXml.Drawing.Text { Text = olabel.Text };
            xpara.Append(xrun);
            xrichtext.Append(xpara);
            xtext.Append(xrichtext);
            return xtext;
        }
        return null;
    }

    /// <summary>
    /// Returns null for a null input, or when no target, mode or dimension is set. A Layout wrapper
    /// is therefore emitted only around a ManualLayout that has content.
    /// </summary>
    private static DocumentFormat.OpenXml.Drawing.Charts.Layout BuildManualLayout(ManualLayout omanual)
    {
        if (omanual == null)
        {
            return null;
        }

        var xmanual = new DocumentFormat.OpenXml.Drawing.Charts.ManualLayout();
        bool hasContent = false;
        // A target or mode is written only when its Has flag is set and its value is not
        // Unspecified, so Unspecified is treated as absent.
        if (omanual.HasLayoutTarget && omanual.LayoutTarget != ManualLayout.Types.LayoutTarget.Unspecified)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.LayoutTarget { Val = MapManualLayoutTarget(omanual.LayoutTarget) });
            hasContent = true;
        }
        if (omanual.HasXMode && omanual.XMode != ManualLayout.Types.LayoutMode.Unspecified)
        {
            // The X and Y modes map to LeftMode and TopMode, and the W and H modes map to
            // WidthMode and HeightMode.
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.LeftMode { Val = MapManualLayoutMode(omanual.XMode) });
            hasContent = true;
        }
        if (omanual.HasYMode && omanual.YMode != ManualLayout.Types.LayoutMode.Unspecified)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.TopMode { Val = MapManualLayoutMode(omanual.YMode) });
            hasContent = true;
        }
        if (omanual.HasWMode && omanual.WMode != ManualLayout.Types.LayoutMode.Unspecified)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.WidthMode { Val = MapManualLayoutMode(omanual.WMode) });
            hasContent = true;
        }
        if (omanual.HasHMode && omanual.HMode != ManualLayout.Types.LayoutMode.Unspecified)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.HeightMode { Val = MapManualLayoutMode(omanual.HMode) });
            hasContent = true;
        }
        // The numeric position and size values are written whenever their Has flag is set,
        // including zero, with no range check here.
        if (omanual.HasX)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.Left { Val = omanual.X });
            hasContent = true;
        }
        if (omanual.HasY)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.Top { Val = omanual.Y });
            hasContent = true;
        }
        if (omanual.HasW)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.Width { Val = omanual.W });
            hasContent = true;
        }
        if (omanual.HasH)
        {
            xmanual.Append(new DocumentFormat.OpenXml.Drawing.Charts.Height { Val = omanual.H });
            hasContent = true;
        }
        if (!hasContent)
        {
            return null;
        }

        var xlayout = new DocumentFormat.OpenXml.Drawing.Charts.Layout();
        xlayout.Append(xmanual);
        return xlayout;
    }
}
