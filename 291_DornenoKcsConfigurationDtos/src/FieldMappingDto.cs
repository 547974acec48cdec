/*
 * Holds one field mapping as a display name, a value and a link node value.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;



namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// Represents a field mapping
    /// </summary>
    [Serializable]

    [SchemaAttribute(ClassType.POJO)]   
    public class FieldMappingDto : BaseDto

    {
        /// <summary>
        /// Members are auto-properties rather than public fields as in most DTOs here; all three
        /// are strings that start null.
        /// </summary>
        public String DisplayName
        {
            get;
            set;
        }

        public String Value
        {
            get;
            set;
        }

        public String LinkNodeValue
        {
            get;
            set;
        }
    }
}
