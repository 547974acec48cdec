/*
 * Polls every 5 seconds for open wait-point link instances and settles them. Instances whose main
 * item is gone, processed or unlinked are marked PROCESSED = 'J'. Those whose wait condition is
 * met get MARK set and are committed, and the rest are left for the next poll. Each outcome
 * increments a counter that lives for the object's lifetime and is reported through ProcessData. A
 * static flag stops overlapping runs, and m_bShouldStop lets OnServiceStop break the row loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Dorneno.ManagementReports;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
  public class WaitLinkMonitor : DornenoContinuousBackgroundProcess
  {
    private bool m_bShouldStop;
    /// <summary>
    /// Static, so it is shared by every instance of this class in the process.
    /// </summary>
    private static bool m_bInstanceRunning;

    private SortedDictionary<string, string> m_ProcessData;
    /// <summary>
    /// This counter and the next two are only incremented, never reset, so they total all runs
    /// since the object was created.
    /// </summary>
    private int m_iWaitlinksCompleted = 0;
    private int m_iWaitlinksNotCompleted = 0;
    private int m_iWaitlinksInProcessedWorkflows = 0;
    private int m_iCurrentIteration = 0;

    public override void Initialize()
    {
      if(SharedDornenoOnlineService)
      {
        Trace.WriteLine("Wait Link Monitor is not available on the DecosOnline server, wait links cannot be used.");
        CanAddService = false;
        return;
      }

      Interval = 5;
    }

    public override void OnServiceStop()
    {
      m_bShouldStop = true;
      base.OnServiceStop();
    }

    /// "waitlink point: checks metadata and conditions and sets instance to processed and removes the link from the workflow"
    public override void Work()
    {
      bool bStartedHere = false;
      try
      {
        if(!m_bInstanceRunning)
        {
          m_bInstanceRunning = true;
          // Only the run that set the flag clears it in finally, so a skipped run leaves the
          // running one's flag alone.
          bStartedHere = true;

          if(Application.DataConn.ValidConnection())
          {
            // Selects unprocessed, undeleted wait instances (NUM1 = 4) under undeleted wait links.
            string sSql = "SELECT I.ITEM_KEY FROM ITEM L INNER JOIN ITEM I ON I.IT_PARENT_KEY = L.ITEM_KEY " +
              "WHERE L.ITEMTYPE_KEY = 'WORKFLOWLINK' AND L.NUM1 = 4 AND I.ITEMTYPE_KEY = 'WORKFLOWLINKINSTANCE' AND I.NUM1 = 4 " +
              "AND I.PROCESSED = 'N' AND I.ITEM_DELETED IS NULL AND L.ITEM_DELETED IS NULL";

            using(System.Data.IDataReader dr = GetDataReader(sSql, DornenoApp.Db.Index.MainQueue, "I"))
            {
              if(dr != null)
              {
                while(dr.Read())
                {
                  if(m_bShouldStop) break;

                  try
                  {
                    // A fresh wait-point instance object per row, bound to the application and
                    // then to the row's key.
                    GaltaNia.IGaltaNiaWaitPointLinkInstance iWaitPointLinkInstance =
                      GaltaNia.WorkFlow.GetILinkInstanceFromLinkType(DornenoApp.WorkFlow.LinkType.WaitPoint) as
                        GaltaNia.IGaltaNiaWaitPointLinkInstance;
                    iWaitPointLinkInstance.Application = Application;
                    iWaitPointLinkInstance.ItemKey = DornenoGlobal.ConvertNullAndTrim(dr[0]);
                    // Removed, already processed or unlinked main items close the instance without
                    // checking its wait condition.
                    if(iWaitPointLinkInstance.MainItem == null || iWaitPointLinkInstance.MainItem.IsProcessed || iWaitPointLinkInstance.IsUnlinked)
                    {
                      m_iWaitlinksInProcessedWorkflows++;
                      //set instance to processed
                      Application.Item.UpdateItemField(iWaitPointLinkInstance.ItemKey, "PROCESSED", "J");
                      Trace.WriteLine(iWaitPointLinkInstance.ItemKey + " waitlink is for a removed, unlinked or already processed item: " +
                        iWaitPointLinkInstance.MainItemKey);
                    }
                    else if(iWaitPointLinkInstance.WaitCompleted())
                    {
                      m_iWaitlinksCompleted++;
                      Trace.WriteLine(iWaitPointLinkInstance.ItemKey + " waitlink is completed");

                      // MARK is set on the data row before Commit writes it.
                      iWaitPointLinkInstance.ItemDataRow["MARK"] = "Afgehandeld";
                      iWaitPointLinkInstance.Commit();
                    }
                    else
                    {
                      m_iWaitlinksNotCompleted++;
                      // Waiting instances are traced only when profiling is on, to keep the log
                      // small.
                      if(Application.Config.IsProfiling)
                      {
                        Trace.WriteLine(iWaitPointLinkInstance.ItemKey + " waitlink is not yet completed");
                      }
                    }

                    iWaitPointLinkInstance = null;
                  }
                  catch(System.Exception ex)
                  {
                    Trace.Write(ex);
                  }

                  // Runs after every row, including rows that threw, so cache and memory are
                  // released row by row.
                  Application.Cache.ExpiringCache.Clear();
                  GC.Collect(); //should we do this?  Causes more CPU load,  but lowers memory usage...
                }
              }
            }
          }
        }
        else
        {
          Trace.WriteLine("Waitlink iteration started, but skipped because the previous iteration was still running");
        }
      }
      catch(System.Exception ex)
      {
        Trace.WriteLine(ex);
      }
      finally
      {
        if(bStartedHere) m_bInstanceRunning = false;
      }
    }

    public override string GetName()
    {
      return "WAITLINKMONITOR";
    }

    public override string DisplayName
    {
      get
      {
        return "Wait Link Monitor";
      }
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
          m_ProcessData.Add("WAITLINKMONITOR_COMPLETED", m_iWaitlinksCompleted.ToString());
          m_ProcessData.Add("WAITLINKMONITOR_NOTYETCOMPLETED", m_iWaitlinksNotCompleted.ToString());
          m_ProcessData.Add("WAITLINKMONITOR_WFCOMPLETED", m_iWaitlinksInProcessedWorkflows.ToString());
          // Divides by 4096 and rounds to three decimals before scaling; for example 1024 gives
          // 0.25 * 100 = 25%.
          string sProcessedPercentage = (Math.Round((double)m_iCurrentIteration / (double)4096, 3) * 100).ToString() + "%";
          m_ProcessData.Add("WAITLINKMONITOR_PROCESSED", sProcessedPercentage);
        }
        catch(Exception ex)
        {
          Trace.Write(ex);
        }
        //end of the process data check

        return m_ProcessData;
      }
    }

    /// <summary>
    /// Exceptions from the base Dispose are swallowed, and the process data is dropped.
    /// </summary>
    public override void Dispose()
    {
      try
      {
        base.Dispose();
        m_ProcessData = null;
      }
      catch { }
    }//Dispose()

  }//class WaitLinkMonitor
}
