/*
 * Converts DrawingML shape-property XML, read through the Open XML SDK, into
 * Bradavel.Coworker.Pptx message objects covering geometry, fill, outline, effects, 3D scene and
 * shape settings, and custom paths. ParseShapeProperties is the entry point: it reads geometry and
 * fill, hands the outline child to ParseOutline, and, when an owner element is supplied, writes
 * the bounding box, effects, 3D settings and connector line ends onto that owner. Each Parse
 * helper returns null when its XML is absent or yields no usable value, so callers assign only
 * populated results. All members are static and keep no shared state; data moves only through
 * arguments and return values.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2021.Drawing.SketchyShapes;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using System;
using System.Collections.Generic;
using System.Linq;
using Path = DocumentFormat.OpenXml.Drawing.Path;

public partial class PptxReader
{
    /// <summary>
    /// Builds a Line from an outline element and reports separately whether a noFill child was
    /// present. Properties are gathered first so that an outline with none of them yields no Line.
    /// Note that both early returns report NoFill as false, so the flag is only meaningful when a
    /// Line comes back.
    /// </summary>
    internal static (
        Bradavel.Coworker.Pptx.Line? Line,
        bool NoFill
    ) ParseOutline(Outline? outline, OpenXmlPart? part)
    {
        if (outline is null)
        {
            return (null, false);
        }

        var noFillDetected =
            outline.GetFirstChild<NoFill>() is not null;
        var protoFill = ToProtoFill(outline, part);
        var fillDetected = protoFill is not null;
        var widthDetected =
            outline.Width is not null;

        var presetDash =
            outline.GetFirstChild<PresetDash>();
        var dashDetected = presetDash is not null;

        var compoundLineProp = outline.CompoundLineType;
        // Sketch styling does not sit in a plain attribute. It lives in the outline's extension
        // list, so it is looked up separately.
        var sketchStyle = ParseLineSketch(outline);
        var compoundDetected = compoundLineProp is not null;
        var sketchDetected = sketchStyle != null;

        var capProp = outline.CapType;
        var capDetected = capProp is not null;
        // The join comes from which join child element exists. Unspecified stands for "no join
        // child".
        var joinDetected = DetectLineJoin(outline);
        var hasLineJoin = joinDetected !=
            Bradavel.Coworker.Pptx.Line.Types.LineJoin.Unspecified;

        // A Line is created only if at least one of these seven properties was found. Otherwise
        // the outline counts as absent.
        if (
            !widthDetected
            && !dashDetected
            && !fillDetected
            && !compoundDetected
            && !sketchDetected
            && !capDetected
            && !hasLineJoin
        )
        {
            return (null, false);
        }

        var protoLine = new Bradavel.Coworker.Pptx.Line();

        if (widthDetected)
        {
            // The null-forgiving read is covered by widthDetected. The width is copied unchanged
            // into the EMU field.
            protoLine.WidthEmu =
                outline.Width!.Value;
        }

        if (fillDetected && protoFill is not null)
        {
            protoLine.Fill = protoFill;
        }

        if (dashDetected && presetDash is not null)
        {
            // Val can be null even when the dash element exists. In that case
            // PresetDashToProtoLineStyle receives null.
            var dashValue =
                presetDash.Val?.Value;
            protoLine.Style =
                PresetDashToProtoLineStyle(dashValue);
        }

        // Compound is assigned whenever the attribute is present. A value outside the five mapped
        // cases is stored as Unspecified rather than left unset.
        if (compoundLineProp is not null)
        {
            var compoundValue =
                compoundLineProp.Value;
            if (compoundValue == CompoundLineValues.Single)
                protoLine.Compound =
                    Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Single;
            else if (compoundValue == CompoundLineValues.Double)
                protoLine.Compound =
                    Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Double;
            else if (compoundValue == CompoundLineValues.ThickThin)
                protoLine.Compound =
                    Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThickThin;
            else if (compoundValue == CompoundLineValues.ThinThick)
                protoLine.Compound =
                    Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.ThinThick;
            else if (compoundValue == CompoundLineValues.Triple)
                protoLine.Compound =
                    Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Triple;
            else
                protoLine.Compound =
                    Bradavel.Coworker.Pptx.Line.Types.CompoundStyle.Unspecified;
        }

        if (sketchStyle is not null)
        {
            protoLine.Sketch = sketchStyle;
        }

        if (capDetected && capProp is not null)
        {
            protoLine.Cap = MapLineCap(capProp.Value);
        }

        // Join stays at its default when DetectLineJoin found no join child.
        if (hasLineJoin)
        {
            protoLine.Join = joinDetected;
        }

        return (protoLine, noFillDetected);
    }

    /// <summary>
    /// Checks join children in a fixed order: round, then bevel, then miter. If an outline holds
    /// more than one, the earlier check decides. For example, round plus miter gives Round.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Line.Types.LineJoin DetectLineJoin(Outline outline)
    {
        if (outline.GetFirstChild<Round>() is not null)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineJoin.Round;
        }

        // Either of the two bevel element types counts as a bevel join.
        if (
            outline.GetFirstChild<LineJoinBevel>() is not null
            || outline.GetFirstChild<Bevel>() is not null
        )
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineJoin.Bevel;
        }

        if (outline.GetFirstChild<Miter>() is not null)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineJoin.Miter;
        }

        return Bradavel.Coworker.Pptx.Line.Types.LineJoin.Unspecified;
    }

    /// <summary>
    /// Maps the three SDK cap values one to one. Any other value becomes Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Line.Types.LineCap MapLineCap(LineCapValues value)
    {
        if (value == LineCapValues.Flat)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineCap.Flat;
        }

        if (value == LineCapValues.Round)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineCap.Round;
        }

        if (value == LineCapValues.Square)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineCap.Square;
        }

        return Bradavel.Coworker.Pptx.Line.Types.LineCap.Unspecified;
    }

    /// <summary>
    /// Copies camera and light rig settings from a scene3d element. Returns null when neither child
    /// exists, so callers can skip assigning an empty scene.
    /// </summary>
    internal static Bradavel.Coworker.Pptx.Scene3D? ParseScene3D(Scene3DType? scene3D)
    {
        if (scene3D is null)
        {
            return null;
        }

        var protoScene3D = new Bradavel.Coworker.Pptx.Scene3D();
        var camera = scene3D.Camera;
        if (camera is not null)
        {
            var protoCamera = new Bradavel.Coworker.Pptx.Camera3D();

            // An empty preset string is treated as absent here. The rig and direction below are
            // checked only for null, so an empty string there is still copied.
            var preset = camera.Preset?.InnerText;
            if (!string.IsNullOrEmpty(preset))
            {
                protoCamera.Preset = preset;
            }

            var cameraRotation = ParseRotation3D(camera.Rotation);
            if (cameraRotation is not null)
            {
                protoCamera.Rotation = cameraRotation;
            }

            // The camera is attached even if it has neither preset nor rotation. A bare camera
            // element therefore keeps the scene non-null.
            protoScene3D.Camera = protoCamera;
        }

        var lightRig = scene3D.LightRig;
        if (lightRig is not null)
        {
            var protoLightRig = new Bradavel.Coworker.Pptx.LightRig3D();

            var rig = lightRig.Rig?.InnerText;
            if (rig is not null)
            {
                protoLightRig.Rig = rig;
            }

            var direction = lightRig.Direction?.InnerText;
            if (direction is not null)
            {
                protoLightRig.Direction = direction;
            }

            var lightRigRotation = ParseRotation3D(lightRig.Rotation);
            if (lightRigRotation is not null)
            {
                protoLightRig.Rotation = lightRigRotation;
            }

            protoScene3D.LightRig = protoLightRig;
        }

        // Camera and LightRig stay null unless assigned above. This check means both children were
        // missing.
        if (protoScene3D.Camera is null && protoScene3D.LightRig is null)
        {
            return null;
        }

        return protoScene3D;
    }

    /// <summary>
    /// Collects depth, extrusion, contour, material, bevels and colors from a sp3d element. hasAny
    /// records whether anything was copied, and the method returns null when nothing was.
    /// </summary>
    internal static Bradavel.Coworker.Pptx.Shape3D? ParseShape3D(Shape3DType? shape3D)
    {
        if (shape3D is null)
        {
            return null;
        }

        var protoShape3D = new Bradavel.Coworker.Pptx.Shape3D();
        var hasAny = false;

        // The pattern match both tests that the attribute exists and unwraps it. An explicit zero
        // still counts as a value and sets hasAny.
        if (shape3D.Z?.Value is long zEmu)
        {
            protoShape3D.ZEmu = zEmu;
            hasAny = true;
        }
        if (shape3D.ExtrusionHeight?.Value is long extrusionHeight)
        {
            protoShape3D.ExtrusionHeightEmu = extrusionHeight;
            hasAny = true;
        }
        if (shape3D.ContourWidth?.Value is long contourWidth)
        {
            protoShape3D.ContourWidthEmu = contourWidth;
            hasAny = true;
        }
        // Whitespace-only material names are treated as missing.
        var presetMaterial = shape3D.PresetMaterial?.InnerText;
        if (!string.IsNullOrWhiteSpace(presetMaterial))
        {
            protoShape3D.PresetMaterial = presetMaterial;
            hasAny = true;
        }

        var bevelTop = ParseBevel(shape3D.BevelTop);
        if (bevelTop is not null)
        {
            protoShape3D.BevelTop = bevelTop;
            hasAny = true;
        }
        var bevelBottom = ParseBevel(shape3D.BevelBottom);
        if (bevelBottom is not null)
        {
            protoShape3D.BevelBottom = bevelBottom;
            hasAny = true;
        }

        // Colors are converted by ToProtoColor. Only a non-null result is stored and counted.
        var extrusionColor = ToProtoColor(shape3D.ExtrusionColor);
        if (extrusionColor is not null)
        {
            protoShape3D.ExtrusionColor = extrusionColor;
            hasAny = true;
        }
        var contourColor = ToProtoColor(shape3D.ContourColor);
        if (contourColor is not null)
        {
            protoShape3D.ContourColor = contourColor;
            hasAny = true;
        }

        if (!hasAny)
        {
            return null;
        }

        return protoShape3D;
    }

    /// <summary>
    /// Reads one bevel's width, height and preset, using the same rules as ParseShape3D. Returns
    /// null when none of the three is present.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Shape3D.Types.Bevel? ParseBevel(BevelType? bevel)
    {
        if (bevel is null)
        {
            return null;
        }

        var protoBevel = new Bradavel.Coworker.Pptx.Shape3D.Types.Bevel();
        var hasAny = false;

        if (bevel.Width?.Value is long width)
        {
            protoBevel.WidthEmu = width;
            hasAny = true;
        }
        if (bevel.Height?.Value is long height)
        {
            protoBevel.HeightEmu = height;
            hasAny = true;
        }
        var preset = bevel.Preset?.InnerText;
        if (!string.IsNullOrWhiteSpace(preset))
        {
            protoBevel.Preset = preset;
            hasAny = true;
        }

        if (!hasAny)
        {
            return null;
        }

        return protoBevel;
    }

    /// <summary>
    /// Looks for sketch styling inside the outline's extension list. It returns the first extension
    /// that matches the fixed URI and carries a usable sketch type, or null if none does.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Line.Types.LineSketch? ParseLineSketch(Outline outline)
    {
        var ext = outline.GetFirstChild<LinePropertiesExtensionList>();
        if (ext is null)
        {
            return null;
        }

        foreach (var extension in ext.Elements<Extension>())
        {
            // Only the extension whose URI equals this fixed identifier is examined, compared
            // without regard to case. Every other extension is skipped.
            if (!string.Equals(
                extension.Uri?.Value,
                "{C807C97D-BFC1-408E-A445-0C87EB9F89A2}",
                StringComparison.OrdinalIgnoreCase
            ))
            {
                continue;
            }

            var styleProps = extension.GetFirstChild<
                LineSketchStyleProperties
            >();
            if (styleProps is null)
            {
                continue;
            }

            var typeProps = styleProps.GetFirstChild<
                LineSketchTypeProperties
            >();
            if (typeProps is null)
            {
                continue;
            }

            // None and Unspecified are skipped rather than returned. A later matching extension
            // can then still supply a sketch, and if none does the method ends with null.
            var type = MapSketchType(typeProps);
            if (type == Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType.Unspecified ||
                type == Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType.None)
            {
                continue;
            }

            var protoSketch = new Bradavel.Coworker.Pptx.Line.Types.LineSketch
            {
                Type = type
            };

            // Seed is optional. It is set only when the attribute is present, so an absent seed
            // stays unset rather than zero.
            if (styleProps.Sd?.Value is uint seed)
            {
                protoSketch.Seed = seed;
            }

            // The preset geometry is read from inside the sketch style properties, not from the
            // shape's own geometry.
            var presetGeometry = styleProps.GetFirstChild<PresetGeometry>()
                ?.Preset?.InnerText;
            if (!string.IsNullOrWhiteSpace(presetGeometry))
            {
                protoSketch.PresetGeometry = presetGeometry;
            }

            return protoSketch;
        }

        return null;
    }

    /// <summary>
    /// Checks the type children in a fixed order: curved, freehand, scribble, then none. The first
    /// one present decides. With no recognised child the result is Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types.LineSketchType MapSketchType(
        LineSketchTypeProperties typeProps)
    {
        if (typeProps.GetFirstChild<LineSketchCurvedEmpty>() is not null)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types
                .LineSketchType.Curved;
        }

        if (typeProps.GetFirstChild<LineSketchFreehandEmpty>() is not null)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types
                .LineSketchType.Freehand;
        }

        if (typeProps.GetFirstChild<LineSketchScribbleEmpty>() is not null)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types
                .LineSketchType.Scribble;
        }

        if (typeProps.GetFirstChild<LineSketchNoneEmpty>() is not null)
        {
            return Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types
                .LineSketchType.None;
        }

        return Bradavel.Coworker.Pptx.Line.Types.LineSketch.Types
            .LineSketchType.Unspecified;
    }

    /// <summary>
    /// Copies latitude, longitude and revolution from a rotation element. Returns null when none of
    /// the three attributes exists.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Rotation3D? ParseRotation3D(Rotation? rotation)
    {
        if (rotation is null)
        {
            return null;
        }

        var protoRotation = new Bradavel.Coworker.Pptx.Rotation3D();

        if (rotation.Latitude?.Value is int latitude)
        {
            protoRotation.Latitude = latitude;
        }
        if (rotation.Longitude?.Value is int longitude)
        {
            protoRotation.Longitude = longitude;
        }
        if (rotation.Revolution?.Value is int revolution)
        {
            protoRotation.Revolution = revolution;
        }

        // The Has flags track whether a value was assigned, not whether it is nonzero. A rotation
        // with only lat set to 0 is therefore still returned.
        if (
            !protoRotation.HasLatitude &&
            !protoRotation.HasLongitude &&
            !protoRotation.HasRevolution
        )
        {
            return null;
        }

        return protoRotation;
    }

    /// <summary>
    /// Parses a shape-properties element into a ShapeElement holding geometry, fill and line. When
    /// ownerElement is given, it also writes the bounding box, effects, 3D data and connector line
    /// ends directly onto that owner.
    /// </summary>
    internal static Bradavel.Coworker.Pptx.ShapeElement? ParseShapeProperties(
        OpenXmlElement? shapeProperties,
        OpenXmlPart? part,
        Bradavel.Coworker.Pptx.Element? ownerElement = null,
        bool allowBoundingBox = true
    )
    {
        if (shapeProperties is null)
        {
            return null;
        }

        var protoShape = new Bradavel.Coworker.Pptx.ShapeElement();
        var hasAny = false;

        // Preset geometry takes precedence. Custom geometry is read only when no preset geometry
        // child exists, so the two never mix.
        var presetGeometry = shapeProperties
            .GetFirstChild<PresetGeometry>();
        if (presetGeometry is not null)
        {
            protoShape.Geometry =
                ShapeTypeValueToProtoShapeGeometry(presetGeometry.Preset?.Value);

            var avList = presetGeometry.AdjustValueList;
            if (avList is not null)
            {
                // Each adjust guide becomes one AdjustmentList entry, in document order. Both name
                // and formula are read with the null-forgiving operator, so a guide lacking either
                // attribute throws here instead of being skipped.
                foreach (var shapeGuide in avList.Elements<ShapeGuide>())
                {
                    protoShape.AdjustmentList.Add(new Bradavel.Coworker.Pptx.AvLst
                    {
                        Name = shapeGuide.Name!.Value,
                        Formula = shapeGuide.Formula!.Value
                    });
                }
            }

            hasAny = true;
        }
        else
        {
            var customGeometry = shapeProperties
                .GetFirstChild<CustomGeometry>();
            if (customGeometry is not null)
            {
                protoShape.Geometry =
                    Bradavel.Coworker.Pptx.ShapeGeometry.Custom;

                ApplyCustomGeometry(protoShape, customGeometry);

                hasAny = true;
            }
        }

        // ToProtoFill reads the fill child of the properties element. The part is passed along
        // with it.
        var protoFill = ToProtoFill(shapeProperties, part);
        if (protoFill is not null)
        {
            protoShape.Fill = protoFill;
            hasAny = true;
        }

        var outline = shapeProperties.GetFirstChild<Outline>();
        // Only the Line is used here. The NoFill flag from ParseOutline is discarded.
        var (protoLine, _) = ParseOutline(outline, part);
        if (protoLine is not null)
        {
            protoShape.Line = protoLine;
            hasAny = true;
        }

        // Every write in this block goes to the owner element. It happens before the hasAny check,
        // so it takes effect even when the method finally returns null.
        if (ownerElement is not null)
        {
            // When allowBoundingBox is false, the transform is ignored and the owner's existing
            // Bbox is left untouched.
            if (allowBoundingBox)
            {
                var protoBounds = ParseBoundingBox(
                    shapeProperties.GetFirstChild<Transform2D>()
                );
                if (protoBounds is not null)
                {
                    ownerElement.Bbox = protoBounds;
                }
            }

            // Effects are appended, not replaced. Entries from the effect list land before those
            // from the DAG, and calling this method twice on the same owner adds them twice.
            var protoEffects = ParseEffectList(
                shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectList>()
            );
            if (protoEffects is not null)
            {
                ownerElement.Effects.AddRange(protoEffects);
            }

            // Add DAG effect if present
            var protoEffectDag = ParseEffectDag(
                shapeProperties.GetFirstChild<DocumentFormat.OpenXml.Drawing.EffectDag>()
            );
            if (protoEffectDag is not null)
            {
                ownerElement.Effects.AddRange(protoEffectDag);
            }

            var protoScene3D = ParseScene3D(
                shapeProperties.GetFirstChild
                <Scene3DType>()
            );
            if (protoScene3D is not null)
            {
                ownerElement.Scene3D = protoScene3D;
            }

            var protoShape3D = ParseShape3D(
                shapeProperties.GetFirstChild
                <Shape3DType>()
            );
            if (protoShape3D is not null)
            {
                ownerElement.Shape3D = protoShape3D;
            }

            // Update connector line style with line ends from the outline
            if (outline is not null)
            {
                var connectorLineStyle =
                    new Bradavel.Coworker.Pptx.ConnectorLineStyle();
                if (ConnectorLineStyleUtils.ApplyLineEndsFromOutline(
                    connectorLineStyle,
                    outline
                ))
                {
                    // An existing Connector on the owner is kept. Only its LineStyle is replaced.
                    ownerElement.Connector ??=
                        new Bradavel.Coworker.Pptx.Connector();
                    ownerElement.Connector.LineStyle = connectorLineStyle;
                }
            }
        }

        // Only geometry, fill and line count toward hasAny. Effects, bounds or 3D data written to
        // the owner do not stop a null return.
        if (!hasAny)
        {
            return null;
        }

        return protoShape;
    }

    /// <summary>
    /// Copies a custom geometry's adjust values, guides, text rectangle and paths into the shape.
    /// Path commands are translated one to one in document order.
    /// </summary>
    private static void ApplyCustomGeometry(
        Bradavel.Coworker.Pptx.ShapeElement protoShape,
        CustomGeometry customGeometry)
    {
        // These adjust values go into the same AdjustmentList that the preset branch fills. Since
        // the two branches are exclusive, the list only ever holds entries from one source.
        var adjustValueList = customGeometry.AdjustValueList;
        if (adjustValueList is not null)
        {
            foreach (var shapeGuide in adjustValueList.Elements<ShapeGuide>())
            {
                protoShape.AdjustmentList.Add(new Bradavel.Coworker.Pptx.AvLst
                {
                    Name = shapeGuide.Name!.Value,
                    Formula = shapeGuide.Formula!.Value
                });
            }
        }

        // Shape guides are kept in a separate list from the adjust values, though both use the
        // same AvLst name and formula form.
        var shapeGuideList = customGeometry.ShapeGuideList;
        if (shapeGuideList is not null)
        {
            foreach (var shapeGuide in shapeGuideList.Elements<ShapeGuide>())
            {
                protoShape.CustomGeometryGuides.Add(
                    new Bradavel.Coworker.Pptx.AvLst
                    {
                        Name = shapeGuide.Name!.Value,
                        Formula = shapeGuide.Formula!.Value
                    });
            }
        }

        var rect = customGeometry.Rectangle;
        if (rect is not null)
        {
            // All four sides are required. Each is read with the null-forgiving operator, so a
            // rectangle missing one side throws.
            protoShape.RectFormula =
                new Bradavel.Coworker.Pptx.RectFormula
                {
                    T = rect.Top!.Value,
                    L = rect.Left!.Value,
                    R = rect.Right!.Value,
                    B = rect.Bottom!.Value
                };
        }

        // The array holds one entry, which is null when there is no path list. The fallback in the
        // loop below turns that case into zero iterations.
        var customPaths = new[]
        {
            customGeometry.PathList is { } pathList
                ? pathList.OfType<Path>()
                : null
        };
        foreach (var path in customPaths[0] ?? Enumerable.Empty<Path>())
        {
            var protoCustomPath =
                new List<Bradavel.Coworker.Pptx.PathCommand>();
            // Children are translated in document order. Child types not matched below are skipped
            // without adding a command.
            foreach (var child in path.ChildElements)
            {
                if (child is MoveTo moveTo)
                {
                    protoCustomPath.Add(new()
                    {
                        MoveTo = new Bradavel.Coworker.Pptx.PathMoveTo()
                        {
                            X = ToLong(moveTo.Point?.X?.Value),
                            Y = ToLong(moveTo.Point?.Y?.Value)
                        }
                    });
                    continue;
                }

                if (child is LineTo lineTo)
                {
                    protoCustomPath.Add(new()
                    {
                        LineTo = new Bradavel.Coworker.Pptx.PathLineTo()
                        {
                            X = ToLong(lineTo.Point?.X?.Value),
                            Y = ToLong(lineTo.Point?.Y?.Value)
                        }
                    });
                    continue;
                }

                if (child is QuadraticBezierCurveTo quadraticBezierCurveTo)
                {
                    var points = quadraticBezierCurveTo.Elements<Point>()
                        .ToList();
                    // A quadratic curve needs exactly two points: control then end. For example,
                    // points (10,20) and (30,40) give X1=10, Y1=20, X=30, Y=40 after ToLong. Any
                    // other point count drops the command.
                    if (points.Count != 2)
                    {
                        continue;
                    }

                    protoCustomPath.Add(new()
                    {
                        QuadBezTo = new Bradavel.Coworker.Pptx.PathQuadBezierTo()
                        {
                            X1 = ToLong(points[0].X?.Value),
                            Y1 = ToLong(points[0].Y?.Value),
                            X = ToLong(points[1].X?.Value),
                            Y = ToLong(points[1].Y?.Value),
                        }
                    });
                    continue;
                }

                if (child is CubicBezierCurveTo cubicBezierCurveTo)
                {
                    var points = cubicBezierCurveTo.Elements<Point>()
                        .ToList();
                    // A cubic curve needs exactly three points: two controls then the end point.
                    // Any other count drops the command.
                    if (points.Count != 3)
                    {
                        continue;
                    }

                    protoCustomPath.Add(new()
                    {
                        CubicBezTo = new Bradavel.Coworker.Pptx.PathCubicBezierTo()
                        {
                            X1 = ToLong(points[0].X?.Value),
                            Y1 = ToLong(points[0].Y?.Value),
                            X2 = ToLong(points[1].X?.Value),
                            Y2 = ToLong(points[1].Y?.Value),
                            X = ToLong(points[2].X?.Value),
                            Y = ToLong(points[2].Y?.Value),
                        }
                    });
                    continue;
                }

                if (child is ArcTo arcTo)
                {
                    // An arc stores radii and angles rather than points. Each is passed through
                    // ToLong.
                    protoCustomPath.Add(new()
                    {
                        ArcTo = new Bradavel.Coworker.Pptx.PathArcTo()
                        {
                            WidthRadius = ToLong(arcTo.WidthRadius?.Value),
                            HeightRadius = ToLong(arcTo.HeightRadius?.Value),
                            StartAngle = ToLong(arcTo.StartAngle?.Value),
                            SwingAngle = ToLong(arcTo.SwingAngle?.Value),
                        }
                    });
                    continue;
                }

                // Close carries no data. Its position in the command list marks where the subpath
                // ends.
                if (child is CloseShapePath)
                {
                    protoCustomPath.Add(new()
                    {
                        Close = new Bradavel.Coworker.Pptx.PathClose()
                    });
                    continue;
                }
            }

            // Every path is appended, even one with no commands. A missing width or height is
            // stored as 0.
            protoShape.CustomPaths.Add(
                new Bradavel.Coworker.Pptx.CustomPath
                {
                    WidthEmu = path.Width?.Value ?? 0L,
                    HeightEmu = path.Height?.Value ?? 0L,
                    Commands = { protoCustomPath }
                });
        }
    }
}
