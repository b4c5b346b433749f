/*
 * Maps each ClausewitzOperator to the text token the serializer writes, matching the operator
 * tokens ParserCore reads; any other value throws ArgumentOutOfRangeException.
 */
namespace Pellazo.Common.Text.Clausewitz;

public static class ClausewitzOperatorExtensions
{
    public static string ToToken(this ClausewitzOperator op) => op switch
    {
        ClausewitzOperator.Assign => "=",
        ClausewitzOperator.NotEqual => "!=",
        ClausewitzOperator.LessThan => "<",
        ClausewitzOperator.LessThanOrEqual => "<=",
        ClausewitzOperator.GreaterThan => ">",
        ClausewitzOperator.GreaterThanOrEqual => ">=",
        _ => throw new ArgumentOutOfRangeException(nameof(op))
    };
}
