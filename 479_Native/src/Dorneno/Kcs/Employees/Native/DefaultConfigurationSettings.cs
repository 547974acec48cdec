/*
 * Supplies the default configuration variables for this handler's namespace as a list of four
 * ConfigurationVariableDto entries: handler enabled, availability channels, employee availability
 * statuses and logging level. The Schema attribute tags the class as handler configuration.
 * GetSettingsList is the only entry point. It rebuilds the list through SetSettings on every call,
 * so callers never share a list, and each call stamps LastChangedDate with the current time. Every
 * entry takes its NamespaceFqdn from GetType().Namespace, which is the same namespace string that
 * HandlerSettings.FillSettings passes to GetSettingsForHandler.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Employees.Native
{
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region Private Member Variables

        /// <summary>
        /// Holds only the list from the latest GetSettingsList call, and each later call replaces
        /// it.
        /// </summary>
        private IList<ConfigurationVariableDto> _settingsList;

        #endregion Private Member Variables

        /// <summary>
        /// The empty list assigned first is replaced straight away by SetSettings, so the result
        /// always has the four default entries.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            _settingsList = new List<ConfigurationVariableDto>();
            SetSettings();
            return _settingsList;
        }

        private void SetSettings()
        {
            // Each entry pairs a setting Name with its default Value, help and display-name
            // resource keys, an editor ValueType, visibility and advanced flags, and a
            // DisplayOrder. AVAILABILITYCHANNELS holds a pipe-separated list for a multiple-choice
            // editor. EMPLOYEESAVAILABILITYTATUS holds an XML document of
            // EmployeeAvailabilityStatus elements, each with a status text, a hex colour, an index
            // and an Id, for a dedicated editor. LOGGINGLEVEL holds numeric text for an options
            // editor. None of the entries is encrypted or environment dependent.
            _settingsList = new List<ConfigurationVariableDto>()
            {
                new ConfigurationVariableDto() {Name = "HANDLERENABLED",Value = "TRUE", LastChangedDate = DateTime.Now, NamespaceFqdn = GetType().Namespace, HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",IsEncrypted=false , IsSettingVisible =true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_HANDLERENABLED", ValueType = ConfigurationValueType.IsChecked,DisplayOrder=1,IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant},
                new ConfigurationVariableDto() {Name = "AVAILABILITYCHANNELS",Value = "1|2|5", LastChangedDate = DateTime.Now, NamespaceFqdn = GetType().Namespace, HelpContextKey = "HELP_AVAILABILITYCHANNELS_CONFIGURATION",IsEncrypted=false , IsSettingVisible =true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_AVAILABILITYCHANNELS", ValueType = ConfigurationValueType.MultipleChoiceFromList,DisplayOrder=2,IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant },
                new ConfigurationVariableDto() {Name = "EMPLOYEESAVAILABILITYTATUS",Value = "<EmployeeAvailabilityStatuses><EmployeeAvailabilityStatus AvailabilityStatusText='Dienstreis' AvailabilityColor='#D42AFF' AvailabilityStatusIndex='9' Id='c43e0f1ce51f4b0b9de50e056b6debb3'></EmployeeAvailabilityStatus><EmployeeAvailabilityStatus AvailabilityStatusText='Training' AvailabilityColor='#00AAFF' AvailabilityStatusIndex='11' Id='e8a67bbbbb7c40bd86f197e3c52f5e75'></EmployeeAvailabilityStatus><EmployeeAvailabilityStatus AvailabilityStatusText='Zo terug' AvailabilityColor='#FF6501' AvailabilityStatusIndex='5' Id='341551dc96bd47f5b0e0dad686e4ca90'></EmployeeAvailabilityStatus><EmployeeAvailabilityStatus AvailabilityStatusText='Offline' AvailabilityColor='#707070' AvailabilityStatusIndex='7' Id='98ae0b58d41a459fa8c66cfeed5bb294'></EmployeeAvailabilityStatus><EmployeeAvailabilityStatus AvailabilityStatusText='Ziek' AvailabilityColor='#FFF200' AvailabilityStatusIndex='8' Id='be58483999f64cd786cfc4f12f4fe0b1'></EmployeeAvailabilityStatus><EmployeeAvailabilityStatus AvailabilityStatusText='Niet op het werk' AvailabilityColor='#999900' AvailabilityStatusIndex='6' Id='313d95a6374b4086bdd3219af4651a00'></EmployeeAvailabilityStatus><EmployeeAvailabilityStatus AvailabilityStatusText='Niet beschikbaar' AvailabilityColor='#ED1C24' AvailabilityStatusIndex='0' Id='c8002018fbe046e793858371f9698874'></EmployeeAvailabilityStatus><EmployeeAvailabilityStatus AvailabilityStatusText='Beschikbaar' AvailabilityColor='#22B14C' AvailabilityStatusIndex='1' Id='b205ee70753b445a9d3e905405b87f9e'></EmployeeAvailabilityStatus></EmployeeAvailabilityStatuses>", LastChangedDate = DateTime.Now, NamespaceFqdn = GetType().Namespace, HelpContextKey = "HELP_EMPLOYEESAVAILABILITYTATUS_CONFIGURATION",IsEncrypted=false , IsSettingVisible =true, IsAdvanced = false, NameKey = "HANDLERSETTINGNAME_EMPLOYEESAVAILABILITYTATUS", ValueType = ConfigurationValueType.EditEmployeeAvailabilityStatusDetails,DisplayOrder=2,IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant },
                new ConfigurationVariableDto() {Name = "LOGGINGLEVEL",Value = "0", LastChangedDate = DateTime.Now, NamespaceFqdn = GetType().Namespace, HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",IsEncrypted=false , IsSettingVisible =true, IsAdvanced = true, NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL", ValueType = ConfigurationValueType.Options,DisplayOrder=3,IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant }
            };
        }
    }
}
