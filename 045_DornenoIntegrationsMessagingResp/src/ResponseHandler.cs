/*
 * Correlates asynchronous replies with the threads waiting for them. Rebus delivers each reply to
 * Handle, which stores it in a static list and pulses every waiter under a single lock.
 * WaitForResponse repeatedly searches that list for a message with the requested CorrelationId and
 * waits on the same monitor until the deadline set by MaxWaitPeriod. A matched message is removed
 * from the list before it is returned, and null is returned on timeout or error.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Configuration;
using log4net;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Integrations.Messaging.ResponseHandler
{
    public class ResponseHandler : IResponseHandler, IHandleMessages<BaseMessage>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ResponseHandler));
        /// <summary>
        /// Static so that a reply stored by the handler instance the bus resolved is visible to a
        /// waiter holding a different instance; every access is under lockObject.
        /// </summary>
        private static readonly IList<BaseMessage> Responses = new List<BaseMessage>();

        private static System.Object lockObject = new System.Object();

        private IResponseHandlerSettings Settings { get; set; }

        public ResponseHandler() : this(new ResponseHandlerSettings(BootStraper.configurationSettingManager))
        {
        }

        public ResponseHandler(IResponseHandlerSettings settings)
        {
            // Rejecting null here means WaitForResponse can read Settings without a null check.
            Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        public async Task Handle(BaseMessage message)
        {
            try
            {
                if (message != null)
                {
                    lock (lockObject)
                    {
                        Logger.DebugFormat("Response received with id {0}", message.CorrelationId);
                        Responses.Add(message);
                        // Every waiter is woken because each one waits for its own id, and only
                        // that waiter can tell whether the new message matches; a single Pulse
                        // could wake the wrong thread.
                        Monitor.PulseAll(lockObject);
                    }
                }
                else
                {
                    Logger.Error("Received null response message.");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so Handle completes normally and the delivery
                // does not fail.
                Logger.Error(ex);
            }

            await Task.Delay(0); //Added this line so that the warning 2 caused by missing await is not shown.
            //Since we are explcitly looking for the returned entity to be an instance of 
            //BaseMessage, there is no need to check for type here.
        }


        /// <summary>
        /// A BusinessExceptionMessage with the same id also counts as a match, so the returned
        /// message may not be a T and callers must check its type.
        /// </summary>
        public BaseMessage WaitForResponse<T>(string id) where T : BaseMessage
        {
            BaseMessage response = null;
            try
            {
                Logger.Debug("WaitForResponse : Start");
                var dtmStartTime = DateTime.Now;
                Logger.DebugFormat("Waiting for response for Id {0}", id);
                var beginTime = DateTime.Now;
                // With the default MaxWaitPeriod of 90000, the deadline falls 90 seconds after the
                // call starts.
                var endTime = beginTime.AddMilliseconds(Settings.MaxWaitPeriod);

                do
                {
                    // This can be slightly negative if the deadline passes between the loop test
                    // and this line.
                    var remainder = endTime - DateTime.Now;
                    lock (lockObject)
                    {
                        // The list is checked before waiting, so a reply stored before the wait
                        // starts is found at once, and again after a wake-up or timeout.
                        response = Responses.FirstOrDefault(x => x != null && x.CorrelationId == id && (x is T || x is BusinessExceptionMessage));
                        if (response == null)
                        {
                            Logger.DebugFormat("Waiting for {0}", remainder);
                            // Wait releases the lock so Handle can add replies, and returns on a
                            // pulse or a timeout. Duration turns a negative remainder such as -5
                            // ms into 5 ms, since a negative timeout other than -1 ms makes Wait
                            // throw, and -1 ms would mean wait forever.
                            Monitor.Wait(lockObject, remainder.Duration());
                            Logger.DebugFormat("Woke up!");
                            response = Responses.FirstOrDefault(x => x != null && x.CorrelationId == id && (x is T || x is BusinessExceptionMessage));
                        }
                       
                        if (response != null)
                        {
                            Logger.Debug("Response received successfully for ResponseId=" + id);
                            var dtmEndTime = DateTime.Now;
                            Logger.Debug(string.Format("Response time = {0} Milliseconds", dtmEndTime.Subtract(dtmStartTime).TotalMilliseconds));
                            if (Responses != null)
                            {
                                // Removing the match while still holding the lock hands each reply
                                // to exactly one waiter; a later wait for the same id will not
                                // find it.
                                Responses.Remove(response);
                            }

                            break;
                        }
                    }
                    var checkResponseTime = Convert.ToUInt32(((DateTime.Now - beginTime).TotalMilliseconds));
                } while (response == null && DateTime.Now < endTime);

                // Only reached with null after the deadline has passed and no match was found.
                if (response == null)
                {
                    Logger.Error("Failed to receive response for ResponseId=" + id);
                    var dtmEndTime = DateTime.Now;
                    Logger.Debug(string.Format("Total waiting time = {0} Milliseconds", dtmEndTime.Subtract(dtmStartTime).TotalMilliseconds));
                }
                Logger.Debug("WaitForResponse : End");
            }
            catch (Exception ex)
            {
                // After an exception the method returns whatever response held at that moment,
                // normally null.
                Logger.Error(ex);
            }
            return response;
        }
    }
}
