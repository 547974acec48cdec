/*
 * Describes a residential object: the building it is in, its story range and access story, rooms,
 * access kind, type and status, and a main address with subaddresses.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{

    [Serializable]
    [Schema((ClassType)2)]
    public class ResidentialObjectDto
    {
        public int AccessBuildingLayer;

        public BuildingDto BuildingDto;

        public bool Found;

        public int HighestBuildingLayer;

        public int LowestBuildingLayer;

        public int Rooms;

        public string Status;

        public StoryAccessOption StoryAccess;

        public ResidentialObjectTypeOption Type;

        public AddressableObjectMarkDto MainAddress;

        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        public List<AddressableObjectMarkDto> Subaddresses = new System.Collections.Generic.List<AddressableObjectMarkDto>();
    }
}
