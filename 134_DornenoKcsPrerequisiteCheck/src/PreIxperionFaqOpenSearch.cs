/*
 * Checks that the Ixperion FAQ OpenSearch URL answers over HTTP, but only when the
 * "integration_faq_ixperion" flag is exactly "1". Otherwise the result is just marked as skipped.
 * The check runs Global.CheckHttpConnectivity on the configured URL and reports the URL and the
 * collected reason in Details on failure; an exception also counts as failure.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreIxperionFaqOpenSearch : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //By pass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_faq_ixperion") || this.Settings["integration_faq_ixperion"] != "1")
            {
                checkResult.Skipped = true;
                return checkResult;
            }

            checkResult.CheckName = "Ixperion FAQ OpenSearch";
            checkResult.CheckDescription = "Checking connectivity to Ixperion";
            // This starts true and is changed only on failure.
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                if (!Global.CheckHttpConnectivity(Settings["integration_faq_ixperion_opensearchurl"], connectErrors))
                {
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_faq_ixperion_opensearchurl"], connectErrors.ToString());
                    checkResult.Success = false;
                }
            }
            catch (Exception exc)
            {
                checkResult.Success = false;
                // The stack trace follows the message, separated by an HTML line break.
                checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
            }

            return checkResult;
        }
    }
}
