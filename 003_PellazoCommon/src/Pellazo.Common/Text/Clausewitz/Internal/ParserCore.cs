/*
 * Recursive-descent parser over the Tokenizer's stream, with one token of lookahead held in
 * _current. The constructor primes that lookahead, and ParseDocument reads top-level entries until
 * end of file. ParseEntry decides from the token after a name whether the entry is a tag, a named
 * value or a collection, recursing through ParseNamedCollection for nested braces. Every consuming
 * step calls ReadNext, so after any entry _current already holds the next token. Progress is
 * reported before each entry as the tokenizer's character position over the text length.
 */
namespace Pellazo.Common.Text.Clausewitz;

internal sealed class ParserCore
{
    private readonly Tokenizer _tokenizer;
    private readonly Action<int, int>? _progress;
    private readonly bool _firstElementOnly;
    private Token _current;

    public ParserCore(string content, Action<int, int>? progress, bool firstElementOnly)
    {
        _tokenizer = new Tokenizer(content);
        _progress = progress;
        _firstElementOnly = firstElementOnly;
        _current = _tokenizer.NextToken();
    }

    public ClausewitzDocument ParseDocument()
    {
        var document = new ClausewitzDocument();
        while (_current.Type != TokenType.EndOfFile)
        {
            // In first-element mode the loop stops after one entry, but the token following that
            // entry has already been read, so a lexing error right there still throws.
            if (_firstElementOnly && document.Children.Count > 0)
                break;
            _progress?.Invoke(_tokenizer.Position, _tokenizer.Length);
            var node = ParseEntry();
            document.Add(node);
        }
        return document;
    }

    private ClausewitzNode ParseEntry()
    {
        // Every entry must begin with a key; a bare '{' or an operator here throws, and the error
        // is reported at that token.
        if (_current.Type != TokenType.Identifier && _current.Type != TokenType.String)
            throw Error("Expected identifier or quoted string.");

        var nameToken = _current;
        var name = nameToken.Text;
        // This quoting flag survives only for tags; named values and collections store just the
        // name text.
        var quoted = nameToken.Type == TokenType.String;
        ReadNext();

        if (TryReadOperator(out var op))
        {
            if (_current.Type == TokenType.OpenBrace)
                return ParseNamedCollection(name, op);

            if (_current.Type == TokenType.Identifier || _current.Type == TokenType.String)
            {
                var valueToken = _current;
                var value = new ClausewitzNamedValue(name, valueToken.Text, valueToken.Type == TokenType.String, op);
                ReadNext();
                return value;
            }

            throw Error("Expected scalar value or '{' after operator.");
        }

        // No operator followed, so the name stands alone: in a = { x y }, x and y each become a
        // tag.
        return new ClausewitzTag(name, quoted);
    }

    private ClausewitzNamedCollection ParseNamedCollection(string name, ClausewitzOperator op)
    {
        Expect(TokenType.OpenBrace, "Expected '{' to start collection.");
        ReadNext();

        var collection = new ClausewitzNamedCollection(name, op);
        // Entries are read until the matching '}'; reaching end of file first throws with the EOF
        // token's position.
        while (_current.Type != TokenType.CloseBrace)
        {
            if (_current.Type == TokenType.EndOfFile)
                throw Error($"Unexpected end of file inside collection '{name}'.");
                
            _progress?.Invoke(_tokenizer.Position, _tokenizer.Length);
            
            collection.Add(ParseEntry());
        }

        Expect(TokenType.CloseBrace, "Expected '}' to end collection.");
        ReadNext();
        return collection;
    }

    private bool TryReadOperator(out ClausewitzOperator op)
    {
        switch (_current.Type)
        {
            case TokenType.Equals:
                op = ClausewitzOperator.Assign;
                ReadNext();
                return true;
            case TokenType.NotEqual:
                op = ClausewitzOperator.NotEqual;
                ReadNext();
                return true;
            case TokenType.LessThan:
                op = ClausewitzOperator.LessThan;
                ReadNext();
                return true;
            case TokenType.LessThanOrEqual:
                op = ClausewitzOperator.LessThanOrEqual;
                ReadNext();
                return true;
            case TokenType.GreaterThan:
                op = ClausewitzOperator.GreaterThan;
                ReadNext();
                return true;
            case TokenType.GreaterThanOrEqual:
                op = ClausewitzOperator.GreaterThanOrEqual;
                ReadNext();
                return true;
            default:
                // Placeholder required by the out parameter; callers ignore it when false is
                // returned.
                op = ClausewitzOperator.Assign;
                return false;
        }
    }

    private void ReadNext() => _current = _tokenizer.NextToken();

    private void Expect(TokenType type, string message)
    {
        if (_current.Type != type)
            throw Error(message);
    }

    private ClausewitzParseException Error(string message)
        => new ClausewitzParseException(message, _current.Position, _current.Line, _current.Column);
}
