/*
 * Numeric comparisons, valued 0 to 5 like the first six members of DateCompareType.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum NumericCompareType
    {
        EqualsTo,
        LessThan,
        GreaterThan,
        LessThanEqualsTo,
        GreaterThanEqualsTo,
        Between,
    }
}
