/*
 * Wraps a named object that may be a district, a built object or a named terrain. ObjectType is
 * set apart from which of these is filled.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class NamedObjectDto : BaseDto
    {
        public DistrictDto DistrictDto;

        public BuiltObjectDto BuiltObjectDto;

        public NamedObjectDtoTypeOption ObjectType;

        public NamedTerrainDto NamedTerrainDto;
    }
}
