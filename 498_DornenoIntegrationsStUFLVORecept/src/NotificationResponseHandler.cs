/*
 * Hands replies that arrive on the message bus to callers waiting on their correlation id. Handle
 * sees every BaseMessage, drops kept replies older than the wait period plus one interval, and
 * keeps only StufLvoResponse and BusinessExceptionMessage instances in a shared static list
 * stamped with arrival time. WaitForResponse polls that list under the same lock every
 * WaitInterval milliseconds until a reply with the given id appears or MaxWaitPeriod runs out,
 * then removes and returns it, or returns null.
 */
#region Imports

using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUF.TransportSecurity;
using Dorneno.Integrations.StUFLVO.Common;
using Dorneno.Integrations.StUFLVO.Messages.Reception;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

#endregion

namespace Dorneno.Integrations.StUFLVO.ReceptionService
{
    #region INotificationResponseHandler

    /// <summary>
    /// Handles the base message type, so every message of that type reaches Handle, not only
    /// replies.
    /// </summary>
    public interface INotificationResponseHandler: NServiceBus.IHandleMessages<BaseMessage>
    {
        /// <summary>
        /// Waits for response and returns the response if received.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        BaseMessage WaitForResponse(string id);
    }

    #endregion

    #region NotificationResponseHandler

    public class NotificationResponseHandler : INotificationResponseHandler, NServiceBus.IHandleMessages<BaseMessage>
    {
        #region Private Members

        static ILog logger = LogManager.GetLogger(typeof(NotificationResponseHandler));

        /// <summary>
        /// Static, so every handler instance shares one list; each access is locked on the list
        /// itself, and replies that no caller claims are dropped once older than the wait period.
        /// </summary>
        static IList<BaseMessage> responses = new List<BaseMessage>();

        /// <summary>
        /// Arrival time of each reply in the list; guarded by the lock on the list.
        /// </summary>
        static Dictionary<BaseMessage, DateTime> received = new Dictionary<BaseMessage, DateTime>();

        #endregion

        #region Properties

        /// <summary>
        /// Longest wait in milliseconds; the polling loop also runs once when it is zero, giving a
        /// single check.
        /// </summary>
        public uint MaxWaitPeriod { get; set; }
        
        /// <summary>
        /// Pause between polls in milliseconds, also added to MaxWaitPeriod to give the age limit
        /// for unclaimed replies.
        /// </summary>
        public uint WaitInterval { get; set; }

        #endregion

        #region INotificationResponseHandler Members

        public void Handle(BaseMessage message)
        {
            logger.DebugFormat("Response received with id {0}", message.CorrelationId);

            lock (responses)
            {
                DateTime now = DateTime.Now;
                // Cast to double before adding, so two large uint values cannot wrap; e.g. 30000 +
                // 500 gives 30500 ms, and a reply stored 31 s ago is purged.
                double maxAge = (double)this.MaxWaitPeriod + this.WaitInterval;

                // ToList copies the matches first so the list can be changed inside the loop;
                // replies without an arrival time are never purged here.
                foreach (BaseMessage stale in responses.Where(
                    o => received.ContainsKey(o) && now.Subtract(received[o]).TotalMilliseconds > maxAge).ToList())
                {
                    responses.Remove(stale);
                    // Keep the timestamp while an equal entry is still in the list.
                    if (!responses.Contains(stale))
                    {
                        received.Remove(stale);
                    }
                }

                // Other message types only trigger the purge and are not stored.
                if (message is StufLvoResponse || message is BusinessExceptionMessage)
                {
                    responses.Add(message);
                    // The indexer overwrites an existing key instead of throwing on a repeated
                    // message.
                    received[message] = now;
                }
            }
        }
        /// <summary>
        /// Waits for response and returns the response if received.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BaseMessage WaitForResponse(string id)
        {
            BaseMessage notificationResponse = null;

            try
            {
                logger.Debug("WaitForResponse : Start");

                uint waitingTime = 0;
                DateTime startTime = DateTime.Now;

                logger.DebugFormat("Waiting for response for Id {0}", id);

                // With MaxWaitPeriod 3000 and WaitInterval 1000 the list is checked at 0, 1000,
                // 2000 and 3000 ms, then the loop ends after one more sleep.
                while (waitingTime <= this.MaxWaitPeriod)
                {
                    lock (responses)
                    {
                        // Only StufLvoResponse and BusinessExceptionMessage count as replies;
                        // other messages are not kept in the list, and
                        // with duplicates the earliest added is taken.
                        notificationResponse = responses.Where(
                            o => o.CorrelationId == id &&
                            (o is StufLvoResponse || o is BusinessExceptionMessage))
                        .FirstOrDefault();
                    }

                    if (notificationResponse != null)
                    {
                        logger.Debug(String.Format("Response received successfully for ResponseId={0}", id));

                        logger.Debug(String.Format("Response time = {0} Milliseconds", DateTime.Now.Subtract(startTime).TotalMilliseconds));

                        logger.Debug("Removing response for response list...");

                        if (responses != null)
                        {
                            lock (responses)
                            {
                                // Removal takes the reply out so a later wait for the same id does
                                // not see it again.
                                responses.Remove(notificationResponse);
                                if (!responses.Contains(notificationResponse))
                                {
                                    received.Remove(notificationResponse);
                                }
                            }
                        }

                        logger.Debug("Response removed successfully.");

                        break;
                    }

                    // A WaitInterval above int.MaxValue makes Convert.ToInt32 throw, which the
                    // catch below turns into a null result.
                    Thread.Sleep(Convert.ToInt32(this.WaitInterval));

                    waitingTime += this.WaitInterval;
                }
                if (notificationResponse == null)
                {
                    logger.Error(string.Format("Failed to receive response for ResponseId={0}", id));

                    logger.Debug(String.Format("Total waiting time = {0} Milliseconds", DateTime.Now.Subtract(startTime).TotalMilliseconds));
                }
                logger.Debug("WaitForResponse : End");
            }
            catch (Exception ex)
            {
                // Only the message is logged; the method still returns whatever reply was found
                // before the failure.
                logger.Error(ex.Message);
            }

            // Null means no matching reply came within the wait period or an exception occurred.
            return notificationResponse;
        }

        #endregion
    }

    #endregion
}
