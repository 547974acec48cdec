/*
 * Plain holder pairing a content type with a list of active handler strings.
 */
using Dorneno.Kcs.Core;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Core.Dtos
{
    public class SearchStatusDto
    {
        public EntityFqdn ContentType { get; set; }

        public List<string> ActiveHandlers { get; set; }
    }
}
