/*
 * Hosts a .NET Remoting TCP endpoint that exposes ImageProcessingServiceCall as a single-call
 * well-known service while the background process runs. Initialize enables the process only when
 * the configuration allows it and sets a 1800-second interval. Each Work run calls RegisterChannel
 * and then sleeps in 10-second steps until the interval elapses, which keeps the endpoint
 * listening. Because the flag stays set between runs, later runs skip registration and go straight
 * back to waiting. OnServiceStop and StopWorkerProcess unregister the channel and clear the flag,
 * so the next RegisterChannel call builds a fresh channel.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Dorneno.BackgroundServices.ContinuousBackgroundServices.ImgProcessingService;
using System.Runtime.Remoting.Channels.Tcp;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  public class DecosContinuousProcessImageProcessingService : DornenoContinuousBackgroundProcess
  {
    /// <summary>
    /// The channel created by RegisterChannel, kept so UnregisterTCPChannel removes that same
    /// instance.
    /// </summary>
    private TcpChannel m_tcpChannel;
    /// <summary>
    /// Set only after the service type is registered and cleared by UnregisterTCPChannel; Work
    /// reads it to decide whether to keep the endpoint open.
    /// </summary>
    private bool m_bChannelRegistered;

    public override void Initialize()
    {
      //check whether the image processing service needs to run at all...
      CanAddService = (Application != null) && Application.Config.ImageProcessingServiceEnabled;
      Interval = 1800; //every 30 minutes or so...
    }

    public override void OnServiceStop()
    {
      try
      {
        Trace.WriteLine("ImageProcessingService: stopped...");
      }
      catch(System.Exception ex)
      {
        Trace.Write(ex);
      }
      finally
      {
        // Runs in finally, so the channel is released and the base stop runs even if tracing
        // throws.
        UnregisterTCPChannel();
        Trace.WriteLine("DecosContinuousProcessImageProcessingService.OnStop - ImageProcessingService Channel is unregistered");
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
        if(!m_bChannelRegistered)
        {
          // Drops any leftover channel object before a new one is built on the configured port.
          UnregisterTCPChannel();
          int iTCPPort = Application.Config.ImageProcessingServiceTcpChannel;
          // A configured port of 0 is treated as unset and falls back to 9000.
          if(iTCPPort == 0)
          {
            iTCPPort = 9000;
          }

          m_tcpChannel = new TcpChannel(iTCPPort);

          // Skips registration when a channel with this name already exists; a RemotingException
          // here is only traced, so the service type is still registered.
          if(ChannelServices.GetChannel(m_tcpChannel.ChannelName) == null)
          {
            try
            {
              ChannelServices.RegisterChannel(m_tcpChannel, false);
            }
            catch(RemotingException ex)
            {
              Trace.WriteLine(ex);
            }
          }

          // A static field, shared by every ImageProcessingServiceCall object the remoting layer
          // creates.
          ImageProcessingServiceCall.GlobalDornenoApp = Application;
          // SingleCall makes the remoting layer build a new ImageProcessingServiceCall object for
          // each incoming call.
          RemotingConfiguration.RegisterWellKnownServiceType(typeof(ImageProcessingServiceCall), "ImageProcessingServiceCall", WellKnownObjectMode.SingleCall);

          Trace.WriteLine("Decos Continuous Image Processing Service listening on port " + iTCPPort.ToString());
          m_bChannelRegistered = true;
        }
        else
        {
          Trace.WriteLine("ImageProcessingService Unable to initialize ImageProcessingServiceCall.");
        }
      }
      catch(System.Exception ex)
      {
        // Any failure tears the channel down and clears the flag, so Work sees no registration and
        // returns.
        UnregisterTCPChannel();
        Trace.WriteLine("ImageProcessingService.RegisterChannel Channel is unregistered.");
        Trace.WriteLine(ex);
      }
    }

    private void UnregisterTCPChannel()
    {
      try
      {
        if(m_tcpChannel != null)
        {
          ChannelServices.UnregisterChannel(m_tcpChannel);
        }
        // The flag is cleared even when no channel object existed.
        m_bChannelRegistered = false;
      }
      catch(System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    public override void Work()
    {
      try
      {
        if(App.Config.ImageProcessingServiceEnabled)
        {
          RegisterChannel();
          if(!m_bChannelRegistered)
          {
            Trace.WriteLine("ImageProcessingService: RegisterChannel failed, not able to start the service", "ERROR");
            return;
          }

          // keep the channel open until the interval has elapsed
          do
          {
            // Polls every 10 seconds. The channel stays registered after the loop ends and is only
            // removed on service stop.
            System.Threading.Thread.Sleep(10 * 1000);
          }
          while(!IntervalElapsed);
        }
      }
      catch(System.Exception ex)
      {
        Trace.Write(ex);
      }
    }

    public override string GetName()
    {
      return "IMGPROCESSINGSERVICE";
    }

    public override string DisplayName
    {
      get { return "Image Processing Service"; }
    }

    protected override bool IsSingletonTask
    {
      get
      {
        return false;
      }
    }
  }//class DecosContinuousProcessImageProcessingService
}
