using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

namespace Dorneno.Integrations.ExternalData.Dtos.Kcs
{
    public class SearchResultDto 
    {
        /// <summary>
        /// Holds the matching records, each typed as BaseDto, so one reply shape serves every
        /// entity type.
        /// </summary>
        public IList<Dorneno.Kcs.Core.Dtos.BaseDto> Result { get; set; }
    }
}
