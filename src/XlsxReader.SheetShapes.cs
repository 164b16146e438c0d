/*
 * Converts shapes and connection shapes from a spreadsheet drawing part into the shared Pptx
 * element model, reusing PptxReader helpers for geometry, fills, bounding boxes, effects, colors
 * and text bodies. Both shape parsers build an Element in the same order: identity from the
 * non-visual properties, then shape properties (preset or custom geometry, fill, outline, bounding
 * box, effects), then theme style references. The plain-shape parser also turns the font reference
 * color into a text fill, parses the text body and resolves a click hyperlink through the drawing
 * part's relationships. The remaining helpers copy threaded-comment people into the workbook,
 * deduplicating through a caller-owned id set, and attach extracted rich data to metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging; // Core package types
using DocumentFormat.OpenXml.Spreadsheet; // Workbook, Worksheet, Cell, etc.
using DocumentFormat.OpenXml; // Base classes like OpenXmlElement, DocumentFormat, etc.

    public static partial class XlsxReader
    {
        /// <summary>
        /// Builds an Element for a connector drawing; Type becomes Shape only when preset or custom
        /// geometry exists, and a Connector is attached only when a start or end connection or an
        /// outline line style was found, so plain connectors without these leave Connector unset.
        /// </summary>
        private static Bradavel.Coworker.Pptx.Element ParseSheetConnectionShape(
            DocumentFormat.OpenXml.Drawing.Spreadsheet.ConnectionShape connSp,
            DocumentFormat.OpenXml.Packaging.DrawingsPart drawingPart)
        {
            var element = new Bradavel.Coworker.Pptx.Element();
            var nvCxnSpPr = connSp.NonVisualConnectionShapeProperties;
            var nvProps = nvCxnSpPr?.NonVisualDrawingProperties;
            // Name and Id are copied only when present, so missing non-visual properties leave the
            // element defaults; the numeric drawing id is stored as its decimal string, e.g. 5
            // becomes "5".
            var name = nvProps?.Name?.Value;
            if (name != null)
            {
                element.Name = name;
            }

            var id = nvProps?.Id?.Value;
            if (id != null)
            {
                element.Id = id.ToString();
            }

            var connector = new Bradavel.Coworker.Pptx.Connector();
            // Tracks whether the connector object carries anything, so an empty Connector is never
            // attached to the element.
            bool connHasData = false;

            var cxnDp = nvCxnSpPr?.NonVisualConnectorShapeDrawingProperties;
            var startConn = cxnDp?.StartConnection;
            var endConn = cxnDp?.EndConnection;

            // A start connection marks the connector as having data even when it has neither Id
            // nor Index; the unsigned index is cast to int.
            if (startConn != null)
            {
                if (startConn.Id != null) connector.FromElementId = startConn.Id.Value.ToString();
                if (startConn.Index != null) connector.FromIdx = (int)startConn.Index.Value;
                connHasData = true;
            }
            // End connection mirrors the start handling, filling the To side instead of the From
            // side.
            if (endConn != null)
            {
                if (endConn.Id != null) connector.ToElementId = endConn.Id.Value.ToString();
                if (endConn.Index != null) connector.ToIdx = (int)endConn.Index.Value;
                connHasData = true;
            }

            var spPr = connSp.ShapeProperties;
            if (spPr != null)
            {
                // When both geometry kinds are present the preset branch wins, because it is
                // checked first.
                var prstGeom = spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetGeometry>();
                var custGeom = spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.CustomGeometry>();

                if (prstGeom != null)
                {
                    element.Type = Bradavel.Coworker.Pptx.ElementType.Shape;
                    var shapeEl = new Bradavel.Coworker.Pptx.ShapeElement
                    {
                        Geometry = PptxReader.ShapeTypeValueToProtoShapeGeometry(prstGeom.Preset?.Value),
                        Fill = PptxReader.ToProtoFill(spPr, drawingPart)
                    };

                    var outline = spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>();
                    if (outline != null)
                    {
                        bool hasWidth = outline.Width != null;
                        var outlineFill = PptxReader.ToProtoFill(outline, drawingPart);
                        bool hasFill = outlineFill != null;
                        var pd = outline.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetDash>();
                        bool hasDash = pd != null;

                        // A Line is created only when the outline has a width, a preset dash or a
                        // fill; an empty outline leaves shapeEl.Line unset.
                        if (hasWidth || hasDash || hasFill)
                        {
                            var line = new Bradavel.Coworker.Pptx.Line();
                            if (hasWidth)
                            {
                                // Width is in EMUs, so a 1 pt outline arrives as 12700.
                                line.WidthEmu = outline.Width.Value;
                            }
                            if (hasFill && outlineFill != null)
                            {
                                line.Fill = outlineFill;
                            }
                            if (hasDash && pd != null)
                            {
                                line.Style = PptxReader.PresetDashToProtoLineStyle(pd.Val?.Value);
                            }
                            shapeEl.Line = line;
                        }

                        // The outline-derived line style is stored on the connector and counts as
                        // connector data on its own, even without start or end connections.
                        var cls = ConnectorLineStyleUtils.BuildFromOutline(outline);
                        if (cls != null)
                        {
                            connector.LineStyle = cls;
                            connHasData = true;
                        }

                        if (connHasData)
                        {
                            element.Connector = connector;
                        }
                    }

                    element.Shape = shapeEl;
                }
                else if (custGeom != null)
                {
                    element.Type = Bradavel.Coworker.Pptx.ElementType.Shape;
                    var shapeEl = new Bradavel.Coworker.Pptx.ShapeElement
                    {
                        Geometry = Bradavel.Coworker.Pptx.ShapeGeometry.Custom
                    };
                    shapeEl.Fill = PptxReader.ToProtoFill(spPr, drawingPart);
                    element.Shape = shapeEl;
                }

                // Geometry: Transform2D
                var bbox = PptxReader.ParseBoundingBox(spPr.Transform2D);
                // Bounding box and effects are read regardless of which geometry branch ran, or if
                // neither did; effects are appended to the existing list.
                if (bbox != null)
                {
                    element.Bbox = bbox;
                }

                // Effects: EffectList
                var effects = PptxReader.ParseEffectList(spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectList>());
                if (effects != null)
                {
                    element.Effects.AddRange(effects);
                }
            }

            // Repeats the attachment from the outline branch so connectors known only from start
            // or end connections, with no outline or no shape properties, still get their
            // Connector.
            if (connHasData)
            {
                element.Connector = connector;
            }

            // Style references inside the shape
            var styleEl = connSp.GetFirstChild<DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeStyle>();
            if (styleEl != null)
            {
                // Each of the four theme references becomes a StyleReference with its color; a
                // missing index becomes an empty string rather than null.
                var lineRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.LineReference>();
                if (lineRef != null)
                {
                    element.LineReference = new Bradavel.Coworker.Pptx.StyleReference
                    {
                        Index = lineRef.Index?.ToString() ?? "",
                        Color = PptxReader.ToProtoColor(lineRef)
                    };
                }

                var fillRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.FillReference>();
                if (fillRef != null)
                {
                    element.FillReference = new Bradavel.Coworker.Pptx.StyleReference
                    {
                        Index = fillRef.Index?.ToString() ?? "",
                        Color = PptxReader.ToProtoColor(fillRef)
                    };
                }

                var effectRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectReference>();
                if (effectRef != null)
                {
                    element.EffectReference = new Bradavel.Coworker.Pptx.StyleReference
                    {
                        Index = effectRef.Index?.ToString() ?? "",
                        Color = PptxReader.ToProtoColor(effectRef)
                    };
                }

                var fontRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.FontReference>();
                if (fontRef != null)
                {
                    element.FontReference = new Bradavel.Coworker.Pptx.StyleReference
                    {
                        Index = fontRef.Index?.ToString() ?? "",
                        Color = PptxReader.ToProtoColor(fontRef)
                    };
                }
            }

            return element;
        }

        /// <summary>
        /// Builds an Element for an ordinary drawing shape; Type starts as Shape when geometry
        /// exists but is switched to Text when the text body yields paragraphs, and font color,
        /// text style and hyperlink are layered on afterwards.
        /// </summary>
        private static Bradavel.Coworker.Pptx.Element ParseSheetShape(
            DocumentFormat.OpenXml.Drawing.Spreadsheet.Shape sp,
            DocumentFormat.OpenXml.Packaging.DrawingsPart drawingPart)
		{
			var element = new Bradavel.Coworker.Pptx.Element();
			var nv = sp.NonVisualShapeProperties?.NonVisualDrawingProperties;
			var name = nv?.Name?.Value;
			if (name != null)
			{
				element.Name = name;
			}
			var id = nv?.Id?.Value;
			if (id != null)
			{
				element.Id = id.ToString();
			}

			var spPr = sp.ShapeProperties;
			if (spPr != null)
			{
				var prstGeom = spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetGeometry>();
				var custGeom = spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.CustomGeometry>();

				if (prstGeom != null)
				{
					// preset
					var shapeEl = new Bradavel.Coworker.Pptx.ShapeElement
					{
						Geometry = PptxReader.ShapeTypeValueToProtoShapeGeometry(prstGeom.Preset?.Value)
					};

					// Try to find a fill.
					var fill = spPr.Elements().FirstOrDefault(e =>
						e is DocumentFormat.OpenXml.Drawing.SolidFill ||
						e is DocumentFormat.OpenXml.Drawing.GradientFill ||
						e is DocumentFormat.OpenXml.Drawing.PatternFill ||
						e is DocumentFormat.OpenXml.Drawing.BlipFill ||
						e is DocumentFormat.OpenXml.Drawing.NoFill);
					shapeEl.Fill = PptxReader.ToProtoFill(fill, drawingPart);

					// Line / outline
					var outline = spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.Outline>();
					if (outline != null)
					{
						// Outline handling matches the connection-shape parser: a Line is built
						// only if width, dash or outline fill exists.
						bool hasWidth = outline.Width != null;
						var pd = outline.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetDash>();
						bool hasDash = pd != null;
						var outlineFill = PptxReader.ToProtoFill(outline, drawingPart);
						bool hasFill = outlineFill != null;
						if (hasWidth || hasDash || hasFill)
						{
							var line = new Bradavel.Coworker.Pptx.Line();
							if (hasWidth)
							{
								line.WidthEmu = outline.Width.Value;
							}
							if (hasFill && outlineFill != null)
							{
								line.Fill = outlineFill;
							}
							if (hasDash && pd != null)
							{
								line.Style = PptxReader.PresetDashToProtoLineStyle(pd.Val?.Value);
							}
							shapeEl.Line = line;
						}
						// A plain shape gets a Connector object only to carry the outline line
						// style; no start or end data is set on it here.
						var cls = ConnectorLineStyleUtils.BuildFromOutline(outline);
						if (cls != null)
						{
							if (element.Connector == null)
							{
								element.Connector = new Bradavel.Coworker.Pptx.Connector();
							}
							element.Connector.LineStyle = cls;
						}
					}

					element.Shape = shapeEl;
					element.Type = Bradavel.Coworker.Pptx.ElementType.Shape;
				}
				else if (custGeom != null)
				{
					// custom
					var shapeEl = new Bradavel.Coworker.Pptx.ShapeElement
					{
						Geometry = Bradavel.Coworker.Pptx.ShapeGeometry.Custom
					};

					// Custom geometry gets the same fill search as presets, but its outline is not
					// read, so custom shapes never carry a Line or connector line style.
					var fill = spPr.Elements().FirstOrDefault(e =>
						e is DocumentFormat.OpenXml.Drawing.SolidFill ||
						e is DocumentFormat.OpenXml.Drawing.GradientFill ||
						e is DocumentFormat.OpenXml.Drawing.PatternFill ||
						e is DocumentFormat.OpenXml.Drawing.BlipFill ||
						e is DocumentFormat.OpenXml.Drawing.NoFill);
					shapeEl.Fill = PptxReader.ToProtoFill(fill, drawingPart);

					element.Shape = shapeEl;
					element.Type = Bradavel.Coworker.Pptx.ElementType.Shape;
				}

				// Bounding box and effects apply to both geometry branches and are read even when
				// no geometry element was found.
				var bbox = PptxReader.ParseBoundingBox(spPr.Transform2D);
				if (bbox != null)
				{
					element.Bbox = bbox;
				}

				var effects = PptxReader.ParseEffectList(spPr.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectList>());
				if (effects != null)
				{
					element.Effects.AddRange(effects);
				}
			}

			var styleEl = sp.GetFirstChild<DocumentFormat.OpenXml.Drawing.Spreadsheet.ShapeStyle>();
			if (styleEl != null)
			{
				// Theme references are copied exactly as in the connection-shape parser, with an
				// empty index when the attribute is missing.
				var lineRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.LineReference>();
				if (lineRef != null)
				{
					element.LineReference = new Bradavel.Coworker.Pptx.StyleReference
					{
						Index = lineRef.Index?.ToString() ?? "",
						Color = PptxReader.ToProtoColor(lineRef),
					};
				}

				var fillRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.FillReference>();
				if (fillRef != null)
				{
					element.FillReference = new Bradavel.Coworker.Pptx.StyleReference
					{
						Index = fillRef.Index?.ToString() ?? "",
						Color = PptxReader.ToProtoColor(fillRef)
					};
				}

				var effectRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectReference>();
				if (effectRef != null)
				{
					element.EffectReference = new Bradavel.Coworker.Pptx.StyleReference
					{
						Index = effectRef.Index?.ToString() ?? "",
						Color = PptxReader.ToProtoColor(effectRef)
					};
				}

				var fontRef = styleEl.GetFirstChild<DocumentFormat.OpenXml.Drawing.FontReference>();
				if (fontRef != null)
				{
					element.FontReference = new Bradavel.Coworker.Pptx.StyleReference
					{
						Index = fontRef.Index?.ToString() ?? "",
						Color = PptxReader.ToProtoColor(fontRef),
					};
				}
			}

			// Override default text style
			var fRef = sp.Descendants<DocumentFormat.OpenXml.Drawing.FontReference>().FirstOrDefault();
			if (fRef != null)
			{
				var schemeVal = fRef.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>()?.Val?.Value;
				var rgbVal = fRef.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>()?.Val?.Value;
				string? mappedScheme = null;
				if (schemeVal != null)
				{
					// Maps the scheme value's string form to the short theme token, e.g. Accent1
					// becomes "accent1"; a string not listed leaves mappedScheme null, so the RGB
					// value is used if there is one.
					switch (schemeVal.Value.ToString())
					{
						case "Light1": mappedScheme = "lt1"; break;
						case "Dark1": mappedScheme = "dk1"; break;
						case "Light2": mappedScheme = "lt2"; break;
						case "Dark2": mappedScheme = "dk2"; break;
						case "Accent1": mappedScheme = "accent1"; break;
						case "Accent2": mappedScheme = "accent2"; break;
						case "Accent3": mappedScheme = "accent3"; break;
						case "Accent4": mappedScheme = "accent4"; break;
						case "Accent5": mappedScheme = "accent5"; break;
						case "Accent6": mappedScheme = "accent6"; break;
						case "Hyperlink": mappedScheme = "hlink"; break;
						case "FollowedHyperlink": mappedScheme = "folHlink"; break;
						case "Background1": mappedScheme = "bg1"; break;
						case "Text1": mappedScheme = "tx1"; break;
						case "Background2": mappedScheme = "bg2"; break;
						case "Text2": mappedScheme = "tx2"; break;
					}
				}

				// A scheme color wins over RGB when both are present: Accent2 together with rgb
				// "FF0000" yields a Scheme color "accent2".
				if (!string.IsNullOrEmpty(mappedScheme) || !string.IsNullOrEmpty(rgbVal))
				{
					if (element.TextStyle == null)
					{
						element.TextStyle = new Bradavel.Coworker.Pptx.TextStyle();
					}

					element.TextStyle.Fill = new Bradavel.Coworker.Pptx.Fill
					{
						Type = Bradavel.Coworker.Pptx.FillType.Solid,
						Color = new Bradavel.Coworker.Pptx.Color
						{
							Type = !string.IsNullOrEmpty(mappedScheme) ? Bradavel.Coworker.Pptx.ColorType.Scheme : Bradavel.Coworker.Pptx.ColorType.Rgb,
							Value = !string.IsNullOrEmpty(mappedScheme) ? mappedScheme! : rgbVal!
						}
					};
				}
			}

			var txBody = sp.TextBody;
			if (txBody != null)
			{
				// The parsed text body supplies per-level styles, paragraphs and a body text
				// style, each of which may be null.
				var (lvlStyles, paragraphs, textStyle) = PptxReader.ParseTextBody(txBody, false, drawingPart);

				if (lvlStyles != null)
				{
					element.LevelsStyles.AddRange(lvlStyles);
				}
				// Any paragraph list, even empty, turns the element into Text, overriding the
				// Shape type set from geometry.
				if (paragraphs != null)
				{
					element.Type = Bradavel.Coworker.Pptx.ElementType.Text;
					element.Paragraphs.AddRange(paragraphs);
				}
				if (textStyle != null)
				{
					var containerStyle = element.TextStyle;
					// The container style at this point can only come from the font-reference
					// block above, so its fill is the one property worth carrying over before the
					// parsed style replaces element.TextStyle entirely.
					if (containerStyle?.Fill != null)
					{
						// If textStyle has no Fill (or NoFill) propagate from container
						if (textStyle.Fill == null || textStyle.Fill.Type == Bradavel.Coworker.Pptx.FillType.Unspecified)
						{
							textStyle.Fill = containerStyle.Fill;
						}
					}
					element.TextStyle = textStyle;
				}
			}

			// The click hyperlink's relationship id is resolved against the drawing part's
			// hyperlink relationships; with no matching relationship the element gets no
			// hyperlink.
			var hl = nv?.GetFirstChild<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>();
			if (hl != null)
			{
				var rel = drawingPart.HyperlinkRelationships.FirstOrDefault(r => r.Id == hl.Id);
				if (rel != null)
				{
					// The URI is stored as its string form together with the relationship's
					// external flag, so relative targets are kept as written.
					element.Hyperlink = new Bradavel.Coworker.Pptx.Hyperlink
					{
						Uri = rel.Uri.ToString(),
						IsExternal = rel.IsExternal
					};
				}
			}

			return element;
		}

        /// <summary>
        /// Adds each person found in the workbook's person parts to destWorkbook.People; a null
        /// workbook part does nothing, and seenIds is shared with the caller so the first
        /// occurrence of an id wins across parts and across calls.
        /// </summary>
        private static void RegisterPersonsFromWorkbookPart(DocumentFormat.OpenXml.Packaging.WorkbookPart? workbookPart, Bradavel.Coworker.Xlsx.Workbook destWorkbook, HashSet<string> seenIds)
        {
            if (workbookPart == null) return;
            foreach (var pPart in workbookPart.GetPartsOfType<DocumentFormat.OpenXml.Packaging.WorkbookPersonPart>())
            {
                var root = pPart.RootElement;
                // A person part without a root element is skipped rather than failing the whole
                // pass.
                if (root is null) continue;
                foreach (var p in root.Elements<DocumentFormat.OpenXml.Office2019.Excel.ThreadedComments.Person>())
                {
                    var id = p.Id?.Value;
                    // Entries with a missing or empty id are dropped, since the id is the
                    // deduplication key; a missing display name becomes an empty string.
                    if (string.IsNullOrEmpty(id)) continue;
                    var disp = p.DisplayName?.Value ?? string.Empty;
                    // Avoid duplicates across WorkbookParts
                    if (seenIds.Contains(id)) continue;
                    seenIds.Add(id);
                    var person = new Bradavel.Coworker.Pptx.Person { Id = id, DisplayName = disp };
                    // UserId and ProviderId are set only when non-empty, leaving the Person
                    // defaults otherwise.
                    if (!string.IsNullOrEmpty(p.UserId?.Value)) person.UserId = p.UserId.Value;
                    if (!string.IsNullOrEmpty(p.ProviderId?.Value)) person.ProviderId = p.ProviderId.Value;
                    destWorkbook.People.Add(person);
                }
            }
        }

        /// <summary>
        /// Copies extracted rich data into metadata only when ExtractRichData returns a value, so a
        /// null result leaves any existing RichData untouched.
        /// </summary>
        private static void PopulateRichData(DocumentFormat.OpenXml.Packaging.WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.Metadata metadata)
        {
            var rich = ExtractRichData(workbookPart);
            if (rich != null)
            {
                metadata.RichData = rich;
            }
        }
    }
