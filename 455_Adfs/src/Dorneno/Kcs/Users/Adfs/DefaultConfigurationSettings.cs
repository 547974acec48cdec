/*
 * Builds the handler's default configuration catalogue: each call returns a fresh list of thirteen
 * ConfigurationVariableDto entries. Every entry is tagged with this type's namespace, which is the
 * same string HandlerSettings passes to ConfigurationSettings.GetSettingsForHandler, so these
 * defaults and the values read back at run time share one scope. Most Name fields are the keys
 * HandlerSettings looks up. Several Value fields repeat the fallbacks its getters use when a
 * stored value cannot be read.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Users.Adfs
{
    [Schema(ClassType.HandlerApplication)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Nothing is cached. Each call allocates new DTOs and stamps LastChangedDate with the
        /// local time of that call, so two calls never share instances.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            var defaults = new List<ConfigurationVariableDto>();

            // Each of these locals is assigned to exactly one entry below and is not used anywhere
            // else.
            var helpContextKeyHANDLERENABLED = "HELP_HANDLERENABLED_CONFIGURATION";
            var helpContextKeyRESULTPERRESPONSE = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            var helpContextKeyCACHEUSERONSTARTUP = "HELP_CACHEUSERONSTARTUP_CONFIGURATION";
            var helpContextKeyServerUrl = "HELP_SERVERURL_CONFIGURATION";
            var helpContextKeyAADClientID = "HELP_AADCLIENTID_CONFIGURATION";
            var helpContextKeyAadKey = "HELP_AADKEY_CONFIGURATION";
            var helpContextKeySyncUserGroups = "HELP_SYNCUSERGROUPS_CONFIGURATION";
            var helpContextKeyScheduleTime = "HELP_SCHEDULETIME";
            var helpContextRequestDelayTime = "HELP_REQUESTDELAYTIME";
            var helpContextKeyLoggingLevel = "HELP_LOGGINGLEVEL_CONFIGURATION";
            var helpContextKeyLogonNameFormat = "HELP_LOGONNAMEFORMAT_CONFIGURATION";
            var helpContextKeyUPNAsLogonName = "HELP_UPNASLOGONNAME_CONFIGURATION";
            var helpContextKeyTokenExpiryDate = "HELP_TOKENEXPIRYDATE_CONFIGURATION";

            // DisplayOrder does not follow list order. The entries run 1, 5, 4, 6, 2, 3, 7, 8, 11,
            // 12, 13, 14, 15, so sorting by position and sorting by DisplayOrder give different
            // sequences, and 9 and 10 are unused.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "TRUE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyHANDLERENABLED,
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // 20 matches the fallback in HandlerSettings.ResultPerResponse, which reads this value
            // with int.Parse; a non-numeric stored value falls back to the same number.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE", 
                Value = "20",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyRESULTPERRESPONSE,
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // HandlerSettings.CacheOnStartup reads this with bool.TryParse, and a failed parse
            // also yields false, so this default and an unreadable value behave alike.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "CACHEUSERONSTARTUP",
                Value = "FALSE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyCACHEUSERONSTARTUP,
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CACHEUSERONSTARTUP",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // Becomes GraphConfig.Url through HandlerSettings.ServerUrl and AdfsConfig, so the
            // Graph client is built from whatever is stored here.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "SERVERURL",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyServerUrl,
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SERVERURL",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });


            // Becomes GraphConfig.ClientId through HandlerSettings.AadClientId, whose getter
            // returns the stored string with no fallback.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "AADCLIENTID",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyAADClientID,
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_AADCLIENTID",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // Becomes GraphConfig.ClientKey through HandlerSettings.AadKey, which, like the client
            // id, is read as stored with no fallback.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "AADKEY",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyAadKey,
                ValueType = ConfigurationValueType.Encrypted,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_AADKEY",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // Stored as one semicolon-separated string that HandlerSettings.SyncUserGroups splits.
            // An empty value gives an empty list, and GetAadUsers then takes every group, so this
            // default syncs all groups.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "SYNCUSERGROUPS",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeySyncUserGroups,
                ValueType = ConfigurationValueType.StringList,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SYNCUSERGROUPS",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // Same text as the fallback in HandlerSettings.ScheduleTime, which returns the stored
            // string without parsing it.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "SCHEDULETIME",
                Value = "19:00:00",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyScheduleTime,
                ValueType = ConfigurationValueType.DateTime,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                LastChangedDate = DateTime.Now,
                NameKey = "HANDLERSETTINGNAME_SCHEDULETIME",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // HandlerSettings.RequestDelayTime parses this with int.TryParse, and a failed parse
            // also yields 0, matching this default.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "REQUESTDELAYTIME",
                Value = "0",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextRequestDelayTime,
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_REQUESTDELAYTIME",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // The name here is upper case, while HandlerSettings.LoggingLevel looks up
            // "LoggingLevel". Whether that lookup finds this entry depends on the key comparison
            // of the dictionary GetSettingsForHandler returns.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyLoggingLevel,
                ValueType = ConfigurationValueType.LoggingLevel,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // UserAdfsHelper.ParseLogonName treats this value as a set of delimiter characters and
            // keeps the text before the first of them; an empty value leaves logon names
            // unchanged.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "LOGONNAMEFORMAT",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyLogonNameFormat,
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LDAPOBJECT_LOG_ON_NAME_FORMAT",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // Lower-case "true" still reads as true because bool.TryParse ignores case. When true,
            // UserAdfsHelper uses the principal email address as the logon name instead of the
            // on-premise account name.
            defaults.Add(new ConfigurationVariableDto
            {
                Name = "UPNASLOGONNAME",
                Value = "true",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyUPNAsLogonName,
                ValueType = ConfigurationValueType.Boolean,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_UPNASLOGONNAME",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            defaults.Add(new ConfigurationVariableDto
            {
                Name = "TOKENEXPIRYDATE",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = helpContextKeyTokenExpiryDate,
                ValueType = ConfigurationValueType.Date,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_TOKENEXPIRYDATE",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant
            });

            // The list is returned in insertion order as a new mutable list that the caller owns.
            return defaults;
        }
    }
}
