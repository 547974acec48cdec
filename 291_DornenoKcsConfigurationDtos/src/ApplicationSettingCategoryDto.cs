using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// ApplicationSettingCategoryDto
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class ApplicationSettingCategoryDto : BaseDto
    {
        /// <summary>
        /// Category
        /// </summary>
        public string Category;

        /// <summary>
        /// NameKey
        /// </summary>
        public string NameKey;

        /// <summary>
        /// DescriptionKey
        /// </summary>
        public string DescriptionKey;

        /// <summary>
        /// NameValue
        /// </summary>
        public string NameValue;


        /// <summary>
        /// DescriptionValue
        /// </summary>
        public string DescriptionValue;
    }

}
