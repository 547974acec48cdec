/*
 * Collects incoming bus replies in one static list shared by every instance and lets callers block
 * until a reply with a matching id arrives. Handle adds each non-null message under a shared lock
 * and pulses all waiters. WaitForResponse waits on that same lock, rechecks the list each time it
 * wakes, and removes the first match so that only one caller receives it. A match has the
 * requested id and is either of type T or a BusinessExceptionMessage. The wait ends after about 90
 * seconds with a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.ExternalData.Messages;
using System.Threading;
using Rebus;

namespace Dorneno.Integrations.ExternalData.Common
{
    public class ResponseHandler : IHandleMessages<BaseMessage>, IResponseHandler
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger
            (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static so that replies received through any handler instance reach waiters on any other
        /// instance; it is only read or changed while holding lockObject.
        /// </summary>
        private static readonly IList<BaseMessage> Responses = new List<BaseMessage>();

        /// <summary>
        /// Both the list access and the Monitor wait and pulse calls use this object, so Handle and
        /// WaitForResponse must lock it.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// In milliseconds; WaitForResponse adds it to its start time to set the deadline.
        /// </summary>
        public const int DEFAULT_MAX_WAIT_PERIOD = 90000; //max wait period is 1.5 minute
        public const int DEFAULT_WAIT_INTERVAL = 1000; //wait interval boils down to 1 second

        /// <summary>
        /// Initializes a new instance of the ResponseHandler class
        /// </summary>
        public ResponseHandler()
        {
        }

        /// <summary>
        /// Handles the message when a response has been retrieved
        /// </summary>
        /// <param name="message">The message.</param>
        public void Handle(BaseMessage message)
        {
            if (message != null)
            {
                lock (lockObject)
                {
                    Logger.DebugFormat("Response received with id {0}", message.Id);

                    Responses.Add(message);

                    // Every waiter is woken because each waits for its own id and must recheck the
                    // list itself.
                    Monitor.PulseAll(lockObject);
                }
            }
            else
            {
                Logger.Error("Received null response message.");
            }
        }

        /// <summary>
        /// Waits for a response for the specified id.
        /// </summary>
        /// <param name="id">The id of the response to wait for</param>
        /// <returns>The retrieved response</returns>
        /// <exception cref="System.InvalidOperationException">If there is an error while waiting for the response</exception>
        public BaseMessage WaitForResponse<T>(string id) where T : BaseMessage
        {
            BaseMessage result = null;

            try
            {
                Logger.Debug($"WaitForResponse : Start");
                
                var start = DateTime.Now;

                Logger.DebugFormat("Waiting for response for Id {0}", id);

                var waitStart = DateTime.Now;

                // For example, a start of 10:00:00.000 gives a deadline of 10:01:30.000.
                var waitEnd = waitStart.AddMilliseconds(DEFAULT_MAX_WAIT_PERIOD);

                do
                {
                    // Recomputed on each pass so that wake-ups for other ids do not extend the
                    // total wait past the deadline.
                    var maxWaitInterval = (waitEnd - DateTime.Now);

                    lock (lockObject)
                    {
                        Logger.DebugFormat("Waiting for {0}", maxWaitInterval);
                        // Checking under the lock before waiting means a reply that was added
                        // earlier, or between passes, is found without needing a pulse that has
                        // already happened.
                        if (!Responses.Any(x => x != null && x.Id == id && (x is T || x is BusinessExceptionMessage)))
                            Monitor.Wait(lockObject, maxWaitInterval.Duration());
                        Logger.DebugFormat("Woke up!");

                        // Rechecked after waking because the pulse may have been for another id,
                        // or the wait may have timed out.
                        result = Responses.FirstOrDefault(x => x != null && x.Id == id && (x is T || x is BusinessExceptionMessage));
                        if (result != null)
                        {
                            Logger.Debug($"Response received successfully for ResponseId={id}");
                            Logger.Debug($"Response time = {DateTime.Now.Subtract(start).TotalMilliseconds} Milliseconds");

                            if (Responses != null)
                            {
                                // The match is removed so that a later wait for the same id does
                                // not receive it again.
                                Responses.Remove(result);
                            }

                            break;
                        }
                    }

                    Convert.ToUInt32((DateTime.Now - waitStart).TotalMilliseconds);
                } while (result == null && DateTime.Now < waitEnd);

                // Null here means the deadline passed without a matching reply.
                if (result == null)
                {
                    Logger.Error($"Failed to receive response for ResponseId={id}");
                    Logger.Debug($"Total waiting time = {DateTime.Now.Subtract(start).TotalMilliseconds} Milliseconds");
                }

                Logger.Debug($"WaitForResponse : End");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }

            // Null on timeout or when an exception was caught and logged above.
            return result;
        }
    }
}
