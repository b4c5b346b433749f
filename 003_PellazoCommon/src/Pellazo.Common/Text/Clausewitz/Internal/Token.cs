/*
 * Immutable lexeme record: String tokens hold unescaped text without quotes, Position is a
 * zero-based offset, and Line and Column are one-based.
 */
using System.Diagnostics;

namespace Pellazo.Common.Text.Clausewitz;

[DebuggerDisplay("{Type,nq}: '{Text,nq}' @ {Line}:{Column}")]
internal readonly struct Token
{
    public Token(TokenType type, string text, int position, int line, int column)
    {
        Type = type;
        Text = text;
        Position = position;
        Line = line;
        Column = column;
    }

    public TokenType Type { get; }
    public string Text { get; }
    public int Position { get; }
    public int Line { get; }
    public int Column { get; }
}
