/*
 * Supplies the default configuration variables for this handler namespace: six entries, each
 * holding its value as text plus a ValueType, help and display keys and a display order.
 * GetSettingsList rebuilds them on every call. Each call therefore returns a new list with fresh
 * LastChangedDate stamps, and changing one list does not affect later calls.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Email.Schedule
{
  [Schema(ClassType.ConfigurationSettings)]
  public class DefaultConfigurationSettings : IDefaultConfigurationSettings
  {
    /// <summary>
    /// Only set by GetSettingsList, and SetSettings relies on it having been created first.
    /// </summary>
    private IList<ConfigurationVariableDto> settingsList;

    public DefaultConfigurationSettings()
    {
    }

    public IList<ConfigurationVariableDto> GetSettingsList()
    {
      // A new list on each call keeps repeated calls from adding the six entries twice.
      this.settingsList = (IList<ConfigurationVariableDto>) new List<ConfigurationVariableDto>();
      this.SetSettings();
      return this.settingsList;
    }

    /// <summary>
    /// Every entry is advanced, visible, unencrypted and not environment dependent. The entries
    /// differ only in name, default value, type and order.
    /// </summary>
    private void SetSettings()
    {
      // NamespaceFqdn comes from the runtime type, so here it is Dorneno.Kcs.Email.Schedule. A
      // derived class in another namespace would file the entries under its own namespace.
      this.settingsList.Add(new ConfigurationVariableDto()
      {
        Name = "HANDLERENABLED",
        Value = "True",
        NamespaceFqdn = this.GetType().Namespace,
        HelpContextKey = "HELP_HANDLERENABLED_CONFIGURATION",
        ValueType = ConfigurationValueType.Bool,
        LastChangedDate = new DateTime?(DateTime.Now),
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
        DisplayOrder = 1,
        IsEnvironmentDependant = EnvironmentDependancyStatus.No
      });
      // Integer values are still stored as strings; ValueType records how they are typed.
      this.settingsList.Add(new ConfigurationVariableDto()
      {
        Name = "HANDLINGEMAILRELATEDDEFERTIME",
        Value = "2",
        NamespaceFqdn = this.GetType().Namespace,
        HelpContextKey = "HELP_HANDLINGEMAILRELATEDDEFERTIME_CONFIGURATION",
        ValueType = ConfigurationValueType.Integer,
        LastChangedDate = new DateTime?(DateTime.Now),
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_HANDLINGEMAILRELATEDDEFERTIME",
        DisplayOrder = 2,
        IsEnvironmentDependant = EnvironmentDependancyStatus.No
      });
      this.settingsList.Add(new ConfigurationVariableDto()
      {
        Name = "HANDLINGEMAILRELATEDTYPE",
        Value = "1",
        NamespaceFqdn = this.GetType().Namespace,
        HelpContextKey = "HELP_HANDLINGEMAILRELATEDTYPE_CONFIGURATION",
        ValueType = ConfigurationValueType.Integer,
        LastChangedDate = new DateTime?(DateTime.Now),
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_HANDLINGEMAILRELATEDTYPE",
        DisplayOrder = 3,
        IsEnvironmentDependant = EnvironmentDependancyStatus.No
      });
      this.settingsList.Add(new ConfigurationVariableDto()
      {
        Name = "FETCHEMAILTIMEOUT",
        Value = "0",
        NamespaceFqdn = this.GetType().Namespace,
        HelpContextKey = "HELP_FETCHEMAILTIMEOUT_CONFIGURATION",
        ValueType = ConfigurationValueType.Integer,
        LastChangedDate = new DateTime?(DateTime.Now),
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_FETCHEMAILTIMEOUT",
        DisplayOrder = 4,
        IsEnvironmentDependant = EnvironmentDependancyStatus.No
      });
      // Empty by default. CheckEmailCountHandler parses its ScheduleEmailCountTime as HH:mm:ss and
      // schedules nothing when that text is empty.
      this.settingsList.Add(new ConfigurationVariableDto()
      {
        Name = "SCHEDULEEMAILCOUNTTIME",
        Value = "",
        NamespaceFqdn = this.GetType().Namespace,
        HelpContextKey = "HELP_SCHEDULEEMAILCOUNTTIME_CONFIGURATION",
        ValueType = ConfigurationValueType.String,
        LastChangedDate = new DateTime?(DateTime.Now),
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_SCHEDULEEMAILCOUNTTIME",
        DisplayOrder = 5,
        IsEnvironmentDependant = EnvironmentDependancyStatus.No
      });
      // DisplayOrder runs from 1 to 6 in the same order the entries are added to the returned
      // list.
      this.settingsList.Add(new ConfigurationVariableDto()
      {
        Name = "LOGGINGLEVEL",
        Value = "0",
        NamespaceFqdn = this.GetType().Namespace,
        HelpContextKey = "HELP_LOGGINGLEVEL_CONFIGURATION",
        ValueType = ConfigurationValueType.Enum,
        LastChangedDate = new DateTime?(DateTime.Now),
        IsEncrypted = false,
        IsSettingVisible = true,
        IsAdvanced = true,
        NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
        DisplayOrder = 6,
        IsEnvironmentDependant = EnvironmentDependancyStatus.No
      });
    }
  }
}
