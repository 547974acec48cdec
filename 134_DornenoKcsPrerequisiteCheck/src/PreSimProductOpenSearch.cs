/*
 * Checks HTTP reachability of the SIMSite product OpenSearch URL when the
 * "integration_product_sim" flag is exactly "1". Any other value, or no flag, marks the result as
 * skipped. Success starts true and is cleared when Global.CheckHttpConnectivity returns false or
 * anything in the try block throws.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreSimProductOpenSearch : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_product_sim") || this.Settings["integration_product_sim"] != "1")
            {
                checkResult.Skipped = true;
                // ContainsKey runs before the indexer, so a missing flag is skipped rather than
                // throwing.
                return checkResult;
            }

            checkResult.CheckName = "SIMSite Product OpenSearch";
            checkResult.CheckDescription = "Checking connectivity to SIM";
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                // For an https URL with no port, the TCP test goes to 443, and for http it goes to
                // 80. An explicit port in the URL overrides both.
                if (!Global.CheckHttpConnectivity(Settings["integration_product_sim_opensearchurl"], connectErrors))
                {
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_product_sim_opensearchurl"], connectErrors.ToString());
                    checkResult.Success = false;
                }
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                // The message and stack trace are joined with an HTML line break for display.
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
            }

            return checkResult;
        }
    }
}
