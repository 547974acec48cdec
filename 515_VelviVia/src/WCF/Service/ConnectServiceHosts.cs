/*
 * Opens the WCF service hosts of one Connect app and keeps them until Stop or Dispose. The
 * constructor runs Start at once. Start checks for the NOTIFICATIONS table, removes expired
 * CONNECT token rows from APP_STATUS, then opens the entity service (on the SHA256 URL when asked)
 * and, outside SHA256 mode, the basic HTTP entity service. Each URL may hold several addresses
 * joined by '|', and CreateServiceHost tries to open one host per address with a metadata endpoint
 * added. Hosts that opened are gathered in one list that Stop closes, and the failure flags report
 * which service opened nothing.
 */
using Dorneno.DornenoApp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Dorneno.EvdaBex;

namespace VelviVia.WCF.Service
{
    public class ConnectServiceHosts: IDisposable
    {
        private bool m_bDornenoOnline;
        /// <summary>
        /// When true, Start listens on ConnectEntityServiceSha256CertURL instead of
        /// ConnectEntityServiceURL and never starts the basic HTTP service.
        /// </summary>
        private bool m_bSHA256EntityService;
        private App m_App = null;
        /// <summary>
        /// Hosts from both services that opened; Stop closes them but does not clear the list.
        /// </summary>
        private List<ServiceHost> m_lstOpenedServiceHosts = new List<ServiceHost>();
        private bool m_bStarted = false;
        /// <summary>
        /// Set only when the entity URL was non-empty and no host opened; nothing in this class
        /// resets it.
        /// </summary>
        private bool m_bFailedToStartEntityService = false;
        private bool m_bFailedToStartBasicService = false;

        /// <summary>
        /// Opening happens here because the constructor calls Start, so the hosts are listening, or
        /// the failure flags are set, before the object is returned.
        /// </summary>
        public ConnectServiceHosts(App app, bool bDornenoOnline, bool bSHA256EntityService)
        {
            m_bDornenoOnline = bDornenoOnline;
            m_bSHA256EntityService = bSHA256EntityService;
            m_App = app;
            Start();
        }

        public App DornenoApp {
            get { return m_App; }
        }

        public string ID { get { return ServiceHostsID(this.DornenoApp); } }

        /// <summary>
        /// Key under which the worker keeps one instance per app: the database name on the online
        /// server, otherwise the two service URLs joined by '|'. For example, 'a/Entity.svc' and
        /// 'b/Basic.svc' give 'a/Entity.svc|b/Basic.svc', so two apps with identical URLs share one
        /// key.
        /// </summary>
        public static string ServiceHostsID(App app)
        {
            if (ConfigDornenoOnline.IsDornenoOnlineServer)
                return app.DataConn.DatabaseName;

            return app.Config.ConnectEntityServiceURL + "|" + app.Config.ConnectBasicHttpEntityServiceURL;
        }

        public bool DornenoOnline
        {
            get { return m_bDornenoOnline; }
        }

