namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Enumaration of all search filter options
    /// </summary>
    public enum SearchFilterOption
    {
        /// <summary>
        /// Numbered by position, so All is 0 and default; reordering renumbers members.
        /// </summary>
        All,

        LastThreeMonths,

        LastSixMonths,

        LastNineMonths,

        LastOneYear,

        LastTwoYears,

        LastFiveHundred,

        LastThousand,
        Custom,
        CustomV2,

    }
}
