/*
 * Alternate search kinds numbered 0 to 5 by order; None is the default.
 */
namespace Dorneno.Kcs.Core.Global
{
public enum AlternateSearchType
{
        None,
        AlternateHandlerSearch,
        AlternateSuggestionSearch,
        AlternateStructuredSearch,
        Ignore,
        ALTERNATE_SEARCH
    }
}
