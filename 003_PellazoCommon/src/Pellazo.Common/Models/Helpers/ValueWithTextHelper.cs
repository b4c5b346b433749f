/*
 * Pairs an object with its ToString text, or empty text if ToString returns null.
 */
namespace Pellazo.Common.Models.Helpers;

public static class ValueWithTextHelper
{
    public static ValueWithText<T> GetValueWithText<T>(T entry) where T : class
    {
        return new ValueWithText<T>(entry, entry.ToString() ?? string.Empty);
    }
}
