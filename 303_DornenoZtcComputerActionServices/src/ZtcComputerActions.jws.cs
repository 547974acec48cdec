/*
 * Exposes two SOAP web methods that each build a ZtcComputerAction over a shared application
 * object and pass their arguments through unchanged. The application object is fetched lazily on
 * first use and then reused for the rest of this service instance. Any exception is written to the
 * trace and turned into a fallback value, so callers get an empty string or false instead of a
 * fault.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.Ztc.ComputerActions;

namespace Dorneno.Ztc.ComputerActionServices {
    [WebService(Namespace = "http://www.vendor.example/ZtcComputerActions")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class ZtcComputerActions : System.Web.Services.WebService {

        private Dorneno.DornenoApp.App m_app;
        private Dorneno.DornenoApp.App DornenoApp {
            get 
            {
                // Fetched only on first access, asking for environment, database and table data
                // from the shared web application cache.
                if (m_app == null) 
                {
                    m_app = Dorneno.EvdaBex.DornenoGlobal.GetWebAppObject(HttpContext.Current, "WAPLSHARED", DornenoGlobal.WebAppCacheProperties.Environment | DornenoGlobal.WebAppCacheProperties.Databases | DornenoGlobal.WebAppCacheProperties.Tables);
                }
                return m_app; 
            }
        }

        [WebMethod]
        public string UpdateStatusAndSendNotification(string sSourceKey, string sStatusId, string sNotificationCaseDocumentBookKey, string sComputerActionLinkInstanceKey) {
            try {
                IZtcComputerAction au = new ZtcComputerAction(this.DornenoApp);
                return au.UpdateStatusAndSendNotification(sSourceKey, sStatusId, sNotificationCaseDocumentBookKey, sComputerActionLinkInstanceKey);
            }
            catch (Exception err) {
                // The exception is only traced; control falls through to the fallback return
                // below.
                Trace.WriteLine(err);   
            }
            // An empty string here can mean either a failure or an empty result from the action.
            return string.Empty;
        }

        [WebMethod]
        public bool ProcessResult(string sSourceItemKey, 
                                  string sResultId,
                                  string sResultTableItemKey,
                                  string sOutgoingCaseDocumentBookKey,
                                  string sComputerActionLinkInstanceKey) {
            try {
                IZtcComputerAction au = new ZtcComputerAction(this.DornenoApp);
                return au.ProcessResult(sSourceItemKey, sResultId, 
                                        sResultTableItemKey, 
                                        sOutgoingCaseDocumentBookKey, 
                                        sComputerActionLinkInstanceKey);
            }
            catch (Exception err) {
                Trace.WriteLine(err);   
            }
            // False is returned both when processing reports false and when any exception was
            // caught above.
            return false;
        }


    }
}
