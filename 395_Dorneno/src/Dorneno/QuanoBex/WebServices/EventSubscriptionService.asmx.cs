/*
 * ASMX service that creates, updates and deletes event subscriptions. Each method first authorizes
 * the token, which fills the shared m_App field, then runs its change inside an audit transaction
 * that is committed whether the change succeeded or not. Exceptions are written to Trace and the
 * default result (empty string or false) is returned.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Xml;
using VelviVia.Events.Subscription;


namespace Dorneno.QuanoBex.WebServices
{
    // The site's pages of these names (global namespace) hide the classes.
    using EntityDefinition = VelviVia.Mapping.EntityDefinition;
    using EventSubscription = VelviVia.Events.Subscription.EventSubscription;
    /// <summary>
    /// EventSubscriptionService
    /// </summary>
    [WebService(Namespace = "http://www.admin-services.example/QuanoBex/WebServices/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class EventSubscriptionService : System.Web.Services.WebService
    {
        #region member variables

        // object
        private App m_App;

        #endregion

        #region construction/destruction

        // construction
        public EventSubscriptionService()
        {
        }

        #endregion

        #region web callable functions


        [WebMethod]
        public string GetToken()
        {
            // Returns a token derived from the caller's remote IP; this method takes no token and
            // does no authorization.
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // Fills m_App by ref; the other methods depend on it having succeeded.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }


        [WebMethod]
        public string NewEventSubscription(string sToken)
        {
            // Stays empty on failed authorization, a failed insert or an exception.
            string s = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return string.Empty;

                m_App.Audit.Data.StartAuditTransaction("NEWEVENTSUBSCRIPTION", "EVENTSUBSCRIPTION");

                // The subscription is built with a new identifier from DornenoGetUID; its key is
                // read back only if Insert succeeds.
                EventSubscription es = new EventSubscription(DornenoGlobal.DornenoGetUID(), m_App);
                if (es.Insert() == true)
                {
                    s = es.EventSubscriptionKey;
                }

                // A failed insert is still committed to the audit, with an empty item key.
                m_App.Audit.Data.SetTransactionItemKey(s);
                m_App.Audit.Data.CommitAuditTransaction();
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return s;
        }

        [WebMethod]
        public bool UpdateEventSubscription(string sToken, string sXml)
        {
            bool b = false;

            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return false;

                // A null sXml throws here; the exception is caught, so the method returns false.
                if (sXml.Length > 0)
                {
                    XmlDocument xd = DornenoGlobal.CreateXmlDocument(sXml, true, true);
                    if (xd == null)
                    {
                        Trace.WriteLine("UpdateEventSubscription:XML is null.");
                        return false;
                    }

                    // The subscription is loaded by the key in the XML, and four of its fields are
                    // then replaced with the posted values.
                    EventSubscription es = new EventSubscription(DornenoGlobal.GetXmlNodeValue(xd, "//EVENTSUBSCRIPTION_KEY"), m_App);
                    es.EntityDefinition = DornenoGlobal.GetXmlNodeValue(xd, "//ENTITYDEFINITION_KEY");
                    es.Description = DornenoGlobal.GetXmlNodeValue(xd, "//EVENTSUBSCRIPTION_DESC");
                    es.EndpointAssembly = DornenoGlobal.GetXmlNodeValue(xd, "//ASSEMBLY");
                    es.EndpointURL = DornenoGlobal.GetXmlNodeValue(xd, "//URL");

                    // Unlike insert, this transaction is given no item key.
                    m_App.Audit.Data.StartAuditTransaction("UPDATEEVENTSUBSCRIPTION", "EVENTSUBSCRIPTION");

                    if (es.Update() == true)
                    {
                        b = true;
                    }

                    m_App.Audit.Data.CommitAuditTransaction();
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return b;
        }

        [WebMethod]
        public bool Delete(string sToken, string sEventSubscriptionKey)
        {
            bool b = false;

            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return b;

                m_App.Audit.Data.StartAuditTransaction("DELETEEVENTSUBSCRIPTION", "EVENTSUBSCRIPTION");

                EventSubscription es = new EventSubscription(sEventSubscriptionKey, m_App);

                // The Delete result is returned as it is; the audit is committed after it either
                // way.
                b = es.Delete();

                m_App.Audit.Data.CommitAuditTransaction();

            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return b;
        }

        #endregion
    }
}
