/*
 * Receives reindex messages from a MiniBuss bus and runs a reindex on the external search engine
 * for each accepted one. Starting the bus resets the per-instance list of processed book keys and
 * the in-process flag, which InvalidateCachedData also clears. Each message must pass
 * SetAppContext and then Validate, which weighs the processed list against a daily time window
 * read from the config by ShouldStartReIndexing and checked by IsBetweenTimes. ReIndexingInProcess
 * is true only while a reindex call is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MiniBuss;
using Dorneno.DornenoApp;

using Dorneno.EvdaBex;
using Dorneno.Search;
using Dorneno.Search.Interfaces;
using System.Diagnostics;
using Dorneno.Search.Entities;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices.Search
{
    public class DornenoBusReIndexReceiver : DornenoBus
    {
        /// <summary>
        /// List containing processed book keys 
        /// to avoid multiple re-index requests for a single book
        /// </summary>
        private List<string> ProcessedBooks { get; set; }

        /// <summary>
        /// Checks if ReIndexing is running
        /// </summary>
        internal bool ReIndexingInProcess { get; private set; }

        #region Constructor

        public DornenoBusReIndexReceiver(App app, string sBusName) : base(app, sBusName)
        {
            DornenoApp = app;
        }
        #endregion

        private App DornenoApp { get; set; }

        #region Implement MiniBuss receiver methods

        /// <summary>
        /// Same rule as the index receiver: a zero m_iCanUseBus skips creation, and a failed
        /// creation sets it to zero and returns null.
        /// </summary>
        public override ServiceBus StartReceiveBus(string sMachineName = ".")
        {
            if (m_iCanUseBus != 0)
            {
                try
                {
                    return CreateReceiveBusObject(sMachineName);
                }
                catch (Exception e)
                {
                    m_iCanUseBus = 0;
                    Trace.Write(e);
                }
            }

            return null;
        }

        private ServiceBus CreateReceiveBusObject(string sMachineName)
        {
            m_sbReceiveBus = new ServiceBus(BusName + "@" + sMachineName);
            
            m_sbReceiveBus.RegisterMessageHandler<ReIndexingQueueObject>(irqo => ProcessReIndexTasks(irqo));

            // Starting a bus clears state left from an earlier run, so books processed before are
            // accepted again.
            ReIndexingInProcess = false;
            //Reset ProcessedBooks
            ProcessedBooks = new List<string>();
            m_sbReceiveBus.Start();
            m_iCanUseBus = 1;
            return m_sbReceiveBus;
        }

        #endregion

        #region Handle MiniBuss Messages

        private void ProcessReIndexTasks(ReIndexingQueueObject irpo)
        {
            try
            {
                // Validate runs only after the app context was set; if either step fails the
                // message is dropped.
                bool bValidate = SetAppContext(irpo) && Validate(irpo);

                if (!bValidate)
                    return;

                if (irpo != null)
                {
                    // Set before the reindex and cleared after it or in the catch, so it stays
                    // true only while ReIndex runs.
                    ReIndexingInProcess = true;           

                    IDornenoMQObject IMQO = irpo;
                    DornenoApp.User.LoadUserData(IMQO.UserName);
                    // The message carries the App into GetSearchEngineEntity; the engine is
                    // disposed when the using block ends.
                    irpo.DornenoApp = DornenoApp;

                    using (IExternalSearchEngine searchEngineEntity = ExternalSearchEngine.GetSearchEngineEntity(irpo.DornenoApp))
                    {
                        ReindexRequest riRequest = new ReindexRequest
                        {
                            BookKey = irpo.BookKey,
                            ItemType = irpo.ItemType,
                            ReindexAll = irpo.ReindexAll,
                            ReindexPendingTasks = irpo.ReindexPendingTasks
                        };
                        searchEngineEntity.ReIndex(riRequest);

                        // The key is recorded only after ReIndex returns, so a failing book is not
                        // marked as processed and can be sent again.
                        ProcessedBooks.Add(riRequest.BookKey);
                    }

                    ReIndexingInProcess = false;
                }
            }
            catch (Exception e)
            {
                ReIndexingInProcess = false;
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// The result is false only when the book key is already in ProcessedBooks and the message
        /// falls outside the time window; a book not seen yet is always accepted.
        /// </summary>
        private bool Validate(ReIndexingQueueObject irpo)
        {
            bool bResult = true;

            //check book is processed before
            if (ProcessedBooks.Contains(irpo.BookKey))
            {
                bResult = false;
            }

            //Check time
            if (ShouldStartReIndexing(irpo,DornenoApp))
            {
                bResult = true;
            }

            return bResult;
        }
        #endregion

        /// <summary>
        /// Returns true, allowing the reindex, when either time is null or empty or when parsing
        /// throws; only a complete, parsable window lets IsBetweenTimes decide.
        /// </summary>
        internal static bool ShouldStartReIndexing(ReIndexingQueueObject irpo, App oApp)
        {
            bool bResult = true;
            try
            {
                //End time and time difference
                string sStartTime = oApp.Config.ReIndexingStartTime;
                string sEndTime = oApp.Config.ReIndexingEndTime;

                //Start time and end time could not be empty..
                if (sStartTime != null && sStartTime.Length > 0 &&
                        sEndTime != null && sEndTime.Length > 0)
                {
                    
                    // DateTime.Parse of a time-only value such as "22:00" gives today's date at
                    // that time, so the window is anchored to the current day.
                    DateTime dtStartTime = DateTime.Parse(sStartTime);
                    DateTime dtEndTime = DateTime.Parse(sEndTime);

                    bResult = IsBetweenTimes(irpo, dtStartTime, dtEndTime);
                }

               
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return bResult;
        }

        private static bool IsBetweenTimes(ReIndexingQueueObject irpo, DateTime dtStart, DateTime dtEnd)
        {
            bool bResult = true;
            try
            {
                // With no message the current time is checked; otherwise the message TimeStamp
                // converted to a DateTime.
                DateTime dtConverted = DateTime.Now;
                
                if(irpo != null)
                    dtConverted = DornenoGlobal.TimestampToDate(irpo.TimeStamp);

                // A window that crosses midnight ends on the next day: start 22:00 and end 06:00
                // become today 22:00 to tomorrow 06:00.
                if (dtEnd < dtStart)
                {
                    dtEnd = dtEnd.AddDays(1);
                }

                // Testing the time one day later catches early-morning messages in an overnight
                // window: with today 22:00 to tomorrow 06:00, a message at 02:00 today fails the
                // first test, but 02:00 tomorrow passes the second. Both bounds are exclusive, so
                // exactly 22:00 is outside.
                if ((dtConverted > dtStart && dtConverted < dtEnd) ||
                    (dtConverted.AddDays(1) > dtStart && dtConverted.AddDays(1) < dtEnd))
                {
                    return true;
                }

                return false;

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            // Reached only after an exception, in which case the reindex is allowed.
            return bResult;
        }

        /// <summary>
        /// Clears the processed list and the flag without restarting the bus, so every book may be
        /// reindexed again.
        /// </summary>
        internal void InvalidateCachedData()
        {
            //Reset processed books..
            ProcessedBooks = new List<string>();
            ReIndexingInProcess = false;
        }
    }
}
