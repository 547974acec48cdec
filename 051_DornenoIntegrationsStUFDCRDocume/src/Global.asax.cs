/*
 * Prepares the service when the ASP.NET application starts: it sets up log4net, loads
 * configuration through BootStraper.Start, and runs one warm-up call of StUFDCRHandler.Handle. A
 * configuration failure is written to the event log and thrown. Like any other startup exception,
 * it is then logged and rethrown, so startup fails. The other application and session handlers are
 * empty.
 */
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.StUFDCR.Handler;
using Dorneno.Integrations.StUFDCR.Messages;
using log4net;
using System;
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Integrations.StUFDCR.DocumentMergeReceptionService
{
    public class Global : System.Web.HttpApplication
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                Log4netManager.Initialize("DocumentMergeReceptionService");

                // A false return means configuration did not load. The error is written to the
                // event log under the source name below, and the throw stops startup.
                if (!BootStraper.Start("DMRS", true))
                {
                    string errMsg = "Failed to Initialize Configurations.";
                    string source = "Dorneno.Integrations.StUFDCR.DocumentMergeReceptionService";

                    EventViewer.LogError(LogType.Application, source, errMsg);
                    throw new System.Exception(errMsg);
                }

                StUFDCRHandler dcrHandler = new StUFDCRHandler();

                #region WarmUp StUFDCR Hanlder

                var dummyMessage = new BaseMessage();
                dummyMessage.JobId = "Thread WarmUp";

                // Wait blocks Application_Start until the warm-up Handle call finishes. An
                // exception from that call arrives wrapped in AggregateException and is logged and
                // rethrown by the catch below.
                var checkSemaphore = Task.Run(() => dcrHandler.Handle(dummyMessage)); 
                checkSemaphore.Wait();
                #endregion
            }
            catch (System.Exception ex)
            {
                logger.Error(ex);
                throw ex;
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
