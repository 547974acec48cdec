/*
 * Probes the registry for installed IIS and .NET Framework versions. GetIisversion reads the
 * InetStp major and minor values. GetHigherVersion walks FrameworkVersion from Fx40 down to Fx10
 * through Enums.Get, calling IsFrameworkInstalled for each until one probe reports true. Each
 * probe opens one setup key read-only and counts the framework as installed only when the text of
 * its flag value is "1". Registry errors are logged and turned into false or version 0.0 rather
 * than thrown.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Dorneno.Integrations.Admin.InstallerLib
{
  [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Loaded by Reflection.")]
  public class Prerequisites
  {
    private static ILog logger = LogManager.GetLogger(typeof (Prerequisites));

    /// <summary>
    /// Reads the IIS version from InetStp and returns 0.0 when it is absent. VersionString is read
    /// but unused; if it is missing, the major and minor values are still returned.
    /// </summary>
    public Version GetIisversion()
    {
      try
      {
        Prerequisites.logger.Debug("GetIisversion:Start");
        using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\InetStp", false))
        {
          if (registryKey != null)
          {
            // GetValue returns a DWORD boxed as int, with -1 as the default when the value is
            // absent; a value of another type makes the cast throw, and the catch returns 0.0.
            // Example: MajorVersion 10 and MinorVersion 0 give 10.0.
            int majorVersion = (int) registryKey.GetValue("MajorVersion", -1);
            int minorVersion = (int) registryKey.GetValue("MinorVersion", -1);
            string versionString = Convert.ToString(registryKey.GetValue("VersionString"));
            // Both values must be present; one missing gives 0.0, the same result as a missing IIS
            // key.
            if (majorVersion != -1 && minorVersion != -1)
            {
              Prerequisites.logger.Debug("GetIisversion:End");
              return new Version(majorVersion, minorVersion);
            }
          }
          Prerequisites.logger.Debug("GetIisversion:End");
          return new Version(0, 0);
        }
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
        return new Version(0, 0);
      }
    }

    public void CheckDotNetFramework()
    {
      try
      {
        Prerequisites.logger.Debug("CheckDotNetFramework:Start");
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
      }
    }

    public Prerequisites.FrameworkVersion GetHigherVersion()
    {
      // Enum.GetValues orders members by value, and Fx40 is 0, so newer frameworks are tried first
      // and FirstOrDefault stops at the first hit. Example: with 3.5 and 2.0 installed but not
      // 4.0, the Fx40 probe is false and Fx35 is returned without probing lower ones. When no
      // probe is true, the result is default(FrameworkVersion), which is Fx40.
      return Enums.Get<Prerequisites.FrameworkVersion>().FirstOrDefault<Prerequisites.FrameworkVersion>((Func<Prerequisites.FrameworkVersion, bool>) (framework => Prerequisites.IsFrameworkInstalled(framework)));
    }

    /// <summary>
    /// Reads Install under NDP\v4\Full, where a DWORD 1 or a string "1" both read as "1" through
    /// ToString. An absent key leaves installValue empty; an absent value makes GetValue return
    /// null, so ToString throws and the catch returns false.
    /// </summary>
    private static bool IsNetfx40Installed()
    {
      bool installed = false;
      try
      {
        Prerequisites.logger.Debug("IsNetfx40Installed:Start");
        string installValue = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", false))
        {
          if (registryKey != null)
            installValue = registryKey.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(installValue) && installValue == "1")
          installed = true;
        Prerequisites.logger.Debug("IsNetfx40Installed:End");
        return installed;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
        return installed;
      }
    }

    /// <summary>
    /// Same pattern as the 4.0 probe, reading Install under NDP\v3.5.
    /// </summary>
    private static bool IsNetfx35Installed()
    {
      bool installed = false;
      try
      {
        Prerequisites.logger.Debug("IsNetfx35Installed:Start");
        string installValue = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v3.5", false))
        {
          if (registryKey != null)
            installValue = registryKey.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(installValue) && installValue == "1")
          installed = true;
        Prerequisites.logger.Debug("IsNetfx35Installed:End");
        return installed;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
        return installed;
      }
    }

    /// <summary>
    /// Unlike the other probes, this one reads InstallSuccess under the v3.0 Setup subkey.
    /// </summary>
    private static bool IsNetfx30Installed()
    {
      bool installed = false;
      try
      {
        Prerequisites.logger.Debug("IsNetfx30Installed:Start");
        string installValue = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v3.0\\Setup", false))
        {
          if (registryKey != null)
            installValue = registryKey.GetValue("InstallSuccess").ToString();
        }
        if (!string.IsNullOrEmpty(installValue) && installValue == "1")
          installed = true;
        Prerequisites.logger.Debug("IsNetfx30Installed:End");
        return installed;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
        return installed;
      }
    }

    /// <summary>
    /// Same pattern, reading Install under NDP\v2.0.50727.
    /// </summary>
    private static bool IsNetfx20Installed()
    {
      bool installed = false;
      try
      {
        Prerequisites.logger.Debug("IsNetfx20Installed:Start");
        string installValue = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727", false))
        {
          if (registryKey != null)
            installValue = registryKey.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(installValue) && installValue == "1")
          installed = true;
        Prerequisites.logger.Debug("IsNetfx20Installed:End");
        return installed;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
        return installed;
      }
    }

    /// <summary>
    /// Same pattern, reading Install under NDP\v1.1.4322.
    /// </summary>
    private static bool IsNetfx11Installed()
    {
      bool installed = false;
      try
      {
        Prerequisites.logger.Debug("IsNetfx11Installed:Start");
        string installValue = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v1.1.4322", false))
        {
          if (registryKey != null)
            installValue = registryKey.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(installValue) && installValue == "1")
          installed = true;
        Prerequisites.logger.Debug("IsNetfx11Installed:End");
        return installed;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
        return installed;
      }
    }

    /// <summary>
    /// Uses a different tree from the others: the value named 3705 under .NETFramework\policy\v1.0,
    /// with "1" as the installed flag.
    /// </summary>
    private static bool IsNetfx10Installed()
    {
      bool installed = false;
      try
      {
        Prerequisites.logger.Debug("IsNetfx10Installed:Start");
        string installValue = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\.NETFramework\\policy\\v1.0", false))
        {
          if (registryKey != null)
            installValue = registryKey.GetValue("3705").ToString();
        }
        if (!string.IsNullOrEmpty(installValue) && installValue == "1")
          installed = true;
        Prerequisites.logger.Debug("IsNetfx10Installedk:End");
        return installed;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug(ex);
        return installed;
      }
    }

    /// <summary>
    /// A value outside the six members, for example one cast from 9, matches no case and reports
    /// false.
    /// </summary>
    private static bool IsFrameworkInstalled(Prerequisites.FrameworkVersion frameworkVersion)
    {
      bool installed = false;
      switch (frameworkVersion)
      {
        case Prerequisites.FrameworkVersion.Fx10:
          installed = Prerequisites.IsNetfx10Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx11:
          installed = Prerequisites.IsNetfx11Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx20:
          installed = Prerequisites.IsNetfx20Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx30:
          installed = Prerequisites.IsNetfx30Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx35:
          installed = Prerequisites.IsNetfx35Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx40:
          installed = Prerequisites.IsNetfx40Installed();
          break;
      }
      return installed;
    }

    /// <summary>
    /// Members are declared newest first with implicit values 0 to 5, which sets the search order
    /// of GetHigherVersion; inserting or reordering members changes that order and which member is
    /// the default.
    /// </summary>
    public enum FrameworkVersion
    {
      Fx40,
      Fx35,
      Fx30,
      Fx20,
      Fx11,
      Fx10,
    }
  }
}
