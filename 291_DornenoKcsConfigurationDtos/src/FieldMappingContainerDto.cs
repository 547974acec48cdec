/*
 * Groups FieldMappingDto items under a title; the list starts empty rather than null, so callers
 * can add to it directly.
 */
using Dorneno.Kcs.Core.Global;
using System;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Configuration.Dtos
{
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class FieldMappingContainerDto : BaseDto
    {
        public string Title;

        public List<FieldMappingDto> FieldMappingDtoList = new List<FieldMappingDto>();
    }
}
