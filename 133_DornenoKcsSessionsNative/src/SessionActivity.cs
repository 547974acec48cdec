/*
 * Names the activity passed to the session email check; the search handler passes `Search`.
 */
namespace Dorneno.Kcs.Sessions.Native
{
    public enum SessionActivity
    {
        Create,
        Search,
        Handle
    }
}
