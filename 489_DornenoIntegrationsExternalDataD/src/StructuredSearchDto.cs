/*
 * Search request variant whose criteria travel as a single SearchDto.
 */
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Integrations.ExternalData.Dtos.Kcs
{
    public class StructuredSearchDto : SearchRequestDto
    {
        public SearchDto Criateria { get; set; } 
    }
}
