/*
 * Tests HTTP reachability of the Exchange server used for Exchange tasks when that integration is
 * enabled. The flag "integration_task_exchange" must be exactly "1", or else the result is only
 * marked as skipped. Otherwise Success starts true, and a failed call to
 * Global.CheckHttpConnectivity or any exception lowers it and fills Details.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

namespace Dorneno.Kcs.PrerequisiteCheck
{
    public class PreExchangeTask : IInstallationCheck
    {
        public Dictionary<string, string> Settings { get; set; }   //Map of all the configuration fields added in the UI

        public InstallationCheckresult Check()
        {
            InstallationCheckresult checkResult = new InstallationCheckresult();

            //Bypass check when the extension is not selected 
            if (!this.Settings.ContainsKey("integration_task_exchange") || this.Settings["integration_task_exchange"] != "1")
            {
                // A missing flag key takes this branch too, because ContainsKey is checked before
                // the indexer.
                checkResult.Skipped = true;
                return checkResult;
            }

            checkResult.CheckName = "Exchange Tasks";
            checkResult.CheckDescription = "Checking connectivity to exchange server";
            checkResult.Success = true;

            try
            {
                StringWriter connectErrors = new StringWriter();
                // A missing URL key throws KeyNotFoundException inside the try block. The catch
                // below reports it, with its stack trace, as a failure.
                if (!Global.CheckHttpConnectivity(Settings["integration_task_exchange_exchangeserverurl"], connectErrors))
                {
                    // Details combines the bold URL with the reason text that
                    // CheckHttpConnectivity collected.
                    checkResult.Details = String.Format("Could not connect to <b>{0}</b><br/>{1}", Settings["integration_task_exchange_exchangeserverurl"], connectErrors.ToString());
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
