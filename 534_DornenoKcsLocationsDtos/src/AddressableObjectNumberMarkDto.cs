/*
 * Holds the extra flags and status for a number-type address mark, kept on
 * AddressableObjectMarkDto.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class AddressableObjectNumberMarkDto
    {
        public bool Found;

        public bool MainAddress;

        public string Status;
    }
}
