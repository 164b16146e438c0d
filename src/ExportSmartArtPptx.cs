/*
 * Converts a SmartArt element from the program's model into a PresentationML graphic frame and
 * four diagram parts on a slide. BuildSmartArtGraphicFrame adds data, layout, style and colors
 * parts to the slide part. It fills the data part from the semantic data model (points,
 * connections and paragraph text), and resolves picture fills in that text against the data part.
 * It fills the layout part by recursively translating a tree of layout atoms. The style and colors
 * parts get minimal fixed definitions, and the frame points at all four parts by relationship id.
 * The caller's nextShapeId counter is read and advanced once per frame, and required attributes
 * that are absent raise InvalidOperationException.
 */
#nullable enable

using System.Linq;
using DocumentFormat.OpenXml;
using Ad = DocumentFormat.OpenXml.Drawing;
using Adgm = DocumentFormat.OpenXml.Drawing.Diagrams;
using Ap = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using static ExportImagesPptx;
using Bradavel.Coworker.Pptx;
using Google.Protobuf.Collections;

/// <summary>
/// Holds no state: every method is static and builds fresh Open XML elements from its arguments.
/// Calls affect each other only through the slide part they add parts to and the shared shape id
/// counter.
/// </summary>
internal static class ExportSmartArtPptx
{
    /// <summary>
    /// The element must carry a SmartArt payload. The four parts are added in the order data,
    /// layout, style, colors, and each part's root is saved before the frame is built. The frame
    /// then refers to each part by the relationship id the slide part assigned.
    /// </summary>
    public static Ap::GraphicFrame BuildSmartArtGraphicFrame(SlidePart slidePart,
                                                             Element element,
                                                             System.Collections.Generic.IList<Image> allImages,
                                                             ImageExportContext imageContext,
                                                             ref uint nextShapeId)
    {
        SmartArtElement? smartArt = element.SmartArt;
        if (smartArt == null)
        {
            throw new System.InvalidOperationException("SmartArt element is missing SmartArt payload.");
        }

        // The data part has to exist before its content is built, because picture fills in point
        // text are resolved against this part and not against the slide part.
        DiagramDataPart dataPart = slidePart.AddNewPart<DiagramDataPart>();
        Adgm.DataModelRoot dataRoot = BuildSmartArtDataModelRoot(smartArt.DataModel, dataPart, allImages, imageContext);
        dataPart.DataModelRoot = dataRoot;
        // Save serialises the in-memory root into the part's stream, which is the content that
        // ends up in the package.
        dataRoot.Save(dataPart);

        DiagramLayoutDefinitionPart layoutPart = slidePart.AddNewPart<DiagramLayoutDefinitionPart>();
        Adgm.LayoutDefinition layoutDefinition = BuildSmartArtLayoutDefinition(smartArt.LayoutNode);
        layoutPart.LayoutDefinition = layoutDefinition;
        layoutDefinition.Save(layoutPart);

        DiagramStylePart stylePart = slidePart.AddNewPart<DiagramStylePart>();
        // The style definition carries only a single style label named "node0".
        Adgm.StyleDefinition styleDefinition = new Adgm.StyleDefinition(new Adgm.StyleLabel { Name = "node0" });
        stylePart.StyleDefinition = styleDefinition;
        styleDefinition.Save(stylePart);

        DiagramColorsPart colorsPart = slidePart.AddNewPart<DiagramColorsPart>();
        // The colors definition is written with no children at all.
        Adgm.ColorsDefinition colorsDefinition = new Adgm.ColorsDefinition();
        colorsPart.ColorsDefinition = colorsDefinition;
        colorsDefinition.Save(colorsPart);

        var frame = new Ap::GraphicFrame
        {
            // Consumes one shape id from the caller's counter and derives position, size, rotation
            // and flips from the element's bounding box.
            NonVisualGraphicFrameProperties = BuildNonVisualGraphicFrameProperties(element, ref nextShapeId),
            Transform = BuildTransform(element),
            Graphic = new Ad::Graphic(
                new Ad::GraphicData(
                    new Adgm::RelationshipIds
                    {
                        // Each relationship id comes from the slide part for a part it has just
                        // added, so the lookups are expected to succeed; the null-forgiving
                        // operator only silences the nullable warning.
                        DataPart = slidePart.GetIdOfPart(dataPart)!,
                        LayoutPart = slidePart.GetIdOfPart(layoutPart)!,
                        StylePart = slidePart.GetIdOfPart(stylePart)!,
                        ColorPart = slidePart.GetIdOfPart(colorsPart)!,
                    })
                {
                    // This URI marks the graphic data as a diagram, so readers interpret the
                    // RelationshipIds child as links to the diagram parts.
                    Uri = "http://schemas.openxmlformats.org/drawingml/2006/diagram",
                })
        };

        return frame;
    }

