/*
 * Internal token kinds for Clausewitz text: identifiers, strings, operators, braces and
 * end-of-file.
 */
namespace Pellazo.Common.Text.Clausewitz;

internal enum TokenType {
    Identifier,
    String,
    Equals,
    NotEqual,
    LessThan,
    LessThanOrEqual,
    GreaterThan,
    GreaterThanOrEqual,
    OpenBrace,
    CloseBrace,
    EndOfFile,
}
