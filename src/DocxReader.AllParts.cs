using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;

public static partial class DocxReader
{
    /// <summary>Every part of the package, each once; the same walk as the pptx reader's.</summary>
    private static IEnumerable<OpenXmlPart> AllParts(OpenXmlPackage package) => PptxReader.AllParts(package);
}
