/*
 * Builds the workbook's rich-value parts from Bradavel.Coworker.Xlsx messages. WriteRichValuePart
 * turns each value into a RichValue element with its structure index, an optional fallback type
 * and its string values. WriteRichValueTypesPart writes the global and per-type reserved-key
 * flags, and both of its flag sets go through BuildRichValueTypeKeyFlags. Each writer adds a new
 * part to the given WorkbookPart and saves its root into it. A writer adds no part when there are
 * no values or the types message is null.
 */
using DocumentFormat.OpenXml.Packaging;
using RichDataNamespaces = DocumentFormat.OpenXml.Office2019.Excel.RichData;
using RichDataTypes = DocumentFormat.OpenXml.Office2019.Excel.RichData2;

public static partial class XlsxExport
{
    private static void WriteRichValuePart(WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.RichData richData)
    {
        // With no values, no RdRichValuePart is added at all, rather than an empty one.
        if (richData.Values.Count == 0)
        {
            return;
        }

        var richValueData = new RichDataNamespaces.RichValueData();
        foreach (var value in richData.Values)
        {
            // The int structure index is cast to uint for the S attribute, so it is expected to be
            // non-negative.
            var element = new RichDataNamespaces.RichValue { S = (uint)value.StructureIndex };
            // Null and empty fallback types both leave the fallback element off.
            if (!string.IsNullOrEmpty(value.FallbackType))
            {
                element.RichValueFallback = new RichDataNamespaces.RichValueFallback
                {
                    T = new RichDataNamespaces.RichValueFallbackType(value.FallbackType)
                };
            }

            // Each string becomes one Value element, appended in message order after the fallback
            // is set.
            foreach (var item in value.Values)
            {
                element.Append(new RichDataNamespaces.Value(item));
            }

            richValueData.Append(element);
        }

        // The count attribute comes from the children actually appended; for example, three values
        // give a count of 3.
        richValueData.Count = (uint)richValueData.ChildElements.Count;

        // The part is added and its root assigned before Save writes the XML into the part's
        // stream.
        RdRichValuePart valuePart = workbookPart.AddNewPart<RdRichValuePart>();
        valuePart.RichValueData = richValueData;
        richValueData.Save(valuePart);
    }

    private static void WriteRichValueTypesPart(WorkbookPart workbookPart, Bradavel.Coworker.Xlsx.RichValueTypesInfo typesInfo)
    {
        // A null message adds no part, but an empty non-null message still adds a part with a bare
        // root element.
        if (typesInfo == null)
        {
            return;
        }

        var typesInfoElement = new RichDataTypes.RichValueTypesInfo();
        // The global type element is written only when global key flags are present.
        if (typesInfo.GlobalKeyFlags != null)
        {
            typesInfoElement.RichValueGlobalType = new RichDataTypes.RichValueGlobalType
            {
                RichValueTypeKeyFlags = BuildRichValueTypeKeyFlags(typesInfo.GlobalKeyFlags)
            };
        }

        // With no types, the RichValueTypes container is left off entirely rather than written
        // empty.
        if (typesInfo.RichValueTypes.Count > 0)
        {
            var types = new RichDataTypes.RichValueTypes();
            foreach (var type in typesInfo.RichValueTypes)
            {
                var element = new RichDataTypes.RichValueType { Name = type.Name };
                // A type without key flags is written as a bare element that carries only its
                // name.
                if (type.KeyFlags != null)
                {
                    element.RichValueTypeKeyFlags = BuildRichValueTypeKeyFlags(type.KeyFlags);
                }

                types.Append(element);
            }

            typesInfoElement.RichValueTypes = types;
        }

        RdRichValueTypesPart typesPart = workbookPart.AddNewPart<RdRichValueTypesPart>();
        typesPart.RichValueTypesInfo = typesInfoElement;
        typesInfoElement.Save(typesPart);
    }

    /// <summary>
    /// Each key becomes a reserved-key element named after it, holding one flag element per flag
    /// with its name and value, in message order. A message with no keys gives an empty element.
    /// </summary>
    private static RichDataTypes.RichValueTypeKeyFlags BuildRichValueTypeKeyFlags(Bradavel.Coworker.Xlsx.RichValueTypeKeyFlags flags)
    {
        var element = new RichDataTypes.RichValueTypeKeyFlags();
        foreach (var key in flags.Keys)
        {
            var keyElement = new RichDataTypes.RichValueTypeReservedKey { Name = key.Name };
            foreach (var flag in key.Flags)
            {
                keyElement.Append(new RichDataTypes.RichValueTypeReservedKeyFlag { Name = flag.Name, Value = flag.Value });
            }

            element.Append(keyElement);
        }

        return element;
    }
}
