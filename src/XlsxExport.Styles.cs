/*
 * Builds a SpreadsheetML Stylesheet from the imported styles message. It translates number
 * formats, fonts, fills, borders, cell style formats, cell formats, named cell styles and
 * differential formats into Open XML SDK elements. Sections are appended in the element order the
 * stylesheet schema requires, and a section is skipped when its source collection is null or
 * empty, so a null styles argument yields a bare stylesheet. The optional colors palette is
 * assembled early but appended after the differential formats to keep that order. The finished
 * stylesheet then passes through EnsureStylesheetMinimums, NormalizeCellFormatStyleRefs and
 * AppendColors before it is returned.
 */
using System;
using System.Buffers.Binary;
using System.IO.Compression;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Google.Protobuf;
using Bradavel.Coworker.Pptx;
using Bradavel.Coworker.Xlsx;
using OpenXmlColor = DocumentFormat.OpenXml.Spreadsheet.Color;
using OpenXmlColors = DocumentFormat.OpenXml.Spreadsheet.Colors;
using OpenXmlFont = DocumentFormat.OpenXml.Spreadsheet.Font;
using Math = System.Math;
using Fill = DocumentFormat.OpenXml.Spreadsheet.Fill;
using PatternFill = DocumentFormat.OpenXml.Spreadsheet.PatternFill;
using Border = DocumentFormat.OpenXml.Spreadsheet.Border;
using CellStyle = DocumentFormat.OpenXml.Spreadsheet.CellStyle;
using DifferentialFormat = DocumentFormat.OpenXml.Spreadsheet.DifferentialFormat;

