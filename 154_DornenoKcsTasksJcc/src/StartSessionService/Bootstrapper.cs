/*
 * At startup, subscribes the bus to four message types in turn, then asks the shared JccClient
 * instance for a token. Each async call is blocked on synchronously, so every step finishes before
 * the next one begins.
 */
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.SupportClasses.Phone;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using System;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Pipeline;
using static RebusHost;
using Dorneno.Kcs.Core.Interfaces;

namespace Dorneno.Kcs.Tasks.Jcc.StartSessionService
{
    public class Bootstrapper : IWantToRunAfterStartingTheBus
    {
        private ILog _logger;
        private readonly IBus _bus;

        public Bootstrapper(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(Bootstrapper));
        }

        public void Start()
        {
            // A failure in any subscription or in the token request is logged and swallowed, so
            // the remaining steps are skipped but Start itself does not throw.
            try
            {
                _bus.Subscribe<MakeAppointmentExternalRequest>().ConfigureAwait(false).GetAwaiter().GetResult();
                _bus.Subscribe<SearchRelatedTaskToEntity>().ConfigureAwait(false).GetAwaiter().GetResult();
                _bus.Subscribe<SearchRelatedTaskToNative>().ConfigureAwait(false).GetAwaiter().GetResult();

                _bus.Subscribe<FetchDetailRequest>().ConfigureAwait(false).GetAwaiter().GetResult();

                // Get Token on startup
                JccClient.Instance.GenerateToken().ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
