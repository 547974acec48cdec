/*
 * Builds the default configuration variables for this RSS news handler: five entries, each with a
 * name, a default value, a value type and display and help metadata. GetSettingsList starts a new
 * list and fills it through SetFeedUrlsSettings, so every call returns a fresh list and never
 * changes a list returned earlier. HandlerSettings reads these entries back by name: FEEDURLS
 * becomes the pipe-separated feed list, CONFIGURERSSFEEDS the XML of RssFeed elements and
 * RESULTPERRESPONSE the chunk size for search responses.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.News.Rss
{
    /// <summary>Actual Class for configuring the Settings.</summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        /// <summary>
        /// Holds only the list being filled by the latest GetSettingsList call; SetFeedUrlsSettings
        /// adds to it and needs it to be non-null first.
        /// </summary>
        private List<ConfigurationVariableDto> settingsList;

        /// <summary>Default constructor</summary>
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>method to get the default settings</summary> 
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Replaced on every call, so entries from an earlier call are not added twice.
            settingsList = new List<ConfigurationVariableDto>();
            // Entries are added in this order (FEEDURLS, HANDLERENABLED, CONFIGURERSSFEEDS,
            // RESULTPERRESPONSE, LOGGINGLEVEL), which differs from their DisplayOrder values.
            SetFeedUrlsSettings();
            return settingsList;
        }

        /// <summary>Method to set FeedUrls Settings</summary>
        private void SetFeedUrlsSettings()
        {
            // Each entry gets a new DTO; reusing the variable after an Add would otherwise
            // overwrite the object already stored in the list.
            var oconfigurationVariable = new ConfigurationVariableDto();
            // GetNewsMessagesHandler reads this value through HandlerSettings.FeedUrls and splits
            // it on '|', so the single default URL gives one feed.
            oconfigurationVariable.Name = "FEEDURLS";
            oconfigurationVariable.Value = "http://www.nu.nl/feeds/rss/algemeen.rss";
            // Every entry is tagged with this class's namespace, the same string that
            // HandlerSettings.FillSettings passes when it loads settings.
            oconfigurationVariable.NamespaceFqdn = GetType().Namespace;
            oconfigurationVariable.HelpContextKey = "HELP_NEWSHANDLERSRSS_FEEDURLS";
            // MultipleStrings matches the '|' separated form this value is split into.
            oconfigurationVariable.ValueType = ConfigurationValueType.MultipleStrings;           
            // Each entry is stamped separately with local time when the list is built, so the
            // timestamps can differ slightly within one list.
            oconfigurationVariable.LastChangedDate = DateTime.Now;
            oconfigurationVariable.IsEncrypted = true;
            oconfigurationVariable.IsSettingVisible = true;
            oconfigurationVariable.IsAdvanced = true;
            oconfigurationVariable.NameKey = "HANDLERSETTINGNAME_FEEDURLS";
            // Display orders are HANDLERENABLED 1, FEEDURLS 2, CONFIGURERSSFEEDS 3,
            // RESULTPERRESPONSE 5 and LOGGINGLEVEL 6; the value 4 is not used here.
            oconfigurationVariable.DisplayOrder = 2;
            oconfigurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(oconfigurationVariable);

            oconfigurationVariable = new ConfigurationVariableDto();
            oconfigurationVariable.Name = "HANDLERENABLED";
            oconfigurationVariable.Value = "TRUE";
            oconfigurationVariable.NamespaceFqdn = GetType().Namespace;
            oconfigurationVariable.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            oconfigurationVariable.ValueType = ConfigurationValueType.Boolean;            
            oconfigurationVariable.LastChangedDate = DateTime.Now;
            oconfigurationVariable.IsEncrypted = false;
            oconfigurationVariable.IsSettingVisible = true;
            oconfigurationVariable.IsAdvanced = true;
            oconfigurationVariable.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            // HANDLERENABLED is shown first.
            oconfigurationVariable.DisplayOrder = 1;
            oconfigurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(oconfigurationVariable);

            oconfigurationVariable = new ConfigurationVariableDto();
            // SearchNewsHandler parses this XML and reads the SourceName, UrlAddress and ColorCode
            // attributes from every RssFeed element, so any feed added here needs all three
            // attributes.
            oconfigurationVariable.Name = "CONFIGURERSSFEEDS";
            oconfigurationVariable.Value = "<RssFeeds>" +
              "   <RssFeed SourceName=\"KCS nieuws\" UrlAddress=\"http://www.nu.nl/feeds/rss/algemeen.rss\" ColorCode=\"#00AAFF\"/>" +
              " </RssFeeds>";
            oconfigurationVariable.NamespaceFqdn = GetType().Namespace;
            oconfigurationVariable.HelpContextKey = "HELP_CONFIGURERSSFEEDS_CONFIGURATION";
            // CONFIGURERSSFEEDS is the only entry not marked advanced.
            oconfigurationVariable.ValueType = ConfigurationValueType.RssFeeds;
            oconfigurationVariable.LastChangedDate = DateTime.Now;
            oconfigurationVariable.IsEncrypted = false;
            oconfigurationVariable.IsSettingVisible = true;
            oconfigurationVariable.IsAdvanced = false;
            oconfigurationVariable.NameKey = "HANDLERSETTINGNAME_CONFIGURERSSFEEDS";
            oconfigurationVariable.DisplayOrder = 3;
            oconfigurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(oconfigurationVariable);

            oconfigurationVariable = new ConfigurationVariableDto();
            oconfigurationVariable.Name = "RESULTPERRESPONSE";
            // Matches the fallback of 20 that HandlerSettings.ResultPerResponse uses when the
            // stored value cannot be parsed.
            oconfigurationVariable.Value = "20";
            oconfigurationVariable.NamespaceFqdn = GetType().Namespace;            
            oconfigurationVariable.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            oconfigurationVariable.ValueType = ConfigurationValueType.Number;            
            oconfigurationVariable.LastChangedDate = DateTime.Now;
            oconfigurationVariable.IsEncrypted = false;
            oconfigurationVariable.IsSettingVisible = true;
            oconfigurationVariable.IsAdvanced = true;
            oconfigurationVariable.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            oconfigurationVariable.DisplayOrder = 5;
            oconfigurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(oconfigurationVariable);

            oconfigurationVariable = new ConfigurationVariableDto();
            oconfigurationVariable.Name = "LOGGINGLEVEL";
            oconfigurationVariable.Value = "0";
            oconfigurationVariable.NamespaceFqdn = GetType().Namespace;
            oconfigurationVariable.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            // The value "0" is stored as a string and converted to a LoggingLevel when it is read.
            oconfigurationVariable.ValueType = ConfigurationValueType.LoggingLevel;            
            oconfigurationVariable.LastChangedDate = DateTime.Now;
            oconfigurationVariable.IsEncrypted = false;
            oconfigurationVariable.IsSettingVisible = true;
            oconfigurationVariable.IsAdvanced = true;
            oconfigurationVariable.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            oconfigurationVariable.DisplayOrder = 6;
            oconfigurationVariable.IsEnvironmentDependant = EnvironmentDependancyStatus.None;
            settingsList.Add(oconfigurationVariable);            
        }        
    }
}
