/*
 * Assignment and comparison operators, numbered from Assign at zero to GreaterThanOrEqual.
 */
namespace Pellazo.Common.Text.Clausewitz;

public enum ClausewitzOperator {
    Assign = 0, // =
    NotEqual = 1, // <>
    LessThan = 2, // <
    LessThanOrEqual = 3, // <=
    GreaterThan = 4, // >
    GreaterThanOrEqual = 5, // >=
}
