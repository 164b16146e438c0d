
/*
 * Converts PowerPoint graphic frames, group shapes, paragraph level styles and Office Math into
 * the reader's Element and Math models. ParseGraphicFrame tests a frame's graphic data in a fixed
 * order (chart reference, SmartArt diagram, chartex chart, embedded Excel OLE object, table) and
 * resolves each relationship id against the supplied part. ParseGroupShape walks a group
 * recursively, passing the combined transform and the resolved group fill down to every level.
 * Math arrives either as a raw a14:m wrapper, which is sliced and re-parsed as OMML, or as OMML
 * elements directly. Both paths end in BuildMath, which turns the child nodes into one root
 * through the ExtractMathNode dispatch.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Bradavel.Coworker.Artifact;
using Bradavel.Coworker.Pptx;
using M = DocumentFormat.OpenXml.Math;
using O = DocumentFormat.OpenXml;
using Ooxml = DocumentFormat.OpenXml;
using P = DocumentFormat.OpenXml.Presentation;
using W14Math = DocumentFormat.OpenXml.Office2010.Drawing;
using Pptx = Bradavel.Coworker.Pptx;
using Fill = Bradavel.Coworker.Pptx.Fill;
using ChartReference = DocumentFormat.OpenXml.Drawing.Charts.ChartReference;

public partial class PptxReader
{
    /// <summary>
    /// Name, hidden flag and bounding box are filled in before the kind is known. The node is
    /// returned only if one of the detection steps below sets a type other than Unspecified;
    /// otherwise the result is null.
    /// </summary>
    public static Element? ParseGraphicFrame(
        P.GraphicFrame frame,
        OpenXmlPart? partContainer)
    {
        var node = new Element { Name = frame.NonVisualGraphicFrameProperties?.NonVisualDrawingProperties?.Name };
        ApplyHiddenProperty(node, frame.NonVisualGraphicFrameProperties?.NonVisualDrawingProperties);
        node.Bbox = ParseBoundingBox(frame.Transform);

        var graphicData = frame.Graphic?.GraphicData;

        if (graphicData is not null)
        {
            // Every relationship-based check sits inside this block, because ResolveRelatedPart
            // dereferences partContainer with the null-forgiving operator.
            if (partContainer is not null)
            {
                var chartRelationshipId = graphicData.GetFirstChild<ChartReference>()?.Id?.Value;
                if (!string.IsNullOrEmpty(chartRelationshipId))
                {
                    // If the id resolves to a chart part, ParseChart sets the type to
                    // ChartReference, and the checks below use that type to skip SmartArt, chartex
                    // and OLE detection. An id that resolves to some other part leaves the type
                    // Unspecified, so the later checks still run.
                    var resolvedPart = ResolveRelatedPart(chartRelationshipId);
                    if (resolvedPart is ChartPart or ExtendedChartPart)
                    {
                        ParseChart(resolvedPart);
                    }
                }

                if (node.Type != ElementType.ChartReference)
                {
                    // The diagram URI is matched exactly with an ordinal comparison, so any
                    // difference in case or spelling skips SmartArt detection.
                    if (string.Equals(
                            graphicData.Uri?.Value,
                            "http://schemas.openxmlformats.org/drawingml/2006/diagram",
                            StringComparison.Ordinal))
                    {
                        var relationshipIds = graphicData.GetFirstChild<RelationshipIds>();
                        if (relationshipIds is not null)
                        {
                            // A missing id makes ResolveRelatedPart return null, and the `as`
                            // casts give null on a type mismatch. ParseSmartArt can therefore
                            // receive null for either part.
                            var dataPart = ResolveRelatedPart(relationshipIds.DataPart?.Value) as DiagramDataPart;
                            var layoutPart = ResolveRelatedPart(relationshipIds.LayoutPart?.Value) as DiagramLayoutDefinitionPart;
                            var smartArt = ParseSmartArt(dataPart, layoutPart);
                            if (smartArt is not null)
                            {
                                node.Type = ElementType.SmartArt;
                                node.SmartArt = smartArt;

                                // The persisted-drawing id is found through the data model
                                // extension list. If any link in the chain is missing, the id is
                                // null, ResolveRelatedPart returns null, and
                                // ParseSmartArtPersistedDrawing receives null.
                                var persistDataId = dataPart?.DataModelRoot?.DataModelExtensionList
                                    ?.GetFirstChild<DataModelExtension>()
                                    ?.GetFirstChild<DocumentFormat.OpenXml.Office.Drawing.DataModelExtensionBlock>()?.RelId?.Value;
                                var smartArtDrawing = ParseSmartArtPersistedDrawing(ResolveRelatedPart(persistDataId) as DiagramPersistLayoutPart);
                                if (smartArtDrawing is not null)
                                {
                                    // The persisted drawing's elements become children of the
                                    // SmartArt node rather than siblings of it.
                                    node.Children.AddRange(smartArtDrawing);
                                }
                            }
                        }
                    }
                }

                if (node.Type != ElementType.ChartReference &&
                    node.Type != ElementType.SmartArt)
                {
                    // The typed chartex RelId element is tried first. If it gives no id, the loop
                    // below scans for a raw element named chart in the chartex namespace and reads
                    // its relationships-namespace id attribute.
                    var chartDrawingId = graphicData.GetFirstChild<DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing.RelId>()?.Id?.Value;

                    if (string.IsNullOrEmpty(chartDrawingId))
                    {
                        foreach (var childElement in graphicData.ChildElements)
                        {
                            if (childElement is not OpenXmlElement childOpenXmlElement)
                            {
                                continue;
                            }

                            if (!string.Equals(childOpenXmlElement.LocalName, "chart", StringComparison.Ordinal)
                                || !string.Equals(
                                    childOpenXmlElement.NamespaceUri,
                                    "http://schemas.microsoft.com/office/drawing/2014/chartex",
                                    StringComparison.Ordinal))
                            {
                                continue;
                            }

                            var relationshipId = childOpenXmlElement.GetAttribute(
                                "id",
                                "http://schemas.openxmlformats.org/officeDocument/2006/relationships").Value;
                            // A matching element without a usable id is skipped, and the scan
                            // moves on to the next child.
                            if (string.IsNullOrEmpty(relationshipId))
                            {
                                continue;
                            }

                            // The first matching element with an id wins, and the scan stops
                            // there.
                            chartDrawingId = relationshipId;
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(chartDrawingId))
                    {
                        var resolvedPart = ResolveRelatedPart(chartDrawingId);
                        if (resolvedPart is ExtendedChartPart or ChartPart)
                        {
                            ParseChart(resolvedPart);
                        }
                    }
                }

                // Only a chart reference blocks this check, so a node already marked SmartArt can
                // still be turned into an embedded workbook here.
                if (node.Type != ElementType.ChartReference)
                {
                    // Descendants searches the whole graphic data subtree, not only direct
                    // children. It takes the first OLE object whose id is non-empty.
                    var oleObject = graphicData.Descendants<OleObject>()
                        .FirstOrDefault(candidate => candidate.Id is not null && !string.IsNullOrEmpty(candidate.Id.Value));
                    var oleRelationshipId = oleObject?.Id?.Value;
                    if (oleObject is not null &&
                        !string.IsNullOrEmpty(oleRelationshipId))
                    {
                        var resolvedPart = ResolveRelatedPart(oleRelationshipId);
                        // Either test is enough: the related part looks like a workbook package,
                        // or the OLE object's ProgId names an Excel sheet.
                        if (resolvedPart is not null &&
                            (IsWorkbookPackagePart(resolvedPart) || IsExcelOleObject(oleObject)))
                        {
                            // The artifact id is the embedded part's package URI string. The OLE
                            // object's name becomes the title only when it is non-empty.
                            var artifactId = resolvedPart.Uri.ToString();
                            var title = oleObject.Name?.Value;
                            var artifactRef = new ArtifactRef
                            {
                                Id = artifactId,
                                Kind = ArtifactKind.Workbook,
                            };
                            if (!string.IsNullOrEmpty(title))
                            {
                                artifactRef.Title = title;
                            }

                            node.Type = ElementType.EmbeddedArtifact;
                            node.EmbeddedArtifact = new EmbeddedArtifactElement
                            {
                                EmbeddedView = new EmbeddedArtifactView
                                {
                                    Artifact = artifactRef,
                                    Workbook = new WorkbookView
                                    {
                                        ShowHeaders = false,
                                    },
                                },
                            };

                            // The preview is the first blip anywhere in the frame that has an
                            // embed id. It is attached only when that id resolves to an image
                            // part.
                            var previewRelationshipId = graphicData.Descendants<Blip>()
                                .FirstOrDefault(static blip => !string.IsNullOrEmpty(blip.Embed?.Value))
                                ?.Embed?.Value;
                            if (!string.IsNullOrEmpty(previewRelationshipId))
                            {
                                var previewPart = ResolveRelatedPart(previewRelationshipId);
                                if (previewPart is ImagePart)
                                {
                                    node.EmbeddedArtifact.PreviewImageReference = new ImageReference
                                    {
                                        Id = previewPart.Uri.ToString(),
                                    };
                                }
                            }
                        }
                    }
                }
            }

            // This check runs whether or not partContainer is null, and it runs after all the
            // others. A table child therefore sets Type to Table over any earlier type. Type stays
            // Table even when ParseTable returns null and node.Table is left unset.
            var table = graphicData?.GetFirstChild<DocumentFormat.OpenXml.Drawing.Table>();
            if (table is not null)
            {
                node.Type = ElementType.Table;
                var tableElement = ParseTable(table, partContainer);
                if (tableElement is not null)
                {
                    node.Table = tableElement;
                }
            }
        }

        return node.Type == ElementType.Unspecified ? null : node;

        // Returns null for a null or empty id, and for an id that the container does not know.
        OpenXmlPart? ResolveRelatedPart(string? relationshipId) =>
            !string.IsNullOrEmpty(relationshipId) && partContainer!.TryGetPartById(relationshipId, out var relatedPart) ? relatedPart : null;

        // Marks the node as a chart reference whose id is the chart part's URI string. Both the
        // c:chart path and the chartex path use it.
        void ParseChart(OpenXmlPart chartPart)
        {
            node.Type = ElementType.ChartReference;
            node.ChartReference = new Bradavel.Coworker.Pptx.ChartReference { Id = chartPart.Uri.ToString() };
        }
    }

    /// <summary>
    /// The part must come through the package relationship type. After that, either an xlsx or xlsm
    /// content type (case-insensitive) or a URI ending in .xlsx or .xlsm is enough.
    /// </summary>
    internal static bool IsWorkbookPackagePart(OpenXmlPart part)
    {
        if (part is null)
        {
            return false;
        }

        if (!string.Equals(part.RelationshipType, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/package", StringComparison.Ordinal))
        {
            return false;
        }

        return string.Equals(part.ContentType, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", StringComparison.OrdinalIgnoreCase) ||
               string.Equals(part.ContentType, "application/vnd.ms-excel.sheet.macroEnabled.12", StringComparison.OrdinalIgnoreCase) ||
               part.Uri.OriginalString.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ||
               part.Uri.OriginalString.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Matches by ProgId prefix, so "Excel.Sheet.12" is accepted and "Excel.Chart.8" is not. A null
    /// or empty ProgId gives false.
    /// </summary>
    private static bool IsExcelOleObject(OleObject oleObject)
    {
        var progId = oleObject.ProgId?.Value;
        return !string.IsNullOrEmpty(progId) &&
               progId.StartsWith("Excel.Sheet", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Returns the group's descendants as a flat list, each already placed with the accumulated
    /// transform. The group itself produces no element.
    /// </summary>
    public static List<Element> ParseGroupShape(
        P.GroupShape groupShape,
        bool isLayout,
        OpenXmlPart? partContainer,
        GroupTransform parentTransform,
        Fill? inheritedFill = null)
    {
        var localTransform = GetGroupTransform(groupShape);
        // The parent transform is combined with this group's own transform. The result is passed
        // as the parent to nested groups, so transforms build up level by level.
        var groupTransform = parentTransform.Combine(localTransform);
        // The effective fill is the fill that children with a group fill receive, and it is handed
        // on to nested groups.
        var effectiveFill = ResolveGroupFill(groupShape.GroupShapeProperties, partContainer, inheritedFill);
        var elements = new List<Element>();

        foreach (var child in groupShape.ChildElements)
        {
            // Elements from AlternateContent get the group transform here. The fill is not applied
            // here; it is passed into ParseAlternateContent instead.
            if (child is AlternateContent alternateContent)
            {
                var acElements = ParseAlternateContent(alternateContent, isLayout, partContainer, effectiveFill);
                if (acElements is not null)
                {
                    foreach (var acElement in acElements)
                    {
                        ApplyTransform(acElement, groupTransform);
                        elements.Add(acElement);
                    }
                }
                continue;
            }

            // Nested groups fall through to null here. They are handled separately below.
            var parsedChild = child switch
            {
                P.Shape shape => ParseShape(shape, isLayout, partContainer),
                P.GraphicFrame frame => ParseGraphicFrame(frame, partContainer),
                P.Picture picture => ParsePicture(picture, partContainer),
                P.ConnectionShape cxnSp => ParseConnectionShape(cxnSp, isLayout, partContainer),
                _ => null
            };

            if (parsedChild is not null)
            {
                // Only children whose own fill is of type Group are changed; see ApplyGroupFill.
                ApplyGroupFill(parsedChild, effectiveFill);
                ApplyTransform(parsedChild, groupTransform);
                elements.Add(parsedChild);
            }

            if (child is P.GroupShape nestedGroupShape)
            {
                // The recursive call has already transformed the nested elements with the combined
                // transform, so they are added without another ApplyTransform.
                elements.AddRange(ParseGroupShape(nestedGroupShape, isLayout, partContainer, groupTransform, effectiveFill));
            }
        }

        return elements;
    }

    /// <summary>
    /// A group whose own fill is a group fill passes on the inherited fill; any other own fill, or
    /// null, replaces it. Example: an outer group with a solid fill containing an inner group with
    /// a group fill gives the inner group's children the outer solid fill.
    /// </summary>
    private static Fill? ResolveGroupFill(P.GroupShapeProperties? properties, OpenXmlPart? partContainer, Fill? inheritedFill)
    {
        Fill? groupFill = ToProtoFill(properties, partContainer);
        return groupFill?.Type == FillType.Group ? inheritedFill : groupFill;
    }

    /// <summary>
    /// A null fill leaves the element unchanged, and so does any fill type other than Group.
    /// </summary>
    private static void ApplyGroupFill(Element element, Fill? fill)
    {
        if (element.Shape?.Fill?.Type == FillType.Group && fill is not null)
        {
            element.Shape.Fill = fill;
        }
    }

    /// <summary>
    /// Levels whose index cannot be read, or whose index is 0, are skipped. An empty result becomes
    /// null rather than an empty list.
    /// </summary>
    public static List<LevelStyle>? ParseLevelStyles(
        IEnumerable<TextParagraphPropertiesType> levels,
        OpenXmlPart? partContainer = null)
    {
        var result = new List<LevelStyle>();
        foreach (var level in levels)
        {
            if (TryGetParagraphLevelIndex(level, out var index) && index != 0)
            {
                result.Add(ExtractLevelStyle(level, index, partContainer));
            }
        }
        return result.Count > 0 ? result : null;
    }

    private static Pptx.Math? ParseTextMath(W14Math.TextMath textMath, OpenXmlPart partContainer)
    {
        // A null container means the wrapper was empty or malformed, so the text carries no math.
        var mathContainer = ParseOfficeMathContainer(textMath);
        if (mathContainer is null)
        {
            return null;
        }

        if (mathContainer is M.Paragraph paragraph)
        {
            return ExtractMath(paragraph, partContainer);
        }

        // A bare oMath is still built in Block mode, but without paragraph properties.
        if (mathContainer is M.OfficeMath inlineMath)
        {
            return BuildMath(MathDisplayMode.Block, null, inlineMath.ChildElements, partContainer);
        }

        throw new NotSupportedException(
            $"Unsupported PPTX math container '{mathContainer.GetType().Name}'.");
    }

    /// <summary>
    /// Removes the outer a14:m wrapper by string slicing between the first '&gt;' and the last
    /// "&lt;/". Example: "&lt;a14:m ...&gt;&lt;m:oMath&gt;x&lt;/m:oMath&gt;&lt;/a14:m&gt;" gives
    /// "&lt;m:oMath&gt;x&lt;/m:oMath&gt;". A self-closing "&lt;a14:m/&gt;" has no "&lt;/", so
    /// closeTagIndex is -1 and the method returns null.
    /// </summary>
    private static OpenXmlElement? ParseOfficeMathContainer(W14Math.TextMath textMath)
    {
        var rawXml = textMath.OuterXml;
        if (string.IsNullOrWhiteSpace(rawXml))
        {
            return null;
        }

        var openTagEnd = rawXml.IndexOf('>');
        var closeTagIndex = rawXml.LastIndexOf("</", StringComparison.Ordinal);
        if (openTagEnd < 0 || closeTagIndex <= openTagEnd)
        {
            return null;
        }

        var innerXml = rawXml[(openTagEnd + 1)..closeTagIndex].Trim();
        if (string.IsNullOrWhiteSpace(innerXml))
        {
            return null;
        }

        // Adds an a: namespace declaration so that a:-prefixed descendants resolve when the
        // fragment is parsed on its own.
        innerXml = EnsureMathNamespaces(innerXml);
        // oMathPara is tested first because "<m:oMath" is a prefix of it. The oMath tests then
        // require a space or '>' after the name. Any other root, or another prefix, throws.
        if (innerXml.StartsWith("<m:oMathPara", StringComparison.Ordinal))
        {
            return new M.Paragraph(innerXml);
        }

        if (innerXml.StartsWith("<m:oMath ", StringComparison.Ordinal) ||
            innerXml.StartsWith("<m:oMath>", StringComparison.Ordinal))
        {
            return new M.OfficeMath(innerXml);
        }

        throw new NotSupportedException(
            "Unsupported a14:m payload. Expected m:oMathPara or m:oMath.");
    }

    /// <summary>
    /// Returns the fragment unchanged if "xmlns:a=" already appears anywhere in it. Otherwise the
    /// declaration is added to the root tag in whichever of the four opening forms it starts with.
    /// </summary>
    private static string EnsureMathNamespaces(string xml)
    {
        if (xml.Contains("xmlns:a=", StringComparison.Ordinal))
        {
            return xml;
        }

        if (xml.StartsWith("<m:oMathPara ", StringComparison.Ordinal))
        {
            // String.Replace rewrites every occurrence, so nested tags with identical text also
            // receive the declaration.
            return xml.Replace(
                "<m:oMathPara ",
                "<m:oMathPara xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" ",
                StringComparison.Ordinal);
        }

        if (xml.StartsWith("<m:oMathPara>", StringComparison.Ordinal))
        {
            return xml.Replace(
                "<m:oMathPara>",
                "<m:oMathPara xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\">",
                StringComparison.Ordinal);
        }

        if (xml.StartsWith("<m:oMath ", StringComparison.Ordinal))
        {
            return xml.Replace(
                "<m:oMath ",
                "<m:oMath xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" ",
                StringComparison.Ordinal);
        }

        if (xml.StartsWith("<m:oMath>", StringComparison.Ordinal))
        {
            return xml.Replace(
                "<m:oMath>",
                "<m:oMath xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\">",
                StringComparison.Ordinal);
        }

        // Any other start is returned unchanged, and ParseOfficeMathContainer then throws on it.
        return xml;
    }

    internal static Pptx.Math ExtractOfficeMathParagraph(M.Paragraph paragraph, OpenXmlPart? partContainer)
    {
        return ExtractMath(paragraph, partContainer);
    }

    private static Pptx.Math ExtractMath(M.Paragraph paragraph, OpenXmlPart? partContainer)
    {
        // Paragraph properties are taken out of the node list here. Otherwise ExtractMathNode
        // would receive them and throw, since it has no case for them.
        var paragraphProperties = ExtractMathParagraphProperties(paragraph.ParagraphProperties);
        var nodes = paragraph.ChildElements
            .Where(child => child is not M.ParagraphProperties);

        return BuildMath(MathDisplayMode.Block, paragraphProperties, nodes, partContainer);
    }

    internal static Pptx.Math ExtractInlineOfficeMath(M.OfficeMath officeMath, OpenXmlPart? partContainer)
    {
        return BuildMath(
            MathDisplayMode.Inline,
            paragraphProperties: null,
            nodes: officeMath.ChildElements,
            partContainer);
    }

    /// <summary>
    /// Throws when none of the nodes yields a math node. Paragraph properties are set only when
    /// they were supplied.
    /// </summary>
    private static Pptx.Math BuildMath(
        MathDisplayMode displayMode,
        MathParagraphProperties? paragraphProperties,
        IEnumerable<OpenXmlElement> nodes,
        OpenXmlPart? partContainer)
    {
        var root = ExtractMathSequenceNode(nodes, partContainer)
            ?? throw new InvalidOperationException("Math container did not contain any parseable OMML nodes.");
        var math = new Pptx.Math
        {
            DisplayMode = displayMode,
            Root = root,
        };
        if (paragraphProperties is not null)
        {
            math.ParagraphProperties = paragraphProperties;
        }
        return math;
    }

    /// <summary>
    /// Only justification is read. When no justification token is present, the result is null, not
    /// an empty properties object.
    /// </summary>
    private static MathParagraphProperties? ExtractMathParagraphProperties(M.ParagraphProperties? properties)
    {
        var justification = GetEnumToken<M.JustificationValues>(properties?.Justification?.Val?.Value);
        if (justification is null)
        {
            return null;
        }

        return new MathParagraphProperties
        {
            Justification = MapMathJustification(justification),
        };
    }

    /// <summary>
    /// Any token not listed maps to Unspecified rather than throwing.
    /// </summary>
    private static MathJustification MapMathJustification(string value) =>
        value switch
        {
            "left" => MathJustification.Left,
            "center" => MathJustification.Center,
            "right" => MathJustification.Right,
            "centerGroup" => MathJustification.CenterGroup,
            _ => MathJustification.Unspecified
        };

    /// <summary>
    /// Reads the raw XML token through IEnumValue, and returns null when no value is present.
    /// </summary>
    private static string? GetEnumToken<T>(T? value) where T : struct, IEnumValue =>
        value.HasValue ? ((IEnumValue)value.Value).Value : null;

    /// <summary>
    /// An element present with no val counts as on, and an absent element counts as off. Example:
    /// &lt;m:lit/&gt; gives true. Explicit tokens map to true or false, and any other token throws.
    /// </summary>
    private static bool IsMathOn(M.OnOffType? value)
    {
        var token = GetEnumToken<M.BooleanValues>(value?.Val?.Value);
        return token is null
            ? value is not null
            : token switch
            {
                "true" or "on" or "1" => true,
                "false" or "off" or "0" => false,
                _ => throw new NotSupportedException($"Unsupported OMML boolean token '{token}'.")
            };
    }

    /// <summary>
    /// Nodes that produce null are dropped before the sequence is built.
    /// </summary>
    private static MathNode? ExtractMathSequenceNode(
        IEnumerable<OpenXmlElement> nodes,
        OpenXmlPart? partContainer)
    {
        var extracted = new List<MathNode>();
        foreach (var node in nodes)
        {
            var math = ExtractMathNode(node, partContainer);
            if (math is not null)
            {
                extracted.Add(math);
            }
        }
        return BuildSequenceNode(extracted);
    }

    /// <summary>
    /// Zero children give null, and one child is returned unwrapped. Example: a nested oMath
    /// holding a single run collapses to that run, while three runs become one Sequence with three
    /// children.
    /// </summary>
    private static MathNode? BuildSequenceNode(IReadOnlyList<MathNode> children) =>
        children.Count switch
        {
            0 => null,
            1 => children[0],
            _ => new MathNode
            {
                Sequence = new MathSequence
                {
                    Children = { children },
                },
            },
        };

    /// <summary>
    /// A nested oMath is flattened through ExtractMathSequenceNode. Accents are always placed on
    /// top, and lower and upper limits share one extractor. Any OMML element without a case throws,
    /// which aborts the whole math conversion.
    /// </summary>
    private static MathNode? ExtractMathNode(OpenXmlElement node, OpenXmlPart? partContainer) =>
        node switch
        {
            M.OfficeMath nested => ExtractMathSequenceNode(nested.ChildElements, partContainer),
            M.Run run => ExtractMathRun(run, partContainer),
            M.Accent accent => ExtractMathAccent(accent, partContainer, MathAccentPosition.Top),
            M.Bar bar => ExtractMathBar(bar, partContainer),
            M.BorderBox borderBox => ExtractMathEnclosure(borderBox, partContainer),
            M.Box box => ExtractMathEnclosure(box, partContainer),
            M.Delimiter delimiter => ExtractMathDelimiter(delimiter, partContainer),
            M.EquationArray equationArray => ExtractMathEquationArray(equationArray, partContainer),
            M.Fraction fraction => ExtractMathFraction(fraction, partContainer),
            M.MathFunction function => ExtractMathFunction(function, partContainer),
            M.GroupChar groupChar => ExtractMathGroupCharacter(groupChar, partContainer),
            M.LimitLower lowerLimit => ExtractMathLimit(lowerLimit, partContainer),
            M.LimitUpper upperLimit => ExtractMathLimit(upperLimit, partContainer),
            M.Matrix matrix => ExtractMathMatrix(matrix, partContainer),
            M.Nary nary => ExtractMathNary(nary, partContainer),
            M.Phantom phantom => ExtractMathPhantom(phantom, partContainer),
            M.Radical radical => ExtractMathRadical(radical, partContainer),
            M.PreSubSuper preSubSuper => ExtractMathScripts(preSubSuper, partContainer),
            M.Subscript subscript => ExtractMathScripts(subscript, partContainer),
            M.SubSuperscript subSuperscript => ExtractMathScripts(subSuperscript, partContainer),
            M.Superscript superscript => ExtractMathScripts(superscript, partContainer),
            _ => throw new NotSupportedException(
                $"Unsupported OMML node '{node.GetType().Name}'.")
        };
}
