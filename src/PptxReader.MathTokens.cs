using System.Linq;
using Bradavel.Coworker.Pptx;

public partial class PptxReader
{
    /// <summary>
    /// Classifies the text of an <c>m:r</c> the way MathML splits tokens: digits
    /// (with decimal separators) are numbers, operator characters are operators,
    /// letters are identifiers, any other single character is a symbol, and the
    /// rest (mixed or spaced text) is text.
    /// </summary>
    static MathTokenKind ClassifyMathTokenKind(string text)
    {
        if (string.IsNullOrEmpty(text))
            return MathTokenKind.Unspecified;
        // At least one digit is required, so a lone "." or "," is not a number, while "3.14" and
        // "1,000" are.
        if (text.Any(char.IsDigit) && text.All(c => char.IsDigit(c) || c == '.' || c == ','))
            return MathTokenKind.Number;
        if (text.All(IsMathOperatorCharacter))
            return MathTokenKind.Operator;
        if (text.All(char.IsLetter))
            return MathTokenKind.Identifier;
        // A single non-space character becomes a symbol; whitespace, or several characters that
        // fit no earlier class, become text.
        return text.Length == 1 && !char.IsWhiteSpace(text[0]) ? MathTokenKind.Symbol : MathTokenKind.Text;
    }
}
