namespace Pellazo.Common.Text.Clausewitz;

/// <summary>
/// A leaf node that carries a raw string value.
/// Covers <c>ClausewitzQuotedString</c>, <c>ClausewitzNumber</c>,
/// <c>ClausewitzBool</c>, and <c>ClausewitzAtom</c>.
/// </summary>
public interface IScalarNode {
    string RawValue { get; }
    /// <summary>
    /// RawValue keeps the unconverted text; IsQuoted tells whether quotes surrounded it.
    /// </summary>
    bool IsQuoted { get; }
}
