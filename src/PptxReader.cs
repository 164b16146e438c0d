using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using System.Runtime.InteropServices.JavaScript;
using Google.Protobuf;
using Bradavel.Coworker.Pptx;
using static Bradavel.Coworker.Pptx.Line.Types;

public partial class PptxReader
{
  /// <summary>
  /// A missing or unrecognised cap maps to Unspecified.
  /// </summary>
  private static LineCap MapCapToProto(System.Nullable<LineCapValues> cap)
  {
    return
        !cap.HasValue ? LineCap.Unspecified :
        cap.Value == LineCapValues.Flat ? LineCap.Flat :
        cap.Value == LineCapValues.Round ? LineCap.Round :
        cap.Value == LineCapValues.Square ? LineCap.Square :
        LineCap.Unspecified;
  }

  /// <summary>
  /// The join kind comes from the element's type. A null or other element gives Unspecified.
  /// </summary>
  private static LineJoin MapJoinToProto(DocumentFormat.OpenXml.OpenXmlElement join)
  {
    return
        join is Round ? LineJoin.Round :
        join is Bevel ? LineJoin.Bevel :
        join is Miter ? LineJoin.Miter :
        LineJoin.Unspecified;
  }

  public static (List<LevelStyle>, List<Bradavel.Coworker.Pptx.Paragraph>, TextStyle) ParseTextBodyCore(DocumentFormat.OpenXml.Drawing.BodyProperties bodyProperties, DocumentFormat.OpenXml.Drawing.ListStyle listStyle, IEnumerable<DocumentFormat.OpenXml.Drawing.Paragraph> paragraphs, bool flag, OpenXmlPart part)
  {
    // The text style is always non-null here, even when bodyProperties is null. The level styles
    // are null only when there is no list style.
    TextStyle textStyle = new TextStyle(); PopulateTextStyleFromBodyProperties(textStyle, bodyProperties);
    List<LevelStyle> levelStyles = listStyle == null ? null : ParseLevelStyles(listStyle.Elements<TextParagraphPropertiesType>(), part); List<Bradavel.Coworker.Pptx.Paragraph> parsedParagraphs = ParseParagraphs(paragraphs, part);
    return (levelStyles, parsedParagraphs, textStyle);
  }

  private static bool PopulateTextStyleFromBodyProperties(TextStyle style, DocumentFormat.OpenXml.Drawing.BodyProperties properties)
  {
    if (properties == null)
      return false;
    var changed = false;
    // Insets are copied as raw EMU values without conversion. Each field is written only when the
    // attribute is present, so absent attributes keep their defaults.
    if (properties.BottomInset?.Value is int bottomInset)
      { style.BottomInset = bottomInset; changed = true; }
    if (properties.LeftInset?.Value is int leftInset)
      { style.LeftInset = leftInset; changed = true; }
    if (properties.RightInset?.Value is int rightInset)
      { style.RightInset = rightInset; changed = true; }
    if (properties.TopInset?.Value is int topInset)
      { style.TopInset = topInset; changed = true; }
    if (properties.Rotation?.Value is int rotation)
      { style.Rotation = (int)System.Math.Round(rotation / 60000.0); changed = true; }
    if (properties.ColumnCount?.Value is int columnCount)
      { style.ColumnCount = columnCount; changed = true; }
    if (properties.ColumnSpacing?.Value is int columnSpacing)
      { style.ColumnSpacing = columnSpacing; changed = true; }
    if (properties.RightToLeftColumns?.Value is bool rightToLeftColumns)
      { style.RightToLeftColumns = rightToLeftColumns; changed = true; }
    if (properties.AnchorCenter?.Value is bool anchorCenter)
      { style.AnchorCenter = anchorCenter; changed = true; }
    if (properties.Wrap?.Value is TextWrappingValues wrap)
      { style.Wrap = WrapToTextWrappingType(wrap); changed = true; }
    if (ParseAutoFit(properties) is TextAutoFit autoFit)
      { style.AutoFit = autoFit; changed = true; }
    if (properties.UseParagraphSpacing?.Value is bool useParagraphSpacing)
      { style.UseParagraphSpacing = useParagraphSpacing; changed = true; }
    // HasValue is checked before Value is read, so a missing or unparsed anchor is skipped.
    if (properties.Anchor?.HasValue == true && properties.Anchor.Value is TextAnchoringTypeValues anchor)
      { style.Anchor = AnchorToAnchorType(anchor); changed = true; }
    if (properties.Vertical?.Value is TextVerticalValues vertical)
      { style.Vertical = VerticalToVerticalType(vertical); changed = true; }
    return changed;
  }

