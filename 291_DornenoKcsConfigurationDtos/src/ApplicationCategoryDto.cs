using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// ApplicationCategoryDto
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class ApplicationCategoryDto : BaseDto
    {
        /// <summary>
        /// ApplicationCategory
        /// </summary>
        public ApplicationSettingCategoryDto ApplicationCategory;

        /// <summary>
        /// Is this for general settings
        /// </summary>
        public bool IsGeneral;

        /// <summary>
        /// List of ApplicationSettings
        /// </summary>
        public List<ApplicationSettingDto> ApplicationSetting = new List<ApplicationSettingDto>();

      
        /// <summary>
        /// FQDN of related BaseDto
        /// </summary>
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.ApplicationCategory;

    }
}
