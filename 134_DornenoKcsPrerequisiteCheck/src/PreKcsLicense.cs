/*
 * Validates the ALDEVIK license chosen in the installer. Both the license file path and the
 * activation code must be filled in. The file is read from disk and passed to
 * KcsLicenseManager.IsLicensed. The activation code goes to CheckActivate only when IsLicensed
 * returns Success. Success starts true and each failure lowers it with a message. Any exception,
 * such as an unreadable file or a missing settings key, is reported with its stack trace.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    using Dorneno.Kcs.Setup.Common; 
    using Dorneno.Kcs.Core;

    public class PreKcsLicense : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            checkResult.CheckName = "ALDEVIK License";
            checkResult.CheckDescription = "Checking ALDEVIK license";
            // This stays true only when the license authenticates and the activation check returns
            // Success.
            checkResult.Success = true;

            try
            {
                //A license file and an activation code are both required.
                if (String.IsNullOrEmpty(Settings["license_file"]) || String.IsNullOrEmpty(Settings["activation_code"]))
                {
                    checkResult.Details = "ALDEVIK license file or activation code not specified";
                    checkResult.Success = false;
                    return checkResult;
                }

                // The setting holds a file path, and the whole file is read as text. If the file
                // is missing or unreadable, the exception goes to the catch below.
                String licenseFileContent = File.ReadAllText(Settings["license_file"]);
                KcsLicenseManager licManager = new KcsLicenseManager();


                Dorneno.Kcs.Core.Global.LicenseAuthenticationResult authResult = licManager.IsLicensed(licenseFileContent);
                if (authResult == Dorneno.Kcs.Core.Global.LicenseAuthenticationResult.Success)
                {
                    // The same licManager instance that verified the file checks the code. Any
                    // result other than Success is reported as an invalid activation code.
                    if (licManager.CheckActivate(Settings["activation_code"]) != Core.Global.LicenseActivationResult.Success)
                    {
                        checkResult.Details = "Invalid activation code";
                        checkResult.Success = false;
                    }

                    return checkResult;
                }

                // The enum name of the failed result goes into the brackets of the message.
                checkResult.Details = "Failed to verify license, due to [" + authResult.ToString() + "]";
                checkResult.Success = false;

                return checkResult;
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
                return checkResult;
            }
        }
    }
}
