/*
 * Data holder for a user group: its identifier, name and a list of Application objects.
 */
using System.Collections.Generic;

namespace Dorneno.Join.Management.Authorization.Model
{
    public class UserGroup
    {
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a list is assigned.
        /// </summary>
        public List<Application> Applications { get; set; }
    }
}
