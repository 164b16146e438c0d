/*
 * Writes conditional-formatting extensions into worksheet parts and feature property bags into a
 * workbook part, turning the program's model objects into Open XML SDK elements. For a sheet,
 * WriteConditionalFormattingExtensions asks BuildX14ConditionalFormattings for the x14 tree, which
 * uses BuildX14DataBar and AppendX14Color. It then places that tree in the worksheet's extension
 * list, or removes the old extension when nothing remains. The ruleIdMap passed in is the shared
 * state: only rules with an entry keyed by (formatting index, rule index) are written, and that
 * entry's value becomes the x14 rule id. Optional values are copied only when their Has flag is
 * set or they are nonzero or nonempty, so unset values leave no attribute behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Xlsx;

public static partial class XlsxExport {
    /// <summary>
    /// Streams a whole workbook into an existing package part by handing the part's stream to
    /// ExportWorkbookToXlsx.
    /// </summary>
    internal static void FeedWorkbookToPart(OpenXmlPart part, Workbook workbook) {
        using Stream fs = part.GetStream(FileMode.Create, FileAccess.ReadWrite);
        ExportWorkbookToXlsx(workbook, fs);
    }

    /// <summary>
    /// Makes the worksheet's extension list hold exactly one conditional-formatting extension with
    /// the rules chosen by ruleIdMap, or none at all when no rule maps.
    /// </summary>
    private static void WriteConditionalFormattingExtensions(
        WorksheetPart wsPart,
        Sheet sheet,
        Dictionary<(int LogicalIndex, int RuleIndex), string> ruleIdMap) {
        var x14Cfs = BuildX14ConditionalFormattings(sheet, ruleIdMap);

        // With nothing to write, any extension left from earlier content is removed, so stale x14
        // rules cannot outlive their base rules.
        if (x14Cfs == null || !x14Cfs.HasChildren) {
            RemoveConditionalFormattingExtension(wsPart);
            return;
        }

        var wsExtList = wsPart.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.WorksheetExtensionList>();
        // A newly created list is appended after every current child of the worksheet.
        if (wsExtList == null) {
            wsExtList = new DocumentFormat.OpenXml.Spreadsheet.WorksheetExtensionList();
            wsPart.Worksheet.Append(wsExtList);
        }

        DocumentFormat.OpenXml.Spreadsheet.WorksheetExtension? existing = null;
        foreach (var ext in wsExtList.Elements<DocumentFormat.OpenXml.Spreadsheet.WorksheetExtension>()) {
            // The extension URI is matched case-insensitively, and the first match wins, so a
            // second extension with the same URI is left untouched.
            if (string.Equals(ext.Uri?.Value, "{78C0D931-6437-407d-A8EE-F0AAD7539E65}", StringComparison.OrdinalIgnoreCase)) {
                existing = ext;
                break;
            }
        }

        if (existing == null) {
            existing = new DocumentFormat.OpenXml.Spreadsheet.WorksheetExtension {
                Uri = "{78C0D931-6437-407d-A8EE-F0AAD7539E65}",
            };
            wsExtList.Append(existing);
        } else {
            // Reusing a found extension means clearing its old children first; otherwise the old
            // x14 formattings would stay next to the new ones.
            existing.RemoveAllChildren();
        }

        // The x14 and xm prefixes are declared on the extension element itself, so the x14 rules
        // and the xm:f and xm:sqref children below it can serialize with those prefixes.
        existing.AddNamespaceDeclaration("x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
        existing.AddNamespaceDeclaration("xm", "http://schemas.microsoft.com/office/excel/2006/main");
        existing.Append(x14Cfs);
    }

    /// <summary>
    /// Removes the conditional-formatting extension from the worksheet, and also removes the
    /// extension list when that leaves the list empty.
    /// </summary>
    private static void RemoveConditionalFormattingExtension(WorksheetPart wsPart) {
        var wsExtList = wsPart.Worksheet.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.WorksheetExtensionList>();
        if (wsExtList == null) {
            return;
        }

        DocumentFormat.OpenXml.Spreadsheet.WorksheetExtension? cfExtension = null;
        foreach (var ext in wsExtList.Elements<DocumentFormat.OpenXml.Spreadsheet.WorksheetExtension>()) {
            if (string.Equals(ext.Uri?.Value, "{78C0D931-6437-407d-A8EE-F0AAD7539E65}", StringComparison.OrdinalIgnoreCase)) {
                cfExtension = ext;
                break;
            }
        }

        // If no extension matched, nothing is removed, but an extension list that was already
        // empty is still dropped by the next check.
        cfExtension?.Remove();
        if (!wsExtList.HasChildren) {
            wsExtList.Remove();
        }
    }

    /// <summary>
    /// Builds one x14 conditionalFormatting per model formatting that has at least one mapped rule,
    /// and returns null instead of an empty container.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings? BuildX14ConditionalFormattings(
        Sheet sheet,
        Dictionary<(int LogicalIndex, int RuleIndex), string> ruleIdMap) {
        // A null or empty list yields null, which the caller treats as "remove the extension".
        if (sheet.ConditionalFormattings == null || sheet.ConditionalFormattings.Count == 0) {
            return null;
        }

        var x14Cfs = new DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings();

        for (var cfIdx = 0; cfIdx < sheet.ConditionalFormattings.Count; cfIdx++) {
            var cf = sheet.ConditionalFormattings[cfIdx];
            var x14Cf = new DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting();
            var hasRule = false;

            for (var ruleIdx = 0; ruleIdx < cf.Rules.Count; ruleIdx++) {
                // The key is the position in sheet.ConditionalFormattings and in cf.Rules, so
                // whoever fills ruleIdMap must key by these same positions. A rule with no entry
                // is skipped, so the map alone decides which rules are written.
                if (!ruleIdMap.TryGetValue((cfIdx, ruleIdx), out var x14Guid)) {
                    continue;
                }

                var cfRule = cf.Rules[ruleIdx];
                var x14Rule = new DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule {
                    Id = x14Guid,
                };

                // MapCfType, MapCfTimePeriod and MapCfOperator return null for values they do not
                // map, and the attribute is then left out instead of failing.
                var type = MapCfType(cfRule.Type);
                if (type != null) {
                    x14Rule.Type = type.Value;
                }

                // A priority of 0 counts as unset and is not written.
                if (cfRule.Priority != 0) {
                    x14Rule.Priority = cfRule.Priority;
                }
                if (cfRule.HasStopIfTrue) {
                    x14Rule.StopIfTrue = cfRule.StopIfTrue;
                }
                if (cfRule.HasAboveAverage) {
                    x14Rule.AboveAverage = cfRule.AboveAverage;
                }
                if (cfRule.HasPercent) {
                    x14Rule.Percent = cfRule.Percent;
                }
                if (cfRule.HasBottom) {
                    x14Rule.Bottom = cfRule.Bottom;
                }
                if (cfRule.HasText) {
                    x14Rule.Text = cfRule.Text;
                }

                var timePeriod = MapCfTimePeriod(cfRule.TimePeriod);
                if (timePeriod != null) {
                    x14Rule.TimePeriod = timePeriod.Value;
                }

                // Negative ranks are skipped because the cast to uint would wrap, for example -1
                // would become 4294967295.
                if (cfRule.HasRank && cfRule.Rank >= 0) {
                    x14Rule.Rank = (uint)cfRule.Rank;
                }
                if (cfRule.HasStdDev) {
                    x14Rule.StandardDeviation = cfRule.StdDev;
                }
                if (cfRule.HasEqualAverage) {
                    x14Rule.EqualAverage = cfRule.EqualAverage;
                }

                var op = MapCfOperator(cfRule.Operator);
                if (op != null) {
                    x14Rule.Operator = op.Value;
                }

                // A data bar that BuildX14DataBar returns as null leaves the rule without a
                // dataBar child, but the rule is still written.
                if (cfRule.DataBar != null) {
                    var x14DataBar = BuildX14DataBar(cfRule.DataBar);
                    if (x14DataBar != null) {
                        x14Rule.Append(x14DataBar);
                    }
                }

                x14Cf.Append(x14Rule);
                hasRule = true;
            }

            // A formatting whose rules were all skipped is dropped entirely, including its ranges,
            // so no empty x14 formatting appears.
            if (!hasRule) {
                continue;
            }

            var sqref = new List<string>();
            foreach (var target in cf.Ranges) {
                // A missing start falls back to the end, and a missing end falls back to the
                // start. For example, Start "A1" with an empty End gives "A1:A1", and Start "A1"
                // with End "B3" gives "A1:B3".
                var start = string.IsNullOrEmpty(target.StartAddress)
                    ? target.EndAddress
                    : target.StartAddress;
                var end = string.IsNullOrEmpty(target.EndAddress)
                    ? target.StartAddress
                    : target.EndAddress;
                // Ranges are joined with single spaces into one sqref, for example "A1:B3 D2:D2".
                sqref.Add(string.IsNullOrEmpty(end) ? start : start + ":" + end);
            }

            // When cf.Ranges is empty, no sqref child is added and the formatting is still
            // appended.
            if (sqref.Count > 0) {
                x14Cf.Append(new DocumentFormat.OpenXml.Office.Excel.ReferenceSequence {
                    Text = string.Join(" ", sqref),
                });
            }

            x14Cfs.Append(x14Cf);
        }

        // Null is returned when every formatting was dropped, so the caller removes the extension
        // rather than writing an empty one.
        return x14Cfs.HasChildren ? x14Cfs : null;
    }

    /// <summary>
    /// Converts a model data bar into an x14 dataBar, copying each attribute only when the model
    /// marks it as present.
    /// </summary>
    private static DocumentFormat.OpenXml.Office2010.Excel.DataBar? BuildX14DataBar(DataBar data) {
        if (data == null) {
            return null;
        }

        var dataBar = new DocumentFormat.OpenXml.Office2010.Excel.DataBar();

        if (data.HasMinLength) {
            dataBar.MinLength = data.MinLength;
        }
        if (data.HasMaxLength) {
            dataBar.MaxLength = data.MaxLength;
        }
        if (data.HasShowValue) {
            dataBar.ShowValue = data.ShowValue;
        }
        if (data.HasBorder) {
            dataBar.Border = data.Border;
        }
        if (data.HasGradient) {
            dataBar.Gradient = data.Gradient;
        }
        if (data.HasNegativeBarColorSameAsPositive) {
            dataBar.NegativeBarColorSameAsPositive = data.NegativeBarColorSameAsPositive;
        }
        if (data.HasNegativeBarBorderColorSameAsPositive) {
            dataBar.NegativeBarBorderColorSameAsPositive = data.NegativeBarBorderColorSameAsPositive;
        }

        // Direction and axis position come as strings; unmapped values leave the attribute unset.
        var direction = MapX14DataBarDirection(data.Direction);
        if (direction != null) {
            dataBar.Direction = direction.Value;
        }

        var axisPos = MapX14DataBarAxisPosition(data.AxisPosition);
        if (axisPos != null) {
            dataBar.AxisPosition = axisPos.Value;
        }

        // Cfvos keep their model order, but a cfvo whose type MapX14CfvoType cannot map is
        // dropped, which shortens the list.
        foreach (var cfvo in data.Cfvos) {
            var cfvoType = MapX14CfvoType(cfvo.Type);
            if (cfvoType == null) {
                continue;
            }

            var x14Cfvo = new DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingValueObject {
                Type = cfvoType.Value,
            };
            if (cfvo.HasGte) {
                x14Cfvo.GreaterThanOrEqual = cfvo.Gte;
            }
            // The cfvo value is written as formula text in an xm:f child, and only when it is
            // nonempty.
            if (!string.IsNullOrEmpty(cfvo.Val)) {
                x14Cfvo.Formula = new DocumentFormat.OpenXml.Office.Excel.Formula {
                    Text = cfvo.Val,
                };
            }
            dataBar.Append(x14Cfvo);
        }

        // Children go in this order: cfvos first, then fill, border, negative fill, negative
        // border and axis colors. Reordering these calls changes the child order in the output
        // XML.
        AppendX14Color<DocumentFormat.OpenXml.Office2010.Excel.FillColor>(data.Color, c => dataBar.Append(c));
        AppendX14Color<DocumentFormat.OpenXml.Office2010.Excel.BorderColor>(data.BorderColor, c => dataBar.Append(c));
        AppendX14Color<DocumentFormat.OpenXml.Office2010.Excel.NegativeFillColor>(data.NegativeFillColor, c => dataBar.Append(c));
        AppendX14Color<DocumentFormat.OpenXml.Office2010.Excel.NegativeBorderColor>(data.NegativeBorderColor, c => dataBar.Append(c));
        AppendX14Color<DocumentFormat.OpenXml.Office2010.Excel.BarAxisColor>(data.AxisColor, c => dataBar.Append(c));

        return dataBar;
    }

    /// <summary>
    /// Converts a model color through ToSdkColor and appends it as the x14 color element T. The
    /// caller's delegate decides the parent, and a null input or null conversion appends nothing.
    /// </summary>
    private static void AppendX14Color<T>(Bradavel.Coworker.Pptx.Color? color, Action<T> append)
        where T : DocumentFormat.OpenXml.Office2010.Excel.ColorType, new() {
        if (color == null) {
            return;
        }

        var sdkColor = ToSdkColor(color);
        if (sdkColor == null) {
            return;
        }

        // Rgb, Theme, Indexed, Tint and Auto are copied as they are from the converted color.
        var x14Color = new T {
            Rgb = sdkColor.Rgb,
            Theme = sdkColor.Theme,
            Indexed = sdkColor.Indexed,
            Tint = sdkColor.Tint,
            Auto = sdkColor.Auto,
        };
        append(x14Color);
    }

    /// <summary>
    /// Reports whether a data bar uses any setting from this check list: gradient, border and the
    /// negative-bar flags, direction or axis position, the border, negative or axis colors, or an
    /// autoMin or autoMax cfvo.
    /// </summary>
    private static bool NeedsX14DataBarExtension(DataBar data) {
        if (data == null) {
            return false;
        }

        if (data.HasGradient ||
            data.HasBorder ||
            data.HasNegativeBarColorSameAsPositive ||
            data.HasNegativeBarBorderColorSameAsPositive) {
            return true;
        }

        // Any nonempty direction or axis string counts, even one that MapX14DataBarDirection or
        // MapX14DataBarAxisPosition would not map.
        if (!string.IsNullOrEmpty(data.Direction) ||
            !string.IsNullOrEmpty(data.AxisPosition)) {
            return true;
        }

        // The fill color (data.Color), the lengths and ShowValue are not checked, so a bar with
        // only these returns false.
        if (data.BorderColor != null ||
            data.NegativeFillColor != null ||
            data.NegativeBorderColor != null ||
            data.AxisColor != null) {
            return true;
        }

        // The cfvo type is matched ordinally, so "AutoMin" does not count.
        foreach (var cfvo in data.Cfvos) {
            if (string.Equals(cfvo.Type, "autoMin", StringComparison.Ordinal) ||
                string.Equals(cfvo.Type, "autoMax", StringComparison.Ordinal)) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns the id to use for an x14 rule: a stored id is returned as it stands if IsGuidString
    /// accepts it, and otherwise it is passed to GenerateDeterministicGuid.
    /// </summary>
    private static string EnsureX14RuleId(string? storedId, string? sheetName, int cfIdx, int ruleIdx) {
        if (!string.IsNullOrEmpty(storedId)) {
            return IsGuidString(storedId) ? storedId : GenerateDeterministicGuid(storedId);
        }

        // Without a stored id, the key is built from the sheet name and both indexes, for example
        // "Data:0:2", or "Sheet:0:2" when the sheet name is null.
        return GenerateDeterministicGuid($"{sheetName ?? "Sheet"}:{cfIdx}:{ruleIdx}");
    }

    /// <summary>
    /// Adds an ext child holding x14:id to a base rule. BuildX14ConditionalFormattings writes the
    /// ruleIdMap values as the x14 rule Id, so the same string must be passed here for the two
    /// rules to refer to each other.
    /// </summary>
    private static void AppendX14RuleIdExtension(
        DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule cfRule,
        string x14RuleId) {
        if (string.IsNullOrEmpty(x14RuleId)) {
            return;
        }

        // An existing extension list is reused, and the new ext is appended after whatever it
        // already holds.
        var extList = cfRule.GetFirstChild<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRuleExtensionList>();
        if (extList == null) {
            extList = new DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRuleExtensionList();
            cfRule.Append(extList);
        }

        var ext = new DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRuleExtension {
            Uri = "{B025F937-C7B1-47D3-B67F-A62EFF666E3E}",
        };
        ext.AddNamespaceDeclaration("x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
        ext.Append(new DocumentFormat.OpenXml.Office2010.Excel.Id(x14RuleId));
        extList.Append(ext);
    }

    /// <summary>
    /// Sets the icon set name through the typed value, and falls back to writing the raw iconSet
    /// attribute when that typed assignment throws ArgumentException, so the name still reaches the
    /// XML unchanged.
    /// </summary>
    private static void SetIconSetName(DocumentFormat.OpenXml.Spreadsheet.IconSet iconSet, string val) {
        try {
            iconSet.IconSetValue = new DocumentFormat.OpenXml.Spreadsheet.IconSetValues(val);
        } catch (ArgumentException) {
            iconSet.SetAttribute(new OpenXmlAttribute("iconSet", null, val));
        }
    }

    /// <summary>
    /// Writes the feature property bags into a new part under the workbook part, skipping null or
    /// empty input.
    /// </summary>
    private static void WriteFeaturePropertyBags(WorkbookPart wbPart, FeaturePropertyBags fpb) {
        if (fpb == null || fpb.Bags.Count == 0) {
            return;
        }

        // The part is created before any bag is built, which is why it has to be deleted again
        // below if nothing was built.
        var fpbPart = wbPart.AddNewPart<FeaturePropertyBagsPart>();
        var fpbRoot = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.FeaturePropertyBags();

        // The count is copied from the model as it is, and only when it is nonzero.
        if (fpb.Count != 0) {
            fpbRoot.Count = fpb.Count;
        }

        foreach (var bag in fpb.Bags) {
            var element = BuildFeaturePropertyBagElement(bag);
            if (element != null) {
                fpbRoot.Append(element);
            }
        }

        // If every bag failed to build, the part is deleted so no empty part remains in the
        // package.
        if (fpbRoot.ChildElements.Count == 0) {
            wbPart.DeletePart(fpbPart);
            return;
        }

        fpbRoot.Save(fpbPart);
    }

    /// <summary>
    /// Builds one bag element, or returns null when MapFeaturePropertyBagType yields no type name;
    /// the caller then skips that bag.
    /// </summary>
    private static DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.FeaturePropertyBag? BuildFeaturePropertyBagElement(
        Bradavel.Coworker.Xlsx.FeaturePropertyBag bag) {
        var type = MapFeaturePropertyBagType(bag.Type, bag.CustomType);
        if (string.IsNullOrEmpty(type)) {
            return null;
        }

        var element = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.FeaturePropertyBag {
            Type = type,
        };

        if (!string.IsNullOrEmpty(bag.ExtRef)) {
            element.ExtRef = bag.ExtRef;
        }

        // A bag extension id of 0 counts as unset.
        if (bag.BagExtensionId != 0) {
            element.BagExtId = bag.BagExtensionId;
        }

        if (!string.IsNullOrEmpty(bag.Att)) {
            element.Att = bag.Att;
        }

        foreach (var property in bag.Properties) {
            var child = BuildFeaturePropertyElement(property);
            if (child != null) {
                element.Append(child);
            }
        }

        return element;
    }

    /// <summary>
    /// Maps the property's set value case to the matching typed element and sets K only when a key
    /// is present. It returns null for an unset case, and the caller then drops the property.
    /// </summary>
    private static OpenXmlElement? BuildFeaturePropertyElement(FeatureProperty property) {
        switch (property.ValueCase) {
            case FeatureProperty.ValueOneofCase.BagIdValue: {
                var elem = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.BagFeatureProperty(
                    property.BagIdValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (!string.IsNullOrEmpty(property.Key)) {
                    elem.K = property.Key;
                }
                return elem;
            }
            case FeatureProperty.ValueOneofCase.IntValue: {
                // Numbers are formatted with the invariant culture, so a decimal 1.5 is written
                // "1.5" under any current culture and never "1,5".
                var elem = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.IntFeatureProperty(
                    property.IntValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (!string.IsNullOrEmpty(property.Key)) {
                    elem.K = property.Key;
                }
                return elem;
            }
            case FeatureProperty.ValueOneofCase.DecimalValue: {
                var elem = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.DecimalFeatureProperty(
                    property.DecimalValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (!string.IsNullOrEmpty(property.Key)) {
                    elem.K = property.Key;
                }
                return elem;
            }
            case FeatureProperty.ValueOneofCase.StringValue: {
                var elem = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.StringFeatureProperty(
                    property.StringValue);
                if (!string.IsNullOrEmpty(property.Key)) {
                    elem.K = property.Key;
                }
                return elem;
            }
            // Booleans are written in lowercase as "true" or "false".
            case FeatureProperty.ValueOneofCase.BoolValue: {
                var elem = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.BoolFeatureProperty(
                    property.BoolValue ? "true" : "false");
                if (!string.IsNullOrEmpty(property.Key)) {
                    elem.K = property.Key;
                }
                return elem;
            }
            case FeatureProperty.ValueOneofCase.RelationshipId: {
                var elem = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.RelFeatureProperty(
                    property.RelationshipId);
                if (!string.IsNullOrEmpty(property.Key)) {
                    elem.K = property.Key;
                }
                return elem;
            }
            case FeatureProperty.ValueOneofCase.ArrayValue: {
                // A null or empty array gives null instead of an empty array element.
                if (property.ArrayValue == null || property.ArrayValue.Values.Count == 0) {
                    return null;
                }

                var arr = new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.ArrayFeatureProperty();
                if (!string.IsNullOrEmpty(property.Key)) {
                    arr.K = property.Key;
                }

                foreach (var item in property.ArrayValue.Values) {
                    var child = BuildFeaturePropertyArrayValueElement(item);
                    if (child != null) {
                        arr.Append(child);
                    }
                }

                // Items the item builder rejects are dropped; if all of them are rejected, the
                // array itself is dropped too.
                return arr.ChildElements.Count > 0 ? arr : null;
            }
            default:
                return null;
        }
    }

    /// <summary>
    /// Maps one array item to its xsd-typed element, again using invariant-culture text for numbers
    /// and lowercase booleans. It returns null for an unset case, and the array builder then skips
    /// that item.
    /// </summary>
    private static OpenXmlElement? BuildFeaturePropertyArrayValueElement(FeaturePropertyArrayValue value) {
        switch (value.ValueCase) {
            case FeaturePropertyArrayValue.ValueOneofCase.BagIdValue:
                return new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.XsdunsignedInt(
                    value.BagIdValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            case FeaturePropertyArrayValue.ValueOneofCase.IntValue:
                return new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.Xsdinteger(
                    value.IntValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            case FeaturePropertyArrayValue.ValueOneofCase.DoubleValue:
                return new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.Xsddouble(
                    value.DoubleValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            case FeaturePropertyArrayValue.ValueOneofCase.StringValue:
                return new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.SXsdstring(value.StringValue);
            case FeaturePropertyArrayValue.ValueOneofCase.BoolValue:
                return new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.Xsdboolean(
                    value.BoolValue ? "true" : "false");
            case FeaturePropertyArrayValue.ValueOneofCase.RelationshipId:
                return new DocumentFormat.OpenXml.Office.Y2022.FeaturePropertyBag.RelXsdstring(
                    value.RelationshipId);
            default:
                return null;
        }
    }
}
