/*
 * Describes an anchorage by an inspection flag, a status, one main address and further
 * subaddresses.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class AnchorageDto
    {
        public bool Inspected;

        public string Status;

        public AddressableObjectMarkDto MainAddress;

        /// <summary>
        /// Starts as an empty list, not null, so callers can add to it at once.
        /// </summary>
        public List<AddressableObjectMarkDto> Subaddresses = new List<AddressableObjectMarkDto>();
    }
}