    /// <summary>
    /// Every point is built first. A connection list is added only when the model has connections,
    /// so a model without connections yields a root that holds only the point list.
    /// </summary>
    private static Adgm.DataModelRoot BuildSmartArtDataModelRoot(SmartArtDataModel model,
                                                                 DiagramDataPart dataPart,
                                                                 System.Collections.Generic.IList<Image> allImages,
                                                                 ImageExportContext imageContext)
    {
        if (model == null)
        {
            throw new System.InvalidOperationException("SmartArt export requires a semantic dgm:dataModel.");
        }

        // Select is lazy, but the PointList constructor enumerates it immediately. Any point that
        // fails validation therefore throws here, before any connection is looked at.
        Adgm.PointList pointList = new Adgm.PointList(model.Points.Select(point => BuildSmartArtPoint(point, dataPart, allImages, imageContext)));

        // Skipping the connection list entirely means an empty connection list element is never
        // written.
        if (model.Connections.Count == 0)
        {
            return new Adgm.DataModelRoot(pointList);
        }

        Adgm.ConnectionList connectionList = new Adgm.ConnectionList(model.Connections.Select(BuildSmartArtConnection));
        return new Adgm.DataModelRoot(pointList, connectionList);
    }

    /// <summary>
    /// ModelId is required. Type and connection id are copied only when the spec marks them as set,
    /// and a text body is attached only when the point has at least one paragraph.
    /// </summary>
    private static Adgm.Point BuildSmartArtPoint(SmartArtPoint point,
                                                 DiagramDataPart dataPart,
                                                 System.Collections.Generic.IList<Image> allImages,
                                                 ImageExportContext imageContext)
    {
        if (string.IsNullOrEmpty(point.ModelId))
        {
            throw new System.InvalidOperationException("SmartArt point requires dgm:pt/@modelId.");
        }

        var result = new Adgm.Point
        {
            ModelId = point.ModelId
        };

        if (point.HasType)
        {
            // The raw type string from the spec is wrapped directly as the enum value; no mapping
            // or checking is done here.
            result.Type = new EnumValue<Adgm.PointValues>(new Adgm.PointValues(point.Type));
        }

        if (point.HasConnectionId)
        {
            result.ConnectionId = point.ConnectionId;
        }

        if (point.Paragraphs.Count > 0)
        {
            result.TextBody = BuildSmartArtTextBody(point.Paragraphs, dataPart, allImages, imageContext);
        }

        return result;
    }

    /// <summary>
    /// ModelId, source id and destination id are required and are checked in that order, so the
    /// first missing one decides the message. Source and destination positions are always copied;
    /// the type and transition ids are copied only when set.
    /// </summary>
    private static Adgm.Connection BuildSmartArtConnection(SmartArtConnection connection)
    {
        if (string.IsNullOrEmpty(connection.ModelId))
        {
            throw new System.InvalidOperationException("SmartArt connection requires dgm:cxn/@modelId.");
        }
        if (string.IsNullOrEmpty(connection.SourceId))
        {
            throw new System.InvalidOperationException("SmartArt connection requires dgm:cxn/@srcId.");
        }
        if (string.IsNullOrEmpty(connection.DestinationId))
        {
            throw new System.InvalidOperationException("SmartArt connection requires dgm:cxn/@destId.");
        }

        var result = new Adgm.Connection
        {
            ModelId = connection.ModelId,
            SourceId = connection.SourceId,
            DestinationId = connection.DestinationId,
            SourcePosition = connection.SourcePosition,
            DestinationPosition = connection.DestinationPosition
        };

        if (connection.HasType)
        {
            // As with points, the connection type string is wrapped directly into the enum value.
            result.Type = new EnumValue<Adgm.ConnectionValues>(new Adgm.ConnectionValues(connection.Type));
        }
        if (connection.HasParentTransitionId)
        {
            result.ParentTransitionId = connection.ParentTransitionId;
        }
        if (connection.HasSiblingTransitionId)
        {
            result.SiblingTransitionId = connection.SiblingTransitionId;
        }
        if (connection.HasPresentationId)
        {
            result.PresentationId = connection.PresentationId;
        }

        return result;
    }

