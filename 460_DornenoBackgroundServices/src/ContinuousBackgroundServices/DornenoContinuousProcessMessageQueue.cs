using System;
using System.Collections.Generic;
using System.Threading;
using MiniBuss;
using Dorneno.DornenoApp;
using System.Diagnostics;   // Trace
using Dorneno.EvdaBex;
using System.Collections;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  /// <summary>
  /// Start MSMQ receiver when MQ not running generally.
  /// When not started this background process also checks whether MQ is running.
  /// </summary>
  public class DornenoContinuousProcessMessageQueue : DornenoContinuousBackgroundProcess
  {
    private ServiceBus m_sb = null;

    public override void Initialize()
    {
      if (DornenoGlobal.RunningInContainer())
      {
        // MQ should never run in a container
        CanAddService = false;
        return;
      }

      CanAddService = true;
      this.Interval = 15;  // The interval at which this process wakes up and checks on the background tasks.
    }

    public override void OnServiceStop()
    {
      try
      {
        if (m_sb != null)
        {
          m_sb.Stop();
          m_sb = null;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
      base.OnServiceStop();
    }

    /// <summary>
    /// Continuous background process is the first entry point for running procidesses
    /// </summary>
    public override void Work()
    {
      try
      {
        // If MQ is now enabled start message receiving thread
        if (Application.Config.EnableMessageQueuingIfDetected())
        {
          Application.Bus.SetMessageQueueRights();
          if (Application.Config.AuditUseExternalDb)
          {
            Config.AuditCreateTable(Application.AuditDataConn);
          }

          m_sb = Application.Bus.StartReceiveBus(Application.Config.GetMSMQServerName(Application.Config.RunOnBackgroundServiceMQ));

          DornenoNotification.AlterTable(Application);

          while (m_sb != null && !IntervalElapsed)
          {
            Thread.Sleep(10 * 1000);
            // db connection
            Application.Bus.CheckDataConnection(null);
          }
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    public override string GetName()
    {
      return "MQ"; // Must be uppercase
    }

    public override string DisplayName
    {
      get { return "Message Queue processing"; }
    }

    protected override bool IsSingletonTask
    {
      get { return false; }
    }
  }
}
