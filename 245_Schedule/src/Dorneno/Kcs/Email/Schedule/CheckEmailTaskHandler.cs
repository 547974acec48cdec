/*
 * Handles a recurring CheckEmailTaskRequest by polling for task-related email replies and then
 * scheduling the next poll of itself. Depending on settings, the mail work goes to
 * EWSEmailTaskHelper or IMAPEmailTaskHelper. Errors are logged and swallowed so that the deferral
 * at the end still runs, which keeps the cycle alive as long as each handled message queues a
 * fresh one.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;

namespace Dorneno.Kcs.Email.Schedule
{
    [Schema(ClassType.Handler)]
    public class CheckEmailTaskHandler : IHandleMessages<CheckEmailTaskRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public CheckEmailTaskHandler(IBus bus)
        {
            _bus = bus;
              _logger = LogManager.GetLogger(typeof(CheckEmailTaskHandler));
        }

        public async Task Handle(CheckEmailTaskRequest message)
        {
            try
            {
                // A request flagged CalledFromStartup does no mail work here but still schedules
                // the next cycle below.
                if (!message.CalledFromStartup)
                {
                    // handling task related email
                    if (HandlerSettings.HandlingEmailRelatedType != 0)
                    {
                        // A HandlingEmailRelatedType of 0 turns polling off; otherwise EWS is used
                        // when enabled, with IMAP as the fallback.
                        if (EwsHandlerSettings.IsHandlerEnabled)
                        {
                            EWSEmailTaskHelper ewsEmailTaskHelper = new EWSEmailTaskHelper(_bus, _logger);
                            await ewsEmailTaskHelper.ProcessEmailContents();
                        }
                        else
                        {
                            IMAPEmailTaskHelper iMAPEmailTaskHelper = new IMAPEmailTaskHelper(_bus, _logger);
                            await iMAPEmailTaskHelper.ProcessEmailContents();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Error processing CheckEmailTaskRequest: {0}", ex);
            }

            // Runs after the try block whether or not processing failed; a
            // HandlingEmailRelatedDeferTime of 5 gives a new poll five minutes after this one
            // finishes.
            await Bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.HandlingEmailRelatedDeferTime),
                   new CheckEmailTaskRequest(), null);
        }
    }
}
