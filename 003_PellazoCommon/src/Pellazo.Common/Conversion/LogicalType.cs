namespace Pellazo.Common.Conversion;

/// <summary>
/// The logical type of a stored value, independent of the store's own type names.
/// </summary>
public enum LogicalType
{
	Unknown = 0,
	Boolean,
	Byte,
	ByteArray,
	Decimal,
	Double,
	Guid,
	Int16,
	Int32,
	Int64,
	Single,
	DateTime,
	DateTimeOffset,
	TimeSpan,
	Object,
	String,
}
