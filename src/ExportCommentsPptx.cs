/*
 * Converts the program's presentation comment model (persons, threads, comments and reactions)
 * into PowerPoint modern-comment parts inside an Open XML package. WriteAuthorsPart builds a
 * single authors part at presentation level from the person list. WriteCommentsForSlide keeps the
 * threads aimed at one slide and turns each into a comment element with its anchor, replies, text
 * and reactions. It saves them into a new comment part, then records that part's relationship id
 * in a slide extension. Ids of authors, comments, replies and reaction authors all pass through
 * XlsxExport.ToGuidString, so a comment's AuthorId is converted the same way as the Author Id it
 * refers to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office.PowerPoint.Y2022.M03.Main;
using DocumentFormat.OpenXml.Office2016.Drawing.Command;
using DocumentFormat.OpenXml.Office2016.Presentation.Command;
using DocumentFormat.OpenXml.Office2021.PowerPoint.Comment;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using AnnotationTarget = Bradavel.Coworker.Pptx.AnnotationTarget;
using Comment = Bradavel.Coworker.Pptx.Comment;
using CommentList = DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentList;
using CommentPropertiesExtension = DocumentFormat.OpenXml.Presentation.CommentPropertiesExtension;
using CommentPropertiesExtensionList = DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentPropertiesExtensionList;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Person = Bradavel.Coworker.Pptx.Person;
using Point2DType = DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Point2DType;
using Presentation = Bradavel.Coworker.Pptx.Presentation;
using Slide = Bradavel.Coworker.Pptx.Slide;
using TextBodyType = DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.TextBodyType;
using TextRangeTarget = Bradavel.Coworker.Pptx.TextRangeTarget;
using Thread = Bradavel.Coworker.Pptx.Thread;
using ThreadStatus = Bradavel.Coworker.Pptx.ThreadStatus;

internal static class ExportCommentsPptx
{
    /// <summary>
    /// Returns silently on a null part or person list. Null persons and persons with no Id are
    /// skipped. If no author survives, no part is added to the package at all.
    /// </summary>
    internal static void WriteAuthorsPart(PresentationPart presentationPart, IEnumerable<Person> persons)
    {
        if (presentationPart == null || persons == null)
        {
            return;
        }

        AuthorList authorList = new AuthorList();
        foreach (Person person in persons)
        {
            if (person == null || string.IsNullOrEmpty(person.Id))
            {
                continue;
            }

            // Name falls back to the Id when DisplayName is empty, so a person with Id "p1" and no
            // display name is written with Name "p1".
            Author author = new Author
            {
                Id = XlsxExport.ToGuidString(person.Id),
                Name = string.IsNullOrEmpty(person.DisplayName) ? person.Id : person.DisplayName
            };

            // The optional attributes are set only for non-empty values, so empty strings never
            // become empty attributes on the Author element.
            if (!string.IsNullOrEmpty(person.Initials))
            {
                author.Initials = person.Initials;
            }

            if (!string.IsNullOrEmpty(person.UserId))
            {
                author.UserId = person.UserId;
            }

            if (!string.IsNullOrEmpty(person.ProviderId))
            {
                author.ProviderId = person.ProviderId;
            }

            authorList.Append(author);
        }

        if (authorList.ChildElements.Count == 0)
        {
            return;
        }

        // The part is created only after at least one author is known, and AddNewPart adds a new
        // authors part on each call.
        PowerPointAuthorsPart authorsPart = presentationPart.AddNewPart<PowerPointAuthorsPart>();
        authorsPart.AuthorList = authorList;
        // Save writes the assigned author list into the part's stream.
        authorsPart.AuthorList.Save();
    }

    /// <summary>
    /// Matches threads to the slide by comparing the string slideMsg.Id; slideId is the numeric id
    /// written into every slide moniker. The comment part is added as soon as one thread targets
    /// the slide. Threads may still be dropped later for a missing root, id or author, so the saved
    /// list can end up empty while the part exists.
    /// </summary>
    internal static void WriteCommentsForSlide(SlidePart slidePart, Slide slideMsg, Presentation presentation, uint slideId)
    {
        if (slidePart == null || slideMsg == null || presentation == null)
        {
            return;
        }

        if (presentation.Threads == null || presentation.Threads.Count == 0)
        {
            return;
        }

        List<Thread> threads = presentation.Threads.Where(t => IsThreadOnSlide(t, slideMsg)).ToList();
        if (threads.Count == 0)
        {
            return;
        }

        PowerPointCommentPart commentPart = slidePart.AddNewPart<PowerPointCommentPart>();
        CommentList commentList = new CommentList();
        commentPart.CommentList = commentList;

        foreach (var thread in threads)
        {
            Comment rootComment = SelectRootComment(thread);
            if (rootComment == null)
            {
                continue;
            }

            DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment commentEl = BuildRootComment(thread, rootComment, slideMsg, slideId, slidePart);
            if (commentEl != null)
            {
                commentList.Append(commentEl);
            }
        }

        // The list is saved into its part before the slide relationship is written.
        // EnsureCommentRelationship then looks up the relationship id of this part from the slide
        // part.
        commentList.Save(commentPart);
        EnsureCommentRelationship(slidePart, commentPart);
    }

    /// <summary>
    /// All three target kinds carry a SlideId, compared ordinally (case-sensitive) with slide.Id. A
    /// missing target or any other kind keeps the thread off every slide.
    /// </summary>
    private static bool IsThreadOnSlide(Thread thread, Slide slide)
    {
        if (thread?.Target == null || slide == null)
        {
            return false;
        }

        switch (thread.Target.KindCase)
        {
            case AnnotationTarget.KindOneofCase.Slide:
                return string.Equals(thread.Target.Slide.SlideId, slide.Id, StringComparison.Ordinal);
            case AnnotationTarget.KindOneofCase.Element:
                return string.Equals(thread.Target.Element.SlideId, slide.Id, StringComparison.Ordinal);
            case AnnotationTarget.KindOneofCase.TextRange:
                return string.Equals(thread.Target.TextRange.SlideId, slide.Id, StringComparison.Ordinal);
            default:
                return false;
        }
    }

    /// <summary>
    /// Picks the root in priority order: first the comment whose Id equals the thread Id, then the
    /// first comment with no ParentId, then simply the first comment. In thread "t" holding a
    /// (ParentId "t") and b (no ParentId), with no comment "t", b is chosen.
    /// </summary>
    private static Comment SelectRootComment(Thread thread)
    {
        if (thread?.Comments == null || thread.Comments.Count == 0)
        {
            return null;
        }

        return thread.Comments.FirstOrDefault(c => c.Id == thread.Id)
            ?? thread.Comments.FirstOrDefault(c => string.IsNullOrEmpty(c.ParentId))
            ?? thread.Comments.FirstOrDefault();
    }

    /// <summary>
    /// Returns null, so the caller skips the thread, when the root lacks an Id or AuthorId.
    /// Otherwise the children are appended in a fixed order: anchor monikers, position, reply list,
    /// text body and reaction extensions.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment BuildRootComment(Thread thread, Comment comment, Slide slide, uint slideId, OpenXmlPartContainer partContainer)
    {
        if (thread == null || comment == null)
        {
            return null;
        }

        if (string.IsNullOrEmpty(comment.Id) || string.IsNullOrEmpty(comment.AuthorId))
        {
            return null;
        }

        DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment commentEl = new DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment
        {
            Id = XlsxExport.ToGuidString(comment.Id),
            AuthorId = XlsxExport.ToGuidString(comment.AuthorId)
        };

        // An empty or unparsable CreatedAt leaves Created unset instead of failing.
        // DateTime.TryParse reads the string with the current culture.
        if (!string.IsNullOrEmpty(comment.CreatedAt) && DateTime.TryParse(comment.CreatedAt, out var created))
        {
            commentEl.Created = created;
        }

        // Status comes from the thread rather than the comment. Statuses outside the three mapped
        // ones give null, so no attribute is written.
        var status = MapCommentStatus(thread.Status);
        if (status != null)
        {
            commentEl.Status = status;
        }

        AppendCommentAnchor(commentEl, thread, slide, slideId, partContainer);

        if (comment.Position != null)
        {
            // The position values are copied unchanged from the comment's EMU coordinates.
            Point2DType position = new Point2DType
            {
                X = comment.Position.XEmu,
                Y = comment.Position.YEmu
            };
            commentEl.Append(position);
        }

        // Each reply carries the thread status too. Replies lacking an Id or AuthorId are dropped,
        // and the reply list is left out entirely when none survive.
        List<Comment> replies = GetReplies(thread, comment);
        if (replies.Count > 0)
        {
            CommentReplyList replyList = new CommentReplyList();
            foreach (Comment reply in replies)
            {
                var replyEl = BuildReply(reply, thread.Status);
                if (replyEl != null)
                {
                    replyList.Append(replyEl);
                }
            }

            if (replyList.ChildElements.Count > 0)
            {
                commentEl.Append(replyList);
            }
        }

        // A missing body becomes an empty string, so every root comment gets a text body, holding
        // an empty run when there is no text.
        var textBody = BuildTextBody(comment.Body?.PlainText ?? string.Empty);
        if (textBody != null)
        {
            commentEl.Append(textBody);
        }

        var extensions = BuildCommentExtensions(comment);
        if (extensions != null)
        {
            commentEl.Append(extensions);
        }

        return commentEl;
    }

    /// <summary>
    /// Returns the root's direct children by ParentId. If there are none, it returns every other
    /// comment in the thread. With root r, x (ParentId r) and y (ParentId x), only x is returned
    /// and y is not written. If no comment names r as parent, both x and y become replies.
    /// </summary>
    private static List<Comment> GetReplies(Thread thread, Comment root)
    {
        List<Comment> others = thread.Comments.Where(c => ReferenceEquals(c, root) == false && !ReferenceEquals(c, root)).ToList();
        if (others.Count == 0)
        {
            return others;
        }

        List<Comment> children = others.Where(c => string.Equals(c.ParentId, root.Id, StringComparison.Ordinal)).ToList();
        return children.Count > 0 ? children : others;
    }

    /// <summary>
    /// Builds a reply like the root comment but without anchor monikers, position or nested
    /// replies. Null comments and comments missing an Id or AuthorId return null and are skipped by
    /// the caller.
    /// </summary>
    private static CommentReply BuildReply(Comment comment, ThreadStatus threadStatus)
    {
        if (comment == null || string.IsNullOrEmpty(comment.Id) || string.IsNullOrEmpty(comment.AuthorId))
        {
            return null;
        }

        CommentReply reply = new CommentReply
        {
            Id = XlsxExport.ToGuidString(comment.Id),
            AuthorId = XlsxExport.ToGuidString(comment.AuthorId)
        };

        if (!string.IsNullOrEmpty(comment.CreatedAt) && DateTime.TryParse(comment.CreatedAt, out var created))
        {
            reply.Created = created;
        }

        var status = MapCommentStatus(threadStatus);
        if (status != null)
        {
            reply.Status = status;
        }

        TextBodyType textBody = BuildTextBody(comment.Body?.PlainText ?? string.Empty);
        if (textBody != null)
        {
            reply.Append(textBody);
        }

        var extensions = BuildCommentExtensions(comment);
        if (extensions != null)
        {
            reply.Append(extensions);
        }

        return reply;
    }

    /// <summary>
    /// Returns null when there are no reactions or none with a Type survives. Instances without an
    /// AuthorId are skipped, but a typed reaction is still appended even if none of its instances
    /// remain.
    /// </summary>
    private static CommentPropertiesExtensionList BuildCommentExtensions(Comment comment)
    {
        if (comment?.Reactions == null || comment.Reactions.Count == 0)
        {
            return null;
        }

        Reactions reactions = new Reactions();

        foreach (Bradavel.Coworker.Pptx.CommentReaction reaction in comment.Reactions)
        {
            if (reaction == null || string.IsNullOrEmpty(reaction.Type))
            {
                continue;
            }

            Reaction xReaction = new Reaction
            {
                Type = reaction.Type
            };

            foreach (Bradavel.Coworker.Pptx.ReactionInstance instance in reaction.Instances)
            {
                if (instance == null || string.IsNullOrEmpty(instance.AuthorId))
                {
                    continue;
                }

                ReactionInstance xInstance = new ReactionInstance
                {
                    AuthorId = XlsxExport.ToGuidString(instance.AuthorId)
                };

                // An unparsable or empty instance time leaves Time unset, the same rule used for
                // comment creation times.
                if (!string.IsNullOrEmpty(instance.Time) && DateTime.TryParse(instance.Time, out var instanceTime))
                {
                    xInstance.Time = instanceTime;
                }

                xReaction.Append(xInstance);
            }

            reactions.Append(xReaction);
        }

        if (reactions.ChildElements.Count == 0)
        {
            return null;
        }

        CommentPropertiesExtension extension = new CommentPropertiesExtension();
        // The extension is tagged with a fixed uri identifier, set as a raw attribute with an
        // empty namespace.
        extension.SetAttribute(new OpenXmlAttribute("uri", string.Empty, "{57CB4572-C831-44C2-8A1C-0ADB6CCDFE69}"));
        extension.Reactions = reactions;

        CommentPropertiesExtensionList extensions = new CommentPropertiesExtensionList();
        extensions.Append(extension);

        return extensions;
    }

    /// <summary>
    /// Element and text-range targets fall back to a slide-level moniker list when their element id
    /// is not an unsigned integer. A null target or an unlisted kind appends no anchor at all.
    /// </summary>
    private static void AppendCommentAnchor(DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.Comment commentEl, Thread thread, Slide slide, uint slideId, OpenXmlPartContainer partContainer)
    {
        if (thread.Target == null)
        {
            return;
        }

        switch (thread.Target.KindCase)
        {
            case AnnotationTarget.KindOneofCase.Slide:
                commentEl.Append(BuildSlideMonikerList(slide, slideId));
                break;
            case AnnotationTarget.KindOneofCase.Element:
                if (TryBuildShapeAnchor(slide, slideId, thread.Target.Element.ElementId, out DeMkLstDrawingElementMonikerList shapeMonikers))
                {
                    commentEl.Append(shapeMonikers);
                }
                else
                {
                    commentEl.Append(BuildSlideMonikerList(slide, slideId));
                }

                break;
            case AnnotationTarget.KindOneofCase.TextRange:
                if (TryBuildTextRangeAnchor(slide, slideId, thread.Target.TextRange, partContainer, out TextCharRangeMonikerList txMonikers))
                {
                    commentEl.Append(txMonikers);
                }
                else
                {
                    commentEl.Append(BuildSlideMonikerList(slide, slideId));
                }

                break;
        }
    }

    /// <summary>
    /// A slide-level anchor is a document moniker followed by the slide moniker, the same two-item
    /// prefix the shape and text anchors start with.
    /// </summary>
    private static SlideMonikerList BuildSlideMonikerList(Slide slide, uint slideId)
    {
        SlideMonikerList slideMk = new SlideMonikerList();
        slideMk.Append(new DocumentMoniker());
        slideMk.Append(BuildSlideMoniker(slide, slideId));
        return slideMk;
    }

    /// <summary>
    /// CId is set only when the slide's CreationId parses as an unsigned integer; otherwise only
    /// SldId is written.
    /// </summary>
    private static SlideMoniker BuildSlideMoniker(Slide slide, uint slideId)
    {
        SlideMoniker moniker = new SlideMoniker
        {
            SldId = slideId
        };

        if (!string.IsNullOrEmpty(slide.CreationId) && uint.TryParse(slide.CreationId, out uint cid))
        {
            moniker.CId = cid;
        }

        return moniker;
    }

    /// <summary>
    /// The out list is always assigned, even on failure, so callers must check the return value. An
    /// elementId of "12" gives shape id 12; "abc" returns false and the list stays empty.
    /// </summary>
    private static bool TryBuildShapeAnchor(Slide slide, uint slideId, string elementId, out DeMkLstDrawingElementMonikerList monikerList)
    {
        monikerList = new DeMkLstDrawingElementMonikerList();
        if (!uint.TryParse(elementId, out uint shapeId))
        {
            return false;
        }

        monikerList.Append(new DocumentMoniker());
        monikerList.Append(BuildSlideMoniker(slide, slideId));
        ShapeMoniker shapeMoniker = new ShapeMoniker
        {
            Id = shapeId
        };

        // The shape's creation id is looked up from the slide's element list by string id and left
        // off when no element matches.
        string creationId = ResolveCreationId(slide, elementId);
        if (!string.IsNullOrEmpty(creationId))
        {
            shapeMoniker.CreationId = creationId;
        }

        monikerList.Append(shapeMoniker);
        return true;
    }

    /// <summary>
    /// Builds the same document, slide and shape monikers as the shape anchor, then adds a
    /// character-range moniker. Returns false for a null target or a non-numeric ElementId.
    /// </summary>
    private static bool TryBuildTextRangeAnchor(Slide slide, uint slideId, TextRangeTarget target, OpenXmlPartContainer partContainer, out TextCharRangeMonikerList monikerList)
    {
        monikerList = new TextCharRangeMonikerList();
        if (target == null || !uint.TryParse(target.ElementId, out uint shapeId))
        {
            return false;
        }

        monikerList.Append(new DocumentMoniker());
        monikerList.Append(BuildSlideMoniker(slide, slideId));
        ShapeMoniker shapeMoniker = new ShapeMoniker
        {
            Id = shapeId
        };

        string creationId = ResolveCreationId(slide, target.ElementId);
        if (!string.IsNullOrEmpty(creationId))
        {
            shapeMoniker.CreationId = creationId;
        }

        monikerList.Append(shapeMoniker);
        // A context child is emitted only when a length or hash is present. For example, length 5
        // and hash 99 give <oac:context len="5" hash="99" />.
        string contextPayload = string.Empty;
        if (target.Context != null)
        {
            bool hasLength = target.Context.HasContextLength;
            bool hasHash = target.Context.HasContextHash;
            if (hasLength || hasHash)
            {
                string attrs = string.Empty;
                if (hasLength)
                {
                    attrs += $" len=\"{target.Context.ContextLength}\"";
                }

                if (hasHash)
                {
                    attrs += $" hash=\"{target.Context.ContextHash}\"";
                }

                contextPayload = $"<oac:context{attrs} />";
            }
        }

        // The range moniker is built as an XML string and parsed as an unknown element through the
        // part container. A StartCp of 10 and Length of 4 give cp="10" len="4".
        string unknown = $"<oac:txMk xmlns:oac=\"http://schemas.microsoft.com/office/drawing/2013/main/command\" cp=\"{target.StartCp}\" len=\"{target.Length}\">{contextPayload}</oac:txMk>";
        monikerList.Append(OpenXmlUnknownElementExtensions.CreateUnknownElement(partContainer, unknown));

        return true;
    }

    /// <summary>
    /// Returns an empty string, never null, when the slide has no element list or no element with a
    /// matching id.
    /// </summary>
    private static string ResolveCreationId(Slide slide, string elementId)
    {
        var element = slide.Elements?.FirstOrDefault(e => string.Equals(e.Id, elementId, StringComparison.Ordinal));
        return element?.CreationId ?? string.Empty;
    }

    /// <summary>
    /// Puts the whole text into one paragraph with one run, so line breaks stay inside that run. It
    /// never returns null, so the callers' null checks always pass.
    /// </summary>
    private static TextBodyType BuildTextBody(string text)
    {
        TextBodyType body = new TextBodyType
        {
            BodyProperties = new Drawing.BodyProperties(),
            ListStyle = new Drawing.ListStyle()
        };

        Drawing.Paragraph paragraph = new Drawing.Paragraph();
        Drawing.Run run = new Drawing.Run();
        run.Append(new Drawing.Text(text ?? string.Empty));
        paragraph.Append(run);
        body.Append(paragraph);

        return body;
    }

    /// <summary>
    /// Only Resolved, Closed and Active are mapped; every other value returns null so callers omit
    /// the status attribute.
    /// </summary>
    private static EnumValue<CommentStatus> MapCommentStatus(ThreadStatus status)
    {
        switch (status)
        {
            case ThreadStatus.Resolved:
                return new EnumValue<CommentStatus>(CommentStatus.Resolved);
            case ThreadStatus.Closed:
                return new EnumValue<CommentStatus>(CommentStatus.Closed);
            case ThreadStatus.Active:
                return new EnumValue<CommentStatus>(CommentStatus.Active);
            default:
                return null;
        }
    }

    /// <summary>
    /// Returns early when the comment part is not related to the slide. Otherwise it finds or
    /// creates the slide extension with the fixed uri and points its comment relationship at the
    /// part. An existing relationship element is updated rather than duplicated.
    /// </summary>
    private static void EnsureCommentRelationship(SlidePart slidePart, PowerPointCommentPart commentPart)
    {
        string commentRelId = slidePart.GetIdOfPart(commentPart);
        if (string.IsNullOrEmpty(commentRelId))
        {
            return;
        }

        // Relies on slidePart.Slide being loaded, and creates the extension list when the slide
        // has none.
        if (slidePart.Slide.SlideExtensionList == null)
        {
            slidePart.Slide.SlideExtensionList = new SlideExtensionList();
        }

        SlideExtensionList extensionList = slidePart.Slide.SlideExtensionList;
        SlideExtension slideExtension = extensionList.Elements<SlideExtension>()
            .FirstOrDefault(e => string.Equals(e.Uri?.Value, "{6950BFC3-D8DA-4A85-94F7-54DA5524770B}", StringComparison.Ordinal));

        if (slideExtension == null)
        {
            slideExtension = new SlideExtension
            {
                Uri = "{6950BFC3-D8DA-4A85-94F7-54DA5524770B}"
            };
            extensionList.Append(slideExtension);
        }

        DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentRelationship commentRelationship = slideExtension
            .GetFirstChild<DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentRelationship>();
        if (commentRelationship == null)
        {
            commentRelationship = new DocumentFormat.OpenXml.Office2021.PowerPoint.Comment.CommentRelationship
            {
                Id = commentRelId
            };
            slideExtension.Append(commentRelationship);
        }
        else
        {
            commentRelationship.Id = commentRelId;
        }
    }
}
