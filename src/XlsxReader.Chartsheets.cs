/*
 * Turns a chartsheet into a single-drawing list by converting the chart space of its first chart
 * part with the presentation reader, or returns null.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using Bradavel.Coworker.Pptx;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using A14 = DocumentFormat.OpenXml.Office2010.Drawing;
using A16 = DocumentFormat.OpenXml.Office2016.Drawing;
using A15 = DocumentFormat.OpenXml.Office2013.Drawing.Chart;
using X = Bradavel.Coworker.Xlsx;

public static partial class XlsxReader {
    private static List<X.Drawing> ExtractChartsFromChartsheet(ChartsheetPart chartsheetPart, X.Workbook workbook) {
        // Prefers a chart under the drawings part and falls back to one attached directly to the
        // chartsheet; any further charts are ignored.
        var chartPart = chartsheetPart.DrawingsPart?.GetPartsOfType<ChartPart>().FirstOrDefault()
            ?? chartsheetPart.GetPartsOfType<ChartPart>().FirstOrDefault();
        if (chartPart == null) {
            return null;
        }

        var result = PptxReader.ExtractFromChartSpace(chartPart.ChartSpace);

        // A null from the converter also yields null, not an empty list.
        if (result == null) {
            return null;
        }

        return [
            new X.Drawing {
                Chart = result
            }
        ];
    }
}
