using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Dorneno.Scanning;
using ObriRo;
using Dorneno.EvdaBex;
using System.Data;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  public class ScanMonitor : DornenoContinuousBackgroundProcess
  {
    private ScanJobMonitor m_ScanJobMonitor;
    private PerfStats m_PerfStats;
    private BarcodeFile m_BarcodeFile;
    private SortedDictionary<string, string> m_ProcessData;


    public override void Initialize()
    {
      if(SharedDornenoOnlineService)
      {
        Trace.WriteLine("Scan Monitor task is performed by DecosOnline service.");
        CanAddService = false;
        return;
      }

      CanAddService = true;
      Interval = 30; // 30 secs
    }

    public override void OnServiceStop()
    {
      if(m_ScanJobMonitor != null) m_ScanJobMonitor.TearDown();
      base.OnServiceStop();
    }

    public override void Work()
    {
      Dorneno.DornenoApp.DornenoNonce.RemoveOutdatedNonces(Application);

      RemoveEmptyScanSourceDirs();

      Application.Config.CopyJPEGSettingsToRegistry();

      // scan job monitor and detector are now embedded
      string sScanSource = Application.Config.ScanSource.Replace("%USER%", "");
      if(SharedDornenoOnlineService && !Directory.Exists(sScanSource))
      {
        Trace.WriteLine("Scan source directory [" + sScanSource + "] does not exist for DecosOnline customer " + DornenoOnlineCustomer);
        return;
      }
      var od = new OnDemandScanProcess(Application, AdminSection);
      m_ScanJobMonitor = od.ConfigureScanJobMonitor(out m_BarcodeFile, out m_PerfStats);
      od.m_BarcodeFile = m_BarcodeFile;

      bool bMoreScansInQueue = false;
      Stopwatch sw = new Stopwatch();

      //simple loop that keeps processing scans while there are scans unhandled, until the required interval passes
      while((bMoreScansInQueue || !IntervalElapsed) && !ServiceIsStopping)
      {
        // start a timer so we can check how much time processing takes
        sw.Start();

        bMoreScansInQueue = m_ScanJobMonitor.Work();
        if(!bMoreScansInQueue && SharedDornenoOnlineService)
        {
          Trace.WriteLine(m_ScanJobMonitor.ScanJobsProcessed + " scan job(s) processed for DecosOnline customer " + DornenoOnlineCustomer);
          // only process 1 job at a time for DecosOnline service
          break;
        }

        // check how much time processing took. If it took to long, or we go trough the loop to fast, we need to sleep a bit
        // assuming the amount of sleep we have a few thousand ms (milliseconds)
        // assuming the scandetection interval is also in thousands (5 * 1000 for instance)
        int intervalThousands = Application.Config.ScanDetectionInterval*1000 - (int)sw.ElapsedMilliseconds;
        if(sw.ElapsedMilliseconds < intervalThousands)
        {
          // there is still sleep time left. We have to subtract the amount
          // of time we already spend to ensure we do not wait longer the ScanDetectionInterval-value
          Thread.Sleep(intervalThousands);
        }
        // reset the clock again
        sw.Reset();
       
      }

      m_BarcodeFile.Dispose();
      m_ScanJobMonitor.Dispose();
      m_BarcodeFile = null;
      m_ScanJobMonitor = null;

    }

    public override string GetName()
    {
      return "SCANMONITOR";
    }

    public override string DisplayName
    {
      get
      {
        return "Scan Monitor";
      }
    }

    public override bool Requires32Bit
    {
      get { return true; }
    }

    public override SortedDictionary<string, string> ProcessData
    {
      get
      {
        try
        {
          //start-up process data check

          //fill with startup data        
          m_ProcessData = new SortedDictionary<string, string>();
          m_ProcessData.Add("SCANMONITOR_SCANJOBSPROCESSED", (m_ScanJobMonitor != null) ? m_ScanJobMonitor.ScanJobsProcessed.ToString() : "0");
          m_ProcessData.Add("SCANMONITOR_SCANPAGESPROCESSED", (m_ScanJobMonitor != null) ? m_ScanJobMonitor.ScanPagesProcessed.ToString() : "0");
          m_ProcessData.Add("SCANMONITOR_STATUSGENERATIONDATE", DornenoGlobal.TimestampString(System.DateTime.Now));
        }
        catch(System.Exception ex)
        {
          Trace.Write(ex);
        }
        //end of the process data check

        return m_ProcessData;
      }
    }

    private void RemoveEmptyScanSourceDirs()
    {
      try
      {
        string sScanSource = Application.Config.ScanSource.Replace("%USER%", string.Empty);
        string inWebScanFolders = GetPipeSeparatedBulkScanUsers();

        string[] aUserDirs = System.IO.DornenoFso.GetDirectories(sScanSource, false);
        bool bRemoveDir = true;
        foreach (string sUserDir in aUserDirs)
        {
          string sQueueDir = Path.Combine(sUserDir, "Queue");
          if (System.IO.DornenoFso.DirectoryExists(sQueueDir))
          {
            RemoveEmptyDirAndFiles(sQueueDir);
          }
          bRemoveDir = true;
          if (Application.Config.DoNotDeleteScanSourceFolderForBulkScanUser)
          {
            string userNameBulkScan = Path.GetFileName(sUserDir);
            if (inWebScanFolders.IndexOf("|" + userNameBulkScan + "|", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
              bRemoveDir = false;
            }
          }
          if (bRemoveDir)
          {
            RemoveEmptyDirAndFiles(sUserDir);
          }
        }
      }
      catch (System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    private string GetPipeSeparatedBulkScanUsers()
    {
      string pipeSeparatedUsers = string.Empty;
      string val = string.Empty;
      foreach (DataRow ur in EvdaBex.DornenoUser.GetBulkScanUsers(Application)?.Tables[0]?.Rows)
      {
        val = DornenoGlobal.ConvertNullAndTrim(ur["VALUEMEMBER"]);
        pipeSeparatedUsers = pipeSeparatedUsers + "|" + val;
      }

      if (!string.IsNullOrEmpty(pipeSeparatedUsers))
      {
        pipeSeparatedUsers = pipeSeparatedUsers + "|";
      }

      return pipeSeparatedUsers;
    }

    private void RemoveEmptyDirAndFiles(string sDir)
    {
      try
      {
        bool bRemoveDir = false;
        Trace.WriteLine("Checking " + sDir + " for no or 0kb files");
        DirectoryInfo dirInfo = new DirectoryInfo(sDir);
        if (!dirInfo.EnumerateFileSystemInfos().Any())
        {
          // remove empty dirs...
          bRemoveDir = true;
        }
        else
        {
          // delete any 0-kb files
          foreach (var file in dirInfo.GetFiles().Where(fi => fi.Length == 0).ToList())
          {
            Trace.WriteLine("Deleting 0kb file " + file.FullName);
            DornenoFSO.DeleteFile(file.FullName);
          }
          // then check for emptiness again
          if (!dirInfo.EnumerateFileSystemInfos().Any())
          {
            // remove empty dirs...
            bRemoveDir = true;
          }
        }
        if (bRemoveDir)
        {
          Trace.WriteLine("Deleting empty user scansource directory" + sDir);
          DornenoFSO.DeleteDirectory(sDir);
        }
      }
      catch (System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    public override void Dispose()
    {
      try
      {
        base.Dispose();
        if (m_PerfStats != null) m_PerfStats.Dispose();
        m_PerfStats = null;
        if (m_ScanJobMonitor != null) m_ScanJobMonitor.Dispose();
        m_ScanJobMonitor = null;
        m_ProcessData = null;
      }
      catch { }
    }
  }//class ScanMonitor

}
