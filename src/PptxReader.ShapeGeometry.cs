/*
 * Converts a nullable DrawingML preset shape type into the program's own
 * Bradavel.Coworker.Pptx.ShapeGeometry value, so the reader can carry a shape's outline kind
 * without depending on Open XML types. The single static method is a pure lookup with no shared
 * state and no required call order. It first handles a missing value, then runs a linear chain of
 * equality tests in which the first match returns its counterpart. Any value the chain does not
 * name falls through to Unspecified, which is also the result for null.
 */
using DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using D = DocumentFormat.OpenXml.Drawing;
using S = DocumentFormat.OpenXml.Wordprocessing;
using L = DocumentFormat.OpenXml.Drawing.Charts;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    /// <summary>
    /// Returns ShapeGeometry.Unspecified both for a null argument and for a preset that has no test
    /// below, so callers cannot tell "no geometry given" from "geometry not mapped". The method has
    /// no side effects and reads nothing but its argument, so it can be called from any thread and
    /// in any order. Worked example: for ShapeTypeValues.Rectangle, the tests for Line,
    /// LineInverse, Triangle and RightTriangle fail, the fifth test matches, and Rect is returned.
    /// </summary>
    public static Bradavel.Coworker.Pptx.ShapeGeometry ShapeTypeValueToProtoShapeGeometry(ShapeTypeValues? shapeType)
    {
        // A shape element can omit its preset, which arrives here as null. Returning early means
        // the rest of the method never reads .Value on an empty nullable, which would throw
        // InvalidOperationException.
        if (!shapeType.HasValue) return Bradavel.Coworker.Pptx.ShapeGeometry.Unspecified;
        // The value is unwrapped once so that every later test compares two non-null values,
        // rather than lifting each comparison through the nullable.
        ShapeTypeValues shapeTypeValue = shapeType.Value;
        // Each test is independent and returns at once. As long as no two tests name the same
        // source value, reordering them does not change any result; it only changes how many
        // comparisons a value needs before it matches.
        if (shapeTypeValue == ShapeTypeValues.Line)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Line;
        // Target names are not always spelled like the library names. Here LineInverse becomes
        // LineInv. Later pairs follow the same pattern, such as RightTriangle to RtTriangle,
        // Rectangle to Rect and DiagonalStripe to DiagStripe. When adding an entry, look up the
        // target member rather than copying the source name.
        if (shapeTypeValue == ShapeTypeValues.LineInverse)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LineInv;
        if (shapeTypeValue == ShapeTypeValues.Triangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Triangle;
        // RightTriangle maps to the shortened RtTriangle. A target name that does not exist fails
        // compilation, so a typo cannot silently turn into Unspecified.
        if (shapeTypeValue == ShapeTypeValues.RightTriangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.RtTriangle;
        // Plain rectangles are the most common preset. They sit early in the chain, so they cost
        // only five comparisons.
        if (shapeTypeValue == ShapeTypeValues.Rectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Rect;
        if (shapeTypeValue == ShapeTypeValues.Diamond)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Diamond;
        if (shapeTypeValue == ShapeTypeValues.Parallelogram)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Parallelogram;
        if (shapeTypeValue == ShapeTypeValues.Trapezoid)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Trapezoid;
        // NonIsoscelesTrapezoid is tested apart from Trapezoid, so the two keep distinct results
        // instead of collapsing into one.
        if (shapeTypeValue == ShapeTypeValues.NonIsoscelesTrapezoid)
            return Bradavel.Coworker.Pptx.ShapeGeometry.NonIsoscelesTrapezoid;
        // The regular polygons that follow keep their names unchanged on both sides: Pentagon,
        // Hexagon, Heptagon, Octagon, Decagon and Dodecagon.
        if (shapeTypeValue == ShapeTypeValues.Pentagon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Pentagon;
        if (shapeTypeValue == ShapeTypeValues.Hexagon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Hexagon;
        if (shapeTypeValue == ShapeTypeValues.Heptagon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Heptagon;
        if (shapeTypeValue == ShapeTypeValues.Octagon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Octagon;
        if (shapeTypeValue == ShapeTypeValues.Decagon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Decagon;
        if (shapeTypeValue == ShapeTypeValues.Dodecagon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Dodecagon;
        // Star presets keep their point-count suffix, so Star5 maps to Star5 and Star32 maps to
        // Star32. A star count with no test here would fall through to Unspecified at the end.
        if (shapeTypeValue == ShapeTypeValues.Star4)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star4;
        if (shapeTypeValue == ShapeTypeValues.Star5)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star5;
        if (shapeTypeValue == ShapeTypeValues.Star6)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star6;
        if (shapeTypeValue == ShapeTypeValues.Star7)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star7;
        if (shapeTypeValue == ShapeTypeValues.Star8)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star8;
        if (shapeTypeValue == ShapeTypeValues.Star10)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star10;
        if (shapeTypeValue == ShapeTypeValues.Star12)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star12;
        if (shapeTypeValue == ShapeTypeValues.Star16)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star16;
        if (shapeTypeValue == ShapeTypeValues.Star24)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star24;
        if (shapeTypeValue == ShapeTypeValues.Star32)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Star32;
        // The rounded and snipped rectangle family shortens "Rectangle" to "Rect" and "Diagonal"
        // to "Diag". For example, Round2DiagonalRectangle returns Round2DiagRect and
        // Snip2SameRectangle returns Snip2SameRect. SnipRoundRectangle is its own case and is
        // separate from both the Round and the Snip families.
        if (shapeTypeValue == ShapeTypeValues.RoundRectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.RoundRect;
        if (shapeTypeValue == ShapeTypeValues.Round1Rectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Round1Rect;
        if (shapeTypeValue == ShapeTypeValues.Round2SameRectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Round2SameRect;
        if (shapeTypeValue == ShapeTypeValues.Round2DiagonalRectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Round2DiagRect;
        if (shapeTypeValue == ShapeTypeValues.SnipRoundRectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.SnipRoundRect;
        if (shapeTypeValue == ShapeTypeValues.Snip1Rectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Snip1Rect;
        if (shapeTypeValue == ShapeTypeValues.Snip2SameRectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Snip2SameRect;
        if (shapeTypeValue == ShapeTypeValues.Snip2DiagonalRectangle)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Snip2DiagRect;
        if (shapeTypeValue == ShapeTypeValues.Plaque)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Plaque;
        // Ellipse has its own test. It is not folded into the other round shapes checked further
        // down, such as Donut, Pie, Chord or Arc.
        if (shapeTypeValue == ShapeTypeValues.Ellipse)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Ellipse;
        if (shapeTypeValue == ShapeTypeValues.Teardrop)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Teardrop;
        if (shapeTypeValue == ShapeTypeValues.HomePlate)
            return Bradavel.Coworker.Pptx.ShapeGeometry.HomePlate;
        if (shapeTypeValue == ShapeTypeValues.Chevron)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Chevron;
        if (shapeTypeValue == ShapeTypeValues.PieWedge)
            return Bradavel.Coworker.Pptx.ShapeGeometry.PieWedge;
        // PieWedge is tested before Pie. Because these are exact equality checks, neither one
        // shadows the other, and each keeps its own result.
        if (shapeTypeValue == ShapeTypeValues.Pie)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Pie;
        if (shapeTypeValue == ShapeTypeValues.BlockArc)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BlockArc;
        if (shapeTypeValue == ShapeTypeValues.Donut)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Donut;
        if (shapeTypeValue == ShapeTypeValues.NoSmoking)
            return Bradavel.Coworker.Pptx.ShapeGeometry.NoSmoking;
        // Straight block arrows come first, then the combined-direction arrows, then the arrow
        // callouts. Each direction stays distinct, so LeftRightArrow and LeftArrow give different
        // results.
        if (shapeTypeValue == ShapeTypeValues.RightArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.RightArrow;
        if (shapeTypeValue == ShapeTypeValues.LeftArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftArrow;
        if (shapeTypeValue == ShapeTypeValues.UpArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.UpArrow;
        if (shapeTypeValue == ShapeTypeValues.DownArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.DownArrow;
        if (shapeTypeValue == ShapeTypeValues.StripedRightArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.StripedRightArrow;
        if (shapeTypeValue == ShapeTypeValues.NotchedRightArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.NotchedRightArrow;
        if (shapeTypeValue == ShapeTypeValues.BentUpArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BentUpArrow;
        if (shapeTypeValue == ShapeTypeValues.LeftRightArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftRightArrow;
        if (shapeTypeValue == ShapeTypeValues.UpDownArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.UpDownArrow;
        if (shapeTypeValue == ShapeTypeValues.LeftUpArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftUpArrow;
        if (shapeTypeValue == ShapeTypeValues.LeftRightUpArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftRightUpArrow;
        if (shapeTypeValue == ShapeTypeValues.QuadArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.QuadArrow;
        // Arrow callouts form a separate group from plain arrows. For example, LeftArrowCallout
        // returns LeftArrowCallout, not LeftArrow.
        if (shapeTypeValue == ShapeTypeValues.LeftArrowCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftArrowCallout;
        if (shapeTypeValue == ShapeTypeValues.RightArrowCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.RightArrowCallout;
        if (shapeTypeValue == ShapeTypeValues.UpArrowCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.UpArrowCallout;
        if (shapeTypeValue == ShapeTypeValues.DownArrowCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.DownArrowCallout;
        if (shapeTypeValue == ShapeTypeValues.LeftRightArrowCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftRightArrowCallout;
        if (shapeTypeValue == ShapeTypeValues.UpDownArrowCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.UpDownArrowCallout;
        if (shapeTypeValue == ShapeTypeValues.QuadArrowCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.QuadArrowCallout;
        if (shapeTypeValue == ShapeTypeValues.BentArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BentArrow;
        // UTurnArrow maps to UturnArrow, with a lower-case t. The casing of a target member does
        // not have to match the source member.
        if (shapeTypeValue == ShapeTypeValues.UTurnArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.UturnArrow;
        // Circular and curved arrows each keep their direction in the target name, for example
        // LeftRightCircularArrow to LeftRightCircularArrow.
        if (shapeTypeValue == ShapeTypeValues.CircularArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CircularArrow;
        if (shapeTypeValue == ShapeTypeValues.LeftCircularArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftCircularArrow;
        if (shapeTypeValue == ShapeTypeValues.LeftRightCircularArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftRightCircularArrow;
        if (shapeTypeValue == ShapeTypeValues.CurvedRightArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedRightArrow;
        if (shapeTypeValue == ShapeTypeValues.CurvedLeftArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedLeftArrow;
        if (shapeTypeValue == ShapeTypeValues.CurvedUpArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedUpArrow;
        if (shapeTypeValue == ShapeTypeValues.CurvedDownArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedDownArrow;
        if (shapeTypeValue == ShapeTypeValues.SwooshArrow)
            return Bradavel.Coworker.Pptx.ShapeGeometry.SwooshArrow;
        // The symbol and miscellaneous presets from here to Plus map one-for-one under the same
        // names, except DiagonalStripe, which is shortened as noted above.
        if (shapeTypeValue == ShapeTypeValues.Cube)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Cube;
        if (shapeTypeValue == ShapeTypeValues.Can)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Can;
        if (shapeTypeValue == ShapeTypeValues.LightningBolt)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LightningBolt;
        if (shapeTypeValue == ShapeTypeValues.Heart)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Heart;
        if (shapeTypeValue == ShapeTypeValues.Sun)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Sun;
        if (shapeTypeValue == ShapeTypeValues.Moon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Moon;
        if (shapeTypeValue == ShapeTypeValues.SmileyFace)
            return Bradavel.Coworker.Pptx.ShapeGeometry.SmileyFace;
        // The two irregular seal presets are kept apart by their numeric suffix, 1 or 2.
        if (shapeTypeValue == ShapeTypeValues.IrregularSeal1)
            return Bradavel.Coworker.Pptx.ShapeGeometry.IrregularSeal1;
        if (shapeTypeValue == ShapeTypeValues.IrregularSeal2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.IrregularSeal2;
        if (shapeTypeValue == ShapeTypeValues.FoldedCorner)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FoldedCorner;
        if (shapeTypeValue == ShapeTypeValues.Bevel)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Bevel;
        if (shapeTypeValue == ShapeTypeValues.Frame)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Frame;
        if (shapeTypeValue == ShapeTypeValues.HalfFrame)
            return Bradavel.Coworker.Pptx.ShapeGeometry.HalfFrame;
        if (shapeTypeValue == ShapeTypeValues.Corner)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Corner;
        if (shapeTypeValue == ShapeTypeValues.DiagonalStripe)
            return Bradavel.Coworker.Pptx.ShapeGeometry.DiagStripe;
        if (shapeTypeValue == ShapeTypeValues.Chord)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Chord;
        if (shapeTypeValue == ShapeTypeValues.Arc)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Arc;
        // Single brackets and braces are checked before their paired forms. Exact matching means
        // BracketPair never resolves to LeftBracket or RightBracket.
        if (shapeTypeValue == ShapeTypeValues.LeftBracket)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftBracket;
        if (shapeTypeValue == ShapeTypeValues.RightBracket)
            return Bradavel.Coworker.Pptx.ShapeGeometry.RightBracket;
        if (shapeTypeValue == ShapeTypeValues.LeftBrace)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftBrace;
        if (shapeTypeValue == ShapeTypeValues.RightBrace)
            return Bradavel.Coworker.Pptx.ShapeGeometry.RightBrace;
        if (shapeTypeValue == ShapeTypeValues.BracketPair)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BracketPair;
        if (shapeTypeValue == ShapeTypeValues.BracePair)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BracePair;
        // The connector presets carry a numeric suffix that this code copies across unchanged. For
        // example, BentConnector3 returns BentConnector3 and CurvedConnector5 returns
        // CurvedConnector5.
        if (shapeTypeValue == ShapeTypeValues.StraightConnector1)
            return Bradavel.Coworker.Pptx.ShapeGeometry.StraightConnector1;
        if (shapeTypeValue == ShapeTypeValues.BentConnector2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BentConnector2;
        if (shapeTypeValue == ShapeTypeValues.BentConnector3)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BentConnector3;
        if (shapeTypeValue == ShapeTypeValues.BentConnector4)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BentConnector4;
        if (shapeTypeValue == ShapeTypeValues.BentConnector5)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BentConnector5;
        if (shapeTypeValue == ShapeTypeValues.CurvedConnector2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedConnector2;
        if (shapeTypeValue == ShapeTypeValues.CurvedConnector3)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedConnector3;
        if (shapeTypeValue == ShapeTypeValues.CurvedConnector4)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedConnector4;
        if (shapeTypeValue == ShapeTypeValues.CurvedConnector5)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CurvedConnector5;
        // Callouts come in plain, Accent, Border and AccentBorder variants, each with suffixes 1
        // to 3. Every combination has its own test, so AccentBorderCallout2 returns
        // AccentBorderCallout2 and not a plainer variant.
        if (shapeTypeValue == ShapeTypeValues.Callout1)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Callout1;
        if (shapeTypeValue == ShapeTypeValues.Callout2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Callout2;
        if (shapeTypeValue == ShapeTypeValues.Callout3)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Callout3;
        if (shapeTypeValue == ShapeTypeValues.AccentCallout1)
            return Bradavel.Coworker.Pptx.ShapeGeometry.AccentCallout1;
        if (shapeTypeValue == ShapeTypeValues.AccentCallout2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.AccentCallout2;
        if (shapeTypeValue == ShapeTypeValues.AccentCallout3)
            return Bradavel.Coworker.Pptx.ShapeGeometry.AccentCallout3;
        if (shapeTypeValue == ShapeTypeValues.BorderCallout1)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BorderCallout1;
        if (shapeTypeValue == ShapeTypeValues.BorderCallout2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BorderCallout2;
        if (shapeTypeValue == ShapeTypeValues.BorderCallout3)
            return Bradavel.Coworker.Pptx.ShapeGeometry.BorderCallout3;
        if (shapeTypeValue == ShapeTypeValues.AccentBorderCallout1)
            return Bradavel.Coworker.Pptx.ShapeGeometry.AccentBorderCallout1;
        if (shapeTypeValue == ShapeTypeValues.AccentBorderCallout2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.AccentBorderCallout2;
        if (shapeTypeValue == ShapeTypeValues.AccentBorderCallout3)
            return Bradavel.Coworker.Pptx.ShapeGeometry.AccentBorderCallout3;
        // The wedge callouts shorten "Rectangle" to "Rect". For example,
        // WedgeRoundRectangleCallout returns WedgeRoundRectCallout, while WedgeEllipseCallout
        // keeps its name.
        if (shapeTypeValue == ShapeTypeValues.WedgeRectangleCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.WedgeRectCallout;
        if (shapeTypeValue == ShapeTypeValues.WedgeRoundRectangleCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.WedgeRoundRectCallout;
        if (shapeTypeValue == ShapeTypeValues.WedgeEllipseCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.WedgeEllipseCallout;
        // CloudCallout and Cloud are different presets and get different results, even though one
        // name contains the other.
        if (shapeTypeValue == ShapeTypeValues.CloudCallout)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CloudCallout;
        if (shapeTypeValue == ShapeTypeValues.Cloud)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Cloud;
        // The ribbon and scroll presets map by identical names. Ribbon, Ribbon2, EllipseRibbon and
        // EllipseRibbon2 stay four separate results.
        if (shapeTypeValue == ShapeTypeValues.Ribbon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Ribbon;
        if (shapeTypeValue == ShapeTypeValues.Ribbon2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Ribbon2;
        if (shapeTypeValue == ShapeTypeValues.EllipseRibbon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.EllipseRibbon;
        if (shapeTypeValue == ShapeTypeValues.EllipseRibbon2)
            return Bradavel.Coworker.Pptx.ShapeGeometry.EllipseRibbon2;
        if (shapeTypeValue == ShapeTypeValues.LeftRightRibbon)
            return Bradavel.Coworker.Pptx.ShapeGeometry.LeftRightRibbon;
        if (shapeTypeValue == ShapeTypeValues.VerticalScroll)
            return Bradavel.Coworker.Pptx.ShapeGeometry.VerticalScroll;
        if (shapeTypeValue == ShapeTypeValues.HorizontalScroll)
            return Bradavel.Coworker.Pptx.ShapeGeometry.HorizontalScroll;
        if (shapeTypeValue == ShapeTypeValues.Wave)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Wave;
        if (shapeTypeValue == ShapeTypeValues.DoubleWave)
            return Bradavel.Coworker.Pptx.ShapeGeometry.DoubleWave;
        // Plus is the general cross shape. MathPlus, tested near the end, is a separate preset
        // with its own result, and ChartPlus is different again.
        if (shapeTypeValue == ShapeTypeValues.Plus)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Plus;
        // The flowchart presets map one-for-one, keeping the FlowChart prefix and the rest of the
        // name unchanged. For example, FlowChartMultidocument returns FlowChartMultidocument with
        // a lower-case d, matching the source spelling.
        if (shapeTypeValue == ShapeTypeValues.FlowChartProcess)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartProcess;
        if (shapeTypeValue == ShapeTypeValues.FlowChartDecision)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartDecision;
        if (shapeTypeValue == ShapeTypeValues.FlowChartInputOutput)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartInputOutput;
        if (shapeTypeValue == ShapeTypeValues.FlowChartPredefinedProcess)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartPredefinedProcess;
        if (shapeTypeValue == ShapeTypeValues.FlowChartInternalStorage)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartInternalStorage;
        if (shapeTypeValue == ShapeTypeValues.FlowChartDocument)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartDocument;
        if (shapeTypeValue == ShapeTypeValues.FlowChartMultidocument)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartMultidocument;
        if (shapeTypeValue == ShapeTypeValues.FlowChartTerminator)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartTerminator;
        if (shapeTypeValue == ShapeTypeValues.FlowChartPreparation)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartPreparation;
        if (shapeTypeValue == ShapeTypeValues.FlowChartManualInput)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartManualInput;
        if (shapeTypeValue == ShapeTypeValues.FlowChartManualOperation)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartManualOperation;
        // FlowChartConnector is a flowchart symbol. It is unrelated to the connector line presets
        // tested above, and it returns its own FlowChart-prefixed result.
        if (shapeTypeValue == ShapeTypeValues.FlowChartConnector)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartConnector;
        if (shapeTypeValue == ShapeTypeValues.FlowChartPunchedCard)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartPunchedCard;
        if (shapeTypeValue == ShapeTypeValues.FlowChartPunchedTape)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartPunchedTape;
        if (shapeTypeValue == ShapeTypeValues.FlowChartSummingJunction)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartSummingJunction;
        if (shapeTypeValue == ShapeTypeValues.FlowChartOr)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartOr;
        if (shapeTypeValue == ShapeTypeValues.FlowChartCollate)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartCollate;
        if (shapeTypeValue == ShapeTypeValues.FlowChartSort)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartSort;
        if (shapeTypeValue == ShapeTypeValues.FlowChartExtract)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartExtract;
        if (shapeTypeValue == ShapeTypeValues.FlowChartMerge)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartMerge;
        if (shapeTypeValue == ShapeTypeValues.FlowChartOfflineStorage)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartOfflineStorage;
        if (shapeTypeValue == ShapeTypeValues.FlowChartOnlineStorage)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartOnlineStorage;
        if (shapeTypeValue == ShapeTypeValues.FlowChartMagneticTape)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartMagneticTape;
        if (shapeTypeValue == ShapeTypeValues.FlowChartMagneticDisk)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartMagneticDisk;
        if (shapeTypeValue == ShapeTypeValues.FlowChartMagneticDrum)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartMagneticDrum;
        if (shapeTypeValue == ShapeTypeValues.FlowChartDisplay)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartDisplay;
        if (shapeTypeValue == ShapeTypeValues.FlowChartDelay)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartDelay;
        if (shapeTypeValue == ShapeTypeValues.FlowChartAlternateProcess)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartAlternateProcess;
        // FlowChartOffpageConnector is the last flowchart test. A value that reaches the following
        // tests has matched no flowchart preset.
        if (shapeTypeValue == ShapeTypeValues.FlowChartOffpageConnector)
            return Bradavel.Coworker.Pptx.ShapeGeometry.FlowChartOffpageConnector;
        // The action button presets keep the ActionButton prefix, so ActionButtonForwardNext
        // returns ActionButtonForwardNext.
        if (shapeTypeValue == ShapeTypeValues.ActionButtonBlank)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonBlank;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonHome)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonHome;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonHelp)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonHelp;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonInformation)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonInformation;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonForwardNext)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonForwardNext;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonBackPrevious)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonBackPrevious;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonEnd)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonEnd;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonBeginning)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonBeginning;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonReturn)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonReturn;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonDocument)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonDocument;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonSound)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonSound;
        if (shapeTypeValue == ShapeTypeValues.ActionButtonMovie)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ActionButtonMovie;
        // The remaining tests cover gears, a funnel, the math operator shapes, tab shapes and
        // chart markers, all mapped under identical names.
        if (shapeTypeValue == ShapeTypeValues.Gear6)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Gear6;
        if (shapeTypeValue == ShapeTypeValues.Gear9)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Gear9;
        if (shapeTypeValue == ShapeTypeValues.Funnel)
            return Bradavel.Coworker.Pptx.ShapeGeometry.Funnel;
        if (shapeTypeValue == ShapeTypeValues.MathPlus)
            return Bradavel.Coworker.Pptx.ShapeGeometry.MathPlus;
        if (shapeTypeValue == ShapeTypeValues.MathMinus)
            return Bradavel.Coworker.Pptx.ShapeGeometry.MathMinus;
        if (shapeTypeValue == ShapeTypeValues.MathMultiply)
            return Bradavel.Coworker.Pptx.ShapeGeometry.MathMultiply;
        if (shapeTypeValue == ShapeTypeValues.MathDivide)
            return Bradavel.Coworker.Pptx.ShapeGeometry.MathDivide;
        if (shapeTypeValue == ShapeTypeValues.MathEqual)
            return Bradavel.Coworker.Pptx.ShapeGeometry.MathEqual;
        if (shapeTypeValue == ShapeTypeValues.MathNotEqual)
            return Bradavel.Coworker.Pptx.ShapeGeometry.MathNotEqual;
        // CornerTabs, SquareTabs and PlaqueTabs are separate from Corner and Plaque tested
        // earlier, and each returns its own result.
        if (shapeTypeValue == ShapeTypeValues.CornerTabs)
            return Bradavel.Coworker.Pptx.ShapeGeometry.CornerTabs;
        if (shapeTypeValue == ShapeTypeValues.SquareTabs)
            return Bradavel.Coworker.Pptx.ShapeGeometry.SquareTabs;
        if (shapeTypeValue == ShapeTypeValues.PlaqueTabs)
            return Bradavel.Coworker.Pptx.ShapeGeometry.PlaqueTabs;
        // The chart marker presets ChartX, ChartStar and ChartPlus come last. A value that gets
        // past them has matched none of the tests.
        if (shapeTypeValue == ShapeTypeValues.ChartX)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ChartX;
        if (shapeTypeValue == ShapeTypeValues.ChartStar)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ChartStar;
        if (shapeTypeValue == ShapeTypeValues.ChartPlus)
            return Bradavel.Coworker.Pptx.ShapeGeometry.ChartPlus;

        // This is the fallback for any preset with no test above, and it returns the same value
        // used for null. A preset added to the library later lands here until a matching test is
        // written, so a missing mapping shows up as Unspecified rather than as an exception.
        return Bradavel.Coworker.Pptx.ShapeGeometry.Unspecified;
    }

}
