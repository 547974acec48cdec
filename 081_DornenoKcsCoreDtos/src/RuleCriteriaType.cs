/*
 * Rule condition tests, where Contains at 1 shifts the later values against NumericCompareType.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum RuleCriteriaType
    {
        EqualsTo,
        Contains,
        LessThan,
        GreaterThan,
        LessThanEqualsTo,
        GreaterThanEqualsTo,
        Between,
        NotEqualsTo
    }
}
