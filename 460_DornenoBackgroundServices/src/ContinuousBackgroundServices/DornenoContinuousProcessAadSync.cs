/*
 * Periodically syncs Azure Active Directory groups. Initialize fills the sync settings from the
 * ADFS configuration with registry use turned off. It enables the service only when AAD sync is
 * allowed and sets an interval of 120. Each Work pass sets up the web proxy and refreshes the ADFS
 * signing certificate when ADFS is in use and valid. It then syncs groups and idles until the
 * interval elapses or the service stops.
 */
using System;
using System.Threading;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Diagnostics;   //Trace

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  /// <summary>
  /// Azure Active Directory sync process
  /// </summary>
  public class DornenoContinuousProcessAadSync : DornenoContinuousBackgroundProcess
  {

    private DateTime m_dtLastSync = DateTime.MinValue;

    public override void Initialize()
    {
      Dorneno.ADFS.AdfsConfig.UseRegistry = false;
      Application.Config.TryFillAadSyncSettingsFromAdfs(initialize: true);
      CanAddService = Application.Config.MayUseAadSync;

      this.Interval = 120;
    }

    public override void Work()
    {
      try
      {
        var mayUseAadSync = Application.Config.MayUseAadSync;

        Application.Config.ConfigureWebProxy();

        if (Application.Config.UseAdfs && Application.Config.Adfs.Valid)
        {
          var result = Application.Config.Adfs.UpdateAdfsSigningCertificate();

          switch (result)
          {
            case AdfsSigningCertUpdateResult.SigningCertUpdated:
            case AdfsSigningCertUpdateResult.SigningCertAlreadyUp2date:
              break;
            // Any other result is only traced, and the group sync below still runs.
            default:
              Trace.WriteLine($"UpdateAdfsSigningCertificate returned {result}. Please check user permissions.", "WARNING");
              break;
          }
        }

        if (mayUseAadSync)
        {
          AdfsLdapMapping.ConfigureAdditionalAadUserAttributes(Application);
          using (var aadSync = new AdfsSync(Application))
          {
            aadSync.SyncAadGroups(true);
          }
        }

        // Polling in one-second steps lets a stop request end the wait promptly instead of only
        // after the full interval.
        while (!IntervalElapsed && !ServiceIsStopping)
        {
          Thread.Sleep(1000);
        }
        if (!SharedDornenoOnlineService)
          OnServiceStop();

      }
      catch (Exception ex)
      {
        Trace.Write(ex);
      }
    }

    public override string GetName()
    {
      return "AADSYNC";
    }

    public override string DisplayName
    {
      get { return "Azure Active Directory synchronization"; }
    }
  }
}
