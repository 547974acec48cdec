/*
 * Runs a long-lived loop that reads anonymization messages from a configured service queue, hands
 * each one to an Anonymization instance and keeps failed ones in an in-memory retry queue.
 * Initialize decides whether the service may be added at all: the enabled flag must be on, and
 * there must be a queue ID, which InitCustomerPublicQueue may first have to fetch. Work reconnects
 * to the queue on every outer pass and drains the retry queue before each new message. Continue
 * and the shared cancellation source, which OnServiceStop triggers, end every loop.
 */
using Dorneno.Ztc.D5SyncCore;
using Anonymizer.Shared;
using Anonymizer.Shared.Messaging;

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

    public class DornenoContinuousBackgroundProcessAnonymizationSync : DornenoContinuousBackgroundProcess
    {
        /// <summary>
        /// Cancelled only by OnServiceStop; its token ends the loops through Continue and cuts
        /// short the 5-second waits between retries.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Static, so the retry backlog is shared by all instances of this class in the process; a
        /// message is put back at the tail after each failed attempt.
        /// </summary>
        private static readonly ConcurrentQueue<Message> m_RetryMessages =
            new ConcurrentQueue<Message>();

        public override string GetName()
        {
            return "ANONYMIZATIONSYNC";
        }

        public override string DisplayName
        {
            get { return "Process Anonymized documents"; }
        }

        public override void Initialize()
        {
            if (Application.Config.AnonymizerEnabled)
            {
                // Must run before the check below, because it may fill in the queue ID that the
                // check reads.
                InitCustomerPublicQueue();
                // The service can only be added when the configured queue ID converts to a
                // non-empty GUID.
                CanAddService = !Application.Config.AnonymizerServiceQueueId.ToGuid().Equals(Guid.Empty);
                if (CanAddService)
                {
                    Trace.WriteLine(
                        $"Using anonymizer service queue [{Application.Config.AnonymizerServiceQueueId}] " +
                        $"for tenant [{Application.Config.AnonymizerCustomerId}] " +
                        $"with installation name [{Application.Config.AnonymizerInstallationName}] on DCP environment [{Application.Config.AnonymizerEnvironment}]");
                }
                else
                {
                    Trace.WriteLine(
                        $"Cannot start AnonymizationSync background task because retrieving the queue ID for {Application.Config.AnonymizerCustomerId} failed.",
                        "WARNING");
                }
            }
            else
            {
                CanAddService = false;
            }

            Interval = 60;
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
                    // Set on each outer pass, before any Anonymization instance is created.
                    Anonymizer.Shared.Environment.DcpEnvironment = Application.Config.AnonymizerEnvironment;
                    using (var anonymization = new Anonymization(App))
                    {
                        // Clears the backlog left from earlier passes before a queue connection is
                        // opened.
                        RetryPreviousMessages(anonymization);
                    }


                    using (Queue customerQueue = new Queue(Application.Config.AnonymizerServiceQueueId.ToGuid()))
                    {
                        while (Continue())
                        {
                            using (var anonymization = new Anonymization(App))
                            {
                                RetryPreviousMessages(anonymization);
                                // The fetch gets no cancellation token, so a stop request is seen
                                // only after the call returns and Continue is checked again.
                                var message = customerQueue.GetNextMessageAsync(1, 5, default(CancellationToken)).Result;
                                if (message != null)
                                {
                                    Trace.WriteLine("Received Anonymized Message: " +
                                                    JsonConvert.SerializeObject(message));


                                    // A false result puts the message into the retry backlog,
                                    // which the next inner iteration works through before fetching
                                    // again.
                                    if (!anonymization.ProcessMessageAsync(message,
                                            m_cancellationTokenSource.Token).Result)
                                    {
                                        QueueForRetryAsync(message);
                                    }
                                }
                                else if (!string.IsNullOrEmpty(customerQueue.LastError))
                                {
                                    // A null message with a queue error leaves the inner loop, so
                                    // the queue is disposed and reopened after the 5-second pause;
                                    // the flag is declared per outer pass, so one warning is
                                    // written per connection attempt.
                                    if (!customerQueueErrorLogged)
                                    {
                                        customerQueueErrorLogged = true;
                                        Trace.WriteLine("Error in customer queue handling: " + customerQueue.LastError,
                                            "WARNING");
                                    }

                                    break;
                                }
                                else
                                {
                                    // A null message without an error only means the queue had
                                    // nothing to hand out.
                                    customerQueueErrorLogged = false;
                                }

                                Task.Delay(1000, m_cancellationTokenSource.Token);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.Write(exc);
                }

                if (Continue())
                {
                    // Pause before reconnecting, whether the inner loop ended on a queue error or
                    // an exception.
                    Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// Drains the backlog one message at a time. A message that fails again goes back to the
        /// tail, so a failing message keeps cycling until Continue turns false. Each attempt is
        /// followed by a wait of up to 5000 ms, which ends early when the token is cancelled.
        /// </summary>
        private void RetryPreviousMessages(Anonymization anonymization)
        {
            Message retryMessage;
            while (Continue() &&
                   m_RetryMessages.TryDequeue(out retryMessage))
            {
                if (!anonymization.ProcessMessageAsync(retryMessage, m_cancellationTokenSource.Token).Result)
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
        /// Skips the enqueue only when the message equals, by ==, the one at the head of the queue;
        /// a duplicate further back is added again. Exceptions are traced and dropped.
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
        /// Always configures the web proxy; the tenant is initialised only when no queue ID is
        /// configured yet.
        /// </summary>
        private void InitCustomerPublicQueue()
        {
            Application.Config.ConfigureWebProxy();
            if (Application.Config.AnonymizerServiceQueueId.Length > 0)
                return;

            Application.Config.InitAnonymizationTenant();
        }
    }
}