  /// <summary>
  /// Only the first matching child counts, checked in the order none, normal, shape. A null return
  /// leaves style.AutoFit unset rather than writing an empty message.
  /// </summary>
  private static TextAutoFit ParseAutoFit(DocumentFormat.OpenXml.Drawing.BodyProperties properties)
  {
    if (properties.GetFirstChild<NoAutoFit>() != null)
      return new TextAutoFit() { NoAutofit = new TextAutoFit.Types.NoAutoFit() };
    if (properties.GetFirstChild<NormalAutoFit>() is NormalAutoFit normal)
    {
      var normalAutoFit = new TextAutoFit.Types.NormalAutoFit();
      // FontScale and LineSpaceReduction are copied only when present, leaving absent ones at
      // their proto defaults.
      if (normal.FontScale?.Value is int fontScale)
        normalAutoFit.FontScale = fontScale;
      if (normal.LineSpaceReduction?.Value is int lineSpaceReduction)
        normalAutoFit.LineSpaceReduction = lineSpaceReduction;
      return new TextAutoFit() { NormalAutoFit = normalAutoFit };
    }
    if (properties.GetFirstChild<ShapeAutoFit>() != null)
      return new TextAutoFit() { ShapeAutoFit = new TextAutoFit.Types.ShapeAutoFit() };
    return null;
  }

  /// <summary>
  /// A null body yields the default tuple, with all three members null.
  /// </summary>
  public static (List<LevelStyle> LevelStyles, List<Bradavel.Coworker.Pptx.Paragraph> Paragraphs, TextStyle TextStyle) ParseTextBody(DocumentFormat.OpenXml.Presentation.TextBody body, bool flag, OpenXmlPart part)
  {
    return body == null ? default : ParseTextBodyCore(body.BodyProperties, body.ListStyle, body.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>(), flag, part);
  }

  public static (List<LevelStyle> LevelStyles, List<Bradavel.Coworker.Pptx.Paragraph> Paragraphs, TextStyle TextStyle) ParseTextBody(DocumentFormat.OpenXml.Drawing.TextBody body, bool flag, OpenXmlPart part)
  {
    return body == null ? default : ParseTextBodyCore(body.BodyProperties, body.ListStyle, body.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>(), flag, part);
  }

  public static (List<LevelStyle> LevelStyles, List<Bradavel.Coworker.Pptx.Paragraph> Paragraphs, TextStyle TextStyle) ParseTextBody(DocumentFormat.OpenXml.Drawing.Diagrams.TextBody body, bool flag, OpenXmlPart part)
  {
    return body == null ? default : ParseTextBodyCore(body.BodyProperties, body.ListStyle, body.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>(), flag, part);
  }

  public static (List<LevelStyle> LevelStyles, List<Bradavel.Coworker.Pptx.Paragraph> Paragraphs, TextStyle TextStyle) ParseTextBody(DocumentFormat.OpenXml.Drawing.Spreadsheet.TextBody body, bool flag, OpenXmlPart part)
  {
    return body == null ? default : ParseTextBodyCore(body.BodyProperties, body.ListStyle, body.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>(), flag, part);
  }

  public static (List<LevelStyle> LevelStyles, List<Bradavel.Coworker.Pptx.Paragraph> Paragraphs, TextStyle TextStyle) ParseTextBody(DocumentFormat.OpenXml.Office.Drawing.TextBody body, bool flag, OpenXmlPart part)
  {
    return body == null ? default : ParseTextBodyCore(body.BodyProperties, body.ListStyle, body.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>(), flag, part);
  }

