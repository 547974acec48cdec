/*
 * Holds one extra named field for a person. The value is kept as a string next to a FieldDataType
 * that names its type, and Json.NET writes that type as the enum member's name.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PersonFieldDto
    {
        #region Field members

        public string Name;

        public string Value;

        [JsonConverter(typeof(StringEnumConverter))]
        public FieldDataType ValueType;

        public bool IsEditable;
        #endregion

        #region Default constructor

        public PersonFieldDto()
        {
        }

        #endregion
    }
}
