/*
 * Builds the handler's default configuration: each call to GetSettingsList puts a new list in the
 * settingsList field, has SetReportSettings append eleven ConfigurationVariableDto entries to it,
 * and returns that list. Every entry is tagged with this class's namespace, marked visible,
 * advanced and unencrypted, and stamped with the local time at which it was built.
 * SetReportSettings is private and is reached only after GetSettingsList has created the list, so
 * its Add calls always have a list to add to.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Each entry's NamespaceFqdn is this class's namespace, "Dorneno.Kcs.Reports.Native".
    /// HandlerSettings.FillSettings reads its settings back under that same string, so moving this
    /// class to another namespace would split the stored defaults from the reader.
    /// </summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds the list being built. GetSettingsList and SetReportSettings share it instead of
        /// passing it as an argument, and each GetSettingsList call replaces it.
        /// </summary>
        IList<ConfigurationVariableDto> settingsList;

        #region IDefaultConfigurationSettings Members

        /// <summary>
        /// Returns a new list on every call, so editing one returned list does not change a list
        /// given to another caller. LastChangedDate values differ between calls because each call
        /// reads DateTime.Now again.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Must run before SetReportSettings, whose Add calls assume the field already holds a
            // list.
            settingsList = new List<ConfigurationVariableDto>();
            this.SetReportSettings();
            return settingsList;
        }
        #endregion

        #region Set Fixed Values

        /// <summary>
        /// Appends the entries in a fixed sequence that is not their DisplayOrder sequence: in list
        /// order their DisplayOrder values run 4, 5, 3, 1, 2, 6, 7, 9, 8, 10, 11. Each value from 1
        /// to 11 is used exactly once, so list position and display position differ.
        /// </summary>
        private void SetReportSettings()
        {
            // The working-hour start is stored as the plain string "8:00" with ValueType String,
            // not as a time value. This entry and the next two are the only ones marked
            // environment dependent.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "WORKINGHOURSTARTTIME",
                Value = "8:00",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_REPORTHANDLERSNATIVE_WORKINGHOURSTARTTIME",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WORKINGHOURSTARTTIME",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            });
            // Pairs with the start time above and uses the 24-hour form, so the default working
            // day runs from 8:00 to 18:00, which is ten hours.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "WORKINGHOURENDTIME",
                Value = "18:00",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_REPORTHANDLERSNATIVE_WORKINGHOURENDTIME",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_WORKINGHOURENDTIME",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            });
            // This StringList defaults to the empty string, so no locations are configured out of
            // the box.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name="DEFAULTLOCATIONS",
                Value="",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_REPORTHANDLERSNATIVE_DEFAULTLOCATIONS",
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_DEFAULTLOCATIONS",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.True
            });
            
            // The enabled flag is typed List with the value "TRUE". Its DisplayOrder of 1 puts it
            // first, although it is the fourth entry added.
            settingsList.Add(new ConfigurationVariableDto
                                 {
                                     Name = "HANDLERENABLED",
                                     Value = "TRUE",
                                     NamespaceFqdn = this.GetType().Namespace,
                                     HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
                                     ValueType = ConfigurationValueType.List,
                                     LastChangedDate = DateTime.Now,
                                     IsEncrypted = false,
                                     IsSettingVisible = true,
                                     IsAdvanced = true,
                                     NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                                     DisplayOrder = 1,
                                     IsEnvironmentDependant = EnvironmentDependancyStatus.False
                                 });

            // HandlerSettings.IncludeWeekend reads this key with Boolean.Parse, which ignores
            // case, so "FALSE" parses to false. That property also falls back to false when the
            // key is missing or does not parse, so the stored default and the fallback agree.
            settingsList.Add(new ConfigurationVariableDto
            {                
                Name = "INCLUDEWEEKEND",
                Value="FALSE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_INCLUDEWEEKEND_CONFIGURATION",
                ValueType = ConfigurationValueType.List,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_INCLUDEWEEKEND",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            });

            // The default is true, which is also what HandlerSettings.FirstDayAsBusinessDay
            // returns when this key is absent or does not parse. FillSettings copies that value
            // into Dorneno.Kcs.Reports.DataSource.Helper.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "FIRSTDAYASBUSINESSDAY",
                Value = "TRUE",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_FIRSTDAYASBUSINESSDAY_CONFIGURATION",
                ValueType = ConfigurationValueType.List,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_FIRSTDAYASBUSINESSDAY",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            });

            // Because the entry is typed Integer, its default is kept as the digit string "0"
            // rather than as a number.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            });

            // Its DisplayOrder of 9 places it after INCLUDEBULKHANDLE (8), even though this entry
            // is added first.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "EXPORTCONTACTTYPE",
                Value = "-1",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_EXPORTCONTACTTYPE_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_EXPORTCONTACTTYPE",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            });
            
            // This flag is written "True", while others use "TRUE" or "FALSE". Boolean.Parse in
            // HandlerSettings.IncludeBulkHandle accepts either case, and that property falls back
            // to true when the key is missing.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "INCLUDEBULKHANDLE",
                Value = "True",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_INCLUDEBULKHANDLE_CONFIGURATION",
                ValueType = ConfigurationValueType.List,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_INCLUDEBULKHANDLE",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            });
                        
            // The Text value holds an ExportContactSettings XML document with one
            // ExportContactSetting element per export field, each carrying DisplayName, Name and
            // IsEnabled attributes. HandlerSettings.FillExportContactSettings keeps only elements
            // whose IsEnabled parses to false. With this default the excluded fields are
            // CustomerRole and Tags, which GetOrder maps to 13 and 14. The backslash-escaped
            // quotes are C# string escapes, so the stored text contains plain double quotes.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "CONFIGUREEXPORTCONTACT",
                Value = "<ExportContactSettings><ExportContactSetting DisplayName=\"_DEPARTMENT_ID_\" Name=\"DepartmentId\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto.EndDate\" Name=\"HandledOn\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"_HANDLER_ID_\" Name=\"HandlerId\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"_PRODUCT_\" Name=\"Product\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto.Subject\" Name=\"Question\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto.Id\" Name=\"Id\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto.ContactType\" Name=\"Channel\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto.CaseNumber\" Name=\"CaseNumber\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"_FORWARDED_TO_TYPE_\" Name=\"ForwardedToType\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"_FORWARDED_TO_\" Name=\"ForwardedTo\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"_HANDLED_ON_BEHALF_TYPE_\" Name=\"HandledOnBehalfType\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"_HANDLED_ON_BEHALF_\" Name=\"HandledOnBehalf\" IsEnabled=\"True\"/><ExportContactSetting DisplayName=\"Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto.CustomerRole\" Name=\"CustomerRole\" IsEnabled=\"False\"/><ExportContactSetting DisplayName=\"Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto.TagList\" Name=\"Tags\" IsEnabled=\"False\"/></ExportContactSettings>",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_CONFIGUREEXPORTCONTACT_CONFIGURATION",
                ValueType = ConfigurationValueType.Text,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CONFIGUREEXPORTCONTACT",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            });
         
            // The default "False" matches the false that
            // HandlerSettings.UseCreatedDateAsCallbackDate returns when this key is absent or is
            // not a boolean.
            settingsList.Add(new ConfigurationVariableDto
            {
                Name = "USECREATEDDATEASCALLBACKDATE",
                Value = "False",
                NamespaceFqdn = this.GetType().Namespace,
                HelpContextKey = "HELP_USECREATEDDATEASCALLBACKDATE_CONFIGURATION", 
                ValueType = ConfigurationValueType.List,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USECREATEDDATEASCALLBACKDATE",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.False
            });
        }
        #endregion
    }
}
