/*
 * Plain holder naming an object by entity type, source and id.
 */
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Dtos
{
    public class ObjectIdDto
    {
        public EntityFqdn Type { get; set; }

        public string Source { get; set; }

        public string Id { get; set; }
    }
}
