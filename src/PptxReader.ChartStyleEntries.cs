/*
 * Turns chart-style entries from an Office 2013 chart-style part into ChartStyleEntry records, and
 * applies those entries to a chart's axes, gridlines, lines and text. ParseChartStyleEntry reads
 * each part of a style entry through a helper that returns null when nothing usable is present, so
 * the matching field on the entry is left unset. The apply methods only fill what the chart left
 * empty: axis text and line are set only when they are null, and gridlines are replaced only when
 * they have no fill color. Stock chart groups and the external data link of an extended chart part
 * are also read here.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;
using Open=DocumentFormat.OpenXml;
using Charts=DocumentFormat.OpenXml.Drawing.Charts;
using C16Charts=DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using C16Styles=DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using Chart = Bradavel.Coworker.Pptx.Chart;
using Fill = Bradavel.Coworker.Pptx.Fill;

public partial class PptxReader {
	/// <summary>
	/// Works on a clone so that assigning the result to an axis or gridline never changes the style
	/// entry's shared Line. The fill is replaced only when the reference resolves to a fill;
	/// otherwise the clone keeps its own fill.
	/// </summary>
	private static Line ApplyChartStyleLineReference(Chart chart, Line subject, ChartStyleReference styleReference) {
		var chartStyleLine = subject.Clone();

		var chartStyleFill = ApplyChartStyleFillReference(chart, chartStyleLine.Fill, styleReference);
		if (chartStyleFill != null) {
			chartStyleLine.Fill = chartStyleFill;
		}

		return chartStyleLine;
	}

	/// <summary>
	/// Returns null only when the entry has neither a text style nor a font reference. A resolved
	/// font-reference color overrides the fill with a solid fill of that color. If there is no text
	/// style and no color resolves, the result is still null.
	/// </summary>
	private static TextStyle ApplyChartStyleTextStyle(Chart chart, ChartStyleEntry subject) {
		if (subject.TextStyle == null && subject.FontReference == null) {
			return null;
		}

		// Cloned so that the fill override below does not change the entry's own TextStyle.
		var chartStyleText = subject.TextStyle?.Clone();

		var color = ResolveChartStyleColor(chart, subject.FontReference?.Color, subject.FontReference?.StyleColor);
		if (color != null) {
			// A font reference can exist without a text style, so an empty style is created just
			// to carry the color.
			chartStyleText ??= new TextStyle();

			chartStyleText.Fill = new Fill {
				Type = FillType.Solid,
				Color = color,
			};
		}

		return chartStyleText;
	}

	/// <summary>
	/// A null axis is ignored, and only fields the axis left unset are filled. The text style can
	/// still end up null when the entry yields none.
	/// </summary>
	private static void ApplyChartStyleAxis(Chart chart, Axis subject, ChartStyleEntry chartStyle) {
		if (subject == null) {
			return;
		}

		if (subject.TextStyle == null) {
			subject.TextStyle = ApplyChartStyleTextStyle(chart, chartStyle);
		}

		// Needs a line on the style entry. The line reference, which may be null, is passed
		// through unchanged.
		if (subject.Line == null && chartStyle.Line != null) {
			subject.Line = ApplyChartStyleLineReference(chart, chartStyle.Line, chartStyle.LineReference);
		}
	}

	/// <summary>
	/// Runs only when the axis already has major gridlines and the entry has a line, so gridlines
	/// are never added to an axis that has none.
	/// </summary>
	private static void ApplyChartStyleMajorGridlines(Chart chart, Axis subject, ChartStyleEntry chartStyle) {
		if (subject?.MajorGridlines == null || chartStyle.Line == null) {
			return;
		}

		// A gridline fill color set on the chart takes precedence. Otherwise the whole Line is
		// replaced, so a width or dash set on the gridlines without a color is not kept.
		if (subject.MajorGridlines.Fill?.Color != null) {
			return;
		}

		subject.MajorGridlines = ApplyChartStyleLineReference(chart, chartStyle.Line, chartStyle.LineReference);
	}

	private static ChartStyleEntry ParseChartStyleEntry(C16Styles.StyleEntry entry, ChartStyleEntry.Types.EntryKind kind) {
		var protoEntry = new ChartStyleEntry {
			Kind = kind,
		};

		// An empty modifier list is treated the same as a missing one.
		if (!string.IsNullOrEmpty((string)entry.Modifiers?.InnerText)) {
			protoEntry.Modifiers = entry.Modifiers.InnerText;
		}

		var lineReference = ParseChartStyleReference(entry.LineReference);
		if (lineReference != null) {
			protoEntry.LineReference = lineReference;
		}

		var fillReference = ParseChartStyleReference(entry.FillReference);
		if (fillReference != null) {
			protoEntry.FillReference = fillReference;
		}

		var effectReference = ParseChartStyleReference(entry.EffectReference);
		if (effectReference != null) {
			protoEntry.EffectReference = effectReference;
		}

		var fontReference = ParseChartStyleFontReference(entry.FontReference);
		if (fontReference != null) {
			protoEntry.FontReference = fontReference;
		}

		// The scale is kept as its raw text and is not parsed as a number.
		if (entry.LineWidthScale != null) {
			if (!string.IsNullOrEmpty(entry.LineWidthScale.Text)) {
				protoEntry.LineWidthScale = entry.LineWidthScale.Text;
			}
		}

		// Fill and outline both come from the entry's shape properties; either one can be missing
		// on its own.
		var entryShape = entry.ShapeProperties;
		if (entryShape != null) {
			var entryFill = ToProtoFill(entryShape);
			if (entryFill != null) {
				protoEntry.Fill = entryFill;
			}

			var entryLine = ParseLine(entryShape.GetFirstChild<Open.Drawing.Outline>());
			if (entryLine != null) {
				protoEntry.Line = entryLine;
			}
		}

		var text = ParseChartStyleTextStyle(entry.TextCharacterPropertiesType);
		if (text != null) {
			protoEntry.TextStyle = text;
		}

		// Set whenever the element exists, even when it has no attributes; in that case the result
		// is an empty ChartStyleTextBodyProperties.
		if (entry.TextBodyProperties != null) {
			protoEntry.Body = ParseChartStyleTextBodyProperties(entry.TextBodyProperties);
		}

		return protoEntry;
	}

	/// <summary>
	/// Returns a non-null reference for any element, even an empty one. Index is copied only when
	/// the attribute is present.
	/// </summary>
	private static ChartStyleReference ParseChartStyleReference(C16Styles.StyleReference subject) {
		if (subject == null) {
			return null;
		}

		var content = new ChartStyleReference();

		var index = subject.Index?.Value;
		if (index.HasValue) {
			content.Index = index.Value;
		}

		if (!string.IsNullOrEmpty((string)subject.Modifiers?.InnerText)) {
			content.Modifiers = subject.Modifiers.InnerText;
		}


		var styleColor = subject.GetFirstChild<C16Styles.StyleColor>();

		// A named style color takes precedence, so at most one of StyleColor and Color is set.
		if (!string.IsNullOrEmpty(styleColor?.Val?.Value)) {
			content.StyleColor = styleColor.Val.Value;
		} else {
			var color = ToProtoColor(subject);
			if (color != null) {
				content.Color = color;
			}
		}

		return content;
	}

	/// <summary>
	/// Index is always assigned; a missing attribute maps to Unspecified.
	/// </summary>
	private static ChartStyleFontReference ParseChartStyleFontReference(C16Styles.FontReference subject) {
		if (subject == null) {
			return null;
		}

		var content = new ChartStyleFontReference {
			Index = MapChartStyleFontIndex(subject.Index?.Value),
		};

		if (!string.IsNullOrEmpty((string)subject.Modifiers?.InnerText)) {
			content.Modifiers = subject.Modifiers.InnerText;
		}

		var styleColor = subject.GetFirstChild<C16Styles.StyleColor>();

		if (!string.IsNullOrEmpty(styleColor?.Val?.Value)) {
			content.StyleColor = styleColor.Val.Value;
		} else {
			var color = ToProtoColor(subject);
			if (color != null) {
				content.Color = color;
			}
		}

		return content;
	}

	/// <summary>
	/// Both null and any value not matched below map to Unspecified.
	/// </summary>
	private static ChartStyleFontReference.Types.FontIndex MapChartStyleFontIndex(FontCollectionIndexValues? subject) {
		if (subject == FontCollectionIndexValues.None) {
			return ChartStyleFontReference.Types.FontIndex.None;
		}

		if (subject == FontCollectionIndexValues.Minor) {
			return ChartStyleFontReference.Types.FontIndex.Minor;
		}

		if (subject == FontCollectionIndexValues.Major) {
			return ChartStyleFontReference.Types.FontIndex.Major;
		}

		return ChartStyleFontReference.Types.FontIndex.Unspecified;
	}

	/// <summary>
	/// hadStyle makes the method return null when no property is recognised.
	/// ApplyChartStyleTextStyle and ApplyChartStyleAxis then treat the entry as having no text
	/// style instead of an empty one.
	/// </summary>
	private static TextStyle ParseChartStyleTextStyle(C16Styles.TextCharacterPropertiesType subject) {
		if (subject == null) {
			return null;
		}

		var text = new TextStyle();
		var hadStyle = false;

		var fill = ToProtoFill(subject);
		if (fill != null) {
			text.Fill = fill;
			hadStyle = true;
		}

		var highlight = ToProtoColor(subject.GetFirstChild<Open.Drawing.Highlight>());
		if (highlight != null) {
			text.Highlight = highlight;
			hadStyle = true;
		}

		var outline = ParseLine(subject.GetFirstChild<Open.Drawing.Outline>());
		if (outline != null) {
			text.Outline = outline;
			hadStyle = true;
		}

		var shadow = ToProtoTextShadow(subject.GetFirstChild<Open.Drawing.EffectList>()?.OuterShadow);
		if (shadow != null) {
			text.Shadow = shadow;
			hadStyle = true;
		}

		var bold = subject.Bold?.Value;
		if (bold.HasValue) {
			text.Bold = bold.Value;
			hadStyle = true;
		}

		var italic = subject.Italic?.Value;
		if (italic.HasValue) {
			text.Italic = italic.Value;
			hadStyle = true;
		}

		var underline = subject.Underline?.Value;
		if (underline.HasValue) {
			// Underline is stored as the string form of the enumeration value.
			text.Underline = underline.Value.ToString();
			hadStyle = true;
		}

		var fontSize = subject.FontSize?.Value;
		if (fontSize.HasValue) {
			text.FontSize = fontSize.Value;
			hadStyle = true;
		}

		var characterSpacing = subject.Spacing?.Value;
		if (characterSpacing.HasValue) {
			text.CharacterSpacing = characterSpacing.Value;
			hadStyle = true;
		}

		var capitalLetters = subject.Capital?.Value;
		if (capitalLetters.HasValue) {
			// A caps value that TextCapsValuesToProto cannot map is dropped and does not count
			// toward hadStyle.
			var capitalization = TextCapsValuesToProto(capitalLetters.Value);
			if (capitalization.HasValue) {
				text.Capitalization = capitalization.Value;
				hadStyle = true;
			}
		}

		var latinFont = subject.GetFirstChild<Open.Drawing.LatinFont>();
		if (!string.IsNullOrEmpty(latinFont?.Typeface?.Value)) {
			text.Typeface = latinFont.Typeface.Value;
			hadStyle = true;
		}

		return hadStyle ? text : null;
	}

	private static ChartStyleTextBodyProperties ParseChartStyleTextBodyProperties(C16Styles.TextBodyProperties subject) {
		var body = new ChartStyleTextBodyProperties();

		// Reuse existing oox parsing
		var anchor = subject.Anchor?.HasValue == true ? subject.Anchor.Value : (TextAnchoringTypeValues?)null;
		// Missing attributes leave the matching body fields at their defaults; each value is
		// copied only when present.
		if (anchor.HasValue) {
			body.Anchor = AnchorToAnchorType(anchor);
		}

		var vertical = subject.Vertical?.Value;
		if (vertical.HasValue) {
			body.Vertical = VerticalToVerticalType(vertical);
		}

		var rotation = subject.Rotation?.Value;
		if (rotation.HasValue) {
			body.Rotation = rotation.Value;
		}

		var paragraphSpacing = subject.UseParagraphSpacing?.Value;
		if (paragraphSpacing.HasValue) {
			body.UseParagraphSpacing = paragraphSpacing.Value;
		}

		var leftInset = subject.LeftInset?.Value;
		if (leftInset.HasValue) {
			body.LeftInset = leftInset.Value;
		}

		var topInset = subject.TopInset?.Value;
		if (topInset.HasValue) {
			body.TopInset = topInset.Value;
		}

		var rightInset = subject.RightInset?.Value;
		if (rightInset.HasValue) {
			body.RightInset = rightInset.Value;
		}

		var bottomInset = subject.BottomInset?.Value;
		if (bottomInset.HasValue) {
			body.BottomInset = bottomInset.Value;
		}

		var wrap = subject.Wrap?.Value;
		if (wrap.HasValue) {
			body.Wrap = WrapToTextWrappingType(wrap);
		}

		var anchorCenter = subject.AnchorCenter?.Value;
		if (anchorCenter.HasValue) {
			body.AnchorCenter = anchorCenter.Value;
		}

		// Left unset when the body has no autofit child.
		var autofit = ParseChartStyleTextAutoFit(subject);
		if (autofit != null) {
			body.AutoFit = autofit;
		}

		return body;
	}

	/// <summary>
	/// The checks run in a fixed order: no autofit, then normal, then shape. If several children
	/// are present, the first one found in that order wins. Returns null when none is present.
	/// </summary>
	private static TextAutoFit ParseChartStyleTextAutoFit(C16Styles.TextBodyProperties subject) {
		var noAutofit = subject.GetFirstChild<Open.Drawing.NoAutoFit>();
		if (noAutofit != null) {
			return new TextAutoFit {
				NoAutofit = new TextAutoFit.Types.NoAutoFit(),
			};
		}

		var normalAutofit = subject.GetFirstChild<Open.Drawing.NormalAutoFit>();
		if (normalAutofit != null) {
			var normalAutoFit = new TextAutoFit.Types.NormalAutoFit();

			// Font scale and line space reduction stay unset when absent and are not given a
			// default.
			var fontScale = normalAutofit.FontScale?.Value;
			if (fontScale.HasValue) {
				normalAutoFit.FontScale = fontScale.Value;
			}

			var lineSpaceReduction = normalAutofit.LineSpaceReduction?.Value;
			if (lineSpaceReduction.HasValue) {
				normalAutoFit.LineSpaceReduction = lineSpaceReduction.Value;
			}

			return new TextAutoFit {
				NormalAutoFit = normalAutoFit,
			};
		}

		var shapeAutofit = subject.GetFirstChild<Open.Drawing.ShapeAutoFit>();
		if (shapeAutofit != null) {
			return new TextAutoFit {
				ShapeAutoFit = new TextAutoFit.Types.ShapeAutoFit(),
			};
		}

		return null;
	}

	/// <summary>
	/// The symbol is always set, falling back to Unspecified; the size is set only when present.
	/// </summary>
	private static Marker ParseChartStyleMarkerLayout(C16Styles.MarkerLayoutProperties subject) {
		var marker = new Marker {
			Symbol = MapChartStyleMarkerSymbol(subject.Symbol?.Value),
		};

		var markerSize = subject.Size?.Value;
		if (markerSize.HasValue) {
			marker.Size = markerSize.Value;
		}

		return marker;
	}

	/// <summary>
	/// Nine symbols map one to one. Null and every other style value map to Unspecified.
	/// </summary>
	private static MarkerSymbol MapChartStyleMarkerSymbol(MarkerStyle? subject) {
		if (subject == MarkerStyle.Circle) {
			return MarkerSymbol.Circle;
		}

		if (subject == MarkerStyle.Dash) {
			return MarkerSymbol.Dash;
		}

		if (subject == MarkerStyle.Diamond) {
			return MarkerSymbol.Diamond;
		}

		if (subject == MarkerStyle.Dot) {
			return MarkerSymbol.Dot;
		}

		if (subject == MarkerStyle.Plus) {
			return MarkerSymbol.Plus;
		}

		if (subject == MarkerStyle.Square) {
			return MarkerSymbol.Square;
		}

		if (subject == MarkerStyle.Star) {
			return MarkerSymbol.Star;
		}

		if (subject == MarkerStyle.Triangle) {
			return MarkerSymbol.Triangle;
		}

		if (subject == MarkerStyle.X) {
			return MarkerSymbol.X;
		}

		return MarkerSymbol.Unspecified;
	}

	/// <summary>
	/// Resolves the external data relationship id to an embedded package part and records that
	/// part's URI as the artifact id. A missing id, an unresolved id or a part of another kind
	/// leaves chart.ExternalData unchanged.
	/// </summary>
	internal static void ApplyExternalData(Chart chart, ExtendedChartPart chartPart) {
		var externalData = chartPart.ChartSpace?.ChartData?.GetFirstChild<C16Charts.ExternalData>();
		var id = externalData?.Id?.Value;
		if (string.IsNullOrEmpty(id)) {
			return;
		}

		OpenXmlPart subPart;
		if (!chartPart.TryGetPartById(id, out subPart) || !(subPart is EmbeddedPackagePart package)) {
			return;
		}

		var protoExternal = new ChartExternalData {
			ArtifactId = package.Uri.ToString(),
		};

		// AutoUpdate is copied only when the attribute is present.
		var autoUpdate = externalData?.AutoUpdate?.Value;
		if (autoUpdate.HasValue) {
			protoExternal.AutoUpdate = autoUpdate.Value;
		}

		chart.ExternalData = protoExternal;
	}

	/// <summary>
	/// Stock groups reuse line-chart series parsing. LineOptions is attached only when high-low
	/// lines or up-down bars exist.
	/// </summary>
	private static ChartGroup ParseStockChartGroup(Charts.StockChart subject) {
		var group = new ChartGroup {
			Type = Chart.Types.ChartType.Stock,
		};

		var series = ParseSeries(subject.Elements<Charts.LineChartSeries>());
		group.Series.AddRange(series);

		var options = ParseStockOptions(subject);
		if (options != null) {
			group.LineOptions = options;
		}

		var dataLabels = ParseDataLabels(subject.GetFirstChild<Charts.DataLabels>());
		if (dataLabels != null) {
			group.DataLabels = dataLabels;
		}

		return group;
	}

	/// <summary>
	/// Options are created only on demand, so the result is null when neither element is present.
	/// </summary>
	private static LineOptions ParseStockOptions(Charts.StockChart subject) {
		LineOptions options = null;

		var highlowLine = ParseHighLowLine(subject.GetFirstChild<Charts.HighLowLines>());
		if (highlowLine != null) {
			options = new LineOptions {
				HighLowLine = highlowLine,
			};
		}

		var upDownBars = ParseUpDownBars(subject.GetFirstChild<Charts.UpDownBars>());
		if (upDownBars != null) {
			if (options == null) {
				options = new LineOptions();
			}
			options.UpDownBars = upDownBars;
		}

		return options;
	}

	private static Line ParseHighLowLine(Charts.HighLowLines subject) {
		if (subject == null) {
			return null;
		}

		// Returns an empty Line when the element exists but yields no line. This keeps the result
		// non-null, so ParseStockOptions still records that high-low lines are present.
		var (_, line) = ParseChartShapeProperties(subject.ChartShapeProperties);
		return line ?? new Line();
	}
}
