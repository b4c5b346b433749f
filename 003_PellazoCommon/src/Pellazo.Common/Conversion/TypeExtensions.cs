/*
 * Reflection helpers that classify types through TypeHelper's lookup collections, name types as C#
 * source would, and list the public instance properties that can be read or written.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Pellazo.Common.Conversion;

public static class TypeExtensions {
    public static bool IsStringType(this Type type) {
        Type? underlying = Nullable.GetUnderlyingType(type);
        if (underlying is not null) {
            return underlying.IsStringType();
        }

        return TypeHelper.StringTypes.Contains(type);
    }

    /// <summary>
    /// Nullable wrappers are unwrapped first, so int? is judged as int.
    /// </summary>
    public static bool IsNumericType(this Type type) {
        Type? underlying = Nullable.GetUnderlyingType(type);
        if (underlying is not null) {
            return underlying.IsNumericType();
        }

        return TypeHelper.NumericTypes.Contains(type);
    }

    /// <summary>
    /// For int? this returns the alias of int plus "?"; a type without an alias falls back to
    /// Type.Name, which for a generic type looks like List`1.
    /// </summary>
    public static string CSharpTypeName(this Type type) {
        Type? underlying = Nullable.GetUnderlyingType(type);
        if (underlying is not null) {
            return underlying.CSharpTypeName() + "?";
        }

        if (TypeHelper.CSharpAliases.TryGetValue(type, out string? alias)) {
            return alias;
        }

        return type.Name;
    }

    /// <summary>
    /// Indexers and properties whose getter is not public are left out; a public getter paired with
    /// a private setter still counts.
    /// </summary>
    public static PropertyInfo[] GetReadableProperties(this Type type) {
        return type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanRead && p.GetMethod is { IsPublic: true } && p.GetIndexParameters().Length == 0)
            .ToArray();
    }

    public static PropertyInfo[] GetWritableProperties(this Type type) {
        return type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
            .Where(p => p.CanWrite && p.SetMethod is { IsPublic: true } && p.GetIndexParameters().Length == 0)
            .ToArray();
    }
}
