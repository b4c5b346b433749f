using System;

namespace Pellazo.Common.Models;

/// <summary>
/// Represents a value enum with its text.
/// </summary>
/// <typeparam name="TEnum">An enum type.</typeparam>
/// <param name="Value">The value.</param>
/// <param name="Text">The text.</param>
public sealed record EnumValueWithText<TEnum>(TEnum Value, string Text) where TEnum : Enum
{
}
