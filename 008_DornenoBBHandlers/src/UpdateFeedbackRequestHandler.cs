/*
 * Receives each UpdateFeedbackRequest from Rebus, reloads settings, rejects a null message and
 * passes the message to a new Processor, which stores the response text as the document's
 * feedback.
 */
using Dorneno.BB.Exceptions;
using Dorneno.BB.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.BB.Handlers
{
    /// <summary>
    /// Rebus handler that writes response text back as document feedback; all errors are logged and
    /// rethrown, so the bus can retry the message.
    /// </summary>
    public class UpdateFeedbackRequestHandler : IHandleMessages<UpdateFeedbackRequest>
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(UpdateFeedbackRequestHandler));

        public IBus Bus { get; set; }

        public Task Handle(UpdateFeedbackRequest message)
        {
            logger.Debug($"Handle(UpdateFeedbackRequest): Start");
            try
            {
                // Settings are reloaded per message, before Processor is created, as in the
                // BBMessage handler.
                ConfigurationSettings.Settings.Load();
                if (message == null)
                {
                    throw new BusinessException("BE000005");
                }
                logger.Debug(string.Format("Receiving message for [Document Identifier : {0}, Feedback : {1}]",
                    message.DocumentIdentifier, message.ResponseMessage));
                Processor processor = new Processor();
                // Processor also checks for null and an empty DocumentIdentifier and throws
                // business exceptions, which the catch below logs and rethrows.
                processor.Process(message);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw;
            }
            logger.Debug($"Handle(UpdateFeedbackRequest): End");
            return Task.FromResult(0);
        }
    }
}
