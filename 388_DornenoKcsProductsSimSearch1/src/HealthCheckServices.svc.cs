namespace Dorneno.Kcs.Products.SimSearch1
{
    using System.Collections.Generic;
    using Configuration;
    using Configuration.Dtos;
    using Core.Entities;
    using Core.Global;
    using Core.Messages;
    using Core.Repository;
    using log4net;

    /// <summary>
    /// Provides the default configuration settings of this handler.
    /// </summary>
    [Schema(ClassType.DefaultConfigurationSettings)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Return the namespace + setting name
        /// </summary>
        /// <returns></returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Defaults are resolved by this handler's namespace, which must match the one the
            // handlers use.
            return SupportClasses.SimSearch.DefaultConfigurationSettings.GetSettingsList(this.GetType().Namespace);
        }
    }
}
