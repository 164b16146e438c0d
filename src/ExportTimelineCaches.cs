/*
 * Copies each timeline cache definition in the workbook part into a new TimelineCache on the
 * workbook model, keeping only its name. Parts without a definition are skipped, and nothing
 * happens when the document has no workbook part.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

internal static class ExportTimelineCaches
{
    public static void ExtractTimelineCaches(SpreadsheetDocument doc, Bradavel.Coworker.Xlsx.Workbook workbook)
    {
        var wbPart = doc.WorkbookPart;
        if (wbPart is null)
            return;

        foreach (var timelineCachePart in wbPart.TimeLineCacheParts)
        {
            var defn = timelineCachePart.TimelineCacheDefinition;
            if (defn is null)
                continue;

            var timelineCache = new Bradavel.Coworker.Xlsx.TimelineCache();
            // When the definition has no name attribute, the model's name keeps its default.
            if (defn.Name is not null)
                timelineCache.Name = defn.Name.Value;

            workbook.TimelineCaches.Add(timelineCache);
        }
    }
}
