/*
 * Read-only lookup helpers over one list of parsed nodes, filtering by node kind and by exact,
 * case-sensitive ordinal name match while keeping document order. List methods copy the matches
 * into a new read-only list. First and Require return the earliest match, while Single returns
 * null on none and throws InvalidOperationException on more than one. The typed getters read the
 * first named value with that name through ClausewitzScalar. They return null when it is absent
 * and throw FormatException when it exists but its text does not convert.
 */
namespace Pellazo.Common.Text.Clausewitz;

public readonly struct ClausewitzQuery
{
    /// <summary>
    /// Held by reference, so later changes to the underlying list show through every member of this
    /// query.
    /// </summary>
    private readonly IReadOnlyList<ClausewitzNode> _nodes;

    public ClausewitzQuery(IReadOnlyList<ClausewitzNode> nodes)
    {
        _nodes = nodes;
    }

    private IEnumerable<INamedNode> NamedNodes => _nodes.OfType<INamedNode>();
    private IEnumerable<ClausewitzNamedCollection> NamedCollectionNodes => _nodes.OfType<ClausewitzNamedCollection>();
    private IEnumerable<ClausewitzNamedValue> NamedValueNodes => _nodes.OfType<ClausewitzNamedValue>();
    private IEnumerable<ClausewitzTag> TagNodes => _nodes.OfType<ClausewitzTag>();

    public IReadOnlyList<ClausewitzNode> Nodes => _nodes;

    /// <summary>
    /// Includes every INamedNode in order with duplicates kept, so a repeated key appears once per
    /// occurrence.
    /// </summary>
    public IReadOnlyList<string> Names()
    {
        var result = new List<string>();
        result.AddRange(NamedNodes.Select(n => n.Name));
        return result.AsReadOnly();
    }

    public IReadOnlyList<ClausewitzNamedCollection> NamedCollections(string name)
    {
        var result = new List<ClausewitzNamedCollection>();
        result.AddRange(NamedCollectionNodes.Where(x => x.Name == name));
        return result.AsReadOnly();
    }

    public ClausewitzNamedCollection? FirstNamedCollection(string name)
        => NamedCollectionNodes.FirstOrDefault(x => x.Name == name);

    public ClausewitzNamedCollection? SingleNamedCollection(string name)
        => NamedCollectionNodes.SingleOrDefault(x => x.Name == name);

    /// <summary>
    /// Uses First, not Single, so duplicate collections do not throw here; only absence does.
    /// </summary>
    public ClausewitzNamedCollection RequireNamedCollection(string name)
        => FirstNamedCollection(name) ?? throw new KeyNotFoundException($"Required collection '{name}' was not found.");

    public IReadOnlyList<ClausewitzNamedValue> NamedValues(string name)
    {
        var result = new List<ClausewitzNamedValue>();
        result.AddRange(NamedValueNodes.Where(x => x.Name == name));
        return result.AsReadOnly();
    }

    public ClausewitzNamedValue? FirstNamedValue(string name)
        => NamedValueNodes.FirstOrDefault(x => x.Name == name);

    public ClausewitzNamedValue? SingleNamedValue(string name)
        => NamedValueNodes.SingleOrDefault(x => x.Name == name);

    public ClausewitzNamedValue RequireNamedValue(string name)
        => FirstNamedValue(name) ?? throw new KeyNotFoundException($"Required value '{name}' was not found.");

    public IReadOnlyList<ClausewitzTag> Tags()
    {
        var result = new List<ClausewitzTag>();
        result.AddRange(TagNodes);
        return result.AsReadOnly();
    }

    public ClausewitzTag? FirstTag() => TagNodes.FirstOrDefault();

    /// <summary>
    /// Only collections and named values match; tags are never returned, even when their text
    /// equals the name.
    /// </summary>
    public IReadOnlyList<ClausewitzNode> WhereName(string name)
    {
        var result = new List<ClausewitzNode>();
        result.AddRange(_nodes.Where(x =>
            x is ClausewitzNamedCollection collection && collection.Name == name
            || x is ClausewitzNamedValue value && value.Name == name));
        return result.AsReadOnly();
    }

    /// <summary>
    /// Returns the raw text of the first match, already unescaped if it was quoted; null only when
    /// no value with that name exists.
    /// </summary>
    public string? GetString(string name) => FirstNamedValue(name)?.RawValue;

    public string RequireString(string name) => RequireNamedValue(name).RawValue;

    /// <summary>
    /// With duplicates only the first occurrence is checked: for x = maybe followed by x = yes,
    /// this throws.
    /// </summary>
    public bool? GetBoolean(string name)
    {
        var value = FirstNamedValue(name);
        if (value is null) return null;
        if (!value.Scalar.TryGetBoolean(out var result))
            throw new FormatException($"Value '{name}' is not a Boolean.");
        return result;
    }

    public int? GetInt32(string name)
    {
        var value = FirstNamedValue(name);
        if (value is null) return null;
        if (!value.Scalar.TryGetInt32(out var result))
            throw new FormatException($"Value '{name}' is not an Int32.");
        return result;
    }

    public long? GetInt64(string name)
    {
        var value = FirstNamedValue(name);
        if (value is null) return null;
        if (!value.Scalar.TryGetInt64(out var result))
            throw new FormatException($"Value '{name}' is not an Int64.");
        return result;
    }

    public decimal? GetDecimal(string name)
    {
        var value = FirstNamedValue(name);
        if (value is null) return null;
        if (!value.Scalar.TryGetDecimal(out var result))
            throw new FormatException($"Value '{name}' is not a Decimal.");
        return result;
    }

    public double? GetDouble(string name)
    {
        var value = FirstNamedValue(name);
        if (value is null) return null;
        if (!value.Scalar.TryGetDouble(out var result))
            throw new FormatException($"Value '{name}' is not a Double.");
        return result;
    }

    /// <summary>
    /// Expects year.month.day text as ClausewitzScalar.TryGetDate parses it.
    /// </summary>
    public DateTime? GetDate(string name)
    {
        var value = FirstNamedValue(name);
        if (value is null) return null;
        if (!value.Scalar.TryGetDate(out var result))
            throw new FormatException($"Value '{name}' is not a Clausewitz date.");
        return result;
    }

    /// <summary>
    /// Enum.TryParse with ignoreCase accepts member names in any case and also numeric text, so "2"
    /// converts even when no member has that value.
    /// </summary>
    public TEnum? GetEnum<TEnum>(string name) where TEnum : struct, Enum
    {
        var value = FirstNamedValue(name);
        if (value is null) return null;
        if (!Enum.TryParse(value.RawValue, ignoreCase: true, out TEnum enumValue))
            throw new FormatException($"Value '{name}' is not a valid {typeof(TEnum).Name}.");
        return enumValue;
    }
}
