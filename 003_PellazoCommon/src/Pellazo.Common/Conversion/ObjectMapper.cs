/*
 * Copies property values between objects by reflection, pairing each readable source property with
 * a writable target property of the same name and exact type. The MapTo overloads create or accept
 * a target and pass it to CopyMatchingProperties. CopyNonKeyPropertiesTo and UpdateFrom pass to
 * CopyNonKeyCore, which first checks that key properties agree. Property lists and name-type
 * lookups are cached per Type in static concurrent dictionaries shared by all callers.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

using Pellazo.Common.Enums;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Conversion;
public static class ObjectMapper
{
	private static readonly ConcurrentDictionary<Type, PropertyInfo[]> _readablePropsCache = new();

	private static readonly ConcurrentDictionary<Type, PropertyInfo[]> _writablePropsCache = new();

	private static readonly ConcurrentDictionary<Type, Dictionary<(string Name, Type Type), PropertyInfo>> _targetMapCache = new();

	private static readonly HashSet<string> EmptyKeySet = new(StringComparer.Ordinal);

	public static T MapTo<T>(object source) where T : class
	{
		ArgumentNullException.ThrowIfNull(source, nameof(source));

		// Activator.CreateInstance<T> needs a public parameterless constructor and throws
		// MissingMethodException otherwise; the factory overload covers other types.
		var target = Activator.CreateInstance<T>();
		return MapTo(source, target);
	}

	public static T MapTo<T>(object source, Func<T> factory) where T : class
	{
		ArgumentNullException.ThrowIfNull(source, nameof(source));
		ArgumentNullException.ThrowIfNull(factory, nameof(factory));

		var target = factory();
		return MapTo(source, target);
	}

	public static T MapTo<T>(object source, T target) where T : class
	{
		CopyMatchingProperties(source, target, true);
		return target;
	}

	public static IEnumerable<T> MapAllTo<T>(IEnumerable<object> source) where T : class
	{
		ArgumentNullException.ThrowIfNull(source, nameof(source));

		// Because this is an iterator, the null check on source runs only when enumeration starts,
		// not at the call. Null items are skipped, so the output can be shorter than the input.
		foreach (var item in source)
		{
			if (item != null)
			{
				yield return MapTo<T>(item);
			}
		}
	}

	public static void CopyMatchingProperties(object source, object target, bool validateTypes = true)
	{
		ArgumentNullException.ThrowIfNull(source, nameof(source));
		ArgumentNullException.ThrowIfNull(target, nameof(target));

		var sourceType = source.GetType();
		var targetType = target.GetType();

		// Types pass when either is assignable from the other, e.g. Base to Derived or Derived to
		// Base, while two siblings of one base throw. With validateTypes false, unrelated types
		// are allowed and only matching name-type pairs are copied.
		if (validateTypes && !AreOnSameInheritanceChain(sourceType, targetType))
		{
			throw Exceptions.InheritanceChainBroken;
		}

		var sourceProps = GetReadablePropertiesCached(sourceType);
		var targetMap = GetTargetMapCached(targetType);

		foreach (var sourceProp in sourceProps)
		{
			// The key includes the exact property type, so an int source does not fill an int?
			// target of the same name. Values are assigned as returned, so reference-type values
			// end up shared by both objects.
			if (targetMap.TryGetValue((sourceProp.Name, sourceProp.PropertyType), out var targetProp))
			{
				var value = sourceProp.GetValue(source);
				targetProp.SetValue(target, value);
			}
		}
	}

	public static void CopyNonKeyPropertiesTo<T>(this T source, T target, params string[] keyPropertyNames)
	{
		ArgumentNullException.ThrowIfNull(source, nameof(source));
		ArgumentNullException.ThrowIfNull(target, nameof(target));

		// Validate keys match before copying
		CopyNonKeyCore(source, target, keyPropertyNames, true);
	}

	public static void UpdateFrom<T>(this T target, T source, params string[] keyPropertyNames)
	{
		ArgumentNullException.ThrowIfNull(target, nameof(target));
		ArgumentNullException.ThrowIfNull(source, nameof(source));

		// Key-validated update (fail-fast if keys don't match)
		CopyNonKeyCore(source, target, keyPropertyNames, validateKeys: true);
	}

	private static void CopyNonKeyCore<T>(T source, T target, string[] keyPropertyNames, bool validateKeys)
	{
		// Key names are compared ordinally and case-sensitively; names that match no property are
		// ignored.
		var keySet = (keyPropertyNames is not null && keyPropertyNames.Length > 0) ? new HashSet<string>(keyPropertyNames, StringComparer.Ordinal) : EmptyKeySet;

		var readable = GetReadablePropertiesCached(typeof(T));
		var writable = GetWritablePropertiesCached(typeof(T));

		// Optional key validation: compare source vs target keys when validateKeys = true
		if (validateKeys && keySet.Count > 0)
		{
			// All key checks finish before any copy, so a mismatch throws with the target
			// untouched. Values are compared with object.Equals, so two boxed 5s match.
			foreach (var prop in readable)
			{
				if (keySet.Contains(prop.Name))
				{
					var sourceVal = prop.GetValue(source);
					var targetVal = prop.GetValue(target);

					// Fail-fast if key values differ
					if (!Equals(sourceVal, targetVal))
					{
						throw Exceptions.KeyMismatch(prop.Name, sourceVal, targetVal);
					}
				}
			}
		}

		var targetMap = GetTargetMapCached(typeof(T));

		foreach (var sourceProp in readable)
		{
			// Skip key properties
			if (keySet.Contains(sourceProp.Name))
			{
				continue;
			}

			if (targetMap.TryGetValue((sourceProp.Name, sourceProp.PropertyType), out var targetProp))
			{
				targetProp.SetValue(target, sourceProp.GetValue(source));
			}
		}
	}

	private static bool AreOnSameInheritanceChain(Type a, Type b)
	{
		return a.IsAssignableFrom(b) || b.IsAssignableFrom(a);
	}

	// Cached property discovery
	private static PropertyInfo[] GetReadablePropertiesCached(Type type)
	{
		return _readablePropsCache.GetOrAdd(type, t => t.GetReadableProperties());
	}

	private static PropertyInfo[] GetWritablePropertiesCached(Type type)
	{
		return _writablePropsCache.GetOrAdd(type, t => t.GetWritableProperties());
	}

	private static Dictionary<(string Name, Type Type), PropertyInfo> GetTargetMapCached(Type targetType)
	{
		return _targetMapCache.GetOrAdd(targetType, type =>
		{
			var writable = type.GetWritableProperties();
			// ToDictionary throws if two writable properties share both name and type.
			return writable.ToDictionary(p => (p.Name, p.PropertyType));
		});
	}
}
