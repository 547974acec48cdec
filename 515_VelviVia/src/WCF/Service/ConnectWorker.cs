/*
 * Runs the Connect worker: it starts the WCF service hosts for an app, an event forwarding thread
 * per database and, when configured, a Service Bus relay host, and tears all of them down on stop.
 * The constructor calls OnStart, which first stops anything running, reads the SHA256 switch from
 * the arguments and, outside the shared online service, starts services for the worker's own app.
 * Process clears the app cache, ensures the event forwarder, rebuilds a relay host that is no
 * longer open, and starts a one-minute timer that restarts forwarder threads that have stopped.
 * m_EventThreadsLock guards the forwarder and thread dictionaries, and m_RelayLock serialises
 * relay rebuilds from Process and the fault handlers.
 */
using VelviVia.Events.BackgroundTasks;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Microsoft.ServiceBus;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;

namespace VelviVia.WCF.Service
{
    public class ConnectWorker : Dorneno.ServiceBase.BaseD5Service
    {
        /// <summary>
        /// Replaced on every call to InitialiseRelayServiceHost; the fault handlers compare their
        /// sender against this field to ignore hosts that were replaced.
        /// </summary>
        private ServiceHost m_shRelayServiceHost = null;
        /// <summary>
        /// ConnectServiceHosts keyed by ConnectServiceHosts.ServiceHostsID, so an app whose key is
        /// already present is not started again.
        /// </summary>
        private Dictionary<string, ConnectServiceHosts> m_ServiceHosts = null;
        /// <summary>
        /// Forwarder and thread per database name; entries are added together in
        /// StartEventForwarder and both dictionaries are cleared together in StopServices.
        /// </summary>
        private Dictionary<string, VelviViaForwardItemEvents> m_EventForwarders = null;
        private Dictionary<string, System.Threading.Thread> m_EventThreads = null;
        private bool m_bRelayServiceStarted = false;
        /// <summary>
        /// Set only when an attempt fails; together with m_bRelayServiceStarted it lets
        /// CheckRelayServiceConnectionState rebuild the relay only after a first attempt.
        /// </summary>
        private bool m_bTriedStartingRelayService = false;
        /// <summary>
        /// True when the arguments contain SHA256. This worker then starts no event forwarders and
        /// no relay, and its hosts use only the SHA256 entity URL.
        /// </summary>
        private bool m_bSHA256Worker = false;
        private System.Threading.Timer m_timerCheckEventThreads = null;
        /// <summary>
        /// Makes a timer callback return at once while the previous one is still running.
        /// </summary>
        private bool m_bCheckingEventForwarderThreads = false;
        private readonly object m_EventThreadsLock = new object();
        private readonly object m_RelayLock = new object();
        public string DefaultIniSection { get; private set; }

        #region WorkerService Start/Stop
        /// <summary>
        /// Starting happens in the constructor through a direct call to OnStart, so the worker is
        /// running by the time it is returned.
        /// </summary>
        public ConnectWorker(string[] args)
        {
            CommandLineArguments = args;
            OnStart(args);
        }
        protected override string LongServiceName { get { return DornenoServiceProperties.LongServiceName; } }

        protected override string ShortServiceName { get { return DornenoServiceProperties.ServiceName; } }

        protected override int WorkInterval { get { return DornenoServiceProperties.WorkInterval; } }

