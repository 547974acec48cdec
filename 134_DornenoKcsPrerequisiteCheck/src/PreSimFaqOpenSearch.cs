/*
 * Checks that the SIMSite FAQ OpenSearch URL answers over HTTP, only when the
 * "integration_faq_sim" flag equals "1". Otherwise the result is returned as skipped, with no name
 * or description. The URL goes to Global.CheckHttpConnectivity, and a false result or any
 * exception sets Success to false with a reason in Details.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreSimFaqOpenSearch : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_faq_sim") || this.Settings["integration_faq_sim"] != "1")
            {
                checkResult.Skipped = true;
                return checkResult;
            }

            checkResult.CheckName = "SIMSite FAQ OpenSearch";
            checkResult.CheckDescription = "Checking connectivity to SIM";
            // This starts true and is lowered only on failure.
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                // Only a web error without a response, or a 404 or 500 status, fails after the TCP
                // test succeeds. Other HTTP error replies still pass.
                if (!Global.CheckHttpConnectivity(Settings["integration_faq_sim_opensearchurl"], connectErrors))
                {
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_faq_sim_opensearchurl"], connectErrors.ToString());
                    checkResult.Success = false;
                }
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                // A missing "integration_faq_sim_opensearchurl" key is reported through this path.
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
            }

            return checkResult;
        }
    }
}
