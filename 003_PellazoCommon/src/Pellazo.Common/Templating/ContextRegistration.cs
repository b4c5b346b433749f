/*
 * Registers enum tables and typed functions on a TemplateRenderContext so template expressions can
 * use them. Enum tables go into Symbols as name-to-value dictionaries. Functions go into Functions
 * as wrappers that receive the evaluator's list of already-evaluated arguments, check the count,
 * convert each argument with ConvertArg and then call the typed delegate. Registering an existing
 * name replaces the earlier entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Pellazo.Common.Templating
{
    public static class ContextRegistration
    {
        /// <summary>
        /// The table is a Dictionary&lt;string, object&gt; keyed by member name with an ordinal,
        /// case-sensitive comparer. ExpressionEvaluator special-cases that exact type for member
        /// access, so Color.Red on a table registered as Color yields the boxed enum value.
        /// </summary>
        public static void AddEnumTable<TEnum>(this TemplateRenderContext context, string tableName)
            where TEnum : struct, Enum
        {
            ArgumentNullException.ThrowIfNull(context);
            ArgumentNullException.ThrowIfNull(tableName);

            var dict = new Dictionary<string, object>(StringComparer.Ordinal);

            foreach (var value in Enum.GetValues<TEnum>())
            {
                dict.Add(value.ToString(), value);
            }

            context.Symbols[tableName] = dict;
        }

        public static void AddFunction<TResult>(
            this TemplateRenderContext context,
            string name,
            Func<TResult> func)
        {
            ArgumentNullException.ThrowIfNull(context);
            ArgumentNullException.ThrowIfNull(name);
            ArgumentNullException.ThrowIfNull(func);

            // The count is checked at call time, so a wrong argument count fails only when that
            // expression is rendered.
            context.Functions[name] = args =>
            {
                if (args.Count != 0)
                {
                    throw new TemplateRuntimeException(
                        $"Function '{name}' expects 0 arguments, got {args.Count}.");
                }

                return func();
            };
        }

        public static void AddFunction<T1, TResult>(
            this TemplateRenderContext context,
            string name,
            Func<T1, TResult> func)
        {
            ArgumentNullException.ThrowIfNull(context);
            ArgumentNullException.ThrowIfNull(name);
            ArgumentNullException.ThrowIfNull(func);

            context.Functions[name] = args =>
            {
                if (args.Count != 1)
                {
                    throw new TemplateRuntimeException(
                        $"Function '{name}' expects 1 argument, got {args.Count}.");
                }

                var a1 = ConvertArg(typeof(T1), args[0], name, 0);

                // The cast unboxes the converted value, which ConvertArg has made an instance of
                // T1, or null for a nullable target.
                return func((T1)a1!);
            };
        }

        public static void AddFunction<T1, T2, TResult>(
            this TemplateRenderContext context,
            string name,
            Func<T1, T2, TResult> func)
        {
            ArgumentNullException.ThrowIfNull(context);
            ArgumentNullException.ThrowIfNull(name);
            ArgumentNullException.ThrowIfNull(func);

            context.Functions[name] = args =>
            {
                if (args.Count != 2)
                {
                    throw new TemplateRuntimeException(
                        $"Function '{name}' expects 2 arguments, got {args.Count}.");
                }

                var a1 = ConvertArg(typeof(T1), args[0], name, 0);
                var a2 = ConvertArg(typeof(T2), args[1], name, 1);

                return func((T1)a1!, (T2)a2!);
            };
        }

        /// <summary>
        /// Tries null, then an existing instance, then numeric conversion, then enum parsing from a
        /// string; anything else throws.
        /// </summary>
        private static object? ConvertArg(Type targetType, object? value, string functionName, int index)
        {
            if (value is null)
            {
                // Null is accepted for reference and Nullable<T> targets, but not for plain value
                // types such as int.
                if (targetType.IsValueType && Nullable.GetUnderlyingType(targetType) is null)
                {
                    throw new TemplateRuntimeException(
                        $"Function '{functionName}' argument {index} cannot be null (expects {targetType.Name}).");
                }

                return null;
            }

            if (targetType.IsInstanceOfType(value))
            {
                return value;
            }

            // Template number literals are long, so an int parameter given 5 gets
            // Convert.ChangeType(5L, int), which is 5. A value outside the int range makes
            // ChangeType throw OverflowException, and a string such as "12" is parsed.
            var numericType = Nullable.GetUnderlyingType(targetType) ?? targetType;
            // Enums are excluded because their TypeCode is that of their underlying integer. The
            // SByte..Decimal range covers integer and floating types but not Boolean or Char.
            if (!numericType.IsEnum && Type.GetTypeCode(numericType) is >= TypeCode.SByte and <= TypeCode.Decimal && value is IConvertible)
            {
                return Convert.ChangeType(value, numericType, CultureInfo.InvariantCulture);
            }

            // Names match case-insensitively, so "red" becomes Red. A Nullable enum target skips
            // this branch because its IsEnum is false.
            if (targetType.IsEnum && value is string s && Enum.TryParse(targetType, s, ignoreCase: true, out var enumValue))
            {
                return enumValue;
            }

            throw new TemplateRuntimeException(
                $"Function '{functionName}' argument {index} has type '{value.GetType().Name}', expected '{targetType.Name}'.");
        }
    }
}
