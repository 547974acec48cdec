/*
 * Status of a privilege request; the explicit values keep the stored integers fixed even if
 * members are reordered.
 */
namespace Dorneno.Kcs.Users.Dtos
{
    public enum PrivilegeRequestStatus
    {
        Pending   = 0,
        Approved  = 1,
        Rejected  = 2
    }
}
