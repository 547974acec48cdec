/*
 * Collects replies from the Rebus bus and lets callers block until the reply with a given
 * correlation id arrives. Handle appends each incoming BaseMessage to a static list shared by all
 * instances and wakes every waiting thread. WaitForResponse waits on the same lock and checks the
 * list for its id; it removes and returns the match, or returns null after 90 seconds. A reply
 * that arrives before anyone waits stays in the list and is found on the first check.
 */
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.Common.Caching;
using log4net;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Integrations.Admin.Services
{
    public class ResponseHandler : IResponseHandler, IHandleMessages<BaseMessage>
    {
        static ILog logger = log4net.LogManager.GetLogger(typeof(ResponseHandler));

        /// <summary>
        /// The list is static, so replies stored by any handler instance reach waiters on any other
        /// instance, and every access to it goes through lockObject.
        /// </summary>
        static List<BaseMessage> responses = new List<BaseMessage>();
        static readonly object lockObject = new object();


        public uint MaxWaitPeriod { get; set; }

        public uint WaitInterval { get; set; }

        public async Task Handle(BaseMessage message)
        {
            lock (lockObject)
            {
                logger.DebugFormat("Response received with id {0}", message.CorrelationId);
                responses.Add(message);
                // PulseAll wakes every waiter because each one waits for its own id, and only that
                // waiter can tell whether the new reply is its own.
                System.Threading.Monitor.PulseAll(lockObject);
            }
            // Task.Delay(0) returns an already completed task, so the handler finishes as soon as
            // the message is stored.
            await Task.Delay(0);
        }
        public BaseMessage WaitForResponse(string id)
        {
            BaseMessage response = null;
            try
            {
                logger.Debug("WaitForResponse : Start");

                uint WaitTime = 0;

                var startTime = DateTime.Now;

                logger.DebugFormat("Waiting for response for Id {0}", id);

                // The wait limit is reset to 90,000 ms, or 90 seconds, on every call, so any value
                // set on the property beforehand is replaced.
                MaxWaitPeriod = 90000;

                var now = DateTime.Now;

                var end = now.AddMilliseconds(MaxWaitPeriod);

                do
                {
                    // The timeout is measured from the start time and reduced on each loop, so
                    // each wait runs only until the deadline. The loop condition stops it
                    // after the deadline.
                    var wait = end - DateTime.Now;
                    lock (lockObject)
                    {
                        logger.DebugFormat("Waiting for {0}", wait);
                        // The list is checked before waiting so that a reply already stored is not
                        // missed. A pulse for another id ends the wait early, and the loop then
                        // checks again.
                        if (!responses.Any(o => o.CorrelationId == id))
                            System.Threading.Monitor.Wait(lockObject, wait.Duration());
                        logger.DebugFormat("Woke up!");
                    }

                    lock (lockObject)
                    {
                        // Removing the match means each reply is handed out only once. If two
                        // callers wait for the same id, the first to take the lock gets the reply.
                        response = responses.Where(o => o.CorrelationId == id && (o != null || o is BusinessExceptionMessage)).FirstOrDefault();
                        if (response != null)
                        {
                            logger.Debug(String.Format("Response received successfully for ResponseId={0}", id));
                            logger.Debug(String.Format("Response time = {0} Milliseconds", DateTime.Now.Subtract(startTime).TotalMilliseconds));
                            logger.Debug("Removing response for response list...");
                            if (responses != null)
                                responses.Remove(response);
                            logger.Debug("Response removed successfully.");
                        }
                    }
                    
                    WaitTime = Convert.ToUInt32((DateTime.Now - now).TotalMilliseconds);

                } while (response ==  null && DateTime.Now < end);

                // On timeout the method returns null. An exception is logged, and the method
                // returns whatever response it holds at that point, normally null.
                if (response == null)
                {
                    logger.Error(String.Format("Failed to receive response for ResponseId={0}", id));
                    logger.Debug(String.Format("Total waiting time = {0} Milliseconds", DateTime.Now.Subtract(startTime).TotalMilliseconds));

                }
                logger.Debug("WaitForResponse : End");
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return response;
        }
    }
}
