/*
 * Sets up and maintains full-text search over the ITEM table on SQL Server, Oracle and MySQL.
 * EnableFullText creates the SQL Server catalog or the Oracle CTXSYS datastore, then queues a full
 * population by writing the CREATEFULLTEXTINDEX global variable through SchedulePopulation.
 * ExecuteScheduledPopulation later reads that variable, builds or refreshes the index, registers
 * recurring sync jobs (Oracle DBMS_JOB or SQL Server Agent jobs) and clears the variable.
 * InitDbFullText must run first, because every member reaches the database through m_App, and it
 * snapshots the two config flags that the temporary parsing switch later restores. ConvertMemo
 * separately moves a binary MEMO column into a text column through a temporary column.
 */
using System;
using System.Diagnostics;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.DataConn
{
	/// <summary>
	/// Full-text implementation of IDbFullText; all state lives in the App passed to InitDbFullText
	/// and in the two flag snapshots.
	/// </summary>
	public class FullText : IDbFullText
	{
    /// <summary>
    /// Assigned only by InitDbFullText; every other member dereferences it, so it must be set
    /// before they are called.
    /// </summary>
    App m_App;
    /// <summary>
    /// Value of DisableSqlParameterParsing at init time; DisableSqlParameterParsing() skips its
    /// work when this is already true, and ReEnableSqlParameterParsing restores the config to this
    /// value.
    /// </summary>
    bool m_bDisableSqlParameterParsing;
    /// <summary>
    /// Init-time value of AlwaysWriteGlobalConfigVar, written back by ReEnableSqlParameterParsing
    /// together with the parsing flag.
    /// </summary>
    bool m_bAlwaysWriteGlobalConfigVar;

    public delegate void DbFullTextProgressEvent(object sender, string sProgressType, int iProgressValue, int iProgressMaximum);

    /// <summary>
    /// Raised by WriteStatus for each status message; exceptions from handlers are swallowed there.
    /// </summary>
    public event DbFullText.DbFullTextStatusEvent DbFullTextStatus;
    /// <summary>
    /// Raised by WriteProgress, currently only by ConvertMemo with the type "ConvertMemo"; handler
    /// exceptions are swallowed.
    /// </summary>
    public event DbFullText.DbFullTextProgressEvent DbFullTextProgress;
    
    /// <summary>
    /// Must be called before any other member; later changes to the two config flags are
    /// overwritten with these snapshots whenever parsing is re-enabled.
    /// </summary>
    public void InitDbFullText(App app)
    {
      m_App = app;
      m_bDisableSqlParameterParsing = m_App.Config.DisableSqlParameterParsing;
      m_bAlwaysWriteGlobalConfigVar = m_App.Config.AlwaysWriteGlobalConfigVar;
    }

    /// <summary>
    /// True only when MEMO is still a binary type, IMAGE on SQL Server or LONG RAW on Oracle,
    /// compared case-insensitively; MySQL and any other provider always give false.
    /// </summary>
    public bool ShouldConvertMemoField
    {      
      get
      {
        bool bShouldConvert = false;
        switch (m_App.DataConn.DbType)
        {
          case Db.DbProvider.SqlServer:
            {
              // The schema filter uses the owner of ITEM found by GetSqlServerDbOwner, so a table
              // owned by a non-dbo user is still matched.
              string sReturnVal = m_App.DataConn.SqlFirstString("SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '" + GetSqlServerDbOwner() + "' AND TABLE_NAME = 'ITEM' AND COLUMN_NAME = 'MEMO'");
              bShouldConvert = string.Compare(sReturnVal, "IMAGE", true) == 0;
              break;
            }
          case Db.DbProvider.Oracle:
            {
              string sReturnVal = m_App.DataConn.SqlFirstString("SELECT DATA_TYPE FROM COLS WHERE TABLE_NAME = 'ITEM' AND COLUMN_NAME = 'MEMO'");
              bShouldConvert = string.Compare(sReturnVal, "LONG RAW", true) == 0;
              break;
            }
          case Db.DbProvider.MySql:
            {
              break;
            }
        }
        return bShouldConvert;
      }
    }

    /// <summary>
    /// Builds the full-text structures only when DataConn reports full-text as disabled; in every
    /// case it then queues a full population. Any exception is traced and rethrown to the caller.
    /// </summary>
    public void EnableFullText(string sCtxSysPassword, bool bSkipMemo, DateTime dtScheduleStartTime, DateTime dtScheduleEndTime)
    {
      try
      {
        if (!m_App.DataConn.FullTextEnabled)
        {
          // Turns parsing off for the SQL below unless it was already off at init; the finally
          // block puts both flags back to their init values even when a step throws.
          DisableSqlParameterParsing();
          int iOrigCmdTimeout = m_App.DataConn.CommandTimeout;
          // Catalog and datastore creation can take long on large tables, so the timeout is raised
          // here and the original value is restored in the finally block.
          m_App.DataConn.CommandTimeout = 1200;
          bool bDisableSqlParameterParsing = m_App.Config.DisableSqlParameterParsing;
          bool bAlwaysWriteGlobalConfigVar = m_App.Config.AlwaysWriteGlobalConfigVar;
          if (!bDisableSqlParameterParsing)
          {
            m_App.Config.AlwaysWriteGlobalConfigVar = true;
            m_App.Config.DisableSqlParameterParsing = true;
          }

          DornenoGlobal.WriteEventLog("DbFullText", "Enable FullText", EventLogEntryType.Information, 1001);

          try
          {
          switch (m_App.DataConn.DbType)
          {
            case Db.DbProvider.Oracle:
              {
                // Oracle work here only prepares the datastore and grants through a CTXSYS
                // connection; the context index itself is created later by
                // ExecuteScheduledPopulation.
                DoCtxSysActions(sCtxSysPassword, bSkipMemo);
                DornenoGlobal.WriteEventLog("DbFullText", "Enable FullText Oracle done", EventLogEntryType.Information, 1002);
                break;
              }
            case Db.DbProvider.SqlServer:
              {
                string sDbUser = GetSqlServerDbOwner();

                WriteStatus("Creating fulltext catalog...");

                // sp_fulltext_table needs a unique key index: the ITEM_IDXFULLTEXTID index when
                // ITEM has an ITEM_FULLTEXTID column, otherwise the table's primary key
                // constraint.
                string sConstraintName = "";
                if (!m_App.DataConn.ItemColumnExists("ITEM_FULLTEXTID"))
                {
                    sConstraintName = m_App.DataConn.SqlFirstString("SELECT CONSTRAINT_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE TABLE_NAME = 'ITEM' AND CONSTRAINT_TYPE = 'PRIMARY KEY'");
                }
                else
                {
                    sConstraintName = "ITEM_IDXFULLTEXTID";
                }
                // With no key name found, no catalog or columns are created, yet the completion
                // event is still logged.
                if (sConstraintName.Length > 0)
                {
                  m_App.DataConn.SqlExec("exec sp_fulltext_database N'enable'");

                  // The existence check lets a repeated run get past catalog creation instead of
                  // failing on a duplicate name.
                  m_App.DataConn.SqlExec("if not exists (select * from dbo.sysfulltextcatalogs where name = N'DornenoFtCatalog') exec sp_fulltext_catalog N'DornenoFtCatalog', N'create'");
                  m_App.DataConn.SqlExec("exec sp_fulltext_table N'[" + sDbUser + "].[ITEM]', N'create', N'DornenoFtCatalog', N'" + sConstraintName + "'");

                  WriteStatus("Adding columns...");

                  string[] aItemFields;
                  // The split pieces keep their leading spaces, which the Trim in the loop
                  // removes; for example "SUBJECT1, COMPANY" plus ", MEMO" yields SUBJECT1,
                  // COMPANY and MEMO.
                  if (bSkipMemo)
                    aItemFields = FieldList.Split(',');
                  else
                    aItemFields = (FieldList + ", MEMO").Split(',');

                  for (int i = 0; i < aItemFields.Length; i++)
                  {
                    m_App.DataConn.SqlExec("exec sp_fulltext_column N'[" + sDbUser + "].[ITEM]', N'" + aItemFields[i].Trim() + "', N'add'");
                  }
                }

                DornenoGlobal.WriteEventLog("DbFullText", "Enable FullText SQL Server done", EventLogEntryType.Information, 1003);
                break;
              }
            case Db.DbProvider.MySql:
              {
                break;
              }
          }

          }
          finally
          {
            // Also restored when an exception is thrown above.
            m_App.DataConn.CommandTimeout = iOrigCmdTimeout;
            ReEnableSqlParameterParsing();
          }
		    }

        // Runs even when full-text was already enabled, so each call re-queues a full population
        // with the given window.
        SchedulePopulation(true, dtScheduleStartTime, dtScheduleEndTime);
      }
      catch (Exception e)
      {
        Trace.Write(e);
        throw;
      }
    }

    /// <summary>
    /// Stores "full|start|end" using only the time of day, for example a full run from 06:00 to
    /// 08:00 becomes "1|06:00:00|08:00:00"; ExecuteScheduledPopulation parses this format back.
    /// </summary>
    public void SchedulePopulation(bool bFullPopulation, DateTime dtScheduleStartTime, DateTime dtScheduleEndTime)
    {
      string sGlobalVarValue = (bFullPopulation ? "1" : "0") + "|" + dtScheduleStartTime.ToString("HH:mm:ss") + "|" + dtScheduleEndTime.ToString("HH:mm:ss");
      m_App.Config.SetGlobalVar("CREATEFULLTEXTINDEX", sGlobalVarValue);
    }

    /// <summary>
    /// Does nothing when parsing was already disabled at init, so the restore step leaves the
    /// setting as it was.
    /// </summary>
    private void DisableSqlParameterParsing()
    {
      if (!m_bDisableSqlParameterParsing)
      {
        m_App.Config.AlwaysWriteGlobalConfigVar = true;
        m_App.Config.DisableSqlParameterParsing = true;
      }
    }

    /// <summary>
    /// Restores the init-time snapshot rather than the values seen just before the matching disable
    /// call.
    /// </summary>
    private void ReEnableSqlParameterParsing()
    {
      m_App.Config.DisableSqlParameterParsing = m_bDisableSqlParameterParsing;
      m_App.Config.AlwaysWriteGlobalConfigVar = m_bAlwaysWriteGlobalConfigVar;
    }

    /// <summary>
    /// Returns false when an external search engine is configured or nothing is queued, and true
    /// when the provider work finished without throwing, even if sFailure was set. After any
    /// attempt the queue variable is cleared, so a failed run is not retried automatically.
    /// </summary>
    public bool ExecuteScheduledPopulation()
    {
      if (m_App.Config.ExternalSearchEngineConfigured)
        return false;

      string sGlobalVarValue = m_App.Config.GetGlobalVar("CREATEFULLTEXTINDEX");
      bool bPopulationExecuted = false;
      string sFailure = "";
      if (sGlobalVarValue.Length > 0)
      {
        try
        {
          DisableSqlParameterParsing();

          DornenoGlobal.WriteEventLog("DbFullText", "ExecutePopulation (" + sGlobalVarValue.Replace("|", ", ") + ")", EventLogEntryType.Information, 1004);
          bool bFullPopulation = false;
         // Defaults apply when the stored value has fewer than three parts or one of them fails to
         // parse; values parsed before the failing part are kept, since the catch leaves them as
         // assigned.
         var dtScheduleStartTime = Convert.ToDateTime("06:00:00");
         var dtScheduleEndTime = Convert.ToDateTime("08:00:00");

          string[] aGlobalVarValue = sGlobalVarValue.Split('|');
          if (aGlobalVarValue.Length >= 3)
          {
            try
            {
              bFullPopulation = string.Compare(aGlobalVarValue[0], "1") == 0;
              dtScheduleStartTime = Convert.ToDateTime(aGlobalVarValue[1]);
              dtScheduleEndTime = Convert.ToDateTime(aGlobalVarValue[2]);
            }
            catch {} // just use defaults
          }

          switch (m_App.DataConn.DbType)
          {
            case Db.DbProvider.Oracle:
              {
                // A full population drops and recreates the context index over the datastore
                // preference made by DoCtxSysActions.
                if (bFullPopulation)
                {
                  WriteStatus("(Re)creating fulltext index ... this will take a long time on large databases");

                  //Drop and recreate index
                  m_App.DataConn.SqlExec("DROP INDEX ITEM_IDXFULLTEXT");
                  m_App.DataConn.SqlExec("CREATE INDEX ITEM_IDXFULLTEXT ON ITEM (ITEM_TIMESTAMP) INDEXTYPE IS CTXSYS.CONTEXT PARAMETERS ('datastore CTXSYS.Dorneno_ft_datastore')");
                }

                int iOracleJobCount = OracleJobCount;
                int iPrevJobCount = 0;

                // Removes one sync job per pass and stops when none are left or when the count did
                // not change, which prevents an endless loop if removal has no effect; for example
                // 2 jobs go to 1, then 0, and the loop ends, but a count stuck at 2 ends the loop
                // with the failure branch below.
                while (iOracleJobCount > 0 && iOracleJobCount != iPrevJobCount)
                {  
                  //Drop existing Job
                  int iExistingJobID = m_App.DataConn.SqlFirstNum("SELECT JOB FROM DBA_JOBS WHERE WHAT = 'CTX_DDL.SYNC_INDEX(''ITEM_IDXFULLTEXT'');' AND UPPER(SCHEMA_USER) = '" + m_App.DataConn.SqlEncode(ParseUser().ToUpper(), false) + "'");
                  // Removal runs only when the lookup returned a job id greater than -1.
                  if (iExistingJobID > -1)
                  {
                    WriteStatus("Removing previously added DBMS_JOB (" + iExistingJobID.ToString() + ")");
                    m_App.DataConn.SqlExec("BEGIN DBMS_JOB.remove(" + DornenoGlobal.ConvertNumToStr(iExistingJobID) + "); END;");
                    m_App.DataConn.SqlExec("COMMIT");
                  }

                  iPrevJobCount = iOracleJobCount;
                  iOracleJobCount = OracleJobCount;
                }

                // A new sync job is submitted only when no old one remains, so at most one is
                // added per run.
                if (iOracleJobCount <= 0)
                {
                  try
                  {
                    WriteStatus("Creating DBMS_JOB ...");

                    //Create the Oracle Job that will periodically ( = every 5 minutes) sync the index
                    using (IDbCommand dcCommand = m_App.DataConn.Connection.CreateCommand())
                    {
                      // The output parameter receives the job number assigned by DBMS_JOB.submit,
                      // which is reported in the status message.
                      IDataParameter dpLJob = dcCommand.CreateParameter();
                      dpLJob.ParameterName = "l_job";
                      dpLJob.Direction = ParameterDirection.Output;
                      dpLJob.DbType = DbType.Int32;
                      dcCommand.Parameters.Add(dpLJob);

                      //using the plsql 'cause the C# function 'PROCEDURE submit' is declared with a ref cursor

                      dcCommand.CommandText = "BEGIN DBMS_JOB.submit (:l_job ,'CTX_DDL.SYNC_INDEX(''ITEM_IDXFULLTEXT'');',SYSDATE,'SYSDATE + 1/288'); END;";
                      dcCommand.ExecuteNonQuery();

                      WriteStatus("Succesfully created DBMS_JOB ... Job ID: " + dpLJob.Value.ToString());
                    }
                  }
                  catch (Exception e)
                  {
                    sFailure = e.Message;
                    System.Diagnostics.Trace.WriteLine(e);
                  }
                }
                else
                {
                  sFailure = "Failed to remove previously added DBMS_JOB";
                  WriteStatus(sFailure);
                }
                // Runs on the success path and after a caught job error alike.
                m_App.DataConn.SqlExec("COMMIT");
                break;
              }
            case Db.DbProvider.SqlServer:
              {
                string sDbUser = GetSqlServerDbOwner();

                // The key name only gates the work here; an empty result skips activation and job
                // scheduling while leaving sFailure empty.
                string sConstraintName = m_App.DataConn.SqlFirstString("SELECT CONSTRAINT_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE TABLE_NAME = 'ITEM' AND CONSTRAINT_TYPE = 'PRIMARY KEY'");
                if (sConstraintName.Length > 0)
                {
                  if (bFullPopulation)
                  {
                    WriteStatus("Starting population...");

                    m_App.DataConn.SqlExec("exec sp_fulltext_table N'[" + sDbUser + "].[ITEM]', N'activate'");
                    m_App.DataConn.SqlExec("exec sp_fulltext_table N'[" + sDbUser + "].[ITEM]', 'Start_change_tracking'");
                  }

                  // The Saturday full rebuild always starts at 06:00, whatever window was stored.
                  ScheduleSqlServerJobs(dtScheduleStartTime, dtScheduleEndTime, Convert.ToDateTime("06:00:00"), ref sFailure);
                }
                break;
              }
            case Db.DbProvider.MySql:
              {
                // Uses two indexes over fixed column lists, independent of FieldList; without a
                // full population nothing is done on MySQL.
                if (bFullPopulation)
                {
                  WriteStatus("Starting full population Index 1 of 2...");
                  m_App.DataConn.SqlExec(@"ALTER TABLE ITEM ADD FULLTEXT(TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9, EMAIL1, EMAIL2, EMAIL3, PHONE1, PHONE2)");
                  WriteStatus("Starting full population Index 2 of 2...");
                  m_App.DataConn.SqlExec(@"ALTER TABLE ITEM ADD FULLTEXT(SUBJECT1, SUBJECT2, COMPANY, MAILADDRESS, FIRSTNAME, SURNAME, MARK, CITY, COUNTRY, ZIPCODE,FAX1, DEPARTMENT, FUNCTION, MEMO)");
                  WriteStatus("Indexes created");
                }
                break;
              }
          }
          // sFailure is set either by the Oracle job steps or by ScheduleSqlServerJobs; both
          // outcomes use event id 1005 and differ only in severity and text.
          if (sFailure.Length == 0)
          {
            DornenoGlobal.WriteEventLog("DbFullText", "ExecutePopulation done", EventLogEntryType.Information, 1005);
          }
          else
          {
			        DornenoGlobal.WriteEventLog("DbFullText", "ExecutePopulation completed with error: " + sFailure + ". See tracefile of either EnableDatabaseFulltext.exe or PelroRen.exe for more details", EventLogEntryType.Warning, 1005);
          }

          // Reached only when nothing threw; a non-empty sFailure still counts as executed.
          bPopulationExecuted = true;
          ReEnableSqlParameterParsing();
        }
        catch(Exception e)
        {
          DornenoGlobal.WriteEventLog("DbFullText", "ExecuteScheduledPopulation error: " + e.Message, EventLogEntryType.Error, 1006);
          Trace.Write(e);
          ReEnableSqlParameterParsing();
        }

        // Clearing has its own try so that failing to clear the queue cannot change the returned
        // result.
        try
        {
          m_App.Config.SetGlobalVar("CREATEFULLTEXTINDEX", string.Empty);
        }
        catch
        {
          // ignore errors here
        }
      }
      return bPopulationExecuted;
    }

    /// <summary>
    /// Counts DBMS_JOB entries that sync ITEM_IDXFULLTEXT for the schema user parsed from the
    /// connection string; every read runs the query again.
    /// </summary>
    private int OracleJobCount
    {
      get
      {
        return m_App.DataConn.SqlFirstNum("SELECT COUNT(*) FROM DBA_JOBS WHERE WHAT = 'CTX_DDL.SYNC_INDEX(''ITEM_IDXFULLTEXT'');' AND UPPER(SCHEMA_USER) = '" + m_App.DataConn.SqlEncode(ParseUser().ToUpper(), false) + "'");
      }
    }

    /// <summary>
    /// True while a population is queued and no external search engine is configured, the same
    /// checks that ExecuteScheduledPopulation makes before doing work.
    /// </summary>
    public bool IndexCreationIsScheduled
    {
      get
      {
        if (m_App.Config.ExternalSearchEngineConfigured)
          return false;
        string sGlobalVarValue = m_App.Config.GetGlobalVar("CREATEFULLTEXTINDEX");
        return sGlobalVarValue.Length > 0;
      }
    }

    /// <summary>
    /// Values are the SQL Server Agent freq_type codes passed to sp_add_jobschedule; only Weekly is
    /// used here.
    /// </summary>
    private enum SqlServerJobFreqType
    {
      Once = 1,
      Daily = 4,
      Weekly = 8,
      Monthly = 16,
      MonthlyRelativeToInterval = 32,
      WhenAgentStarts = 64,
      WhenComputerIsIdle = 128
    }

    /// <summary>
    /// Replaces this database's Agent jobs with three weekly ones: an incremental update on Tuesday
    /// to Friday inside the window, a full rebuild on Saturday at dtWeekendStartTime, and a stop on
    /// Monday to Friday 15 minutes after the window ends, so an end time of 08:00 gives a stop at
    /// 081500. sFailure is set when fewer than three jobs were created or when a step throws.
    /// </summary>
    private void ScheduleSqlServerJobs(DateTime dtStartTime, DateTime dtEndTime, DateTime dtWeekendStartTime, ref string sFailure)
    {
      try
      {
        string sDbName = m_App.DataConn.DatabaseName;

        SqlServerDeleteExistingJobs(sDbName);

        string sJob = string.Empty;
        int iNumJobsAdded = 0;

        // Job steps run in master, so each command first switches to the target database.
        string sCmd = "use [" + sDbName + "] exec sp_fulltext_table N'ITEM', ";

        // update_index
        sJob = SqlServerJobCreate(sDbName, "Partial update of JOIN full-text index");
        if (sJob.Length > 0)
        {
          ++iNumJobsAdded;
          SqlServerJobAddSingleCommand(sJob, "Full-Text Indexing", sCmd + "N'update_index'");
          SqlServerJobAddSchedule(sJob, "DornenoFulltextIncrementalSchedule", SqlServerJobFreqType.Weekly, SqlServerJobWeekdaysToInterval("Tue,Wed,Thu,Fri"), dtStartTime.ToString("HHmmss"), dtEndTime.ToString("HHmmss"));
        }

        // start_full
        sJob = SqlServerJobCreate(sDbName, "Full update of JOIN full-text index");
        if (sJob.Length > 0)
        {
          ++iNumJobsAdded;
          SqlServerJobAddSingleCommand(sJob, "Full-Text Indexing", sCmd + "N'start_full'");
          SqlServerJobAddSchedule(sJob, "DornenoFulltextFullSchedule", SqlServerJobFreqType.Weekly, SqlServerJobWeekdaysToInterval("Sat"), dtWeekendStartTime.ToString("HHmmss"), "");
        }

        // stop_background
        sJob = SqlServerJobCreate(sDbName, "Stop update of JOIN full-text index");
        if (sJob.Length > 0)
        {
          ++iNumJobsAdded;
          SqlServerJobAddSingleCommand(sJob, "Full-Text Indexing", sCmd + "N'Stop'");
          SqlServerJobAddSchedule(sJob, "DornenoFulltextStopSchedule", SqlServerJobFreqType.Weekly, SqlServerJobWeekdaysToInterval("Mon,Tue,Wed,Thu,Fri"), (dtEndTime.AddMinutes(15)).ToString("HHmmss"), "");
        }

        // SqlServerJobCreate switched the connection to master; this switches it back to the
        // application database, and the catch does the same.
        m_App.DataConn.SqlExec("use [" + m_App.DataConn.DatabaseName + "]");
        if (iNumJobsAdded != 3)
        {
          sFailure = DornenoGlobal.ConvertNumToStr(iNumJobsAdded) + " out of 3 jobs are added";
        }
      }
      catch (Exception ex)
      {
        Trace.Write(ex);
        sFailure = ex.Message;
        m_App.DataConn.SqlExec("use [" + m_App.DataConn.DatabaseName + "]");
      }
    }

    /// <summary>
    /// Returns the new job id as a 0x-prefixed hex literal that can be placed unquoted into later
    /// EXEC statements, or an empty string when the call fails or returns no row.
    /// </summary>
    private string SqlServerJobCreate(string sDbName, string sJobName)
    {
      string sJob = string.Empty;
      try
      {
        DataSet ds = new DataSet();
        m_App.DataConn.SqlExec("use [master]");
        // The job name carries an RFC 1123 timestamp without its GMT suffix and the database name
        // in doubled quotes; that quoted name is the pattern SqlServerDeleteExistingJobs looks
        // for.
        m_App.DataConn.SqlQuery("declare @id BINARY(16)" +
          " exec msdb..sp_add_job @job_name = N'" + sJobName +
            " (added " + DateTime.Now.ToString("R").Replace(" GMT", "") + " for database ''" + sDbName + "'')'" +
          ", @enabled = 1" +
          ", @start_step_id = 1" +
          ", @notify_level_eventlog = 2" +
          ", @notify_level_email = 0" +
          ", @notify_level_netsend = 0" +
          ", @notify_level_page = 0" +
          ", @delete_level = 0" +
          ", @category_name = N'Full-Text'" +
          ", @job_id = @id OUTPUT" +
          " select @id", ds, "JOB");
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
          // The job_id is binary(16), so the result is "0x" followed by 32 hex digits.
          sJob = "0x" + ToHexString((byte[])(ds.Tables[0].Rows[0][0]));
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }

      return sJob;
    }

    /// <summary>
    /// Finds jobs whose name contains the database name in single quotes, as written by
    /// SqlServerJobCreate. Steps are deleted first, and schedules and jobs only when at least one
    /// step row was removed; errors are only traced.
    /// </summary>
    private void SqlServerDeleteExistingJobs(string sDbName)
    {
      try
      {
        string sWhere = string.Format(" from msdb..sysjobs where name like " +
                          "'%''{0}''%'", m_App.DataConn.SqlEncode(sDbName, false));

        if (m_App.DataConn.SqlExec("delete from msdb..sysjobsteps where job_id in (select job_id" + sWhere + ")") > 0)
        {
          // there were jobsteps for this database so we assume the other tables can work too...
          m_App.DataConn.SqlExec("delete from msdb..sysjobschedules where job_id in (select job_id" + sWhere + ")");
          m_App.DataConn.SqlExec("delete" + sWhere);
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    private void SqlServerJobAddSingleCommand(string sJobId, string sStepName, string sCommand)
    {
      // Doubles single quotes so the command fits inside the N'...' literal; the escaped text is
      // reused as the job description.
      sCommand = sCommand.Replace("'", "''");
      m_App.DataConn.SqlExec("exec msdb..sp_add_jobstep @job_id = " + sJobId +
        ", @step_id = 1" +
        ", @cmdexec_success_code = 0" +
        ", @on_success_action = 1" +
        ", @on_success_step_id = 0" +
        ", @on_fail_action = 2" +
        ", @on_fail_step_id = 0" +
        ", @retry_attempts = 0" +
        ", @retry_interval = 0" +
        ", @os_run_priority = 0" +
        ", @flags = 0" +
        ", @step_name = N'" + sStepName + "'" +
        ", @subsystem = N'TSQL'" +
        ", @command = N'" + sCommand + "'" +
        ", @database_name = N'master'");

      // Tells the Agent to reload the job after the step was added.
      m_App.DataConn.SqlExec("EXECUTE msdb.dbo.sp_sqlagent_refresh_job @job_id = " + sJobId);

      // Binds the job to the local server so the Agent will run it.
      m_App.DataConn.SqlExec("exec msdb..sp_add_jobserver @job_id = " + sJobId +
        ", @server_name = N'(local)'");

      m_App.DataConn.SqlExec("exec msdb..sp_update_job @job_id = " + sJobId +
        ", @description = N'" + sCommand + "'");
    }

    /// <summary>
    /// Builds the weekly freq_interval bitmask with Sunday as 1 and Saturday as 64; for example
    /// "Tue,Wed,Thu,Fri" gives 4+8+16+32 = 60 and "Sat" gives 64. Matching is by substring,
    /// case-insensitively.
    /// </summary>
    private int SqlServerJobWeekdaysToInterval(string sDays)
    {
      string[] aDayAbbr = "sun|mon|tue|wed|thu|fri|sat".Split('|');

      int iDaysValue = 0;
      sDays = sDays.ToLower();
      int i = 0, iMask = 1;
      while (i < aDayAbbr.Length)
      {
        if (sDays.IndexOf(aDayAbbr[i]) >= 0)
          iDaysValue += iMask;
        ++i;
        iMask *= 2;
      }
      return iDaysValue;
    }

    /// <summary>
    /// Times are HHmmss strings inserted as numbers; when sEndTime is null or empty the end-time
    /// argument is left out of the call.
    /// </summary>
    private void SqlServerJobAddSchedule(string sJobId, string sName, SqlServerJobFreqType FreqType, int iFreqInterval,
        string sStartTime, string sEndTime)
    {
      string sExec = "exec msdb..sp_add_jobschedule" +
        " @job_id = " + sJobId +
        ", @name = N'" + sName + "'" +
        ", @enabled = 1" +
        ", @freq_type = " + ((int)FreqType).ToString() + "" +
        ", @freq_interval = " + iFreqInterval.ToString() + "" +
        ", @freq_subday_type = 1" +
        ", @freq_subday_interval = 0" +
        ", @freq_relative_interval = 0" +
        ", @freq_recurrence_factor = 1" +
        ", @active_start_date = NULL" +
        ", @active_end_date = 99991231" +
        ", @active_start_time = " + sStartTime;

      if (sEndTime != null && sEndTime.Length > 0)
        sExec += ", @active_end_time = " + sEndTime;

      m_App.DataConn.SqlExec(sExec);
    }

    /// <summary>
    /// Runs only on Oracle and opens a second connection as CTXSYS with the given password. It
    /// recreates the multi-column datastore preference over FieldList, with MEMO added unless
    /// skipped, and grants CTX_DDL to the application user. Errors are only traced, so
    /// EnableFullText carries on afterwards.
    /// </summary>
    private void DoCtxSysActions(string sCtxSysPassword, bool bSkipMemo)
    {
      try
      {
        if (m_App.DataConn.DbType == Db.DbProvider.Oracle)
        {
          WriteStatus("Connecting as CTXSYS ...");
          IElsaRio ddcCtxSysDataConn = (IElsaRio)DornenoObjectManager.InstantiatePluggableObject(typeof (IElsaRio));

          // first use a standard oracle provider, since we are connecting as CTXSYS user
          Db.DbProvider DbProv = Db.DbProvider.Oracle;
          // With the managed Oracle driver in use, the CTXSYS connection is opened with the
          // managed provider as well.
          if (m_App.DataConn.Connection is Oracle.ManagedDataAccess.Client.OracleConnection)
              DbProv = Db.DbProvider.OraManagedProv;
          ddcCtxSysDataConn.InitDb(m_App, DbProv, m_App.DataConn.DatabaseName, "CTXSYS", sCtxSysPassword);

          ddcCtxSysDataConn.TraceSqlExec = true;

          WriteStatus("Connected, creating datastore ...");
          Trace.WriteLine("Connecting as CTXSYS");

          // The preference is dropped before being created so that its column list matches the
          // current FieldList.
          ddcCtxSysDataConn.SqlExec("BEGIN CTX_DDL.DROP_PREFERENCE ('Dorneno_ft_datastore'); END;");
          ddcCtxSysDataConn.SqlExec("BEGIN CTX_DDL.CREATE_PREFERENCE ('Dorneno_ft_datastore', 'MULTI_COLUMN_DATASTORE'); END;");

          if (bSkipMemo)
            ddcCtxSysDataConn.SqlExec("BEGIN CTX_DDL.SET_ATTRIBUTE ('Dorneno_ft_datastore', 'COLUMNS', '" + FieldList + "'); END;");
          else
            ddcCtxSysDataConn.SqlExec("BEGIN CTX_DDL.SET_ATTRIBUTE ('Dorneno_ft_datastore', 'COLUMNS', '" + FieldList + ", MEMO'); END;");

          WriteStatus("Granting CTX_DLL privileges ...");

          ddcCtxSysDataConn.SqlExec("GRANT EXECUTE ON \"CTXSYS\".\"CTX_DDL\" TO \"" + ParseUser() + "\"");
          ddcCtxSysDataConn.SqlExec("COMMIT");

          WriteStatus("CTXSYS connection closed ...");
          Trace.WriteLine("Connecting as normal user");

          ddcCtxSysDataConn = null;
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    /// <summary>
    /// Runs only while ShouldConvertMemoField is true. It loads the keys of rows with a non-null
    /// MEMO, copies each memo into MEMO_TEMP and sets MEMO to null, then drops MEMO and renames
    /// MEMO_TEMP to MEMO. Errors are only traced.
    /// </summary>
    public void ConvertMemo()
    {
      try
      {
        if (ShouldConvertMemoField)
        {
          WriteStatus("Converting MEMO field...");

          DataSet dsItems = new DataSet("ITEMS");
          int iOrigSqlCmdTimeout = m_App.DataConn.CommandTimeout;
          // The long timeout covers only the key query and is put back right after it.
          m_App.DataConn.CommandTimeout = 3600;
          m_App.DataConn.SqlQuery("SELECT ITEM_KEY FROM ITEM WHERE MEMO IS NOT NULL", dsItems, "ITEM");
          m_App.DataConn.CommandTimeout = iOrigSqlCmdTimeout;
          if (dsItems.Tables.Count > 0)
          {
            DataTable tblItems = dsItems.Tables[0];
            // Conversion only proceeds when the temporary column really exists after the ALTER.
            if (AddTempMemoColumn())
            {
              WriteProgress("ConvertMemo", 0, tblItems.Rows.Count);
              for (int i = 0; i < tblItems.Rows.Count; ++i)
              {
                string sItemKey;
                string sMemo = "";
                sItemKey = DornenoGlobal.ConvertNullAndTrim(tblItems.Rows[i][0]);
                if (sItemKey.Length > 0)
                {
                  sMemo = m_App.Item.GetItemMemo(sItemKey);
                  if (sMemo.Length > 0)
                  {
                    m_App.DataConn.UpdateBlobColumn("ITEM", "ITEM_KEY", sItemKey, sMemo, "MEMO_TEMP");
                    m_App.DataConn.SqlExec("UPDATE ITEM SET MEMO = NULL WHERE ITEM_KEY = " + m_App.DataConn.SqlEncode(sItemKey));
                  }
                }
                // With 120 rows, commits and progress reports happen at i = 0, 50, 100 and 119.
                if (i % 50 == 0 || i == tblItems.Rows.Count-1) // commit per 50 records, important for SQL server
                {
                  m_App.DataConn.SqlExec("COMMIT");
                  WriteProgress("ConvertMemo", i, tblItems.Rows.Count);
                }
              }
              MoveTempMemoColumn();
            }
          }

          WriteStatus("MEMO field converted...");
        }
      }
      catch (Exception e)
      {
        Trace.Write(e);
      }
    }

    /// <summary>
    /// Adds a text column on SQL Server or a CLOB on Oracle; for other providers nothing is added
    /// and the result depends on whether MEMO_TEMP already exists.
    /// </summary>
    private bool AddTempMemoColumn()
    {
      switch (m_App.DataConn.DbType)
      {
        case Db.DbProvider.SqlServer:
          {
            m_App.DataConn.SqlExec("ALTER TABLE ITEM ADD MEMO_TEMP TEXT");
            break;
          }
        case Db.DbProvider.Oracle:
          {
            m_App.DataConn.SqlExec("ALTER TABLE ITEM ADD MEMO_TEMP CLOB");
            break;
          }
      }
      return m_App.DataConn.ItemColumnExists("MEMO_TEMP");
    }

    /// <summary>
    /// Drops the original MEMO before renaming, so the renamed column takes its place under the
    /// same name.
    /// </summary>
    private void MoveTempMemoColumn()
    {
      if (m_App.DataConn.ItemColumnExists("MEMO_TEMP"))
      {
        switch (m_App.DataConn.DbType)
        {
          case Db.DbProvider.SqlServer:
            {
              m_App.DataConn.SqlExec("ALTER TABLE ITEM DROP COLUMN MEMO");
              m_App.DataConn.SqlExec("exec sp_rename 'ITEM.MEMO_TEMP', 'MEMO', 'COLUMN'");
              break;
            }
          case Db.DbProvider.Oracle:
            {
              m_App.DataConn.SqlExec("ALTER TABLE ITEM DROP COLUMN MEMO");
              m_App.DataConn.SqlExec("ALTER TABLE ITEM RENAME COLUMN MEMO_TEMP TO MEMO");
              break;
            }
        }
      }
    }

    /// <summary>
    /// Looks up the owner of the ITEM table and falls back to "dbo" when the query returns an empty
    /// string.
    /// </summary>
    private string GetSqlServerDbOwner()
    {
      string sDbUser = "SELECT USER_NAME(O.UID) FROM DBO.SYSOBJECTS O WHERE OBJECTPROPERTY(O.ID, N'ISTABLE') = 1 AND O.NAME = 'ITEM'";
      sDbUser = m_App.DataConn.SqlFirstString(sDbUser);
      if (sDbUser.Length == 0)
        sDbUser = "dbo";
      return sDbUser;
    }

    /// <summary>
    /// Writes every status to the trace, then to subscribers; a throwing handler cannot abort the
    /// running operation.
    /// </summary>
    private void WriteStatus(string sStatus)
    {
      System.Diagnostics.Trace.WriteLine(sStatus);
      try 
      {
        if (DbFullTextStatus != null)
          DbFullTextStatus(this, sStatus);
      }
      catch
      {
      }
    }

    private void WriteProgress(string sProgressType, int iProgressValue, int iProgressMaximum)
    {
      try
      {
        if (DbFullTextProgress != null)
          DbFullTextProgress(this, sProgressType, iProgressValue, iProgressMaximum);
      }
      catch
      {
      }
    }

    /// <summary>
    /// For SQL Server and Oracle, joins with ", " the item fields of type STRING that do not start
    /// with ITEM or IT_. For example "ITEM_KEY, SUBJECT1, IT_X, COMPANY", if all are strings, gives
    /// "SUBJECT1, COMPANY". Other providers get an empty string.
    /// </summary>
    private string FieldList
    {
      get 
      {
        string sFieldList = "";
        switch (m_App.DataConn.DbType)
        {
          case Db.DbProvider.SqlServer:
          case Db.DbProvider.Oracle:
            {
              // always use server fields
              string[] aItemFields = m_App.Item.ItemFields.Split(',');
              foreach (string sItemField in aItemFields)
              {
                string sField = sItemField.Trim();
                if (App.ItemFieldType(sField) == App.FieldType.STRING && !sField.StartsWith("ITEM") && !sField.StartsWith("IT_"))
                {
                  if (sFieldList.Length > 0)
                    sFieldList += ", ";
                  sFieldList += sField;
                }
              }
              break;
            }
        }
        return sFieldList;
      }
    }

    /// <summary>
    /// Returns the upper-cased text between "USER ID=" and the next semicolon, or the end of the
    /// string. For example "USER ID=scott;PASSWORD=x" gives "SCOTT", which the DBA_JOBS queries
    /// compare with UPPER(SCHEMA_USER).
    /// </summary>
    private string ParseUser()
    {
      string sConnectionString = m_App.DataConn.ConnectionString.ToUpper();

      int iStartPos = sConnectionString.IndexOf("USER ID=") + 8;
      int iEndPos = sConnectionString.IndexOf(";", iStartPos);
      if (iEndPos < 0)
        iEndPos = sConnectionString.Length;

      return sConnectionString.Substring(iStartPos, iEndPos - iStartPos);
    }

    // byte[] to hex-string conversion
    static string ToHexString(byte[] bytes)
    {
      // Each byte becomes two upper-case digits, high nibble first; 0x3C becomes "3C".
      char[] hexDigits = {
        '0', '1', '2', '3', '4', '5', '6', '7',
        '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
      char[] chars = new char[bytes.Length * 2];
      for (int i = 0; i < bytes.Length; i++)
      {
        int b = bytes[i];
        chars[i * 2] = hexDigits[b >> 4];
        chars[i * 2 + 1] = hexDigits[b & 0xF];
      }
      return new string(chars);
    }
	}
}
