/*
 * Sends queued document e-mail in repeated rounds inside one long Work call, with the round budget
 * taken from configuration. SendLoop installs stationery once, then each round checks that the
 * outbox directory exists and the database connection is valid, rereads e-mail settings and the
 * NOHTMLBODY app setting, and calls SendEmail. Between rounds it sleeps in one-second steps so
 * OnServiceStop's flag ends the loop promptly; it also ends once the accumulated minutes exceed
 * Interval.
 */
using System;
using System.Diagnostics;
using System.Configuration;
using System.Threading;

using Dorneno.DornenoApp;
using Dorneno.IxviDex;
using Decos.IxviDex;
using Dorneno.EvdaBex;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
	public class DornenoContinuousProcessEmailSend : DornenoContinuousBackgroundProcess
    {

        /// <summary>
        /// Volatile because OnServiceStop writes it from another thread while SendLoop reads it;
        /// reset at the start of every Work call.
        /// </summary>
        private volatile bool m_stopRequested;

        #region IDornenoBackgroundTask Members

        public override void Initialize()
        {
            CanAddService = Application.Config.OutboxDirectoryExists;

            Interval = Application.Config.ContinousEmailSendTaskInterval;
            Trace.WriteLine("Initializing email sending process");
        }

        public override string GetName()
        {
            return "IXVIDEXSERVICE_PROCESSEMAILSEND";
        }

        public override string DisplayName
		{
			get { return "Dorneno Document E-mail Service - Sending process"; }
		}

        public override void Work()
        {
            m_stopRequested = false;
            try
            {
                if (Application.Config.OutboxDirectoryExists)
                {
                    
                    Dorneno.IxviDex.IxviDexSettings.TempPath = Application.Config.TempPath;
                    SendLoop();
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

        }

        private void SendLoop()
        {
            bool bConnectDown = false;
            try
            {
                int totalProcessedInterval = 0;
                App dornenoApp = Application;
                TimeSpan tsOneSecond = new TimeSpan(0, 0, 1);
                Sending sender = new Sending(dornenoApp);
                // Stationery is installed once per Work call, before the first round, not on every
                // round.
                sender.InstallStationary();

                Trace.WriteLine("Email send loop started");
                while (totalProcessedInterval <= Interval && !m_stopRequested)
                {

                    // do connection check, and create connection if necessary, every cycle
                    if (DornenoFSO.DirectoryExists(dornenoApp.Config.OutboxDirectory) && dornenoApp.DataConn.ValidConnection())
                    {
                        try
                        {
                            if (bConnectDown)
                            {
                                bConnectDown = false;
                            }

                            dornenoApp.Email.ReadSettings();             // read settings for each period

                            string sNoHtmlBody = System.Configuration.ConfigurationSettings.AppSettings.Get("NOHTMLBODY");
                            // Only the exact value "1" turns HTML-as-body off; a missing setting
                            // or any other value leaves it on.
                            sender.SendHTMLAttachmentAsBody = sNoHtmlBody != "1";

                            DateTime startProcessing = DateTime.Now;
                            Trace.WriteLine(string.Format("Processing new e-mails {0}", startProcessing));
							sender.SendEmail();
							Trace.WriteLine("Processing new e-mails completed");

							DateTime finishedProcessing = DateTime.Now;
                            // Truncated to whole minutes, e.g. a 90-second round adds 1.
                            totalProcessedInterval += (int)(finishedProcessing - startProcessing).TotalMinutes;
                        }
                        catch (Exception e)
                        {
                            Trace.Write(e);
                        }
                    }
                    else
                    {
                        bConnectDown = true;
                        Trace.TraceWarning("Email send loop database connection down !!!");
                    }
                    

                    // process a batch of emails, then sleep
                    if (dornenoApp.Email.SendPeriod < 1)
                    {
                        dornenoApp.Email.SendPeriod = 1;
                    }

                    // Seconds to sleep, e.g. SendPeriod 2 gives 120 one-second waits, each
                    // checking the stop flag.
                    int sleepPeriod = dornenoApp.Email.SendPeriod * 60;
                    for (int i = 0; i < sleepPeriod && !m_stopRequested; i++) 
                    {
                        Thread.Sleep(tsOneSecond);
                    }

                    // Added whether or not the round ran, so a lasting outage or missing directory
                    // still ends the loop after about Interval minutes.
                    totalProcessedInterval += dornenoApp.Email.SendPeriod;   
                }

            }
            catch (Exception e)
            {
                // A failure outside a round, such as creating Sending or installing stationery,
                // ends the run with only the message traced.
                Trace.WriteLine("Exception caught: " + e.Message);
            }
        }

        public override void OnServiceStop()
        {
            Trace.WriteLine(string.Format("Stopping email sending process at {0}", DateTime.Now));
            // Set before base.OnServiceStop so the sleep loop breaks within about a second.
            m_stopRequested = true;
            base.OnServiceStop();
            Trace.WriteLine(string.Format("Stopped email sending process at {0}", DateTime.Now));
        }

        #endregion

        protected override string SingletonTaskId
        {
            get
            {
                return SingletonTask.EmailSendTask.ToString();
            }
        }
    }
}
