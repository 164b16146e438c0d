/*
 * Builds Word numbering for a document export and writes it into a package. BuildExportPlan first
 * gathers the document's numbering definitions and its paragraph-to-numbering links. It then walks
 * every paragraph in the body, the sections, the headers and footers, nested elements and table
 * cells. Each paragraph that carries a bullet character but has no explicit numbering gets a
 * one-level bullet definition, shared by every paragraph that uses the same character.
 * WriteNumbering turns a list of definitions into the numbering part of a main document part. Both
 * methods hand out new ids counting up from 1000, skipping any id already taken.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Docx;
using Bradavel.Coworker.Pptx;
using W = DocumentFormat.OpenXml.Wordprocessing;

internal static class ExportDocxNumbering {
    /// <summary>
    /// Returns the definitions, the per-paragraph lookup and the character-to-id map. A null
    /// document yields empty collections.
    /// </summary>
    internal static ExportPlan BuildExportPlan(Document document) {
        // ToList makes a new list, so bullet definitions appended below do not change the
        // document's own collection. Entries with no NumId are dropped.
        var numberingDefinitions = document?.NumberingDefinitions?.Where(definition => definition != null && !string.IsNullOrEmpty(definition.NumId)).ToList()
            ?? [];
        // Copied into a mutable dictionary so that bullet paragraphs can be added. If a paragraph
        // id appears twice, the lookup keeps the later entry.
        var paragraphNumberings = new Dictionary<string, ParagraphNumbering>(
            BuildParagraphNumberingLookup(document?.ParagraphNumberings ?? Enumerable.Empty<ParagraphNumbering>()),
            StringComparer.Ordinal);
        // Numbering ids and abstract ids go into one pool, so a new bullet id can never clash with
        // either kind. Ids that are not numeric are ignored.
        var usedIds = new HashSet<int>();
        foreach (var definition in numberingDefinitions) {
            if (int.TryParse(definition.NumId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int numId)) {
                usedIds.Add(numId);
            }
            if (int.TryParse(definition.AbstractNumId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int abstractNumId)) {
                usedIds.Add(abstractNumId);
            }
        }

        foreach (var numbering in paragraphNumberings.Values) {
            if (int.TryParse(numbering.NumId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int numId)) {
                usedIds.Add(numId);
            }
        }

        // Keyed by bullet character, so every paragraph using the same character points at one
        // shared numbering instance.
        var bulletNumberings = new Dictionary<string, string>(StringComparer.Ordinal);
        // The counter moves past any taken value. For example, if 1000 and 1001 are taken, the
        // first bullet gets abstract 1002 and numbering 1003.
        int nextBulletAbstractId = 1000;
        foreach (var paragraph in EnumerateParagraphs(document)) {
            // A paragraph with explicit numbering keeps it, even when it also has a bullet
            // character.
            if (!string.IsNullOrEmpty(paragraph.Id) && paragraphNumberings.ContainsKey(paragraph.Id)) {
                continue;
            }

            string bulletCharacter = ResolveBulletCharacter(paragraph);
            if (string.IsNullOrEmpty(bulletCharacter)) {
                continue;
            }

            // The first time a character is seen, two fresh ids are taken: the abstract id first,
            // then the numbering id. With nothing taken, the first character gets 1000 and 1001,
            // and the next character gets 1002 and 1003.
            if (!bulletNumberings.TryGetValue(bulletCharacter, out string? numIdText)) {
                while (usedIds.Contains(nextBulletAbstractId)) {
                    nextBulletAbstractId++;
                }
                string abstractNumId = nextBulletAbstractId.ToString(CultureInfo.InvariantCulture);
                usedIds.Add(nextBulletAbstractId);
                nextBulletAbstractId++;

                while (usedIds.Contains(nextBulletAbstractId)) {
                    nextBulletAbstractId++;
                }
                numIdText = nextBulletAbstractId.ToString(CultureInfo.InvariantCulture);
                usedIds.Add(nextBulletAbstractId);
                nextBulletAbstractId++;

                // A single level 0 with bullet format, using the character itself as the level
                // text.
                numberingDefinitions.Add(new NumberingDefinition {
                    AbstractNumId = abstractNumId,
                    NumId = numIdText,
                    Levels = {
                        new NumberingLevel {
                            Level = 0,
                            NumberFormat = "bullet",
                            LevelText = bulletCharacter,
                            StartAt = 1,
                        },
                    },
                });
                bulletNumberings[bulletCharacter] = numIdText;
            }

            // A paragraph without an Id still causes a definition to be created, but it gets no
            // lookup entry.
            if (!string.IsNullOrEmpty(paragraph.Id)) {
                paragraphNumberings[paragraph.Id] = new ParagraphNumbering {
                    ParagraphId = paragraph.Id,
                    NumId = numIdText,
                    Level = 0,
                };
            }
        }

        return new ExportPlan(numberingDefinitions, paragraphNumberings, bulletNumberings);
    }

    /// <summary>
    /// Keyed by ParagraphId using ordinal comparison. Null entries and entries with an empty id are
    /// skipped, and for a duplicate id the last entry wins.
    /// </summary>
    internal static IReadOnlyDictionary<string, ParagraphNumbering> BuildParagraphNumberingLookup(IEnumerable<ParagraphNumbering> numberings) {
        var result = new Dictionary<string, ParagraphNumbering>(StringComparer.Ordinal);
        if (numberings == null) {
            return result;
        }

        foreach (var numbering in numberings) {
            if (numbering == null || string.IsNullOrEmpty(numbering.ParagraphId)) {
                continue;
            }
            result[numbering.ParagraphId] = numbering;
        }
        return result;
    }

    /// <summary>
    /// Lazy walk in a fixed order: top-level elements first, then for each section its body
    /// elements, header, footer, first-page header and first-page footer.
    /// </summary>
    private static IEnumerable<Paragraph> EnumerateParagraphs(Document document) {
        if (document == null) {
            yield break;
        }

        foreach (var element in document.Elements) {
            foreach (var paragraph in EnumerateElementParagraphs(element)) {
                yield return paragraph;
            }
        }

        foreach (var section in document.Sections) {
            foreach (var element in section.Elements) {
                foreach (var paragraph in EnumerateElementParagraphs(element)) {
                    yield return paragraph;
                }
            }

            foreach (var paragraph in EnumerateHeaderFooterParagraphs(section.Header)) {
                yield return paragraph;
            }

            foreach (var paragraph in EnumerateHeaderFooterParagraphs(section.Footer)) {
                yield return paragraph;
            }

            foreach (var paragraph in EnumerateHeaderFooterParagraphs(section.FirstHeader)) {
                yield return paragraph;
            }

            foreach (var paragraph in EnumerateHeaderFooterParagraphs(section.FirstFooter)) {
                yield return paragraph;
            }
        }
    }

    private static IEnumerable<Paragraph> EnumerateHeaderFooterParagraphs(HeaderFooterContent content) {
        if (content == null) {
            yield break;
        }
        foreach (var element in content.Elements) {
            foreach (var paragraph in EnumerateElementParagraphs(element)) {
                yield return paragraph;
            }
        }
    }

    /// <summary>
    /// Depth-first: the element's own paragraphs, then its children recursively, then each table
    /// cell's paragraphs followed by the cell's nested elements.
    /// </summary>
    private static IEnumerable<Paragraph> EnumerateElementParagraphs(Element element) {
        if (element == null) {
            yield break;
        }

        foreach (var paragraph in element.Paragraphs) {
            yield return paragraph;
        }

        foreach (var child in element.Children) {
            foreach (var paragraph in EnumerateElementParagraphs(child)) {
                yield return paragraph;
            }
        }

        if (element.Table != null) {
            foreach (var row in element.Table.Rows) {
                foreach (var cell in row.Cells) {
                    foreach (var paragraph in cell.Paragraphs) {
                        yield return paragraph;
                    }

                    foreach (var child in cell.Elements) {
                        foreach (var paragraph in EnumerateElementParagraphs(child)) {
                            yield return paragraph;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The paragraph's own character wins over the one from its paragraph style. An empty result
    /// means the paragraph is not a bullet.
    /// </summary>
    private static string ResolveBulletCharacter(Paragraph paragraph) {
        if (!string.IsNullOrEmpty(paragraph.BulletCharacter)) {
            return paragraph.BulletCharacter;
        }
        return paragraph.ParagraphStyle?.BulletCharacter ?? string.Empty;
    }

    /// <summary>
    /// Replaces the whole Numbering root of the part, creating the part if it does not exist.
    /// Nothing is touched when mainPart is null or no definition has a NumId.
    /// </summary>
    internal static void WriteNumbering(MainDocumentPart mainPart, IEnumerable<NumberingDefinition> definitions) {
        if (mainPart == null) {
            return;
        }

        var validDefinitions = (definitions ?? Array.Empty<NumberingDefinition>())
            .Where(definition => definition != null && !string.IsNullOrEmpty(definition.NumId))
            .ToList();
        if (validDefinitions.Count == 0) {
            return;
        }

        var numberingPart = mainPart.NumberingDefinitionsPart ?? mainPart.AddNewPart<NumberingDefinitionsPart>();
        var numbering = new W.Numbering();
        // Records the abstract ids written during this call. If two definitions request the same
        // abstract id, the second gets a fresh id from the counter along with its own copy of the
        // levels. For example, two requests for 5 become 5 and 1000.
        var usedAbstractIds = new HashSet<int>();
        int nextAbstractId = 1000;
        var instances = new List<W.NumberingInstance>();

        foreach (var definition in validDefinitions) {
            // A definition whose NumId is not an integer is skipped completely, so no abstract
            // entry is written for it either.
            if (!int.TryParse(definition.NumId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int numberingId)) {
                continue;
            }

            int abstractNumId = ResolveAbstractId(definition.AbstractNumId, usedAbstractIds, ref nextAbstractId);
            if (usedAbstractIds.Add(abstractNumId)) {
                var abstractNum = new W.AbstractNum { AbstractNumberId = abstractNumId };
                // Levels are written in ascending index order, whatever order the definition holds
                // them in.
                foreach (var level in definition.Levels.OrderBy(level => level.Level)) {
                    abstractNum.Append(BuildLevel(level));
                }

                numbering.Append(abstractNum);
            }

            var instance = new W.NumberingInstance { NumberID = numberingId };
            instance.Append(new W.AbstractNumId { Val = abstractNumId });
            instances.Add(instance);
        }

        // Instances are held back until every abstract definition has been appended. This keeps
        // all abstractNum elements ahead of all num elements, which is the order the
        // WordprocessingML schema requires.
        foreach (var instance in instances) {
            numbering.Append(instance);
        }

        numberingPart.Numbering = numbering;
        // Writes the new root into the part's stream.
        numbering.Save();
    }

    /// <summary>
    /// Uses the requested id if it is numeric and still unused. Otherwise it takes the next free
    /// counter value and moves the counter past it. For example, if 1000 is used and the request is
    /// 1000, the result is 1001 and the counter becomes 1002.
    /// </summary>
    private static int ResolveAbstractId(string? requestedAbstractId, HashSet<int> usedAbstractIds, ref int nextAbstractId) {
        if (int.TryParse(requestedAbstractId, NumberStyles.Integer, CultureInfo.InvariantCulture, out int requestedId) && !usedAbstractIds.Contains(requestedId)) {
            return requestedId;
        }
        while (usedAbstractIds.Contains(nextAbstractId)) {
            nextAbstractId++;
        }
        return nextAbstractId++;
    }

    /// <summary>
    /// Child order is start, numFmt, then lvlText, with pStyle inserted ahead of lvlText, matching
    /// the schema sequence. A StartAt of zero or less writes no start element.
    /// </summary>
    private static W.Level BuildLevel(NumberingLevel value) {
        var level = new W.Level {
            LevelIndex = value.Level,
        };
        if (value.StartAt > 0) {
            level.Append(new W.StartNumberingValue { Val = value.StartAt });
        }
        if (!string.IsNullOrEmpty(value.NumberFormat)) {
            var numberFormat = new W.NumberingFormat();
            // Set as a raw w:val attribute so the format string passes through unchanged instead
            // of being mapped to an enum value.
            numberFormat.SetAttribute(new OpenXmlAttribute("w", "val", "http://schemas.openxmlformats.org/wordprocessingml/2006/main", value.NumberFormat));
            level.Append(numberFormat);
        }
        if (!string.IsNullOrEmpty(value.LevelText)) {
            level.Append(new W.LevelText { Val = value.LevelText });
        }
        if (!string.IsNullOrEmpty(value.ParagraphStyleId)) {
            var levelText = level.GetFirstChild<W.LevelText>();
            if (levelText == null) {
                level.Append(new W.ParagraphStyleIdInLevel { Val = value.ParagraphStyleId });
            } else {
                // Placed before lvlText when that element exists, and appended at the end
                // otherwise.
                level.InsertBefore(new W.ParagraphStyleIdInLevel { Val = value.ParagraphStyleId }, levelText);
            }
        }
        return level;
    }

    /// <summary>
    /// Read-only holder for the three results of BuildExportPlan. The definition list includes the
    /// added bullet definitions, and the lookup includes the bullet paragraphs.
    /// </summary>
    internal sealed class ExportPlan {
        internal ExportPlan(
            IReadOnlyList<NumberingDefinition> numberingDefinitions,
            IReadOnlyDictionary<string, ParagraphNumbering> paragraphNumberingLookup,
            IReadOnlyDictionary<string, string> bulletNumberingByCharacter) {
            NumberingDefinitions = numberingDefinitions;
            ParagraphNumberingLookup = paragraphNumberingLookup;
            BulletNumberingByCharacter = bulletNumberingByCharacter;
        }

        internal IReadOnlyList<NumberingDefinition> NumberingDefinitions { get; }
        internal IReadOnlyDictionary<string, ParagraphNumbering> ParagraphNumberingLookup { get; }
        internal IReadOnlyDictionary<string, string> BulletNumberingByCharacter { get; }
    }
}
