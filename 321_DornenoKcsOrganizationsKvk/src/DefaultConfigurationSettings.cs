/*
 * Supplies the default handler settings for this namespace as a fresh list of seven
 * ConfigurationVariableDto entries. GetSettingsList assigns the shared field, and
 * SetVelviViaSettings then appends each entry in display order. Every entry is visible, advanced
 * and not environment dependant, and only APIURL and APIKEY are marked encrypted.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Organizations.Kvk {
   [Schema(ClassType.HANDLERSETTING)]
   public class DefaultConfigurationSettings : IDefaultConfigurationSettings {
      /// <summary>
      /// Holds the list being built. It has no value until GetSettingsList assigns it.
      /// </summary>
      private IList<ConfigurationVariableDto> settingsList;
      public DefaultConfigurationSettings() {
      }

      /// <summary>
      /// Returns the seven defaults built by SetVelviViaSettings, with new DTO objects on each
      /// call.
      /// </summary>
      public IList<ConfigurationVariableDto> GetSettingsList() {
         // A new list per call keeps repeated calls from stacking duplicates; a second call
         // returns seven entries, not fourteen.
         settingsList = new List<ConfigurationVariableDto>();
         SetVelviViaSettings();
         return settingsList;
      }

      /// <summary>
      /// Appends to settingsList in place, so it must only run after GetSettingsList has assigned a
      /// list. The reused configurationObject variable points to a new DTO before each block, so no
      /// two entries share an object.
      /// </summary>
      private void SetVelviViaSettings() {
         // GetType() gives the runtime type, so a subclass in another namespace would tag its
         // settings with that namespace instead.
         var currentNamespaceName = this.GetType().Namespace;

         // HANDLERENABLED defaults to TRUE as a Bool and is shown first.
         var configurationObject = new ConfigurationVariableDto();
         configurationObject.Name = "HANDLERENABLED";
         configurationObject.Value = "TRUE";
         configurationObject.NamespaceFqdn = currentNamespaceName;
         // HelpContextKey and NameKey follow the HELP_<NAME>_CONFIGURATION and
         // HANDLERSETTINGNAME_<NAME> patterns in every entry, and a new setting should keep the
         // same shape.
         configurationObject.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
         configurationObject.ValueType = ConfigurationValueType.Bool;
         // Each entry takes its own DateTime.Now reading in local time, so the seven timestamps
         // can differ slightly.
         configurationObject.LastChangedDate = System.DateTime.Now;
         configurationObject.IsEncrypted = false;
         configurationObject.IsSettingVisible = true;
         configurationObject.IsAdvanced = true;
         configurationObject.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
         // DisplayOrder runs from 1 through 7 in the order the entries are added, so list order
         // and display order agree.
         configurationObject.DisplayOrder = 1;
         configurationObject.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
         settingsList.Add(configurationObject);

         // APIURL and APIKEY start empty and are the only entries flagged for encryption.
         configurationObject = new ConfigurationVariableDto();
         configurationObject.Name = "APIURL";
         configurationObject.Value = "";
         configurationObject.NamespaceFqdn = currentNamespaceName;
         configurationObject.HelpContextKey = "HELP_APIURL_CONFIGURATION";
         configurationObject.ValueType = ConfigurationValueType.String;
         configurationObject.LastChangedDate = System.DateTime.Now;
         configurationObject.IsEncrypted = true;
         configurationObject.IsSettingVisible = true;
         configurationObject.IsAdvanced = true;
         configurationObject.NameKey = "HANDLERSETTINGNAME_APIURL";
         configurationObject.DisplayOrder = 2;
         // Every entry uses NotEnvironmentDependant, so none of these defaults vary per
         // environment.
         configurationObject.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
         settingsList.Add(configurationObject);

         configurationObject = new ConfigurationVariableDto();
         configurationObject.Name = "APIKEY";
         configurationObject.Value = "";
         configurationObject.NamespaceFqdn = currentNamespaceName;
         configurationObject.HelpContextKey = "HELP_APIKEY_CONFIGURATION";
         configurationObject.ValueType = ConfigurationValueType.String;
         configurationObject.LastChangedDate = System.DateTime.Now;
         configurationObject.IsEncrypted = true;
         configurationObject.IsSettingVisible = true;
         configurationObject.IsAdvanced = true;
         configurationObject.NameKey = "HANDLERSETTINGNAME_APIKEY";
         configurationObject.DisplayOrder = 3;
         configurationObject.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
         settingsList.Add(configurationObject);

         // IAMRESPONSIBLEFORADDOPERATION defaults to FALSE as a Bool.
         configurationObject = new ConfigurationVariableDto();
         configurationObject.Name = "IAMRESPONSIBLEFORADDOPERATION";
         configurationObject.Value = "FALSE";
         configurationObject.NamespaceFqdn = currentNamespaceName;
         configurationObject.HelpContextKey = "HELP_IAMRESPONSIBLEFORADDOPERATION_CONFIGURATION";
         configurationObject.ValueType = ConfigurationValueType.Bool;
         configurationObject.LastChangedDate = System.DateTime.Now;
         configurationObject.IsEncrypted = false;
         configurationObject.IsSettingVisible = true;
         configurationObject.IsAdvanced = true;
         configurationObject.NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION";
         configurationObject.DisplayOrder = 4;
         configurationObject.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
         settingsList.Add(configurationObject);

         // RESULTPERRESPONSE is the only Integer-typed entry. Like every other value, it is stored
         // as a string, here "20".
         configurationObject = new ConfigurationVariableDto();
         configurationObject.Name = "RESULTPERRESPONSE";
         configurationObject.Value = "20";
         configurationObject.NamespaceFqdn = currentNamespaceName;
         configurationObject.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
         configurationObject.ValueType = ConfigurationValueType.Integer;
         configurationObject.LastChangedDate = System.DateTime.Now;
         configurationObject.IsEncrypted = false;
         configurationObject.IsSettingVisible = true;
         configurationObject.IsAdvanced = true;
         configurationObject.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
         configurationObject.DisplayOrder = 5;
         configurationObject.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
         settingsList.Add(configurationObject);

         // SOURCELOCATION starts empty and, unlike APIURL and APIKEY, is not encrypted.
         configurationObject = new ConfigurationVariableDto();
         configurationObject.Name = "SOURCELOCATION";
         configurationObject.Value = "";
         configurationObject.NamespaceFqdn = currentNamespaceName;
         configurationObject.HelpContextKey = "HELP_SOURCELOCATION_CONFIGURATION";
         configurationObject.ValueType = ConfigurationValueType.String;
         configurationObject.LastChangedDate = System.DateTime.Now;
         configurationObject.IsEncrypted = false;
         configurationObject.IsSettingVisible = true;
         configurationObject.IsAdvanced = true;
         configurationObject.NameKey = "HANDLERSETTINGNAME_SOURCELOCATION";
         configurationObject.DisplayOrder = 6;
         configurationObject.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
         settingsList.Add(configurationObject);

         // LOGGINGLEVEL is typed Enum with the stored value "0" and closes the list at display
         // order 7.
         configurationObject = new ConfigurationVariableDto();
         configurationObject.Name = "LOGGINGLEVEL";
         configurationObject.Value = "0";
         configurationObject.NamespaceFqdn = currentNamespaceName;
         configurationObject.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
         configurationObject.ValueType = ConfigurationValueType.Enum;
         configurationObject.LastChangedDate = System.DateTime.Now;
         configurationObject.IsEncrypted = false;
         configurationObject.IsSettingVisible = true;
         configurationObject.IsAdvanced = true;
         configurationObject.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
         configurationObject.DisplayOrder = 7;
         configurationObject.IsEnvironmentDependant = EnvironmentDependancyStatus.NotEnvironmentDependant;
         settingsList.Add(configurationObject);
      }
   }
}
