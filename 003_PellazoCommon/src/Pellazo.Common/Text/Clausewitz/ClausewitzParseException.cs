/*
 * A parse error that carries the zero-based character offset and the one-based line and column of
 * the offending token.
 */
namespace Pellazo.Common.Text.Clausewitz;

public sealed class ClausewitzParseException(string message, int position, int line, int column)
    : FormatException(message)
{
    public int Position { get; } = position;
    public int Line { get; } = line;
    public int Column { get; } = column;
}
