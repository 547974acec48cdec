/*
 * Kinds of screen, numbered from Add (0) to Detail (4).
 */
namespace Dorneno.Kcs.Core.Dtos
{
    public enum ScreenType
    {
        Add,
        Dashboard,
        Search,
        Related,
        Detail
    }
}
