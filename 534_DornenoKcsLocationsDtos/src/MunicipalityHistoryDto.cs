/*
 * Records one change of municipality: the date it took effect, and the old and the new
 * municipality.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class MunicipalityHistoryDto : BaseDto
    {
        public DateTime DateChange;

        public MunicipalityDto NewMunicipalityDto;

        public MunicipalityDto OldMunicipalityDto;
    }
}
