/*
 * Turns the workbook model's cell and value metadata and rich-value structures into Open XML SDK
 * parts, and separately patches an already written xlsx package to carry Python scripts.
 * WriteMetadataPart builds the metadata root through BuildMetadataFromProto, which uses
 * BuildMetadataExtensionList for each future-metadata block, saves it as a cell metadata part,
 * then hands the rich data to WriteRichDataParts. EmbedPythonArtifacts instead works on the raw
 * package stream as a zip archive. It builds python.xml from the Python code blocks and their
 * environments, then adds a content-type override and a workbook relationship when they are
 * absent. That path relies on the stream already holding a finished, seekable package, and it
 * shares ReadEntry and ReplaceEntry for every entry it touches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Google.Protobuf;
using CodeBlockElement = Bradavel.Coworker.Pptx.CodeBlockElement;
using CodeEnvironment = Bradavel.Coworker.Pptx.CodeEnvironment;
using XlsxRichValueStructurePart = DocumentFormat.OpenXml.Packaging.RdRichValueStructurePart;

public static partial class XlsxExport
{
    /// <summary>
    /// Known enum members map to fixed element names; Unspecified, Custom and any unlisted value
    /// all fall back to the caller's custom string, or null when that string is null or empty.
    /// </summary>
    private static string MapFeaturePropertyBagType(
        Bradavel.Coworker.Xlsx.FeaturePropertyBagType type,
        string custom)
    {
        switch (type)
        {
            case Bradavel.Coworker.Xlsx.FeaturePropertyBagType.Unspecified:
                return !string.IsNullOrEmpty(custom) ? custom : null;
            case Bradavel.Coworker.Xlsx.FeaturePropertyBagType.Checkbox:
                return "Checkbox";
            case Bradavel.Coworker.Xlsx.FeaturePropertyBagType.XfControls:
                return "XFControls";
            case Bradavel.Coworker.Xlsx.FeaturePropertyBagType.XfComplement:
                return "XFComplement";
            case Bradavel.Coworker.Xlsx.FeaturePropertyBagType.XfComplements:
                return "XFComplements";
            case Bradavel.Coworker.Xlsx.FeaturePropertyBagType.Custom:
                return !string.IsNullOrEmpty(custom) ? custom : null;
            default:
                return !string.IsNullOrEmpty(custom) ? custom : null;
        }
    }

    /// <summary>
    /// A null model, or one whose four metadata collections are all empty, returns before any part
    /// is added, and in that case the rich data parts are not written either, because
    /// WriteRichDataParts is only reached after the metadata part exists.
    /// </summary>
    private static void WriteMetadataPart(WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.Metadata metadata)
    {
        if (metadata == null)
        {
            return;
        }

        var metadataRoot = BuildMetadataFromProto(metadata);
        if (metadataRoot == null)
        {
            return;
        }

        // Instantiate a new part
        var metadataPart = workbookPart.AddNewPart<CellMetadataPart>();
        // Assigning the root attaches it to the part, and Save then serializes that DOM into the
        // part's stream.
        metadataPart.Metadata = metadataRoot;
        metadataRoot.Save(metadataPart);

        WriteRichDataParts(workbookPart, metadata.RichData);
    }

    /// <summary>
    /// Returns null only when types, future metadata, cell metadata and value metadata are all null
    /// or empty; otherwise it returns a root even if every entry is later filtered out. Sections
    /// are appended in the fixed order types, futureMetadata, cellMetadata, valueMetadata.
    /// </summary>
    private static DocumentFormat.OpenXml.Spreadsheet.Metadata BuildMetadataFromProto(Bradavel.Coworker.Xlsx.Metadata metadata)
    {
        var types = metadata.MetadataTypes;
        var futureMetadata = metadata.FutureMetadata;
        var cellMetadata = metadata.CellMetadata;
        var valueMetadata = metadata.ValueMetadata;

        bool hasTypes = types != null && types.Count > 0;
        bool hasFutureMetadata = futureMetadata != null && futureMetadata.Count > 0;
        bool hasCellMetadata = cellMetadata != null && cellMetadata.Count > 0;
        bool hasValueMetadata = valueMetadata != null && valueMetadata.Count > 0;

        if (!hasTypes && !hasFutureMetadata && !hasCellMetadata && !hasValueMetadata)
        {
            return null;
        }

        var metadataRoot = new DocumentFormat.OpenXml.Spreadsheet.Metadata();

        if (hasTypes && types != null)
        {
            var typesElement = new MetadataTypes();
            foreach (var type in types)
            {
                // Types without a name are dropped entirely, so the emitted list can be shorter
                // than the model's list.
                if (string.IsNullOrEmpty(type.Name))
                {
                    continue;
                }

                var typeElement = new DocumentFormat.OpenXml.Spreadsheet.MetadataType
                {
                    Name = type.Name
                };

                // A negative version is skipped rather than cast, since the uint cast would turn
                // -1 into 4294967295.
                if (type.HasMinSupportedVersion && type.MinSupportedVersion >= 0)
                {
                    typeElement.MinSupportedVersion = (uint)type.MinSupportedVersion;
                }

                // Each flag is copied only when protobuf presence reports it set, so unset flags
                // stay absent from the XML instead of being written as false.
                if (type.HasCopy)
                {
                    typeElement.Copy = type.Copy;
                }

                if (type.HasPasteAll)
                {
                    typeElement.PasteAll = type.PasteAll;
                }

                if (type.HasPasteValues)
                {
                    typeElement.PasteValues = type.PasteValues;
                }

                if (type.HasMerge)
                {
                    typeElement.Merge = type.Merge;
                }

                if (type.HasSplitFirst)
                {
                    typeElement.SplitFirst = type.SplitFirst;
                }

                if (type.HasRowColShift)
                {
                    typeElement.RowColumnShift = type.RowColShift;
                }

                if (type.HasClearFormats)
                {
                    typeElement.ClearFormats = type.ClearFormats;
                }

                if (type.HasClearComments)
                {
                    typeElement.ClearComments = type.ClearComments;
                }

                if (type.HasAssign)
                {
                    typeElement.Assign = type.Assign;
                }

                if (type.HasCoerce)
                {
                    typeElement.Coerce = type.Coerce;
                }

                if (type.HasCellMeta)
                {
                    typeElement.CellMeta = type.CellMeta;
                }

                typesElement.AppendChild(typeElement);
            }

            // Count reflects only the types that survived the name filter; if none survived, no
            // metadataTypes element is attached at all.
            if (typesElement.ChildElements.Count > 0)
            {
                typesElement.Count = (uint)typesElement.ChildElements.Count;
                metadataRoot.MetadataTypes = typesElement;
            }
        }

        // Each named entry becomes its own futureMetadata element directly under the root, with no
        // wrapper. Its Count comes from the model as given rather than from the number of blocks
        // emitted.
        if (hasFutureMetadata && futureMetadata != null)
        {
            foreach (var future in futureMetadata)
            {
                if (string.IsNullOrEmpty(future.Name))
                {
                    continue;
                }

                var futureMeta = new DocumentFormat.OpenXml.Spreadsheet.FutureMetadata
                {
                    Name = future.Name
                };

                // A zero or negative count leaves the attribute off.
                if (future.Count > 0)
                {
                    futureMeta.Count = (uint)future.Count;
                }

                // Every block yields a bk element, even when BuildMetadataExtensionList returns
                // null and the block ends up empty.
                foreach (var block in future.Blocks)
                {
                    var futureBlock = new FutureMetadataBlock();
                    var extensionList = BuildMetadataExtensionList(block);
                    if (extensionList != null)
                    {
                        futureBlock.ExtensionList = extensionList;
                    }

                    futureMeta.Append(futureBlock);
                }

                metadataRoot.Append(futureMeta);
            }
        }

        // Blocks from all containers are flattened into one cellMetadata element. For example,
        // containers with blocks of 2 and 0 entries and then 1 entry give two bk elements and
        // Count 2.
        if (hasCellMetadata && cellMetadata != null)
        {
            var cellMetadataElement = new DocumentFormat.OpenXml.Spreadsheet.CellMetadata();
            foreach (var entryContainer in cellMetadata)
            {
                foreach (var block in entryContainer.Blocks)
                {
                    // Empty blocks are skipped so that no bk element without records is written.
                    if (block.Entries.Count == 0)
                    {
                        continue;
                    }

                    var blockElement = new DocumentFormat.OpenXml.Spreadsheet.MetadataBlock();
                    foreach (var entry in block.Entries)
                    {
                        var record = new DocumentFormat.OpenXml.Spreadsheet.MetadataRecord();
                        // Negative type or value indexes are omitted rather than cast to large
                        // unsigned numbers. The record is still appended, even with both
                        // attributes missing.
                        if (entry.HasType && entry.Type >= 0)
                        {
                            record.TypeIndex = (uint)entry.Type;
                        }

                        if (entry.HasValue && entry.Value >= 0)
                        {
                            record.Val = (uint)entry.Value;
                        }

                        blockElement.Append(record);
                    }

                    // Because empty blocks were skipped above, each block reaching here has at
                    // least one record.
                    if (blockElement.ChildElements.Count > 0)
                    {
                        cellMetadataElement.Append(blockElement);
                    }
                }
            }

            // Count is the number of bk blocks kept, not the number of records.
            if (cellMetadataElement.ChildElements.Count > 0)
            {
                cellMetadataElement.Count = (uint)cellMetadataElement.ChildElements.Count;
                metadataRoot.Append(cellMetadataElement);
            }
        }

        // Same flattening and filtering as the cell metadata section, but written into the
        // valueMetadata element.
        if (hasValueMetadata && valueMetadata != null)
        {
            var valueMetadataElement = new DocumentFormat.OpenXml.Spreadsheet.ValueMetadata();
            foreach (var entryContainer in valueMetadata)
            {
                foreach (var block in entryContainer.Blocks)
                {
                    if (block.Entries.Count == 0)
                    {
                        continue;
                    }

                    var blockElement = new DocumentFormat.OpenXml.Spreadsheet.MetadataBlock();
                    foreach (var entry in block.Entries)
                    {
                        var record = new DocumentFormat.OpenXml.Spreadsheet.MetadataRecord();
                        if (entry.HasType && entry.Type >= 0)
                        {
                            record.TypeIndex = (uint)entry.Type;
                        }

                        if (entry.HasValue && entry.Value >= 0)
                        {
                            record.Val = (uint)entry.Value;
                        }

                        blockElement.Append(record);
                    }

                    if (blockElement.ChildElements.Count > 0)
                    {
                        valueMetadataElement.Append(blockElement);
                    }
                }
            }

            if (valueMetadataElement.ChildElements.Count > 0)
            {
                valueMetadataElement.Count = (uint)valueMetadataElement.ChildElements.Count;
                metadataRoot.Append(valueMetadataElement);
            }
        }

        return metadataRoot;
    }

    /// <summary>
    /// Packs whatever is present into a single ext element: the URI attribute, dynamic array
    /// properties and a rich value block reference can all sit together in that one extension.
    /// Returns null when none is present.
    /// </summary>
    private static DocumentFormat.OpenXml.Spreadsheet.ExtensionList BuildMetadataExtensionList(Bradavel.Coworker.Xlsx.FutureMetadataBlock block)
    {
        bool hasExtensionUri = !string.IsNullOrEmpty(block.ExtensionUri);
        bool hasDynamicArray = block.DynamicArrayProperties != null;
        // A negative rich value block index counts as absent, which avoids wrapping it in the uint
        // cast below.
        bool hasRichValueBlock = block.HasRichValueBlockIndex && block.RichValueBlockIndex >= 0;

        if (!hasExtensionUri && !hasDynamicArray && !hasRichValueBlock)
        {
            return null;
        }

        var extensionList = new DocumentFormat.OpenXml.Spreadsheet.ExtensionList();
        var extension = new DocumentFormat.OpenXml.Spreadsheet.Extension();

        if (hasExtensionUri)
        {
            extension.Uri = block.ExtensionUri;
        }

        if (hasDynamicArray && block.DynamicArrayProperties != null)
        {
            var dynamicProps = new DocumentFormat.OpenXml.Office2019.Excel.DynamicArray.DynamicArrayProperties();
            // Only the flags the model marks as present are set, so unset ones stay off the
            // element.
            if (block.DynamicArrayProperties.HasIsDynamic)
            {
                dynamicProps.FDynamic = block.DynamicArrayProperties.IsDynamic;
            }

            if (block.DynamicArrayProperties.HasCollapsed)
            {
                dynamicProps.FCollapsed = block.DynamicArrayProperties.Collapsed;
            }

            extension.Append(dynamicProps);
        }

        if (hasRichValueBlock)
        {
            var richBlock = new DocumentFormat.OpenXml.Office2019.Excel.RichData.RichValueBlock
            {
                I = (uint)block.RichValueBlockIndex
            };
            extension.Append(richBlock);
        }

        extensionList.Append(extension);
        return extensionList;
    }

    /// <summary>
    /// Works on the saved package bytes rather than through the SDK. It returns without touching
    /// the stream when there are no code blocks, no Python blocks, or the stream cannot seek.
    /// </summary>
    private static void EmbedPythonArtifacts(System.IO.Stream stream, Bradavel.Coworker.Xlsx.Workbook model)
    {
        if (model.CodeBlocks.Count == 0 || !stream.CanSeek)
        {
            return;
        }

        // The language match ignores case, so "Python" and "PYTHON" both count; blocks without a
        // script are excluded.
        var pythonBlocks = model.CodeBlocks
            .Where(block => block.Script != null && string.Equals(block.Script.Language, "python", System.StringComparison.OrdinalIgnoreCase))
            .ToList();

        if (pythonBlocks.Count == 0)
        {
            return;
        }

        var pythonXml = BuildPythonXml(model, pythonBlocks);
        if (string.IsNullOrEmpty(pythonXml))
        {
            return;
        }

        // Rewinds the stream so the archive reads the package from its start, whatever position
        // the earlier write left it at.
        stream.Position = 0;
        // Update mode allows entries to be read and rewritten in place. leaveOpen keeps the
        // caller's stream usable after the archive is disposed at the end of this method, which is
        // when the edits are flushed.
        using var archive = new System.IO.Compression.ZipArchive(
            stream,
            System.IO.Compression.ZipArchiveMode.Update,
            leaveOpen: true);

        // python.xml is always replaced, whereas the content type and relationship are only added
        // when missing, so repeated calls do not duplicate them.
        ReplaceEntry(archive, "xl/python.xml", pythonXml);
        UpdateContentTypes(archive);
        UpdateWorkbookRelationships(archive);
    }

    /// <summary>
    /// Builds a python root with one environmentDefinition per environment that has an id, followed
    /// by a single pythonScripts element holding one pythonScript per block in block order. A null
    /// environment init source or script source becomes empty text.
    /// </summary>
    private static string BuildPythonXml(Bradavel.Coworker.Xlsx.Workbook model, IReadOnlyList<CodeBlockElement> pythonBlocks)
    {
        var environments = CollectPythonEnvironments(model, pythonBlocks);
        System.Xml.Linq.XNamespace ns = "http://schemas.microsoft.com/office/spreadsheetml/2023/python";
        System.Xml.Linq.XNamespace xml = System.Xml.Linq.XNamespace.Xml;

        var rootElement = new System.Xml.Linq.XElement(ns + "python");
        foreach (var environment in environments)
        {
            if (string.IsNullOrEmpty(environment.Id))
            {
                continue;
            }

            // xml:space="preserve" keeps the indentation and line breaks in the code text, which
            // Python depends on.
            var environmentElement = new System.Xml.Linq.XElement(
                ns + "environmentDefinition",
                new System.Xml.Linq.XAttribute("id", environment.Id),
                new System.Xml.Linq.XElement(
                    ns + "initialization",
                    new System.Xml.Linq.XElement(
                        ns + "code",
                        new System.Xml.Linq.XAttribute(xml + "space", "preserve"),
                        environment.InitSource ?? string.Empty)));

            rootElement.Add(environmentElement);
        }

        var scriptsElement = new System.Xml.Linq.XElement(ns + "pythonScripts");
        foreach (var block in pythonBlocks)
        {
            scriptsElement.Add(new System.Xml.Linq.XElement(
                ns + "pythonScript",
                new System.Xml.Linq.XElement(
                    ns + "code",
                    new System.Xml.Linq.XAttribute(xml + "space", "preserve"),
                    block.Script?.Source ?? string.Empty)));
        }

        rootElement.Add(scriptsElement);

        var document = new System.Xml.Linq.XDocument(
            new System.Xml.Linq.XDeclaration("1.0", "UTF-8", "yes"),
            rootElement);

        // DisableFormatting stops the writer from adding indentation that would change the element
        // text.
        return document.ToString(System.Xml.Linq.SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Collects distinct environment ids in the order blocks first reference them; for example,
    /// blocks using A, B, A and none yield [A, B]. Ids found in the model reuse that environment
    /// whatever its language, and unknown ids get an empty Python environment.
    /// </summary>
    private static IReadOnlyList<CodeEnvironment> CollectPythonEnvironments(Bradavel.Coworker.Xlsx.Workbook model, IReadOnlyList<CodeBlockElement> pythonBlocks)
    {
        var environments = new List<CodeEnvironment>();
        var orderedIds = new HashSet<string>(StringComparer.Ordinal);
        // ToDictionary throws when two model environments share the same non-empty id. Ids are
        // compared ordinally, so "Env" and "env" are distinct.
        var known = model.CodeEnvironments
            .Where(env => !string.IsNullOrEmpty(env.Id))
            .ToDictionary(env => env.Id, env => env, StringComparer.Ordinal);

        foreach (var block in pythonBlocks)
        {
            var id = block.Script?.EnvironmentId;
            if (string.IsNullOrEmpty(id) || orderedIds.Contains(id))
            {
                continue;
            }

            if (known.TryGetValue(id, out var environment))
            {
                environments.Add(environment);
            }
            else
            {
                environments.Add(new CodeEnvironment
                {
                    Id = id,
                    Language = "python",
                    InitSource = string.Empty
                });
            }

            orderedIds.Add(id);
        }

        // When no block names an environment, the first model environment whose language is Python
        // is used instead.
        if (environments.Count == 0)
        {
            var fallback = known.Values.FirstOrDefault(env => string.Equals(env.Language, "python", System.StringComparison.OrdinalIgnoreCase));
            if (fallback != null)
            {
                environments.Add(fallback);
            }
        }

        // With no referenced and no Python environment at all, a default id is added, so the
        // result is never empty.
        if (environments.Count == 0)
        {
            environments.Add(new CodeEnvironment
            {
                Id = "python-environment",
                Language = "python",
                InitSource = string.Empty
            });
        }

        return environments;
    }

    /// <summary>
    /// A missing or empty [Content_Types].xml leaves the package unchanged. The override is added
    /// only when no existing override names /xl/python.xml, compared without regard to case, and
    /// the entry is rewritten only in that case.
    /// </summary>
    private static void UpdateContentTypes(System.IO.Compression.ZipArchive archive)
    {
        var raw = ReadEntry(archive, "[Content_Types].xml");
        if (string.IsNullOrEmpty(raw))
        {
            return;
        }

        var document = System.Xml.Linq.XDocument.Parse(raw);
        System.Xml.Linq.XNamespace types = "http://schemas.openxmlformats.org/package/2006/content-types";

        var root = document.Root;
        var exists = root?.Elements(types + "Override")
            .Any(e => string.Equals((string)e.Attribute("PartName"), "/xl/python.xml", System.StringComparison.OrdinalIgnoreCase))
            ?? false;

        if (!exists && document.Root != null)
        {
            document.Root.Add(
                new System.Xml.Linq.XElement(
                    types + "Override",
                    new System.Xml.Linq.XAttribute("PartName", "/xl/python.xml"),
                    new System.Xml.Linq.XAttribute("ContentType", "application/vnd.ms-excel.python+xml")));

            ReplaceEntry(archive, "[Content_Types].xml", document.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
        }
    }

    /// <summary>
    /// Skips when any relationship already has the Python type, or when the rels file is missing,
    /// empty or has no root. The new Target is relative to xl/, so python.xml resolves to
    /// xl/python.xml.
    /// </summary>
    private static void UpdateWorkbookRelationships(System.IO.Compression.ZipArchive archive)
    {
        const string PythonRelationshipType = "http://schemas.microsoft.com/office/2023/09/relationships/Python";
        var raw = ReadEntry(archive, "xl/_rels/workbook.xml.rels");
        if (string.IsNullOrEmpty(raw))
        {
            return;
        }

        var document = System.Xml.Linq.XDocument.Parse(raw);
        System.Xml.Linq.XNamespace ns = "http://schemas.openxmlformats.org/package/2006/relationships";

        var relationships = document.Root?.Elements(ns + "Relationship").ToList()
            ?? new List<System.Xml.Linq.XElement>();
        var exists = relationships.Any(r =>
            string.Equals((string)r.Attribute("Type"), PythonRelationshipType, System.StringComparison.OrdinalIgnoreCase));

        if (exists || document.Root == null)
        {
            return;
        }

        // Ids are collected from the existing relationships so the new one cannot collide with
        // them.
        var relationshipId = GenerateRelationshipId(relationships.Select(r => (string)r.Attribute("Id")));
        document.Root.Add(
            new System.Xml.Linq.XElement(
                ns + "Relationship",
                new System.Xml.Linq.XAttribute("Id", relationshipId),
                new System.Xml.Linq.XAttribute("Type", PythonRelationshipType),
                new System.Xml.Linq.XAttribute("Target", "python.xml")));

        ReplaceEntry(archive, "xl/_rels/workbook.xml.rels", document.ToString(System.Xml.Linq.SaveOptions.DisableFormatting));
    }

    /// <summary>
    /// Returns "rId" followed by one more than the largest numeric suffix among ids starting with
    /// rId, with the prefix matched in any case. For example, rId1, rId3, rIdX and custom give
    /// rId4, and no matching ids give rId1.
    /// </summary>
    private static string GenerateRelationshipId(IEnumerable<string> existingIds)
    {
        var maxIndex = 0;
        foreach (var id in existingIds)
        {
            if (string.IsNullOrEmpty(id) || !id.StartsWith("rId", System.StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            // Suffixes that fail to parse, or are zero or negative, are ignored, since only values
            // above the running maximum replace it.
            if (int.TryParse(id.AsSpan(3), out var numeric) && numeric > maxIndex)
            {
                maxIndex = numeric;
            }
        }

        return $"rId{maxIndex + 1}";
    }

    /// <summary>
    /// A missing entry yields an empty string, which both callers treat as "nothing to update". A
    /// byte-order mark, if present, overrides the default UTF-8 decoding.
    /// </summary>
    private static string ReadEntry(System.IO.Compression.ZipArchive archive, string entryName)
    {
        var entry = archive.GetEntry(entryName);
        if (entry == null)
        {
            return string.Empty;
        }

        using var stream = entry.Open();
        using var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8, detectEncodingFromByteOrderMarks: true);
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Deletes any existing entry and creates a fresh one with the same name, so the result holds
    /// only the new content. Text is written as UTF-8 without a byte-order mark.
    /// </summary>
    private static void ReplaceEntry(System.IO.Compression.ZipArchive archive, string entryName, string content)
    {
        archive.GetEntry(entryName)?.Delete();
        // Disposing the writer also closes the entry stream, which has to happen before another
        // entry is opened in the same archive.
        using var writer = new System.IO.StreamWriter(
            archive.CreateEntry(entryName).Open(),
            new System.Text.UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
        writer.Write(content);
    }

    /// <summary>
    /// Writes the structure part, then the values part, then the types part; a null rich data
    /// object writes none of them.
    /// </summary>
    private static void WriteRichDataParts(WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.RichData richData)
    {
        if (richData == null)
        {
            return;
        }

        WriteRichValueStructurePart(workbookPart, richData);
        WriteRichValuePart(workbookPart, richData);
        WriteRichValueTypesPart(workbookPart, richData.TypesInfo);
    }

    /// <summary>
    /// Structures that fail validation are dropped. The part is only added when at least one
    /// structure remains, and Count equals the number kept.
    /// </summary>
    private static void WriteRichValueStructurePart(WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.RichData richData)
    {
        if (richData.Structures.Count == 0)
        {
            return;
        }

        var structures = new DocumentFormat.OpenXml.Office2019.Excel.RichData.RichValueStructures();
        foreach (var structure in richData.Structures)
        {
            var element = BuildRichValueStructureElement(structure);
            if (element != null)
            {
                structures.Append(element);
            }
        }

        if (!structures.HasChildren)
        {
            return;
        }

        structures.Count = (uint)structures.ChildElements.Count;

        XlsxRichValueStructurePart structurePart = workbookPart.AddNewPart<XlsxRichValueStructurePart>();
        structurePart.RichValueStructures = structures;
        structures.Save(structurePart);
    }

    /// <summary>
    /// Returns null when the structure has no type or when none of its keys is valid, so the caller
    /// drops it.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2019.Excel.RichData.RichValueStructure BuildRichValueStructureElement(Bradavel.Coworker.Xlsx.RichValueStructure structure)
    {
        if (!structure.HasType || string.IsNullOrEmpty(structure.Type))
        {
            return null;
        }

        var element = new DocumentFormat.OpenXml.Office2019.Excel.RichData.RichValueStructure
        {
            T = structure.Type
        };

        foreach (Bradavel.Coworker.Xlsx.RichValueKey key in structure.Keys)
        {
            var keyElement = BuildRichValueKeyElement(key);
            if (keyElement != null)
            {
                element.Append(keyElement);
            }
        }

        if (!element.HasChildren)
        {
            return null;
        }

        return element;
    }

    /// <summary>
    /// A key needs a non-empty name to be emitted; its type is optional and is passed through as
    /// given.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2019.Excel.RichData.Key BuildRichValueKeyElement(Bradavel.Coworker.Xlsx.RichValueKey key)
    {
        if (!key.HasName || string.IsNullOrEmpty(key.Name))
        {
            return null;
        }

        var element = new DocumentFormat.OpenXml.Office2019.Excel.RichData.Key
        {
            N = key.Name
        };

        if (key.HasType && !string.IsNullOrEmpty(key.Type))
        {
            element.T = new DocumentFormat.OpenXml.Office2019.Excel.RichData.RichValueValueType(key.Type);
        }

        return element;
    }
}
