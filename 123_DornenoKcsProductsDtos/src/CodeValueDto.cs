/*
 * Describes one coded classification entry, tagged by CodeValueType, that ProductDto groups into
 * one list per kind, such as Subjects or Themes, linked back by ProductId.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json.Converters;
namespace Dorneno.Kcs.Products.Dtos
{
    
    [Serializable]
    [Schema(classType: ClassType.DTO)]
    public class CodeValueDto: BaseDto
    {
        public string Name;
        public CodeValueType CodeValueType;
        public string ProductId;
    }

    public enum CodeValueType
    {
        Subject,
        Theme,
        Category,
        TargetGroup,
        Role,
        Result,
        Authority,


    }

}
