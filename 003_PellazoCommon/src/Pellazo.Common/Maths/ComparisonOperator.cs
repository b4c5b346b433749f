/*
 * NotEqual is -3, the negation of Equal's 3; zero is unnamed.
 */
namespace Pellazo.Common.Maths;

public enum ComparisonOperator {
    LessThan = 1,
    LessThanOrEqual = 2,
    Equal = 3,
    NotEqual = -3,
    GreaterThanOrEqual = 4,
    GreaterThan = 5
}
