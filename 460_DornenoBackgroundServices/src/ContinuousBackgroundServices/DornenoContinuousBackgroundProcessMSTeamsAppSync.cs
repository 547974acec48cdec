/*
 * Runs a long-lived loop that reads Teams app messages from a configured service queue, processes
 * each with an MSTeamsApp instance and keeps failed ones in an in-memory retry queue. Initialize
 * first checks that every required Teams setting is present. It then sets the Teams environment,
 * may fetch the queue ID and decides whether the service can be added. Each outer pass of Work
 * drains the retry queue and consumes messages until the pass ends. It then may push the Zaken
 * case type to Teams on an hourly schedule whose last-run time is kept in config. Continue and the
 * cancellation source that OnServiceStop triggers end every loop.
 */
using Dorneno.Ztc.D5SyncCore;
using Teams.Shared;
using Teams.Shared.Messaging;

namespace Dorneno.BackgroundServices.ContinuousBackgroundServices
{
    using System;
    using System.Collections.Concurrent;
    using System.Diagnostics;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Dorneno.DornenoApp;
    using Dorneno.EvdaBex;
    using Dorneno.SigningService.Client;

    public class DornenoContinuousBackgroundProcessMSTeamsAppSync : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Cancelled only by OnServiceStop; its token stops the loops through Continue and ends the
        /// 5-second retry waits early.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Static, so all instances of this class in the process share one retry backlog; failed
        /// messages are put back at the tail.
        /// </summary>
        private static readonly ConcurrentQueue<Message> m_RetryMessages =
            new ConcurrentQueue<Message>();

        public override string GetName()
        {
            return "TEAMSSYNC";
        }

        public override string DisplayName
        {
            get { return "Process Teams documents Sync"; }
        }

        public override void Initialize()
        {
            // When validation fails nothing else is set here, including CanAddService and
            // Interval.
            if (ValidateRequest())
            {
                Teams.Shared.Environment.TeamsEnvironment = Application.Config.TeamsAppEnvironment;
                // Runs before CanAddService is computed because it may fill in the queue ID read
                // on the next line.
                InitCustomerPublicQueue();
                // Needs both a queue ID that converts to a non-empty GUID and the Teams sync flag;
                // the warning below covers either failure.
                CanAddService = !Application.Config.TeamsAppServiceQueueId.ToGuid().Equals(Guid.Empty) && Application.Config.TeamsSyncEnabled;
                if (CanAddService)
                {
                    Trace.WriteLine(
                        $"Using teamsapp service queue [{Application.Config.TeamsAppServiceQueueId}] " +
                        $"for tenant [{Application.Config.TeamsAppCustomerId}] " +
                        $"with installation name [{Application.Config.TeamsAppInstallationName}] on teams environment [{Application.Config.TeamsAppEnvironment}]");
                }
                else
                {
                    Trace.WriteLine(
                        $"Cannot start TeamsAppSync background task because retrieving the queue ID for {Application.Config.TeamsAppCustomerId} failed or You don't have TEAM license to sync Team's Data to JOIN .",
                        "WARNING");
                }

                // Set on every validated start, even when the service cannot be added.
                Interval = 5;
            }
        }

        public override void OnServiceStop()
        {
            m_cancellationTokenSource.Cancel();
            base.OnServiceStop();
        }

