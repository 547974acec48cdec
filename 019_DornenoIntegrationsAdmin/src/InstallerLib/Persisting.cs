/*
 * Reads, writes and clears string values under HKLM\SOFTWARE\Dorneno\Integrations\<application
 * key>. Each public method gets the application key from GetSettingKey, which creates missing
 * levels, then works on it and closes it in finally. Registry errors are logged, not thrown, and
 * GetSetting returns "" on failure.
 */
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

    public static void SaveSetting(string sApplicationKey, string sSetting, string sValue)
    {
      logger.Debug("SaveSetting:Start");
      RegistryKey settingKey = Persisting.GetSettingKey(sApplicationKey);
      try
      {
        settingKey.SetValue(sSetting, sValue);
        logger.Debug("SaveSetting:End");
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to save registry setting   {0}", ex.Message);
        Persisting.logger.Debug(ex);
      }
      finally
      {
        if (settingKey != null)
          settingKey.Close();
      }
    }

    public static string GetSetting(string sApplicationKey, string sSetting)
    {
      logger.Debug("GetSetting:Start");
      RegistryKey settingKey = Persisting.GetSettingKey(sApplicationKey);
      try
      {
        logger.Debug("GetSetting:End");
        // The End message is logged before the read; a missing value makes GetValue return null,
        // so ToString throws and "" is returned.
        return settingKey.GetValue(sSetting).ToString();
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to get registry setting   {0}", ex.Message);
        Persisting.logger.Debug(ex);
        return "";
      }
      finally
      {
        if (settingKey != null)
          settingKey.Close();
      }
    }

    public static void ClearSetting(string sApplicationKey, string sSetting)
    {
      logger.Debug("ClearSetting:Start");
      RegistryKey settingKey = Persisting.GetSettingKey(sApplicationKey);
      try
      {
        // Both deletes throw when their target is missing, so a missing value also skips removing
        // the InstallDir subkey; either failure is only logged.
        settingKey.DeleteValue(sSetting);
        settingKey.DeleteSubKey("InstallDir");
        logger.Debug("ClearSetting:End");
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to clear registry setting   {0}", ex.Message);
        Persisting.logger.Debug(ex);
      }
      finally
      {
        if (settingKey != null)
          settingKey.Close();
      }
    }

    /// <summary>
    /// Example: key "Foo" opens or creates HKLM\SOFTWARE\Dorneno\Integrations\Foo with write
    /// access. The parent keys are closed here and the caller owns the returned key. Any error,
    /// such as lacking rights to write under HKLM, returns null, and the caller's next call on it
    /// throws inside the caller's own try and is logged.
    /// </summary>
    private static RegistryKey GetSettingKey(string sApplicationKey)
    {
      try
      {
        logger.Debug("GetSettingKey:Start");
        // Registry.LocalMachine follows the process bitness, so a 32-bit process reads and writes
        // the redirected WOW6432Node view.
        RegistryKey dornenoKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Dorneno", true);
        if (dornenoKey == null)
          dornenoKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Dorneno");
        RegistryKey integrationsKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Dorneno\\Integrations", true);
        if (integrationsKey == null)
          integrationsKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Dorneno\\Integrations");
        RegistryKey applicationKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Dorneno\\Integrations\\" + sApplicationKey, true);
        if (applicationKey == null)
          applicationKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Dorneno\\Integrations\\" + sApplicationKey);
        if (dornenoKey != null)
          dornenoKey.Close();
        if (integrationsKey != null)
          integrationsKey.Close();
        logger.Debug("GetSettingKey:End");
        return applicationKey;
      }
      catch (Exception ex)
      {
        Persisting.logger.ErrorFormat("Failed to get registry setting   {0}", ex.Message);
        Persisting.logger.Debug(ex);
        return null;
      }
    }
  }
}
