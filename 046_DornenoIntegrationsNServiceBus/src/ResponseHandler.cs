/*
 * Pairs incoming bus messages with threads that block waiting for them. Handle stores each
 * non-null message in a list shared by all instances and pulses any waiters. WaitForResponse
 * sleeps on the same lock until a message with the requested correlation id and type appears, or
 * until the configured period runs out. A match is removed from the list when it is taken, while
 * messages nobody claims stay in it.
 */
namespace Dorneno.Integrations.NServiceBus
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Base.Messages;
    using log4net;
    using global::NServiceBus;

    #endregion

    /// <summary>
    ///     Collects received response messages and lets callers wait for the response
    ///     with a given correlation id.
    /// </summary>
    /// <seealso cref="IHandleMessages{T}" />
    public class ResponseHandler : IResponseHandler
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ResponseHandler));

        /// <summary>
        /// Static, so a message handled by one instance can be claimed by a waiter on any other
        /// instance; it is only touched while holding lockObject.
        /// </summary>
        private static readonly IList<BaseMessage> Responses = new List<BaseMessage>();

        private static object lockObject = new object();

        private IResponseHandlerSettings settings;

        public IResponseHandlerSettings Settings
        {
            // Created lazily on first read, so a handler built with the default constructor reads
            // configuration only when Settings is first used, as WaitForResponse does.
            get => settings ?? (settings = new ResponseHandlerSettings());
            set => settings = value;
        }

        public ResponseHandler()
        {
        }

        public ResponseHandler(IResponseHandlerSettings settings)
        {
            Settings = settings;
        }
        
        /// <summary>
        ///     The method is invoked when an <see cref="BaseMessage" /> message is received.
        /// </summary>
        /// <param name="message">
        ///     The <see cref="BaseMessage" /> message.
        /// </param>
        public System.Threading.Tasks.Task Handle(BaseMessage message, IMessageHandlerContext context)
        {
            if (message != null)
            {
                lock (lockObject)
                {
                    Logger.DebugFormat("Response received with id {0}", message.CorrelationId);
                    Responses.Add(message);
                    // Wakes every thread blocked in WaitForResponse; each one rechecks the list
                    // for its own id, and those without a match wait again.
                    Monitor.PulseAll(lockObject);
                }
            }
            else
            {
                Logger.Error("Received null response message.");
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }

        public BaseMessage WaitForResponse<T>(string id) where T : BaseMessage
        {
            BaseMessage response = null;
            try
            {
                Logger.Debug("WaitForResponse : Start");
                var requestResponseStartTime = DateTime.Now;

                Logger.DebugFormat("Waiting for response for Id {0}", id);

                var waitingStartTime = DateTime.Now;

                // MaxWaitPeriod is taken as milliseconds, so the default 90000 sets a deadline 90
                // seconds after the call began.
                var timeOut = waitingStartTime.AddMilliseconds(Settings.MaxWaitPeriod);

                do
                {
                    var waitTime = timeOut - DateTime.Now;
                    lock (lockObject)
                    {
                        Logger.DebugFormat("Waiting for {0}", waitTime);
                        // Checked before waiting so that a response which arrived before this call
                        // started is still found. A BusinessExceptionMessage with the same id also
                        // matches, so callers must check the returned type.
                        response = Responses.FirstOrDefault(x => x != null && x.CorrelationId == id && (x is T || x is BusinessExceptionMessage));
                        if (response == null)
                        {
                            // Wait releases the lock while blocked and retakes it before
                            // returning, which lets Handle add messages meanwhile; it returns on a
                            // pulse or once the remaining time passes.
                            Monitor.Wait(lockObject, waitTime.Duration());
                            Logger.DebugFormat("Woke up!");
                            response = Responses.FirstOrDefault(x => x != null && x.CorrelationId == id && (x is T || x is BusinessExceptionMessage));
                        }

                        if (response != null)
                        { 
                            Logger.Debug(string.Format("Response received successfully for ResponseId={0}", id));
                            Logger.Debug(string.Format("Response time = {0} Milliseconds", DateTime.Now.Subtract(requestResponseStartTime).TotalMilliseconds));
                            // Only the first match is removed, so a second response with the same
                            // id stays in the list for a later wait.
                            Responses?.Remove(response);
                            break;
                        }
                    }
                } while (response == null && DateTime.Now < timeOut);

                if (response == null)
                {
                    Logger.Error(string.Format("Failed to receive response for ResponseId={0}", id));
                    Logger.Debug(string.Format("Total waiting time = {0} Milliseconds", DateTime.Now.Subtract(requestResponseStartTime).TotalMilliseconds));
                }
                Logger.Debug("WaitForResponse : End");

            }
            catch(Exception exception)
            {
                // Any exception is logged and swallowed, so callers get null just as they do on a
                // timeout.
                Logger.Error(exception.Message);
            }
            return response;
        }
    }
}
