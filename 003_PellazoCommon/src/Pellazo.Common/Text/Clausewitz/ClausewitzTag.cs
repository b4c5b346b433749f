/*
 * A bare scalar entry with no name or operator, such as each item in a list like { 1 2 3 }. It
 * remembers whether it was quoted, and its Scalar view offers typed conversions.
 */
using System.Diagnostics;

namespace Pellazo.Common.Text.Clausewitz;

[DebuggerDisplay("{DisplayValue,nq}")]
public sealed class ClausewitzTag : ClausewitzNode, IScalarNode
{
    public ClausewitzTag(string value, bool isQuoted = false)
    {
        Value = value;
        IsQuoted = isQuoted;
    }

    public string RawValue => Value;
    public string Value { get; }
    public bool IsQuoted { get; }
    public string DisplayValue => IsQuoted ? $"\"{Value}\"" : Value;
    public ClausewitzScalar Scalar => new ClausewitzScalar(Value, IsQuoted);

    public override string ToString() => DisplayValue;
}
