using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;


namespace Dorneno.Kcs.Configuration.Dtos
{
    /// <summary>
    /// ConfigurationContainerDto
    /// </summary>
    [Serializable]
    [SchemaAttribute(ClassType.POJO)]
    public class ConfigurationContainerDto : BaseDto
    {      
        /// <summary>
        /// HandlerName
        /// </summary>
        public string HandlerName;

        /// <summary>
        /// HandlerDescription
        /// </summary>
        public string HandlerDescription;

        /// <summary>
        /// ConfigurationVariables
        /// </summary>
        public List<ConfigurationVariableDto> ConfigurationVariables = new List<ConfigurationVariableDto>();
        
        /// <summary>
        /// FQDN of related BaseDto
        /// </summary>
        public EntityFqdn RelatedEntityFqdn = EntityFqdn.ConfigurationContainer;
    }
}
