/*
 * Reports MSMQ as installed when the MSMQ service registry key exists and has an ImagePath value,
 * adding an install hint otherwise.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Dorneno.Kcs.PrerequisiteCheck
{
	/// <summary>
	/// Class for checking the MSMQ installed on given KCS server
	/// </summary>
    public class PreMsmqInstalled : IInstallationCheck
    {
        #region IInstallationCheck Members

        public Dictionary<string, string> Settings { get; set; }

        public InstallationCheckresult Check()
        {
            InstallationCheckresult result = new InstallationCheckresult();
            result.CheckName = "MSMQ Installed";
            result.CheckDescription = "MSMQ is required for messaging within Dorneno KCS.";
            result.Success = false;
            string path = string.Empty;
            try
            {
                // using accepts a null key and covers the whole if below, so the key is disposed
                // after ImagePath is read.
                using (RegistryKey sub = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\MSMQ"))
                if (sub != null)
                {
                    // The "DEFAULT" fallback is returned when ImagePath is absent, so a service
                    // key without that value still counts as not installed.
                    object imagePath = sub.GetValue("ImagePath", "DEFAULT");
                    if (!imagePath.Equals("DEFAULT"))
                    {
                        result.Success = true;
                    }
                }
            }
            catch (Exception)
            {
                result.Success = false;
            }
            // A missing key, a missing value and an exception all end here with the same message.
            if (!result.Success)
            {
                result.Details = "MSMQ is not installed. Install this through the Feature Activation or Windows Components wizard in Add/Remove programs.";
            }
            return result;
        }

        #endregion
    }
}
