using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreServiceAccount : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            checkResult.CheckName = "Service account";
            checkResult.CheckDescription = "Checking if service account is valid";

            checkResult.Success = false;

            try
            {
                // Both keys are read inside the try block, so a missing key is reported as an
                // exception and not thrown to the caller.
                if (Settings["sa_password"] != Settings["sa_password2"])
                {
                    checkResult.Details = "Passwords do not match";
                    return checkResult;
                }

                //Check first if the user account has a domain configured, if not use the machine name as domain
                if (!Settings["sa_user"].Contains(@"\") && !Settings["sa_user"].Contains("@"))
                {
                    checkResult.Details = "User domain not specified. For local accounts use <b>" + Environment.MachineName + @"\{accountname\}</b>";

                    return checkResult;
                }

                // When the login fails, Details is left unset and only Success shows the failure.
                checkResult.Success = UserManager.CheckLogin(Settings["sa_user"], Settings["sa_password"]);
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
            }

            return checkResult;
        }
    }
}
