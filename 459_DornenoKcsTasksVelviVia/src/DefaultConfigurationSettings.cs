/*
 * Supplies the fixed default configuration for this task handler as a list of ten setting records.
 * The records cover enabling the handler, connection endpoints and credentials, search and paging
 * limits, HTTPS offloading and the logging level. GetSettingsList rebuilds the list on each call:
 * it puts a fresh list in the shared field and then lets SetSettings append the records, so that
 * order of calls is required. Every record carries the runtime type's namespace, the same key that
 * HandlerSettings passes when it loads the stored values back.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tasks.VelviVia
{
  /// <summary>
  /// This class holds the settings that apply for this task handler by default.
  /// There are only processing definitions, so no changeble information. The default
  /// settings in this clas will always apply.
  /// </summary>
  [Schema(ClassType.Handler)]
  public class DefaultConfigurationSettings : IDefaultConfigurationSettings
  {
    /// <summary>
    /// The settings that apply for this task handler.
    /// </summary>
    private IList<ConfigurationVariableDto> settingsList;

    /// <summary>
    /// Initializes a new instance of the <see cref="DefaultConfigurationSettings"/> class.
    /// </summary>
    public DefaultConfigurationSettings()
    {
    }

    #region IDefaultConfigurationSettings Members

    /// <summary>
    /// Gets the settings list.
    /// </summary>
    /// <returns>
    /// A System.Collections.Generic.IList{Dorneno.Kcs.Configuration.Dtos.ConfigurationVariableDto}.
    /// </returns>
    public IList<ConfigurationVariableDto> GetSettingsList()
    {      
      // A new list is assigned on every call, so a list returned earlier is not changed by a later
      // call. The LastChangedDate values in it reflect the time of this call.
      settingsList = new List<ConfigurationVariableDto>();
      // SetSettings appends straight to the field, so it must run after the assignment above; run
      // first, it would meet a null list.
      SetSettings();
      return settingsList;
    }

    #endregion

    /// <summary>
    /// Sets the settings.
    /// </summary>
    private void SetSettings()
    {
      // One variable is reused for every record. Each object is added before the next one is
      // built, so every Add stores a distinct record. NamespaceFqdn comes from GetType(), so it is
      // the namespace of the runtime type.
      ConfigurationVariableDto setting = new ConfigurationVariableDto
      {
        Name = "HANDLERENABLED",
        Value = "TRUE",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_TASKHANDLERSVELVIVIA_HANDLERENABLED",
        ValueType = ConfigurationValueType.Boolean,
        LastChangedDate = DateTime.Now,
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
        DisplayOrder = 2,        
        IsEnvironmentDependant = EnvironmentDependancyStatus.None
      };
      settingsList.Add(setting);

      // From here on the connection settings are marked environment dependent. This URL and the
      // next one are flagged IsEncrypted, and the empty default leaves this one unset.
      setting = new ConfigurationVariableDto
      {
        Name = "CONNECTRELAYURL",
        Value = @"",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_CASEHANDLERSVELVIVIA_CONFIGURATION",
        ValueType = ConfigurationValueType.String,
        LastChangedDate = DateTime.Now,
        IsEncrypted = true,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_CONNECTRELAYURL",
        DisplayOrder = 2,
        IsEnvironmentDependant = EnvironmentDependancyStatus.True
      };
      settingsList.Add(setting);

      setting = new ConfigurationVariableDto
      {
        Name = "CONNECTURL",
        Value = @"http://203.0.113.10/web/aspx/connect/webservices/EntityService.svc",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_TASKHANDLERSVELVIVIA_CONFIGURATION",
        ValueType = ConfigurationValueType.String,
        LastChangedDate = DateTime.Now,
        IsEncrypted = true,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_CONNECTURL",
        DisplayOrder = 2,
        IsEnvironmentDependant = EnvironmentDependancyStatus.True
      };
      settingsList.Add(setting);

      // The system code is a plain, unencrypted string, unlike the URLs and the password next to
      // it.
      setting = new ConfigurationVariableDto
      {
        Name = "CONNECTSYSTEMCODE",
        Value = @"KCS",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_TASKHANDLERSVELVIVIA_CONFIGURATION",
        ValueType = ConfigurationValueType.String,
        LastChangedDate = DateTime.Now,
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_CONNECTSYSTEMCODE",
        DisplayOrder = 3,
        IsEnvironmentDependant = EnvironmentDependancyStatus.True
      };
      settingsList.Add(setting);

      // The password uses the Password value type and is marked encrypted.
      setting = new ConfigurationVariableDto
      {
        Name = "CONNECTPASSWORD",
        Value = @"<connect-password>",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_TASKHANDLERSVELVIVIA_CONFIGURATION",
        ValueType = ConfigurationValueType.Password,
        LastChangedDate = DateTime.Now,
        IsEncrypted = true,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_CONNECTPASSWORD",
        DisplayOrder = 4,
        IsEnvironmentDependant = EnvironmentDependancyStatus.True
      };
      settingsList.Add(setting);

      // The default 20 equals the fallback that HandlerSettings.ResultPerResponse returns when the
      // stored value can't be read, so a missing or bad value acts like this default.
      setting = new ConfigurationVariableDto
      {
        Name = "RESULTPERRESPONSE",
        Value = @"20",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_TASKHANDLERSVELVIVIA_CONFIGURATION",
        ValueType = ConfigurationValueType.Integer,
        LastChangedDate = DateTime.Now,
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
        DisplayOrder = 2,
        IsEnvironmentDependant = EnvironmentDependancyStatus.None
      };
      settingsList.Add(setting);

      // The default 50 equals the fallback that HandlerSettings.ApplySearchRecordLimit uses when
      // the value doesn't parse. This is the only record here with IsAdvanced set to false.
      setting = new ConfigurationVariableDto
      {
        Name = "APPLYSEARCHRECORDLIMIT",
        Value =  @"50",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_TASKHANDLERSVELVIVIA_CONFIGURATION",
        ValueType = ConfigurationValueType.Integer,
        LastChangedDate = DateTime.Now,
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = false,
        NameKey = "HANDLERSETTINGNAME_APPLYSEARCHRECORDLIMIT",
        DisplayOrder = 11,
        IsEnvironmentDependant = EnvironmentDependancyStatus.None
      };
      settingsList.Add(setting);

      // Stored as the text FALSE. HandlerSettings reads it with bool.TryParse, which ignores case,
      // so it yields false.
      setting = new ConfigurationVariableDto
      {
        Name = "ENABLEHTTPSOFFLOADING",
        Value = @"FALSE",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_ENABLEHTTPSOFFLOADING_CONFIGURATION",
        ValueType = ConfigurationValueType.Boolean,
        LastChangedDate = DateTime.Now,
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_ENABLEHTTPSOFFLOADING",
        DisplayOrder = 12,
        IsEnvironmentDependant = EnvironmentDependancyStatus.True
      };
      settingsList.Add(setting);

      // Empty by default. HandlerSettings.ConnectViaUrl returns the stored text as it is, so an
      // empty value reaches the connection unchanged.
      setting = new ConfigurationVariableDto
      {
        Name = "CONNECTVIAURL",
        Value = @"",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_CONNECTVIAURL_CONFIGURATION",
        ValueType = ConfigurationValueType.String,
        LastChangedDate = DateTime.Now,
        IsEncrypted = true,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_CONNECTVIAURL",
        DisplayOrder = 13,
        IsEnvironmentDependant = EnvironmentDependancyStatus.True
      };
      settingsList.Add(setting);

      // Stored as a number, but typed with the LoggingLevel value type rather than Integer.
      setting = new ConfigurationVariableDto
      {
        Name = "LOGGINGLEVEL",
        Value = @"0",
        NamespaceFqdn = GetType().Namespace,
        HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
        ValueType = ConfigurationValueType.LoggingLevel,
        LastChangedDate = DateTime.Now,
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
        DisplayOrder = 14,
        IsEnvironmentDependant = EnvironmentDependancyStatus.None
      };
      // Last record; the list that GetSettingsList returns holds these ten in this order.
      settingsList.Add(setting);
    }
  }
}
