/*
 * A serializable type with no fields, standing for the other-mark branch of
 * AddressableObjectMarkDto.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class AddressableObjectOtherMarkDto
    {
    }
}
