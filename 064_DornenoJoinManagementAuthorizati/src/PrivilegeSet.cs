/*
 * Mutable data holder naming a privilege set and the user or user group id it is tied to.
 */
namespace Dorneno.Join.Management.Authorization.Model
{
    public class PrivilegeSet
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string UserOrUserGroupId { get; set; }
    }
}
