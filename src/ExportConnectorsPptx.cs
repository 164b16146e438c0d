/*
 * Converts one element into a PresentationML connection shape, made of non-visual properties,
 * start and end links, a transform, preset geometry, an outline, a style and effects. The shapeId
 * counter is passed by ref and goes up by one per call, so the caller's next id moves past the one
 * used here.
 */
using System;
using Master = DocumentFormat.OpenXml.Presentation;

internal static class ExportConnectorsPptx
{
    public static Master.ConnectionShape BuildConnectorFromElement(
        Bradavel.Coworker.Pptx.Element el,
        ref uint shapeId)
    {
        var cnvProps = new Master.NonVisualConnectionShapeProperties(
            ExportShapesPptx.BuildNonVisualDrawingProperties(shapeId++, el.Name ?? "Connector", el),
            new Master.NonVisualConnectorShapeDrawingProperties(),
            new Master.ApplicationNonVisualDrawingProperties());

        // The constructor above already supplies this child, so the fallback assignment only runs
        // if it comes back null.
        var cxnProps = cnvProps.NonVisualConnectorShapeDrawingProperties
                       ?? (cnvProps.NonVisualConnectorShapeDrawingProperties = new Master.NonVisualConnectorShapeDrawingProperties());

        if (el.Connector is not null)
        {
            if (!string.IsNullOrEmpty(el.Connector.FromElementId))
            {
                // Ids that do not parse as unsigned integers become 0, and negative
                // connection-site indices are clamped to 0, so FromIdx -1 gives Index 0.
                cxnProps.Append(new DocumentFormat.OpenXml.Drawing.StartConnection
                {
                    Id = uint.TryParse(el.Connector.FromElementId, out var f) ? f : 0u,
                    Index = (uint)Math.Max(0, el.Connector.FromIdx),
                });
            }

            if (!string.IsNullOrEmpty(el.Connector.ToElementId))
            {
                cxnProps.Append(new DocumentFormat.OpenXml.Drawing.EndConnection
                {
                    Id = uint.TryParse(el.Connector.ToElementId, out var t) ? t : 0u,
                    Index = (uint)Math.Max(0, el.Connector.ToIdx),
                });
            }
        }

        var shapeProps = new Master.ShapeProperties();
        if (el.Bbox is not null)
        {
            shapeProps.Transform2D = ExportShapesPptx.BuildTransform2D(el.Bbox);
        }

        // A straight connector is the default unless the element's shape carries its own geometry.
        var preset = DocumentFormat.OpenXml.Drawing.ShapeTypeValues.StraightConnector1;
        if (el.Shape?.Geometry is { } g)
        {
            preset = ExportDrawingUtils.MapProtoGeometry(g);
        }

        var prstGeom = new DocumentFormat.OpenXml.Drawing.PresetGeometry { Preset = preset };
        var avl = ExportShapesPptx.BuildAdjustValueList(el.Shape?.AdjustmentList);
        prstGeom.Append(avl);
        shapeProps.Append(prstGeom);

        var line = ExportShapesPptx.BuildOutlineFromProtoLine(el.Shape?.Line, hasStyleLineReference: el.LineReference is not null);
        // A connector line style needs an outline to apply to, so an empty outline is created when
        // the shape line gave none.
        if (el.Connector?.LineStyle is { } cm)
        {
            line ??= new DocumentFormat.OpenXml.Drawing.Outline();
            ConnectorLineStyleUtils.ApplyToOutline(line, cm);
        }

        if (line is not null)
        {
            shapeProps.Append(line);
        }

        var cxn = new Master.ConnectionShape(cnvProps, shapeProps);
        // The style is set only when one is built, and effects are appended to the finished shape
        // afterwards.
        var style = ExportShapesPptx.BuildShapeStyleForElement(el);
        if (style is not null)
        {
            cxn.ShapeStyle = style;
        }

        ExportShapeEffects.AppendEffects(el, cxn);

        return cxn;
    }
}
