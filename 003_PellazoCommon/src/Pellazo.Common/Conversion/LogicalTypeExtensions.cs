/*
 * Maps a SQL Server type name to a LogicalType, and a LogicalType to a CLR Type or to its C# type
 * name. GetSqlServerLogicalType is the entry point for database metadata. The two extension
 * methods turn its result into a runtime Type or a source-text name, and both send Unknown and any
 * unlisted value to object.
 */
using System;

namespace Pellazo.Common.Conversion;
public static class LogicalTypeExtensions
{
	/// <summary>
	/// Matching is exact and case-sensitive, so "INT" or "nvarchar(50)" fall to Unknown, and null
	/// also reaches the discard arm. Several SQL types collapse onto one value: date, datetime,
	/// datetime2 and smalldatetime all become DateTime, and decimal, numeric, money and smallmoney
	/// all become Decimal.
	/// </summary>
	public static LogicalType GetSqlServerLogicalType(string type)
	{
		LogicalType logicalType = type switch
		{
			// Numeric
			"bigint" => LogicalType.Int64,
			"bit" => LogicalType.Boolean,
			"decimal" => LogicalType.Decimal,
			"float" => LogicalType.Double,
			"int" => LogicalType.Int32,
			"smallint" => LogicalType.Int16,
			"tinyint" => LogicalType.Byte,
			"money" => LogicalType.Decimal,
			"numeric" => LogicalType.Decimal,
			"real" => LogicalType.Single,
			"smallmoney" => LogicalType.Decimal,

			// Date & Time
			"date" => LogicalType.DateTime,
			"datetime" => LogicalType.DateTime,
			"datetime2" => LogicalType.DateTime,
			"datetimeoffset" => LogicalType.DateTimeOffset,
			"smalldatetime" => LogicalType.DateTime,
			"time" => LogicalType.TimeSpan,

			// Character strings
			"char" => LogicalType.String,
			"json" => LogicalType.String,
			"nchar" => LogicalType.String,
			"ntext" => LogicalType.String,
			"nvarchar" => LogicalType.String,
			"sysname" => LogicalType.String,
			"text" => LogicalType.String,
			"varchar" => LogicalType.String,
			"xml" => LogicalType.String,

			// Binary strings
			"binary" => LogicalType.ByteArray,
			"image" => LogicalType.ByteArray,
			"rowversion" => LogicalType.ByteArray,
			"timestamp" => LogicalType.ByteArray,
			"varbinary" => LogicalType.ByteArray,

			// Misc
			"uniqueidentifier" => LogicalType.Guid,
			"sql_variant" => LogicalType.Object,

			// Default case
			_ => LogicalType.Unknown,
		};
		return logicalType;
	}

	/// <summary>
	/// Unknown and any value outside the listed arms return typeof(object), the same as Object, so
	/// callers cannot tell them apart from the result.
	/// </summary>
	public static Type GetClrType(this LogicalType logicalType)
	{
		Type type = logicalType switch
		{
			// Numeric
			LogicalType.Boolean => typeof(bool),
			LogicalType.Byte => typeof(byte),
			LogicalType.ByteArray => typeof(byte[]),
			LogicalType.Decimal => typeof(decimal),
			LogicalType.Double => typeof(double),
			LogicalType.Guid => typeof(Guid),
			LogicalType.Int16 => typeof(short),
			LogicalType.Int32 => typeof(int),
			LogicalType.Int64 => typeof(long),
			LogicalType.Single => typeof(float),

			// Date & Time
			LogicalType.DateTime => typeof(DateTime),
			LogicalType.DateTimeOffset => typeof(DateTimeOffset),
			LogicalType.TimeSpan => typeof(TimeSpan),

			// Misc
			LogicalType.Object => typeof(object),
			LogicalType.String => typeof(string),

			// Default case
			_ => typeof(object),
		};
		return type;
	}

	/// <summary>
	/// Returns C# keyword aliases where one exists ("int", "short") and the bare type name
	/// otherwise ("Guid", "DateTime"), with each arm matching the Type that GetClrType returns.
	/// </summary>
	public static string GetClrTypeName(this LogicalType logicalType)
	{
		string typeName = logicalType switch
		{
			// Numeric
			LogicalType.Boolean => "bool",
			LogicalType.Byte => "byte",
			LogicalType.ByteArray => "byte[]",
			LogicalType.Decimal => "decimal",
			LogicalType.Double => "double",
			LogicalType.Guid => "Guid",
			LogicalType.Int16 => "short",
			LogicalType.Int32 => "int",
			LogicalType.Int64 => "long",
			LogicalType.Single => "float",

			// Date & Time
			LogicalType.DateTime => "DateTime",
			LogicalType.DateTimeOffset => "DateTimeOffset",
			LogicalType.TimeSpan => "TimeSpan",

			// Misc
			LogicalType.Object => "object",
			LogicalType.String => "string",

			// Default case
			_ => "object",
		};
		return typeName;
	}
}
