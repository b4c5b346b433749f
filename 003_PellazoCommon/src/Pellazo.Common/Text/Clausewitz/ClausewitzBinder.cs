/*
 * Fills plain objects from a parsed Clausewitz collection by reflection. Each public property is
 * matched to child entries by its own name or a ClausewitzName attribute, optionally limited to
 * given operators, and is routed by type. Lists get every match appended, and node-typed
 * properties take the raw node. Types with a parameterless constructor are bound recursively from
 * a nested collection, and anything else is converted from a scalar's text. An optional defines
 * map replaces text that equals a key with the mapped integer before conversion.
 */
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Pellazo.Common.Text.Clausewitz;

public static class ClausewitzBinder
{
    /// <summary>
    /// Properties with no matching entry keep whatever the constructor set.
    /// </summary>
    public static T Bind<T>(ClausewitzNamedCollection collection, IDictionary<string, int>? defines = null)
        where T : new()
    {
        ArgumentNullException.ThrowIfNull(collection);
        var instance = new T();
        BindInto(collection, instance, defines);
        return instance;
    }

    public static object Bind(Type type, ClausewitzNamedCollection collection, IDictionary<string, int>? defines = null)
    {
        ArgumentNullException.ThrowIfNull(type);
        ArgumentNullException.ThrowIfNull(collection);
        // Activator.CreateInstance needs a public parameterless constructor; the explicit throw
        // covers a null result.
        var instance = Activator.CreateInstance(type)
            ?? throw new InvalidOperationException($"Could not create instance of '{type.FullName}'.");
        BindInto(collection, instance, defines);
        return instance;
    }

    public static void BindInto(ClausewitzNamedCollection collection, object target, IDictionary<string, int>? defines = null)
    {
        ArgumentNullException.ThrowIfNull(collection);
        ArgumentNullException.ThrowIfNull(target);

        var query = collection.Query();
        // Get-only list properties are kept because binding appends to the existing list instead
        // of replacing it; all other get-only properties are skipped.
        var properties = target
            .GetType()
            .GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(x => x.CanWrite || (x.CanRead && TryGetListElementType(x.PropertyType, out _)));

        foreach (var property in properties)
        {
            var nameAttribute = property.GetCustomAttribute<ClausewitzNameAttribute>();
            var name = nameAttribute?.Name ?? property.Name;
            var operatorAttribute = property.GetCustomAttribute<ClausewitzOperatorAttribute>();
            // A missing or empty operator list means entries with any operator match.
            var operators = operatorAttribute?.Operators;

            var propertyType = property.PropertyType;
            // Lists are tested first because a generic list also has a parameterless constructor
            // and would otherwise be bound as one nested object rather than filled element by
            // element.
            if (TryGetListElementType(propertyType, out var elementType))
            {
                BindListProperty(query, target, property, name, elementType!, operators, defines);
                continue;
            }

            if (typeof(ClausewitzNode).IsAssignableFrom(propertyType))
            {
                BindAstNodeProperty(query, target, property, name, operators);
                continue;
            }

            if (typeof(INode).IsAssignableFrom(propertyType))
            {
                BindAstNodeProperty(query, target, property, name, operators);
                continue;
            }

            if (CanBindFromCollection(propertyType))
            {
                BindObjectProperty(query, target, property, name, operators, defines);
                continue;
            }

            BindScalarProperty(query, target, property, name, operators, defines);
        }
    }

