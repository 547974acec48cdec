/*
 * Request body of a name and group object ids; the ids start as an empty set that drops
 * duplicates.
 */
using System.Collections.Generic;

namespace Dorneno.Certificates.Client.Models
{
    public class ApplicationRequest
    {
        public ApplicationRequest()
        {
            this.SecurityGroupObjectIds = new HashSet<string>();
        }

        public string Name { get; set; }

        public ICollection<string> SecurityGroupObjectIds { get; set; }
    }
}
