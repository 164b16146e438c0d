/*
 * Builds a case-sensitive lookup from font names and alternate names to each definition's name.
 * Later definitions overwrite earlier entries for the same key.
 */
using System;
using System.Collections.Generic;

// Maps defined font names and their alternate names to the defined
// typeface name, leaving unknown names untouched.
internal sealed class ExportDocxFontResolver {
    private readonly IReadOnlyDictionary<string, string> typefaceMap;

    internal ExportDocxFontResolver(IEnumerable<Bradavel.Coworker.Docx.FontDefinition> definitions) {
        var typefaceMap = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (Bradavel.Coworker.Docx.FontDefinition definition in definitions) {
            if (definition == null || string.IsNullOrEmpty(definition.Name)) {
                continue;
            }

            // An alternate name equal to another definition's name overwrites that entry when it
            // is processed later.
            typefaceMap[definition.Name] = definition.Name;
            if (!string.IsNullOrEmpty(definition.AltName)) {
                typefaceMap[definition.AltName] = definition.Name;
            }
        }
        this.typefaceMap = typefaceMap;
    }

    internal string ResolveTypeface(string typeface) {
        // The typeface must not be null, because the dictionary lookup throws on a null key.
        return typefaceMap.TryGetValue(typeface, out string resolved) ? resolved : typeface;
    }

    internal static readonly ExportDocxFontResolver Empty = new ExportDocxFontResolver(Array.Empty<Bradavel.Coworker.Docx.FontDefinition>());
}