        public override void Work()
        {
            while (Continue())
            {
                bool customerQueueErrorLogged = false;
                try
                {
                    // Drains the backlog with a short-lived app instance before the queue is
                    // opened.
                    using (var app = new MSTeamsApp(App))
                    {
                        RetryPreviousMessages(app);
                    }


                    using (Queue customerQueue =
                        new Queue(Application.Config.TeamsAppServiceQueueId.ToGuid()))
                    {
                        while (Continue())
                        {
                            Message message;
                            using (var app = new MSTeamsApp(App))
                            {
                                RetryPreviousMessages(app);
                                
                                // No cancellation token is passed, so a stop request is noticed
                                // only after this call returns.
                                message = customerQueue.GetNextMessageAsync(1, 5, default(CancellationToken)).Result;

                                if (message != null)
                                {
                                    Trace.WriteLine("Received TeamAppSync Message: " +
                                                    JsonConvert.SerializeObject(message));

                                    // RunSync blocks this thread until the asynchronous processing
                                    // completes and yields its result.
                                    if (!AsyncHelper.RunSync(
                                            async () => await app.ProcessMessageAsync(message,
                                                m_cancellationTokenSource.Token)))
                                    {
                                        // Only failures that leave ErrorMessage empty are retried;
                                        // a message that comes back with an error message is
                                        // dropped.
                                        if (string.IsNullOrEmpty(message.ErrorMessage))
                                            QueueForRetryAsync(message);
                                    }
                                }
                                else if (!string.IsNullOrEmpty(customerQueue.LastError))
                                {
                                    // A queue error leaves the inner loop so the queue is reopened
                                    // after the pause; since the flag is declared per outer pass,
                                    // one warning is written per connection attempt.
                                    if (!customerQueueErrorLogged)
                                    {
                                        customerQueueErrorLogged = true;
                                        Trace.WriteLine("Error in public queue handling: " + customerQueue.LastError,
                                            "WARNING");
                                    }

                                    break;
                                }
                                else
                                {
                                    // A null message without an error only means nothing was
                                    // waiting.
                                    customerQueueErrorLogged = false;
                                }

                                Task.Delay(1000, m_cancellationTokenSource.Token);
                            }
                        }

                        // Reached once the inner loop ends, through Continue turning false or a
                        // queue error, so the case type push is considered once per outer pass.
                        try
                        {
                            using (MSTeamsApp teamsApp = new MSTeamsApp(App))
                            {
                                if (ContinuePushZakenCasetype())
                                {
                                    if (AsyncHelper.RunSync(
                                            async () =>
                                                await teamsApp.AddZakenCaseTypeToTeam(
                                                    m_cancellationTokenSource.Token)))
                                    {
                                        Trace.WriteLine("Zaken casetype synced successfully in teams.", "INFO");
                                    }
                                    else
                                    {
                                        Trace.WriteLine("Zaken casetype is not synced in teams.", "ERROR");
                                    }

                                    // Stamped whether or not the push succeeded, so a failed push
                                    // waits a full sync interval before the next attempt.
                                    m_App.Config.TeamsAppLastZakenCaseTypeSyncTime = DateTime.UtcNow;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // Stamping on an exception too keeps a failing push from being tried
                            // again on every pass.
                            m_App.Config.TeamsAppLastZakenCaseTypeSyncTime = DateTime.UtcNow;
                            Trace.WriteLine($"Error: {exc}");
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.Write(exc);
                }

                if (Continue())
                {
                    // Pause before reconnecting after a queue error, an exception or a finished
                    // pass.
                    Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// Retries each backlog message once per drain; a repeated failure re-queues it at the
        /// tail, and every attempt is followed by a wait of up to 5000 ms that cancellation cuts
        /// short.
        /// </summary>
        private void RetryPreviousMessages(MSTeamsApp teamsApp)
        {
            Message retryMessage;
            while (Continue() &&
                   m_RetryMessages.TryDequeue(out retryMessage))
            {
                if (!teamsApp.ProcessMessageAsync(retryMessage, m_cancellationTokenSource.Token).Result)
                {
                    QueueForRetryAsync(retryMessage);
                }

                m_cancellationTokenSource.Token.WaitHandle.WaitOne(5000);
            }
        }

        private bool Continue()
        {
            // True while the base class reports the interval has not elapsed and no stop has been
            // requested.
            return !IntervalElapsed && !m_cancellationTokenSource.IsCancellationRequested;
        }

        /// <summary>
        /// Decides whether the Zaken case type push is due. It returns false when the feature is
        /// off, when the root book key and the channel book key differ (compared ignoring case) or
        /// when a stop was requested. On the first run, with no stored sync time, it stamps the
        /// current UTC time and returns true. Otherwise it returns true only when strictly more
        /// hours than the configured interval have passed. With an interval of 24, a last sync 25
        /// hours ago gives true, and exactly 24 hours gives false.
        /// </summary>
        private bool ContinuePushZakenCasetype()
        {
            if (m_App.Config.EnableTeamSyncZakenCaseTypeService == false)
            {
                return false;
            }
            else if (string.Compare(m_App.Config.ZtcRootBookKey, m_App.Config.MsTeamChannelConfig.ChannelBookKey, true) != 0)
            {
                Trace.WriteLine($"You are not valid to sync your case type with Ms Teams app till your root key and channel books are not same. RootKey-{m_App.Config.ZtcRootBookKey}, ChannelKey-{m_App.Config.MsTeamChannelConfig.ChannelBookKey}", "INFO");
                return false;
            }

            if (!m_cancellationTokenSource.IsCancellationRequested)
            {
                if (m_App.Config.TeamsAppLastZakenCaseTypeSyncTime == DateTime.MinValue)
                {
                    m_App.Config.TeamsAppLastZakenCaseTypeSyncTime = DateTime.UtcNow;
                    return true;
                }

                int hourToSyncZakenCasetype = m_App.Config.TeamsAppZakenCasetypeSyncInterval;
                // The stored time is compared with DateTime.UtcNow, so it has to be kept in UTC,
                // as every stamp in this class is.
                DateTime LastDawnSyncTime = m_App.Config.TeamsAppLastZakenCaseTypeSyncTime;
                DateTime scheduleDawnSyncOn =
                    LastDawnSyncTime.AddHours(hourToSyncZakenCasetype);

                Trace.WriteLine(
                    "CaseType LastRunOn:" + LastDawnSyncTime.ToString() + " ShouldRunOn:" + scheduleDawnSyncOn.ToString() +
                    " TotalHours : " + (DateTime.UtcNow.Subtract(LastDawnSyncTime).TotalHours).ToString() + " Interval:" + hourToSyncZakenCasetype.ToString(), "INFO");

                return DateTime.UtcNow.Subtract(LastDawnSyncTime).TotalHours > hourToSyncZakenCasetype;
            }

            return false;
        }

        /// <summary>
        /// Skips the enqueue only when the message equals, by ==, the one at the head; other
        /// duplicates are added again. Exceptions are traced and dropped.
        /// </summary>
        private void QueueForRetryAsync(Message message)
        {
            try
            {
                Message lastMessage;

                if (m_RetryMessages.TryPeek(out lastMessage) && lastMessage == message)
                {
                    return;
                }

                m_RetryMessages.Enqueue(message);
            }
            catch (Exception exc)
            {
                Trace.Write(exc);
            }
        }

        /// <summary>
        /// The proxy is always configured; the tenant is initialised only when no queue ID is
        /// configured yet.
        /// </summary>
        private void InitCustomerPublicQueue()
        {
            Application.Config.ConfigureWebProxy();
            if (Application.Config.TeamsAppServiceQueueId.Length > 0)
                return;

            Application.Config.InitTeamsAppTenant();
        }

        /// <summary>
        /// Checks the required Teams settings in a fixed order and returns false at the first empty
        /// one. A missing customer ID fails silently, and every other gap writes a warning. Each
        /// setting is read through Length, so it must not be null.
        /// </summary>
        private bool ValidateRequest()
        {
            if (Application.Config.TeamsAppCustomerId.Length == 0)
            {
                return false;
            }
            else if (Application.Config.TeamsAppInstallationName.Length == 0)
            {
                Trace.TraceWarning(
                    $"Please check, Teams installation name is not configured.");
                return false;
            }
            else if (Application.Config.MsTeamConfig.TeamBookKey.Length == 0)
            {
                Trace.TraceWarning(
                    $"Please check, Teams Bookkey is not configured.");
                return false;
            }
            else if (Application.Config.MsTeamConfig.TeamNameField.Length == 0)
            {
                Trace.TraceWarning(
                    $"Please check, Teams BookName is not configured.");
                return false;
            }
            else if (Application.Config.MsTeamChannelConfig.ChannelBookKey.Length == 0)
            {
                Trace.TraceWarning(
                    $"Please check, Channel Bookkey is not configured.");
                return false;
            }
            else if (Application.Config.MsTeamDocumentConfig.DocumentBookKey.Length == 0)
            {
                Trace.TraceWarning(
                    $"Please check, Document Bookkey is not configured.");
                return false;
            }
            else if (Application.Config.MsTeamDocumentConfig.DocumentNameField.Length == 0)
            {
                Trace.TraceWarning(
                    $"Please check, Document name is not configured.");
                return false;
            }

            return true;
        }
    }
}
