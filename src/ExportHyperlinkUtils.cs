using System;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;

/// a:hlinkClick for the pptx writers: the inverse of the readers' hyperlink parsing, which take
/// Uri and IsExternal from the part's hyperlink relationship and Action from the attribute.
internal static class ExportHyperlinkUtils
{
    internal static HyperlinkOnClick? CreateHyperlinkOnClick(OpenXmlPart part, Bradavel.Coworker.Pptx.Hyperlink? hyperlink)
    {
        if (hyperlink is null)
        {
            return null;
        }

        // Id is set before the Uri check, so a link with only an Action still writes the id
        // attribute, left empty.
        var hyperlinkOnClick = new HyperlinkOnClick { Id = string.Empty };
        if (!string.IsNullOrEmpty(hyperlink.Uri))
        {
            // Each call adds a new hyperlink relationship, so the same Uri used twice gets two
            // ids.
            hyperlinkOnClick.Id = part.AddHyperlinkRelationship(new Uri(hyperlink.Uri, UriKind.RelativeOrAbsolute), hyperlink.IsExternal).Id;
        }

        if (!string.IsNullOrEmpty(hyperlink.Action))
        {
            hyperlinkOnClick.Action = hyperlink.Action;
        }

        return hyperlinkOnClick;
    }
}
