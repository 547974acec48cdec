/*
 * Describes a site by inspection flag, status, main address and a subaddress list that starts
 * empty; it has the same fields as AnchorageDto.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class SiteDto
    {
        public bool Inspected;

        public string Status;

        public AddressableObjectMarkDto MainAddress;

        public List<AddressableObjectMarkDto> Subaddresses = new System.Collections.Generic.List<AddressableObjectMarkDto>();
    }
}
