using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    using Microsoft.Win32;

    /// <summary>
    /// Checks for Register: HKLM64 ⇒ SOFTWARE\Microsoft\VisualStudio\10.0\VC\VCRedist\X86
    /// Path Value Name: Installed
    /// Path Value Type: REG_DWORD (Decimal)
    /// Path Value Value: 1 (Yes)
    /// </summary>
    public class PreVCRedistInstalled : IInstallationCheck
    {
        /// <summary>
        /// Reads Visual C++ 2010 redistributable registry keys. The 64-bit Wow6432Node path is
        /// tried first.
        /// </summary>
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            checkResult.CheckName = "Visual C++ 2010 redistributable installed";
            checkResult.CheckDescription = "Visual C++ 2010 redistributable is required for IMAP Chilkat";

            // Starts as failed. A missing key or a registry exception leaves it failed.
            checkResult.Success = false;
            String registerWow6432 = string.Empty;
            RegistryKey registryKeyWow6432 = null;

            //  for x64
            try
            {
                // OpenSubKey returns null when the key is absent, and that moves on to the x86
                // path.
                registryKeyWow6432 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\VisualStudio\10.0\VC\VCRedist\x64");

                if (registryKeyWow6432 != null )
                {
                    // When the value is absent, the default "1" is returned. A REG_DWORD comes
                    // back as a boxed int, so it is compared as text.
                    var installed = registryKeyWow6432.GetValue("Installed", "1");
                    if (Convert.ToString(installed) == "1")
                    {
                        checkResult.Success = true;

                    }
                }
                else //for x86
                {
                    // The x86 path is read only when the x64 key does not exist.
                    registryKeyWow6432 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\10.0\VC\VCRedist\x86");

                    if (registryKeyWow6432  != null)
                    {
                        var installed = registryKeyWow6432.GetValue("Installed", "1");
                        if (Convert.ToString(installed) == "1")
                        {
                            checkResult.Success = true;
                        }
                    }
                }
            }
            catch
            {
                // Access-denied or security exceptions from the registry count as not installed.
                checkResult.Success = false;
            }
            finally
            {
                if (registryKeyWow6432 != null)
                {
                    registryKeyWow6432.Close();
                }
            }

            if (!checkResult.Success)
            {
                // The details are set only on failure, which keeps a passing result clean.
                checkResult.Details = "Visual C++ 2010 redistributable is not installed. You can download it from here [http://www.microsoft.com/en-in/download/details.aspx?id=5555]";
            }

            return checkResult;
        }

    }
}
