using System;
using System.Diagnostics;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Runs the index verification script and reports how many create or drop statements failed.
    /// </summary>
    internal class DornenoBackgroundProcessVerifyDbIndex : DornenoBackgroundProcess
    {
        public DornenoBackgroundProcessVerifyDbIndex()
          : base(false)
        {
        }

        public override void Work()
        {
            try
            {
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);
                StatusText = "VERIFYING AND UPDATING DATABASE INDEX";
                //display percentage completion, only display when installing DornenoOnline since may take a few minutes
                m_App.Item.OnProgressChanged += OnUpdatingDatabaseIndex;
                // Done is set before StatusText so progress reporting still shows the final
                // outcome. A negative count means the whole run threw.
                int iCreateDropIndexFaild = VerifyAndUpdateDbIndex();
                OutputAction = "REFRESHPARENT";
                StatusPercentage = 100;
                Done = true;
                if (iCreateDropIndexFaild == 0)
                {
                    StatusText = "DONE";
                }
                else if (iCreateDropIndexFaild > 0)
                {
                    //set error message
                    StatusText = string.Format("{0} INDEX CREATE/DROP SCRIPT FAILED TO EXECUTE", iCreateDropIndexFaild);
                }
                else
                {
                    //set error message
                    StatusText = "FAILED";
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                Done = true;
                StatusText = "FAILED";
            }
        }

        public override string GetName() { return "UPDATE_AND_VERIFY_DATABASE_INDEX"; }

        private void OnUpdatingDatabaseIndex(int iProgress, string sStatus)
        {
            StatusPercentage = iProgress;
            StatusText = sStatus;
        }

        /// <summary>
        /// Returns 0 on success, the number of failed statements, or -1 if an exception escaped.
        /// </summary>
        private int VerifyAndUpdateDbIndex()
        {
            int iCommandTimeout = -1;
            int iCreateDropIndexFaild = 0;
            bool bOrgSetting = m_App.Config.IsProfiling;
            try
            {
                string sVerifyIndexScript = m_App.DataConn.VerifyIndexes();
                if (!string.IsNullOrEmpty(sVerifyIndexScript))
                {
                    // The profiling flag is saved here because ProcessIndexScripts forces it on;
                    // the finally block restores it.
                    bOrgSetting = m_App.Config.IsProfiling;
                    iCommandTimeout = m_App.DataConn.CommandTimeout;
                    // The timeout is raised to 2700 seconds (45 minutes) because index builds on
                    // large tables can run long.
                    m_App.DataConn.CommandTimeout = 2700;
                    // we should disable parameter parsing, because this changes semicolon to \0xhh could have an effect on CLOB fields.  
                    iCreateDropIndexFaild = ProcessIndexScripts(sVerifyIndexScript);
                }
            }
            catch (Exception e)
            {
                iCreateDropIndexFaild = -1;
                Trace.Write(e);
            }
            finally
            {
                // -1 means the script was empty and nothing was changed, so there is nothing to
                // restore.
                if (iCommandTimeout != -1 && m_App.DataConn.CommandTimeout != iCommandTimeout)
                {
                    m_App.DataConn.CommandTimeout = iCommandTimeout;
                }
                m_App.Config.IsProfiling = bOrgSetting;
            }
            return iCreateDropIndexFaild;
        }

        /// <summary>
        /// Executes one statement per line. A statement counts as failed when the connection's SQL
        /// exception counter grows while it runs.
        /// </summary>
        private int ProcessIndexScripts(string sVerifyIndexScript)
        {
            int iExceptionsAtStart = 0;
            int iCreateDropIndexFaild = 0;
            bool bDisableSqlParameterParsing = m_App.Config.DisableSqlParameterParsing;
            m_App.Config.DisableSqlParameterParsing = true;
            // this profiling is only used to write errors in the decosprocess.log, so it has nothing to do with the installation time
            m_App.Config.IsProfiling = true;

            // every script will now be added to a batch
            try
            {
            foreach (string szQuery in sVerifyIndexScript.Split("\n".ToCharArray()))
            {
                //check at start of statement execution how many previous errors there were
                iExceptionsAtStart = m_App.DataConn.SqlExceptions;
                // A trailing semicolon and carriage return are removed; blank lines run nothing
                // and cannot add a failure.
                string sFilteredSzQuery = szQuery.TrimEnd(";\r".ToCharArray());

                if (!string.IsNullOrEmpty(sFilteredSzQuery))
                {
                    m_App.DataConn.SqlExec(sFilteredSzQuery);
                }

                //check afterwards if new error occurred
                if (m_App.DataConn.SqlExceptions > iExceptionsAtStart)
                {
                    iCreateDropIndexFaild++;
                }
            }

            }
            finally
            {
                // Restored even if SqlExec throws; the caller then records -1.
                m_App.Config.DisableSqlParameterParsing = bDisableSqlParameterParsing;
            }

            return iCreateDropIndexFaild;
        }
    }
}
