/*
 * Ways a date can be compared against search values.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum DateCompareType
    {
        EqualsTo,
        LessThan,
        GreaterThan,
        LessThanEqualsTo,
        GreaterThanEqualsTo,
        Between,
        EQUAL_INCLUDE,
        After,
        AtOn,
        Before,
        ExactDate,
        OnOrBefore,
        NotEqualTo,
        /// <summary>
        /// These aliases take the values of Between and EqualsTo, so each compares equal to its
        /// target.
        /// </summary>
        DuringAndIncluding = Between,
        Equal = EqualsTo
    }
}
