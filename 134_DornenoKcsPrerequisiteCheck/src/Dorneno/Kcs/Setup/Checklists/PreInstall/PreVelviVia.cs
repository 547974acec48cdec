using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Setup.Checklists.PreInstall
{
    using Dorneno.Kcs.PrerequisiteCheck;
    using System.IO;

    /// <summary>
    /// Pre-install check for the Dorneno Connect integration. It runs only when the integration is
    /// selected, and it collects every failure found rather than stopping at the first one.
    /// </summary>
    public class PreVelviVia : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            // A fresh result is returned on skip, so CheckName and CheckDescription stay unset for
            // skipped checks.
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_velvivia") || this.Settings["integration_velvivia"] != "1")
            {
                checkResult.Skipped = true;
                return checkResult;
            }

            checkResult.CheckName = "Dorneno Connect";
            checkResult.CheckDescription = "Checking connectivity to Dorneno Connect";
            // Success starts true, and each failing step below sets it to false. The checks are
            // independent, so one failure does not hide the others.
            checkResult.Success = true;

            try
            {
                // Holds the socket or HTTP error text from CheckHttpConnectivity, which is
                // appended to Details.
                StringWriter connectErrors = new StringWriter();

                // These Settings lookups use the indexer, so a missing key throws
                // KeyNotFoundException. The catch below turns that into a failed result.
                if (!Global.CheckVelviViaSystemCodeCheck(Settings["integration_velvivia_details_velviviaSystemCode"]))
                {
                    // Details is appended with +=, so several list items can build up in one
                    // result.
                    checkResult.Details += String.Format("<li>Connect <b>system Code</b> not specified<br/>");
                    checkResult.Success = false;
                }

                if (!Global.CheckVelviViaPasswordCheck(Settings["integration_velvivia_details_velviviaPassword"]))
                {
                    checkResult.Details += String.Format("<li>Connect <b>password</b> not specified<br/>");
                    checkResult.Success = false;
                }

                if (!Global.CheckHttpConnectivity(Settings["integration_velvivia_details_velviviaUrl"], connectErrors))
                {
                    checkResult.Details += String.Format("<li>Could not connect to <b>{0}</b><br/>{1}", Settings["integration_velvivia_details_velviviaUrl"], connectErrors.ToString());
                    checkResult.Success = false;
                }
            }
            catch (Exception exc)
            {
                // Any exception replaces the collected Details with the message and stack trace.
                checkResult.Success = false;
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
            }

            return checkResult;
        }
    }
}
