using log4net;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Integrations.Admin.InstallerLib
{
  [SuppressMessage("Microsoft.Design", "CA1053")]
  public class Persisting
  {
    private static ILog logger = LogManager.GetLogger(typeof (Persisting));

    /// <summary>
    /// If GetSettingKey failed and returned null, SetValue throws here and that is logged.
    /// </summary>
    public static void SaveSetting(string sApplicationKey, string sSetting, string sValue)
    {
      logger.Debug((object) "SaveSetting:Start");
      RegistryKey settingKey = Persisting.GetSettingKey(sApplicationKey);
      try
      {
        settingKey.SetValue(sSetting, (object) sValue);
        logger.Debug((object) "SaveSetting:End");
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to save registry setting   {0}", (object) ex.Message);
        Persisting.logger.Debug((object) ex);
      }
      finally
      {
        if (settingKey != null)
          settingKey.Close();
      }
    }

    /// <summary>
    /// Returns "" when the key or the value is missing, because ToString on the null value throws
    /// and the catch handles it.
    /// </summary>
    public static string GetSetting(string sApplicationKey, string sSetting)
    {
      logger.Debug((object) "GetSetting:Start");
      RegistryKey settingKey = Persisting.GetSettingKey(sApplicationKey);
      try
      {
        logger.Debug((object) "GetSetting:End");
        return settingKey.GetValue(sSetting).ToString();
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to get registry setting   {0}", (object) ex.Message);
        Persisting.logger.Debug((object) ex);
        return "";
      }
      finally
      {
        if (settingKey != null)
          settingKey.Close();
      }
    }

    /// <summary>
    /// Deletes the value and also a subkey named "InstallDir". If either is missing the exception
    /// stops the rest, and it is logged.
    /// </summary>
    public static void ClearSetting(string sApplicationKey, string sSetting)
    {
      logger.Debug((object) "ClearSetting:Start");
      RegistryKey settingKey = Persisting.GetSettingKey(sApplicationKey);
      try
      {
        settingKey.DeleteValue(sSetting);
        settingKey.DeleteSubKey("InstallDir");
        logger.Debug((object) "ClearSetting:End");
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to clear registry setting   {0}", (object) ex.Message);
        Persisting.logger.Debug((object) ex);
      }
      finally
      {
        if (settingKey != null)
          settingKey.Close();
      }
    }

    /// <summary>
    /// Opens or creates each level under HKLM for write access, which needs administrative rights.
    /// Returns null on failure.
    /// </summary>
    private static RegistryKey GetSettingKey(string sApplicationKey)
    {
      try
      {
        logger.Debug((object) "GetSettingKey:Start");
        RegistryKey registryKey1 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Dorneno", true);
        if (registryKey1 == null)
          registryKey1 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Dorneno");
        RegistryKey registryKey2 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Dorneno\\Integrations", true);
        if (registryKey2 == null)
          registryKey2 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Dorneno\\Integrations");
        RegistryKey registryKey3 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Dorneno\\Integrations\\" + sApplicationKey, true);
        if (registryKey3 == null)
          registryKey3 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Dorneno\\Integrations\\" + sApplicationKey);
        if (registryKey1 != null)
          registryKey1.Close();
        if (registryKey2 != null)
          registryKey2.Close();
        logger.Debug((object) "GetSettingKey:End");
        return registryKey3;
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to get registry setting   {0}", (object) ex.Message);
        Persisting.logger.Debug((object) ex);
        return (RegistryKey) null;
      }
    }
  }
}