    /// <summary>
    /// The body starts with empty body properties and an empty list style. After them come the
    /// paragraphs, in spec order, each built against the same data part for picture fills.
    /// </summary>
    private static Adgm.TextBody BuildSmartArtTextBody(System.Collections.Generic.IEnumerable<Paragraph> paragraphs,
                                                       DiagramDataPart dataPart,
                                                       System.Collections.Generic.IList<Image> allImages,
                                                       ImageExportContext imageContext)
    {
        var textBody = new Adgm.TextBody(
            new Ad::BodyProperties(),
            new Ad::ListStyle());

        foreach (Paragraph paragraph in paragraphs)
        {
            textBody.Append(BuildSmartArtParagraph(paragraph, dataPart, allImages, imageContext));
        }

        return textBody;
    }

    /// <summary>
    /// Builds paragraph properties in three optional stages: named style, spacing and level, and a
    /// default text style. hadParagraphProperties records whether any stage wrote something, so a
    /// properties element that stayed empty is dropped rather than attached.
    /// </summary>
    private static Ad::Paragraph BuildSmartArtParagraph(Paragraph specParagraph,
                                                        DiagramDataPart dataPart,
                                                        System.Collections.Generic.IList<Image> allImages,
                                                        ImageExportContext imageContext)
    {
        var paragraph = new Ad::Paragraph();
        Ad::ParagraphProperties? paragraphProperties = null;
        bool hadParagraphProperties = false;

        if (specParagraph.ParagraphStyle != null)
        {
            paragraphProperties = new Ad::ParagraphProperties();
            ExportParagraph.ParagraphStyleResult paragraphStyle = ExportParagraph.ApplyParagraphStyle(
                paragraphProperties,
                specParagraph.ParagraphStyle,
                ExportParagraph.RawAutoNumbering);
            // Wrote from the style result is the only signal used, so a style that applies nothing
            // leaves the flag false.
            hadParagraphProperties = paragraphStyle.Wrote;
        }

        // A properties object must exist from this point on, because the spacing, level and
        // default-run stages write into it even when no paragraph style was given.
        paragraphProperties ??= new Ad::ParagraphProperties();

        // ApplySpacingAndLevel returns true only when it wrote something, and only then is the
        // flag raised.
        if (ExportParagraph.ApplySpacingAndLevel(paragraphProperties, specParagraph))
        {
            hadParagraphProperties = true;
        }

        // A meaningful paragraph text style becomes a default run properties child of the
        // paragraph properties, including any picture fill, which is resolved against the data
        // part.
        if (ExportShapesPptx.HasMeaningfulTextStyle(specParagraph.TextStyle))
        {
            paragraphProperties ??= new Ad::ParagraphProperties();
            Ad::DefaultRunProperties defaultRunProperties = new Ad::DefaultRunProperties();
            ExportDrawingUtils.ApplyTextStyleToDefaultRunProperties(specParagraph.TextStyle, defaultRunProperties);
            ExportDrawingUtils.ApplyPictureFillToTextProperties(
                dataPart,
                specParagraph.TextStyle.Fill,
                allImages,
                imageContext,
                defaultRunProperties);
            paragraphProperties.Append(defaultRunProperties);
            hadParagraphProperties = true;
        }

        // Attach the properties only when some stage wrote to them; otherwise the empty object is
        // discarded.
        if (hadParagraphProperties && paragraphProperties != null)
        {
            paragraph.ParagraphProperties = paragraphProperties;
        }

        // Every run gets a run properties element, even if its style is null and nothing is
        // written into it. A null run text becomes an empty string so the text element is always
        // present.
        foreach (TextRun specRun in specParagraph.Runs)
        {
            var runProperties = new Ad::RunProperties();
            ExportDrawingUtils.ApplyTextStyleToRunProperties(specRun.TextStyle, runProperties);
            ExportDrawingUtils.ApplyPictureFillToTextProperties(
                dataPart,
                specRun.TextStyle?.Fill,
                allImages,
                imageContext,
                runProperties);

            paragraph.Append(new Ad::Run(
                runProperties,
                new Ad::Text(specRun.Text ?? string.Empty)));
        }

        // An explicit end-of-paragraph style takes priority. Failing that, a paragraph with no
        // runs still receives an empty end-paragraph run properties element.
        if (specParagraph.EndParagraphTextStyle != null)
        {
            ExportParagraph.AppendEndParagraphTextStyle(
                dataPart,
                paragraph,
                specParagraph.EndParagraphTextStyle,
                allImages,
                imageContext);
        }
        else if (specParagraph.Runs.Count == 0)
        {
            paragraph.Append(new Ad::EndParagraphRunProperties());
        }

        return paragraph;
    }

