/*
 * Category of an entity property, where None (0) is the default value.
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum PropertyCategory
    {
        None = 0,
        Native = 1,
        Extended = 2,
        Interlinked = 3
    }
}
