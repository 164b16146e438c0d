/*
 * Converts a WordprocessingML table into a table Element of the presentation model: grid column
 * widths and table properties are read first, then each row and cell is walked, with paragraphs
 * going through ExtractParagraph and nested tables back through ExtractTableElement using the same
 * collectors. Cell properties are applied after a cell's content, and table-wide borders only
 * after every row exists, because edge detection depends on the final row and cell counts. Table
 * borders fill only the sides a cell left empty. The box width comes from an explicit width, the
 * grid or the first row, and is placed inside the section margins by justification.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using AlignmentType = Bradavel.Coworker.Pptx.AlignmentType;
using BoundingBox = Bradavel.Coworker.Pptx.BoundingBox;
using DocumentSection = Bradavel.Coworker.Docx.DocumentSection;
using Element = Bradavel.Coworker.Pptx.Element;
using ElementType = Bradavel.Coworker.Pptx.ElementType;
using Fill = Bradavel.Coworker.Pptx.Fill;
using Line = Bradavel.Coworker.Pptx.Line;
using ParagraphNumbering = Bradavel.Coworker.Docx.ParagraphNumbering;
using TableCellMargins = Bradavel.Coworker.Pptx.TableCellMargins;
using TableElement = Bradavel.Coworker.Pptx.TableElement;

public static partial class DocxReader {
  /// <summary>
  /// Matches a leading list marker and the whitespace around it: a bracketed token, digits followed
  /// by a period or parenthesis, or a single letter followed by one; for "  2) Item" the match is "
  /// 2) ".
  /// </summary>
  static readonly Regex ListMarkerPrefixRegex = new Regex(@"^\s*(\[[^\]]+\]|\d+[.)]|[A-Za-z][.)])\s*", RegexOptions.Compiled);
  private static Element? ExtractTableElement(
      Table table,
      OpenXmlPart part,
      IDictionary<string, HyperlinkRelationship> hyperlinks,
      IDictionary<string, List<string>> fields,
      IDictionary<string, List<string>> footnotes,
      CommentReferenceCollector commentReferences,
      ReviewMarkCollector reviewMarks,
      List<ParagraphNumbering> numbering,
      Func<string?>? nextComment = null,
      DocumentSection? section = null,
      IReadOnlyDictionary<string, string>? altTextById = null,
      DocxChartCollector? chartCollector = null) {
    // A null table yields no element, and so does a table whose rows all lack cells (see the final
    // return).
    if (table == null) {
      return null;
    }

    var tableElement = new Element { Type = ElementType.Table, Table = new TableElement() };
    var protoTable = tableElement.Table;

    var tableGridNode = table.GetFirstChild<TableGrid>();
    if (tableGridNode != null) {
      // Grid widths that do not parse are skipped, so ColumnWidths can hold fewer entries than the
      // grid has columns.
      foreach (var gridColumn in tableGridNode.Elements<GridColumn>()) {
        if (TryParseInt(gridColumn.Width?.Value, out var twips)) {
          protoTable.ColumnWidths.Add((int) TwipsToEmu(twips));
        }
      }
    }

    var tableProperties = table.GetFirstChild<TableProperties>();
    ApplyTableProperties(tableProperties, protoTable);

    foreach (var row in table.Elements<TableRow>()) {
      // Row and cell ids come from fresh GUIDs, so they differ on every read of the same document.
      var protoRow = new Bradavel.Coworker.Pptx.TableRow { Id = $"table-row-{Guid.NewGuid():N}" };
      ApplyRowHeight(row, protoRow);

      foreach (var cell in row.Elements<TableCell>()) {
        var protoCell = new Bradavel.Coworker.Pptx.TableCell { Id = $"table-cell-{Guid.NewGuid():N}" };
        var cellText = new List<string>();
        // Only paragraphs are counted here, so a cell with one empty paragraph plus a nested table
        // still counts as a placeholder: the paragraph is dropped but the table is kept.
        var children = cell.Elements<Paragraph>().ToList();
        var emptyPlaceholder = children.Count == 1 && IsEmptyTableCellPlaceholder(children[0]);

        foreach (var childElement in cell.ChildElements) {
          if (childElement is Paragraph paragraph) {
            if (emptyPlaceholder) {
              continue;
            }
            var nestedElements = new List<Element>();
            // ExtractParagraph may put drawings or other non-text content into nestedElements even
            // when it returns no paragraph; those elements are kept in both branches.
            var protoParagraph = ExtractParagraph(paragraph, part, hyperlinks, fields, footnotes, nestedElements, commentReferences, reviewMarks, numbering, nextComment, section, altTextById, chartCollector);
            if (protoParagraph == null) {
              foreach (var nestedElement in nestedElements) {
                protoCell.Elements.Add(nestedElement);
              }
              continue;
            }

            protoCell.Paragraphs.Add(protoParagraph);
            // Plain cell text is the concatenated run text of each kept paragraph; paragraphs are
            // joined with "\n" below.
            cellText.Add(string.Concat(protoParagraph.Runs.Select(run => run.Text)));

            var paragraphElement = new Element { Type = ElementType.Text };
            paragraphElement.Paragraphs.Add(protoParagraph);
            // The text element is added before the paragraph's nested elements so Elements follows
            // document order.
            protoCell.Elements.Add(paragraphElement);
            foreach (var nestedElement in nestedElements) {
              protoCell.Elements.Add(nestedElement);
            }
          } else if (childElement is Table nestedTable) {
            var nestedTableElement = ExtractTableElement(nestedTable, part, hyperlinks, fields, footnotes, commentReferences, reviewMarks, numbering, nextComment, section, altTextById, chartCollector);
            if (nestedTableElement != null) {
              protoCell.Elements.Add(nestedTableElement);
            }
          }
        }

        // Text stays unset for cells with no kept paragraph, including placeholder cells, rather
        // than becoming an empty string.
        if (cellText.Count > 0) {
          protoCell.Text = string.Join("\n", cellText);
        }

        ApplyCellProperties(cell.TableCellProperties, protoCell);
        protoRow.Cells.Add(protoCell);
      }

      // Rows without cells are dropped, which also keeps them out of the first-row and last-row
      // border logic below.
      if (protoRow.Cells.Count > 0) {
        protoTable.Rows.Add(protoRow);
      }
    }

    // Runs after all rows are collected because the last-row bottom border needs the final row
    // count.
    ApplyTableBorderLines(tableProperties?.TableBorders, protoTable);
    ApplyTableBounds(tableElement, table, section);

    return protoTable.Rows.Count > 0 ? tableElement : null;
  }

  /// <summary>
  /// Properties stays null unless the table has a style id, a recognised justification, a tblLook
  /// element or cell margin defaults.
  /// </summary>
  private static void ApplyTableProperties(TableProperties? properties, TableElement table) {
    if (properties == null) {
      return;
    }

    var styleId = properties.TableStyle?.Val?.Value;
    var explicitAlignment = ResolveExplicitTableAlignment(properties);
    var tableLook = properties.TableLook;
    var cellMarginDefaults = ReadTableCellMarginDefault(properties.TableCellMarginDefault);

    var hasStyle = !string.IsNullOrEmpty(styleId);
    var hasAlignment = explicitAlignment != null;
    // A tblLook with no attributes still creates an otherwise empty Properties object.
    var hasLook = tableLook != null;
    var hasMarginDefaults = cellMarginDefaults != null;

    if (!hasStyle && !hasAlignment && !hasLook && !hasMarginDefaults) {
      return;
    }

    table.Properties = new Bradavel.Coworker.Pptx.TableProperties();

    if (hasStyle) {
      table.Properties.StyleId = styleId;
    }

    if (hasAlignment) {
      table.Properties.Alignment = explicitAlignment!.Value;
    }

    if (tableLook?.FirstRow != null) {
      table.Properties.FirstRow = tableLook.FirstRow.Value;
    }

    if (tableLook?.LastRow != null) {
      table.Properties.LastRow = tableLook.LastRow.Value;
    }

    if (tableLook?.FirstColumn != null) {
      table.Properties.FirstColumn = tableLook.FirstColumn.Value;
    }

    if (tableLook?.LastColumn != null) {
      table.Properties.LastColumn = tableLook.LastColumn.Value;
    }

    if (tableLook?.NoHorizontalBand != null) {
      // Word stores banding as "no band" flags, so each flag is inverted: NoHorizontalBand true
      // gives BandedRows false.
      table.Properties.BandedRows = !tableLook.NoHorizontalBand.Value;
    }

    if (tableLook?.NoVerticalBand != null) {
      table.Properties.BandedColumns = !tableLook.NoVerticalBand.Value;
    }

    if (cellMarginDefaults != null) {
      table.Properties.CellMargins = cellMarginDefaults;
    }
  }

  /// <summary>
  /// True when the paragraph has no children or only a ParagraphProperties with no children; any
  /// run, or any paragraph property such as a style, makes it false.
  /// </summary>
  private static bool IsEmptyTableCellPlaceholder(Paragraph paragraph) {
    foreach (var child in paragraph.ChildElements) {
      if (child is ParagraphProperties pProps && pProps.ChildElements.Count == 0) {
        continue;
      }

      return false;
    }

    return true;
  }

  private static void ApplyTableBounds(
      Element tableElement,
      Table table,
      DocumentSection? section) {
    // On a new element Bbox starts empty, so width and X are normally both filled here; values
    // already set are left as they are.
    var sectionBounds = ResolveSectionBoundsEmu(section);
    var tableWidthEmu = ResolveTableWidthEmu(table);
    var tableAlign = ResolveTableAlignment(table.GetFirstChild<TableProperties>());

    tableElement.Bbox ??= new BoundingBox();
    if (tableElement.Bbox.WidthEmu <= 0) {
      tableElement.Bbox.WidthEmu = tableWidthEmu > 0 ? tableWidthEmu : sectionBounds.SafeWidthEmu;
    }

    if (tableElement.Bbox.XEmu == 0) {
      // Example: margin left 1000, safe width 9000, table width 5000 gives X = 1000 + 2000 = 3000
      // when centered and 1000 + 4000 = 5000 when right aligned. A table wider than the safe width
      // is clamped to the left margin; any other token falls back to the left margin.
      tableElement.Bbox.XEmu = tableAlign switch {
        "center" => sectionBounds.MarginLeftEmu + Math.Max(0, (sectionBounds.SafeWidthEmu - tableElement.Bbox.WidthEmu) / 2),
        "right" => sectionBounds.MarginLeftEmu + Math.Max(0, sectionBounds.SafeWidthEmu - tableElement.Bbox.WidthEmu),
        _ => sectionBounds.MarginLeftEmu
      };
    }
  }

  /// <summary>
  /// Tries three sources in order: a positive tblW in twips (dxa), then the sum of positive grid
  /// column widths, then the sum of the first row's dxa cell widths. Percentage and auto widths are
  /// ignored; 0 means no width was found.
  /// </summary>
  private static long ResolveTableWidthEmu(Table table) {
    var tableWidth = table.GetFirstChild<TableProperties>()?.TableWidth;
    if (tableWidth?.Type?.Value == TableWidthUnitValues.Dxa &&
        TryParseInt(tableWidth.Width?.Value, out var explicitWidthTwips) &&
        explicitWidthTwips > 0) {
      return TwipsToEmu(explicitWidthTwips);
    }

    var totalGridWidth = 0;
    var tableGrid = table.GetFirstChild<TableGrid>();
    if (tableGrid != null) {
      foreach (var gridColumn in tableGrid.Elements<GridColumn>()) {
        if (TryParseInt(gridColumn.Width?.Value, out var widthTwips) && widthTwips > 0) {
          totalGridWidth += widthTwips;
        }
      }
    }
    // Example: grid columns of 2000 and 3000 twips give 5000 twips; unparsable or non-positive
    // columns add nothing.
    if (totalGridWidth > 0) {
      return TwipsToEmu(totalGridWidth);
    }

    var firstRow = table.Elements<TableRow>().FirstOrDefault();
    if (firstRow == null) {
      return 0;
    }

    var cellWidthSum = 0;
    foreach (var cell in firstRow.Elements<TableCell>()) {
      var cellWidth = cell.TableCellProperties?.TableCellWidth;
      if (cellWidth?.Type?.Value == TableWidthUnitValues.Dxa &&
          TryParseInt(cellWidth.Width?.Value, out var widthTwips) &&
          widthTwips > 0) {
        cellWidthSum += widthTwips;
      }
    }

    return cellWidthSum > 0 ? TwipsToEmu(cellWidthSum) : 0;
  }

  /// <summary>
  /// Used for positioning, so a missing justification defaults to "left".
  /// </summary>
  private static string ResolveTableAlignment(TableProperties? properties) {
    return GetNormalizedOpenXmlEnumToken(properties?.TableJustification?.Val) ?? "left";
  }

  /// <summary>
  /// Unlike ResolveTableAlignment, returns null for an absent or unrecognised justification, so
  /// Properties.Alignment is set only when the document states it.
  /// </summary>
  private static AlignmentType? ResolveExplicitTableAlignment(TableProperties? properties) {
    var justification = properties?.TableJustification;
    return GetNormalizedOpenXmlEnumToken(justification?.Val) switch {
      "right" => AlignmentType.Right,
      "center" => AlignmentType.Center,
      "left" => AlignmentType.Left,
      _ => null
    };
  }

  private static void ApplyRowHeight(TableRow row, Bradavel.Coworker.Pptx.TableRow protoRow) {
    var heightValue = row.TableRowProperties
      ?.GetFirstChild<TableRowHeight>()
      ?.Val?.Value;
    if (heightValue == null) {
      return;
    }

    // The converted height is clamped into 0..int.MaxValue before being stored as an int.
    protoRow.HeightEmu = Math.Max(0, (int) Math.Min(int.MaxValue, TwipsToEmu((int) heightValue.Value)));
  }

  private static void ApplyCellProperties(TableCellProperties? properties, Bradavel.Coworker.Pptx.TableCell cell) {
    var cellProto = cell;
    var gridSpan = properties?.GridSpan?.Val?.Value;
    if (gridSpan != null) {
      cellProto.GridSpan = gridSpan.Value;
    }

    var verticalMerge = properties?.VerticalMerge;
    // VerticalMerge is left unset without a vMerge element; with one, only the "restart" token
    // gives true and any other token gives false, marking the cell as a merge continuation.
    if (verticalMerge != null) {
      cellProto.VerticalMerge = string.Equals(GetNormalizedOpenXmlEnumToken(verticalMerge.Val), "restart", StringComparison.Ordinal);
    }

    var horizontalMerge = properties?.HorizontalMerge;
    if (horizontalMerge != null) {
      cellProto.HorizontalMerge = string.Equals(GetNormalizedOpenXmlEnumToken(horizontalMerge.Val), "restart", StringComparison.Ordinal);
    }

    // Text direction and vertical alignment keep the raw enum token, not the normalized one used
    // for merges.
    var textDirection = GetOpenXmlEnumToken(properties?.TextDirection?.Val);
    if (!string.IsNullOrEmpty(textDirection)) {
      cellProto.TextDirection = textDirection;
    }

    var verticalAlignment = GetOpenXmlEnumToken(properties?.TableCellVerticalAlignment?.Val);
    if (!string.IsNullOrEmpty(verticalAlignment)) {
      cellProto.Anchor = verticalAlignment;
    }

    // Each margin side is converted separately; absent sides leave the cell's value untouched.
    ApplyCellMargin(ReadMarginWidth(properties?.TableCellMargin?.LeftMargin?.Width), value => cellProto.MarginLeft = value);
    ApplyCellMargin(ReadMarginWidth(properties?.TableCellMargin?.RightMargin?.Width), value => cellProto.MarginRight = value);
    ApplyCellMargin(ReadMarginWidth(properties?.TableCellMargin?.TopMargin?.Width), value => cellProto.MarginTop = value);
    ApplyCellMargin(ReadMarginWidth(properties?.TableCellMargin?.BottomMargin?.Width), value => cellProto.MarginBottom = value);

    var cellFill = WordShadingToFill(properties?.Shading);
    if (cellFill != null) {
      cellProto.Fill = cellFill;
    }

    var borders = properties?.TableCellBorders;
    var topBorder = ParseWordBorderLine(borders?.TopBorder);
    var rightBorder = ParseWordBorderLine(borders?.RightBorder);
    var bottomBorder = ParseWordBorderLine(borders?.BottomBorder);
    var leftBorder = ParseWordBorderLine(borders?.LeftBorder);

    if (topBorder != null || rightBorder != null || bottomBorder != null || leftBorder != null) {
      // Lines is created only when at least one side parsed, and an existing Lines object is
      // reused.
      cellProto.Lines ??= new Bradavel.Coworker.Pptx.TableCell.Types.Lines();
      if (topBorder != null) {
        cellProto.Lines.Top = topBorder;
      }
      if (rightBorder != null) {
        cellProto.Lines.Right = rightBorder;
      }
      if (bottomBorder != null) {
        cellProto.Lines.Bottom = bottomBorder;
      }
      if (leftBorder != null) {
        cellProto.Lines.Left = leftBorder;
      }
    }
  }

  private static void ApplyCellMargin(string? value, Action<int> setter) {
    if (value == null) {
      return;
    }

    // The margin text must be an integer in twips; other text makes Convert.ToInt32 throw a
    // FormatException.
    setter(Convert.ToInt32(TwipsToEmu(Convert.ToInt32(value, CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture));
  }

  private static string? ReadMarginWidth(OpenXmlSimpleType? value) {
    return value?.InnerText;
  }

  private static TableCellMargins? ReadTableCellMarginDefault(TableCellMarginDefault? defaults)
  {
    if (defaults == null) {
      return null;
    }

    var cellMargins = new TableCellMargins();

    // The left margin falls back to the start margin and the right to the end margin when the left
    // or right element is missing.
    var left = ReadMarginWidth(defaults.TableCellLeftMargin?.Width) ?? ReadMarginWidth(defaults.StartMargin?.Width);
    ApplyCellMargin(left, value => cellMargins.Left = value);
    var hasLeft = cellMargins.HasLeft;

    var right = ReadMarginWidth(defaults.TableCellRightMargin?.Width) ?? ReadMarginWidth(defaults.EndMargin?.Width);
    ApplyCellMargin(right, value => cellMargins.Right = value);
    // The has flags form a running OR, so hasBottom is true when any side was set. Example: only
    // top present gives hasLeft false, hasRight false, hasTop true, hasBottom true, and the
    // margins are returned.
    var hasRight = hasLeft || cellMargins.HasRight;

    var top = ReadMarginWidth(defaults.TopMargin?.Width);
    ApplyCellMargin(top, value => cellMargins.Top = value);
    var hasTop = hasRight || cellMargins.HasTop;

    var bottom = ReadMarginWidth(defaults.BottomMargin?.Width);
    ApplyCellMargin(bottom, value => cellMargins.Bottom = value);
    var hasBottom = hasTop || cellMargins.HasBottom;

    return hasBottom ? cellMargins : null;
  }

  private static void ApplyTableBorderLines(TableBorders? borders, TableElement table) {
    if (borders == null || table.Rows.Count == 0) {
      return;
    }

    var topBorder = ParseWordBorderLine(borders.TopBorder);
    var rightBorder = ParseWordBorderLine(borders.RightBorder);
    var bottomBorder = ParseWordBorderLine(borders.BottomBorder);
    var leftBorder = ParseWordBorderLine(borders.LeftBorder);
    var insideHorizontal = ParseWordBorderLine(borders.InsideHorizontalBorder);
    var insideVertical = ParseWordBorderLine(borders.InsideVerticalBorder);

    if (topBorder == null && rightBorder == null && bottomBorder == null && leftBorder == null && insideHorizontal == null && insideVertical == null) {
      return;
    }

    // Cell borders win: each table border only fills a side that is still null. The first row gets
    // the table top border and later rows get the inside horizontal border as their top; inner
    // rows get no bottom, since the next row's top covers that edge. Columns follow the same rule
    // with left and inside vertical borders.
    for (var rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++) {
      var row = table.Rows[rowIndex];
      for (var colIndex = 0; colIndex < row.Cells.Count; colIndex++) {
        var cell = row.Cells[colIndex];
        var lines = cell.Lines ?? new Bradavel.Coworker.Pptx.TableCell.Types.Lines();
        // Starts true when the cell already had Lines, so reassigning the same object below does
        // no harm.
        var changed = cell.Lines != null;

        if (rowIndex == 0 && topBorder != null && lines.Top == null) {
          // Each cell gets its own clone so later edits to one cell's line do not affect another.
          lines.Top = topBorder.Clone();
          changed = true;
        } else if (rowIndex > 0 && insideHorizontal != null && lines.Top == null) {
          lines.Top = insideHorizontal.Clone();
          changed = true;
        }

        // In a single-row table, row 0 gets both the top and the bottom table border.
        if (rowIndex == table.Rows.Count - 1 && bottomBorder != null && lines.Bottom == null) {
          lines.Bottom = bottomBorder.Clone();
          changed = true;
        }

        if (colIndex == 0 && leftBorder != null && lines.Left == null) {
          lines.Left = leftBorder.Clone();
          changed = true;
        } else if (colIndex > 0 && insideVertical != null && lines.Left == null) {
          lines.Left = insideVertical.Clone();
          changed = true;
        }

        // The last column is taken per row, so a row with fewer cells, for example because of grid
        // spans, still gets the right edge.
        if (colIndex == row.Cells.Count - 1 && rightBorder != null && lines.Right == null) {
          lines.Right = rightBorder.Clone();
          changed = true;
        }

        if (changed) {
          cell.Lines = lines;
        }
      }
    }
  }

  private static Line? ParseWordBorderLine(BorderType? border) {
    var style = GetNormalizedOpenXmlEnumToken(border?.Val);
    // Absent borders and the "nil" and "none" styles produce no line.
    if (string.IsNullOrEmpty(style) || style == "nil" || style == "none") {
      return null;
    }

    var protoLine = new Line {
      Style = MapWordBorderStyle(style),
      Fill = CreateSolidRgbFill("000000")
    };

    var compoundStyle = MapWordBorderCompoundStyle(style);
    if (compoundStyle != Line.Types.CompoundStyle.Unspecified) {
      protoLine.Compound = compoundStyle;
    }

    if (border?.Size?.Value is uint sizeEighthPoints) {
      // The size is in eighths of a point at 12700 EMU per point; size 4 gives 4 * 12700 / 8 =
      // 6350 EMU, and size 0 is raised to the 1 EMU minimum.
      var widthEmu = sizeEighthPoints * 12700d / 8d;
      protoLine.WidthEmu = Math.Max(1, (int) Math.Min(int.MaxValue, Math.Round(widthEmu, MidpointRounding.AwayFromZero)));
    }

    var color = WordThemeOrHexColorToProtoColor(border?.ThemeColor, border?.Color?.Value, border?.ThemeTint?.Value, border?.ThemeShade?.Value);
    if (color != null) {
      protoLine.Fill = new Fill { Type = Bradavel.Coworker.Pptx.FillType.Solid, Color = color };
    }

    return protoLine;
  }

  private static Bradavel.Coworker.Pptx.Fill CreateSolidRgbFill(string hex) {
    return new Bradavel.Coworker.Pptx.Fill {
      Type = Bradavel.Coworker.Pptx.FillType.Solid,
      Color = new Bradavel.Coworker.Pptx.Color {
        Type = Bradavel.Coworker.Pptx.ColorType.Rgb,
        Value = hex
      }
    };
  }

  /// <summary>
  /// Double and the multi-line styles map to Solid because their pattern is carried separately by
  /// MapWordBorderCompoundStyle. Dash-dot heavy and stroked styles count as Dashed, dot-dash styles
  /// as Dotted, and unknown styles as Solid.
  /// </summary>
  private static Line.Types.LineStyle MapWordBorderStyle(string style) {
    return style switch {
      "single" or "thick" => Line.Types.LineStyle.Solid,
      "double" => Line.Types.LineStyle.Solid,
      "dotted" or "dotdash" or "dotdotdash" => Line.Types.LineStyle.Dotted,
      "dashed" or "dashsmallgap" or "dashdotheavy" or "dashdotstroked" or "dashdotdotheavy" => Line.Types.LineStyle.Dashed,
      "thickthinmediumgap" or "thickthinsmallgap" or "thickthinlargegap" or "thinthickmediumgap" or "thinthicksmallgap" or "thinthicklargegap" or "triple" or "thinthickthinmediumgap" or "thinthickthinsmallgap" or "thinthickthinlargegap" => Line.Types.LineStyle.Solid,
      _ => Line.Types.LineStyle.Solid
    };
  }

  /// <summary>
  /// Styles without a multi-line pattern return Unspecified, which ParseWordBorderLine treats as
  /// "leave Compound unset".
  /// </summary>
  private static Line.Types.CompoundStyle MapWordBorderCompoundStyle(string style) {
    return style switch {
      "double" => Line.Types.CompoundStyle.Double,
      "thickthinmediumgap" or "thickthinsmallgap" or "thickthinlargegap" => Line.Types.CompoundStyle.ThickThin,
      "thinthickmediumgap" or "thinthicksmallgap" or "thinthicklargegap" => Line.Types.CompoundStyle.ThinThick,
      "triple" or "thinthickthinmediumgap" or "thinthickthinsmallgap" or "thinthickthinlargegap" => Line.Types.CompoundStyle.Triple,
      _ => Line.Types.CompoundStyle.Unspecified
    };
  }

  /// <summary>
  /// Uses the invariant culture, so parsing does not depend on the machine's locale; null,
  /// non-integer and overflowing input return false.
  /// </summary>
  private static bool TryParseInt(string? input, out int value) {
    return int.TryParse(input, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
  }
}