    /// <summary>
    /// The definition holds exactly one root layout node, translated recursively. A null root
    /// throws before anything is built.
    /// </summary>
    private static Adgm.LayoutDefinition BuildSmartArtLayoutDefinition(SmartArtLayoutNode rootNode)
    {
        if (rootNode == null)
        {
            throw new System.InvalidOperationException("SmartArt export requires a semantic dgm:layoutNode tree.");
        }

        var layoutDefinition = new Adgm.LayoutDefinition();
        layoutDefinition.Append(BuildSmartArtLayoutNode(rootNode));
        return layoutDefinition;
    }

    /// <summary>
    /// Name and style label are copied only when set. Children are translated in spec order, and
    /// any atom that yields null is skipped rather than appended.
    /// </summary>
    private static Adgm.LayoutNode BuildSmartArtLayoutNode(SmartArtLayoutNode spec)
    {
        var layoutNode = new Adgm.LayoutNode();
        if (spec.HasName)
        {
            layoutNode.Name = spec.Name;
        }
        if (spec.HasStyleLabel)
        {
            layoutNode.StyleLabel = spec.StyleLabel;
        }

        foreach (SmartArtLayoutAtom atom in spec.Children)
        {
            OpenXmlElement? child = BuildSmartArtLayoutAtom(atom);
            if (child != null)
            {
                layoutNode.Append(child);
            }
        }

        return layoutNode;
    }

    /// <summary>
    /// Dispatches on the oneof case. Layout nodes, for-each and choose branches recurse back into
    /// this method through their children. An unset case, or any kind not listed, returns null and
    /// is silently dropped by every caller.
    /// </summary>
    private static OpenXmlElement? BuildSmartArtLayoutAtom(SmartArtLayoutAtom atom)
    {
        return atom.KindCase switch
        {
            SmartArtLayoutAtom.KindOneofCase.LayoutNode => BuildSmartArtLayoutNode(atom.LayoutNode),
            SmartArtLayoutAtom.KindOneofCase.Algorithm => BuildSmartArtAlgorithm(atom.Algorithm),
            SmartArtLayoutAtom.KindOneofCase.Shape => BuildSmartArtLayoutShape(atom.Shape),
            SmartArtLayoutAtom.KindOneofCase.PresentationOf => BuildSmartArtPresentationOf(atom.PresentationOf),
            SmartArtLayoutAtom.KindOneofCase.ForEach => BuildSmartArtForEach(atom.ForEach),
            SmartArtLayoutAtom.KindOneofCase.Choose => BuildSmartArtChoose(atom.Choose),
            SmartArtLayoutAtom.KindOneofCase.Constraints => BuildSmartArtConstraints(atom.Constraints),
            SmartArtLayoutAtom.KindOneofCase.Rules => BuildSmartArtRules(atom.Rules),
            _ => null
        };
    }

    /// <summary>
    /// The algorithm type is required, and so is each parameter's type. A parameter value is
    /// written only when set, and parameters keep their spec order.
    /// </summary>
    private static Adgm.Algorithm BuildSmartArtAlgorithm(SmartArtLayoutAlgorithm spec)
    {
        if (string.IsNullOrEmpty(spec.Type))
        {
            throw new System.InvalidOperationException("SmartArt dgm:alg requires @type.");
        }

        var algorithm = new Adgm.Algorithm
        {
            Type = new EnumValue<Adgm.AlgorithmValues>(new Adgm.AlgorithmValues(spec.Type))
        };

        foreach (SmartArtLayoutParameter parameter in spec.Parameters)
        {
            if (string.IsNullOrEmpty(parameter.Type))
            {
                throw new System.InvalidOperationException("SmartArt dgm:param requires @type.");
            }

            var output = new Adgm.Parameter
            {
                Type = new EnumValue<Adgm.ParameterIdValues>(new Adgm.ParameterIdValues(parameter.Type))
            };
            if (parameter.HasValue)
            {
                output.Val = parameter.Value;
            }
            algorithm.Append(output);
        }

        return algorithm;
    }

