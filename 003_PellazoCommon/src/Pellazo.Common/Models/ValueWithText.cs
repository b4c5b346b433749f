/*
 * Immutable, value-equal record pairing a value with its display text.
 */
namespace Pellazo.Common.Models;

public sealed record ValueWithText<T>(T Value, string Text);