        /// <summary>
        /// The fixed AppId is set before the cache is cleared and the forwarder is started for this
        /// app. The watchdog timer is created on the first call, and later calls leave it running.
        /// </summary>
        protected override void Process(App app)
        {
            try
            {
                app.AppId = "CONNECT-";
                ClearCache(app);
                if(!m_bSHA256Worker)
                    StartEventForwarder(app);
                CheckRelayServiceConnectionState(app);
                StartTimer();
            }
            catch (Exception ex) { Trace.Write(ex); }
        }
        private void StartTimer()
        {
            if (m_timerCheckEventThreads != null)
                return;
            // First check after 60000 ms, then every 60000 ms.
            m_timerCheckEventThreads = new System.Threading.Timer(CheckEventForwarderThreads, null, 60000, 60000);
        }
        /// <summary>
        /// Runs on a timer thread. A thread in any state other than Running or WaitSleepJoin, for
        /// example Stopped, Aborted or Unstarted, is replaced by a new thread on the same
        /// forwarder's DoWork. Replacements are collected first and written back after the loop,
        /// because the dictionary cannot change while it is being enumerated.
        /// </summary>
        private void CheckEventForwarderThreads(object state)
        {
            if (m_bCheckingEventForwarderThreads)
                return;

            m_bCheckingEventForwarderThreads = true;
            // Holding the lock keeps StartEventForwarder from adding entries during the scan.
            lock (m_EventThreadsLock)
            try
            {
                Dictionary<string, System.Threading.Thread> dRestartedThreads = new Dictionary<string, System.Threading.Thread>();
                if (m_EventThreads != null)
                {
                    foreach (var threadState in m_EventThreads)
                    {
                        if (threadState.Value != null && threadState.Value.ThreadState != System.Threading.ThreadState.Running && threadState.Value.ThreadState != System.Threading.ThreadState.WaitSleepJoin)
                        {
                            //Restart
                            if (!DornenoApp.Config.ConnectHighAvailabilityEnabled)
                                Trace.WriteLine($"Threadstate for thread {threadState.Value.Name} is {threadState.Value.ThreadState}, restarting thread.");

                            string sDatabaseName = threadState.Key;
                            System.Threading.Thread oNewThread = new System.Threading.Thread(new System.Threading.ThreadStart(m_EventForwarders[sDatabaseName].DoWork));
                            oNewThread.Name = string.Format("Event Processing thread - {0}", sDatabaseName);
                            oNewThread.Start();

                            dRestartedThreads.Add(sDatabaseName, oNewThread);
                        }
                    }
                }
                if (dRestartedThreads.Count == 0)
                    return;
                foreach (var restart in dRestartedThreads)
                    m_EventThreads[restart.Key] = restart.Value;
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                m_bCheckingEventForwarderThreads = false;
            }
        }
        private void ClearCache(App app)
        {
            try
            {
                app.Cache.InMemoryCache.Clear();
            }
            catch (Exception ex) { Trace.Write(ex); }
        }
        /// <summary>
        /// Does nothing until a first relay start has been attempted, and acts only when the relay
        /// is enabled. A host that is missing, or in any state but Opened, is rebuilt, and a
        /// missing host is logged with Faulted as its old state.
        /// </summary>
        private void CheckRelayServiceConnectionState(App app)
        {
            try
            {
                lock (m_RelayLock)
                if (m_bRelayServiceStarted || m_bTriedStartingRelayService)
                {
                    if (app.Config.EnableServiceBusRelay)
                    {
                        if (m_shRelayServiceHost == null || m_shRelayServiceHost != null && m_shRelayServiceHost.State != CommunicationState.Opened)
                        {
                            CommunicationState oldState;
                            if (m_shRelayServiceHost != null)
                                oldState = m_shRelayServiceHost.State;
                            else
                                oldState = CommunicationState.Faulted;

                            string sRelayServiceHostURL = InitialiseRelayServiceHost();
                            Trace.WriteLine("Reinitialised: " + sRelayServiceHostURL + " old state: " + oldState.ToString() + " new state: " + m_shRelayServiceHost.State.ToString());
                        }
                    }
                }
            }
            catch (Exception ex) { Trace.Write(ex); }
        }

        /// <summary>
        /// For each database, the first call creates a forwarder and its thread, and later calls
        /// only re-run Init with the given app. In the shared online service a database with zero
        /// event subscriptions gets no entry, so it is checked again on the next call.
        /// </summary>
        private void StartEventForwarder(App app)
        {
            lock (m_EventThreadsLock)
            try
            {
                if (app.Config.ConnectEnabled)
                {
                    if (m_EventForwarders == null)
                        m_EventForwarders = new Dictionary<string, VelviViaForwardItemEvents>();
                    if (m_EventThreads == null)
                        m_EventThreads = new Dictionary<string, System.Threading.Thread>();
                    string sDatabaseName = app.DataConn.DatabaseName;

                    if (!m_EventForwarders.ContainsKey(sDatabaseName))
                    {
                        if (SharedDornenoOnlineService)
                        {
                            int subscriptions = app.Config.EventSubscriptions;
                            Trace.WriteLine($"{sDatabaseName} has {subscriptions} event subscription(s)");
                            if (subscriptions == 0)
                                return;
                        }
                        if (!string.IsNullOrEmpty(sDatabaseName))
                            Trace.WriteLine("Starting event forwarder for " + sDatabaseName);
                        // The static stop flag is cleared here because StopServices sets it for
                        // every forwarder.
                        VelviViaForwardItemEvents.ServiceStopping = false;
                        VelviViaForwardItemEvents oNewEventForwarder = new VelviViaForwardItemEvents();
                        m_EventForwarders.Add(sDatabaseName, oNewEventForwarder);
                        System.Threading.Thread oNewThread = new System.Threading.Thread(new System.Threading.ThreadStart(oNewEventForwarder.DoWork));
                        oNewThread.Name = string.Format("Event Processing thread - {0}", sDatabaseName);
                        m_EventThreads.Add(sDatabaseName, oNewThread);
                        // Both entries are registered before Init, and Init runs before the thread
                        // starts, so DoWork begins on an initialised forwarder.
                        oNewEventForwarder.Init(app);
                        oNewThread.Start();
                    }
                    else
                        m_EventForwarders[sDatabaseName].Init(app);
                }
            }
            catch (Exception ex) { Trace.Write(ex); }
        }

