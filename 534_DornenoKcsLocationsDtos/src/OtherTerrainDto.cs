/*
 * Detail for other terrain: location text, usage goal, official and partial address, and the
 * public space it lies on.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class OtherTerrainDto
    {
        public string LocationDescription;

        public AddressableObjectMarkDto OfficialAddressDto;

        public AddressableObjectMarkDto PartialAddressDto;

        public PublicSpaceDto PublicSpaceDto;

        public string UsageGoal;
    }
}