    /// <summary>
    /// Only the shape type is copied, and only when it is set; the result is otherwise an empty
    /// shape element.
    /// </summary>
    private static Adgm.Shape BuildSmartArtLayoutShape(SmartArtLayoutShape spec)
    {
        var shape = new Adgm.Shape();
        if (spec.HasType)
        {
            shape.Type = spec.Type;
        }
        return shape;
    }

    /// <summary>
    /// Without an iterator the element has no attributes. With one, each iterator list is
    /// converted, and a list that is empty converts to null, which leaves that attribute unset.
    /// </summary>
    private static Adgm.PresentationOf BuildSmartArtPresentationOf(SmartArtLayoutPresentationOf spec)
    {
        var output = new Adgm.PresentationOf();
        SmartArtLayoutIterator? iterator = spec.Iterator;
        if (iterator != null)
        {
            output.Axis = BuildAxisList(iterator.Axes);
            output.PointType = BuildElementList(iterator.PointTypes);
            output.Start = BuildInt32List(iterator.Starts);
            output.Count = BuildUInt32List(iterator.Counts);
            output.Step = BuildInt32List(iterator.Steps);
        }
        return output;
    }

    /// <summary>
    /// Reference and iterator attributes are optional. Child atoms are translated recursively in
    /// spec order, and unrecognised kinds are dropped.
    /// </summary>
    private static Adgm.ForEach BuildSmartArtForEach(SmartArtLayoutForEach spec)
    {
        var output = new Adgm.ForEach();
        if (spec.HasReference)
        {
            output.Reference = spec.Reference;
        }
        SmartArtLayoutIterator? iterator = spec.Iterator;
        if (iterator != null)
        {
            output.Axis = BuildAxisList(iterator.Axes);
            output.PointType = BuildElementList(iterator.PointTypes);
            output.Start = BuildInt32List(iterator.Starts);
            output.Count = BuildUInt32List(iterator.Counts);
            output.Step = BuildInt32List(iterator.Steps);
        }
        foreach (SmartArtLayoutAtom child in spec.Children)
        {
            OpenXmlElement? built = BuildSmartArtLayoutAtom(child);
            if (built != null)
            {
                output.Append(built);
            }
        }
        return output;
    }

    /// <summary>
    /// Branches keep their spec order, and IsElse alone decides whether a branch becomes an if or
    /// an else element.
    /// </summary>
    private static Adgm.Choose BuildSmartArtChoose(SmartArtLayoutChoose spec)
    {
        var output = new Adgm.Choose();
        foreach (SmartArtLayoutChooseBranch branch in spec.Branches)
        {
            output.Append(branch.IsElse ? BuildSmartArtChooseElse(branch) : BuildSmartArtChooseIf(branch));
        }
        return output;
    }

    /// <summary>
    /// Function, argument, operator and value are each copied only when set. The function and
    /// operator strings are wrapped directly as enum values. The iterator lists follow the same
    /// empty-to-unset rule as for-each.
    /// </summary>
    private static Adgm.DiagramChooseIf BuildSmartArtChooseIf(SmartArtLayoutChooseBranch spec)
    {
        var output = new Adgm.DiagramChooseIf();
        if (spec.HasFunction)
        {
            output.Function = new EnumValue<Adgm.FunctionValues>(new Adgm.FunctionValues(spec.Function));
        }
        if (spec.HasArgument)
        {
            output.Argument = spec.Argument;
        }
        if (spec.HasOperator)
        {
            output.Operator = new EnumValue<Adgm.FunctionOperatorValues>(new Adgm.FunctionOperatorValues(spec.Operator));
        }
        if (spec.HasValue)
        {
            output.Val = spec.Value;
        }
        SmartArtLayoutIterator? iterator = spec.Iterator;
        if (iterator != null)
        {
            output.Axis = BuildAxisList(iterator.Axes);
            output.PointType = BuildElementList(iterator.PointTypes);
            output.Start = BuildInt32List(iterator.Starts);
            output.Count = BuildUInt32List(iterator.Counts);
            output.Step = BuildInt32List(iterator.Steps);
        }
        AppendSmartArtChooseBranchChildren(output, spec);
        return output;
    }