        protected override void OnStart(string[] args)
        {
            // Anything left from an earlier start is torn down before the new settings are read.
            StopServices();
            m_bSHA256Worker = args != null && Array.IndexOf(args, "SHA256") >= 0;
            base.OnStart(args);

            // Outside the shared service, a SHA256 worker stops itself when its certificate
            // setting is off.
            if (m_bSHA256Worker && !SharedDornenoOnlineService && !DornenoApp.Config.ConnectEnableSha256Certificate)
            {
                Trace.WriteLine("Worker started for SHA256 endpoint, but ConnectEnableSha256Certificate is false.");
                Stop();
                return;
            }

            // DefaultIniSection forms the name of the stop event that Program waits on.
            if (DornenoApp.Config.ConnectedWithIniFile)
                DefaultIniSection = DornenoApp.Config.IniFile.defaultsection;
            if (!SharedDornenoOnlineService)
                StartServices(DornenoApp);
        }

        private void StartDornenoOnlineServices()
        {
            string[] sCustomers = ConfigDornenoOnline.ListCustomers(ConfigDornenoOnline.CustomerAppType.Connect);
            if (sCustomers != null)
            {
                Trace.WriteLine(string.Format("Found {0} JOIN Connect customers", sCustomers.Length));
                foreach (string sCustomer in sCustomers)
                {
                    Trace.WriteLine("Customer: " + sCustomer);
                    App customerApp = null;
                    if (ConfigDornenoOnline.ConnectDornenoOnlineCustomerApp(ref customerApp, sCustomer))
                    {
                        customerApp.AppId = "CONNECT-";
                        ClearCache(customerApp);
                        StartServices(customerApp);
                        if (!m_bSHA256Worker)
                            StartEventForwarder(customerApp);
                    }
                    else
                        Trace.WriteLine("Failed to connect to customer " + sCustomer);
                }
            }
            else
                Trace.WriteLine("ConfigDornenoOnline.ListCustomers returned null");
        }
        /// <summary>
        /// Returns the new ServiceHostsID, or null when Connect is off, the ID is already started,
        /// or an exception occurs. Constructing ConnectServiceHosts opens its hosts. The relay is
        /// built from the worker's own DornenoApp settings, not from app, and only outside SHA256
        /// and shared modes.
        /// </summary>
        private string StartServices(App app)
        {
            try
            {
                if (app != null && (app.Config.ConnectEnabled || SharedDornenoOnlineService))
                {
                    Dorneno.EvdaBex.Apm.Agent.InitAgentForStandaloneApplication();
                    if (m_ServiceHosts == null)
                        m_ServiceHosts = new Dictionary<string, ConnectServiceHosts>();
                    string sServiceHostsID = ConnectServiceHosts.ServiceHostsID(app);
                    if (!m_ServiceHosts.ContainsKey(sServiceHostsID))
                    {
                        if (SharedDornenoOnlineService)
                            Trace.WriteLine($"Starting Connect for {app.DataConn.DatabaseName}, ConnectEnabled={app.Config.ConnectEnabled}");

                        ConnectServiceHosts oNewServiceHosts = new ConnectServiceHosts(app, SharedDornenoOnlineService, m_bSHA256Worker);
                        if (!m_bSHA256Worker && app.Config.EnableServiceBusRelay)
                        {
                            if (SharedDornenoOnlineService)
                                Trace.WriteLine("Service Bus Relay marked as enabled in VelviVia Settings, but not supported in shared DornenoOnline service.");
                            else
                            {
                                string sRelayServiceHostURL = InitialiseRelayServiceHost();
                                Trace.WriteLine("Entity Relay Service listening to: " + sRelayServiceHostURL);
                            }
                        }
                        // The entry is added even when the hosts failed to start, so the same ID
                        // is not attempted again.
                        m_ServiceHosts.Add(sServiceHostsID, oNewServiceHosts);
                        return sServiceHostsID;
                    }
                    else if (SharedDornenoOnlineService)
                        Trace.WriteLine("m_ServiceHosts already contains " + sServiceHostsID);
                }
                else if (SharedDornenoOnlineService)
                    Trace.WriteLine("Did not start services because Connect is not enabled or no services are configured");
            }
            catch (Exception ex) { Trace.Write(ex); }
            return null;
        }

