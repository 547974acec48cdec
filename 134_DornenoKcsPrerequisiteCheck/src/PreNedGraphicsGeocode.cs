/*
 * Checks that the NedGraphics geocoding service URL answers over HTTP, but only when the
 * "integration_location_nedgraphics" flag is exactly "1". The NedGraphics WMS check uses the same
 * flag. With the flag off, the result is only marked as skipped. Otherwise Success starts true and
 * is lowered by a failed Global.CheckHttpConnectivity call or by any exception.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreNedGraphicsGeocode : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_location_nedgraphics") || this.Settings["integration_location_nedgraphics"] != "1")
            {
                checkResult.Skipped = true;
                // A missing flag key also returns here, since ContainsKey is tested first.
                return checkResult;
            }

            checkResult.CheckName = "NedGraphics Geocoding";
            checkResult.CheckDescription = "Checking connectivity to NedGraphics Geocoding web service";
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                // The URI must be absolute and well formed before any connection is tried.
                // Otherwise connectErrors gets "Uri is not valid" and the call returns false.
                if (!Global.CheckHttpConnectivity(Settings["integration_location_nedgraphics_geocodeserviceurl"], connectErrors))
                {
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_location_nedgraphics_geocodeserviceurl"], connectErrors.ToString());
                    checkResult.Success = false;
                }
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                // A missing geocode URL key is reported here as a thrown exception.
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
            }

            return checkResult;
        }
    }
}
