/*
 * Typed views of one scalar's raw text. All number parsing uses invariant-culture formatting, so
 * results do not depend on the machine's culture. Booleans accept only yes or no, in any letter
 * case.
 */
using System.Globalization;

namespace Pellazo.Common.Text.Clausewitz;

public readonly struct ClausewitzScalar
{
    public ClausewitzScalar(string raw, bool isQuoted)
    {
        Raw = raw;
        IsQuoted = isQuoted;
    }

    public string Raw { get; }
    public bool IsQuoted { get; }

    public bool TryGetBoolean(out bool value)
    {
        if (string.Equals(Raw, "yes", StringComparison.OrdinalIgnoreCase)) { value = true; return true; }
        if (string.Equals(Raw, "no", StringComparison.OrdinalIgnoreCase)) { value = false; return true; }
        value = false;
        return false;
    }

    /// <summary>
    /// The Integer style allows surrounding whitespace and a leading sign but no decimal point, so
    /// "3.0" fails.
    /// </summary>
    public bool TryGetInt32(out int value) => int.TryParse(Raw, NumberStyles.Integer, NumberFormat, out value);
    public bool TryGetInt64(out long value) => long.TryParse(Raw, NumberStyles.Integer, NumberFormat, out value);
    public bool TryGetDecimal(out decimal value) => decimal.TryParse(Raw, NumberStyles.Number, NumberFormat, out value);

    /// <summary>
    /// Unlike TryGetDecimal, this also accepts exponents; for example, "1,234.5e2" gives 123450.
    /// </summary>
    public bool TryGetDouble(out double value)
        => double.TryParse(
            Raw,
            NumberStyles.Float | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent,
            NumberFormat,
            out value);

    /// <summary>
    /// Splits on the first two dots. For "1444.11.11", firstDot is 4, and the second search starts
    /// at index 5 and finds a dot at 2, giving 7; the result is year 1444, month 11, day 11. An
    /// empty year or month part fails early, and an invalid date such as 2020.2.30 throws inside
    /// DateTime, which is turned into false.
    /// </summary>
    public bool TryGetDate(out DateTime value)
    {
        value = default;
        var span = Raw.AsSpan();
        var firstDot = span.IndexOf('.');
        if (firstDot <= 0) return false;
        var secondDot = span[(firstDot + 1)..].IndexOf('.');
        if (secondDot <= 0) return false;
        secondDot += firstDot + 1;

        if (!int.TryParse(span[..firstDot], NumberStyles.Integer, NumberFormat, out var year)) return false;
        if (!int.TryParse(span[(firstDot + 1)..secondDot], NumberStyles.Integer, NumberFormat, out var month)) return false;
        if (!int.TryParse(span[(secondDot + 1)..], NumberStyles.Integer, NumberFormat, out var day)) return false;

        try
        {
            value = new DateTime(year, month, day);
            return true;
        }
        catch
        {
            return false;
        }
    }

    private static readonly NumberFormatInfo NumberFormat = CultureInfo.InvariantCulture.NumberFormat;
}
