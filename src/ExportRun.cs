using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Bradavel.Coworker.Pptx;


/// <summary>
/// Builds OpenXml <see cref="Run"/> elements from protocol <see cref="TextRun"/> messages.
/// </summary>
internal static class ExportRun
{
    /// <summary>
    /// Creates a <see cref="Run"/> element from a <see cref="TextRun"/> proto,
    /// applying the pre-translated run properties.
    /// </summary>
    public static OpenXmlElement BuildRun(TextRun protoRun, RunProperties? runProps)
    {
        // Empty property containers are treated like null, so no bare <a:rPr/> is written.
        bool hasProps = HasRunPropertyContent(runProps);

        // A run of exactly "\n" becomes an <a:br> break, keeping its formatting.
        if (string.Equals(protoRun.Text, "\n", StringComparison.Ordinal))
        {
            var breakElement = new Break();
            if (hasProps)
                breakElement.RunProperties = runProps;
            return breakElement;
        }

        var run = new Run();
        if (hasProps)
            run.RunProperties = runProps;
        // Null text is written as empty so <a:t> is always present.
        run.Text = new Text { Text = protoRun.Text ?? string.Empty };
        return run;
    }

    /// <summary>
    /// True when an OOXML run property container has any attributes or child elements.
    /// </summary>
    internal static bool HasRunPropertyContent(RunProperties? runProps) =>
        runProps != null && (runProps.HasAttributes || runProps.ChildElements.Count > 0);
}
