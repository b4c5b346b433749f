/*
 * Lists a type's public instance properties with public getters and setters and no index
 * parameters, and narrows that list by attributes, inherited ones included: excluded-attribute
 * properties are dropped, then only include-attribute ones kept.
 */
using System.Reflection;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Reflection;

public static class TypeExtensions
{
	public static IReadOnlyList<PropertyInfo> GetPublicReadWriteProperties(this Type type)
	{
		return
		[
			.. type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p =>
				p.CanRead &&
				p.CanWrite &&
				p.GetMethod?.IsPublic == true &&
				p.SetMethod?.IsPublic == true &&
				p.GetIndexParameters().Length == 0)
		];
	}

	public static IReadOnlyList<PropertyInfo> GetPublicReadWriteProperties(this Type type, Type? includeAttributeType, Type? excludeAttributeType, IncludeAttributeMode mode)
	{
		ArgumentNullException.ThrowIfNull(type);

		if (includeAttributeType is not null && !typeof(Attribute).IsAssignableFrom(includeAttributeType))
		{
			throw Exceptions.MustBeAType("attribute", nameof(includeAttributeType));
		}
		if (excludeAttributeType is not null && !typeof(Attribute).IsAssignableFrom(excludeAttributeType))
		{
			throw Exceptions.MustBeAType("attribute", nameof(excludeAttributeType));
		}

		var properties = GetPublicReadWriteProperties(type).ToArray();

		if (excludeAttributeType is not null)
		{
			properties = [.. properties.Where(p =>
			{
				return !Attribute.IsDefined(p, excludeAttributeType, inherit: true);
			})];
		}

		if (includeAttributeType is null || mode == IncludeAttributeMode.Ignore)
		{
			return properties;
		}

		// If no remaining property has the include attribute, the filter is skipped and all
		// remaining properties are returned rather than none.
		if (!properties.Any(p => Attribute.IsDefined(p, includeAttributeType, inherit: true)))
		{
			return properties;
		}

		return [.. properties.Where(p => Attribute.IsDefined(p, includeAttributeType, inherit: true))];
	}
}
