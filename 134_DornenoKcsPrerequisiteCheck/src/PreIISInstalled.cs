/*
 * Reports IIS as installed when the registry key HKLM\Software\Microsoft\InetStp can be opened,
 * and adds an install hint when it cannot.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core;
using System.Security.Principal;
using System.Security.Permissions;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    /// <summary>
    /// Check if IIS is installed
    /// </summary>
    public class PreIISInstalled : IInstallationCheck
    {
        #region IInstallationCheck Members

        public Dictionary<string, string> Settings { get; set; }

        public InstallationCheckresult Check()
        {
            InstallationCheckresult result = new InstallationCheckresult();
            result.CheckName = "IIS Installed";
            result.CheckDescription = "Microsoft Internet Information Server is required to serve clients.";
            // Success starts true and is cleared when the key is missing or when opening it
            // throws, for example for lack of registry access.
            result.Success = true;
            string path = string.Empty;
            try
            {
                Microsoft.Win32.RegistryKey iis = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\InetStp");
                if (iis == null)
                {
                    result.Success = false;
                }
                else
                {
                    // The key is only tested for presence, so it is closed at once without reading
                    // any values.
                    iis.Close();
                }
            }
            catch (Exception)
            {
                result.Success = false;
            }
            // Both failure paths share this one message, so Details does not say whether the key
            // was absent or unreadable.
            if (!result.Success)
            {
                result.Details = "IIS is not installed. Install this through the Feature Activation or Windows Components wizard in Add/Remove programs.";
            }
            return result;
        }
        #endregion
    }
}
