/*
 * Purges notification records older than a retention cutoff in a daily job confined to a
 * configured time window. Work runs only if no full run completed within the last 24 hours. It
 * then deletes one ID key range per iteration while inside the window, saving the next range index
 * after each one, so a pass cut short by the window resumes there. A completion timestamp is
 * stored only when a single pass covers all MAXKEYRANGE ranges, and ProcessData reports the status
 * and the deleted count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;   //Trace
using System.Text;
using Dorneno.EvdaBex;
using Microsoft.Win32;
namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{  
  public class DornenoContinuousProcessNotificationCleanup : DornenoContinuousBackgroundProcess
  {
    /// <summary>
    /// Settings key holding the next range index to process.
    /// </summary>
    const string LASTITERATION = "NotificationCleanupLastIteration";
    private DateTime m_dtMaxNotificationDate;

    public override string GetName()
    {
      return "NOTIFICATIONCLEANUP"; // Must be uppercase
    }

    public override string DisplayName
    {
      get { return "Notification Clean-up"; }
    }

    public override void Initialize()
    {
      Interval = 30; // The interval at which this process wakes up and checks on the background tasks
      m_sStartTime = Application.Config.NotificationCleanupStartTime;
      m_sEndTime = Application.Config.NotificationCleanupEndTime;
    }

    public override void OnServiceStop()
    {
      base.OnServiceStop();
    }

    public override void Work()
    {
      try
      {
        if (!AlreadyCompletedToday())
        {
          string sCleanupStarted = DornenoGlobal.TimestampString(DateTime.UtcNow);
          m_iTotalDeleted = 0;
          int iTotal = 0;
          // E.g. a retention of 6 on 15 March gives midnight of 15 September the year before, and
          // only rows created before it are deleted.
          m_dtMaxNotificationDate = DateTime.Today.AddMonths(-Application.Config.NotificationRetentionMonths);          
          m_sMaxNotificationDateSql = Application.DataConn.DateToSql(m_dtMaxNotificationDate, false);
          bool reportStarting = false;
          // iTotal caps one pass at MAXKEYRANGE ranges, so each range is visited at most once even
          // after wrapping past the last index.
          while (IsInTimeLimit() && iTotal < MAXKEYRANGE)
          {
            if (!reportStarting)
            {
              Trace.WriteLine(String.Format(CultureInfo.InvariantCulture, "Deleting notification records older than {0:d-MMM-yyyy}", m_dtMaxNotificationDate));
              reportStarting = true;
            }
            //  If you're doing a wrap-around, don't restart the processing at iteration=0.
            int iIteration = GetIteration();
            CleanupNotificationRange(iIteration);
            // Wraps to 0 after the last range, so a pass starting at a saved index k covers k to
            // the end and then 0 to k-1.
            iIteration = (iIteration + 1) % MAXKEYRANGE;
            WriteIteration(iIteration);
            iTotal++;
          }
          if (iTotal > 0)  // If we did anything then...
          {
            StringBuilder psMessage = new StringBuilder();
            // Only a pass that covered every range stores the timestamp; a pass stopped by the
            // window leaves it unchanged, so the next pass continues.
            if (iTotal == MAXKEYRANGE)
            {
              StatusText = "Notification clean-up completed.";
              psMessage.AppendLine( StatusText );
              Application.Config.NotificationCleanupLastRunTimestampUTC = sCleanupStarted;
            }
            else  // We ended due to the time limit
            {
              psMessage.AppendLine("Notification clean-up processing ended because the time limit was reached. ");
              psMessage.AppendLine( String.Format("Processed ranges {0} - {1}. ", m_sStartKeyRange, m_sEndKeyRange));
            }
            psMessage.AppendFormat("Total deleted notification records: {0}", m_iTotalDeleted);
            Trace.WriteLine( psMessage.ToString() );
          }
        }
      }
      catch (Exception e)
      {
        Trace.WriteLine(e);
      }
    }

    private void WriteIteration(int i)
    {
      PutSetting(LASTITERATION, i.ToString(), false);
    }

    private int GetIteration()
    {
      // A negative stored value is treated as range 0.
      return Math.Max(0, DornenoGlobal.ConvertNullToInt32(GetSetting(LASTITERATION)));
    }

    private bool IsInTimeLimit()
    {
      return DornenoDate.IsBetweenTimes(m_sStartTime, m_sEndTime);
    }

    private string m_sStartTime = string.Empty;
    private string m_sEndTime = string.Empty;

    private SortedDictionary<string, string> m_sdProcessData;

    public override SortedDictionary<string, string> ProcessData
    {
      get
      {
        try
        {
          if (m_sdProcessData == null)
          {
            m_sdProcessData = new SortedDictionary<string, string>();
          }
          // The same dictionary instance is cleared and refilled on every read, so a reference
          // kept by a caller changes with later reads.
          m_sdProcessData.Clear();
          if (StatusText.Length > 0)
          {
            m_sdProcessData.Add("NOTIFICATION_CLEANUPSTATUS", StatusText);
          }
          m_sdProcessData.Add("NOTIFICATION_TOTALRECORDS_DELETED", m_iTotalDeleted.ToString());
          return m_sdProcessData;
        }
        catch (Exception e)
        {
          Trace.WriteLine(e);
          return null;
        }
      }
    }

    int m_iTotalDeleted;
    string m_sMaxNotificationDateSql = string.Empty;

    private void CleanupNotificationRange(int iIteration)
    {
      try
      {
        string sRangeCond = RangeCond("ID", iIteration);
        string sql = "DELETE FROM NOTIFICATIONS WHERE " + sRangeCond;
        sql += " AND CREATEDON < " + m_sMaxNotificationDateSql;
        int i = Application.DataConn.SqlExec(sql);
        // Zero or negative counts from SqlExec are not added to the total.
        if (i > 0)
        {
          m_iTotalDeleted += i;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    private bool AlreadyCompletedToday()
    {
      string sLast = Application.Config.NotificationCleanupLastRunTimestampUTC;
      if (!string.IsNullOrEmpty(sLast))
      { 
        DateTime dtLast = DornenoGlobal.TimestampToDateUTC(sLast); 
        // This is a rolling 24-hour check, not a calendar day: a run finished at 10:00 UTC
        // yesterday blocks passes until 10:00 UTC today.
        if (dtLast.AddDays(1) > DateTime.UtcNow)
        { 
          Trace.WriteLine(String.Format("Clean-up was already completed less than 24 hours ago, at {0}", dtLast.ToLocalTime()));  
          return true;
        }
      }
      return false;
    }

  }
}
