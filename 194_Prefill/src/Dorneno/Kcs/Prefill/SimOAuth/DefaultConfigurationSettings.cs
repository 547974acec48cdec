/*
 * Builds the default configuration entries for the SimOAuth prefill handler. Each entry is a
 * ConfigurationVariableDto carrying a key name, a default value, this class's namespace, a help
 * key, a value type, encryption and visibility flags, and a display order. GetSettingsList starts
 * a fresh list and has SetSimSiteSettings append the entries in a fixed order. The key names are
 * the ones HandlerSettings later reads from the dictionary loaded for the same namespace.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Prefill.SimOAuth
{
    /// <summary> 
	/// DefaultConfigurationSettings
	/// </summary>
	[SchemaAttribute(ClassType.HANDLERSETTING)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Shared by GetSettingsList and SetSimSiteSettings. It must be created before
        /// SetSimSiteSettings runs, or the first Add throws a NullReferenceException.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;

        /// <summary>
		/// Constructor
		/// </summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// Gets the default settings of the SimOAuth handler
        /// </summary>
        /// <returns>IList of ConfigurationVariableDto list</returns>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list on every call means repeated calls return eight entries each time instead
            // of piling up duplicates.
            settingsList = new List<ConfigurationVariableDto>();
            SetSimSiteSettings();
            return settingsList;
        }

        /// <summary>
        /// Appends eight entries in display-order sequence. Each one gets LastChangedDate set to
        /// the local time at which the list is built.
        /// </summary>
        private void SetSimSiteSettings()
        {            
            // The enable switch is a BOOLEAN holding the text "FALSE", so the handler starts out
            // disabled. Its value does not vary by environment.
            ConfigurationVariableDto handlerEnabled = new ConfigurationVariableDto();
            handlerEnabled.Name = "HANDLERENABLED";
            handlerEnabled.Value = "FALSE";
            // GetType().Namespace yields this class's namespace, which is the same string
            // HandlerSettings.FillSettings passes when loading the handler's settings. Moving the
            // class to another namespace would separate the defaults from the values that are
            // read.
            handlerEnabled.NamespaceFqdn = this.GetType().Namespace;
            handlerEnabled.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            handlerEnabled.ValueType = ConfigurationValueType.BOOLEAN;
            handlerEnabled.LastChangedDate = System.DateTime.Now;
            handlerEnabled.IsEncrypted = false;
            handlerEnabled.IsSettingVisible = true;
            handlerEnabled.IsAdvanced = true;
            handlerEnabled.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            handlerEnabled.DisplayOrder = 1;
            handlerEnabled.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(handlerEnabled);

            // HandlerSettings.ClientId reads this value, and FetchTokenFromEndpoint sends it as
            // client_id. It is flagged environment-dependent, so each environment can hold its own
            // value.
            ConfigurationVariableDto clientId = new ConfigurationVariableDto();
            clientId.Name = "CLIENTID";
            clientId.Value = "dorneno";
            clientId.NamespaceFqdn = this.GetType().Namespace;
            clientId.HelpContextKey = "HELP_PREFILLHANDLERSSIMOAUTH_CLIENTID_CONFIGURATION";
            clientId.ValueType = ConfigurationValueType.STRING;
            clientId.LastChangedDate = System.DateTime.Now;
            clientId.IsEncrypted = false;
            clientId.IsSettingVisible = true;
            clientId.IsAdvanced = true;
            clientId.NameKey = "HANDLERSETTINGNAME_CLIENTID";
            clientId.DisplayOrder = 2;
            clientId.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(clientId);

            // The secret's default is empty, and it is marked encrypted both by its value type and
            // by IsEncrypted. HandlerSettings.ClientSecret returns it, and it is sent as
            // client_secret in the token request.
            ConfigurationVariableDto clientSecret = new ConfigurationVariableDto();
            clientSecret.Name = "CLIENTSECRET";
            clientSecret.Value = "";
            clientSecret.NamespaceFqdn = this.GetType().Namespace;
            clientSecret.HelpContextKey = "HELP_PREFILLHANDLERSSIMOAUTH_CLIENTSECRET_CONFIGURATION";
            clientSecret.ValueType = ConfigurationValueType.Encrypted;
            clientSecret.LastChangedDate = System.DateTime.Now;
            clientSecret.IsEncrypted = true;
            clientSecret.IsSettingVisible = true;
            clientSecret.IsAdvanced = true;
            clientSecret.NameKey = "HANDLERSETTINGNAME_CLIENTSECRET";
            clientSecret.DisplayOrder = 2;
            clientSecret.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(clientSecret);

            // The value type is StringList, but the default holds a single DTO type name.
            // HandlerSettings.RequiredPrefilledEntityFqdn returns the stored text without
            // splitting it.
            ConfigurationVariableDto requiredPrefilledEntityFqdn = new ConfigurationVariableDto();
            requiredPrefilledEntityFqdn.Name = "REQUIREDPREFILLEDENTITYFQDN";
            requiredPrefilledEntityFqdn.Value = "Dorneno.Kcs.Persons.Dtos.PersonDto";
            requiredPrefilledEntityFqdn.NamespaceFqdn = this.GetType().Namespace;
            requiredPrefilledEntityFqdn.HelpContextKey = "HELP_PREFILLHANDLERSSIMOAUTH_REQUIREDPREFILLEDENTITYFQDN_CONFIGURATION";
            requiredPrefilledEntityFqdn.ValueType = ConfigurationValueType.StringList;
            requiredPrefilledEntityFqdn.LastChangedDate = System.DateTime.Now;
            requiredPrefilledEntityFqdn.IsEncrypted = false;
            requiredPrefilledEntityFqdn.IsSettingVisible = true;
            requiredPrefilledEntityFqdn.IsAdvanced = true;
            requiredPrefilledEntityFqdn.NameKey = "HANDLERSETTINGNAME_REQUIREDPREFILLEDENTITYFQDN";
            requiredPrefilledEntityFqdn.DisplayOrder = 3;
            requiredPrefilledEntityFqdn.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(requiredPrefilledEntityFqdn);

            // SimOAuthHelper.BuildFormUrl uses this value twice. It tests whether a link already
            // starts with it, and otherwise puts it in front of the link.
            ConfigurationVariableDto simFormEndpoint = new ConfigurationVariableDto();
            simFormEndpoint.Name = "SIMFORMENDPOINT";
            simFormEndpoint.Value = "http://forms.example/frontend/simform/kcs";
            simFormEndpoint.NamespaceFqdn = this.GetType().Namespace;
            simFormEndpoint.HelpContextKey = "HELP_PREFILLHANDLERSSIMOAUTH_SIMFORMENDPOINT_CONFIGURATION";
            // The endpoints are stored encrypted, like the client secret.
            simFormEndpoint.ValueType = ConfigurationValueType.Encrypted;
            simFormEndpoint.LastChangedDate = System.DateTime.Now;
            simFormEndpoint.IsEncrypted = true;
            simFormEndpoint.IsSettingVisible = true;
            simFormEndpoint.IsAdvanced = true;
            simFormEndpoint.NameKey = "HANDLERSETTINGNAME_SIMFORMENDPOINT";
            simFormEndpoint.DisplayOrder = 4;
            simFormEndpoint.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(simFormEndpoint);

            // FetchTokenFromEndpoint posts its form-encoded credential request to this address.
            ConfigurationVariableDto simIdEndpoint = new ConfigurationVariableDto();
            simIdEndpoint.Name = "SIMIDENDPOINT";
            simIdEndpoint.Value = "https://identity.example/connect/token";
            simIdEndpoint.NamespaceFqdn = this.GetType().Namespace;
            simIdEndpoint.HelpContextKey = "HELP_PREFILLHANDLERSSIMOAUTH_SIMIDENDPOINT_CONFIGURATION";
            simIdEndpoint.ValueType = ConfigurationValueType.Encrypted;
            simIdEndpoint.LastChangedDate = System.DateTime.Now;
            simIdEndpoint.IsEncrypted = true;
            simIdEndpoint.IsSettingVisible = true;
            simIdEndpoint.IsAdvanced = true;
            simIdEndpoint.NameKey = "HANDLERSETTINGNAME_SIMIDENDPOINT";
            simIdEndpoint.DisplayOrder = 5;
            simIdEndpoint.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(simIdEndpoint);

            // Sent as the grant_type form field. The default selects the client credentials flow,
            // in which only the client id and secret identify the caller.
            ConfigurationVariableDto simGrantType = new ConfigurationVariableDto();
            simGrantType.Name = "SIMGRANTTYPE";
            simGrantType.Value = "client_credentials";
            simGrantType.NamespaceFqdn = this.GetType().Namespace;
            simGrantType.HelpContextKey = "HELP_PREFILLHANDLERSSIMOAUTH_GRANTTYPE_CONFIGURATION";
            simGrantType.ValueType = ConfigurationValueType.STRING;
            simGrantType.LastChangedDate = System.DateTime.Now;
            simGrantType.IsEncrypted = false;
            simGrantType.IsSettingVisible = true;
            simGrantType.IsAdvanced = true;
            simGrantType.NameKey = "HANDLERSETTINGNAME_SIMGRANTTYPE";
            simGrantType.DisplayOrder = 6;
            simGrantType.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(simGrantType);

            // Sent as the scope form field of the token request.
            ConfigurationVariableDto simScope = new ConfigurationVariableDto();
            simScope.Name = "SIMSCOPE";
            simScope.Value = "kcs";
            simScope.NamespaceFqdn = this.GetType().Namespace;
            simScope.HelpContextKey = "HELP_PREFILLHANDLERSSIMOAUTH_SIMSCOPE_CONFIGURATION";
            simScope.ValueType = ConfigurationValueType.STRING;
            simScope.LastChangedDate = System.DateTime.Now;
            simScope.IsEncrypted = false;
            simScope.IsSettingVisible = true;
            simScope.IsAdvanced = true;
            simScope.NameKey = "HANDLERSETTINGNAME_SIMSCOPE";
            simScope.DisplayOrder = 7;
            simScope.IsEnvironmentDependant = EnvironmentDependancyStatus.True;
            settingsList.Add(simScope);

            // The default is the text "0" with the LoggingLevel value type, and it does not depend
            // on the environment. HandlerSettings converts the stored text to an integer and casts
            // it to the LoggingLevel enum.
            ConfigurationVariableDto loggingLevel = new ConfigurationVariableDto();
            loggingLevel.Name = "LOGGINGLEVEL";
            loggingLevel.Value = "0";
            loggingLevel.NamespaceFqdn = this.GetType().Namespace;
            loggingLevel.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            loggingLevel.ValueType = ConfigurationValueType.LoggingLevel;
            loggingLevel.LastChangedDate = System.DateTime.Now;
            loggingLevel.IsEncrypted = false;
            loggingLevel.IsSettingVisible = true;
            loggingLevel.IsAdvanced = true;
            loggingLevel.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            loggingLevel.DisplayOrder = 8;
            loggingLevel.IsEnvironmentDependant = EnvironmentDependancyStatus.False;
            settingsList.Add(loggingLevel);
        }

    }
}