        public bool Started
        {
            get { return m_bStarted; }
        }
        public bool FailedToStartEntityService
        {
            get { return m_bFailedToStartEntityService; }
        }
        public bool FailedToStartBasicService
        {
            get { return m_bFailedToStartBasicService; }
        }
        /// <summary>
        /// Every exception is traced and swallowed, so a failure leaves m_bStarted and the failure
        /// flags as they were at that moment.
        /// </summary>
        private void Start()
        {
            try
            {
                if (!DornenoApp.DataConn.TableExists("NOTIFICATIONS"))
                {
                    System.Diagnostics.Trace.WriteLine("Not starting Entity service(s), because we are running on a D5 server");
                    return; //we are running on a D5 server
                }

                // Started becomes true if either service opens at least one host.
                m_bStarted = false;
                Common.SetConnectAppObject(this.DornenoApp);

                CleanupExpiredConnectTokens(this.DornenoApp);
                // ModifyResponseBehavior is attached to every host in CreateServiceHost, so its
                // static timestamp is set here before any host opens.
                ModifyResponseBehavior.ConnectWsdlEnabledTimestamp = this.DornenoApp.Config.ConnectWsdlEnabledTimestamp;

                // In a container the URL is rewritten to a localhost .svc address; an empty result
                // skips the entity service without setting its failure flag.
                string sURL = m_bSHA256EntityService ? this.DornenoApp.Config.ConnectEntityServiceSha256CertURL : this.DornenoApp.Config.ConnectEntityServiceURL;
                sURL = ParseContainerEndpointAddress(sURL);
                if (sURL.Length > 0)
                {
                    EntityServiceFactory ef = new EntityServiceFactory();
                    List<ServiceHost> lstOpenedServiceHosts = CreateServiceHost(ef, sURL);
                    // Null means an exception inside CreateServiceHost, after which hosts opened
                    // earlier in that call are aborted.
                    if (lstOpenedServiceHosts == null || lstOpenedServiceHosts.Count == 0)
                    {
                        m_bFailedToStartEntityService = true;
                        Trace.WriteLine("Failed to start Entity Service on: " + sURL);
                    }
                    else
                    {
                        m_bStarted = true;
                        Trace.WriteLine("Entity Service listening to: " + sURL);
                        // Only a non-empty result is kept, so a failure here still lets the basic
                        // service be attempted.
                        m_lstOpenedServiceHosts.AddRange(lstOpenedServiceHosts);
                    }
                }
                else if (m_bDornenoOnline)
                    Trace.WriteLine("Entity Service URL is empty");

                // The basic service needs a non-empty URL and AllowBasicAuthConnect, and is never
                // started in SHA256 mode.
                if (!m_bSHA256EntityService)
                {
                    sURL = ParseContainerEndpointAddress(this.DornenoApp.Config.ConnectBasicHttpEntityServiceURL);
                    if (sURL.Length > 0 && this.DornenoApp.Config.AllowBasicAuthConnect)
                    {
                        BasicEntityServiceFactory bef = new BasicEntityServiceFactory();
                        List<ServiceHost> lstOpenedServiceHosts = CreateServiceHost(bef, sURL);
                        if (lstOpenedServiceHosts == null || lstOpenedServiceHosts.Count == 0)
                        {
                            m_bFailedToStartBasicService = true;
                            Trace.WriteLine("Failed to start Basic Http Entity Service on: " + sURL);
                        }
                        else
                        {
                            m_bStarted = true;
                            Trace.WriteLine("Basic Http Entity Service listening to: " + sURL);
                            m_lstOpenedServiceHosts.AddRange(lstOpenedServiceHosts);
                        }
                    }
                }
            }
            catch (Exception ex) { Trace.Write(ex); }
        }

