/*
 * One page of items; ContinueAsync follows NextLink until it is null.
 */
using System.Collections.Generic;

namespace Dorneno.Certificates.Client.Models
{
    public class ListSegment<T>
    {
        public ListSegment()
        {

        }

        public IEnumerable<T> Value { get; set; }

        public string NextLink { get; set; }
    }
}
