namespace Pellazo.Common.Conversion;

/// <summary>
/// Groups of CLR types and their C# keywords.
/// </summary>
public static class TypeHelper {
    /// <summary>The types treated as strings.</summary>
    public static readonly IReadOnlySet<Type> StringTypes = new HashSet<Type> { typeof(string) };

    /// <summary>The integral and floating-point types, and decimal.</summary>
    public static readonly IReadOnlySet<Type> NumericTypes = new HashSet<Type> {
        typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
        typeof(long), typeof(ulong), typeof(nint), typeof(nuint), typeof(float), typeof(double), typeof(decimal),
    };

    /// <summary>The C# keyword of each type that has one.</summary>
    public static readonly IReadOnlyDictionary<Type, string> CSharpAliases = new Dictionary<Type, string> {
        [typeof(bool)] = "bool", [typeof(byte)] = "byte", [typeof(sbyte)] = "sbyte", [typeof(char)] = "char",
        [typeof(short)] = "short", [typeof(ushort)] = "ushort", [typeof(int)] = "int", [typeof(uint)] = "uint",
        [typeof(long)] = "long", [typeof(ulong)] = "ulong", [typeof(nint)] = "nint", [typeof(nuint)] = "nuint",
        [typeof(float)] = "float", [typeof(double)] = "double", [typeof(decimal)] = "decimal",
        [typeof(string)] = "string", [typeof(object)] = "object", [typeof(void)] = "void",
    };
}