    private static void BindListProperty(
        ClausewitzQuery query,
        object target,
        PropertyInfo property,
        string name,
        Type elementType,
        ClausewitzOperator[]? operators,
        IDictionary<string, int>? defines)
    {
        // The list must already exist, for example through an initialiser on the property, or
        // binding throws. Items are appended, so binding the same target twice duplicates them.
        var list = property.GetValue(target) as System.Collections.IList
                   ?? throw new InvalidOperationException($"List property '{property.Name}' is null.");

        // Node element types receive the matched nodes themselves, bindable classes get one new
        // instance per matching collection, and any other element type gets one converted value
        // per matching scalar.
        if (typeof(ClausewitzNamedCollection).IsAssignableFrom(elementType))
        {
            var values = FilterByOperator(query.NamedCollections(name), operators);
            foreach (var value in values)
            {
                list.Add(value);
            }

            return;
        }

        if (typeof(ClausewitzNamedValue).IsAssignableFrom(elementType))
        {
            var values = FilterByOperator(query.NamedValues(name), operators);
            foreach (var value in values)
            {
                list.Add(value);
            }

            return;
        }

        if (CanBindFromCollection(elementType))
        {
            var values = FilterByOperator(query.NamedCollections(name), operators);
            foreach (var value in values)
            {
                list.Add(Bind(elementType, value, defines));
            }

            return;
        }

        var scalars = FilterByOperator(query.NamedValues(name), operators);
        foreach (var value in scalars)
        {
            list.Add(ConvertScalar(value, elementType, defines));
        }
    }

    /// <summary>
    /// Only ClausewitzNamedCollection and ClausewitzNamedValue properties are set, each from the
    /// first match; properties typed as other nodes or as INode are left untouched.
    /// </summary>
    private static void BindAstNodeProperty(
        ClausewitzQuery query,
        object target,
        PropertyInfo property,
        string name,
        ClausewitzOperator[]? operators)
    {
        if (typeof(ClausewitzNamedCollection).IsAssignableFrom(property.PropertyType))
        {
            var collection = FilterByOperator(query.NamedCollections(name), operators).FirstOrDefault();
            if (collection is not null)
            {
                property.SetValue(target, collection);
            }

            return;
        }

        if (typeof(ClausewitzNamedValue).IsAssignableFrom(property.PropertyType))
        {
            var value = FilterByOperator(query.NamedValues(name), operators).FirstOrDefault();
            if (value is not null)
            {
                property.SetValue(target, value);
            }

            return;
        }
    }

    private static void BindObjectProperty(
        ClausewitzQuery query,
        object target,
        PropertyInfo property,
        string name,
        ClausewitzOperator[]? operators,
        IDictionary<string, int>? defines)
    {
        // Only the first matching collection is used; later ones are ignored, and no match leaves
        // the property as constructed.
        var collection = FilterByOperator(query.NamedCollections(name), operators).FirstOrDefault();
        if (collection is null)
        {
            return;
        }

        var nested = Bind(property.PropertyType, collection, defines);
        property.SetValue(target, nested);
    }

    private static void BindScalarProperty(
        ClausewitzQuery query,
        object target,
        PropertyInfo property,
        string name,
        ClausewitzOperator[]? operators,
        IDictionary<string, int>? defines)
    {
        // Only the first match the query yields is used; no match leaves the property unchanged.
        var value = FilterByOperator(query.NamedValues(name), operators).FirstOrDefault();
        if (value is null)
        {
            return;
        }

        var converted = ConvertScalar(value, property.PropertyType, defines);
        property.SetValue(target, converted);
    }

    private static IEnumerable<TNode> FilterByOperator<TNode>(IEnumerable<TNode> nodes, ClausewitzOperator[]? operators)
        where TNode : class
    {
        // Other node kinds never pass a non-empty filter. For example, with
        // [ClausewitzOperator(ClausewitzOperator.GreaterThan)] an entry using Assign is dropped
        // and one using GreaterThan is kept.
        if (operators is null || operators.Length == 0)
        {
            return nodes;
        }

        return nodes.Where(node =>
            node switch
            {
                ClausewitzNamedCollection collection => operators.Contains(collection.Operator),
                ClausewitzNamedValue value => operators.Contains(value.Operator),
                _ => false
            });
    }

