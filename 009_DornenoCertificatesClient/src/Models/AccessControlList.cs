/*
 * Ordered collection of access control entries. The second constructor adds the given items one by
 * one and keeps their order.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Dorneno.Certificates.Client.Models
{
    public class AccessControlList : Collection<AccessControlListItem>
    {
        public AccessControlList()
        { }

        public AccessControlList(IEnumerable<AccessControlListItem> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
