/*
 * Converts parts of an OpenXML spreadsheet package into the program's own Xlsx model objects. The
 * rich-data code collects structures, values and type info from the workbook's rich value parts.
 * The per-sheet code copies shared formula definitions, protection attributes and the first sheet
 * view into a target Sheet. One helper turns run properties into a TextStyle. Throughout, a value
 * is copied only when its attribute or element is present, so anything absent keeps the model's
 * default. The two pane mapping helpers throw InvalidOperationException on values they do not
 * recognise, and that exception ends ExtractSheetViews.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using RichDataNamespaces = DocumentFormat.OpenXml.Office2019.Excel.RichData;
using RichDataTypes = DocumentFormat.OpenXml.Office2019.Excel.RichData2;
using GoogleProtobuf = Google.Protobuf;
using XlsxSheetViewPane = Bradavel.Coworker.Xlsx.SheetViewPane;
using XlsxSheetViewPanePosition = Bradavel.Coworker.Xlsx.SheetViewPanePosition;
using XlsxSheetViewPaneState = Bradavel.Coworker.Xlsx.SheetViewPaneState;

public static partial class XlsxReader
{
    #region Rich data (raw OpenXml fields from the optional 2017 rdRichValue* parts)

        /// <summary>
        /// Builds one RichData from every structure part and every value part, appending entries in
        /// part enumeration order and then element order. Only the first types part that has a
        /// RichValueTypesInfo root is used. Returns null when the workbook part is null, or when
        /// there are no structures, no values and no types info.
        /// </summary>
        static Bradavel.Coworker.Xlsx.RichData? ExtractRichData(WorkbookPart? workbookPart)
        {
            if (workbookPart is null)
            {
                return null;
            }

            var data = new Bradavel.Coworker.Xlsx.RichData();

            // Structures from all structure parts go into one flat list. For example, two parts
            // holding 3 and 2 structures fill positions 0 to 4, and the second part's entries
            // start at 3.
            foreach (var structurePart in workbookPart.GetPartsOfType<RdRichValueStructurePart>())
            {
            if (structurePart.RichValueStructures is { } richValueStructures)
            {
                foreach (var entry in richValueStructures.Elements<RichDataNamespaces.RichValueStructure>())
                {
                    var structure = new Bradavel.Coworker.Xlsx.RichValueStructure();

                    // When T is absent, the structure's Type keeps its model default.
                    if (entry.T is { HasValue: true })
                    {
                        structure.Type = entry.T.Value;
                    }

                    // Keys are added in document order even when N or T is missing, so the key
                    // count always equals the number of key elements.
                    foreach (var key in entry.Elements<RichDataNamespaces.Key>())
                    {
                        var value = new Bradavel.Coworker.Xlsx.RichValueKey();

                        if (key.N is { HasValue: true })
                        {
                            value.Name = key.N.Value;
                        }

                        if (key.T is { HasValue: true })
                        {
                            // The key type is stored as the enum's XML token string, not as a C#
                            // enum name.
                            value.Type = RichValueEnumToToken(key.T.Value);
                        }

                        structure.Keys.Add(value);
                    }

                    data.Structures.Add(structure);
                }
            }
            }

            foreach (var valuePart in workbookPart.GetPartsOfType<RdRichValuePart>())
            {
            if (valuePart.RichValueData is { } richValueData)
            {
                foreach (var entry in richValueData.Elements<RichDataNamespaces.RichValue>())
                {
                    var value = new Bradavel.Coworker.Xlsx.RichValue();

                    if (entry.S is { HasValue: true })
                    {
                        // The S attribute is read as a uint and stored as an int.
                        value.StructureIndex = (int)entry.S.Value;
                    }

                    foreach (var item in entry.Elements<RichDataNamespaces.Value>())
                    {
                        // A value element with no text still adds an empty string, so each
                        // position in Values matches the element's position in the XML.
                        value.Values.Add(item.Text ?? string.Empty);
                    }

                    // The null-conditional read covers a missing fallback element; in that case
                    // FallbackType keeps its default.
                    var fallbackType = entry.RichValueFallback?.T;
                    if (fallbackType is { HasValue: true })
                    {
                        value.FallbackType = RichValueEnumToToken(fallbackType.Value);
                    }

                    data.Values.Add(value);
                }
            }
            }

            // A types part without a RichValueTypesInfo root is skipped with continue, so a later
            // part can still supply the info. The break after the first usable part means any
            // further types parts are ignored.
            foreach (var typesPart in workbookPart.GetPartsOfType<RdRichValueTypesPart>())
            {
                var typesInfo = typesPart.RichValueTypesInfo;
                if (typesInfo is null)
                {
                    continue;
                }

                var typesInfoData = new Bradavel.Coworker.Xlsx.RichValueTypesInfo();
                // Global key flags are set only when the helper finds at least one reserved key.
                var globalKeyFlags = ExtractRichValueTypeKeyFlags(typesInfo.RichValueGlobalType?.RichValueTypeKeyFlags);
                if (globalKeyFlags is not null)
                {
                    typesInfoData.GlobalKeyFlags = globalKeyFlags;
                }

                if (typesInfo.RichValueTypes is { } richValueTypes)
                {
                    foreach (var entry in richValueTypes.Elements<RichDataTypes.RichValueType>())
                    {
                        var type = new Bradavel.Coworker.Xlsx.RichValueType();

                        if (entry.Name is { HasValue: true })
                        {
                            type.Name = entry.Name.Value;
                        }

                        var keyFlags = ExtractRichValueTypeKeyFlags(entry.RichValueTypeKeyFlags);
                        if (keyFlags is not null)
                        {
                            type.KeyFlags = keyFlags;
                        }

                        typesInfoData.RichValueTypes.Add(type);
                    }
                }

                // TypesInfo is assigned even when it holds no types and no global flags, and that
                // alone makes the method return a non-null result.
                data.TypesInfo = typesInfoData;
                break;
            }

            // Null tells the caller that the package carries no rich data at all.
            if (data.Structures.Count == 0 && data.Values.Count == 0 && data.TypesInfo is null)
            {
                return null;
            }

            return data;
        }

        /// <summary>
        /// Copies each reserved key with its name and its flags, keeping the order of the elements.
        /// Returns null when the source is null or has no reserved key elements. A key with zero
        /// flags still counts, so the result is then non-null.
        /// </summary>
        static Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags? ExtractRichValueTypeKeyFlags(RichDataTypes.RichValueTypeKeyFlags? source)
        {
            if (source is null)
            {
                return null;
            }

            var flags = new Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags();
            foreach (var key in source.Elements<RichDataTypes.RichValueTypeReservedKey>())
            {
                var reservedKey = new Bradavel.Coworker.Xlsx.RichValueTypeReservedKey();
                if (key.Name is { HasValue: true })
                {
                    reservedKey.Name = key.Name.Value;
                }

                foreach (var flag in key.Elements<RichDataTypes.RichValueTypeReservedKeyFlag>())
                {
                    var reservedKeyFlag = new Bradavel.Coworker.Xlsx.RichValueTypeReservedKeyFlag();
                    if (flag.Name is { HasValue: true })
                    {
                        reservedKeyFlag.Name = flag.Name.Value;
                    }

                    if (flag.Value is { HasValue: true })
                    {
                        reservedKeyFlag.Value = flag.Value.Value;
                    }

                    reservedKey.Flags.Add(reservedKeyFlag);
                }

                flags.Keys.Add(reservedKey);
            }

            return flags.Keys.Count > 0 ? flags : null;
        }

        /// <summary>
        /// Returns the enum's Value, which is the token string exactly as it is written in the XML.
        /// </summary>
        static string RichValueEnumToToken<T>(T value)
            where T : struct, DocumentFormat.OpenXml.IEnumValue
        {
            return value.Value;
        }

    #endregion

        /// <summary>
        /// Finds the rich value block index in an extension. It first tries the typed rvb child. If
        /// that child is absent or has no i attribute, it scans the children for an
        /// OpenXmlUnknownElement named rvb in the 2017 richdata namespace. An unknown rvb whose i
        /// does not parse as a uint is skipped and the scan goes on. The first index found is
        /// returned, or null when none is found.
        /// </summary>
        static uint? GetRichValueBlockIndex(Extension extension)
        {
            var block = extension.GetFirstChild<RichDataNamespaces.RichValueBlock>();
            if (block?.I is { HasValue: true })
            {
                return block.I.Value;
            }

            foreach (var child in extension.ChildElements)
            {
                if (child is DocumentFormat.OpenXml.OpenXmlUnknownElement unknown &&
                    string.Equals(unknown.NamespaceUri, "http://schemas.microsoft.com/office/spreadsheetml/2017/richdata", StringComparison.Ordinal) &&
                    string.Equals(unknown.LocalName, "rvb", StringComparison.Ordinal))
                {
                    // The i attribute is read with no namespace and must parse as an unsigned
                    // integer.
                    var indexAttribute = unknown.GetAttribute("i", string.Empty);
                    if (uint.TryParse(indexAttribute.Value, out uint parsed))
                    {
                        return parsed;
                    }
                }
            }

            return null;
        }

        // Lossy mapping of an OpenXML run-properties element to TextStyle.
        // The Excel font element is mapped onto TextStyle directly; the font color
        // becomes a color fill. Only populated entries are returned; when nothing
        // is set the result is null.
        static Bradavel.Coworker.Pptx.TextStyle? RunPropertiesToTextStyle(RunProperties rp)
        {
            var style = new Bradavel.Coworker.Pptx.TextStyle
            {
                Bold = rp.GetFirstChild<Bold>() is not null,
                Italic = rp.GetFirstChild<Italic>() is not null,
            };

            // An underline element without a val attribute maps to "single".
            if (rp.GetFirstChild<Underline>() is { } underline)
            {
                style.Underline = underline.Val?.ToString() ?? "single";
            }

            if (rp.GetFirstChild<FontSize>()?.Val is { HasValue: true } font_size)
            {
                // The point size is a double, so the cast truncates it; for example, 10.5 becomes
                // 10.
                style.FontSize = (int)font_size.Value;
            }

            if (rp.GetFirstChild<Color>() is { } font_color)
            {
                // The color is dropped, and Fill stays null, when ToProtoColor yields nothing for
                // it.
                if (ToProtoColor(font_color) is { } proto_color)
                {
                    style.Fill = new Bradavel.Coworker.Pptx.Fill { Color = proto_color };
                }
            }

            // The RunFont name takes precedence. The FontName element is used only when RunFont is
            // missing or its value is empty.
            string? typeface = rp.GetFirstChild<RunFont>()?.Val?.Value;
            var font_name = rp.GetFirstChild<FontName>();
            if (string.IsNullOrEmpty(typeface) && font_name?.Val is not null)
            {
                typeface = font_name.Val.Value;
            }
            if (!string.IsNullOrEmpty(typeface))
            {
                style.Typeface = typeface;
            }

            if (rp.GetFirstChild<FontFamily>()?.Val is { HasValue: true } font_family)
            {
                style.Family = font_family.Value;
            }

            if (rp.GetFirstChild<FontScheme>()?.Val is { HasValue: true } font_scheme)
            {
                // Major and minor schemes become lowercase tokens; any other value falls back to
                // its ToString form.
                style.Scheme = font_scheme.Value switch
                {
                    var v when v == FontSchemeValues.Major => "major",
                    var v when v == FontSchemeValues.Minor => "minor",
                    var v => v.ToString(),
                };
            }

            // Each property is compared with its default, so a value that equals the default
            // counts as unset. For example, sz val 0.4 truncates to 0, and with nothing else set
            // the method returns null.
            var has_any = style.Bold
                || style.Italic
                || !string.IsNullOrEmpty(style.Underline)
                || style.FontSize != 0
                || style.Fill is not null
                || !string.IsNullOrEmpty(style.Typeface)
                || style.Family != 0
                || !string.IsNullOrEmpty(style.Scheme);

            return has_any ? style : null;
        }

    #region Shared formula / sheet protection / sheet view export

    /// <summary>
    /// Appends one SharedFormula per dictionary entry; the key becomes Si and a null anchor becomes
    /// an empty string. Existing SharedFormulas are not cleared, so calling this twice with the
    /// same definitions adds duplicates. Output order follows the dictionary's enumeration order.
    /// </summary>
    static void AddSharedFormulaDefinitions(Dictionary<uint, (string Base, string? Anchor)> definitions, Bradavel.Coworker.Xlsx.Sheet targetSheet)
    {
        if (definitions.Count == 0)
        {
            return;
        }

        foreach (var definition in definitions)
        {
            targetSheet.SharedFormulas.Add(new Bradavel.Coworker.Xlsx.SharedFormula
            {
                Si = (int)definition.Key,
                Base = definition.Value.Base,
                Anchor = definition.Value.Anchor ?? string.Empty,
            });
        }
    }

    /// <summary>
    /// Copies each protection attribute that is present; an absent attribute leaves the model
    /// default. The hash and salt are kept as the attribute text, without Base64 decoding.
    /// </summary>
    static Bradavel.Coworker.Xlsx.SheetProtection ParseSheetProtection(DocumentFormat.OpenXml.Spreadsheet.SheetProtection protection)
    {
        var result = new Bradavel.Coworker.Xlsx.SheetProtection();

        byte[]? passwordBytes = null;
        // The password attribute is hex binary. TryGetBytes decodes it, and the bytes are copied
        // into a ByteString. When decoding fails, Password stays unset.
        if (protection.Password?.TryGetBytes(out passwordBytes) ?? false)
        {
            result.Password = GoogleProtobuf.ByteString.CopyFrom(passwordBytes!);
        }

        if (protection.AlgorithmName?.Value is { } algorithmName)
        {
            result.AlgorithmName = algorithmName;
        }

        if (protection.HashValue?.Value is { } hashValue)
        {
            result.HashValue = hashValue;
        }

        if (protection.SaltValue?.Value is { } saltValue)
        {
            result.SaltValue = saltValue;
        }

        if (protection.SpinCount is { HasValue: true })
        {
            result.SpinCount = protection.SpinCount.Value;
        }

        if (protection.Sheet is { HasValue: true })
        {
            result.Sheet = protection.Sheet.Value;
        }

        if (protection.Objects is { HasValue: true })
        {
            result.Objects = protection.Objects.Value;
        }

        if (protection.Scenarios is { HasValue: true })
        {
            result.Scenarios = protection.Scenarios.Value;
        }

        if (protection.FormatCells is { HasValue: true })
        {
            result.FormatCells = protection.FormatCells.Value;
        }

        if (protection.FormatColumns is { HasValue: true })
        {
            result.FormatColumns = protection.FormatColumns.Value;
        }

        if (protection.FormatRows is { HasValue: true })
        {
            result.FormatRows = protection.FormatRows.Value;
        }

        if (protection.InsertColumns is { HasValue: true })
        {
            result.InsertColumns = protection.InsertColumns.Value;
        }

        if (protection.InsertRows is { HasValue: true })
        {
            result.InsertRows = protection.InsertRows.Value;
        }

        if (protection.InsertHyperlinks is { HasValue: true })
        {
            result.InsertHyperlinks = protection.InsertHyperlinks.Value;
        }

        if (protection.DeleteColumns is { HasValue: true })
        {
            result.DeleteColumns = protection.DeleteColumns.Value;
        }

        if (protection.DeleteRows is { HasValue: true })
        {
            result.DeleteRows = protection.DeleteRows.Value;
        }

        if (protection.SelectLockedCells is { HasValue: true })
        {
            result.SelectLockedCells = protection.SelectLockedCells.Value;
        }

        if (protection.Sort is { HasValue: true })
        {
            result.Sort = protection.Sort.Value;
        }

        if (protection.AutoFilter is { HasValue: true })
        {
            result.AutoFilter = protection.AutoFilter.Value;
        }

        if (protection.PivotTables is { HasValue: true })
        {
            result.PivotTables = protection.PivotTables.Value;
        }

        if (protection.SelectUnlockedCells is { HasValue: true })
        {
            result.SelectUnlockedCells = protection.SelectUnlockedCells.Value;
        }

        return result;
    }

    /// <summary>
    /// Reads only the first SheetView; any other views are ignored. Does nothing when sheetViews is
    /// null or has no view.
    /// </summary>
    static void ExtractSheetViews(SheetViews? sheetViews, Bradavel.Coworker.Xlsx.Sheet targetSheet)
    {
        if (sheetViews?.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.SheetView>() is not { } sheetView)
        {
            return;
        }

        if (sheetView.ShowGridLines is not null)
        {
            // ShowGridLines is written only when the attribute is present, so otherwise the sheet
            // keeps its default.
            targetSheet.ShowGridLines = sheetView.ShowGridLines.Value;
        }

        if (sheetView.Pane is { } pane)
        {
            // A pane object is created only when a pane element exists; its absent attributes keep
            // their defaults.
            var sheetViewPane = new XlsxSheetViewPane();
            if (pane.HorizontalSplit is not null)
            {
                sheetViewPane.HorizontalSplit = pane.HorizontalSplit.Value;
            }

            if (pane.VerticalSplit is not null)
            {
                sheetViewPane.VerticalSplit = pane.VerticalSplit.Value;
            }

            if (pane.TopLeftCell is not null)
            {
                sheetViewPane.TopLeftCell = pane.TopLeftCell.Value;
            }

            if (pane.ActivePane is not null)
            {
                // An unrecognised position throws here and ends the whole extraction for this
                // sheet.
                sheetViewPane.ActivePane = MapSheetViewPanePosition(pane.ActivePane.Value);
            }

            if (pane.State is not null)
            {
                sheetViewPane.State = MapSheetViewPaneState(pane.State.Value);
            }

            targetSheet.Pane = sheetViewPane;
        }
    }

    /// <summary>
    /// Compares the value against the four pane positions by equality. Any other value throws
    /// InvalidOperationException, with the value included in the message.
    /// </summary>
    static XlsxSheetViewPanePosition MapSheetViewPanePosition(PaneValues value)
    {
        if (value == PaneValues.BottomRight)
        {
            return XlsxSheetViewPanePosition.BottomRight;
        }

        if (value == PaneValues.TopRight)
        {
            return XlsxSheetViewPanePosition.TopRight;
        }

        if (value == PaneValues.BottomLeft)
        {
            return XlsxSheetViewPanePosition.BottomLeft;
        }

        if (value == PaneValues.TopLeft)
        {
            return XlsxSheetViewPanePosition.TopLeft;
        }

        throw new InvalidOperationException($"Unsupported sheet view pane position: {value}.");
    }

    /// <summary>
    /// Maps the split, frozen and frozen-split states by equality. Any other state throws
    /// InvalidOperationException, with the value included in the message.
    /// </summary>
    static XlsxSheetViewPaneState MapSheetViewPaneState(PaneStateValues value)
    {
        if (value == PaneStateValues.Split)
        {
            return XlsxSheetViewPaneState.Split;
        }

        if (value == PaneStateValues.Frozen)
        {
            return XlsxSheetViewPaneState.Frozen;
        }

        if (value == PaneStateValues.FrozenSplit)
        {
            return XlsxSheetViewPaneState.FrozenSplit;
        }

        throw new InvalidOperationException($"Unsupported sheet view pane state: {value}.");
    }

    #endregion
}