        /// <summary>
        /// The timer is disposed first so that it cannot restart forwarder threads while
        /// StopServices shuts them down.
        /// </summary>
        protected override void OnStop()
        {
            if (m_timerCheckEventThreads != null)
            {
                m_timerCheckEventThreads.Dispose();
                m_timerCheckEventThreads = null;
            }
            StopServices();
            base.OnStop();
        }

        /// <summary>
        /// Sets the static stop flag, stops and disposes every host set, and closes the relay host.
        /// It then waits up to 15 seconds (15 sleeps of 1000 ms) while any forwarder reports
        /// Working, and aborts the thread of each forwarder still working. Errors per thread are
        /// ignored, and all three collections end up null.
        /// </summary>
        private void StopServices()
        {
            try
            {
                VelviViaForwardItemEvents.ServiceStopping = true;

                if (m_ServiceHosts != null)
                {
                    foreach (ConnectServiceHosts sh in m_ServiceHosts.Values)
                    {
                        sh.Stop();
                        sh.Dispose();
                    }
                    m_ServiceHosts.Clear();
                    m_ServiceHosts = null;
                }
                if (m_shRelayServiceHost != null)
                {
                    m_shRelayServiceHost.Close();
                    m_shRelayServiceHost = null;
                }
                if (m_EventForwarders != null && m_EventThreads != null)
                {
                    for (int i = 0; EventForwardersAreWorking() && i < 15; i++)
                        System.Threading.Thread.Sleep(1000);
                    foreach (VelviViaForwardItemEvents f in m_EventForwarders.Values)
                    {
                        try
                        {
                            if (f.Working)
                            {
                                System.Threading.Thread t = m_EventThreads[f.DornenoApp.DataConn.DatabaseName];
                                if (t != null)
                                    t.Abort();
                            }
                        }
                        catch { }
                    }
                    m_EventForwarders.Clear();
                    m_EventForwarders = null;
                    m_EventThreads.Clear();
                    m_EventThreads = null;
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Only called when m_EventForwarders is non-null; returns true as soon as any forwarder
        /// reports Working.
        /// </summary>
        private bool EventForwardersAreWorking()
        {
            foreach (VelviViaForwardItemEvents f in m_EventForwarders.Values)
            {
                if (f.Working)
                    return true;
            }
            return false;
        }
        #endregion

        #region ServiceBus RelayService
        /// <summary>
        /// Aborts any existing host and waits 5 seconds, then builds a new host for
        /// BasicHttpEntityService. Its Service Bus relay endpoint lies in namespace velvivia with
        /// the customer id as path, authenticated by a shared access signature token from the
        /// configured relay user and password. On success it returns the relay address and sets
        /// m_bRelayServiceStarted; on any exception it returns an empty string and sets
        /// m_bTriedStartingRelayService.
        /// </summary>
        private string InitialiseRelayServiceHost()
        {
            try
            {
                if (m_shRelayServiceHost != null)
                {
                    try
                    {
                        Trace.WriteLine("Aborting Service host. Current state: " + m_shRelayServiceHost.State.ToString());
                        m_shRelayServiceHost.Abort();
                        System.Threading.Thread.Sleep(5000);
                    }
                    catch { }
                }
                bool bConfigureDefaultWebProxy = DornenoApp.Config.ConfigureWebProxy();
                string sCustomerId = Common.GetCustomerId(DornenoApp);

                m_shRelayServiceHost = new ServiceHost(typeof(BasicHttpEntityService));
                // Message, buffer and reader quota limits are set to the maximum, with streamed
                // transfer and 10-minute timeouts.
                BasicHttpRelayBinding oBasicHttpRelayBinding = new BasicHttpRelayBinding()
                {
                    MaxReceivedMessageSize = Int32.MaxValue,
                    MaxBufferSize = Int32.MaxValue,
                    MaxBufferPoolSize = Int32.MaxValue,
                    SendTimeout = TimeSpan.FromMinutes(10),
                    ReceiveTimeout = TimeSpan.FromMinutes(10),
                    OpenTimeout = TimeSpan.FromMinutes(10),
                    CloseTimeout = TimeSpan.FromMinutes(10),
                    TransferMode = TransferMode.Streamed
                };
                oBasicHttpRelayBinding.ReaderQuotas = new XmlDictionaryReaderQuotas();
                oBasicHttpRelayBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                oBasicHttpRelayBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                oBasicHttpRelayBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                oBasicHttpRelayBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                oBasicHttpRelayBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;

                if (bConfigureDefaultWebProxy)
                    oBasicHttpRelayBinding.UseDefaultWebProxy = true;
                // SystemConnectivity is static, so this mode applies to the whole process.
                ServiceBusEnvironment.SystemConnectivity.Mode = ConnectivityMode.Https;

                Uri relayAddress = ServiceBusEnvironment.CreateServiceUri("https", "velvivia", sCustomerId);
                ServiceEndpoint se = m_shRelayServiceHost.AddServiceEndpoint(typeof(IBasicHttpEntityService), oBasicHttpRelayBinding, relayAddress);
                TransportClientEndpointBehavior tcebBehavior = new TransportClientEndpointBehavior();
                tcebBehavior.TokenProvider = TokenProvider.CreateSharedAccessSignatureTokenProvider(DornenoApp.Config.ServiceBusRelayUser, DornenoApp.Config.ServiceBusRelayPassword);
                se.Behaviors.Add(tcebBehavior);

                m_shRelayServiceHost.Open();
                // Handlers are attached only after Open succeeds, so a failure during Open reaches
                // the catch instead of the fault handlers.
                m_shRelayServiceHost.Faulted += ConnectRelayServiceHost_Faulted;
                m_shRelayServiceHost.UnknownMessageReceived += new EventHandler<UnknownMessageReceivedEventArgs>(ConnectRelayServiceHost_UnknownMessageReceived);
                m_shRelayServiceHost.Closed += ConnectRelayServiceHost_Closed;
                RegisterChannelListenersForFault();
                
                Common.SetConnectAppObject(DornenoApp);

                string sMesg = ShortServiceName + " started successfully with Customer Id : " + sCustomerId;

                Trace.WriteLine(sMesg);
                EventLog.WriteEntry(sMesg, EventLogEntryType.Information);
                m_bRelayServiceStarted = true;

                return relayAddress.ToString();
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
            m_bTriedStartingRelayService = true;
            return string.Empty;
        }

        void ConnectRelayServiceHost_Closed(object sender, EventArgs e)
        {
            Trace.WriteLine("Relay Service host closed");
        }
        private void ConnectRelayServiceHost_UnknownMessageReceived(object sender, UnknownMessageReceivedEventArgs e)
        {
            Trace.WriteLine($"Unknown message received: {e.Message.Headers.Action}");
        }
        /// <summary>
        /// A fault of the current host or its channels rebuilds the host; faults raised by an
        /// already replaced host are ignored.
        /// </summary>
        private void ConnectRelayServiceHost_Faulted(object sender, EventArgs e)
        {
            Trace.WriteLine("Relay Service host faulted");
            lock (m_RelayLock)
            {
                if (IsCurrentRelayHostObject(sender))
                    InitialiseRelayServiceHost();
            }
        }
        /// <summary>
        /// True when sender is the current host, one of its channel dispatchers, or a dispatcher's
        /// listener. Both callers hold m_RelayLock, so the field cannot change during the check.
        /// </summary>
        private bool IsCurrentRelayHostObject(object sender)
        {
            ServiceHost host = m_shRelayServiceHost;
            if (host == null)
                return false;
            if (ReferenceEquals(sender, host))
                return true;
            foreach (System.ServiceModel.Dispatcher.ChannelDispatcher cd in host.ChannelDispatchers)
            {
                if (ReferenceEquals(sender, cd) || ReferenceEquals(sender, cd.Listener))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Subscribes each channel dispatcher and its listener, so a fault of either leads to a
        /// rebuild through OnChannelListenerFaulted.
        /// </summary>
        void RegisterChannelListenersForFault()
        {
            try
            {
                foreach (System.ServiceModel.Dispatcher.ChannelDispatcher cd in m_shRelayServiceHost.ChannelDispatchers)
                {
                    cd.Listener.Faulted += new EventHandler(OnChannelListenerFaulted);
                    cd.Faulted += new EventHandler(OnChannelListenerFaulted);
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex); }
        }

        /// <summary>
        /// Applies the same check and rebuild as the host Faulted handler, but for dispatcher and
        /// listener faults.
        /// </summary>
        private void OnChannelListenerFaulted(object sender, EventArgs e)
        {
            Trace.WriteLine("Relay Channel listener faulted");
            lock (m_RelayLock)
            {
                if (IsCurrentRelayHostObject(sender))
                    InitialiseRelayServiceHost();
            }
        }
        #endregion
    }
}
