using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = Bradavel.Coworker.Pptx;

/// a:hlinkClick for shapes, frames and runs: the inverse of the pptx reader's hyperlink parsing.
internal static class ExportHyperlinkUtils
{
    /// A link to a part of the package (e.g. a slide jump) relates to that part;
    /// any other URI gets a hyperlink relationship on hostPart.
    internal static A.HyperlinkOnClick? CreateHyperlinkOnClick(OpenXmlPart hostPart, P.Hyperlink? hyperlink)
    {
        if (hyperlink is null)
        {
            return null;
        }

        var result = new A.HyperlinkOnClick { Id = string.Empty };
        if (!string.IsNullOrEmpty(hyperlink.Action))
        {
            result.Action = hyperlink.Action;
        }

        if (!string.IsNullOrEmpty(hyperlink.Uri))
        {
            var target = hyperlink.IsExternal
                ? null
                : hostPart.OpenXmlPackage.GetAllParts().FirstOrDefault(part => part.Uri.ToString() == hyperlink.Uri);
            result.Id = target is not null
                ? hostPart.CreateRelationshipToPart(target)
                : hostPart.AddHyperlinkRelationship(new Uri(hyperlink.Uri, UriKind.RelativeOrAbsolute), hyperlink.IsExternal).Id;
        }

        return result;
    }
}
