/*
 * Yields a slicers part's slicer elements, giving an empty sequence when either the part or its
 * root element is null.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;

public static partial class XlsxReader
{
    private static IEnumerable<X14.Slicer> EnumerateSlicerElements(SlicersPart slicersPart)
    {
        X14.Slicers slicers = slicersPart?.Slicers;
        return slicers == null ? Enumerable.Empty<X14.Slicer>() : slicers.Elements<X14.Slicer>();
    }
}
