/*
 * Wraps Word runs in hyperlink elements. Targets starting with "#" and strings that cannot be
 * parsed become internal anchors, while other URIs become hyperlink relationships on the main
 * document part. Relationship ids are cached per instance, so a repeated target adds only one
 * relationship.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Bradavel.Coworker.Pptx;

/// <summary>
/// Handles DOCX hyperlink relationship creation and run hyperlink wrapping.
/// </summary>
internal sealed class ExportDocxHyperlinks
{
    private readonly MainDocumentPart _mainPart;
    /// <summary>
    /// Keyed by the raw URI text, so differently written forms of one address get separate
    /// relationships. The first call's external flag decides for all later calls with that key.
    /// </summary>
    private readonly Dictionary<string, string> _relationshipCache
        = new(StringComparer.Ordinal);

    internal ExportDocxHyperlinks(MainDocumentPart mainPart)
    {
        _mainPart = mainPart ?? throw new ArgumentNullException(nameof(mainPart));
    }

    /// <summary>
    /// Wraps a run in a DOCX hyperlink when the artifact run carries hyperlink metadata.
    /// </summary>
    internal OpenXmlElement WrapRunWithHyperlink(global::Bradavel.Coworker.Pptx.Hyperlink? hyperlink, Run run)
    {
        if (run is null)
        {
            throw new ArgumentNullException(nameof(run));
        }

        if (hyperlink is null || string.IsNullOrEmpty(hyperlink.Uri))
        {
            return run;
        }

        var docHyperlink = new DocumentFormat.OpenXml.Wordprocessing.Hyperlink();

        // TrimStart strips every leading hash, so "##intro" becomes anchor "intro".
        if (IsAnchor(hyperlink.Uri, out var anchor))
        {
            docHyperlink.Anchor = anchor;
        }
        else if (TryCreateUri(hyperlink.Uri, out var uri) && uri is not null)
        {
            // An absolute URI is always external; a relative one is external only when the
            // artifact flags it.
            var relationshipId = GetOrCreateRelationshipId(
                hyperlink.Uri,
                uri,
                hyperlink.IsExternal || uri.IsAbsoluteUri);

            if (!string.IsNullOrEmpty(relationshipId))
            {
                docHyperlink.Id = relationshipId;
            }
            else
            {
                // With no relationship id, the run is returned unlinked instead of as a hyperlink
                // with no target.
                return run;
            }
        }
        else
        {
            // A string that Uri.TryCreate rejects is kept as a raw anchor, so the run is still
            // wrapped.
            docHyperlink.Anchor = hyperlink.Uri;
        }

        docHyperlink.Append(run);
        return docHyperlink;
    }

    private static bool IsAnchor(string uri, out string anchor)
    {
        if (!string.IsNullOrEmpty(uri) && uri.StartsWith("#", StringComparison.Ordinal))
        {
            anchor = uri.TrimStart('#');
            return true;
        }

        anchor = string.Empty;
        return false;
    }

    private static bool TryCreateUri(string uri, out Uri? parsed)
    {
        return Uri.TryCreate(uri, UriKind.RelativeOrAbsolute, out parsed);
    }

    private string GetOrCreateRelationshipId(string key, Uri uri, bool isExternal)
    {
        if (_relationshipCache.TryGetValue(key, out var cached))
        {
            return cached;
        }

        var relationship = _mainPart.AddHyperlinkRelationship(uri, isExternal || uri.IsAbsoluteUri);
        // A null Id is cached as an empty string. Later calls with that key return it without
        // adding a relationship, so the caller leaves the run unlinked.
        _relationshipCache[key] = relationship.Id ?? string.Empty;
        return _relationshipCache[key];
    }
}
