 /*
  * Supplies the default configuration variables for this handler: each entry gives a setting name,
  * its default value as text, the value type, help and display-name keys, a display order and
  * visibility flags, all scoped to this class's namespace. HandlerSettings reads these same names
  * back by key from the settings loaded for that namespace and parses the text values, falling
  * back to built-in values when parsing fails. The list is built fresh on each call, so
  * LastChangedDate on every entry is the time of that call.
  */
 namespace Dorneno.Kcs.SocialMedia.Facebook
{
    using System.Collections.Generic;
    using Configuration;
    using Configuration.Dtos;
    using Core.Global;

    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {
        public DefaultConfigurationSettings()
        {
        }

        /// <summary>
        /// List position and DisplayOrder differ: HANDLERENABLED has 1, AUTOUPDATETIMEDURATION 2,
        /// CONFIGUREFACEBOOKPAGES and LOGGINGLEVEL 3, CHATENDMESSAGE 4, the two fetch-day settings
        /// 5 and 6, and RESULTPERRESPONSE 7.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // Each block below fills one fresh DTO and adds it to this list.
            IList<ConfigurationVariableDto> defaultConfigurationSettings = new List<ConfigurationVariableDto>();
            ConfigurationVariableDto configurationVariableDto = new ConfigurationVariableDto();
            #region Logging
            configurationVariableDto.Name = "HANDLERENABLED";
            configurationVariableDto.Value = "TRUE";
            // This is the same namespace string that HandlerSettings passes to
            // GetSettingsForHandler when it loads values.
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.TrueFalse;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            // IsAdvanced is true here and for RESULTPERRESPONSE, both fetch-day settings and
            // LOGGINGLEVEL, and false for the page list, the end message and the update interval.
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_HANDLERENABLED";
            configurationVariableDto.DisplayOrder = 1;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);

            // A new object is needed for each entry because the list holds references; reusing the
            // previous one would make every list slot show the last values set.
            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "RESULTPERRESPONSE";
            // Kept as text; HandlerSettings.ResultPerResponse parses it with int.Parse and falls
            // back to the same 20 if parsing fails.
            configurationVariableDto.Value = "20";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_RESULTPERRESPONSE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Int;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE";
            configurationVariableDto.DisplayOrder = 7;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "FETCHMESSAGEBYLASTNOOFDAYS";
            // HandlerSettings.LastNoOfDays accepts this value but replaces 0 or anything from 35
            // up with 5, so changing this default to 40 would still yield 5.
            configurationVariableDto.Value = "5";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_FACEBOOK_FETCHMESSAGEBYLASTNOOFDAYS";
            configurationVariableDto.ValueType = ConfigurationValueType.Int;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_FETCHMESSAGEBYLASTNOOFDAYS";
            configurationVariableDto.DisplayOrder = 5;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "FETCHPUBLISHEDMESSAGEBYLASTNOOFDAYS";
            // Read by LastNoOfDaysOfPublishedMessage under the same rule: 0, unparseable text or
            // 35 and above become 5.
            configurationVariableDto.Value = "5";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_FACEBOOK_FETCHPUBLISHEDMESSAGEBYLASTNOOFDAYS";
            configurationVariableDto.ValueType = ConfigurationValueType.Int;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_FETCHPUBLISHEDMESSAGEBYLASTNOOFDAYS";
            configurationVariableDto.DisplayOrder = 6;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "CONFIGUREFACEBOOKPAGES";
            // Body-type text that FillSettings passes straight into the FacebookSettings
            // constructor whenever the loaded settings are non-empty; the page settings the
            // request handlers look up come from it.
            configurationVariableDto.Value = "";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CONFIGUREFACEBOOKPAGES_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Body;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CONFIGUREFACEBOOKPAGES";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);


            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "CHATENDMESSAGE";
            // Returned as is by HandlerSettings.ChatEndMessage, which yields an empty string if
            // the key cannot be read.
            configurationVariableDto.Value = "End session";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_CHATENDMESSAGE_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.String;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_CHATENDMESSAGE";
            configurationVariableDto.DisplayOrder = 4;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "AUTOUPDATETIMEDURATION";
            // HandlerSettings.AutoUpdateTimeDuration replaces zero, negative or unparseable values
            // with the same 30000.
            configurationVariableDto.Value = "30000";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_FACEBOOK_AUTOUPDATETIMEDURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Int;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = false;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_AUTOUPDATETIMEDURATION";
            configurationVariableDto.DisplayOrder = 2;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);

            configurationVariableDto = new ConfigurationVariableDto();
            configurationVariableDto.Name = "LOGGINGLEVEL";
            // HandlerSettings.LoggingLevel converts the value found under its key to an integer
            // and casts it to LoggingLevel, using Off when that fails.
            configurationVariableDto.Value = "0";
            configurationVariableDto.NamespaceFqdn = this.GetType().Namespace;
            configurationVariableDto.HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION";
            configurationVariableDto.ValueType = ConfigurationValueType.Server;
            configurationVariableDto.LastChangedDate = System.DateTime.Now;
            configurationVariableDto.IsEncrypted = false;
            configurationVariableDto.IsSettingVisible = true;
            configurationVariableDto.IsAdvanced = true;
            configurationVariableDto.NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL";
            configurationVariableDto.DisplayOrder = 3;
            configurationVariableDto.IsEnvironmentDependant = EnvironmentDependancyStatus.NotApplicable;
            defaultConfigurationSettings.Add(configurationVariableDto);
            #endregion
            // Returns the eight entries in the order they were added.
            return defaultConfigurationSettings;
        }
    }
}
