using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SydaFen.RestApi.Filters;

namespace SydaFen.RestApi.Services.Config
{
    public class ConfigService : BaseApiService, IConfigService
    {
        /// <summary>
        /// Every value here is read by reflection from the public instance properties of this type.
        /// </summary>
        Type m_typeConfig = typeof(DornenoApp.Config);
        

        /// <summary>
        /// Returns all configs
        /// </summary>
        /// <returns>Configs</returns>
        public IEnumerable<Portal.RestApi.Model.Config> GetAllConfigs()
        {
            // Only properties that PropertyExposableInRestApi accepts leave this method, and the
            // sequence is evaluated lazily on enumeration.
            PropertyInfo[] propInfoList = m_typeConfig.GetProperties(BindingFlags.GetProperty| BindingFlags.Instance | BindingFlags.Public);
            return propInfoList.Where(p => PropertyExposableInRestApi(p)).Select(p => CreateModelConfigFromPropertyInfo(p));
        }
        
        // <snippet_GetConfigById>
        /// <summary>
        /// Get the configs
        /// </summary>
        /// <param name="sId">Id</param>
        /// <returns>Config</returns>
        public Portal.RestApi.Model.Config GetConfigById(string sId)
        {
            // The lookup ignores case, so "usedworkflow" and "UseWorkflow" resolve to the same
            // property.
            PropertyInfo prop = GetPropertyInfoById(sId);

            if (prop == null)
            {
                throw new NotFoundException();
            }

            // We only return the exposable properties
            if (!PropertyExposableInRestApi(prop))
            {
                throw new NotFoundException();
            }

           return CreateModelConfigFromPropertyInfo(prop);
        }
        // </snippet_GetConfigById>

        // <snippet_CreateModelConfigFromPropertyInfo>
        /// <summary>
        /// Create a model config object from a propinfo
        /// </summary>
        /// <param name="prop">The prop info object from system runtime</param>
        /// <returns>The api model object</returns>
        private Portal.RestApi.Model.Config CreateModelConfigFromPropertyInfo(PropertyInfo prop)
        {
            // The value is read from the current App.Config at call time, not cached.
            return new Portal.RestApi.Model.Config
            {
                Key = prop.Name,
                Value = prop.DeclaringType.InvokeMember(prop.Name, BindingFlags.GetProperty, null, App.Config, null)
            };
        }
        // </snippet_CreateModelConfigFromPropertyInfo>
        private PropertyInfo GetPropertyInfoById(string sId)
        {
            return m_typeConfig.GetProperty(sId, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

    }
}
