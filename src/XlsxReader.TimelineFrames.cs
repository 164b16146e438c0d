/*
 * Builds a Timeline model from a spreadsheet drawing's graphic frame and copies the anchor markers
 * it is given onto it. A frame can hold the Office 2013 Excel timeline element, which carries its
 * name, caption and cache itself. It can also hold a time-slicer element that carries only a name;
 * in that case the caption and cache are taken from the timelineByName lookup passed in by the
 * caller. If the frame holds neither form, the method returns null. The nested types group anchor
 * positions, collected code environments and scripts, and a name-keyed timeline map for use
 * elsewhere in the partial class.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using Bradavel.Coworker.Xlsx;
using CodeEnvironment = Bradavel.Coworker.Pptx.CodeEnvironment;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

public static partial class XlsxReader
{
    private static Timeline? TryReadTimelineFrame(
        GraphicFrame? gf,
        OpenXmlPartContainer container,
        AnchorMarker? fromAnchor,
        AnchorMarker? toAnchor,
        Dictionary<string, (string? Caption, string? Cache)> timelineByName)
    {
        // A null frame, graphic or graphic data skips both checks and returns null.
        if (gf?.Graphic?.GraphicData is { } gd)
        {
            // The Excel timeline element is checked first, so it wins if a frame holds both forms.
            var classic = gd.GetFirstChild<DocumentFormat.OpenXml.Office2013.Excel.Timeline>();
            if (classic is not null)
            {
                var timeline = new Timeline();
                // A null anchor leaves the Timeline's own default in place rather than overwriting
                // it with null.
                if (fromAnchor is not null)
                    timeline.FromAnchor = fromAnchor;
                if (toAnchor is not null)
                    timeline.ToAnchor = toAnchor;

                if (classic.Name is { } nm)
                    timeline.Name = nm.Value;
                if (classic.Caption is { } caption)
                    timeline.Caption = caption.Value;
                if (classic.Cache is { } cache)
                    timeline.Cache = cache.Value;

                return timeline;
            }

            var slicer = gd.GetFirstChild<DocumentFormat.OpenXml.Office2013.Drawing.TimeSlicer.TimeSlicer>();
            // A slicer with no name attribute, or an empty name, falls through to return null.
            if (slicer?.Name is { } sn)
            {
                var slicerName = sn.Value;
                if (!string.IsNullOrEmpty(slicerName))
                {
                    var timeline = new Timeline { Name = slicerName! };
                    if (fromAnchor is not null)
                        timeline.FromAnchor = fromAnchor;
                    if (toAnchor is not null)
                        timeline.ToAnchor = toAnchor;

                    // If the name is not in the map, the timeline keeps only its name and anchors.
                    if (timelineByName.TryGetValue(slicerName!, out var info))
                    {
                        // Empty entries in the map do not overwrite the Timeline's defaults.
                        if (!string.IsNullOrEmpty(info.Caption))
                            timeline.Caption = info.Caption;
                        if (!string.IsNullOrEmpty(info.Cache))
                            timeline.Cache = info.Cache;
                    }

                    return timeline;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Immutable bundle of the from and to markers plus optional extent values; each is nullable so
    /// that a missing value stays distinct from zero.
    /// </summary>
    private readonly struct AnchorPlacement
    {
        public AnchorPlacement(AnchorMarker? fromAnchor, AnchorMarker? toAnchor, long? extentCx, long? extentCy)
        {
            FromAnchor = fromAnchor;
            ToAnchor = toAnchor;
            ExtentCx = extentCx;
            ExtentCy = extentCy;
        }

        public AnchorMarker? FromAnchor { get; }
        public AnchorMarker? ToAnchor { get; }
        public long? ExtentCx { get; }
        public long? ExtentCy { get; }
    }

    /// <summary>
    /// The lists are created together with the instance, so callers can add to them without a null
    /// check.
    /// </summary>
    private sealed class PythonPartData
    {
        internal List<CodeEnvironment> Environments { get; } = new();
        internal List<string> Scripts { get; } = new();
    }

    /// <summary>
    /// The field starts as null in a default instance and must be assigned before use. Unlike the
    /// lookup parameter above, its tuple elements are declared non-nullable.
    /// </summary>
    private struct TimelinePartData
    {
        public Dictionary<string, (string Caption, string Cache)> timelineByName;
    }
}
