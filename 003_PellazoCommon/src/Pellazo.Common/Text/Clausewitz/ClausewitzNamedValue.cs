/*
 * A leaf entry that pairs a name and an operator with raw value text and a flag for whether it was
 * quoted. Scalar wraps the text for typed parsing, and the limit methods turn a comparison into an
 * inclusive bound.
 */
using System.Diagnostics;
using Pellazo.Common.Text.Clausewitz;

namespace Pellazo.Common.Text.Clausewitz;

[DebuggerDisplay("{Name,nq} {OperatorToken,nq} {RawValue,nq}")]
public sealed class ClausewitzNamedValue(string name, string rawValue, bool isQuoted, ClausewitzOperator op = ClausewitzOperator.Assign) : ClausewitzNode, INamedNode, IScalarNode
{
    public string Name { get; } = name;
    public ClausewitzOperator Operator { get; } = op;
    public string RawValue { get; } = rawValue;
    public bool IsQuoted { get; } = isQuoted;
    public string OperatorToken => Operator.ToToken();
    /// <summary>
    /// A new scalar is built on each access.
    /// </summary>
    public ClausewitzScalar Scalar => new(RawValue, IsQuoted);

    public bool TryGetInt32Limit(out int limit)
    {
        if (!Scalar.TryGetInt32(out limit))
        {
            return false;
        }

        // Strict comparisons become inclusive bounds: for a parsed 5, GreaterThan gives 6 and
        // LessThan gives 4, while Assign, LessThanOrEqual and GreaterThanOrEqual keep 5. Any other
        // operator returns false, although limit already holds the parsed number.
        switch (Operator)
        {
            case ClausewitzOperator.Assign:
            case ClausewitzOperator.LessThanOrEqual:
            case ClausewitzOperator.GreaterThanOrEqual:
                return true;
            case ClausewitzOperator.GreaterThan:
                limit += 1;
                return true;
            case ClausewitzOperator.LessThan:
                limit -= 1;
                return true;
            default:
                return false;
        }
    }

    public bool TryGetInt64Limit(out long limit)
    {
        if (!Scalar.TryGetInt64(out limit))
        {
            return false;
        }

        switch (Operator)
        {
            case ClausewitzOperator.Assign:
            case ClausewitzOperator.LessThanOrEqual:
            case ClausewitzOperator.GreaterThanOrEqual:
                return true;
            case ClausewitzOperator.GreaterThan:
                limit += 1L;
                return true;
            case ClausewitzOperator.LessThan:
                limit -= 1L;
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Quoted values are written back inside double quotes.
    /// </summary>
    public override string ToString() => $"{Name} {OperatorToken} {(IsQuoted ? $"\"{RawValue}\"" : RawValue)}";
}
