/*
 * Limits which operators ClausewitzBinder accepts for a property's entries; listing none means any
 * operator.
 */
namespace Pellazo.Common.Text.Clausewitz;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public sealed class ClausewitzOperatorAttribute(params ClausewitzOperator[] operators) : Attribute
{
    public ClausewitzOperator[] Operators { get; } = operators;
}