        private string ParseContainerEndpointAddress(string sUrl)
        {
            try
            {
                if (!DornenoGlobal.RunningAsConsoleApp())
                    return sUrl; //Not running in a container
                if (string.IsNullOrEmpty(sUrl))
                    return sUrl;

                if (sUrl.IndexOf("://") == -1)
                    sUrl = DornenoGlobal.AssembleURL("http://localhost/", sUrl); //Make sure we have a valid host

                Uri uriOriginal = new Uri(sUrl);
                return "http://localhost/connect/webservices/" + uriOriginal.Segments.Where(s => s.ToLower().EndsWith(".svc")).First();
            }
            catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex); }
            return sUrl;
        }
        /// <summary>
        /// A row is deleted when its value is empty, has no '|', or holds an expiry timestamp after
        /// the '|' that is earlier than now; the part before the '|' is not inspected.
        /// </summary>
        private void CleanupExpiredConnectTokens(App app)
        {
            string sQuery = @"SELECT SESSION_VARIABLE, SESSION_VALUE FROM APP_STATUS WHERE MENU_KEY = 'CONNECT'";
            DataTable dtAppStatus = app.DataConn.GetDataTable(sQuery, Dorneno.DornenoApp.Db.Index.MENU_KEY_SESSION_VARIABLE_UNIQUE, "APP_STATUS");
            if (dtAppStatus == null || dtAppStatus.Rows.Count == 0)
                return;

            foreach (DataRow dr in dtAppStatus.Rows)
            {
                string sSessionVariable = DornenoGlobal.ConvertNullAndTrim(dr["SESSION_VARIABLE"]);
                string sSessionValue = DornenoGlobal.ConvertNullAndTrim(dr["SESSION_VALUE"]);
                if (string.IsNullOrEmpty(sSessionValue))
                    app.User.DeleteAppStatus("CONNECT", 0, sSessionVariable);
                else
                {
                    string[] indexTableString = sSessionValue.Split('|');
                    if (indexTableString == null || indexTableString.Length < 2)
                        app.User.DeleteAppStatus("CONNECT", 0, sSessionVariable);
                    else
                    {
                        DateTime dtExpire = DornenoGlobal.TimestampToDate(indexTableString[1]);
                        if (dtExpire < System.DateTime.Now)
                            app.User.DeleteAppStatus("CONNECT", 0, sSessionVariable);
                    }
                }
            }
        }
        /// <summary>
        /// Splits sUrls on '|' and, in order, creates, equips and opens one host per address. A
        /// null host from the factory is skipped, so the list can be empty. If creating or opening
        /// any host throws, the hosts already opened in this call are aborted and null is returned,
        /// and the caller treats null and empty alike as failure.
        /// </summary>
        private List<ServiceHost> CreateServiceHost(ServiceHostFactory shf, string sUrls)
        {
            List<ServiceHost> lstServiceHosts = new List<ServiceHost>();
            try
            {
                foreach (string sUrl in sUrls.Split('|'))
                {
                    ServiceHost serviceHost = (ServiceHost) shf.CreateServiceHost(null, new Uri[] { new Uri(sUrl) });
                    if (serviceHost != null)
                    {
                        try
                        {
                            // HTTPS addresses get the HTTPS metadata binding. A failure while
                            // adding the mex endpoint or the behavior is only traced, and the host
                            // is still opened.
                            Binding mexBinding = sUrl.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase) ? MetadataExchangeBindings.CreateMexHttpsBinding() : MetadataExchangeBindings.CreateMexHttpBinding();
#pragma warning disable SYSLIB0009
                            if (mexBinding is WSHttpBinding)
                                ((WSHttpBinding)mexBinding).MaxBufferPoolSize = 0;
#pragma warning restore SYSLIB0009
                            serviceHost.AddServiceEndpoint(typeof(IMetadataExchange), mexBinding, "mex");
                            serviceHost.Description.Behaviors.Add(new ModifyResponseBehavior());
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.Write(ex);
                        }
                        serviceHost.Open();
                        lstServiceHosts.Add(serviceHost);
                    }
                }
                return lstServiceHosts;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
                foreach (ServiceHost sh in lstServiceHosts)
                {
                    try
                    {
                        sh.Abort();
                    }
                    catch { }
                }
            }
            return null;
        }

        /// <summary>
        /// Close errors are ignored per host, so one failing host does not leave the rest open.
        /// </summary>
        public void Stop()
        {
            if (m_lstOpenedServiceHosts != null)
            {
                foreach (ServiceHost sh in m_lstOpenedServiceHosts)
                {
                    try
                    {
                        sh.Close();
                    }
                    catch { }
                }
            }
            m_bStarted = false;
        }

        public void Dispose()
        {
            try
            {
                Stop();
                // The App is disposed here only when the object was constructed with
                // bDornenoOnline true; in other modes it stays with the caller.
                if (m_bDornenoOnline && m_App != null)
                {
                    m_App.Dispose();
                    m_App = null;
                }
            }
            catch (Exception ex) { Trace.Write(ex); }
        }
    }
}
