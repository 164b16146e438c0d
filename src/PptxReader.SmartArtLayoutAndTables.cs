/*
 * Converts Open XML SmartArt layout nodes (presentationOf, forEach, choose with its if and else
 * branches, constraint lists and rule lists) and DrawingML tables into Bradavel.Coworker.Pptx
 * model objects. Each parser copies an attribute only when it is present, and skips blank enum
 * tokens, so fields that were never set keep the model's defaults. forEach and choose branches
 * recurse by handing every child to ParseSmartArtLayoutChild and keeping only the non-null
 * results. ParseTable walks grid columns, rows and cells, and draws on ParseTextBody, ToProtoFill
 * and ParseLine for cell text, fills and borders. Several helpers return null when nothing was
 * set, so callers test for null instead of inspecting an empty object.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Diagrams;

public partial class PptxReader
{
    /// <summary>
    /// Only the five iterator list attributes are read from a presentationOf element; the Iterator
    /// stays at its default when ParseSmartArtIterator returns null, which happens when none of
    /// those lists held an item.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutPresentationOf ParseSmartArtPresentationOf(DocumentFormat.OpenXml.Drawing.Diagrams.PresentationOf presentationElement)
    {
        var parsed = new Bradavel.Coworker.Pptx.SmartArtLayoutPresentationOf();
        var iterator = ParseSmartArtIterator(
            presentationElement.Axis,
            presentationElement.PointType,
            presentationElement.Start,
            presentationElement.Count,
            presentationElement.Step);
        if (iterator != null)
        {
            parsed.Iterator = iterator;
        }
        return parsed;
    }

    /// <summary>
    /// Reads the iterator attributes and the optional reference, then converts the children in
    /// document order, so the order of Children matches the XML.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutForEach ParseSmartArtForEach(DocumentFormat.OpenXml.Drawing.Diagrams.ForEach forEachElement)
    {
        var parsed = new Bradavel.Coworker.Pptx.SmartArtLayoutForEach();
        var iterator = ParseSmartArtIterator(
            forEachElement.Axis,
            forEachElement.PointType,
            forEachElement.Start,
            forEachElement.Count,
            forEachElement.Step);
        if (iterator != null)
        {
            parsed.Iterator = iterator;
        }

        // Only null is rejected here, so an empty reference string is still copied; the enum
        // tokens elsewhere also skip blank strings.
        var reference = forEachElement.Reference?.Value;
        if (reference != null)
        {
            parsed.Reference = reference;
        }

        foreach (var child in forEachElement.ChildElements)
        {
            // A child that ParseSmartArtLayoutChild cannot map comes back as null and is dropped,
            // so unrecognised child elements vanish without error.
            var atom = ParseSmartArtLayoutChild(child);
            if (atom != null)
            {
                parsed.Children.Add(atom);
            }
        }

        return parsed;
    }

    /// <summary>
    /// Branches are appended in document order, mixing if and else branches in one list; the switch
    /// has no default, so any other child of choose is ignored.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutChoose ParseSmartArtChoose(DocumentFormat.OpenXml.Drawing.Diagrams.Choose chooseElement)
    {
        var parsed = new Bradavel.Coworker.Pptx.SmartArtLayoutChoose();
        foreach (var child in chooseElement.ChildElements)
        {
            switch (child)
            {
                case DocumentFormat.OpenXml.Drawing.Diagrams.DiagramChooseIf ifElement:
                    parsed.Branches.Add(ParseSmartArtChooseIf(ifElement));
                    break;
                case DocumentFormat.OpenXml.Drawing.Diagrams.DiagramChooseElse elseElement:
                    parsed.Branches.Add(ParseSmartArtChooseElse(elseElement));
                    break;
            }
        }

        return parsed;
    }

    /// <summary>
    /// Each condition part (function, argument, operator and value) is set on its own, so a branch
    /// may carry only some of them; the function and operator tokens skip blank strings, while
    /// argument and value skip only null.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutChooseBranch ParseSmartArtChooseIf(DocumentFormat.OpenXml.Drawing.Diagrams.DiagramChooseIf ifElement)
    {
        var parsed = new Bradavel.Coworker.Pptx.SmartArtLayoutChooseBranch();
        var iterator = ParseSmartArtIterator(
            ifElement.Axis,
            ifElement.PointType,
            ifElement.Start,
            ifElement.Count,
            ifElement.Step);
        if (iterator != null)
        {
            parsed.Iterator = iterator;
        }

        // GetEnumToken yields the attribute's XML token text, or null when the attribute is
        // absent, so an absent function leaves Function at its default.
        var function = GetEnumToken(ifElement.Function);
        if (!string.IsNullOrWhiteSpace(function))
        {
            parsed.Function = function;
        }

        var argument = ifElement.Argument?.Value;
        if (argument != null)
        {
            parsed.Argument = argument;
        }

        var operatorToken = GetEnumToken(ifElement.Operator);
        if (!string.IsNullOrWhiteSpace(operatorToken))
        {
            parsed.Operator = operatorToken;
        }

        var value = ifElement.Val?.Value;
        if (value != null)
        {
            parsed.Value = value;
        }

        // Child atoms are parsed the same way as in ParseSmartArtForEach, so nested forEach and
        // choose elements recurse through ParseSmartArtLayoutChild.
        foreach (var child in ifElement.ChildElements)
        {
            var atom = ParseSmartArtLayoutChild(child);
            if (atom != null)
            {
                parsed.Children.Add(atom);
            }
        }

        return parsed;
    }

    /// <summary>
    /// Both branch kinds share one model type, so IsElse is what tells an else branch apart from an
    /// if branch whose condition attributes were all absent; an else branch never carries an
    /// iterator or a condition.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutChooseBranch ParseSmartArtChooseElse(DocumentFormat.OpenXml.Drawing.Diagrams.DiagramChooseElse elseElement)
    {
        var parsed = new Bradavel.Coworker.Pptx.SmartArtLayoutChooseBranch { IsElse = true };
        foreach (var child in elseElement.ChildElements)
        {
            var atom = ParseSmartArtLayoutChild(child);
            if (atom != null)
            {
                parsed.Children.Add(atom);
            }
        }

        return parsed;
    }

    /// <summary>
    /// The five attributes become separate lists, each keeping its items in XML order. For example,
    /// an axis list of two tokens with no other attributes gives Axes with two entries and empty
    /// Starts, Counts and Steps. When all five lists end up empty the method returns null, so a
    /// node with no iterator attributes never gets an empty iterator object.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutIterator ParseSmartArtIterator(
        ListValue<EnumValue<AxisValues>> axis,
        ListValue<EnumValue<ElementValues>> pointType,
        ListValue<Int32Value> start,
        ListValue<UInt32Value> count,
        ListValue<Int32Value> step)
    {
        var iterator = new Bradavel.Coworker.Pptx.SmartArtLayoutIterator();

        if (axis != null)
        {
            foreach (var token in axis.Items)
            {
                // Enum items whose token text is null or whitespace are skipped, so Axes and
                // PointTypes can hold fewer entries than the source lists, and their positions may
                // then no longer line up with Starts, Counts or Steps.
                var value = GetEnumToken(token);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    iterator.Axes.Add(value);
                }
            }
        }

        if (pointType != null)
        {
            foreach (var token in pointType.Items)
            {
                var value = GetEnumToken(token);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    iterator.PointTypes.Add(value);
                }
            }
        }

        if (start != null)
        {
            // Numeric items are copied without filtering, so zero and negative starts or steps are
            // kept exactly as written.
            foreach (var token in start.Items)
            {
                iterator.Starts.Add(token.Value);
            }
        }

        if (count != null)
        {
            foreach (var token in count.Items)
            {
                iterator.Counts.Add(token.Value);
            }
        }

        if (step != null)
        {
            foreach (var token in step.Items)
            {
                iterator.Steps.Add(token.Value);
            }
        }

        // The result counts as present as soon as any one list has an item; a lone step value is
        // enough to return the iterator.
        return iterator.Axes.Count > 0 ||
               iterator.PointTypes.Count > 0 ||
               iterator.Starts.Count > 0 ||
               iterator.Counts.Count > 0 ||
               iterator.Steps.Count > 0
            ? iterator
            : null;
    }

    /// <summary>
    /// Every constraint child becomes one model constraint, even when none of its attributes are
    /// set, so Constraints has one entry per constr element in XML order. Unlike the iterator
    /// helper this never returns null, and an empty constrLst yields an empty list.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutConstraints ParseSmartArtConstraints(DocumentFormat.OpenXml.Drawing.Diagrams.Constraints constraintsElement)
    {
        var parsed = new Bradavel.Coworker.Pptx.SmartArtLayoutConstraints();
        foreach (var constraint in constraintsElement.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Constraint>())
        {
            var parsedConstraint = new Bradavel.Coworker.Pptx.SmartArtLayoutConstraint();

            var type = GetEnumToken(constraint.Type);
            if (!string.IsNullOrWhiteSpace(type))
            {
                parsedConstraint.Type = type;
            }

            var forTarget = GetEnumToken(constraint.For);
            if (!string.IsNullOrWhiteSpace(forTarget))
            {
                parsedConstraint.ForTarget = forTarget;
            }

            // The names are taken as raw strings and only null is rejected, whereas the
            // enum-backed fields around them also reject blank tokens.
            var forName = constraint.ForName?.Value;
            if (forName != null)
            {
                parsedConstraint.ForName = forName;
            }

            var pointType = GetEnumToken(constraint.PointType);
            if (!string.IsNullOrWhiteSpace(pointType))
            {
                parsedConstraint.PointType = pointType;
            }

            var referenceType = GetEnumToken(constraint.ReferenceType);
            if (!string.IsNullOrWhiteSpace(referenceType))
            {
                parsedConstraint.ReferenceType = referenceType;
            }

            var referenceFor = GetEnumToken(constraint.ReferenceFor);
            if (!string.IsNullOrWhiteSpace(referenceFor))
            {
                parsedConstraint.ReferenceFor = referenceFor;
            }

            var referenceForName = constraint.ReferenceForName?.Value;
            if (referenceForName != null)
            {
                parsedConstraint.ReferenceForName = referenceForName;
            }

            var referencePointType = GetEnumToken(constraint.ReferencePointType);
            if (!string.IsNullOrWhiteSpace(referencePointType))
            {
                parsedConstraint.ReferencePointType = referencePointType;
            }

            var op = GetEnumToken(constraint.Operator);
            if (!string.IsNullOrWhiteSpace(op))
            {
                parsedConstraint.Operator = op;
            }

            // Val and Fact are nullable numeric attributes; HasValue keeps an absent value out of
            // the model, while a present zero is still copied.
            var value = constraint.Val?.Value;
            if (value.HasValue)
            {
                parsedConstraint.Value = value.Value;
            }

            var factor = constraint.Fact?.Value;
            if (factor.HasValue)
            {
                parsedConstraint.Factor = factor.Value;
            }

            parsed.Constraints.Add(parsedConstraint);
        }

        return parsed;
    }

    /// <summary>
    /// Works like ParseSmartArtConstraints for rule elements: one model rule per rule child in
    /// order, reading type, for, forName, val, fact and max, and it returns an empty list rather
    /// than null when there are no rules.
    /// </summary>
    private static Bradavel.Coworker.Pptx.SmartArtLayoutRules ParseSmartArtRules(DocumentFormat.OpenXml.Drawing.Diagrams.RuleList ruleListElement)
    {
        var parsed = new Bradavel.Coworker.Pptx.SmartArtLayoutRules();
        foreach (var rule in ruleListElement.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Rule>())
        {
            var parsedRule = new Bradavel.Coworker.Pptx.SmartArtLayoutRule();

            var type = GetEnumToken(rule.Type);
            if (!string.IsNullOrWhiteSpace(type))
            {
                parsedRule.Type = type;
            }

            var forTarget = GetEnumToken(rule.For);
            if (!string.IsNullOrWhiteSpace(forTarget))
            {
                parsedRule.ForTarget = forTarget;
            }

            var forName = rule.ForName?.Value;
            if (forName != null)
            {
                parsedRule.ForName = forName;
            }

            var value = rule.Val?.Value;
            if (value.HasValue)
            {
                parsedRule.Value = value.Value;
            }

            var factor = rule.Fact?.Value;
            if (factor.HasValue)
            {
                parsedRule.Factor = factor.Value;
            }

            // Max follows the same presence test as Value and Factor, so a rule without max leaves
            // the model field at its default.
            var max = rule.Max?.Value;
            if (max.HasValue)
            {
                parsedRule.Max = max.Value;
            }

            parsed.Rules.Add(parsedRule);
        }

        return parsed;
    }

    /// <summary>
    /// A null attribute gives null through the null-conditional access; otherwise the enum's own
    /// Value property supplies the serialized token string, which is the XML schema spelling and
    /// not a C# member name.
    /// </summary>
    private static string GetEnumToken<TEnum>(EnumValue<TEnum> value)
        where TEnum : struct, IEnumValue, IEnumValueFactory<TEnum>
    {
        return value?.Value.Value;
    }

    /// <summary>
    /// Returns null for a null table. Otherwise it fills properties, column widths and rows,
    /// passing part down so fills and lines can resolve part-relative content.
    /// </summary>
    public static TableElement ParseTable(D.Table table, OpenXmlPart part)
    {
        if (table == null)
        {
            return null;
        }

        var proto = new TableElement();

        // ParseTableProperties returns null both for a missing tblPr and for one with nothing
        // usable, so Properties is left unset in either case.
        var properties = ParseTableProperties(table.TableProperties, part);
        if (properties != null)
        {
            proto.Properties = properties;
        }

        var tableGrid = table.TableGrid;
        if (tableGrid != null)
        {
            var widths = new List<int>();
            foreach (var column in tableGrid.Elements<D.GridColumn>())
            {
                // A grid column with no width is recorded as 0, which keeps ColumnWidths
                // index-aligned with the gridCol elements.
                widths.Add((int)(column.Width?.Value ?? 0L));
            }
            proto.ColumnWidths.AddRange(widths);
        }

        foreach (var row in table.Elements<D.TableRow>())
        {
            // A row without a height attribute gets HeightEmu 0.
            var ROW = new Bradavel.Coworker.Pptx.TableRow
            {
                HeightEmu = (int)(row.Height?.Value ?? 0L)
            };

            foreach (var cell in row.Elements<D.TableCell>())
            {
                // ParseTextBody returns a tuple of level styles, paragraphs and body style; each
                // part is copied below only when it is non-null.
                var parsed = ParseTextBody(cell.TextBody, false, null);
                var levels = parsed.Item1;
                var paragraphs = parsed.Item2;
                var bodyStyle = parsed.Item3;
                var CELL = new Bradavel.Coworker.Pptx.TableCell();
                if (bodyStyle != null)
                {
                    CELL.TextStyle = bodyStyle;
                }

                if (paragraphs != null)
                {
                    CELL.Paragraphs.AddRange(paragraphs);
                }

                if (levels != null)
                {
                    CELL.LevelsStyles.AddRange(levels);
                }

                // The whole block is skipped when the cell has no tcPr, leaving fill, direction,
                // margins, anchor and overflow at their defaults.
                var cellProperties = cell.TableCellProperties;
                if (cellProperties != null)
                {
                    var fill = ToProtoFill(cellProperties, part);
                    // The cell fill is assigned without any check, unlike the table-level fill,
                    // which ParseTableProperties drops when its type is Unspecified.
                    CELL.Fill = fill;

                    // Vertical, Anchor and HorizontalOverflow are stored as the raw XML token text
                    // of the attribute, not as mapped model enums.
                    var vertical = cellProperties.Vertical?.InnerText;
                    if (!string.IsNullOrWhiteSpace(vertical))
                    {
                        CELL.TextDirection = vertical;
                    }

                    // The type pattern matches only when the attribute is present, so a margin is
                    // set only when the XML states it, and an explicit 0 still counts.
                    if (cellProperties.LeftMargin?.Value is int leftMargin)
                    {
                        CELL.MarginLeft = leftMargin;
                    }

                    if (cellProperties.RightMargin?.Value is int rightMargin)
                    {
                        CELL.MarginRight = rightMargin;
                    }

                    if (cellProperties.TopMargin?.Value is int topMargin)
                    {
                        CELL.MarginTop = topMargin;
                    }

                    if (cellProperties.BottomMargin?.Value is int bottomMargin)
                    {
                        CELL.MarginBottom = bottomMargin;
                    }

                    var anchor = cellProperties.Anchor?.InnerText;
                    if (!string.IsNullOrWhiteSpace(anchor))
                    {
                        CELL.Anchor = anchor;
                    }

                    if (cellProperties.AnchorCenter?.Value is bool anchorCenter)
                    {
                        CELL.AnchorCenter = anchorCenter;
                    }

                    var horizontalOverflow = cellProperties.HorizontalOverflow?.InnerText;
                    if (!string.IsNullOrWhiteSpace(horizontalOverflow))
                    {
                        CELL.HorizontalOverflow = horizontalOverflow;
                    }
                }

                // Span and merge attributes sit on the tc element itself, not on tcPr, so they are
                // read even when the cell has no properties element.
                if (cell.GridSpan?.Value is int gridSpan)
                {
                    CELL.GridSpan = gridSpan;
                }

                if (cell.RowSpan?.Value is int rowSpan)
                {
                    CELL.RowSpan = rowSpan;
                }

                if (cell.HorizontalMerge?.Value is bool horizontalMerge)
                {
                    CELL.HorizontalMerge = horizontalMerge;
                }

                if (cell.VerticalMerge?.Value is bool verticalMerge)
                {
                    CELL.VerticalMerge = verticalMerge;
                }

                // With no tcPr the null-conditional access passes null, and ParseLine returns null
                // for null input, so all six borders come back null.
                var topLine = ParseLine(cellProperties?.TopBorderLineProperties, part);
                var rightLine = ParseLine(cellProperties?.RightBorderLineProperties, part);
                var bottomLine = ParseLine(cellProperties?.BottomBorderLineProperties, part);
                var leftLine = ParseLine(cellProperties?.LeftBorderLineProperties, part);
                var diagDown = ParseLine(cellProperties?.TopLeftToBottomRightBorderLineProperties, part);
                var diagUp = ParseLine(cellProperties?.BottomLeftToTopRightBorderLineProperties, part);

                // A Lines object is created only when at least one of the six borders has content,
                // and ??= reuses one that already exists; each side is then set only when its own
                // line is non-null.
                if (topLine != null || rightLine != null || bottomLine != null || leftLine != null || diagDown != null || diagUp != null)
                {
                    CELL.Lines ??= new Bradavel.Coworker.Pptx.TableCell.Types.Lines();
                    if (topLine != null)
                    {
                        CELL.Lines.Top = topLine;
                    }
                    if (rightLine != null)
                    {
                        CELL.Lines.Right = rightLine;
                    }
                    if (bottomLine != null)
                    {
                        CELL.Lines.Bottom = bottomLine;
                    }
                    if (leftLine != null)
                    {
                        CELL.Lines.Left = leftLine;
                    }
                    if (diagDown != null)
                    {
                        CELL.Lines.DiagonalDown = diagDown;
                    }
                    if (diagUp != null)
                    {
                        CELL.Lines.DiagonalUp = diagUp;
                    }
                }

                ROW.Cells.Add(CELL);
            }

            proto.Rows.Add(ROW);
        }

        return proto;
    }

    /// <summary>
    /// Returns null for a missing tblPr, and also when none of the fill, effects, flags or style
    /// fields ended up set.
    /// </summary>
    private static Bradavel.Coworker.Pptx.TableProperties ParseTableProperties(D.TableProperties tableProperties, OpenXmlPart part)
    {
        if (tableProperties == null)
        {
            return null;
        }

        var props = new Bradavel.Coworker.Pptx.TableProperties();

        // Fill
        var fill = ToProtoFill(tableProperties, part);
        // A fill whose type is Unspecified counts as no fill, so it does not by itself make the
        // properties non-null.
        if (fill != null && fill.Type != Bradavel.Coworker.Pptx.FillType.Unspecified)
        {
            props.Fill = fill;
        }

        // Effects
        var effectList = ParseEffectList(tableProperties.GetFirstChild<D.EffectList>());
        if (effectList != null)
        {
            props.Effects.AddRange(effectList);
        }

        var effectDag = ParseEffectDag(tableProperties.GetFirstChild<D.EffectDag>());
        if (effectDag != null)
        {
            props.Effects.AddRange(effectDag);
        }

        // Boolean flags
        if (tableProperties.RightToLeft?.Value is bool rtl)
        {
            props.RightToLeft = rtl;
        }

        if (tableProperties.FirstRow?.Value is bool firstRow)
        {
            props.FirstRow = firstRow;
        }

        if (tableProperties.FirstColumn?.Value is bool firstColumn)
        {
            props.FirstColumn = firstColumn;
        }

        if (tableProperties.LastRow?.Value is bool lastRow)
        {
            props.LastRow = lastRow;
        }

        if (tableProperties.LastColumn?.Value is bool lastColumn)
        {
            props.LastColumn = lastColumn;
        }

        if (tableProperties.BandRow?.Value is bool bandedRows)
        {
            props.BandedRows = bandedRows;
        }

        if (tableProperties.BandColumn?.Value is bool bandedColumns)
        {
            props.BandedColumns = bandedColumns;
        }

        // Store raw table style XML if present
        var tableStyle = tableProperties.GetFirstChild<D.TableStyle>();
        // An embedded tableStyle element wins: its whole XML is stored and the style id is then
        // not read, so at most one of StyleXml and StyleId is set.
        if (tableStyle != null)
        {
            props.StyleXml = tableStyle.OuterXml;
        }
        else
        {
            var styleId = tableProperties.GetFirstChild<D.TableStyleId>()?.Text;
            if (!string.IsNullOrWhiteSpace(styleId))
            {
                props.StyleId = styleId;
            }
        }

        // Any single populated field is enough to return props; a tblPr holding only, say, a
        // bandRow attribute still yields a properties object.
        return (props.Fill != null
                   || props.Effects.Count > 0
                   || props.HasRightToLeft
                   || props.HasFirstRow
                   || props.HasFirstColumn
                   || props.HasLastRow
                   || props.HasLastColumn
                   || props.HasBandedRows
                   || props.HasBandedColumns
                   || props.HasStyleId
                   || props.HasStyleXml)
            ? props
            : null;
    }

    // Produce a proto Line from line/outline properties.
    public static Bradavel.Coworker.Pptx.Line ParseLine(DocumentFormat.OpenXml.Drawing.LinePropertiesType lineProps, DocumentFormat.OpenXml.Packaging.OpenXmlPart part = null)
    {
        // Returns null for a missing line element so callers can pass absent borders or outlines
        // straight in.
        if (lineProps == null)
        {
            return null;
        }

        // Six features are probed: width, fill, preset dash, compound type, cap type and join. The
        // join is the first round, bevel or miter child in document order.
        var fill = ToProtoFill(lineProps, part);
        bool hasFill = fill != null;
        bool hasWidth = lineProps.Width != null;

        var presetDash = lineProps.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetDash>();
        var compoundTypeEnum = lineProps.CompoundLineType;
        var capTypeEnum = lineProps.CapType;
        var joinChild = lineProps.ChildElements.FirstOrDefault(child => child is DocumentFormat.OpenXml.Drawing.Round or DocumentFormat.OpenXml.Drawing.Bevel or DocumentFormat.OpenXml.Drawing.Miter);

        bool hasPresetDash = presetDash != null;
        bool hasCompoundEnum = compoundTypeEnum != null;
        bool hasCapEnum = capTypeEnum != null;
        bool hasJoin = joinChild != null;

        // When none of the six features is present the result is null, so an empty ln element
        // produces no Line rather than an empty one.
        if (!hasWidth && !hasFill && !hasPresetDash && !hasCompoundEnum && !hasCapEnum && !hasJoin)
        {
            return null;
        }

        var proto = new Bradavel.Coworker.Pptx.Line();
        if (hasWidth)
        {
            proto.WidthEmu = lineProps.Width.Value;
        }
        if (hasFill)
        {
            proto.Fill = fill;
        }
        if (hasPresetDash)
        {
            // A prstDash without a val passes null to PresetDashToProtoLineStyle, which decides
            // the style for that case.
            proto.Style = PresetDashToProtoLineStyle(presetDash.Val?.Value);
        }
        if (hasCompoundEnum)
        {
            // The compound mapping turns null or unknown values into Unspecified, as do the cap
            // and join mappers called below.
            proto.Compound = MapCompoundToProto(compoundTypeEnum?.Value);
        }
        if (hasCapEnum)
        {
            proto.Cap = MapCapToProto(capTypeEnum?.Value);
        }
        if (hasJoin)
        {
            proto.Join = MapJoinToProto(joinChild);
        }

        return proto;
    }

    /// <summary>
    /// Maps the five DrawingML compound line kinds to the model enum, and returns Unspecified for
    /// null or any other value. Because these values are struct instances rather than C# enum
    /// constants, each arm matches with an equality guard instead of a constant pattern.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Line.Types.CompoundStyle MapCompoundToProto(DocumentFormat.OpenXml.Drawing.CompoundLineValues? compound)
    {
        if (!compound.HasValue)
        {
            return Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Unspecified;
        }

        return compound.Value switch
        {
            var v when v == DocumentFormat.OpenXml.Drawing.CompoundLineValues.Single => Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Single,
            var v when v == DocumentFormat.OpenXml.Drawing.CompoundLineValues.Double => Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Double,
            var v when v == DocumentFormat.OpenXml.Drawing.CompoundLineValues.ThickThin => Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThickThin,
            var v when v == DocumentFormat.OpenXml.Drawing.CompoundLineValues.ThinThick => Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThinThick,
            var v when v == DocumentFormat.OpenXml.Drawing.CompoundLineValues.Triple => Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Triple,
            _ => Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Unspecified
        };
    }
}
