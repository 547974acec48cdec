using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    /// <summary>
    /// Checks the Jaldetro product web service URL, but only when that integration is enabled.
    /// </summary>
    public class PreJaldetroProductWebservice : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_product_jaldetro") || this.Settings["integration_product_jaldetro"] != "1")
            {
                checkResult.Skipped = true;
                return checkResult;
            }

            checkResult.CheckName = "Jaldetro Product webservice";
            checkResult.CheckDescription = "Checking connectivity to Jaldetro webservice";
            // Assumed reachable until the probe fails.
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                // A missing URL key throws KeyNotFoundException, which the catch reports.
                if (!Global.CheckHttpConnectivity(Settings["integration_product_jaldetro_webserviceurl"], connectErrors))
                {
                    // Probe errors are shown after the URL.
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_product_jaldetro_webserviceurl"], connectErrors.ToString());
                    checkResult.Success = false;
                }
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
