/*
 * Converts the threaded comments of a PowerPoint slide, in the Office 2021 comment schema, into
 * the reader's own Thread, Comment and Person model. BuildThreadFromComment takes one root comment
 * and builds a thread with its status and anchor. It then converts the root and each of its
 * replies through the two BuildCommentFrom overloads. The anchor is found by ExtractCommentTarget,
 * which tries text-range, then drawing-element, then slide monikers, and maps shape ids through
 * idMap. Each author is added once to presentation.People, and the shared knownPeople set is what
 * keeps repeated authors out across every call that passes the same set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2021.PowerPoint.Comment;
using DocumentFormat.OpenXml.Office2016.Drawing.Command;
using DocumentFormat.OpenXml.Office2016.Presentation.Command;
using Bradavel.Coworker.Pptx;


public partial class PptxReader
{
    /// <summary>
    /// Returns null when the root comment has no id, so callers must handle a missing thread; the
    /// thread id is the root comment's id.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Thread BuildThreadFromComment(
        DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment comment,
        Bradavel.Coworker.Pptx.Slide slide,
        IDictionary<string, string> idMap,
        Bradavel.Coworker.Pptx.Presentation presentation,
        HashSet<string> knownPeople)
    {
        var threadId = comment.Id?.Value ?? string.Empty;
        if (string.IsNullOrEmpty(threadId))
        {
            return null;
        }

        var thread = new Bradavel.Coworker.Pptx.Thread
        {
            Id = threadId,
            Status = MapThreadStatus(comment.Status)
        };

        // Thread.Target is left unset when the comment carries no text, element or slide moniker
        // list.
        var target = ExtractCommentTarget(comment, slide, idMap);
        if (target != null)
        {
            thread.Target = target;
        }

        // The root gets an empty parentId, so its ParentId stays unset; replies get threadId,
        // which is the root comment's id, giving a flat one-level list under the root.
        var rootComment = BuildCommentFrom(comment, parentId: string.Empty, presentation, knownPeople);
        thread.Comments.Add(rootComment);

        var replies = comment.GetFirstChild<CommentReplyList>();
        if (replies != null)
        {
            // Replies are appended in document order after the root, so Comments[0] is always the
            // root.
            foreach (var reply in replies.Elements<CommentReply>())
            {
                var converted = BuildCommentFrom(reply, threadId, presentation, knownPeople);
                thread.Comments.Add(converted);
            }
        }

        return thread;
    }

    /// <summary>
    /// Converts the root comment; the author is registered before the comment is built, so People
    /// grows even for comments with empty bodies.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Comment BuildCommentFrom(
        DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment comment,
        string parentId,
        Bradavel.Coworker.Pptx.Presentation presentation,
        HashSet<string> knownPeople)
    {
        var authorId = comment.AuthorId?.Value ?? string.Empty;
        EnsurePerson(authorId, presentation, knownPeople);

        var converted = new Bradavel.Coworker.Pptx.Comment
        {
            Id = comment.Id?.Value ?? string.Empty,
            AuthorId = authorId,
            CreatedAt = comment.Created != null
                ? comment.Created.Value.ToString("o", CultureInfo.InvariantCulture)
                : string.Empty,
            IsDeleted = false
        };

        if (!string.IsNullOrEmpty(parentId))
        {
            converted.ParentId = parentId;
        }

        var textBody = ExtractPlainText(comment.GetFirstChild<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.TextBodyType>());
        converted.Body = new Bradavel.Coworker.Pptx.TextBody
        {
            PlainText = textBody
        };

        var positionElement = comment.GetFirstChild<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Point2DType>();
        // A position is recorded only when both X and Y are present; the values stay in EMUs and
        // are not converted.
        if (positionElement?.X?.Value is long x && positionElement?.Y?.Value is long y)
        {
            converted.Position = new CommentPosition
            {
                XEmu = x,
                YEmu = y
            };
        }

        var reactions = ExtractReactions(comment.GetFirstChild<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentPropertiesExtensionList>());
        if (reactions.Count > 0)
        {
            converted.Reactions.AddRange(reactions);
        }

        return converted;
    }

    /// <summary>
    /// Reply overload: unlike the root version it always sets ParentId, reads the body and
    /// extension list through typed properties, and reads no position.
    /// </summary>
    private static Bradavel.Coworker.Pptx.Comment BuildCommentFrom(
        CommentReply reply,
        string parentId,
        Bradavel.Coworker.Pptx.Presentation presentation,
        HashSet<string> knownPeople)
    {
        var authorId = reply.AuthorId?.Value ?? string.Empty;
        EnsurePerson(authorId, presentation, knownPeople);

        var converted = new Bradavel.Coworker.Pptx.Comment
        {
            Id = reply.Id?.Value ?? string.Empty,
            ParentId = parentId,
            AuthorId = authorId,
            CreatedAt = reply.Created != null
                ? reply.Created.Value.ToString("o", CultureInfo.InvariantCulture)
                : string.Empty,
            IsDeleted = false
        };

        var textBody = ExtractPlainText(reply.TextBodyType);
        converted.Body = new Bradavel.Coworker.Pptx.TextBody
        {
            PlainText = textBody
        };

        var reactions = ExtractReactions(reply.CommentPropertiesExtensionList);
        if (reactions.Count > 0)
        {
            converted.Reactions.AddRange(reactions);
        }

        return converted;
    }

    /// <summary>
    /// Tries the anchor kinds in a fixed priority, and the first one found wins. Each lookup uses
    /// the typed class first and falls back to matching the local name, for elements the SDK did
    /// not load as that type.
    /// </summary>
    private static AnnotationTarget? ExtractCommentTarget(
        DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment comment,
        Bradavel.Coworker.Pptx.Slide slide,
        IDictionary<string, string> idMap)
    {
        var textRange = comment.GetFirstChild<TextCharRangeMonikerList>()
            ?? comment.ChildElements.FirstOrDefault(e => string.Equals(e.LocalName, "txMkLst", StringComparison.Ordinal));
        if (textRange != null)
        {
            var (targetId, startCp, length, contextLength, contextHash) = ExtractTextRangeAnchor(textRange, idMap);
            // Missing cp or len values become 0, and an unresolved shape gives an empty ElementId
            // rather than null.
            var text = new TextRangeTarget
            {
                SlideId = slide.Id ?? string.Empty,
                ElementId = targetId ?? string.Empty,
                StartCp = startCp ?? 0,
                Length = length ?? 0
            };

            // A context object is attached only when at least one of its length or hash values was
            // parsed, so its absence means no context data.
            if (contextLength.HasValue || contextHash.HasValue)
            {
                var context = new TextRangeContext();
                if (contextLength.HasValue)
                {
                    context.ContextLength = contextLength.Value;
                }

                if (contextHash.HasValue)
                {
                    context.ContextHash = contextHash.Value;
                }

                text.Context = context;
            }

            return new AnnotationTarget
            {
                TextRange = text
            };
        }

        var deMoniker = comment.GetFirstChild<DeMkLstDrawingElementMonikerList>()
            ?? comment.ChildElements.FirstOrDefault(e => string.Equals(e.LocalName, "deMkLst", StringComparison.Ordinal));
        if (deMoniker != null)
        {
            // Only the resolved id is used here; the raw numeric and creation ids are discarded.
            var (elementId, _, _) = ExtractElementAnchor(deMoniker, idMap);
            var element = new ElementTarget
            {
                SlideId = slide.Id ?? string.Empty,
                ElementId = elementId ?? string.Empty
            };

            return new AnnotationTarget
            {
                Element = element
            };
        }

        var slideMoniker = comment.GetFirstChild<SlideMonikerList>()
            ?? comment.ChildElements.FirstOrDefault(e => string.Equals(e.LocalName, "sldMkLst", StringComparison.Ordinal));
        if (slideMoniker != null)
        {
            // The slide id comes from the slide passed in, not from the moniker's own contents.
            var slideTarget = new SlideTarget
            {
                SlideId = slide.Id ?? string.Empty
            };

            return new AnnotationTarget
            {
                Slide = slideTarget
            };
        }

        return null;
    }

    /// <summary>
    /// Resolves the element through ExtractElementAnchor, then scans the direct txMk children. If
    /// there are several, later values overwrite earlier ones field by field, and a value that does
    /// not parse leaves the earlier one in place.
    /// </summary>
    private static (string targetId, uint? startCp, uint? length, uint? contextLength, uint? contextHash) ExtractTextRangeAnchor(
        OpenXmlElement textRange,
        IDictionary<string, string> idMap)
    {
        var (elementId, _, _) = ExtractElementAnchor(textRange, idMap);

        uint? startCp = null;
        uint? length = null;
        uint? contextLength = null;
        uint? contextHash = null;

        foreach (var child in textRange.ChildElements)
        {
            if (string.Equals(child.LocalName, "txMk", StringComparison.Ordinal))
            {
                // FirstOrDefault on the attribute sequence yields a default attribute whose Value
                // is null when nothing matches; uint.TryParse then fails, so the field stays unset
                // instead of throwing.
                var cpAttribute = child.GetAttributes().FirstOrDefault(a => a.LocalName == "cp" && a.NamespaceUri == string.Empty);
                if (uint.TryParse(cpAttribute.Value, out var cp))
                {
                    startCp = cp;
                }

                var lenAttribute = child.GetAttributes().FirstOrDefault(a => a.LocalName == "len" && a.NamespaceUri == string.Empty);
                if (uint.TryParse(lenAttribute.Value, out var len))
                {
                    length = len;
                }

                // Context data lives in a child named context inside txMk, holding its own len and
                // hash attributes.
                foreach (var context in child.ChildElements)
                {
                    if (string.Equals(context.LocalName, "context", StringComparison.Ordinal))
                    {
                        var lenContext = context.GetAttributes().FirstOrDefault(a => a.LocalName == "len" && a.NamespaceUri == string.Empty);
                        if (uint.TryParse(lenContext.Value, out var parsedContextLength))
                        {
                            contextLength = parsedContextLength;
                        }

                        var hashContext = context.GetAttributes().FirstOrDefault(a => a.LocalName == "hash" && a.NamespaceUri == string.Empty);
                        if (uint.TryParse(hashContext.Value, out var parsedContextHash))
                        {
                            contextHash = parsedContextHash;
                        }
                    }
                }
            }
        }

        return (elementId, startCp, length, contextLength, contextHash);
    }

    /// <summary>
    /// Searches descendants at any depth and takes the first typed ShapeMoniker; failing that, it
    /// takes the first element named spMk and reads its unqualified id and creationId attributes.
    /// </summary>
    private static (string targetId, uint? numericId, string creationId) ExtractElementAnchor(
        OpenXmlElement anchor,
        IDictionary<string, string> idMap)
    {
        uint? numericShapeId = null;
        string? creationId = null;

        var shapeMoniker = anchor.Descendants<ShapeMoniker>().FirstOrDefault();
        if (shapeMoniker != null)
        {
            numericShapeId = shapeMoniker.Id?.Value;
            creationId = shapeMoniker.CreationId?.Value;
        }
        else
        {
            var spMoniker = anchor.Descendants().FirstOrDefault(e =>
                string.Equals(e.LocalName, "spMk", StringComparison.Ordinal));
            if (spMoniker != null)
            {
                var idAttr = spMoniker.GetAttribute("id", string.Empty);
                if (uint.TryParse(idAttr.Value, out var parsedNumeric))
                {
                    numericShapeId = parsedNumeric;
                }

                var creationAttribute = spMoniker.GetAttributes().FirstOrDefault(attribute =>
                    attribute.LocalName == "creationId" && attribute.NamespaceUri == string.Empty);
                if (!string.IsNullOrEmpty(creationAttribute.Value))
                {
                    creationId = creationAttribute.Value;
                }
            }
        }

        // Returns the resolved id together with the raw values it was resolved from.
        var resolvedId = ResolveElementId(numericShapeId, creationId, idMap);
        return (resolvedId, numericShapeId, creationId);
    }

    /// <summary>
    /// A creation id found in idMap takes precedence; otherwise the numeric shape id is used as an
    /// invariant decimal string (id 5 gives "5"); null when neither is available, including when a
    /// creation id is missing from the map and there is no numeric id.
    /// </summary>
    private static string? ResolveElementId(uint? numericShapeId, string? creationId, IDictionary<string, string> idMap)
    {
        if (!string.IsNullOrEmpty(creationId) && idMap.TryGetValue(creationId, out var mapped))
        {
            return mapped;
        }

        if (numericShapeId.HasValue)
        {
            return numericShapeId.Value.ToString(CultureInfo.InvariantCulture);
        }

        return null;
    }

    /// <summary>
    /// Always returns a list, which is empty when there is no extension list or no reactions, so
    /// callers can test Count without a null check.
    /// </summary>
    private static List<Bradavel.Coworker.Pptx.CommentReaction> ExtractReactions(
        DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentPropertiesExtensionList? extensionList)
    {
        var output = new List<Bradavel.Coworker.Pptx.CommentReaction>();
        if (extensionList == null)
        {
            return output;
        }

        foreach (var extension in extensionList.Elements<DocumentFormat.OpenXml.Presentation.CommentPropertiesExtension>())
        {
            // Extensions without a reactions element are skipped rather than ending the scan.
            var reactions = extension.Reactions;
            if (reactions == null)
            {
                continue;
            }

            foreach (var reaction in reactions.Elements<DocumentFormat.OpenXml.Office.PowerPoint.Y2022.M03.Main.Reaction>())
            {
                var converted = new Bradavel.Coworker.Pptx.CommentReaction
                {
                    Type = reaction.Type?.Value ?? string.Empty
                };

                foreach (var instance in reaction.Elements<DocumentFormat.OpenXml.Office.PowerPoint.Y2022.M03.Main.ReactionInstance>())
                {
                    var item = new Bradavel.Coworker.Pptx.ReactionInstance
                    {
                        AuthorId = instance.AuthorId?.Value ?? string.Empty,
                        Time = instance.Time != null
                            ? instance.Time.Value.ToString("o", CultureInfo.InvariantCulture)
                            : string.Empty
                    };

                    converted.Instances.Add(item);
                }

                // A reaction with no type and no instances is dropped; one with only a type, or
                // only instances, is kept.
                if (!string.IsNullOrEmpty(converted.Type) || converted.Instances.Count > 0)
                {
                    output.Add(converted);
                }
            }
        }

        return output;
    }

    /// <summary>
    /// Each paragraph's text runs are concatenated with no separator, and paragraphs are joined
    /// with "\n"; for example, paragraphs "Hi" and "there" give "Hi\nthere", and an empty paragraph
    /// yields an empty line.
    /// </summary>
    private static string ExtractPlainText(OpenXmlElement? textBodyElement)
    {
        if (textBodyElement == null)
        {
            return string.Empty;
        }

        var paragraphs = textBodyElement.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().ToList();
        if (paragraphs.Count == 0)
        {
            // With no paragraph elements, all text descendants are concatenated into a single
            // line.
            return string.Concat(textBodyElement.Descendants<DocumentFormat.OpenXml.Drawing.Text>().Select(t => t.Text));
        }

        var paragraphLines = new List<string>();
        foreach (var paragraph in paragraphs)
        {
            var builder = string.Concat(paragraph.Descendants<DocumentFormat.OpenXml.Drawing.Text>().Select(t => t.Text));
            paragraphLines.Add(builder);
        }

        return string.Join("\n", paragraphLines);
    }

    /// <summary>
    /// Maps by the enum's XML string; a missing status or any value other than the three listed
    /// becomes Unspecified.
    /// </summary>
    private static Bradavel.Coworker.Pptx.ThreadStatus MapThreadStatus(DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentStatus>? status)
    {
        if (status == null)
        {
            return Bradavel.Coworker.Pptx.ThreadStatus.Unspecified;
        }

        var value = ((IEnumValue)status.Value).Value;
        return value switch
        {
            "resolved" => Bradavel.Coworker.Pptx.ThreadStatus.Resolved,
            "closed" => Bradavel.Coworker.Pptx.ThreadStatus.Closed,
            "active" => Bradavel.Coworker.Pptx.ThreadStatus.Active,
            _ => Bradavel.Coworker.Pptx.ThreadStatus.Unspecified
        };
    }

    /// <summary>
    /// Skips empty ids; HashSet.Add returns false for an id already seen, so each author is added
    /// at most once per shared set.
    /// </summary>
    private static void EnsurePerson(string authorId, Bradavel.Coworker.Pptx.Presentation presentation, HashSet<string> knownPeople)
    {
        if (string.IsNullOrEmpty(authorId))
        {
            return;
        }

        if (!knownPeople.Add(authorId))
        {
            return;
        }

        // No name data is read here, so the display name is set to the author id.
        presentation.People.Add(new Bradavel.Coworker.Pptx.Person
        {
            Id = authorId,
            DisplayName = authorId
        });
    }
}