    private static object? ConvertScalar(
        ClausewitzNamedValue value,
        Type destinationType,
        IDictionary<string, int>? defines)
    {
        var rawValue = value.RawValue;
        // The whole raw text is matched against the keys, even when the target is a string. For
        // example, with defines {"MAX": 10}, "MAX" becomes "10" before parsing.
        if (defines is not null && defines.TryGetValue(rawValue, out var defined))
        {
            rawValue = defined.ToString(NumberFormat);
        }

        // Nullable targets convert as their underlying type, so int? parses like int.
        var underlyingType = Nullable.GetUnderlyingType(destinationType) ?? destinationType;

        if (underlyingType == typeof(string))
        {
            return rawValue;
        }

        if (underlyingType == typeof(bool))
        {
            // Only yes and no, in any case, are accepted; "true" or "1" throws FormatException.
            if (string.Equals(rawValue, "yes", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (string.Equals(rawValue, "no", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            throw new FormatException($"Cannot convert '{rawValue}' to Boolean.");
        }

        if (underlyingType == typeof(byte))
        {
            // The integer types all parse with NumberStyles.Integer in the invariant culture. A
            // sign and surrounding whitespace are allowed, but separators and decimals are not,
            // and out-of-range values throw OverflowException.
            return byte.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(sbyte))
        {
            return sbyte.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(short))
        {
            return short.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(ushort))
        {
            return ushort.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(int))
        {
            return int.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(uint))
        {
            return uint.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(long))
        {
            return long.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(ulong))
        {
            return ulong.Parse(rawValue, NumberStyles.Integer, NumberFormat);
        }

        if (underlyingType == typeof(float))
        {
            // The floating types allow exponents and thousands separators, so "1,000.5" parses as
            // 1000.5.
            return float.Parse(rawValue, NumberStyles.Float | NumberStyles.AllowThousands, NumberFormat);
        }

        if (underlyingType == typeof(double))
        {
            return double.Parse(rawValue, NumberStyles.Float | NumberStyles.AllowThousands, NumberFormat);
        }

        if (underlyingType == typeof(decimal))
        {
            return decimal.Parse(rawValue, NumberStyles.Number, NumberFormat);
        }

        if (underlyingType == typeof(DateTime))
        {
            if (new ClausewitzScalar(rawValue, value.IsQuoted).TryGetDate(out var dateTime))
            {
                return dateTime;
            }

            throw new FormatException($"Cannot convert '{rawValue}' to DateTime.");
        }

        if (underlyingType.IsEnum)
        {
            // Enum names match without regard to case; Enum.Parse also accepts numeric text and
            // comma-separated names.
            return Enum.Parse(underlyingType, rawValue, ignoreCase: true);
        }

        // Last resort for any other type that has a TypeDescriptor converter from string, parsed
        // with the invariant culture.
        var converter = TypeDescriptor.GetConverter(underlyingType);
        if (converter.CanConvertFrom(typeof(string)))
        {
            return converter.ConvertFromInvariantString(rawValue);
        }

        throw new NotSupportedException($"Property type '{destinationType.FullName}' is not supported.");
    }

    /// <summary>
    /// Any generic type implementing the non-generic IList counts, and its first generic argument
    /// is taken as the element type. List&lt;T&gt; qualifies, but arrays do not, since they are not
    /// generic types.
    /// </summary>
    private static bool TryGetListElementType(Type type, out Type? elementType)
    {
        elementType = null;
        if (!type.IsGenericType)
        {
            return false;
        }

        if (!typeof(System.Collections.IList).IsAssignableFrom(type))
        {
            return false;
        }

        elementType = type.GetGenericArguments()[0];
        return true;
    }

    /// <summary>
    /// Decides whether a type is bound as a nested object: it must have a public parameterless
    /// constructor and must not be string, a primitive, an enum, DateTime, decimal or a nullable
    /// type.
    /// </summary>
    private static bool CanBindFromCollection(Type type)
    {
        if (type == typeof(string))
        {
            return false;
        }

        if (type.IsPrimitive || type.IsEnum)
        {
            return false;
        }

        if (type == typeof(DateTime) || type == typeof(decimal))
        {
            return false;
        }

        if (Nullable.GetUnderlyingType(type) is not null)
        {
            return false;
        }

        return type.GetConstructor(Type.EmptyTypes) is not null;
    }

    /// <summary>
    /// The invariant format keeps both parsing and the text produced by defines independent of the
    /// current culture.
    /// </summary>
    private static readonly NumberFormatInfo NumberFormat = CultureInfo.InvariantCulture.NumberFormat;
}
