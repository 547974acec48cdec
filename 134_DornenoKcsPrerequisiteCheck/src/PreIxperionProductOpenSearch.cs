/*
 * Checks that the Ixperion product OpenSearch URL can be reached over HTTP when the
 * "integration_product_ixperion" flag is exactly "1". With any other value, or no flag at all, the
 * result is returned as skipped. Success starts true and is cleared by a failed
 * Global.CheckHttpConnectivity call or by any exception.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreIxperionProductOpenSearch : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_product_ixperion") || this.Settings["integration_product_ixperion"] != "1")
            {
                checkResult.Skipped = true;
                // The name and description are set only after this point, so a skipped result
                // carries neither.
                return checkResult;
            }

            checkResult.CheckName = "Ixperion Product OpenSearch";
            checkResult.CheckDescription = "Checking connectivity to Ixperion";
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                if (!Global.CheckHttpConnectivity(Settings["integration_product_ixperion_opensearchurl"], connectErrors))
                {
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_product_ixperion_opensearchurl"], connectErrors.ToString());
                    checkResult.Success = false;
                }
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                // A missing "integration_product_ixperion_opensearchurl" key also ends up here as
                // a failure.
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
            }

            return checkResult;
        }
    }
}