    private static Adgm.DiagramChooseElse BuildSmartArtChooseElse(SmartArtLayoutChooseBranch spec)
    {
        var output = new Adgm.DiagramChooseElse();
        AppendSmartArtChooseBranchChildren(output, spec);
        return output;
    }

    /// <summary>
    /// Shared by if and else branches, so both translate their children by the same recursive
    /// dispatch and skip null results in the same way.
    /// </summary>
    private static void AppendSmartArtChooseBranchChildren(OpenXmlCompositeElement output, SmartArtLayoutChooseBranch spec)
    {
        foreach (SmartArtLayoutAtom child in spec.Children)
        {
            OpenXmlElement? built = BuildSmartArtLayoutAtom(child);
            if (built != null)
            {
                output.Append(built);
            }
        }
    }

    /// <summary>
    /// One constraint element per spec constraint, in order; an invalid constraint throws and
    /// aborts the whole layout build.
    /// </summary>
    private static Adgm.Constraints BuildSmartArtConstraints(SmartArtLayoutConstraints spec)
    {
        var output = new Adgm.Constraints();
        foreach (SmartArtLayoutConstraint constraint in spec.Constraints)
        {
            output.Append(BuildSmartArtConstraint(constraint));
        }
        return output;
    }

    /// <summary>
    /// Type is required. Every other attribute is written only when the spec marks it as set. The
    /// type and the reference type both use the constraint enum, and the target and reference
    /// target both use the relationship enum.
    /// </summary>
    private static Adgm.Constraint BuildSmartArtConstraint(SmartArtLayoutConstraint spec)
    {
        if (string.IsNullOrEmpty(spec.Type))
        {
            throw new System.InvalidOperationException("SmartArt dgm:constr requires @type.");
        }

        var output = new Adgm.Constraint
        {
            Type = new EnumValue<Adgm.ConstraintValues>(new Adgm.ConstraintValues(spec.Type))
        };

        if (spec.HasForTarget)
        {
            output.For = new EnumValue<Adgm.ConstraintRelationshipValues>(new Adgm.ConstraintRelationshipValues(spec.ForTarget));
        }
        if (spec.HasForName)
        {
            output.ForName = spec.ForName;
        }
        if (spec.HasPointType)
        {
            output.PointType = new EnumValue<Adgm.ElementValues>(new Adgm.ElementValues(spec.PointType));
        }
        if (spec.HasReferenceType)
        {
            output.ReferenceType = new EnumValue<Adgm.ConstraintValues>(new Adgm.ConstraintValues(spec.ReferenceType));
        }
        if (spec.HasReferenceFor)
        {
            output.ReferenceFor = new EnumValue<Adgm.ConstraintRelationshipValues>(new Adgm.ConstraintRelationshipValues(spec.ReferenceFor));
        }
        if (spec.HasReferenceForName)
        {
            output.ReferenceForName = spec.ReferenceForName;
        }
        if (spec.HasReferencePointType)
        {
            output.ReferencePointType = new EnumValue<Adgm.ElementValues>(new Adgm.ElementValues(spec.ReferencePointType));
        }
        if (spec.HasOperator)
        {
            output.Operator = new EnumValue<Adgm.BoolOperatorValues>(new Adgm.BoolOperatorValues(spec.Operator));
        }
        if (spec.HasValue)
        {
            output.Val = spec.Value;
        }
        if (spec.HasFactor)
        {
            output.Fact = spec.Factor;
        }

        return output;
    }

    /// <summary>
    /// One rule element per spec rule, in order; an invalid rule throws and aborts the whole layout
    /// build.
    /// </summary>
    private static Adgm.RuleList BuildSmartArtRules(SmartArtLayoutRules spec)
    {
        var output = new Adgm.RuleList();
        foreach (SmartArtLayoutRule rule in spec.Rules)
        {
            output.Append(BuildSmartArtRule(rule));
        }
        return output;
    }

    /// <summary>
    /// Type is required and uses the constraint enum. Target, name, value, factor and maximum are
    /// each copied only when set.
    /// </summary>
    private static Adgm.Rule BuildSmartArtRule(SmartArtLayoutRule spec)
    {
        if (string.IsNullOrEmpty(spec.Type))
        {
            throw new System.InvalidOperationException("SmartArt dgm:rule requires @type.");
        }

        var output = new Adgm.Rule
        {
            Type = new EnumValue<Adgm.ConstraintValues>(new Adgm.ConstraintValues(spec.Type))
        };

        if (spec.HasForTarget)
        {
            output.For = new EnumValue<Adgm.ConstraintRelationshipValues>(new Adgm.ConstraintRelationshipValues(spec.ForTarget));
        }
        if (spec.HasForName)
        {
            output.ForName = spec.ForName;
        }
        if (spec.HasValue)
        {
            output.Val = spec.Value;
        }
        if (spec.HasFactor)
        {
            output.Fact = spec.Factor;
        }
        if (spec.HasMax)
        {
            output.Max = spec.Max;
        }

        return output;
    }

