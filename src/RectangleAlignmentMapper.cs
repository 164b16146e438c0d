/// <summary>
/// Converts rectangle alignments in both directions between the Open XML SDK's DrawingML values and
/// the Bradavel.Coworker.Pptx type, covering nine anchor positions: four corners, four edge
/// midpoints and the center. The two methods pair the same nine values both ways, so a value passed
/// through MapFromSdk and then MapToSdk comes back unchanged. No state is kept between calls. Any
/// value outside the nine throws InvalidOperationException instead of falling back to a default.
/// </summary>
internal static class RectangleAlignmentMapper
{
    /// <summary>
    /// Tests the nine SDK values one by one in reading order, top row first, and returns on the
    /// first match; for example, RectangleAlignmentValues.BottomRight falls through eight checks
    /// before returning RectangleAlignment.BottomRight.
    /// </summary>
    internal static Bradavel.Coworker.Pptx.RectangleAlignment MapFromSdk(DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues alignment)
    {
        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.TopLeft)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.TopLeft;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Top)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.Top;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.TopRight)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.TopRight;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Left)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.Left;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Center)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.Center;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Right)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.Right;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.BottomLeft)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.BottomLeft;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Bottom)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.Bottom;
        }

        if (alignment == DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.BottomRight)
        {
            return Bradavel.Coworker.Pptx.RectangleAlignment.BottomRight;
        }

        // Reached for any SDK value that is not one of the nine, so a new alignment needs a branch
        // here and a matching one in MapToSdk to keep the round trip intact.
        throw new System.InvalidOperationException($"Unsupported DrawingML rectangle alignment {alignment}.");
    }

    /// <summary>
    /// Runs the mapping in reverse, with the same nine pairs in the same order; for example,
    /// RectangleAlignment.Center returns RectangleAlignmentValues.Center after five checks.
    /// </summary>
    internal static DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues MapToSdk(Bradavel.Coworker.Pptx.RectangleAlignment alignment)
    {
        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.TopLeft)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.TopLeft;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.Top)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Top;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.TopRight)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.TopRight;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.Left)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Left;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.Center)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Center;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.Right)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Right;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.BottomLeft)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.BottomLeft;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.Bottom)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.Bottom;
        }

        if (alignment == Bradavel.Coworker.Pptx.RectangleAlignment.BottomRight)
        {
            return DocumentFormat.OpenXml.Drawing.RectangleAlignmentValues.BottomRight;
        }

        // Hit for any value other than the nine listed members; the message says "proto" so this
        // failure can be told apart from the one in MapFromSdk.
        throw new System.InvalidOperationException($"Unsupported proto rectangle alignment {alignment}.");
    }
}
