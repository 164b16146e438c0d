/*
 * Converts an equation model (a Math value holding a tree of MathNode) into Office Math Markup
 * elements from the Open XML SDK, for use in a DOCX body. There are two entry points.
 * BuildInlineOfficeMath serves inline equations and BuildMathParagraph serves block equations, and
 * both check the display mode and root before handing the root to BuildOfficeMath.
 * AppendMathNodeContents flattens sequence nodes into their parent and sends every other node kind
 * through BuildMathElement to a builder for that kind. Those builders wrap child nodes in OMML
 * argument elements through BuildRequiredArgument and BuildOptionalArgument, which call back into
 * AppendMathNodeContents, so the whole tree is walked by this mutual recursion. Input that cannot
 * be represented raises NotSupportedException, and nothing is returned for that equation.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Math;
using Bradavel.Coworker.Pptx;
using Math = Bradavel.Coworker.Pptx.Math;
using MathFunction = Bradavel.Coworker.Pptx.MathFunction;
using Paragraph = DocumentFormat.OpenXml.Math.Paragraph;

/// <summary>
/// Keeps no state: every method builds and returns new elements from its arguments alone.
/// </summary>
internal static class ExportDocxMath
{
    /// <summary>
    /// Returns a bare oMath with no oMathPara wrapper. Paragraph properties are rejected because
    /// this result has no paragraph element to carry them. The checks run in a fixed order: mode
    /// present, mode inline, no paragraph properties, root present.
    /// </summary>
    public static OfficeMath BuildInlineOfficeMath(Math equation)
    {
        // The presence flag is tested apart from the value, so an unset mode is never read as
        // whatever the default enum member happens to be.
        if (!equation.HasDisplayMode)
        {
            throw new NotSupportedException("DOCX math export requires Math.display_mode.");
        }

        if (equation.DisplayMode != MathDisplayMode.Inline)
        {
            throw new NotSupportedException("DOCX inline math export requires inline display mode.");
        }

        if (equation.ParagraphProperties is not null)
        {
            throw new NotSupportedException("Inline math cannot carry paragraph-level OMML properties.");
        }

        if (equation.Root is null)
        {
            throw new NotSupportedException("DOCX math export requires Math.root.");
        }

        return BuildOfficeMath(equation.Root);
    }

    /// <summary>
    /// Returns an OMML oMathPara (the Paragraph alias above, not a WordprocessingML paragraph) that
    /// holds exactly one oMath built from the root. Justification is the only paragraph property
    /// that is exported.
    /// </summary>
    public static Paragraph BuildMathParagraph(Math equation)
    {
        if (!equation.HasDisplayMode)
        {
            throw new NotSupportedException("DOCX math export requires Math.display_mode.");
        }

        if (equation.DisplayMode != MathDisplayMode.Block)
        {
            throw new NotSupportedException("DOCX block math export requires block display mode.");
        }

        if (equation.Root is null)
        {
            throw new NotSupportedException("DOCX math export requires Math.root.");
        }

        var paragraph = new Paragraph();
        // Yields null both for absent properties and for properties with nothing representable, so
        // no empty properties element is attached.
        var paragraphProperties = BuildMathParagraphProperties(equation.ParagraphProperties);
        if (paragraphProperties is not null)
        {
            paragraph.ParagraphProperties = paragraphProperties;
        }

        // The root's flattened contents all land in a single oMath; BuildOfficeMath throws first
        // if the root yields nothing.
        paragraph.Append(BuildOfficeMath(equation.Root));
        return paragraph;
    }

    /// <summary>
    /// An unset justification, and the Unspecified member, both count as absent. Only in that case
    /// does the method return null for a non-null input.
    /// </summary>
    private static ParagraphProperties? BuildMathParagraphProperties(MathParagraphProperties? properties)
    {
        if (properties is null)
        {
            return null;
        }

        var paragraphProperties = new ParagraphProperties();
        var hasProperties = false;

        if (properties.HasJustification && properties.Justification != MathJustification.Unspecified)
        {
            // The model enum is turned into the OMML token string and parsed by the SDK, for
            // example CenterGroup becomes "centerGroup".
            paragraphProperties.Justification = new Justification
            {
                Val = BuildEnumValue<JustificationValues>(
                    MapMathJustification(properties.Justification))
            };
            hasProperties = true;
        }

        return hasProperties ? paragraphProperties : null;
    }

    /// <summary>
    /// Throws when the root yields no children. Only a sequence can yield nothing, for example an
    /// empty Sequence, or one whose children are all empty sequences or null. Any other node kind
    /// always appends exactly one element or throws.
    /// </summary>
    private static OfficeMath BuildOfficeMath(MathNode node)
    {
        var officeMath = new OfficeMath();
        AppendMathNodeContents(officeMath, node);
        if (!officeMath.ChildElements.Any())
        {
            throw new NotSupportedException("Math.root did not produce any OMML content.");
        }

        return officeMath;
    }

    /// <summary>
    /// Sequence children are appended straight into the parent, recursively, so nested sequences
    /// dissolve. For example Sequence[a, Sequence[b, c]] gives the three siblings a, b, c. A null
    /// node is skipped silently, which is how an absent optional argument ends up with no content.
    /// </summary>
    private static void AppendMathNodeContents(OpenXmlCompositeElement parent, MathNode? node)
    {
        if (node is null)
        {
            return;
        }

        if (node.KindCase == MathNode.KindOneofCase.Sequence)
        {
            foreach (MathNode child in node.Sequence.Children)
            {
                AppendMathNodeContents(parent, child);
            }

            return;
        }

        // Every node that is not a sequence becomes exactly one OMML element in the parent.
        parent.Append(BuildMathElement(node));
    }

    /// <summary>
    /// Styles are accepted only on tokens, because only a token becomes a run that can carry run
    /// properties. A styled fraction, for example, throws. The Sequence arm throws because
    /// flattening belongs to AppendMathNodeContents, which never passes a sequence here.
    /// </summary>
    private static OpenXmlElement BuildMathElement(MathNode node)
    {
        if (node.Style is not null && node.KindCase != MathNode.KindOneofCase.Token)
        {
            throw new NotSupportedException(
                $"MathStyle export is only supported on token nodes, not '{node.KindCase}'.");
        }

        return node.KindCase switch
        {
            MathNode.KindOneofCase.Token => BuildMathRun(node.Token, node.Style),
            MathNode.KindOneofCase.Fraction => BuildFraction(node.Fraction),
            MathNode.KindOneofCase.Radical => BuildRadical(node.Radical),
            MathNode.KindOneofCase.Scripts => BuildScripts(node.Scripts),
            MathNode.KindOneofCase.Nary => BuildNary(node.Nary),
            MathNode.KindOneofCase.Delimited => BuildDelimiter(node.Delimited),
            MathNode.KindOneofCase.Function => BuildFunction(node.Function),
            MathNode.KindOneofCase.Matrix => BuildMatrix(node.Matrix),
            MathNode.KindOneofCase.Accent => BuildAccent(node.Accent),
            MathNode.KindOneofCase.Bar => BuildBar(node.Bar),
            MathNode.KindOneofCase.Enclosure => BuildEnclosure(node.Enclosure),
            MathNode.KindOneofCase.Limit => BuildLimit(node.Limit),
            MathNode.KindOneofCase.Phantom => BuildPhantom(node.Phantom),
            MathNode.KindOneofCase.EquationArray => BuildEquationArray(node.EquationArray),
            MathNode.KindOneofCase.Sequence => throw new NotSupportedException(
                "Math sequence nodes must be flattened by the caller."),
            MathNode.KindOneofCase.None => throw new NotSupportedException("Math node kind is required."),
            _ => throw new NotSupportedException($"Unsupported math node kind '{node.KindCase}'."),
        };
    }

    /// <summary>
    /// Each token becomes one math run holding a single text element. Null text becomes empty text,
    /// so the run still exists.
    /// </summary>
    private static DocumentFormat.OpenXml.Math.Run BuildMathRun(MathToken token, MathStyle? style)
    {
        var run = new DocumentFormat.OpenXml.Math.Run();
        var runProperties = BuildMathRunProperties(style);
        if (runProperties is not null)
        {
            run.MathRunProperties = runProperties;
        }

        var text = new DocumentFormat.OpenXml.Math.Text(token.Text ?? string.Empty);
        // Marks the text so that leading or trailing whitespace survives XML whitespace handling.
        // Example: " x" gets the preserve flag, while "x y" does not.
        if (NeedsPreserveSpace(text.Text))
        {
            text.Space = SpaceProcessingModeValues.Preserve;
        }

        run.Append(text);
        return run;
    }

    /// <summary>
    /// A Literal flag that is present is written whether true or false. NormalText is written only
    /// when it is true, so a false value is dropped. The variant may add a script element, a style
    /// element, or both. The result is null when nothing was written, for example for a style whose
    /// only field is NormalText=false.
    /// </summary>
    private static RunProperties? BuildMathRunProperties(MathStyle? style)
    {
        if (style is null)
        {
            return null;
        }

        var properties = new RunProperties();
        var hasProperties = false;

        if (style.HasLiteral)
        {
            properties.Literal = new Literal { Val = BuildBooleanValue(style.Literal) };
            hasProperties = true;
        }

        if (style.HasNormalText && style.NormalText)
        {
            // The appends here and below emit nor, then scr, then sty, in that order; moving these
            // calls changes the child order in the output.
            properties.Append(new NormalText());
            hasProperties = true;
        }

        if (style.HasVariant && style.Variant != MathVariant.Unspecified)
        {
            // Example: BoldSansSerif maps to script "sans-serif" and style "b", so both elements
            // are appended. Normal maps to style "p" alone.
            var mapping = MapMathVariant(style.Variant);
            if (mapping.Script is not null)
            {
                properties.Append(
                    new DocumentFormat.OpenXml.Math.Script
                    {
                        Val = BuildEnumValue<ScriptValues>(mapping.Script)
                    });
                hasProperties = true;
            }

            if (mapping.Style is not null)
            {
                properties.Append(
                    new DocumentFormat.OpenXml.Math.Style
                    {
                        Val = BuildEnumValue<StyleValues>(mapping.Style)
                    });
                hasProperties = true;
            }
        }

        return hasProperties ? properties : null;
    }

    /// <summary>
    /// Numerator and denominator are both required, and each throws with its own context if missing
    /// or empty. The fraction properties are attached only for a set kind that is not Unspecified,
    /// for example Skewed gives type "skw".
    /// </summary>
    private static OpenXmlElement BuildFraction(MathFraction fraction)
    {
        var officeMathFraction = new DocumentFormat.OpenXml.Math.Fraction
        {
            Numerator = BuildRequiredArgument<Numerator>(fraction.Numerator, "fraction.numerator"),
            Denominator = BuildRequiredArgument<Denominator>(
                fraction.Denominator, "fraction.denominator"),
        };

        if (fraction.HasKind && fraction.Kind != MathFractionKind.Unspecified)
        {
            officeMathFraction.FractionProperties = new FractionProperties
            {
                FractionType = new FractionType
                {
                    Val = BuildEnumValue<FractionTypeValues>(MapFractionKind(fraction.Kind))
                }
            };
        }

        return officeMathFraction;
    }

    /// <summary>
    /// The radicand is required. The degree element is set only when it has content. HideDegree is
    /// written whenever it is present, including false.
    /// </summary>
    private static OpenXmlElement BuildRadical(MathRadical radical)
    {
        var officeMathRadical = new Radical
        {
            Base = BuildRequiredArgument<Base>(radical.Radicand, "radical.radicand"),
        };

        var degree = BuildOptionalArgument<Degree>(radical.Degree);
        if (degree is not null)
        {
            officeMathRadical.Degree = degree;
        }

        if (radical.HasHideDegree)
        {
            officeMathRadical.RadicalProperties = new RadicalProperties
            {
                HideDegree = new HideDegree { Val = BuildBooleanValue(radical.HideDegree) }
            };
        }

        return officeMathRadical;
    }

    /// <summary>
    /// Which OMML element is built depends on which scripts are non-null. Either pre-script gives
    /// sPre. Subscript plus superscript gives sSubSup. Subscript alone gives sSub, superscript
    /// alone gives sSup, and no script at all throws. Pre-scripts mixed with post-scripts throw
    /// first.
    /// </summary>
    private static OpenXmlElement BuildScripts(MathScripts scripts)
    {
        var hasPreScripts = scripts.Presubscript is not null || scripts.Presuperscript is not null;
        var hasPostSubscript = scripts.Subscript is not null;
        var hasPostSuperscript = scripts.Superscript is not null;

        if (hasPreScripts && (hasPostSubscript || hasPostSuperscript))
        {
            throw new NotSupportedException(
                "DOCX OMML cannot export a script node with both pre-scripts and post-scripts.");
        }

        if (hasPreScripts)
        {
            // In sPre either script may be missing. BuildOptionalArgument then returns null, so
            // that argument is left unset instead of the call throwing.
            return new PreSubSuper
            {
                Base = BuildRequiredArgument<Base>(scripts.Base, "scripts.base"),
                SubArgument = BuildOptionalArgument<SubArgument>(scripts.Presubscript),
                SuperArgument = BuildOptionalArgument<SuperArgument>(scripts.Presuperscript),
            };
        }

        if (hasPostSubscript && hasPostSuperscript)
        {
            // Post-scripts are required arguments here. A script that is non-null but flattens to
            // nothing, such as an empty Sequence, throws even though the presence test above
            // passed.
            return new SubSuperscript
            {
                Base = BuildRequiredArgument<Base>(scripts.Base, "scripts.base"),
                SubArgument = BuildRequiredArgument<SubArgument>(
                    scripts.Subscript, "scripts.subscript"),
                SuperArgument = BuildRequiredArgument<SuperArgument>(
                    scripts.Superscript, "scripts.superscript"),
            };
        }

        if (hasPostSubscript)
        {
            return new DocumentFormat.OpenXml.Math.Subscript
            {
                Base = BuildRequiredArgument<Base>(scripts.Base, "scripts.base"),
                SubArgument = BuildRequiredArgument<SubArgument>(
                    scripts.Subscript, "scripts.subscript"),
            };
        }

        if (hasPostSuperscript)
        {
            return new DocumentFormat.OpenXml.Math.Superscript
            {
                Base = BuildRequiredArgument<Base>(scripts.Base, "scripts.base"),
                SuperArgument = BuildRequiredArgument<SuperArgument>(
                    scripts.Superscript, "scripts.superscript"),
            };
        }

        throw new NotSupportedException("Math scripts node must carry at least one script argument.");
    }

    /// <summary>
    /// The body is required, and each limit is attached only when it has content. The properties
    /// element is attached only if at least one property below was written.
    /// </summary>
    private static OpenXmlElement BuildNary(MathNary nary)
    {
        var oMathNary = new Nary
        {
            Base = BuildRequiredArgument<Base>(nary.Body, "nary.body"),
        };

        var lowerLimit = BuildOptionalArgument<SubArgument>(nary.LowerLimit);
        if (lowerLimit is not null)
        {
            oMathNary.SubArgument = lowerLimit;
        }

        var upperLimit = BuildOptionalArgument<SuperArgument>(nary.UpperLimit);
        if (upperLimit is not null)
        {
            oMathNary.SuperArgument = upperLimit;
        }

        var naryProperties = new NaryProperties();
        var hasProperties = false;

        // The operator string goes into the chr property as it is. Null or empty leaves chr out.
        if (!string.IsNullOrEmpty(nary.Operator))
        {
            naryProperties.AccentChar = new AccentChar { Val = nary.Operator };
            hasProperties = true;
        }

        if (nary.HasLimitPlacement && nary.LimitPlacement != MathLimitPlacement.Unspecified)
        {
            naryProperties.LimitLocation = new LimitLocation
            {
                Val = BuildEnumValue<LimitLocationValues>(MapLimitPlacement(nary.LimitPlacement))
            };
            hasProperties = true;
        }

        // Hide flags are written whenever present, so an explicit false is emitted as "off" and
        // not omitted.
        if (nary.HasHideSubscript)
        {
            naryProperties.HideSubArgument = new HideSubArgument
            {
                Val = BuildBooleanValue(nary.HideSubscript)
            };
            hasProperties = true;
        }

        if (nary.HasHideSuperscript)
        {
            naryProperties.HideSuperArgument = new HideSuperArgument
            {
                Val = BuildBooleanValue(nary.HideSuperscript)
            };
            hasProperties = true;
        }

        if (hasProperties)
        {
            oMathNary.NaryProperties = naryProperties;
        }

        return oMathNary;
    }

    /// <summary>
    /// Each item becomes its own base element, in order, and an item that yields nothing throws
    /// with "delimited.items". An empty item list gives a delimiter with no base elements.
    /// </summary>
    private static OpenXmlElement BuildDelimiter(MathDelimited delimiter)
    {
        var officeMathDelimiter = new Delimiter();
        foreach (MathNode item in delimiter.Items)
        {
            officeMathDelimiter.Append(BuildRequiredArgument<Base>(item, "delimited.items"));
        }

        var delimiterProperties = new DelimiterProperties();
        var hasProperties = false;

        // An explicitly empty string is treated the same as an absent one, for the begin,
        // separator and end characters and for the shape.
        if (delimiter.HasBeginDelimiter && !string.IsNullOrEmpty(delimiter.BeginDelimiter))
        {
            delimiterProperties.BeginChar = new BeginChar { Val = delimiter.BeginDelimiter };
            hasProperties = true;
        }

        if (delimiter.HasSeparatorDelimiter && !string.IsNullOrEmpty(delimiter.SeparatorDelimiter))
        {
            delimiterProperties.SeparatorChar = new SeparatorChar { Val = delimiter.SeparatorDelimiter };
            hasProperties = true;
        }

        if (delimiter.HasEndDelimiter && !string.IsNullOrEmpty(delimiter.EndDelimiter))
        {
            delimiterProperties.EndChar = new EndChar { Val = delimiter.EndDelimiter };
            hasProperties = true;
        }

        if (delimiter.HasGrow)
        {
            delimiterProperties.GrowOperators = new GrowOperators { Val = BuildBooleanValue(delimiter.Grow) };
            hasProperties = true;
        }

        if (delimiter.HasShape && !string.IsNullOrEmpty(delimiter.Shape))
        {
            // The shape string is passed straight to the enum parser without mapping, so the model
            // must already hold an OMML shape token.
            delimiterProperties.Shape = new Shape
            {
                Val = BuildEnumValue<ShapeDelimiterValues>(delimiter.Shape)
            };
            hasProperties = true;
        }

        if (hasProperties)
        {
            officeMathDelimiter.DelimiterProperties = delimiterProperties;
        }

        return officeMathDelimiter;
    }

    /// <summary>
    /// The function name and the argument are both required, and each becomes its own OMML argument
    /// element.
    /// </summary>
    private static OpenXmlElement BuildFunction(MathFunction function)
    {
        return new DocumentFormat.OpenXml.Math.MathFunction
        {
            FunctionName = BuildRequiredArgument<FunctionName>(function.Name, "function.name"),
            Base = BuildRequiredArgument<Base>(function.Argument, "function.argument"),
        };
    }

    /// <summary>
    /// Column settings come from an explicit column list or from a bare column count. With a single
    /// listed column, the count attaches to that column. With several listed columns, the count is
    /// not written. Example: Columns=[Center] with ColumnCount=3 gives one column holding both
    /// center and 3. Columns=[Left, Right] with ColumnCount=3 gives two columns and no count. A
    /// count without columns gives one column holding only the count.
    /// </summary>
    private static OpenXmlElement BuildMatrix(MathMatrix matrix)
    {
        var officeMathMatrix = new Matrix();
        if ((matrix.Columns is not null && matrix.Columns.Count > 0) || matrix.HasColumnCount)
        {
            var matrixProperties = new MatrixProperties();
            var matrixColumns = new MatrixColumns();
            if (matrix.Columns is not null && matrix.Columns.Count > 0)
            {
                foreach (MathMatrixColumn column in matrix.Columns)
                {
                    var matrixColumn = new MatrixColumn();
                    var columnProperties = new MatrixColumnProperties();
                    var hasColumnProperties = false;

                    // An Unspecified justification writes nothing, yet the column element is still
                    // appended, so the number of listed columns is kept.
                    if (column.Justification != MathMatrixColumnJustification.Unspecified)
                    {
                        columnProperties.MatrixColumnJustification = new MatrixColumnJustification
                        {
                            Val = BuildEnumValue<HorizontalAlignmentValues>(
                                MapMatrixColumnJustification(column.Justification))
                        };
                        hasColumnProperties = true;
                    }

                    if (matrix.HasColumnCount && matrix.Columns.Count == 1)
                    {
                        columnProperties.MatrixColumnCount = new MatrixColumnCount
                        {
                            Val = (long)matrix.ColumnCount
                        };
                        hasColumnProperties = true;
                    }

                    if (hasColumnProperties)
                    {
                        matrixColumn.MatrixColumnProperties = columnProperties;
                    }

                    matrixColumns.Append(matrixColumn);
                }
            }
            else if (matrix.HasColumnCount)
            {
                matrixColumns.Append(
                    new MatrixColumn
                    {
                        MatrixColumnProperties = new MatrixColumnProperties
                        {
                            MatrixColumnCount = new MatrixColumnCount
                            {
                                Val = (long)matrix.ColumnCount
                            }
                        }
                    });
            }

            if (matrixColumns.ChildElements.Count > 0)
            {
                matrixProperties.MatrixColumns = matrixColumns;
                officeMathMatrix.MatrixProperties = matrixProperties;
            }
        }

        // Each row becomes one row element, and each cell in it its own base element. A cell that
        // yields nothing throws. Rows of different lengths are not checked.
        foreach (MathMatrixRow matrixRow in matrix.Rows)
        {
            var officeMathMatrixRow = new MatrixRow();
            foreach (MathNode cell in matrixRow.Cells)
            {
                officeMathMatrixRow.Append(BuildRequiredArgument<Base>(cell, "matrix.rows.cells"));
            }

            officeMathMatrix.Append(officeMathMatrixRow);
        }

        return officeMathMatrix;
    }

    /// <summary>
    /// A bottom accent is emitted as a group-character element with position "bot". Every other
    /// position, including an unset one, takes the top-accent path below.
    /// </summary>
    private static OpenXmlElement BuildAccent(MathAccent accent)
    {
        if (accent.Position == MathAccentPosition.Bottom)
        {
            var groupedCharacter = new GroupChar
            {
                Base = BuildRequiredArgument<Base>(accent.Base, "accent.base"),
            };
            var groupedProperties = new GroupCharProperties();
            // An empty or null character leaves chr out, while the position below is still
            // written.
            if (!string.IsNullOrEmpty(accent.Character))
            {
                groupedProperties.AccentChar = new AccentChar { Val = accent.Character };
            }

            groupedProperties.Position = new DocumentFormat.OpenXml.Math.Position
            {
                Val = BuildEnumValue<VerticalJustificationValues>("bot")
            };
            groupedCharacter.GroupCharProperties = groupedProperties;
            return groupedCharacter;
        }

        var topAccent = new Accent
        {
            Base = BuildRequiredArgument<Base>(accent.Base, "accent.base"),
        };

        if (!string.IsNullOrEmpty(accent.Character))
        {
            topAccent.AccentProperties = new AccentProperties
            {
                AccentChar = new AccentChar { Val = accent.Character }
            };
        }

        return topAccent;
    }

    /// <summary>
    /// The base is required. A position that is present is mapped through MapTopBottomPosition,
    /// which throws for any member other than Top or Bottom, Unspecified included.
    /// </summary>
    private static OpenXmlElement BuildBar(MathBar bar)
    {
        var officeMathBar = new DocumentFormat.OpenXml.Math.Bar
        {
            Base = BuildRequiredArgument<Base>(bar.Base, "bar.base"),
        };

        if (bar.HasPosition)
        {
            officeMathBar.BarProperties = new BarProperties
            {
                Position = new DocumentFormat.OpenXml.Math.Position
                {
                    Val = BuildEnumValue<VerticalJustificationValues>(
                        MapTopBottomPosition(bar.Position))
                }
            };
        }

        return officeMathBar;
    }

    /// <summary>
    /// With no hide or strike flag present, the body becomes a plain box. Once any flag is present,
    /// a border box is built instead, and each present flag is written as on or off. Example: only
    /// StrikeHorizontal set, to false, gives a border box whose one property is strike-horizontal
    /// "off".
    /// </summary>
    private static OpenXmlElement BuildEnclosure(MathEnclosure enclosure)
    {
        if (!enclosure.HasHideTop &&
            !enclosure.HasHideBottom &&
            !enclosure.HasHideLeft &&
            !enclosure.HasHideRight &&
            !enclosure.HasStrikeHorizontal &&
            !enclosure.HasStrikeVertical &&
            !enclosure.HasStrikeTopLeftToBottomRight &&
            !enclosure.HasStrikeBottomLeftToTopRight)
        {
            return new DocumentFormat.OpenXml.Math.Box
            {
                Base = BuildRequiredArgument<Base>(enclosure.Body, "enclosure.body"),
            };
        }

        var borderBox = new DocumentFormat.OpenXml.Math.BorderBox
        {
            Base = BuildRequiredArgument<Base>(enclosure.Body, "enclosure.body"),
        };
        var properties = new BorderBoxProperties();

        if (enclosure.HasHideTop)
        {
            properties.HideTop = new HideTop { Val = BuildBooleanValue(enclosure.HideTop) };
        }

        if (enclosure.HasHideBottom)
        {
            properties.HideBottom = new HideBottom { Val = BuildBooleanValue(enclosure.HideBottom) };
        }

        if (enclosure.HasHideLeft)
        {
            properties.HideLeft = new HideLeft { Val = BuildBooleanValue(enclosure.HideLeft) };
        }

        if (enclosure.HasHideRight)
        {
            properties.HideRight = new HideRight { Val = BuildBooleanValue(enclosure.HideRight) };
        }

        if (enclosure.HasStrikeHorizontal)
        {
            properties.StrikeHorizontal = new StrikeHorizontal
            {
                Val = BuildBooleanValue(enclosure.StrikeHorizontal)
            };
        }

        if (enclosure.HasStrikeVertical)
        {
            properties.StrikeVertical = new StrikeVertical
            {
                Val = BuildBooleanValue(enclosure.StrikeVertical)
            };
        }

        if (enclosure.HasStrikeTopLeftToBottomRight)
        {
            properties.StrikeTopLeftToBottomRight = new StrikeTopLeftToBottomRight
            {
                Val = BuildBooleanValue(enclosure.StrikeTopLeftToBottomRight)
            };
        }

        if (enclosure.HasStrikeBottomLeftToTopRight)
        {
            properties.StrikeBottomLeftToTopRight = new StrikeBottomLeftToTopRight
            {
                Val = BuildBooleanValue(enclosure.StrikeBottomLeftToTopRight)
            };
        }

        borderBox.BorderBoxProperties = properties;
        return borderBox;
    }

    /// <summary>
    /// Lower gives limLow and Upper gives limUpp, each needing both a base and a limit. Any other
    /// kind, unset included, throws.
    /// </summary>
    private static OpenXmlElement BuildLimit(MathLimit limit)
    {
        return limit.Kind switch
        {
            MathLimitKind.Lower => new LimitLower
            {
                Base = BuildRequiredArgument<Base>(limit.Base, "limit.base"),
                Limit = BuildRequiredArgument<DocumentFormat.OpenXml.Math.Limit>(
                    limit.Limit, "limit.limit"),
            },
            MathLimitKind.Upper => new LimitUpper
            {
                Base = BuildRequiredArgument<Base>(limit.Base, "limit.base"),
                Limit = BuildRequiredArgument<DocumentFormat.OpenXml.Math.Limit>(
                    limit.Limit, "limit.limit"),
            },
            _ => throw new NotSupportedException("Math limit kind is required for DOCX export."),
        };
    }

    /// <summary>
    /// The body is required. Each phantom flag that is present is written as on or off, and the
    /// properties element is attached only if at least one was written.
    /// </summary>
    private static OpenXmlElement BuildPhantom(MathPhantom phantom)
    {
        var officeMathPhantom = new DocumentFormat.OpenXml.Math.Phantom
        {
            Base = BuildRequiredArgument<Base>(phantom.Body, "phantom.body"),
        };

        var phantomProperties = new PhantomProperties();
        var hasProperties = false;

        if (phantom.HasShow)
        {
            phantomProperties.ShowPhantom = new ShowPhantom { Val = BuildBooleanValue(phantom.Show) };
            hasProperties = true;
        }

        if (phantom.HasZeroWidth)
        {
            phantomProperties.ZeroWidth = new ZeroWidth { Val = BuildBooleanValue(phantom.ZeroWidth) };
            hasProperties = true;
        }

        if (phantom.HasZeroAscent)
        {
            phantomProperties.ZeroAscent = new ZeroAscent { Val = BuildBooleanValue(phantom.ZeroAscent) };
            hasProperties = true;
        }

        if (phantom.HasZeroDescent)
        {
            phantomProperties.ZeroDescent = new ZeroDescent { Val = BuildBooleanValue(phantom.ZeroDescent) };
            hasProperties = true;
        }

        if (hasProperties)
        {
            officeMathPhantom.PhantomProperties = phantomProperties;
        }

        return officeMathPhantom;
    }

    /// <summary>
    /// A set justification always throws. Base justification, by contrast, is copied as an OMML
    /// vertical-alignment token string without mapping.
    /// </summary>
    private static OpenXmlElement BuildEquationArray(MathEquationArray equationArray)
    {
        if (equationArray.HasJustification)
        {
            throw new NotSupportedException(
                "MathEquationArray.justification is not currently representable in OMML export.");
        }

        var officeMathEquationArray = new EquationArray();
        // Each row becomes its own base element, and a row that yields nothing throws with
        // "equation_array.rows".
        foreach (MathNode row in equationArray.Rows)
        {
            officeMathEquationArray.Append(BuildRequiredArgument<Base>(row, "equation_array.rows"));
        }

        if (equationArray.HasBaseJustification && !string.IsNullOrEmpty(equationArray.BaseJustification))
        {
            officeMathEquationArray.EquationArrayProperties = new EquationArrayProperties
            {
                BaseJustification = new BaseJustification
                {
                    Val = BuildEnumValue<VerticalAlignmentValues>(equationArray.BaseJustification)
                }
            };
        }

        return officeMathEquationArray;
    }

    /// <summary>
    /// Turns an absent or empty argument into an error that names the model field. Example: a
    /// missing numerator throws "DOCX math export requires fraction.numerator.".
    /// </summary>
    private static TArgument BuildRequiredArgument<TArgument>(MathNode? node, string context)
        where TArgument : OfficeMathArgumentType, new()
    {
        TArgument? argument = BuildOptionalArgument<TArgument>(node);
        if (argument is null)
        {
            throw new NotSupportedException($"DOCX math export requires {context}.");
        }

        return argument;
    }

    /// <summary>
    /// Builds the requested argument element and fills it through AppendMathNodeContents, so
    /// sequences flatten into it. It returns null when nothing was appended, for example for an
    /// empty Sequence, which lets callers drop the element.
    /// </summary>
    private static TArgument? BuildOptionalArgument<TArgument>(MathNode? node)
        where TArgument : OfficeMathArgumentType, new()
    {
        if (node is null)
        {
            return null;
        }

        var argument = new TArgument();
        AppendMathNodeContents(argument, node);
        return argument.ChildElements.Count > 0 ? argument : null;
    }

    /// <summary>
    /// The value is set through its text form, so the string must already be the OMML token. Every
    /// Map* helper in this class returns such a token.
    /// </summary>
    private static EnumValue<T> BuildEnumValue<T>(string value)
        where T : struct, IEnumValue, IEnumValueFactory<T>
    {
        return new EnumValue<T> { InnerText = value };
    }

    /// <summary>
    /// OMML on/off flags use the tokens "on" and "off" and not true/false.
    /// </summary>
    private static EnumValue<BooleanValues> BuildBooleanValue(bool value)
    {
        return BuildEnumValue<BooleanValues>(value ? "on" : "off");
    }

    /// <summary>
    /// Only the first and last characters are tested, so inner spaces alone never set preserve, and
    /// an empty string returns false.
    /// </summary>
    private static bool NeedsPreserveSpace(string value)
    {
        return !string.IsNullOrEmpty(value) &&
               (char.IsWhiteSpace(value[0]) || char.IsWhiteSpace(value[^1]));
    }

    /// <summary>
    /// Unspecified reaches the throwing arm; the caller filters it out before calling.
    /// </summary>
    private static string MapMathJustification(MathJustification justification) => justification switch
    {
        MathJustification.Left => "left",
        MathJustification.Center => "center",
        MathJustification.Right => "right",
        MathJustification.CenterGroup => "centerGroup",
        _ => throw new NotSupportedException(
            $"Unsupported math justification '{justification}'."),
    };

    /// <summary>
    /// Callers pass only set kinds other than Unspecified; anything else throws.
    /// </summary>
    private static string MapFractionKind(MathFractionKind kind) => kind switch
    {
        MathFractionKind.Bar => "bar",
        MathFractionKind.Skewed => "skw",
        MathFractionKind.Linear => "lin",
        MathFractionKind.NoBar => "noBar",
        _ => throw new NotSupportedException($"Unsupported fraction kind '{kind}'."),
    };

    /// <summary>
    /// Unspecified is filtered out by BuildNary before this is called.
    /// </summary>
    private static string MapLimitPlacement(MathLimitPlacement placement) => placement switch
    {
        MathLimitPlacement.SubSup => "subSup",
        MathLimitPlacement.UnderOver => "undOvr",
        _ => throw new NotSupportedException($"Unsupported limit placement '{placement}'."),
    };

    /// <summary>
    /// Unspecified is filtered out by BuildMatrix; any other unlisted member throws.
    /// </summary>
    private static string MapMatrixColumnJustification(MathMatrixColumnJustification justification) => justification switch
    {
        MathMatrixColumnJustification.Left => "left",
        MathMatrixColumnJustification.Center => "center",
        MathMatrixColumnJustification.Right => "right",
        _ => throw new NotSupportedException(
            $"Unsupported matrix column justification '{justification}'."),
    };

    /// <summary>
    /// Used by BuildBar for any present position, so Unspecified reaches the throwing arm.
    /// </summary>
    private static string MapTopBottomPosition(MathBarPosition position) => position switch
    {
        MathBarPosition.Top => "top",
        MathBarPosition.Bottom => "bot",
        _ => throw new NotSupportedException($"Unsupported math bar position '{position}'."),
    };

    /// <summary>
    /// Each variant maps to a script token and a style token, and a null half means that element is
    /// not written. Bold script, for example, needs both halves: "script" and "b".
    /// </summary>
    private static (string? Script, string? Style) MapMathVariant(MathVariant variant) => variant switch
    {
        MathVariant.Normal => (null, "p"),
        MathVariant.Bold => (null, "b"),
        MathVariant.Italic => (null, "i"),
        MathVariant.BoldItalic => (null, "bi"),
        MathVariant.Script => ("script", null),
        MathVariant.BoldScript => ("script", "b"),
        MathVariant.Fraktur => ("fraktur", null),
        MathVariant.DoubleStruck => ("double-struck", null),
        MathVariant.SansSerif => ("sans-serif", null),
        MathVariant.BoldSansSerif => ("sans-serif", "b"),
        MathVariant.SansSerifItalic => ("sans-serif", "i"),
        MathVariant.SansSerifBoldItalic => ("sans-serif", "bi"),
        MathVariant.Monospace => ("monospace", null),
        _ => throw new NotSupportedException($"Unsupported math variant '{variant}'."),
    };
}