    /// <summary>
    /// The frame takes the counter's current value and the caller sees it incremented. For example,
    /// a counter at 5 gives this frame id 5 and leaves 6 for the next shape. A null or empty
    /// element name falls back to "SmartArt".
    /// </summary>
    private static Ap::NonVisualGraphicFrameProperties BuildNonVisualGraphicFrameProperties(Element element,
                                                                                            ref uint nextShapeId)
    {
        var nonVisualDrawingProperties = new Ap::NonVisualDrawingProperties
        {
            Id = nextShapeId++,
            Name = string.IsNullOrEmpty(element.Name) ? "SmartArt" : element.Name
        };

        var applicationNonVisualDrawingProperties = new Ap::ApplicationNonVisualDrawingProperties();

        return new Ap::NonVisualGraphicFrameProperties(
            nonVisualDrawingProperties,
            new Ap::NonVisualGraphicFrameDrawingProperties(),
            applicationNonVisualDrawingProperties);
    }

    /// <summary>
    /// A missing bounding box gives zero offset and zero extents. Rotation and the two flips are
    /// written only when the box is present and marks them as set.
    /// </summary>
    private static Ap::Transform BuildTransform(Element element)
    {
        BoundingBox? boundingBox = element.Bbox;
        long offsetX = boundingBox?.XEmu ?? 0;
        long offsetY = boundingBox?.YEmu ?? 0;
        long extentX = boundingBox?.WidthEmu ?? 0;
        long extentY = boundingBox?.HeightEmu ?? 0;

        var transform = new Ap::Transform(
            new Ad::Offset { X = offsetX, Y = offsetY },
            new Ad::Extents { Cx = extentX, Cy = extentY });

        if (boundingBox != null)
        {
            if (boundingBox.HasRotation)
            {
                transform.Rotation = boundingBox.Rotation;
            }
            if (boundingBox.HasHorizontalFlip)
            {
                transform.HorizontalFlip = boundingBox.HorizontalFlip;
            }
            if (boundingBox.HasVerticalFlip)
            {
                transform.VerticalFlip = boundingBox.VerticalFlip;
            }
        }

        return transform;
    }

    /// <summary>
    /// The axis, element, Int32 and UInt32 helpers differ only in how each item is wrapped, and all
    /// of them defer to BuildListValue.
    /// </summary>
    private static ListValue<EnumValue<Adgm.AxisValues>> BuildAxisList(System.Collections.Generic.IEnumerable<string> values)
    {
        return BuildListValue(values, value => new EnumValue<Adgm.AxisValues>(new Adgm.AxisValues(value)));
    }

    private static ListValue<EnumValue<Adgm.ElementValues>> BuildElementList(System.Collections.Generic.IEnumerable<string> values)
    {
        return BuildListValue(values, value => new EnumValue<Adgm.ElementValues>(new Adgm.ElementValues(value)));
    }

    private static ListValue<Int32Value> BuildInt32List(System.Collections.Generic.IEnumerable<int> values)
    {
        return BuildListValue(values, value => new Int32Value(value));
    }

    private static ListValue<UInt32Value> BuildUInt32List(System.Collections.Generic.IEnumerable<uint> values)
    {
        return BuildListValue(values, value => new UInt32Value(value));
    }

    /// <summary>
    /// Materialises the converted items first. An empty input returns null despite the non-nullable
    /// return type, so assigning the result to an attribute leaves that attribute out. For example,
    /// no start values give null, while starts [1, 2] give a two-item list.
    /// </summary>
    private static ListValue<TItem> BuildListValue<TSource, TItem>(System.Collections.Generic.IEnumerable<TSource> values,
                                                                   System.Func<TSource, TItem> selector)
        where TItem : OpenXmlSimpleType, new()
    {
        var buffer = values.Select(selector).ToList();
        if (buffer.Count == 0)
        {
            return null!;
        }

        return new ListValue<TItem>(buffer);
    }
}
