/*
 * Turns Office Math (OMML) elements from a presentation part into a MathNode tree. Each Extract
 * method handles one OMML construct and returns a new MathNode with one construct property filled.
 * Child arguments go through ExtractMathArgumentNode, which passes their children to
 * ExtractMathSequenceNode, so nesting recurses through that pair. Enum-valued attributes are read
 * as tokens through GetEnumToken and mapped by small switch helpers that fall back to Unspecified.
 * The OpenXmlPart is handed down unchanged so that run formatting can reach
 * PopulateTextStyleFromRunProperties.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using M = DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Packaging;
using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    /// <summary>
    /// Builds a token node from a math run by joining the text of every m:t child in order, so
    /// children "x" and "2" give the token "x2".
    /// </summary>
    static MathNode ExtractMathRun(M.Run run, OpenXmlPart part)
    {
        // A child whose Text is null adds nothing instead of failing the concatenation.
        var text = string.Concat(run.ChildElements.OfType<M.Text>().Select(child => child.Text ?? string.Empty));
        if (string.IsNullOrEmpty(text))
        {
            // An empty run yields no node at all, rather than a token with empty text.
            return null;
        }

        var node = new MathNode
        {
            Token = new MathToken
            {
                Text = text,
                Kind = ClassifyMathTokenKind(text),
            },
        };
        var style = ExtractMathStyle(run, part, node.Token);
        // A run with no recognised formatting leaves Style unset instead of carrying an empty
        // MathStyle.
        if (style != null)
        {
            node.Style = style;
        }

        return node;
    }

    /// <summary>
    /// Collects formatting from two places: the math run properties (literal, normal text, script
    /// and style), then a DrawingML rPr whose values are laid over them. The MathStyle is created
    /// only when something is found, so the result is null for an unformatted run.
    /// </summary>
    static MathStyle ExtractMathStyle(M.Run run, OpenXmlPart part, MathToken token)
    {
        MathStyle style = null;

        var mathProps = run.RunProperties;
        if (mathProps != null)
        {
            var literal = mathProps.GetFirstChild<M.Literal>();
            if (literal != null)
            {
                style ??= new MathStyle();
                // Literal follows the element's on/off value, while NormalText below is set true
                // whenever its element is present.
                style.Literal = IsMathOn(literal);
            }

            var normalText = mathProps.GetFirstChild<M.NormalText>();
            if (normalText != null)
            {
                style ??= new MathStyle();
                style.NormalText = true;
            }

            var scriptToken = GetEnumToken(mathProps.GetFirstChild<M.Script>()?.Val?.Value);
            var styleToken = GetEnumToken(mathProps.GetFirstChild<M.Style>()?.Val?.Value);
            // Script and style are resolved together, e.g. script "script" with style "b" gives
            // BoldScript; when both are absent the variant is Unspecified and no style is created
            // for it.
            var variant = ResolveMathVariant(scriptToken, styleToken);
            if (variant != MathVariant.Unspecified)
            {
                style ??= new MathStyle();
                style.Variant = variant;
            }
        }

        // The drawing-level properties carry bold, italic, size, typeface, fill and language,
        // which the math properties above do not.
        var runProps = ExtractDrawingRunProperties(run);
        if (runProps != null)
        {
            var textStyle = new TextStyle();
            // Merging and the language lookup happen only when PopulateTextStyleFromRunProperties
            // returns true; otherwise the rPr is ignored entirely.
            if (PopulateTextStyleFromRunProperties(textStyle, runProps, part))
            {
                style = MergeMathStyle(style, textStyle);
                var language = runProps.Language?.Value;
                if (!string.IsNullOrEmpty(language))
                {
                    style ??= new MathStyle();
                    style.Language = language;
                }
            }
        }

        return style;
    }

    /// <summary>
    /// Looks for a DrawingML rPr among the run's children as an unknown element, matching namespace
    /// and local name case-insensitively. The first match is re-parsed from its OuterXml into a new
    /// typed A.RunProperties; null is returned when there is none.
    /// </summary>
    static A.RunProperties ExtractDrawingRunProperties(M.Run run)
    {
        foreach (var child in run.ChildElements)
        {
            if (child is DocumentFormat.OpenXml.OpenXmlUnknownElement unknown &&
                string.Equals(unknown.NamespaceUri, "http://schemas.openxmlformats.org/drawingml/2006/main", StringComparison.OrdinalIgnoreCase) &&
                string.Equals(unknown.LocalName, "rPr", StringComparison.OrdinalIgnoreCase))
            {
                return new A.RunProperties(unknown.OuterXml);
            }
        }

        return null;
    }

    /// <summary>
    /// Copies onto the math style only the values the TextStyle marks as present: bold, italic and
    /// size by their Has flags, typeface when non-empty, fill when non-null. Other values already
    /// on current stay as they are, and the returned style is never null.
    /// </summary>
    static MathStyle MergeMathStyle(MathStyle current, TextStyle textStyle)
    {
        var style = current ?? new MathStyle();

        if (textStyle.HasBold)
        {
            style.Bold = textStyle.Bold;
        }

        if (textStyle.HasItalic)
        {
            style.Italic = textStyle.Italic;
        }

        if (textStyle.HasFontSize)
        {
            style.FontSize = textStyle.FontSize;
        }

        if (!string.IsNullOrEmpty(textStyle.Typeface))
        {
            style.Typeface = textStyle.Typeface;
        }

        if (textStyle.Fill != null)
        {
            style.Fill = textStyle.Fill;
        }

        return style;
    }

    /// <summary>
    /// Arms are tried top to bottom and the first match wins, so ("script", "b") must stay ahead of
    /// ("script", _). A missing or empty script counts as roman. Examples: ("sans-serif", "bi")
    /// gives SansSerifBoldItalic; ("fraktur", "b") gives Fraktur, dropping bold; ("roman", null)
    /// matches no roman arm and gives Unspecified.
    /// </summary>
    static MathVariant ResolveMathVariant(string scriptToken, string styleToken)
    {
        return (scriptToken, styleToken) switch
        {
            (null or "", null or "") => MathVariant.Unspecified,
            (null or "" or "roman", "p") => MathVariant.Normal,
            (null or "" or "roman", "b") => MathVariant.Bold,
            (null or "" or "roman", "i") => MathVariant.Italic,
            (null or "" or "roman", "bi") => MathVariant.BoldItalic,
            ("script", "b") => MathVariant.BoldScript,
            ("script", _) => MathVariant.Script,
            ("sans-serif", "b") => MathVariant.BoldSansSerif,
            ("sans-serif", "i") => MathVariant.SansSerifItalic,
            ("sans-serif", "bi") => MathVariant.SansSerifBoldItalic,
            ("sans-serif", _) => MathVariant.SansSerif,
            ("fraktur", _) => MathVariant.Fraktur,
            ("double-struck", _) => MathVariant.DoubleStruck,
            ("monospace", _) => MathVariant.Monospace,
            _ => MathVariant.Unspecified,
        };
    }

    /// <summary>
    /// Plain membership test against a fixed set; both the ASCII hyphen and the Unicode minus sign
    /// count as operators.
    /// </summary>
    static bool IsMathOperatorCharacter(char character)
    {
        return "+−-=±∓×÷⋅∑∏∫√∞<>≤≥!,:;()[]{}|".Contains(character);
    }

    /// <summary>
    /// The fraction kind comes from the fraction properties' type token; with no properties it is
    /// Unspecified. A missing numerator or denominator becomes null.
    /// </summary>
    static MathNode ExtractMathFraction(M.Fraction fraction, OpenXmlPart part)
    {
        return new MathNode
        {
            Fraction = new MathFraction
            {
                Kind = MapMathFractionKind(GetEnumToken(fraction.FractionProperties?.GetFirstChild<M.FractionType>()?.Val?.Value)),
                Numerator = ExtractMathArgumentNode(fraction.Numerator, part),
                Denominator = ExtractMathArgumentNode(fraction.Denominator, part),
            },
        };
    }

    /// <summary>
    /// Tokens are compared case-sensitively; anything not listed maps to Unspecified.
    /// </summary>
    static MathFractionKind MapMathFractionKind(string token)
    {
        return token switch
        {
            "bar" => MathFractionKind.Bar,
            "skw" => MathFractionKind.Skewed,
            "lin" => MathFractionKind.Linear,
            "noBar" => MathFractionKind.NoBar,
            _ => MathFractionKind.Unspecified,
        };
    }

    /// <summary>
    /// The degree is extracted even when HideDegree is true, so callers must check the flag before
    /// showing it. HideDegree is true only if its element exists and reads as on.
    /// </summary>
    static MathNode ExtractMathRadical(M.Radical radical, OpenXmlPart part)
    {
        return new MathNode
        {
            Radical = new MathRadical
            {
                Degree = ExtractMathArgumentNode(radical.Degree, part),
                Radicand = ExtractMathArgumentNode(radical.Base, part),
                HideDegree = radical.RadicalProperties?.HideDegree != null && IsMathOn(radical.RadicalProperties.HideDegree),
            },
        };
    }

    /// <summary>
    /// Each script overload fills only the MathScripts slots its element has and leaves the rest
    /// unset; this one sets Base and Superscript.
    /// </summary>
    static MathNode ExtractMathScripts(M.Superscript superscript, OpenXmlPart part)
    {
        return new MathNode
        {
            Scripts = new MathScripts
            {
                Base = ExtractMathArgumentNode(superscript.Base, part),
                Superscript = ExtractMathArgumentNode(superscript.SuperArgument, part),
            },
        };
    }

    /// <summary>
    /// Sets Base and Subscript only.
    /// </summary>
    static MathNode ExtractMathScripts(M.Subscript subscript, OpenXmlPart part)
    {
        return new MathNode
        {
            Scripts = new MathScripts
            {
                Base = ExtractMathArgumentNode(subscript.Base, part),
                Subscript = ExtractMathArgumentNode(subscript.SubArgument, part),
            },
        };
    }

    /// <summary>
    /// Sets Base with both trailing scripts.
    /// </summary>
    static MathNode ExtractMathScripts(M.SubSuperscript subSuperscript, OpenXmlPart part)
    {
        return new MathNode
        {
            Scripts = new MathScripts
            {
                Base = ExtractMathArgumentNode(subSuperscript.Base, part),
                Subscript = ExtractMathArgumentNode(subSuperscript.SubArgument, part),
                Superscript = ExtractMathArgumentNode(subSuperscript.SuperArgument, part),
            },
        };
    }

    /// <summary>
    /// Pre-scripts go to Presubscript and Presuperscript, kept apart from the trailing script
    /// slots.
    /// </summary>
    static MathNode ExtractMathScripts(M.PreSubSuper preSubSuper, OpenXmlPart part)
    {
        return new MathNode
        {
            Scripts = new MathScripts
            {
                Base = ExtractMathArgumentNode(preSubSuper.Base, part),
                Presubscript = ExtractMathArgumentNode(preSubSuper.SubArgument, part),
                Presuperscript = ExtractMathArgumentNode(preSubSuper.SuperArgument, part),
            },
        };
    }

    /// <summary>
    /// The operator character is read from the n-ary properties and becomes an empty string when
    /// absent. Limits and body are extracted even when the hide flags are on.
    /// </summary>
    static MathNode ExtractMathNary(M.Nary nary, OpenXmlPart part)
    {
        var props = nary.NaryProperties;
        return new MathNode
        {
            Nary = new MathNary
            {
                Operator = props?.AccentChar?.Val?.Value ?? string.Empty,
                LowerLimit = ExtractMathArgumentNode(nary.SubArgument, part),
                UpperLimit = ExtractMathArgumentNode(nary.SuperArgument, part),
                Body = ExtractMathArgumentNode(nary.Base, part),
                LimitPlacement = MapMathLimitPlacement(GetEnumToken(props?.LimitLocation?.Val?.Value)),
                HideSubscript = props?.HideSubArgument != null && IsMathOn(props.HideSubArgument),
                HideSuperscript = props?.HideSuperArgument != null && IsMathOn(props.HideSuperArgument),
            },
        };
    }

    /// <summary>
    /// Maps the limit location token; only "subSup" and "undOvr" are recognised, and anything else
    /// is Unspecified.
    /// </summary>
    static MathLimitPlacement MapMathLimitPlacement(string token)
    {
        return token switch
        {
            "subSup" => MathLimitPlacement.SubSup,
            "undOvr" => MathLimitPlacement.UnderOver,
            _ => MathLimitPlacement.Unspecified,
        };
    }

    static MathNode ExtractMathDelimiter(M.Delimiter delimiter, OpenXmlPart part)
    {
        OpenXmlPart partCtx = part;
        var props = delimiter.DelimiterProperties;
        // Every m:e child is extracted in document order and null results are removed, so Items
        // may hold fewer entries than the delimiter has bases.
        var items = delimiter.Elements<M.Base>()
            .Select((argument) => ExtractMathArgumentNode(argument, partCtx))
            .Where((item) => item != null)
            .ToList();
        // Missing begin, separator or end characters are stored as empty strings, not replaced
        // with default brackets.
        return new MathNode
        {
            Delimited = new MathDelimited
            {
                BeginDelimiter = props?.BeginChar?.Val?.Value ?? string.Empty,
                SeparatorDelimiter = props?.SeparatorChar?.Val?.Value ?? string.Empty,
                EndDelimiter = props?.EndChar?.Val?.Value ?? string.Empty,
                Grow = props?.GrowOperators != null && IsMathOn(props.GrowOperators),
                Shape = GetEnumToken(props?.Shape?.Val?.Value) ?? string.Empty,
                Items = { items },
            },
        };
    }

    static MathNode ExtractMathFunction(M.MathFunction func, OpenXmlPart part)
    {
        return new MathNode
        {
            Function = new MathFunction
            {
                Name = ExtractMathArgumentNode(func.FunctionName, part),
                Argument = ExtractMathArgumentNode(func.Base, part),
            },
        };
    }

    /// <summary>
    /// Column justifications come from the column properties list in order, and the column count
    /// from its own element. Rows are read one per m:mr element.
    /// </summary>
    static MathNode ExtractMathMatrix(M.Matrix matrix, OpenXmlPart part)
    {
        var result = new MathMatrix();
        var props = matrix.MatrixProperties;
        var columnList = props?.GetFirstChild<M.MatrixColumns>();
        if (columnList != null)
        {
            foreach (var column in columnList.Elements<M.MatrixColumnProperties>())
            {
                result.Columns.Add(new MathMatrixColumn
                {
                    Justification = MapMathMatrixColumnJustification(GetEnumToken(column.MatrixColumnJustification?.Val?.Value)),
                });
            }
        }

        if (props?.GetFirstChild<M.MatrixColumnCount>()?.Val?.Value is { } columnCount)
        {
            // The checked cast throws OverflowException when the stored count exceeds int.MaxValue
            // instead of wrapping to a negative value.
            result.ColumnCount = checked((int)columnCount);
        }

        foreach (var row in matrix.Elements<M.MatrixRow>())
        {
            var target = new MathMatrixRow();
            // Null cells are skipped, so a row can end up shorter than its neighbours and later
            // cells shift left.
            foreach (var item in row.Elements<M.Base>().Select((argument) => ExtractMathArgumentNode(argument, part)))
            {
                if (item != null)
                {
                    target.Cells.Add(item);
                }
            }
            // A row is added even when all its cells were skipped, so the row count matches the
            // m:mr elements.
            result.Rows.Add(target);
        }

        return new MathNode { Matrix = result };
    }

    static MathMatrixColumnJustification MapMathMatrixColumnJustification(string token)
    {
        return token switch
        {
            "left" => MathMatrixColumnJustification.Left,
            "center" => MathMatrixColumnJustification.Center,
            "right" => MathMatrixColumnJustification.Right,
            _ => MathMatrixColumnJustification.Unspecified,
        };
    }

    /// <summary>
    /// The position comes from the caller, not from the accent element.
    /// </summary>
    static MathNode ExtractMathAccent(M.Accent accent, OpenXmlPart part, MathAccentPosition position)
    {
        return new MathNode
        {
            Accent = new MathAccent
            {
                Character = accent.AccentProperties?.AccentChar?.Val?.Value ?? string.Empty,
                Base = ExtractMathArgumentNode(accent.Base, part),
                Position = position,
            },
        };
    }

    /// <summary>
    /// A missing position defaults to "bot"; any other token, including "top", is mapped to Top.
    /// </summary>
    static MathNode ExtractMathGroupCharacter(M.GroupChar groupChar, OpenXmlPart part)
    {
        var position = GetEnumToken(groupChar.GroupCharProperties?.Position?.Val?.Value) ??
                       "bot";
        return new MathNode
        {
            Accent = new MathAccent
            {
                Character = groupChar.GroupCharProperties?.AccentChar?.Val?.Value ?? string.Empty,
                Base = ExtractMathArgumentNode(groupChar.Base, part),
                Position = position == "bot" ? MathAccentPosition.Bottom : MathAccentPosition.Top,
            },
        };
    }

    /// <summary>
    /// Unlike the group character, a missing position here gives Top; only the "bot" token gives
    /// Bottom.
    /// </summary>
    static MathNode ExtractMathBar(M.Bar bar, OpenXmlPart part)
    {
        return new MathNode
        {
            Bar = new MathBar
            {
                Position = GetEnumToken(bar.BarProperties?.Position?.Val?.Value) == "bot"
                    ? MathBarPosition.Bottom
                    : MathBarPosition.Top,
                Base = ExtractMathArgumentNode(bar.Base, part),
            },
        };
    }

    /// <summary>
    /// Every hide and strike flag is true only when its element exists and reads as on, so a box
    /// with no properties has all borders shown and no strikes.
    /// </summary>
    static MathNode ExtractMathEnclosure(M.BorderBox borderBox, OpenXmlPart part)
    {
        var props = borderBox.BorderBoxProperties;
        return new MathNode
        {
            Enclosure = new MathEnclosure
            {
                Body = ExtractMathArgumentNode(borderBox.Base, part),
                HideTop = props?.HideTop != null && IsMathOn(props.HideTop),
                HideBottom = props?.HideBottom != null && IsMathOn(props.HideBottom),
                HideLeft = props?.HideLeft != null && IsMathOn(props.HideLeft),
                HideRight = props?.HideRight != null && IsMathOn(props.HideRight),
                StrikeHorizontal = props?.GetFirstChild<M.StrikeHorizontal>() is { } strikeH && IsMathOn(strikeH),
                StrikeVertical = props?.GetFirstChild<M.StrikeVertical>() is { } strikeV && IsMathOn(strikeV),
                StrikeTopLeftToBottomRight = props?.StrikeTopLeftToBottomRight != null &&
                                             IsMathOn(props.StrikeTopLeftToBottomRight),
                StrikeBottomLeftToTopRight = props?.StrikeBottomLeftToTopRight != null &&
                                             IsMathOn(props.StrikeBottomLeftToTopRight),
            },
        };
    }

    /// <summary>
    /// A plain box keeps only its body; all MathEnclosure flags stay at their defaults.
    /// </summary>
    static MathNode ExtractMathEnclosure(M.Box box, OpenXmlPart part)
    {
        return new MathNode
        {
            Enclosure = new MathEnclosure
            {
                Body = ExtractMathArgumentNode(box.Base, part),
            },
        };
    }

    /// <summary>
    /// Lower and upper limits share MathLimit and differ only in Kind.
    /// </summary>
    static MathNode ExtractMathLimit(M.LimitLower limit, OpenXmlPart part)
    {
        return new MathNode
        {
            Limit = new MathLimit
            {
                Kind = MathLimitKind.Lower,
                Base = ExtractMathArgumentNode(limit.Base, part),
                Limit = ExtractMathArgumentNode(limit.Limit, part),
            },
        };
    }

    static MathNode ExtractMathLimit(M.LimitUpper limit, OpenXmlPart part)
    {
        return new MathNode
        {
            Limit = new MathLimit
            {
                Kind = MathLimitKind.Upper,
                Base = ExtractMathArgumentNode(limit.Base, part),
                Limit = ExtractMathArgumentNode(limit.Limit, part),
            },
        };
    }

    /// <summary>
    /// Each phantom flag is false unless its element is present and on; the body is extracted
    /// whether or not it is shown.
    /// </summary>
    static MathNode ExtractMathPhantom(M.Phantom phantom, OpenXmlPart part)
    {
        var props = phantom.PhantomProperties;
        return new MathNode
        {
            Phantom = new MathPhantom
            {
                Body = ExtractMathArgumentNode(phantom.Base, part),
                Show = props?.ShowPhantom != null && IsMathOn(props.ShowPhantom),
                ZeroWidth = props?.ZeroWidth != null && IsMathOn(props.ZeroWidth),
                ZeroAscent = props?.ZeroAscent != null && IsMathOn(props.ZeroAscent),
                ZeroDescent = props?.ZeroDescent != null && IsMathOn(props.ZeroDescent),
            },
        };
    }

    /// <summary>
    /// Rows are the m:e children in order with null results removed, so the row count can be lower
    /// than the number of m:e elements.
    /// </summary>
    static MathNode ExtractMathEquationArray(M.EquationArray equationArray, OpenXmlPart part)
    {
        OpenXmlPart partCtx = part;
        var rows = equationArray.Elements<M.Base>()
            .Select((argument) => ExtractMathArgumentNode(argument, partCtx))
            .Where(node => node != null)
            .ToList();

        var result = new MathEquationArray
        {
            Rows = { rows },
        };
        var token = GetEnumToken(equationArray.EquationArrayProperties?.BaseJustification?.Val?.Value);
        // BaseJustification is set only when a token exists, so the MathEquationArray default is
        // kept otherwise.
        if (token != null)
        {
            result.BaseJustification = token;
        }

        return new MathNode
        {
            EquationArray = result,
        };
    }

    /// <summary>
    /// A missing argument gives null, which the delimiter, matrix and equation array extractors
    /// filter out; otherwise all of its children are handed to ExtractMathSequenceNode.
    /// </summary>
    static MathNode ExtractMathArgumentNode(M.OfficeMathArgumentType argument, OpenXmlPart part)
    {
        if (argument == null)
        {
            return null;
        }

        return ExtractMathSequenceNode(argument.ChildElements, part);
    }

    /// <summary>
    /// Parses with invariant culture, allowing surrounding whitespace and a leading sign, so " -12
    /// " gives -12. Anything that fails, such as null, empty text, "1e3" or a value beyond long's
    /// range, returns 0, so 0 can mean either a real zero or bad input.
    /// </summary>
    public static long ToLong(string value)
    {
        if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result))
        {
            return 0L;
        }

        return result;
    }
}
