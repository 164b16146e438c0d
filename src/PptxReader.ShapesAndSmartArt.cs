/*
 * Converts PresentationML shapes and SmartArt diagram parts into the reader's Element and SmartArt
 * message types. ParseShape reads a slide, layout or master shape: name, visibility, hyperlink,
 * IDs, placeholder data, style references, geometry and text all go onto one Element. SmartArt
 * comes from two sources. ParseSmartArt reads the layout definition tree and the data model of
 * points and connections. The persisted drawing is walked recursively, and each nested group's
 * transform is folded into a running transform and applied to the shapes' bounding boxes. Text in
 * both paths goes through ParseTextBody, with its flag set only for placeholders on layouts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Google.Protobuf;
using Bradavel.Coworker.Pptx;
using Presentations = DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Diagrams = DocumentFormat.OpenXml.Drawing.Diagrams;
using DiagramOffice = DocumentFormat.OpenXml.Office.Drawing;
using DiagramOffice2016Drawing = DocumentFormat.OpenXml.Office2016.Drawing;
using Packaging = DocumentFormat.OpenXml.Packaging;
using Math = System.Math;

public partial class PptxReader {
  // Parse a shape into an Element.
  public static Element ParseShape(
      Presentations.Shape shape, bool isLayout,
      OpenXmlPart part) {
    Element element = new Element();

    // Only copied when the attribute is present, so an absent attribute leaves the Element field
    // at its default instead of writing false.
    if (shape.UseBackgroundFill?.HasValue ?? false) {
      element.UseBackgroundFill = shape.UseBackgroundFill.Value;
    }

    // Try to extract a name for this shape.
    Presentations.NonVisualShapeProperties nonvisual = shape.NonVisualShapeProperties;
    Presentations.NonVisualDrawingProperties props =
        nonvisual?.NonVisualDrawingProperties;
    string? name = props?.Name?.Value;
    if (name != null) {
      element.Name = name;
    }

    ApplyHiddenProperty(element, props);

    // Handle hyperlinks.
    Drawing.HyperlinkOnClick? hyperlink = props?.HyperlinkOnClick;
    if (hyperlink != null) {
      Hyperlink link = new Hyperlink {
        Action = hyperlink?.Action?.ToString() ?? ""
      };

      // Extract the relationship ID of the hyperlink.
      string? refId = hyperlink.Id?.Value;
      // Only a SlidePart resolves the relationship ID. For other parts the link keeps just its
      // Action, with no Uri.
      if (refId != null && !string.IsNullOrEmpty(refId)) {
        // SlidePart provides access to hyperlink relationships in the parts.
        if (part is SlidePart slidePart) {

          // First look for the ID in the hyperlink relationships.
          HyperlinkRelationship? hyperlinkRelationship =
              slidePart.HyperlinkRelationships.FirstOrDefault(
                  r => r.Id == refId);
          // The ID is looked up among hyperlink relationships first, which covers external URLs
          // and internal hyperlink targets. Only when none matches is it treated as a part
          // relationship that may point at another slide.
          if (hyperlinkRelationship != null) {
            link.Uri = hyperlinkRelationship.Uri.ToString();
            // Check if it's an external link:
            if (hyperlinkRelationship.IsExternal) {
              link.IsExternal = true;
            } else {
              link.IsExternal = false;
            }
          } // Otherwise resolve the ID to a slide part.
          else {
            // If the related part is not a SlidePart, Uri and IsExternal stay unset.
            var partRel = slidePart.GetPartById(refId);
            if (partRel is SlidePart slideTarget) {
              link.Uri = slideTarget.Uri.ToString();
              link.IsExternal = false;
            }
          }
        }
      }

      // The link is attached even when its target could not be resolved, so the Action alone is
      // kept.
      element.Hyperlink = link;
    }

    uint? shapeId = props?.Id?.Value;
    if (shapeId.HasValue) {
      // The numeric shape ID is stored as invariant-culture text so IDs render the same on any
      // machine locale.
      element.Id = shapeId.Value.ToString(
          System.Globalization.CultureInfo.InvariantCulture);
    }

    // The first CreationId found anywhere under the extension list is used, and an empty value is
    // ignored.
    string? creationId = props?.NonVisualDrawingPropertiesExtensionList
        ?.Descendants<DiagramOffice2016Drawing.CreationId>()
        .FirstOrDefault()?.Id?.Value;
    if (!string.IsNullOrEmpty(creationId)) {
      element.CreationId = creationId;
    }

    // Handle placeholders.
    Presentations.ApplicationNonVisualDrawingProperties appProps =
        nonvisual?.ApplicationNonVisualDrawingProperties;
    Presentations.PlaceholderShape? placeholder = appProps?.PlaceholderShape;
    if (placeholder != null) {
      uint? index = placeholder.Index?.Value;
      string? type = placeholder.Type?.ToString();
      if (type != null) {
        element.PlaceholderType = type;
      }
      // A placeholder with no idx attribute is recorded as index 0, so every placeholder gets an
      // index set. The type may be null here, and PlaceholderTypeToElementType receives it as is.
      element.PlaceholderIndex = (int)(index ?? 0);
      element.Type = PlaceholderTypeToElementType(type);
      if (placeholder.HasCustomPrompt?.HasValue ?? false) {
        element.PlaceholderHasCustomPrompt =
            placeholder.HasCustomPrompt.Value;
      }
    }

    Presentations.ShapeStyle? shapeStyle = shape.ShapeStyle;
    // The style references are applied before ParseShapeProperties, which receives the element and
    // may build on them.
    ApplyStyleReferences(element, shapeStyle);

    // Element.Type is assigned in stages and the last one wins: the placeholder type first, then
    // Shape when the properties produce a visible shape, then Text when paragraphs exist. A text
    // placeholder with a fill therefore ends up as Text.
    ShapeElement? shapeElement = ParseShapeProperties(
        shape.ShapeProperties, part, element, true);
    if (shapeElement != null) {
      element.Type = ElementType.Shape;
      element.Shape = shapeElement;
    }

    Presentations.TextBody? txBody = shape.TextBody;
    // Because PlaceholderIndex is set whenever a placeholder exists, this is true for any
    // placeholder shape. The flag passed to ParseTextBody is true only for placeholders parsed as
    // part of a layout.
    bool isPlaceholder = element.HasPlaceholderIndex ||
         !string.IsNullOrEmpty(element.PlaceholderType);
    var parsedText = ParseTextBody(txBody, isLayout && isPlaceholder, part);
    List<LevelStyle>? levelStyles = parsedText.LevelStyles;
    List<Paragraph>? paragraphs = parsedText.Paragraphs;
    TextStyle? textStyle = parsedText.TextStyle;
    if (levelStyles != null) {
        element.LevelsStyles.AddRange(levelStyles);
    }
    if (paragraphs != null) {
        element.Type = ElementType.Text;
        element.Paragraphs.AddRange(paragraphs);
    }
    // Assigned unconditionally, so a null result clears any earlier TextStyle.
    element.TextStyle = textStyle;

    return element;
  }

  private static void ApplyHiddenProperty(
      Element element, Presentations.NonVisualDrawingProperties? props) {
    if (props?.Hidden != null && props.Hidden.HasValue) {
      element.Hidden = props.Hidden.Value;
    }
  }

  /// <summary>
  /// The layout part is optional and only adds the layout tree; the result is null unless the data
  /// part yields a non-empty data model.
  /// </summary>
  private static SmartArtElement? ParseSmartArt(
      Packaging.DiagramDataPart dataPart,
      Packaging.DiagramLayoutDefinitionPart? layoutPart) {
    SmartArtElement smartArt = new SmartArtElement();

    Diagrams.LayoutDefinition? layoutDefinition =
        layoutPart?.LayoutDefinition;
    if (layoutDefinition != null) {
      Diagrams.LayoutNode? layoutTree =
          layoutDefinition.GetFirstChild<Diagrams.LayoutNode>();
      if (layoutTree != null) {
        smartArt.LayoutNode = ParseSmartArtLayoutNode(layoutTree);
      }
    }

    if (dataPart != null) {
      Diagrams.DataModelRoot? dataModelRoot = dataPart.DataModelRoot;

      if (dataModelRoot != null) {
        SmartArtDataModel? parsed = ParseSmartArtDataModel(
            dataModelRoot, dataPart);
        if (parsed != null) {
          smartArt.DataModel = parsed;
        }
      }
    }

    // A diagram whose data model has neither points nor connections yields null even when a layout
    // tree was parsed.
    if (smartArt.DataModel == null) return null;

    return smartArt;
  }

  private static List<Element>? ParseSmartArtPersistedDrawing(
      Packaging.DiagramPersistLayoutPart? persistedPart) {
    // Null means there is no persisted drawing, or no shape tree in it, and callers get the same
    // null as for an empty tree.
    if (persistedPart == null) return null;

    DiagramOffice.ShapeTree? shapeTree = persistedPart.Drawing?.ShapeTree;
    if (shapeTree == null) return null;

    return ParseSmartArtPersistedDrawingChildren(
        shapeTree.ChildElements, persistedPart);
  }

  /// <summary>
  /// Walks shape-tree children depth first and keeps document order. inheritedTransform is the
  /// product of all enclosing group transforms; it is null at the top level, so top-level shapes
  /// keep their own coordinates.
  /// </summary>
  private static List<Element>? ParseSmartArtPersistedDrawingChildren(
      IEnumerable<OpenXmlElement> children,
      Packaging.DiagramPersistLayoutPart persistedPart,
      SmartArtGroupTransform? inheritedTransform = null) {
    List<Element> elements = new List<Element>();

    foreach (OpenXmlElement child in children) {
      switch (child) {
        // A group emits nothing itself; its transform is combined with the inherited one and
        // handed to the recursive call for its children.
        case DiagramOffice.GroupShape groupShape: {
          SmartArtGroupTransform groupTransform = GetSmartArtGroupTransform(
              groupShape.GroupShapeProperties?.TransformGroup);
          SmartArtGroupTransform childTransform =
              inheritedTransform?.Combine(groupTransform) ?? groupTransform;
          // Recursive call for nested groups.
          List<Element>? nestedElements = ParseSmartArtPersistedDrawingChildren(
              groupShape.ChildElements, persistedPart, childTransform);
          if (nestedElements != null) elements.AddRange(nestedElements);
          break;
        }

        // A shape may produce two elements (shape plus text), and the same inherited transform is
        // applied to each. Children that are neither groups nor shapes are skipped.
        case DiagramOffice.Shape persistedShape:
          List<Element>? shapeElements =
              ParseSmartArtPersistedDrawingShape(persistedShape, persistedPart);
          if (shapeElements == null) break;
          foreach (Element shapeElement in shapeElements) {
            if (inheritedTransform.HasValue) {
              ApplySmartArtGroupTransform(
                  shapeElement, inheritedTransform.Value);
            }
            elements.Add(shapeElement);
          }
          break;
      }
    }

    // An empty result becomes null, matching the null returned for missing parts.
    return elements.Count > 0 ? elements : null;
  }

  /// <summary>
  /// Builds the transform that maps a group's child coordinate space onto its own frame: scale is
  /// extent over child extent, and offset is shifted so the child offset lands on the group offset.
  /// Example: off.x=1000, ext.cx=200, chOff.x=50, chExt.cx=100 gives scaleX=2 and
  /// offX=1000-2*50=900, so child x=50 maps to 2*50+900=1000.
  /// </summary>
  private static SmartArtGroupTransform GetSmartArtGroupTransform(
      Drawing.TransformGroup? transform) {
    if (transform == null) return SmartArtGroupTransform.Identity;

    long offX = transform.Offset?.X?.Value ?? 0;
    long offY = transform.Offset?.Y?.Value ?? 0;
    double scaleX = 1;
    double scaleY = 1;

    if (transform.Extents != null &&
        transform.ChildExtents != null) {
      long? childCx = transform.ChildExtents.Cx?.Value;
      long? childCy = transform.ChildExtents.Cy?.Value;
      // A missing or zero child extent leaves the scale at 1, which avoids dividing by zero.
      if (transform.Extents.Cx?.Value is long cx &&
          childCx.HasValue &&
          childCx.Value != 0) {
        scaleX = (double)transform.Extents.Cx.Value / childCx.Value;
      }
      if (transform.Extents.Cy?.Value is long cy &&
          childCy.HasValue &&
          childCy.Value != 0) {
        scaleY = (double)transform.Extents.Cy.Value / childCy.Value;
      }
    }

    if (transform.ChildOffset != null) {
      offX -= (long)(scaleX * (transform.ChildOffset.X?.Value ?? 0));
      offY -= (long)(scaleY * (transform.ChildOffset.Y?.Value ?? 0));
    }

    // For a flip the scale becomes negative and the offset is moved to the far edge. Continuing
    // the example: offX=900+200+2*(2*50)=1300 and scaleX=-2.
    if (transform.HorizontalFlip?.Value ?? false) {
      offX += (transform.Extents?.Cx?.Value ?? 0) +
          2 * (long)(scaleX * (transform.ChildOffset?.X?.Value ?? 0));
      scaleX = -scaleX;
    }
    if (transform.VerticalFlip?.Value ?? false) {
      offY += (transform.Extents?.Cy?.Value ?? 0) +
          2 * (long)(scaleY * (transform.ChildOffset?.Y?.Value ?? 0));
      scaleY = -scaleY;
    }

    return new SmartArtGroupTransform {
      OffX = offX,
      OffY = offY,
      ScaleX = scaleX,
      ScaleY = scaleY
    };
  }

  /// <summary>
  /// Elements without a bounding box are left untouched.
  /// </summary>
  private static void ApplySmartArtGroupTransform(
      Element element, SmartArtGroupTransform transform) {
    if (element.Bbox == null) return;

    BoundingBox bbox = element.Bbox;
    bool horizontalFlip = bbox.HorizontalFlip;
    bool verticalFlip = bbox.VerticalFlip;
    // Each negative scale toggles the element's own flip flag, so two nested flips cancel out.
    if (transform.ScaleX < 0)
      horizontalFlip = !horizontalFlip;

    if (transform.ScaleY < 0)
      verticalFlip = !verticalFlip;

    // With a negative scale the mapped x is the box's right edge, so the scaled width is
    // subtracted to get the new left edge. With the flipped example, a child at x=50, width 100
    // gives -2*50+1300-200=1000 and width 200, filling the group frame. Rotation is copied
    // unchanged.
    element.Bbox = new BoundingBox {
      XEmu = (long)(transform.ScaleX * bbox.XEmu) + transform.OffX -
          (transform.ScaleX < 0 ? (long)(-transform.ScaleX * bbox.WidthEmu) : 0),
      YEmu = (long)(transform.ScaleY * bbox.YEmu) + transform.OffY -
          (transform.ScaleY < 0 ? (long)(-transform.ScaleY * bbox.HeightEmu) : 0),
      WidthEmu = (long)(Math.Abs(transform.ScaleX) * bbox.WidthEmu),
      HeightEmu = (long)(Math.Abs(transform.ScaleY) * bbox.HeightEmu),
      Rotation = bbox.Rotation,
      HorizontalFlip = horizontalFlip,
      VerticalFlip = verticalFlip
    };
  }

  /// <summary>
  /// Returns one element, a shape and text pair, or null when the shape has neither a type nor
  /// paragraphs.
  /// </summary>
  private static List<Element>? ParseSmartArtPersistedDrawingShape(
      DiagramOffice.Shape persistedShape,
      Packaging.DiagramPersistLayoutPart persistedPart) {
    Element element = new Element();

    DiagramOffice.NonVisualDrawingProperties? props =
        persistedShape.ShapeNonVisualProperties?.NonVisualDrawingProperties;
    string? name = props?.Name?.Value;
    if (name != null) element.Name = name;
    if (props?.Hidden?.HasValue ?? false) {
      element.Hidden = props.Hidden.Value;
    }

    // The shape's model ID correlates with the data model's point
    // ModelId values — prefer that, fall back on the raw DrawingML shape
    // ID only when present (some producers may omit it).
    string? modelId = persistedShape.ModelId?.Value;
    if (!string.IsNullOrEmpty(modelId)) {
      element.Id = modelId;
    } else if (props?.Id?.Value is uint drawingShapeIdValue &&
        drawingShapeIdValue != 0) {
      // A zero drawing ID is treated like a missing one and leaves Id unset.
      element.Id = drawingShapeIdValue.ToString();
    }

    ApplyStyleReferences(element, persistedShape.ShapeStyle);

    ShapeElement? shapeElement = ParseShapeProperties(
        persistedShape.ShapeProperties, persistedPart, element,
        allowBoundingBox: true);
    bool hasVisibleShape = shapeElement != null;

    if (hasVisibleShape) {
      element.Type = ElementType.Shape;
      element.Shape = shapeElement;
    }

    DiagramOffice.Transform2D? transform = persistedShape.Transform2D;
    // The shape's own 2D transform is kept separately as the text box. It is used either for the
    // split-off text element or as the only box when there is no visible shape.
    BoundingBox? textBbox = ToBbox(
        transform?.Extents, transform?.Offset,
        transform?.Rotation, transform?.HorizontalFlip, transform?.VerticalFlip);

    var parsedText = ParseTextBody(
        persistedShape.TextBody, flag: false, part: persistedPart);
    List<LevelStyle>? levelStyles = parsedText.LevelStyles;
    List<Paragraph>? paragraphs = parsedText.Paragraphs;
    TextStyle? textStyle = parsedText.TextStyle;

    // Split: when a visible shape *and* text coexist, the visible shape is
    // emitted as an independent element while the text rides on a paired
    // element placed at the text transform. This preserves the visible
    // shape rather than dropping it whenever the same shape also carries
    // authored text.
    if (paragraphs != null && hasVisibleShape && textBbox != null) {
      // In the split case the shape element keeps whatever box ParseShapeProperties gave it, and
      // only the text element takes textBbox.
      Element shapeOut = element;

      Element textOut = new Element {
        Bbox = textBbox,
        Type = ElementType.Text
      };
      if (shapeOut.HasName) textOut.Name = shapeOut.Name;
      if (shapeOut.HasHidden) textOut.Hidden = shapeOut.Hidden;
      if (!string.IsNullOrEmpty(shapeOut.Id))
        textOut.Id = shapeOut.Id + "-text";
      // The font reference is cloned so that later changes to one element do not show through the
      // other.
      if (shapeOut.FontReference != null)
        textOut.FontReference = shapeOut.FontReference.Clone();
      if (levelStyles != null)
        textOut.LevelsStyles.AddRange(levelStyles);
      textOut.Paragraphs.AddRange(paragraphs);
      textOut.TextStyle = textStyle;

      return new List<Element> { shapeOut, textOut };
    }

    // Reached when there is no visible shape, or when the split was not possible because the text
    // box or paragraphs are missing. A visible shape then keeps its own box.
    if (!hasVisibleShape && textBbox != null) {
      element.Bbox = textBbox;
    }
    if (levelStyles != null) {
      element.LevelsStyles.AddRange(levelStyles);
    }
    if (paragraphs != null) {
      if (!hasVisibleShape) {
        element.Type = ElementType.Text;
      }
      element.Paragraphs.AddRange(paragraphs);
    }
    element.TextStyle = textStyle;

    // A shape with no geometry and no text contributes nothing.
    if (element.Type == ElementType.Unspecified && element.Paragraphs.Count == 0) return null;

    return new List<Element> { element };
  }

  /// <summary>
  /// Points and connections are kept in document order. Their IDs are stored as plain strings, and
  /// connections refer to points by ModelId.
  /// </summary>
  private static SmartArtDataModel? ParseSmartArtDataModel(
      Diagrams.DataModelRoot root, Packaging.DiagramDataPart dataPart) {
    SmartArtDataModel dataModel = new SmartArtDataModel();
    if (root.PointList != null) {
      foreach (Diagrams.Point point in root.PointList.Elements<Diagrams.Point>()) {
        dataModel.Points.Add(ParseSmartArtPoint(point, dataPart));
      }
    }
    if (root.ConnectionList != null) {
      foreach (Diagrams.Connection connection in root.ConnectionList.Elements<Diagrams.Connection>()) {
        dataModel.Connections.Add(ParseSmartArtConnection(connection));
      }
    }

    // Null when both lists are empty, which makes ParseSmartArt return null.
    if (dataModel.Points.Count <= 0 && dataModel.Connections.Count <= 0) return null;

    return dataModel;
  }

  private static SmartArtPoint ParseSmartArtPoint(
      Diagrams.Point point, Packaging.DiagramDataPart dataPart) {
    // A missing model ID becomes an empty string rather than being left unset.
    SmartArtPoint smartArtPoint = new SmartArtPoint {
      ModelId = point.ModelId?.Value ?? string.Empty
    };

    string? type = GetEnumToken(point.Type);
    if (!string.IsNullOrWhiteSpace(type)) {
      smartArtPoint.Type = type;
    }
    string? connectionId = point.ConnectionId?.Value;
    if (connectionId != null) {
      smartArtPoint.ConnectionId = connectionId;
    }
    // The point's text is parsed with the data part as context, and the flag stays off because
    // data points are never layout placeholders.
    var parsedText = ParseTextBody(
        point.TextBody, flag: false, part: dataPart);
    List<Paragraph>? paragraphs = parsedText.Paragraphs;
    if (paragraphs != null) {
      smartArtPoint.Paragraphs.AddRange(paragraphs);
    }

    return smartArtPoint;
  }

  private static SmartArtConnection ParseSmartArtConnection(
      Diagrams.Connection connection) {
    // Each optional attribute is copied only when present, so absent source and destination
    // positions stay unset and are not read as zero.
    SmartArtConnection smartArtConnection = new SmartArtConnection {
      ModelId = connection.ModelId?.Value ?? string.Empty
    };

    string? type = GetEnumToken(connection.Type);
    if (!string.IsNullOrWhiteSpace(type)) {
      smartArtConnection.Type = type;
    }
    string? sourceId = connection.SourceId?.Value;
    if (sourceId != null) {
      smartArtConnection.SourceId = sourceId;
    }
    string? destinationId = connection.DestinationId?.Value;
    if (destinationId != null) {
      smartArtConnection.DestinationId = destinationId;
    }
    uint? sourcePosition = connection.SourcePosition?.Value;
    if (sourcePosition.HasValue) {
      smartArtConnection.SourcePosition = sourcePosition.Value;
    }
    uint? destinationPosition = connection.DestinationPosition?.Value;
    if (destinationPosition.HasValue) {
      smartArtConnection.DestinationPosition = destinationPosition.Value;
    }
    string? parentTransitionId = connection.ParentTransitionId?.Value;
    if (parentTransitionId != null) {
      smartArtConnection.ParentTransitionId = parentTransitionId;
    }
    string? siblingTransitionId = connection.SiblingTransitionId?.Value;
    if (siblingTransitionId != null) {
      smartArtConnection.SiblingTransitionId = siblingTransitionId;
    }
    string? presentationId = connection.PresentationId?.Value;
    if (presentationId != null) {
      smartArtConnection.PresentationId = presentationId;
    }

    return smartArtConnection;
  }

  /// <summary>
  /// Recursive: nested layout nodes come back through ParseSmartArtLayoutChild, so the whole layout
  /// tree is rebuilt in child order.
  /// </summary>
  private static SmartArtLayoutNode ParseSmartArtLayoutNode(
      Diagrams.LayoutNode layoutNode) {
    SmartArtLayoutNode smartArtLayoutNode = new SmartArtLayoutNode();
    string? name = layoutNode.Name?.Value;
    if (name != null) {
      smartArtLayoutNode.Name = name;
    }
    string? styleLabel = layoutNode.StyleLabel?.Value;
    if (styleLabel != null) {
      smartArtLayoutNode.StyleLabel = styleLabel;
    }

    // Children with no matching atom kind return null and are dropped.
    foreach (OpenXmlElement child in layoutNode.ChildElements) {
      SmartArtLayoutAtom? atom = ParseSmartArtLayoutChild(child);
      if (atom != null) {
        smartArtLayoutNode.Children.Add(atom);
      }
    }

    return smartArtLayoutNode;
  }

  /// <summary>
  /// Wraps each recognised layout-definition child in an atom with exactly one field set, according
  /// to the child's element type.
  /// </summary>
  private static SmartArtLayoutAtom? ParseSmartArtLayoutChild(OpenXmlElement child) {
    switch (child) {
      case Diagrams.Algorithm algorithm:
        return new SmartArtLayoutAtom {
          Algorithm = ParseSmartArtAlgorithm(algorithm)
        };
      case Diagrams.Shape shape:
        return new SmartArtLayoutAtom {
          Shape = ParseSmartArtLayoutShape(shape)
        };
      case Diagrams.PresentationOf presentationOf:
        return new SmartArtLayoutAtom {
          PresentationOf = ParseSmartArtPresentationOf(presentationOf)
        };
      case Diagrams.Constraints constraints:
        return new SmartArtLayoutAtom {
          Constraints = ParseSmartArtConstraints(constraints)
        };
      case Diagrams.RuleList ruleList:
        return new SmartArtLayoutAtom {
          Rules = ParseSmartArtRules(ruleList)
        };
      case Diagrams.ForEach forEach:
        return new SmartArtLayoutAtom {
          ForEach = ParseSmartArtForEach(forEach)
        };
      case Diagrams.Choose choose:
        return new SmartArtLayoutAtom {
          Choose = ParseSmartArtChoose(choose)
        };
      case Diagrams.LayoutNode node:
        return new SmartArtLayoutAtom {
          LayoutNode = ParseSmartArtLayoutNode(node)
        };
      default:
        return null;
    }
  }

  private static SmartArtLayoutAlgorithm ParseSmartArtAlgorithm(Diagrams.Algorithm algorithm) {
    SmartArtLayoutAlgorithm smartArtAlgorithm = new SmartArtLayoutAlgorithm();
    string? type = GetEnumToken(algorithm.Type);
    if (!string.IsNullOrWhiteSpace(type)) {
      smartArtAlgorithm.Type = type;
    }

    // Parameters are kept in document order, including ones with no type or value, so a parameter
    // list keeps its length.
    foreach (Diagrams.Parameter parameter in algorithm.Elements<Diagrams.Parameter>()) {
      SmartArtLayoutParameter smartArtParameter = new SmartArtLayoutParameter();
      string? parameterType = GetEnumToken(parameter.Type);
      if (!string.IsNullOrWhiteSpace(parameterType)) {
        smartArtParameter.Type = parameterType;
      }
      string? val = parameter.Val?.Value;
      if (val != null) {
        smartArtParameter.Value = val;
      }
      smartArtAlgorithm.Parameters.Add(smartArtParameter);
    }

    return smartArtAlgorithm;
  }

  private static SmartArtLayoutShape ParseSmartArtLayoutShape(Diagrams.Shape shape) {
    SmartArtLayoutShape smartArtShape = new SmartArtLayoutShape();
    // Only the shape's type attribute is carried over; other attributes and child content of the
    // layout shape are not read.
    string? type = shape.Type?.Value;
    if (type != null) {
      smartArtShape.Type = type;
    }

    return smartArtShape;
  }
}
