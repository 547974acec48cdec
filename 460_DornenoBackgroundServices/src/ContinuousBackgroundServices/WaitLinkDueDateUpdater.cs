/*
 * Recomputes the due date (DATE3) of open wait-point workflow link instances whose main item
 * changed since the last run. Each Work call reads the last-run timestamp, preferring the global
 * variable, then the registry, then the current time. It takes a new timestamp before querying and
 * updates each matching instance from a field of its main item. In finally it stores the new
 * timestamp as the next run's lower bound. A static flag stops overlapping runs within the
 * process, and OnServiceStop sets m_bShouldStop so the row loop breaks early.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  public class WaitLinkDueDateUpdater : DornenoContinuousBackgroundProcess
  {
    /// <summary>
    /// Registry location read only as a fallback source for the last-iteration timestamp.
    /// </summary>
    private string m_sRegKeyPath = DornenoGlobal.GetMachineWow6432RegistryKey("Software\\Decos\\LantaLia");
    private string m_sRegKeyLastIteration = "WaitLinkDueDateLastIteration";
    private bool m_bShouldStop;
    /// <summary>
    /// Static, so it is shared by every instance of this class in the process.
    /// </summary>
    private static bool m_bInstanceRunning;

    public override void Initialize()
    {
      if(SharedDornenoOnlineService)
      {
        Trace.WriteLine("Wait Link Monitor is not available on the DecosOnline server, wait links cannot be used.");
        CanAddService = false;
        return;
      }

      Interval = 10;
    }

    public override void OnServiceStop()
    {
      m_bShouldStop = true;
      base.OnServiceStop();
    }

    public override void Work()
    {
      string sLastDueDateUpdateTimestamp = GetLastDueDateUpdateTimeStamp();
      // Taken before the query, so items changed while this run is working are caught by the next
      // run.
      string sTimestamp = DornenoGlobal.TimestampString();
      bool bStartedHere = false;
      try
      {
        // Skips the run if another one is in progress; bStartedHere makes sure only the run that
        // set the flag clears it.
        if(!m_bInstanceRunning)
        {
          m_bInstanceRunning = true;
          bStartedHere = true;

          if(Application.DataConn.ValidConnection())
          {
            // Finds unprocessed, undeleted instances (NUM1 = 4) under undeleted links with NUM1 =
            // 4 and NUM4 = 5 whose main item changed since the last run. TEXT2 on the link names
            // the main-item column that holds the due date.
            string sSql = "SELECT I.ITEM_KEY AS WFLINKINSTANCEKEY, L.TEXT2 AS FIELDTOUSE, M.ITEM_KEY AS MAINITEMKEY, M.ITEMTYPE_KEY AS MAINITEMTYPE " +
              "FROM ITEM L INNER JOIN ITEM I ON I.IT_PARENT_KEY = L.ITEM_KEY " +
              "LEFT OUTER JOIN ITEM M ON I.URL = M.ITEM_KEY " +
              "WHERE L.ITEMTYPE_KEY = 'WORKFLOWLINK' AND L.NUM1 = 4 AND I.ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND I.NUM1 = 4 " +
              "AND L.NUM4 = 5" +
              " AND M.ITEM_TIMESTAMP >= " + Application.DataConn.SqlEncode(sLastDueDateUpdateTimestamp) +
              " AND I.PROCESSED = 'N' AND I.ITEM_DELETED IS NULL AND L.ITEM_DELETED IS NULL";
            using(System.Data.IDataReader dr = GetDataReader(sSql, DornenoApp.Db.Index.MainQueue, "I"))
            {
              if(dr != null)
              {
                while(dr.Read())
                {
                  // Checked per row, so a stop request ends the loop before the next update.
                  if(m_bShouldStop) break;

                  try
                  {
                    string sIRecKey = DornenoGlobal.ConvertNullAndTrim(dr["WFLINKINSTANCEKEY"]);
                    string sMainItemKey = DornenoGlobal.ConvertNullAndTrim(dr["MAINITEMKEY"]);
                    string sFieldName = DornenoGlobal.ConvertNullAndTrim(dr["FIELDTOUSE"]);
                    string sMainItemType = DornenoGlobal.ConvertNullAndTrim(dr["MAINITEMTYPE"]);
                    GaltaNia.IGaltaNia iMainItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sMainItemKey, Application, sMainItemType);
                    // Only updates when the main item exists, is unprocessed and the instance
                    // belongs to a linked workflow.
                    if(iMainItem != null && iMainItem.Exists && !iMainItem.IsProcessed &&
                      !GaltaNia.WorkFlow.IsLinkInstanceForUnlinkedWorkflow(Application, sIRecKey))
                    {
                      //now recompute... 
                      System.DateTime DueDate = DornenoGlobal.ConvertNullToDate(iMainItem.ItemDataRow[sFieldName]);

                      // Writes the recomputed date into DATE3 and refreshes the instance's
                      // ITEM_TIMESTAMP.
                      string sUpdSql = "UPDATE ITEM SET DATE3 = " + Application.DataConn.DateToSql(DueDate, true) + ", ITEM_TIMESTAMP = " + Application.DataConn.SqlEncode(DornenoGlobal.TimestampString()) + " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode(sIRecKey) + " AND ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE'";
                      Application.DataConn.SqlExec(sUpdSql);

                      Trace.WriteLine(sIRecKey + " waitlink due date is updated");
                    }
                    iMainItem = null;
                  }
                  catch(System.Exception ex)
                  {
                    // A failing row is only traced, and the loop moves on to the next one.
                    Trace.Write(ex);
                  }
                }

                // Cache is cleared once after all rows are read.
                Application.Cache.ExpiringCache.Clear();
                GC.Collect(); //should we do this?  Causes more CPU load,  but lowers memory usage...
              }
            }
          }
        }
        else
        {
          Trace.WriteLine("Waitlink due date updation iteration started, but skipped because the previous iteration was still running");
        }
      }
      catch(System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
      finally
      {
        // Runs in finally, so the stored timestamp advances even when this run was skipped, found
        // no valid connection or threw.
        WriteLastDueDateIteration(sTimestamp);
        if(bStartedHere) m_bInstanceRunning = false;
      }
    }

    public override string GetName()
    {
      return "WAITLINKDUEDATEUPDATER";
    }

    public override string DisplayName
    {
      get
      {
        return "Wait Link Due date Updater";
      }
    }

    /// <summary>
    /// Lookup order is the global variable, then the registry value, then the current time if both
    /// are empty or reading fails.
    /// </summary>
    private string GetLastDueDateUpdateTimeStamp()
    {
      string sTimestamp = DornenoGlobal.TimestampString();
      string sReadTimestamp = string.Empty;

      try
      {
        string sSavedTimestamp = Application.Config.GetGlobalVar("WAITLINKDUEDATELASTITERATION");
        if (!string.IsNullOrEmpty(sSavedTimestamp))
          return sSavedTimestamp;

        DornenoGlobal.CheckRegistryPath(Microsoft.Win32.Registry.LocalMachine, m_sRegKeyPath);
        using(var rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(m_sRegKeyPath))
        {
          if(rk != null)
          {
            sReadTimestamp = (string)rk.GetValue(m_sRegKeyLastIteration);
          }
        }

        if(DornenoGlobal.ConvertNullAndTrim(sReadTimestamp).Length > 0)
        {
          sTimestamp = sReadTimestamp;
        }
      }
      catch(System.Exception ex)
      {
        Trace.WriteLine(ex);
      }

      return sTimestamp;
    }

    /// <summary>
    /// Errors are only traced, so the next run may start from an older timestamp.
    /// </summary>
    private void WriteLastDueDateIteration(string sTimestamp)
    {
      try
      {
        Application.Config.SetGlobalVar("WAITLINKDUEDATELASTITERATION", sTimestamp);
      }
      catch(System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
    }

    public override void Dispose()
    {
      try
      {
        base.Dispose();
      }
      catch { }
    }//Dispose()
  }//class WaitLinkDueDateUpdater
}
