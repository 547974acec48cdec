/*
 * Search request variant carrying its ids as a list of strings.
 */
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.Dtos.Kcs
{
    public class UniqueIdSearchDto : SearchRequestDto
    {
        public IList<string> Ids { get; set; }
    }
}
