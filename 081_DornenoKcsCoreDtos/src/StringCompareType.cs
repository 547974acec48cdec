namespace Dorneno.Kcs.Core.Dtos
{
    public enum StringCompareType
    {
        /// <summary>
        /// Unlike the numeric and date comparisons, this has no Between.
        /// </summary>
        EqualsTo,
        Like,
        StartsWith,
        NotEqualsTo,
        Equal,
        Contains,
        None,
        CONTAINS_AND,
        EqualsIgnoreCase,
        StartWith,
        StartsWithOrContains,
        EndsWith
    }
}
