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
        Prerequisites.logger.Debug((object) "GetIisversion:Start");
        using (Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\InetStp", false))
        {
          if (registryKey1 != null)
          {
            // The (int) cast assumes DWORD values. Any other registry type throws and falls
            // through to 0.0.
            int num1 = (int) registryKey1.GetValue("MajorVersion", (object) -1);
            int num2 = (int) registryKey1.GetValue("MinorVersion", (object) -1);
            string str = Convert.ToString(registryKey1.GetValue("VersionString"));
            if (num1 != -1 && num2 != -1)
            {
              Prerequisites.logger.Debug((object) "GetIisversion:End");
              return new Version(num1, num2);
            }
          }
          Prerequisites.logger.Debug((object) "GetIisversion:End");
          return new Version(0, 0);
        }
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
        return new Version(0, 0);
      }
    }

    public void CheckDotNetFramework()
    {
      try
      {
        Prerequisites.logger.Debug((object) "CheckDotNetFramework:Start");
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
      }
    }

    /// <summary>
    /// Checks in enum order, newest first, and returns the first framework found. With none
    /// installed, FirstOrDefault gives default(FrameworkVersion), which is Fx40, so "nothing
    /// installed" looks the same as 4.0.
    /// </summary>
    public Prerequisites.FrameworkVersion GetHigherVersion()
    {
      return Enums.Get<Prerequisites.FrameworkVersion>().FirstOrDefault<Prerequisites.FrameworkVersion>((Func<Prerequisites.FrameworkVersion, bool>) (framework => Prerequisites.IsFrameworkInstalled(framework)));
    }

    /// <summary>
    /// Each IsNetfx check returns true only when its flag value is "1". A missing key gives false,
    /// and a missing value throws inside the try, which also gives false.
    /// </summary>
    private static bool IsNetfx40Installed()
    {
      bool flag = false;
      try
      {
        Prerequisites.logger.Debug((object) "IsNetfx40Installed:Start");
        string str = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", false))
        {
          if (registryKey1 != null)
            str = registryKey1.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(str) && str == "1")
          flag = true;
        Prerequisites.logger.Debug((object) "IsNetfx40Installed:End");
        return flag;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
        return flag;
      }
    }

    private static bool IsNetfx35Installed()
    {
      bool flag = false;
      try
      {
        Prerequisites.logger.Debug((object) "IsNetfx35Installed:Start");
        string str = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v3.5", false))
        {
          if (registryKey1 != null)
            str = registryKey1.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(str) && str == "1")
          flag = true;
        Prerequisites.logger.Debug((object) "IsNetfx35Installed:End");
        return flag;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
        return flag;
      }
    }

    private static bool IsNetfx30Installed()
    {
      bool flag = false;
      try
      {
        Prerequisites.logger.Debug((object) "IsNetfx30Installed:Start");
        string str = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v3.0\\Setup", false))
        {
          if (registryKey1 != null)
            str = registryKey1.GetValue("InstallSuccess").ToString();
        }
        if (!string.IsNullOrEmpty(str) && str == "1")
          flag = true;
        Prerequisites.logger.Debug((object) "IsNetfx30Installed:End");
        return flag;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
        return flag;
      }
    }

    private static bool IsNetfx20Installed()
    {
      bool flag = false;
      try
      {
        Prerequisites.logger.Debug((object) "IsNetfx20Installed:Start");
        string str = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727", false))
        {
          if (registryKey1 != null)
            str = registryKey1.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(str) && str == "1")
          flag = true;
        Prerequisites.logger.Debug((object) "IsNetfx20Installed:End");
        return flag;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
        return flag;
      }
    }

    private static bool IsNetfx11Installed()
    {
      bool flag = false;
      try
      {
        Prerequisites.logger.Debug((object) "IsNetfx11Installed:Start");
        string str = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\NET Framework Setup\\NDP\\v1.1.4322", false))
        {
          if (registryKey1 != null)
            str = registryKey1.GetValue("Install").ToString();
        }
        if (!string.IsNullOrEmpty(str) && str == "1")
          flag = true;
        Prerequisites.logger.Debug((object) "IsNetfx11Installed:End");
        return flag;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
        return flag;
      }
    }

    private static bool IsNetfx10Installed()
    {
      bool flag = false;
      try
      {
        Prerequisites.logger.Debug((object) "IsNetfx10Installed:Start");
        string str = string.Empty;
        using (Microsoft.Win32.RegistryKey registryKey1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\.NETFramework\\policy\\v1.0", false))
        {
          if (registryKey1 != null)
            str = registryKey1.GetValue("3705").ToString();
        }
        if (!string.IsNullOrEmpty(str) && str == "1")
          flag = true;
        Prerequisites.logger.Debug((object) "IsNetfx10Installedk:End");
        return flag;
      }
      catch (Exception ex)
      {
        Prerequisites.logger.ErrorFormat(ex.Message);
        Prerequisites.logger.Debug((object) ex);
        return flag;
      }
    }

    private static bool IsFrameworkInstalled(Prerequisites.FrameworkVersion frameworkVersion)
    {
      bool flag = false;
      switch (frameworkVersion)
      {
        case Prerequisites.FrameworkVersion.Fx10:
          flag = Prerequisites.IsNetfx10Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx11:
          flag = Prerequisites.IsNetfx11Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx20:
          flag = Prerequisites.IsNetfx20Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx30:
          flag = Prerequisites.IsNetfx30Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx35:
          flag = Prerequisites.IsNetfx35Installed();
          break;
        case Prerequisites.FrameworkVersion.Fx40:
          flag = Prerequisites.IsNetfx40Installed();
          break;
      }
      return flag;
    }

    /// <summary>
    /// Declaration order matters: GetHigherVersion scans from first to last, so newer versions must
    /// come first.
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
