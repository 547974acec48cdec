/*
 * Sort order for results, where None (0) is the default value.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum SortDirection
    {
        None = 0,
        Ascending = 1,
        Descending = 2
    }
}
