/*
 * Builds the default configuration for the Twitter handler as a fresh list of thirteen variable
 * DTOs. They cover an enable flag, paging, four credentials, account and search settings, logging
 * and timing options. The single method keeps no state between calls. Every call creates new DTO
 * objects, stamps each with the current local time and returns them in the order they were added.
 * Each entry carries its value as text plus metadata: value type, help and name keys, encryption,
 * visibility, advanced flag and display order.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.SocialMedia.Twitter
{
    /// <summary>
    /// Implements IDefaultConfigurationSettings and carries the ClassType.Configuration schema tag;
    /// it has no fields, so any instance gives the same defaults apart from the timestamps.
    /// </summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Empty constructor: nothing has to be set up before GetSettingsList is called, and
        /// nothing is cached between calls.
        /// </summary>
        public DefaultConfigurationSettings()
        { }
        /// <summary>
        /// Returns a newly built list each time, so a caller may add, remove or edit entries
        /// without affecting later calls. Every value is stored as a string whatever its ValueType,
        /// e.g. the Bool default is the text TRUE and the Int default is the text 20, so anything
        /// reading these must interpret the text according to ValueType.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Collects the DTOs in insertion order; the returned list keeps that order, and
            // DisplayOrder is a separate property that this method does not sort by.
            List<Configuration.Dtos.ConfigurationVariableDto> tmpDefaultConfig = new List<Configuration.Dtos.ConfigurationVariableDto>();
            // Only the first DTO is created here; each later block makes a fresh instance before
            // filling it, because the list holds references and reusing one object would turn
            // every entry into the same variable.
            Configuration.Dtos.ConfigurationVariableDto tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();

            #region Configuration Setup

            #region Configuration Variable 1 of N

            // Handler enable flag, on by default; it is both visible and marked advanced.
            tmpConfigVarDto.Name = "HANDLERENABLED";
            tmpConfigVarDto.Value = "TRUE";
            // GetType() returns the runtime type, so a subclass declared in another namespace
            // would tag every entry with its own namespace rather than this one.
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            tmpConfigVarDto.ValueType = ConfigurationValueType.Bool;
            // DateTime.Now is read separately for each entry, so timestamps within one call are
            // local time and may differ slightly from one entry to the next.
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            tmpConfigVarDto.DisplayOrder = 1;
            // Every entry built by this method is marked environment independent.
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 2 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            // Results per response, default 20; this value is independent of the count written
            // into the search address default further down.
            tmpConfigVarDto.Name = "RESULTPERRESPONSE";
            tmpConfigVarDto.Value = "20";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            tmpConfigVarDto.ValueType = ConfigurationValueType.Int;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            tmpConfigVarDto.DisplayOrder = 2;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 3 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            // This and the next three entries follow one pattern: empty default, IsEncrypted true
            // and IsSettingVisible false, so they have to be supplied later and are not shown
            // among the visible settings.
            tmpConfigVarDto.Name = "CONSUMERAPIKEY";
            tmpConfigVarDto.Value = "";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_TWITTER_CONSUMERAPIKEY";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            // The encryption flag is metadata only at this point; the default assigned just above
            // is plain text, and this method encrypts nothing itself.
            tmpConfigVarDto.IsEncrypted = true;
            tmpConfigVarDto.IsSettingVisible = false;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_CONSUMERAPIKEY";
            tmpConfigVarDto.DisplayOrder = 3;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 4 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "CONSUMERAPISECRET";
            tmpConfigVarDto.Value = "";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_TWITTER_CONSUMERAPISECRET";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = true;
            tmpConfigVarDto.IsSettingVisible = false;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_CONSUMERAPISECRET";
            tmpConfigVarDto.DisplayOrder = 4;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 5 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "ACCESSTOKEN";
            tmpConfigVarDto.Value = "";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_TWITTER_ACCESSTOKEN";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = true;
            tmpConfigVarDto.IsSettingVisible = false;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_ACCESSTOKEN";
            tmpConfigVarDto.DisplayOrder = 5;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 6 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "ACCESSTOKENSECRET";
            tmpConfigVarDto.Value = "";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_TWITTER_ACCESSTOKENSECRET";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = true;
            tmpConfigVarDto.IsSettingVisible = false;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_ACCESSTOKENSECRET";
            tmpConfigVarDto.DisplayOrder = 6;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 7 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            // The screen name is hidden like the credentials, but unlike them it is not flagged as
            // encrypted.
            tmpConfigVarDto.Name = "SCREENNAME";
            tmpConfigVarDto.Value = "";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_TWITTER_SCREENNAME";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = false;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_SCREENNAME";
            tmpConfigVarDto.DisplayOrder = 7;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 8 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            // One of the four non-advanced entries, together with the account group, the direct
            // message caching time and the auto-update duration; all other entries are marked
            // advanced.
            tmpConfigVarDto.Name = "CHATENDMESSAGE";
            tmpConfigVarDto.Value = "";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_CHATENDMESSAGE_CONFIGURATION";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = false;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_CHATENDMESSAGE";
            tmpConfigVarDto.DisplayOrder = 8;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 9 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "PUBLICSEARCHURL";
            // The default is a composite format string with a {0} slot for the query term, and it
            // sets its own count of 100 inside the text rather than using RESULTPERRESPONSE.
            tmpConfigVarDto.Value = "https://api.twitter.com/1.1/search/tweets.json?q={0}&count=100";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_TWITTER_SEARCHURL";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_SEARCHURL";
            // DisplayOrder jumps from 8 to 12 here; this method assigns no entry the values 9 to
            // 11, and the remaining entries continue with 13 to 16.
            tmpConfigVarDto.DisplayOrder = 12;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 10 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "CONFIGURETWITTERACCOUNTS";
            tmpConfigVarDto.Value = "";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_CONFIGURETWITTERACCOUNTS_CONFIGURATION";
            // The only entry typed SettingGroup; its value is empty, so it carries no scalar
            // setting of its own.
            tmpConfigVarDto.ValueType = ConfigurationValueType.SettingGroup;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = false;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_CONFIGURETWITTERACCOUNTS";
            tmpConfigVarDto.DisplayOrder = 13;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 11 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "LOGGINGLEVEL";
            // Uses its own LoggingLevel value type with the text 0 as default.
            tmpConfigVarDto.Value = "0";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            tmpConfigVarDto.ValueType = ConfigurationValueType.LoggingLevel;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = true;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            tmpConfigVarDto.DisplayOrder = 14;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 12 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "DIRECTMESSAGECACHINGTIME";
            tmpConfigVarDto.Value = "2";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_DIRECTMESSAGECACHINGTIME_CONFIGURATION";
            tmpConfigVarDto.ValueType = ConfigurationValueType.String;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = false;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_DIRECTMESSAGECACHINGTIME";
            tmpConfigVarDto.DisplayOrder = 15;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #region Configuration Variable 13 of N

            tmpConfigVarDto = new Configuration.Dtos.ConfigurationVariableDto();
            tmpConfigVarDto.Name = "AUTOUPDATETIMEDURATION";
            // Int setting whose default is the text 30000.
            tmpConfigVarDto.Value = "30000";
            tmpConfigVarDto.NamespaceFqdn = this.GetType().Namespace;
            tmpConfigVarDto.HelpContextKey = "HELP_TWITTER_AUTOUPDATETIMEDURATION";
            tmpConfigVarDto.ValueType = ConfigurationValueType.Int;
            tmpConfigVarDto.LastChangedDate = DateTime.Now;
            tmpConfigVarDto.IsEncrypted = false;
            tmpConfigVarDto.IsSettingVisible = true;
            tmpConfigVarDto.IsAdvanced = false;
            tmpConfigVarDto.NameKey = "HANDLERSETTINGNAME_AUTOUPDATETIMEDURATION";
            tmpConfigVarDto.DisplayOrder = 16;
            tmpConfigVarDto.IsEnvironmentDependant = EnvironmentDependancyStatus.Independant;
            tmpDefaultConfig.Add(tmpConfigVarDto);

            #endregion

            #endregion

            // The caller receives the only reference to this freshly built list.
            return tmpDefaultConfig;
        }
    }
}
