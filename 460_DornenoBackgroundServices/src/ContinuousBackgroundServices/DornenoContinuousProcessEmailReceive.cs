/*
 * Receives incoming document e-mail in repeated rounds inside one long Work call. Initialize reads
 * e-mail settings before asking Reception whether receiving is enabled. RecvLoop alternates
 * receive rounds and sleeps until the accumulated minutes exceed Interval or OnServiceStop sets
 * the stop flag, which the sleep loop checks every second.
 */
using System;
using System.Threading;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.IxviDex;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
	public class DornenoContinuousProcessEmailReceive : DornenoContinuousBackgroundProcess
    {

        /// <summary>
        /// Volatile so a stop set by OnServiceStop on another thread is seen by the running loop;
        /// Work clears it at the start of each run.
        /// </summary>
        private volatile bool m_stopRequested;

        #region IDornenoBackgroundTask Members

        public override void Initialize()
        {
            Reception recp = new Reception(Application);
            Application.Email.ReadSettings();
            CanAddService = recp.ShouldReceiveEmails;
            
            // Compared with totals kept in minutes: with RecvPeriod 5 and rounds under a minute,
            // the total reaches 1745 after 349 rounds and the loop ends.
            Interval = 1740d;
     
            Trace.WriteLine("Initializing email receiving process");
	    }

        public override string GetName()
        {
            return "IXVIDEXSERVICE_PROCESSEMAILRECEIVE";
        }

        public override string DisplayName
		{
			get { return "Dorneno Document E-mail Service - Receving process"; }
		}

        public override void Work()
        {
            m_stopRequested = false;
            try
            {
                if (Application.Config.OutboxDirectoryExists)
                {
                    Dorneno.IxviDex.IxviDexSettings.TempPath = base.Application.Config.TempPath;
                    RecvLoop();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

        }

        

        private void RecvLoop()
        {
            bool bConnectDown = false;
            int cycleIndex = 0;
            try
            {
                int totalProcessedInterval = 0;
                App tmpApp = base.Application;
                Trace.WriteLine("Email receive loop started");
                TimeSpan tsOneSecond = new TimeSpan(0, 0, 1);
                Reception recp = new Reception(tmpApp);

                // A missing IT_EXTID column only produces a warning; receiving still goes ahead.
                if (!tmpApp.Config.ExternalIdColumnExists)
                {
                    Trace.WriteLine("IT_EXTID column does not exist in the ITEM table, cannot check incoming e-mail for duplicates", "WARNING");
                }

                while (totalProcessedInterval <= Interval && !m_stopRequested)
                {
                    if (tmpApp != null && tmpApp.DataConn.ValidConnection())
                    {
                        try
                        {
                            if (bConnectDown)
                            {
                                bConnectDown = false;
                            }
                            
                            tmpApp.Email.ReadSettings();
                            DateTime startProcessing = DateTime.Now;
                            Trace.WriteLine(string.Format("Receving new e-mails {0}", startProcessing));
                            recp.ReceiveEmail();


                            // cycleIndex counts every round, including ones with the connection
                            // down, so deny message IDs are saved and a collection runs on rounds
                            // 0, 50, 100 and so on.
                            if (cycleIndex % 50 == 0)
                            {
                                recp.SaveDenyMessageIDs();
                                Dorneno.DornenoApp.App.GCCollect( /*generation*/ 0, true, true, false);
                            }

                            DateTime finishedProcessing = DateTime.Now;
                            // Whole minutes only; seconds are dropped, so a round shorter than a
                            // minute adds 0 here.
                            totalProcessedInterval += (int)(finishedProcessing - startProcessing).TotalMinutes;
                        }
                        catch (Exception e)
                        {
                            // A failed round is traced and the loop still sleeps and retries.
                            Trace.Write(e);
                        }
                    }
                    else
                    {
                        bConnectDown = true;
                        Trace.TraceWarning("Email receive loop database connection down !!!");
                    }

                    cycleIndex++;

                    // Raised to at least 1 in the settings object, so each round sleeps 60 seconds
                    // or more and the total always grows.
                    if (tmpApp.Email.RecvPeriod < 1)
                        tmpApp.Email.RecvPeriod = 1;

                    // Sleeping in one-second steps lets a stop request end the wait within about a
                    // second.
                    for (int i = 0; i < tmpApp.Email.RecvPeriod * 60 && !m_stopRequested; i++)
                    {
                        Thread.Sleep(tsOneSecond);
                    }

                    // Sleep time counts even after a failed or skipped round, so the loop ends
                    // even if the database stays down.
                    totalProcessedInterval += tmpApp.Email.RecvPeriod;
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception caught: " + e.Message);
            }
        }

        public override void OnServiceStop()
        {
            Trace.WriteLine(string.Format("Stopping email receving process at {0}", DateTime.Now));
            // Set before base.OnServiceStop so the loop exits at its next check.
            m_stopRequested = true;
            base.OnServiceStop();
            Trace.WriteLine(string.Format("Stopped email receving process at {0}", DateTime.Now));
        }

      

        #endregion

        protected override string SingletonTaskId
        {
            get
            {
                return SingletonTask.EmailReceiveTask.ToString();
            }
        }
    }
}
