/*
 * Checks that the NedGraphics WMS URL can be reached over HTTP when the
 * "integration_location_nedgraphics" flag is exactly "1". The geocoding check reads the same flag,
 * so both run or both are skipped together. A failed Global.CheckHttpConnectivity call or any
 * exception clears Success and fills Details.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreNedGraphicsWms : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_location_nedgraphics") || this.Settings["integration_location_nedgraphics"] != "1")
            {
                checkResult.Skipped = true;
                return checkResult;
            }

            checkResult.CheckName = "NedGraphics WMS";
            checkResult.CheckDescription = "Checking connectivity to NedGraphics WMS services";
            // This starts true and only failure paths change it.
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                // The URL is read from the key "integration_location_nedgraphics_wmsul", exactly
                // as spelled. A missing key throws into the catch below.
                if (!Global.CheckHttpConnectivity(Settings["integration_location_nedgraphics_wmsul"], connectErrors))
                {
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_location_nedgraphics_wmsul"], connectErrors.ToString());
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
