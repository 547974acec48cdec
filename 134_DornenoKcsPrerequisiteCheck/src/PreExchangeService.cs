/*
 * Tests HTTP reachability of the Exchange web service URL, but only when one is configured. An
 * empty or missing "exchangeWebService" setting marks the result as skipped, with no name or
 * description. Otherwise Success starts true and is lowered when Global.CheckHttpConnectivity
 * fails or anything in the try block throws.
 */
namespace Dorneno.Kcs.PrerequisiteCheck
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class PreExchangeService : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();
            // ContainsKey is checked first, so a missing key skips the check instead of throwing.
            if (Settings.ContainsKey("exchangeWebService") && !String.IsNullOrEmpty(Settings["exchangeWebService"]))
            {
                checkResult.CheckName = "Exchange web service";
                checkResult.CheckDescription = "Checking connectivity to exchange web service";
                checkResult.Success = true;

                try
                {
                    StringWriter connectErrors = new StringWriter();
                    // The call rejects a URL that is not absolute and well formed. It connects
                    // over TCP to the host on the given port, or on 443 or 80. Then it downloads
                    // the page. A web error with no response, a 404 or a 500 counts as failure.
                    if (!Global.CheckHttpConnectivity(Settings["exchangeWebService"], connectErrors))
                    {
                        // connectErrors holds whatever reason the connectivity call wrote, for
                        // example "Uri is not valid".
                        checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["exchangeWebService"], connectErrors.ToString());
                        checkResult.Success = false;
                    }
                }
                catch (Exception exc)
                {
                    checkResult.Success = false;
                    checkResult.Details = exc.Message + "<br/>" + exc.StackTrace;
                }
            }
            else
            {
                //Bypass check when the exchange web service is not required to be checked
                checkResult.Skipped = true;
                // A skipped result is returned with Success left at its default.
                return checkResult;
            }

            return checkResult;
        }
    }
}