public static partial class XlsxExport {
    /// <summary>
    /// Returns a new Stylesheet each call; styles may be null, in which case every section below is
    /// skipped and only the post-processing calls at the end act on the empty stylesheet.
    /// </summary>
    private static Stylesheet BuildStylesheetFromProto(Bradavel.Coworker.Xlsx.Styles styles) {
        var stylesheet = new Stylesheet();
        // Holds the highest style reference seen on any cell format, and stays 0 when none exists;
        // it is handed to EnsureStylesheetMinimums at the end.
        var maxXfIndex = 0;

        if (styles?.CellXfs != null) {
            foreach (var format in styles.CellXfs) {
                // Only formats that explicitly carry an XfId are counted, so a format with XfId 3
                // and one without an XfId give 3; an absent value is never read as 0.
                if (format.HasXfId && format.XfId > maxXfIndex) {
                    maxXfIndex = format.XfId;
                }
            }
        }

        // The ?. chain turns a null styles or a null list into null, and null > 0 is false, so
        // these guards treat a missing section and an empty one alike.
        if (styles?.NumberFormats?.Count > 0) {
            // Count is taken from the source list, which agrees with the children because every
            // entry appends exactly one format.
            var numberFormats = new NumberingFormats {
                Count = (uint)styles.NumberFormats.Count
            };
            foreach (var format in styles.NumberFormats) {
                // Negative ids are clamped to 0 because the attribute is unsigned, so an Id of -5
                // becomes 0; a null format code becomes an empty string.
                var element = new NumberingFormat {
                    NumberFormatId = (uint)Math.Max(0, format.Id),
                    FormatCode = format.FormatCode ?? string.Empty
                };
                numberFormats.Append(element);
            }
            stylesheet.Append(numberFormats);
        }

        if (styles?.Fonts?.Count > 0) {
            var fonts = new Fonts();
            // Each entry always yields one font element, even when none of its properties are set,
            // so font positions stay aligned with the source list.
            foreach (var entry in styles.Fonts) {
                var font = new OpenXmlFont();
                if (entry.Bold) {
                    font.Append(new Bold());
                }
                if (entry.Italic) {
                    font.Append(new Italic());
                }
                // MapUnderline returns a nullable value; when it yields no value, a bare underline
                // element is written without a Val.
                if (!string.IsNullOrEmpty(entry.Underline)) {
                    var underlineValue = MapUnderline(entry.Underline);
                    font.Append(underlineValue.HasValue
                        ? new Underline { Val = underlineValue.Value }
                        : new Underline());
                }
                // A size of zero is treated as no size given, so the element is left out; Family
                // below follows the same rule.
                if (entry.FontSize != 0) {
                    font.Append(new FontSize { Val = entry.FontSize });
                }
                // The font colour comes from the entry's fill colour; when ToSdkColor returns null
                // the colour element is omitted rather than written empty.
                if (entry.Fill?.Color != null) {
                    var sdkColor = ToSdkColor(entry.Fill.Color);
                    if (sdkColor != null) {
                        font.Append(new OpenXmlColor {
                            Rgb = sdkColor.Rgb,
                            Theme = sdkColor.Theme,
                            Indexed = sdkColor.Indexed,
                            Tint = sdkColor.Tint,
                            Auto = sdkColor.Auto
                        });
                    }
                }
                if (!string.IsNullOrEmpty(entry.Typeface)) {
                    font.Append(new FontName { Val = entry.Typeface });
                }
                if (entry.Family != 0) {
                    font.Append(new FontFamilyNumbering { Val = entry.Family });
                }
                // Scheme text is trimmed and lowercased, so " Major " maps to major; any value
                // other than minor, major or none writes no scheme element.
                if (!string.IsNullOrEmpty(entry.Scheme)) {
                    var normalized = entry.Scheme.Trim().ToLowerInvariant();
                    if (normalized == "minor") {
                        font.Append(new FontScheme { Val = FontSchemeValues.Minor });
                    } else if (normalized == "major") {
                        font.Append(new FontScheme { Val = FontSchemeValues.Major });
                    } else if (normalized == "none") {
                        font.Append(new FontScheme { Val = FontSchemeValues.None });
                    }
                }
                fonts.Append(font);
            }
            // Count is filled in after the loop from the appended children; since one font is
            // added per entry it equals the source count.
            fonts.Count = (uint)fonts.Count();
            stylesheet.Append(fonts);
        }

        if (styles?.Fills?.Count > 0) {
            var fills = new Fills();
            foreach (var entry in styles.Fills) {
                var fill = new Fill();
                var patternFill = new PatternFill();

                // The pattern type comes from the entry's pattern and falls back to none when the
                // entry has no pattern.
                var patternType = MapPatternType(entry.Pattern?.PatternType
                    ?? Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None);
                var hasForeground = entry.Color != null;
                var hasBackground = entry.Pattern?.Color != null;

                // A fill that has a colour but no pattern is promoted to solid: Color set and
                // Pattern null maps to None, then becomes Solid, so the colour is not left on a
                // none pattern.
                if (patternType == PatternValues.None && (hasForeground || hasBackground)) {
                    patternType = PatternValues.Solid;
                }

                patternFill.PatternType = patternType;

                // For solid fills only entry.Color is used, and it is written as the foreground
                // colour; a pattern colour is not written in this branch.
                if (patternType == PatternValues.Solid) {
                    if (entry.Color != null) {
                        var sdkColor = ToSdkColor(entry.Color);
                        var foreground = new ForegroundColor();
                        // When ToSdkColor returns null an empty foreground element is still
                        // attached, unlike the font section, where the colour is dropped.
                        if (sdkColor != null) {
                            foreground.Rgb = sdkColor.Rgb;
                            foreground.Theme = sdkColor.Theme;
                            foreground.Indexed = sdkColor.Indexed;
                            foreground.Tint = sdkColor.Tint;
                            foreground.Auto = sdkColor.Auto;
                        }
                        patternFill.ForegroundColor = foreground;
                    }
                } else {
                    // For patterned fills the colours swap roles: entry.Color becomes the
                    // background and the pattern's own colour becomes the foreground.
                    if (entry.Color != null) {
                        var sdkColor = ToSdkColor(entry.Color);
                        var background = new BackgroundColor();
                        if (sdkColor != null) {
                            background.Rgb = sdkColor.Rgb;
                            background.Theme = sdkColor.Theme;
                            background.Indexed = sdkColor.Indexed;
                            background.Tint = sdkColor.Tint;
                            background.Auto = sdkColor.Auto;
                        }
                        patternFill.BackgroundColor = background;
                    }
                    if (entry.Pattern?.Color != null) {
                        var sdkColor = ToSdkColor(entry.Pattern.Color);
                        var foreground = new ForegroundColor();
                        if (sdkColor != null) {
                            foreground.Rgb = sdkColor.Rgb;
                            foreground.Theme = sdkColor.Theme;
                            foreground.Indexed = sdkColor.Indexed;
                            foreground.Tint = sdkColor.Tint;
                            foreground.Auto = sdkColor.Auto;
                        }
                        patternFill.ForegroundColor = foreground;
                    }
                }

                fill.PatternFill = patternFill;
                fills.Append(fill);
            }
            fills.Count = (uint)fills.Count();
            stylesheet.Append(fills);
        }

        // Count is taken from the source list, which matches because every entry appends exactly
        // one border.
        if (styles?.Borders?.Count > 0) {
            var borders = new Borders {
                Count = (uint)styles.Borders.Count
            };
            foreach (var entry in styles.Borders) {
                var border = new Border();
                // Each side is created only when the source has it; when ToSdkBorder gives no
                // style, Style is left null and only the colour is kept.
                if (entry.Left != null) {
                    var (style, color) = ToSdkBorder(entry.Left);
                    border.LeftBorder = new LeftBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                }
                if (entry.Right != null) {
                    var (style, color) = ToSdkBorder(entry.Right);
                    border.RightBorder = new RightBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                }
                if (entry.Top != null) {
                    var (style, color) = ToSdkBorder(entry.Top);
                    border.TopBorder = new TopBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                }
                if (entry.Bottom != null) {
                    var (style, color) = ToSdkBorder(entry.Bottom);
                    border.BottomBorder = new BottomBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                }
                if (entry.Diagonal != null) {
                    var (style, color) = ToSdkBorder(entry.Diagonal);
                    border.DiagonalBorder = new DiagonalBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                }
                // The Has checks separate an explicit false from an absent value, so the diagonal
                // attributes are written only when the source set them.
                if (entry.HasDiagonalUp) {
                    border.DiagonalUp = entry.DiagonalUp;
                }
                if (entry.HasDiagonalDown) {
                    border.DiagonalDown = entry.DiagonalDown;
                }
                borders.Append(border);
            }
            stylesheet.Append(borders);
        }

        // Optional palettes
        OpenXmlColors paletteColors = null;
        // The palette is only built here; it is appended after the differential formats further
        // down so that colors follows dxfs, as the schema sequence requires.
        if ((styles?.IndexedColors?.Count > 0) || (styles?.MruColors?.Count > 0)) {
            var colors = new OpenXmlColors();

            if (styles?.IndexedColors?.Count > 0) {
                var indexedColors = new IndexedColors();
                // Colours that ToRgbColor cannot convert are skipped, so the written list can be
                // shorter than the source list.
                foreach (var color in styles.IndexedColors) {
                    var rgb = ToRgbColor(color);
                    if (rgb != null) {
                        indexedColors.Append(rgb);
                    }
                }
                // Empty lists are not appended, and if neither list keeps a child, paletteColors
                // stays null and nothing is written.
                if (indexedColors.ChildElements.Count > 0) {
                    colors.Append(indexedColors);
                }
            }

            if (styles?.MruColors?.Count > 0) {
                var mruColors = new MruColors();
                foreach (var color in styles.MruColors) {
                    var rgb = ToRgbColor(color);
                    if (rgb != null) {
                        mruColors.Append(rgb);
                    }
                }
                if (mruColors.ChildElements.Count > 0) {
                    colors.Append(mruColors);
                }
            }

            if (colors.ChildElements.Count > 0) {
                paletteColors = colors;
            }
        }

        if (styles?.CellStyleXfs?.Count > 0) {
            var cellStyleFormats = new CellStyleFormats {
                Count = (uint)styles.CellStyleXfs.Count
            };
            // Style format entries wrap their format in a Format field, while the cell format
            // entries below are passed to BuildCellFormat directly.
            foreach (var entry in styles.CellStyleXfs) {
                cellStyleFormats.Append(BuildCellFormat(entry.Format));
            }
            stylesheet.Append(cellStyleFormats);
        }

        if (styles?.CellXfs?.Count > 0) {
            var cellFormats = new CellFormats {
                Count = (uint)styles.CellXfs.Count
            };
            // Cell formats are emitted in source order, so a cell's style index keeps pointing at
            // the same entry it had in the source.
            foreach (var entry in styles.CellXfs) {
                cellFormats.Append(BuildCellFormat(entry));
            }
            stylesheet.Append(cellFormats);
        }

        if (styles?.CellStyles?.Count > 0) {
            var cellStyles = new CellStyles {
                Count = (uint)styles.CellStyles.Count
            };
            foreach (var entry in styles.CellStyles) {
                // A named style without an XfId points at style format 0, and a null name becomes
                // an empty string.
                var style = new CellStyle {
                    Name = entry.Name ?? string.Empty,
                    FormatId = (uint)(entry.HasXfId ? entry.XfId : 0)
                };
                cellStyles.Append(style);
            }
            stylesheet.Append(cellStyles);
        }

        // Each entry's parts are appended in font, number format, fill, border order, which
        // matches the child sequence a differential format allows.
        if (styles?.Dxfs?.Count > 0) {
            var dxfs = new DifferentialFormats {
                Count = (uint)styles.Dxfs.Count
            };
            foreach (var entry in styles.Dxfs) {
                var dxf = new DifferentialFormat();
                // The font is built with the same rules as the fonts section above: zero size and
                // family are skipped, null colours are dropped and unknown schemes are ignored.
                if (entry.Font != null) {
                    var font = new OpenXmlFont();
                    if (entry.Font.Bold) {
                        font.Append(new Bold());
                    }
                    if (entry.Font.Italic) {
                        font.Append(new Italic());
                    }
                    if (!string.IsNullOrEmpty(entry.Font.Underline)) {
                        var underlineValue = MapUnderline(entry.Font.Underline);
                        font.Append(underlineValue.HasValue
                            ? new Underline { Val = underlineValue.Value }
                            : new Underline());
                    }
                    if (entry.Font.FontSize != 0) {
                        font.Append(new FontSize { Val = entry.Font.FontSize });
                    }
                    if (entry.Font.Fill?.Color != null) {
                        var sdkColor = ToSdkColor(entry.Font.Fill.Color);
                        if (sdkColor != null) {
                            font.Append(new OpenXmlColor {
                                Rgb = sdkColor.Rgb,
                                Theme = sdkColor.Theme,
                                Indexed = sdkColor.Indexed,
                                Tint = sdkColor.Tint,
                                Auto = sdkColor.Auto
                            });
                        }
                    }
                    if (!string.IsNullOrEmpty(entry.Font.Typeface)) {
                        font.Append(new FontName { Val = entry.Font.Typeface });
                    }
                    if (entry.Font.Family != 0) {
                        font.Append(new FontFamilyNumbering { Val = entry.Font.Family });
                    }
                    if (!string.IsNullOrEmpty(entry.Font.Scheme)) {
                        var normalized = entry.Font.Scheme.Trim().ToLowerInvariant();
                        if (normalized == "minor") {
                            font.Append(new FontScheme { Val = FontSchemeValues.Minor });
                        } else if (normalized == "major") {
                            font.Append(new FontScheme { Val = FontSchemeValues.Major });
                        } else if (normalized == "none") {
                            font.Append(new FontScheme { Val = FontSchemeValues.None });
                        }
                    }
                    dxf.Append(font);
                }
                // A differential format carries its number format inline rather than in the shared
                // list, with the same clamping of negative ids to 0.
                if (entry.NumberFormat != null) {
                    dxf.Append(new NumberingFormat {
                        NumberFormatId = (uint)Math.Max(0, entry.NumberFormat.Id),
                        FormatCode = entry.NumberFormat.FormatCode ?? string.Empty
                    });
                }
                if (entry.Fill != null) {
                    var fill = new Fill();
                    var patternFill = new PatternFill();

                    var patternType = MapPatternType(entry.Fill.Pattern?.PatternType
                        ?? Bradavel.Coworker.Pptx.PatternFill.Types.PatternType.None);
                    var hasForeground = entry.Fill.Color != null;
                    var hasBackground = entry.Fill.Pattern?.Color != null;

                    // The promotion to solid works as in the fills section, so a differential fill
                    // with only a colour also ends up solid.
                    if (patternType == PatternValues.None && (hasForeground || hasBackground)) {
                        patternType = PatternValues.Solid;
                    }

                    // The pattern type is left unset for a plain solid colour: Color set and
                    // Pattern null gives solid, with hasForeground true and hasBackground false,
                    // so no pattern type attribute is written; any other combination writes it.
                    if (patternType != PatternValues.Solid || !hasForeground || hasBackground) {
                        patternFill.PatternType = patternType;
                    }

                    // In a differential format a solid colour is written as the background colour,
                    // not the foreground as in the fills section, and only Fill.Color is used
                    // here.
                    if (patternType == PatternValues.Solid) {
                        if (entry.Fill.Color != null) {
                            var sdkColor = ToSdkColor(entry.Fill.Color);
                            var background = new BackgroundColor();
                            if (sdkColor != null) {
                                background.Rgb = sdkColor.Rgb;
                                background.Theme = sdkColor.Theme;
                                background.Indexed = sdkColor.Indexed;
                                background.Tint = sdkColor.Tint;
                                background.Auto = sdkColor.Auto;
                            }
                            patternFill.BackgroundColor = background;
                        }
                    } else {
                        // Patterned differential fills map colours as the fills section does: the
                        // fill colour goes to the background and the pattern colour to the
                        // foreground.
                        if (entry.Fill.Color != null) {
                            var sdkColor = ToSdkColor(entry.Fill.Color);
                            var background = new BackgroundColor();
                            if (sdkColor != null) {
                                background.Rgb = sdkColor.Rgb;
                                background.Theme = sdkColor.Theme;
                                background.Indexed = sdkColor.Indexed;
                                background.Tint = sdkColor.Tint;
                                background.Auto = sdkColor.Auto;
                            }
                            patternFill.BackgroundColor = background;
                        }
                        if (entry.Fill.Pattern?.Color != null) {
                            var sdkColor = ToSdkColor(entry.Fill.Pattern.Color);
                            var foreground = new ForegroundColor();
                            if (sdkColor != null) {
                                foreground.Rgb = sdkColor.Rgb;
                                foreground.Theme = sdkColor.Theme;
                                foreground.Indexed = sdkColor.Indexed;
                                foreground.Tint = sdkColor.Tint;
                                foreground.Auto = sdkColor.Auto;
                            }
                            patternFill.ForegroundColor = foreground;
                        }
                    }

                    fill.PatternFill = patternFill;
                    dxf.Append(fill);
                }
                // Border sides follow the same rules as the borders section, but the diagonal up
                // and down flags are not carried into differential formats.
                if (entry.Border != null) {
                    var border = new Border();
                    if (entry.Border.Left != null) {
                        var (style, color) = ToSdkBorder(entry.Border.Left);
                        border.LeftBorder = new LeftBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                    }
                    if (entry.Border.Right != null) {
                        var (style, color) = ToSdkBorder(entry.Border.Right);
                        border.RightBorder = new RightBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                    }
                    if (entry.Border.Top != null) {
                        var (style, color) = ToSdkBorder(entry.Border.Top);
                        border.TopBorder = new TopBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                    }
                    if (entry.Border.Bottom != null) {
                        var (style, color) = ToSdkBorder(entry.Border.Bottom);
                        border.BottomBorder = new BottomBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                    }
                    if (entry.Border.Diagonal != null) {
                        var (style, color) = ToSdkBorder(entry.Border.Diagonal);
                        border.DiagonalBorder = new DiagonalBorder { Style = style.HasValue ? new EnumValue<BorderStyleValues>(style.Value) : null, Color = color };
                    }
                    dxf.Append(border);
                }
                dxfs.Append(dxf);
            }
            stylesheet.Append(dxfs);
        }

        // This is the last section appended, after dxfs, and only when at least one palette list
        // kept a colour.
        if (paletteColors != null) {
            stylesheet.Append(paletteColors);
        }

        // These calls run only after every section has been appended, and in this order;
        // maxXfIndex is the highest XfId found at the start.
        EnsureStylesheetMinimums(stylesheet, maxXfIndex);
        NormalizeCellFormatStyleRefs(stylesheet);
        AppendColors(styles, stylesheet);
        return stylesheet;
    }
}
