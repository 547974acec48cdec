/*
 * Builds the handler's default configuration catalogue. GetSettingsList starts a new list in the
 * settingsList field, and SetXSLTTemplateSettings then appends 23 ConfigurationVariableDto entries
 * to it in a fixed order. Each entry pairs a setting name with a default value held as a string.
 * It also carries a value type, resource keys for its label and help text, a display order, and
 * flags for encryption, visibility and the advanced group. Every entry is tagged with the
 * namespace of the running type and stamped with the local time at build time. HandlerSettings, in
 * the same namespace, reads many of these names back as dictionary keys.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Exchange
{
    /// <summary>
    /// Supplies the default settings for this handler through IDefaultConfigurationSettings. The
    /// list is built anew on each request, so nothing is cached between calls.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        #region Private Fields

        /// <summary>
        /// Replaced on every GetSettingsList call. A list returned by an earlier call is a separate
        /// object, so later calls do not change it.
        /// </summary>
        private IList<ConfigurationVariableDto> settingsList;

        #endregion Private Fields

        #region Constructor

        public DefaultConfigurationSettings()
        {
        }

        #endregion Constructor

        #region IDefaultConfigurationSettings Members
        /// <summary>
        /// Returns all 23 defaults in the order SetXSLTTemplateSettings adds them. Because the list
        /// is rebuilt each time, LastChangedDate on every entry reflects this call's time.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // This must run before SetXSLTTemplateSettings, which only appends to the field. On a
            // fresh instance the field is null, so skipping this line would make the first Add
            // throw NullReferenceException.
            settingsList = new List<ConfigurationVariableDto>();
            SetXSLTTemplateSettings();
            return settingsList;
        }

        /// <summary>
        /// Fills settingsList by building one DTO at a time and adding it. The same local variable
        /// is reused, and a new object is created before each block, so no entry shares state with
        /// another.
        /// </summary>
        private void SetXSLTTemplateSettings()
        {
            var newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGESERVER";
            newSetting.Value = "";
            // GetType() gives the runtime type. For this class the result is the same namespace
            // string that HandlerSettings passes to GetSettingsForHandler. A derived class in
            // another namespace would tag every entry with that other namespace instead.
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGESERVER_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            // DateTime.Now is local time and is read again for each entry, so the stamps can
            // differ slightly across the list.
            newSetting.LastChangedDate = DateTime.Now;
            // String credentials and connection details in this list are flagged encrypted. The
            // numeric, boolean and date settings are not.
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGESERVER";
            // Six entries share DisplayOrder 2: EXCHANGESERVER, EXCHANGELOGONNAME,
            // EXCHANGEPASSWORD, IGNORESSLERRORS, EXCHANGEDOMAIN and UPDATETIMEINTERVAL. This value
            // alone therefore does not order them among themselves.
            newSetting.DisplayOrder = 2;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGELOGONNAME";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGELOGONNAME_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGELOGONNAME";
            newSetting.DisplayOrder = 2;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);


            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGEPASSWORD";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGEPASSWORD_CONFIGURATION";
            // Only this entry and OAUTHCLIENTSECRET use the Password value type. Every other
            // credential-like entry is a plain String.
            newSetting.ValueType = ConfigurationValueType.Password;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGEPASSWORD";
            newSetting.DisplayOrder = 2;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "HANDLERENABLED";
            // Boolean defaults are stored as the text "TRUE" or "FALSE". bool.TryParse, which
            // HandlerSettings uses for its flags, ignores case, so "TRUE" reads as true.
            newSetting.Value = "TRUE";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Boolean;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // DisplayOrder 1 is the lowest value in the list.
            newSetting.DisplayOrder = 1;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "IGNORESSLERRORS";
            // With this default, HandlerSettings.IgnoreSslErrors returns false. It returns true
            // only when the stored text parses as true.
            newSetting.Value = "FALSE";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_IGNORESSLERRORS_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Boolean;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_IGNORESSLERRORS";
            newSetting.DisplayOrder = 2;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGEDOMAIN";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_EXCHANGEDOMAIN_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGEDOMAIN";
            newSetting.DisplayOrder = 2;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "UPDATETIMEINTERVAL";
            // This entry is typed String although it holds a number.
            // HandlerSettings.UpdateTimeInterval parses it with int.TryParse, so "15" gives 15 and
            // any non-numeric text gives 0.
            newSetting.Value = "15";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_UPDATETIMEINTERVAL_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_UPDATETIMEINTERVAL";
            newSetting.DisplayOrder = 2;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "AVAILABILITYTYPE";
            // The default is an integer index into the enum named by VariableParameter below.
            // HandlerSettings casts the parsed number straight to AvailabilityType without a range
            // check, so the stored value has to be a defined member.
            newSetting.Value = "2";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.VariableParameter = "AvailabilityType";
            newSetting.HelpContextKey = "HELP_AVAILABILITYTYPE_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Enum;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_AVAILABILITYTYPE";
            newSetting.DisplayOrder = 3;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "IMPERSONATIONACCOUNT";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_IMPERSONATIONACCOUNT_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_IMPERSONATIONACCOUNT";
            // DisplayOrder values skip from 3 to 9 here. Only their relative size matters to
            // anything ordering by this field.
            newSetting.DisplayOrder = 9;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);


            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "EXCHANGEVERSION";
            // HandlerSettings.ExchangeVersion uses its Exchange2013 fallback only when this key is
            // absent or not numeric. While this numeric default is stored, the cast value of 2
            // wins instead.
            newSetting.Value = "2";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.VariableParameter = "ExchangeVersion";
            newSetting.HelpContextKey = "HELP_EXCHANGEVERSION_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Enum;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_EXCHANGEVERSION";
            newSetting.DisplayOrder = 10;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "ENABLESHOWASAVAILABILITYSTATUS";
            newSetting.Value = "FALSE";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_ENABLESHOWASAVAILABILITYSTATUS_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Boolean;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            // Only three entries are not advanced: this one, ENABLEOUTOFOFFICESTATUS and
            // ENABLEFULLAGENDADEATIL. All three are boolean toggles that default to "FALSE".
            newSetting.IsAdvanced = false;
            newSetting.NameKey = "HANDLERSETTINGNAME_ENABLESHOWASAVAILABILITYSTATUS";
            newSetting.DisplayOrder = 11;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "RESULTPERRESPONSE";
            // The default of 50 differs from the fallback of 20 in
            // HandlerSettings.ResultPerResponse. That fallback applies only when the stored text
            // is missing or Int32.Parse rejects it.
            newSetting.Value = "50";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Integer;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            newSetting.DisplayOrder = 12;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "DURATIONTIMETOFETCHAVAILABILITY";
            // The default of 60 equals the fallback in
            // HandlerSettings.DurationTimeToFetchAvailability. A missing or unparsable value
            // therefore gives the same result as this default.
            newSetting.Value = "60";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            // VariableParameter is set on both duration settings even though their value type is
            // Integer. The two enum entries further down, LOGGINGLEVEL and AUTHENTICATIONMODE,
            // leave it unset.
            newSetting.VariableParameter = "DurationTimeToFetchAvailability";
            newSetting.HelpContextKey = "HELP_DURATIONTIMETOFETCHAVAILABILITY_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Integer;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_DURATIONTIMETOFETCHAVAILABILITY";
            newSetting.DisplayOrder = 13;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "DURATIONTOFETCHEMPLOYEEOUTOFOFFICE";
            // The default of 24 equals the fallback in
            // HandlerSettings.DurationToFetchEmployeeOutOfOffice.
            newSetting.Value = "24";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.VariableParameter = "DurationToFetchEmployeeOutOfOffice";
            newSetting.HelpContextKey = "HELP_DURATIONTOFETCHEMPLOYEEOUTOFOFFICE_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Integer;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_DURATIONTOFETCHEMPLOYEEOUTOFOFFICE";
            newSetting.DisplayOrder = 14;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);


            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "ENABLEOUTOFOFFICESTATUS";
            newSetting.Value = "FALSE";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_ENABLEOUTOFOFFICESTATUS_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Boolean;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = false;
            newSetting.NameKey = "HANDLERSETTINGNAME_ENABLEOUTOFOFFICESTATUS";
            newSetting.DisplayOrder = 15;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            // The name is matched character for character by the key that
            // HandlerSettings.EnableFullAgendaDeatil looks up. Both strings have to change
            // together.
            newSetting.Name = "ENABLEFULLAGENDADEATIL";
            newSetting.Value = "FALSE";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_ENABLEFULLAGENDADEATIL_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Boolean;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = false;
            newSetting.NameKey = "HANDLERSETTINGNAME_ENABLEFULLAGENDADEATIL";
            newSetting.DisplayOrder = 16;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "LOGGINGLEVEL";
            // HandlerSettings reads the logging level with Convert.ToInt32. RefreshAppSettings
            // compares the old and new levels to update the logging configuration.
            newSetting.Value = "0";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Enum;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            newSetting.DisplayOrder = 17;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "AUTHENTICATIONMODE";
            // HandlerSettings.AuthenticationMode casts the converted number without a range check.
            // It falls back to Basic only when the lookup or the conversion throws.
            newSetting.Value = "0";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_AUTHENTICATIONMODE_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Enum;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_AUTHENTICATIONMODE";
            newSetting.DisplayOrder = 18;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "OAUTHAPPLICATIONID";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_OAUTHAPPLICATIONID_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            // For the four OAuth settings, the label keys drop the OAUTH prefix that their names
            // and help keys carry. Resource lookups must use these exact strings.
            newSetting.NameKey = "HANDLERSETTINGNAME_APPLICATIONID";
            newSetting.DisplayOrder = 19;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "OAUTHTENANTID";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_OAUTHTENANTID_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_TENANTID";
            newSetting.DisplayOrder = 20;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "OAUTHCLIENTSECRET";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_OAUTHCLIENTSECRET_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.Password;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_CLIENTSECRET";
            newSetting.DisplayOrder = 21;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "OAUTHSCOPEURLS";
            // Holds a single scope. HandlerSettings.OAuthScopeUrls splits this value on '|', so
            // several scopes are stored joined by that character.
            newSetting.Value = "https://outlook.office.com/.default";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_OAUTHSCOPEURLS_CONFIGURATION";
            newSetting.ValueType = ConfigurationValueType.String;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = true;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_SCOPEURLS";
            newSetting.DisplayOrder = 22;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);

            newSetting = new ConfigurationVariableDto();
            newSetting.Name = "TOKENEXPIRYDATE";
            newSetting.Value = "";
            newSetting.NamespaceFqdn = this.GetType().Namespace;
            newSetting.HelpContextKey = "HELP_TOKENEXPIRYDATE_CONFIGURATION";
            // The DateTime type starts with an empty default, so nothing is set until a value is
            // stored. Its DisplayOrder of 23 is the highest in the list.
            newSetting.ValueType = ConfigurationValueType.DateTime;
            newSetting.LastChangedDate = DateTime.Now;
            newSetting.IsEncrypted = false;
            newSetting.IsSettingVisible = true;
            newSetting.IsAdvanced = true;
            newSetting.NameKey = "HANDLERSETTINGNAME_TOKENEXPIRYDATE";
            newSetting.DisplayOrder = 23;
            newSetting.IsEnvironmentDependant = EnvironmentDependancyStatus.NotDependant;
            settingsList.Add(newSetting);
        }
        #endregion
    }
}
