using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// BookField
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class BookFieldDto : BaseDto
    {
        /// <summary>
        /// DisplayName
        /// </summary>
        public string DisplayName;       

        /// <summary>
        /// Value
        /// </summary>
        public string Value;

        /// <summary>
        /// IsLikeSearch
        /// </summary>
        public bool IsLikeSearch;
    }
}
