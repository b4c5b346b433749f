/*
 * Writes a node tree back to Clausewitz text in a form the Tokenizer can read again. Each entry
 * goes on its own line, indented once per nesting level. A collection writes its header and '{',
 * recurses into its children one level deeper, then closes with '}' at its own depth. Names are
 * quoted only when needed; values and tags are also quoted when they were parsed quoted or when
 * QuoteAllStrings is set. Unknown node types throw NotSupportedException.
 */
using System.Text;

namespace Pellazo.Common.Text.Clausewitz;

public static class ClausewitzSerializer
{
    public static string Serialize(ClausewitzDocument document, ClausewitzSerializerOptions? options = null)
    {
        ArgumentNullException.ThrowIfNull(document);
        options ??= new ClausewitzSerializerOptions();
        var sb = new StringBuilder();
        foreach (var child in document.Children)
            WriteNode(sb, child, depth: 0, options);
        return sb.ToString();
    }

    /// <summary>
    /// Writes only the container's children at depth 0; the container's own name and operator are
    /// not emitted.
    /// </summary>
    public static string Serialize(ClausewitzContainerNode container, ClausewitzSerializerOptions? options = null)
    {
        ArgumentNullException.ThrowIfNull(container);
        options ??= new ClausewitzSerializerOptions();
        var sb = new StringBuilder();
        foreach (var child in container.Children)
            WriteNode(sb, child, depth: 0, options);
        return sb.ToString();
    }

    private static void WriteNode(StringBuilder sb, ClausewitzNode node, int depth, ClausewitzSerializerOptions options)
    {
        switch (node)
        {
            case ClausewitzNamedCollection collection: WriteNamedCollection(sb, collection, depth, options); break;
            case ClausewitzNamedValue value: WriteNamedValue(sb, value, depth, options); break;
            case ClausewitzTag tag: WriteTag(sb, tag, depth, options); break;
            default: throw new NotSupportedException($"Unsupported node type '{node.GetType().FullName}'.");
        }
    }

    /// <summary>
    /// With default options, a collection a holding b = 1 comes out as a = {, then a tab and b = 1,
    /// then }, with each line followed by NewLine.
    /// </summary>
    private static void WriteNamedCollection(StringBuilder sb, ClausewitzNamedCollection collection, int depth, ClausewitzSerializerOptions options)
    {
        Indent(sb, depth, options);
        sb.Append(FormatScalar(collection.Name, NeedsQuoting(collection.Name), options));
        AppendOperator(sb, collection.Operator, options);
        sb.Append('{');
        sb.Append(options.NewLine);
        foreach (var child in collection.Children)
            WriteNode(sb, child, depth + 1, options);
        Indent(sb, depth, options);
        sb.Append('}');
        sb.Append(options.NewLine);
    }

    private static void WriteNamedValue(StringBuilder sb, ClausewitzNamedValue value, int depth, ClausewitzSerializerOptions options)
    {
        Indent(sb, depth, options);
        sb.Append(FormatScalar(value.Name, NeedsQuoting(value.Name), options));
        AppendOperator(sb, value.Operator, options);
        // Values keep their original quoting, so a value parsed as "5" stays quoted even though it
        // needs no quotes.
        sb.Append(FormatScalar(value.RawValue, value.IsQuoted || options.QuoteAllStrings || NeedsQuoting(value.RawValue), options));
        sb.Append(options.NewLine);
    }

    private static void WriteTag(StringBuilder sb, ClausewitzTag tag, int depth, ClausewitzSerializerOptions options)
    {
        Indent(sb, depth, options);
        sb.Append(FormatScalar(tag.Value, tag.IsQuoted || options.QuoteAllStrings || NeedsQuoting(tag.Value), options));
        sb.Append(options.NewLine);
    }

    private static void AppendOperator(StringBuilder sb, ClausewitzOperator op, ClausewitzSerializerOptions options)
    {
        if (options.SpaceAroundOperators)
        {
            sb.Append(' ');
            sb.Append(op.ToToken());
            sb.Append(' ');
            return;
        }
        sb.Append(op.ToToken());
    }

    private static void Indent(StringBuilder sb, int depth, ClausewitzSerializerOptions options)
    {
        for (var i = 0; i < depth; i++)
            sb.Append(options.Indent);
    }

    /// <summary>
    /// Backslashes are doubled first so that the backslashes added later for quotes and control
    /// characters are not doubled again; for example, a"b becomes "a\"b". These are exactly the
    /// escapes ReadQuotedString undoes.
    /// </summary>
    private static string FormatScalar(string value, bool forceQuoted, ClausewitzSerializerOptions options)
    {
        if (!forceQuoted)
            return value;

        var escaped = value
            .Replace("\\", "\\\\", StringComparison.Ordinal)
            .Replace("\"", "\\\"", StringComparison.Ordinal)
            .Replace("\r", "\\r", StringComparison.Ordinal)
            .Replace("\n", "\\n", StringComparison.Ordinal)
            .Replace("\t", "\\t", StringComparison.Ordinal);
        return $"\"{escaped}\"";
    }

    /// <summary>
    /// Empty text must be quoted because an empty bare token cannot be read back. The character set
    /// is the one that ends an identifier in the Tokenizer, plus the double quote.
    /// </summary>
    private static bool NeedsQuoting(string value)
    {
        if (string.IsNullOrEmpty(value)) return true;
        foreach (var ch in value)
            if (char.IsWhiteSpace(ch) || ch == '"' || ch == '{' || ch == '}' || ch == '=' || ch == '<' || ch == '>' || ch == '!' || ch == '#')
                return true;
        return false;
    }
}