  private static PresentationViewProperties ExtractPresentationViewProperties(DocumentFormat.OpenXml.Presentation.ViewProperties viewProperties)
  {
    if (viewProperties == null)
      return null;
    PresentationViewProperties result = new PresentationViewProperties();
    var changed = false; var gridSpacing = viewProperties.GridSpacing;
    if (gridSpacing?.Cx?.Value is long gridCx)
      { result.GridSpacingCxEmu = gridCx; changed = true; }
    if (gridSpacing?.Cy?.Value is long gridCy)
      { result.GridSpacingCyEmu = gridCy; changed = true; }
    var commonSlideView = viewProperties.SlideViewProperties?.CommonSlideViewProperties;
    if (commonSlideView?.SnapToGrid?.Value is bool snapToGrid)
      { result.SlideViewSnapToGrid = snapToGrid; changed = true; }
    if (commonSlideView?.SnapToObjects?.Value is bool snapToObjects)
      { result.SlideViewSnapToObjects = snapToObjects; changed = true; }
    if (commonSlideView?.ShowGuides?.Value is bool showGuides)
      { result.SlideViewShowGuides = showGuides; changed = true; }
    // Returns null instead of an empty message when no grid or slide-view setting was present.
    return !changed ? null : result;
  }

  [System.Runtime.Versioning.SupportedOSPlatform("browser")]
  [JSExport]
  internal static byte[] ExtractPresentationArtifactBundle(byte[] pptxBytes, bool flag = false)
  {
    Presentation presentation = Presentation.Parser.ParseFrom(ExtractSlidesProto(pptxBytes, flag));
    // A missing id falls back to "presentation" and is written back, so the root artifact id
    // always matches the embedded presentation's id.
    string rootId = !string.IsNullOrEmpty(presentation.Id) ? presentation.Id : "presentation";
    if (string.IsNullOrEmpty(presentation.Id))
      presentation.Id = rootId;
    Bradavel.Coworker.Bundle.ArtifactBundle bundle = new Bradavel.Coworker.Bundle.ArtifactBundle { RootArtifactId = rootId };
    bundle.Artifacts.Add(new Bradavel.Coworker.Bundle.Artifact { Id = rootId, Presentation = presentation });
    using System.IO.MemoryStream input = new(pptxBytes);
    using PresentationDocument document = PresentationDocument.Open(input, false);
    // The same part can be reached through several relationships. Ordinal URI matching keeps each
    // workbook to a single artifact.
    HashSet<string> seenUris = new(StringComparer.Ordinal);
    // The package is reopened from the original bytes and read only, to find embedded workbooks
    // alongside the parsed presentation.
    foreach (OpenXmlPart part in AllParts(document))
    {
      if (IsWorkbookPackagePart(part))
      {
        string uri = part.Uri.ToString();
        if (seenUris.Add(uri))
        {
          byte[] workbookBytes = XlsxReader.ExtractEmbeddedXlsxProto(ReadPartBytes(part), flag);
          Bradavel.Coworker.Xlsx.Workbook workbook = Bradavel.Coworker.Xlsx.Workbook.Parser.ParseFrom(workbookBytes);
          // The part URI serves as the artifact id and is unique within the bundle because of the
          // set above.
          Bradavel.Coworker.Bundle.Artifact artifact = new() { Id = uri, Workbook = workbook };
          var fileName = System.IO.Path.GetFileName(part.Uri.OriginalString);
          // Title is set only when the URI ends in a file name.
          if (!string.IsNullOrEmpty(fileName))
            artifact.Title = fileName;
          bundle.Artifacts.Add(artifact);
        }
      }
    }
    using var output = new System.IO.MemoryStream();
    bundle.WriteTo(output);
    return output.ToArray();
  }

  /// <summary>
  /// The whole part is buffered in memory. The stream is opened for read only, so the package is
  /// not modified.
  /// </summary>
  private static byte[] ReadPartBytes(OpenXmlPart part)
  {
    using System.IO.Stream source = part.GetStream(System.IO.FileMode.Open, System.IO.FileAccess.Read);
    using System.IO.MemoryStream buffer = new System.IO.MemoryStream();
    source.CopyTo(buffer);
    return buffer.ToArray();
  }
}
