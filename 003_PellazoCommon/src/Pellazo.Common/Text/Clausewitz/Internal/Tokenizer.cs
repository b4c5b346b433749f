/*
 * Splits Clausewitz text into tokens on demand, one per NextToken call, tracking a zero-based
 * index plus a one-based line and column. Whitespace and '#' comments running to the end of the
 * line are skipped before each token. Braces and operators become single tokens, a double quote
 * starts an escaped string, and anything else is read as a bare identifier. All movement goes
 * through Advance, which keeps line and column in step with the index. Lexing errors throw
 * ClausewitzParseException at the start of the offending token.
 */
using System.Text;

namespace Pellazo.Common.Text.Clausewitz;

internal sealed class Tokenizer
{
    private readonly string _text;
    private int _index;
    private int _line;
    private int _column;

    public Tokenizer(string text)
    {
        _text = text;
        _line = 1;
        _column = 1;
    }

    /// <summary>
    /// Index of the next unread character; after a NextToken call it points just past the returned
    /// token.
    /// </summary>
    public int Position => _index;
    public int Length => _text.Length;

    public Token NextToken()
    {
        SkipTrivia();
        if (_index >= _text.Length)
            return new Token(TokenType.EndOfFile, string.Empty, _index, _line, _column);

        var start = _index;
        var startLine = _line;
        var startColumn = _column;
        var ch = _text[_index];

        switch (ch)
        {
            case '{':
                Advance();
                return new Token(TokenType.OpenBrace, "{", start, startLine, startColumn);
            case '}':
                Advance();
                return new Token(TokenType.CloseBrace, "}", start, startLine, startColumn);
            case '=':
                Advance();
                return new Token(TokenType.Equals, "=", start, startLine, startColumn);
            // A lone '!' is invalid, so a!b yields the identifier a and then throws at the '!'.
            case '!':
                if (PeekNext('='))
                {
                    Advance();
                    Advance();
                    return new Token(TokenType.NotEqual, "!=", start, startLine, startColumn);
                }
                throw CreateException("Unexpected '!'. Only '!=' is supported.", start, startLine, startColumn);
            case '<':
                Advance();
                // The bounds check before reading lets a trailing '<' at the very end of the input
                // become a plain LessThan token.
                if (_index < _text.Length && _text[_index] == '=')
                {
                    Advance();
                    return new Token(TokenType.LessThanOrEqual, "<=", start, startLine, startColumn);
                }
                return new Token(TokenType.LessThan, "<", start, startLine, startColumn);
            case '>':
                Advance();
                if (_index < _text.Length && _text[_index] == '=')
                {
                    Advance();
                    return new Token(TokenType.GreaterThanOrEqual, ">=", start, startLine, startColumn);
                }
                return new Token(TokenType.GreaterThan, ">", start, startLine, startColumn);
            case '"':
                return ReadQuotedString();
            default:
                return ReadIdentifier();
        }
    }

    private void SkipTrivia()
    {
        while (_index < _text.Length)
        {
            var ch = _text[_index];
            if (char.IsWhiteSpace(ch))
            {
                Advance();
                continue;
            }

            if (ch == '#')
            {
                SkipComment();
                continue;
            }

            break;
        }
    }

    /// <summary>
    /// Leaves the index after the comment's line break, or at the end of the input if no line break
    /// follows.
    /// </summary>
    private void SkipComment()
    {
        while (_index < _text.Length)
        {
            var ch = _text[_index];
            Advance();
            if (ch == '\r')
            {
                if (_index < _text.Length && _text[_index] == '\n')
                    Advance();
                break;
            }
            if (ch == '\n')
                break;
        }
    }

    private Token ReadQuotedString()
    {
        var start = _index;
        var startLine = _line;
        var startColumn = _column;

        Advance(); // opening quote
        var sb = new StringBuilder();

        // Raw line breaks inside quotes are kept as-is and counted by Advance, so strings may span
        // lines.
        while (_index < _text.Length)
        {
            var ch = _text[_index];
            if (ch == '\\')
            {
                Advance();
                if (_index >= _text.Length)
                    throw CreateException("Unterminated escape sequence in string.", start, startLine, startColumn);

                var esc = _text[_index];
                // An unknown escape keeps the escaped character, so \x yields x; a backslash as
                // the last character of the input throws.
                sb.Append(esc switch
                {
                    '"' => '"',
                    '\\' => '\\',
                    'n' => '\n',
                    'r' => '\r',
                    't' => '\t',
                    _ => esc,
                });
                Advance();
                continue;
            }

            if (ch == '"')
            {
                Advance();
                return new Token(TokenType.String, sb.ToString(), start, startLine, startColumn);
            }

            sb.Append(ch);
            Advance();
        }

        throw CreateException("Unterminated quoted string.", start, startLine, startColumn);
    }

    private Token ReadIdentifier()
    {
        var start = _index;
        var startLine = _line;
        var startColumn = _column;

        while (_index < _text.Length)
        {
            var ch = _text[_index];
            // Stops at whitespace, braces, operator starts and '#', so a=b splits into three
            // tokens without any spaces. A double quote does not stop it, so a"b stays one
            // identifier.
            if (char.IsWhiteSpace(ch) || ch == '{' || ch == '}' || ch == '=' || ch == '<' || ch == '>' || ch == '!' || ch == '#')
                break;
            Advance();
        }

        if (_index == start)
            throw CreateException($"Unexpected character '{_text[_index]}'.", start, startLine, startColumn);

        return new Token(TokenType.Identifier, _text[start.._index], start, startLine, startColumn);
    }

    private bool PeekNext(char expected) => _index + 1 < _text.Length && _text[_index + 1] == expected;

    /// <summary>
    /// A CR LF pair is consumed in one call and counted as one line break, so Windows and Unix line
    /// endings give the same line numbers. Columns count UTF-16 chars, with a tab counting as one.
    /// </summary>
    private void Advance()
    {
        if (_index >= _text.Length) return;
        var ch = _text[_index];
        _index++;
        if (ch == '\r')
        {
            if (_index < _text.Length && _text[_index] == '\n')
                _index++;
            _line++;
            _column = 1;
            return;
        }
        if (ch == '\n')
        {
            _line++;
            _column = 1;
            return;
        }
        _column++;
    }

    private static ClausewitzParseException CreateException(string message, int position, int line, int column)
        => new ClausewitzParseException(message, position, line, column);
}
