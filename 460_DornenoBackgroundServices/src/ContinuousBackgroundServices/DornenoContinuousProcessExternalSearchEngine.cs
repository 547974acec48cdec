/*
 * Runs the external search engine worker, which takes requests either through .NET remoting on a
 * TCP channel or through a self-hosted HTTP Web API on localhost, as
 * DornenoGlobal.UseSearchRestApi selects. Each Work pass opens whichever endpoint applies. When
 * MSMQ is available, it runs an index queue receiver and starts or stops a re-index receiver on
 * demand; without MSMQ, it only purges deleted items and retries failed updates until the interval
 * elapses. OnServiceStop tears down the receivers, the API server and the channel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Dorneno.BackgroundServices.ContinuousBackgroundServices.Search;
using Dorneno.EvdaBex;
using MiniBuss;
using System.Diagnostics;   //Trace
using System.Net.Http;
using Dorneno.DornenoApp;
using System.Web.Http;
using System.Web.Http.SelfHost;
using System.Linq;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  /// <summary>
  /// Check for other modules that have a background task running.
  /// </summary>
  public class DornenoContinuousProcessExternalSearchEngine : DornenoContinuousBackgroundProcess
  {
    /// <summary>
    /// Bus returned by the index receiver; Work and OnServiceStop stop and null it, and a null
    /// value ends the MSMQ loop.
    /// </summary>
    private ServiceBus m_sb = null;
    private ServiceBus m_sbReindexReceiver = null;
    private TcpChannel m_tcpChannel = null;
    /// <summary>
    /// Set only after a registration attempt completes without an exception and cleared by
    /// UnregisterTCPChannel; in remoting mode Work ends the pass while it is false.
    /// </summary>
    private bool m_bChannelRegistered = false;
    private DornenoBusReIndexReceiver m_DornenoReIndexingReceiver = null;
    /// <summary>
    /// Non-null only after OpenAsync succeeded, which keeps StartSearchServiceApi from opening a
    /// second server.
    /// </summary>
    private HttpSelfHostServer m_searchApiServer = null;

    public override void Initialize()
    {
      // Application is checked first so the short-circuit never reads Config on null. The license
      // ResetChanges(true) call must also return true before the external engine setting or the
      // containerised REST API can allow the service.
      CanAddService = Application != null 
                              && Application.Config.License.ResetChanges(true) //See EVDABEX-15207
                              && (Application.Config.UseExternalSearchEngine 
                                  || (DornenoGlobal.UseSearchRestApi && DornenoGlobal.RunningInContainer()));   // Always start the search api in a container.
      int interval = GenerateRandomInterval();
      Trace.WriteLine($"The interval for ExternalSearchEngine continuous background task is set to {interval}");
      Interval = interval;
    }

    /// <summary>
    /// Generates a random interval
    /// </summary>
    /// <returns></returns>
    private int GenerateRandomInterval()
    {
      int randomNumber = 0;
      try
      {
        DateTime curDateTime = DateTime.Now;
        Guid t_guid = Guid.NewGuid();
        int curDateHashCode = curDateTime.Date.GetHashCode();          
        int guidHashCode = t_guid.GetHashCode();
        int uniqueNumber = Math.Abs(curDateHashCode ^ guidHashCode);
        
        Random r = new Random();
        // r.Next(1, 60) yields a bound of 1 to 59, so the remainder plus one lies between 1 and
        // that bound; e.g. uniqueNumber 100 and bound 7 give 100 % 7 + 1 = 3.
        randomNumber = (uniqueNumber % r.Next(1, 60)) + 1;  // range 1 to 59
      }
      catch (Exception e)
      {
        // Math.Abs throws OverflowException when the XOR equals int.MinValue; randomNumber then
        // stays 0 and the interval is exactly the minimum.
        Trace.Write(e);
      }
      const int cMINIMUMINTERVAL = 29 * 60;
      // The result lies between 1740 and 1799; for the example above, 1740 + 3 = 1743.
      return cMINIMUMINTERVAL + randomNumber;
    }

    public override void OnServiceStop()
    {
      try
      {
        // Each resource is stopped and nulled, so a repeated call skips what is already gone.
        if (m_sb != null)
        {
          m_sb.Stop();
          m_sb = null;
          Trace.WriteLine("ExternalSearchEngineService: DornenoBusIndexReceiver stopped...");
        }

        if (m_sbReindexReceiver != null)
        {
          m_sbReindexReceiver.Stop();
          m_sbReindexReceiver = null;
          Trace.WriteLine("ExternalSearchEngineService: DornenoBusReIndexReceiver stopped...");
        }

        if (m_searchApiServer != null)
        {
          m_searchApiServer.CloseAsync().Wait();
          m_searchApiServer = null;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      finally
      {
        // Runs even when stopping a bus or the server throws, so the channel release and the base
        // shutdown are still attempted.
        UnregisterTCPChannel();
        Trace.WriteLine("DornenoContinuousProcessExternalSearchEngine.OnStop - ExternalSearchEngineService Channel is unregistered");
        base.OnServiceStop();
      }
    }

    public void StopWorkerProcess()
    {
      OnServiceStop();
    }

    private void RegisterChannel()
    {
      try
      {
        // The REST API replaces remoting, so no TCP channel is opened in that mode.
        if (DornenoGlobal.UseSearchRestApi)
        {
          return;
        }

        if (!m_bChannelRegistered)
        {
          // Clears a channel left from an earlier attempt before a new one is created.
          UnregisterTCPChannel();

          // Used for remoting to another AppDomain
          int port = Application.Config.ExternalSearchEngineServiceTcpChannel;
          if (port == 0)
          {
            // A configured port of 0 means unset, and 9100 is used instead.
            port = 9100;
          }
          BinaryServerFormatterSinkProvider binServerProv = new BinaryServerFormatterSinkProvider();
          binServerProv.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
          System.Collections.IDictionary dic = new System.Collections.Hashtable();
          dic["port"] = port;
          dic["name"] = Application.Config.ExternalSearchTcpChannelName;
          Trace.WriteLine(string.Format("Registering TCP Channel with name/port: {0}/{1}", dic["name"], dic["port"]));
          m_tcpChannel = new TcpChannel(dic, null, binServerProv);
          // If a channel with this name is already registered, this one is skipped, but the
          // service type below is still registered and the flag is still set.
          if (ChannelServices.GetChannel(m_tcpChannel.ChannelName) == null)
          {
            try
            {
              ChannelServices.RegisterChannel(m_tcpChannel, false);
            }
            catch (RemotingException e1)
            {
              Trace.WriteLine(e1);
            }
          }

          ExternalSearchEngineServiceCall.AdminSection = AdminSection;
          ExternalSearchEngineServiceCall.RemoveExpiringJOINUsers();
          // Register this service type.
          RemotingConfiguration.RegisterWellKnownServiceType(typeof(ExternalSearchEngineServiceCall), "ExternalSearchEngineServiceCall", WellKnownObjectMode.SingleCall);
          Trace.WriteLine("JOIN External Search Engine Service listening on port: " + port.ToString());
          m_bChannelRegistered = true;
        }
        else
        {
          Trace.WriteLine("ExternalSearchEngineService Unable to initialize ExternalSearchEngineServiceCall.");
        }
      }
      catch (Exception e)
      {
        // Clearing the flag here makes Work end this pass with a failure message.
        UnregisterTCPChannel();
        Trace.WriteLine("ExternalSearchEngineService.RegisterChannel Channel is unregistered.");
        Trace.WriteLine(e);
      }
    }

    private void UnregisterTCPChannel()
    {
      try
      {
        if (m_tcpChannel != null)
        {
          ChannelServices.UnregisterChannel(m_tcpChannel);
        }
        m_bChannelRegistered = false;
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Continuous background process is the first entry point for running procidesses
    /// </summary>
    public override void Work()
    {
      try
      {
        Application.ItemDeleted.EnsureTableExists();//Fix EVDABEX-20803.Ensure the 'items deleted' table exists at service start.

        //1. Register channel
        RegisterChannel();

        // In remoting mode, a failed registration ends the pass before any queue work starts.
        if (!m_bChannelRegistered && !DornenoGlobal.UseSearchRestApi)
        {
          Trace.WriteLine("ExternalSearchEngineService: RegisterChannel failed, not able to start the service");
          return;
        }
        // No-op unless the REST API is in use, and also when its server is already open.
        StartSearchServiceApi();

        //2. Receive Message from the Bus Sender and perform the Process for Indexing Search
        if (Application.Config.EnableMessageQueuingIfDetected())
        {
          Application.IndexingSendBus.SetMessageQueueRights();
          new DornenoBusReIndexSender(Application, "JOINzdReIdx-v1.0").SetMessageQueueRights();//Re-indexing queue must be java-compatible
          string msmqName = Application.Config.GetMSMQServerName(App.Config.RunOnBackgroundServiceExternalSearch);

          // Receivers left from a previous pass are stopped before new ones are started.
          if (m_sb != null)
          {
            m_sb.Stop();
            m_sb = null;
          }
          if (m_sbReindexReceiver != null)
          {
            m_sbReindexReceiver.Stop();
            m_sbReindexReceiver = null;
          }
          DornenoBusIndexReceiver dornenoBusIndexReceiver = new DornenoBusIndexReceiver(Application, "JOINzdIdx-v1.0");
          m_sb = dornenoBusIndexReceiver.StartReceiveBus(msmqName);
          dornenoBusIndexReceiver.AddSearchAnalyzerToTextFields();
          if (m_sb != null)
          {
            Trace.WriteLine("ExternalSearchEngineService: DornenoBusIndexReceiver started...");
          }

          bool reIndexingStarted = false;
          // If StartReceiveBus returned null, the loop is skipped and the pass ends at once.
          while (m_sb != null && !IntervalElapsed)
          {            
            Application.ItemDeleted.DeleteItemsFromSearchIndex();//Delete removed items from index

            if (!ExternalSearchEngineServiceCall.ProcessRetryAddOrUpdateItems())  // peek for retry items in queue, if not, then take a break
            {
              Thread.Sleep(10 * 1000);
            }
            dornenoBusIndexReceiver.CheckDataConnection(null);

            // Start/stop ReIndexing service as needed
            if (!reIndexingStarted && DornenoBusReIndexReceiver.ShouldStartReIndexing(null, Application))
            {
              m_DornenoReIndexingReceiver = new DornenoBusReIndexReceiver(Application, "JOINzdReIdx-v1.0");  // Re-indexing queue must be java-compatible
              m_sbReindexReceiver = m_DornenoReIndexingReceiver.StartReceiveBus(msmqName);
              // The flag keeps a second re-index receiver from starting while one is running.
              reIndexingStarted = true;
              Trace.WriteLine("ExternalSearchEngineService: DornenoBusReIndexReceiver started...");
            }
            else if (reIndexingStarted && m_DornenoReIndexingReceiver != null && !(m_DornenoReIndexingReceiver.ReIndexingInProcess) && !DornenoBusReIndexReceiver.ShouldStartReIndexing(null, Application))
            {
              // Stopping happens only when no re-index is in progress and re-indexing is no longer
              // requested, and the cached data is dropped first.
              m_DornenoReIndexingReceiver.InvalidateCachedData();
              m_sbReindexReceiver.Stop();
              reIndexingStarted = false;
              Trace.WriteLine("ExternalSearchEngineService: DornenoBusReIndexReceiver stopped...");
            }
            
          }
        }
        else
        {
          Trace.WriteLine("ExternalSearchEngineService: EnableMessageQueuingIfDetected return false. MSMQ might not be enable on this machine.");
          while (!IntervalElapsed)
          {
            Application.ItemDeleted.DeleteItemsFromSearchIndex();//Delete removed items from index           
            if (!ExternalSearchEngineServiceCall.ProcessRetryAddOrUpdateItems())  // peek for retry items in queue, if not, then take a break
            {
              Thread.Sleep(10 * 1000);
            }
            GC.Collect();
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    internal void StartSearchServiceApi()
    {
      try
      {
        if (!DornenoGlobal.UseSearchRestApi)
        {
          return;
        }

        // Repeated Work passes reuse the open server instead of binding the port again.
        if (m_searchApiServer != null)
        {
          return;
        }

        // Controllers read the admin section from this static, so it is set before the server
        // opens.
        SearchController.AdminSection = AdminSection;
        // Listens only on localhost at the configured port.
        var config = new HttpSelfHostConfiguration($"http://localhost:{DornenoGlobal.SearchApiPort}");
        config.Formatters.JsonFormatter.SerializerSettings = new Newtonsoft.Json.JsonSerializerSettings();
        // A path such as /Search/Find/7 selects SearchController's Find action with id 7 if such
        // an action exists; the id segment may be omitted.
        config.Routes.MapHttpRoute(
          name: "SearchApi",
          routeTemplate: "{controller}/{action}/{id}",
          defaults: new { id = RouteParameter.Optional }
        );

        var server = new HttpSelfHostServer(config);
        // Blocks until the listener is open; if this throws, the field stays null and a later call
        // tries again.
        server.OpenAsync().Wait();
        m_searchApiServer = server;

        Trace.WriteLine("Search api started....");
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }
    }

    public override string GetName()
    {
      return "EXTSEARCHENGINE"; // Must be uppercase
    }

    public override string DisplayName
    {
      get { return "External Search Engine Service"; }
    }

    protected override bool IsSingletonTask
    {
      get { return false; }
    }
  }
}
