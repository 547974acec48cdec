/*
 * Receives each BBMessage from Rebus, reloads configuration settings, rejects a null message with
 * a business exception and hands the message to a new Processor, logging the combined result
 * flags.
 */
using Dorneno.BB.Exceptions;
using Dorneno.BB.Messages;
using log4net;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;

namespace Dorneno.BB.Handlers
{
    /// <summary>
    /// Rebus handler for document messages; every failure is logged here and rethrown, so Rebus can
    /// retry the message or move it to an error queue.
    /// </summary>
    public class BerichtenBoxHandler : IHandleMessages<BBMessage>
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(BerichtenBoxHandler));
        public Task Handle(BBMessage message)
        {
            logger.Debug($"Handle(BBMessage): Start");
            try
            {
                // Settings are reloaded on every message, before the null check, so Processor
                // reads them after a fresh load on each call.
                ConfigurationSettings.Settings.Load();
                if (message == null)
                {
                    throw new BusinessException("BE000005");
                }
                logger.Debug(string.Format("Receiving message for [Identifier : {0}, CollectionIdentifier : {1}]",
                    message.DocumentIdentifier, message.DocumentCollectionIdentifier));
                Processor processor = new Processor();
                // Result flags are only logged; a failure flag such as SendMessageToBbFailed does
                // not make this handler throw.
                Processor.Results results = processor.Process(message);
                logger.DebugFormat("Process achieved: {0}", results.ToString());
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // Rethrowing lets Rebus see the failure for this message.
                throw;
            }
            logger.Debug($"Handle(BBMessage): End");
            // The work is synchronous, so an already finished task is returned.
            return Task.FromResult(0);
        }
    }
}
