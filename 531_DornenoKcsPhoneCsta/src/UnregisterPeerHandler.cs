/*
 * Releases extensions in two modes. Scheduler messages unregister every extension and then defer a
 * new scheduler message for the delay AppConfigManager derives from SCHEDULETIME, so the run keeps
 * repeating. Other messages unregister one extension for a session and reply to the sender with
 * the result.
 */
using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
namespace Dorneno.Kcs.Phone.Csta
{
    public class UnregisterPeerHandler : Rebus.Handlers.IHandleMessages<UnregisterPeerRequest>
    {
        private readonly IBus _bus;
        private ILog _logger = null;

        public UnregisterPeerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UnregisterPeerHandler));
        }

        public async Task Handle(UnregisterPeerRequest message)
        {
            try
            {
                // Scheduler messages get no reply and reschedule themselves from SCHEDULETIME; a
                // failure to release the extensions is logged and the chain goes on.
                if(message.IsFromScheduler)
                {
                    _logger.Debug(string.Format("Unregistering all extentions through scheduler at {0}", DateTime.Now));
                    try
                    {
                        CallManager.UnregisterAll();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                    }
                    // The new message sets only IsFromScheduler, so it carries no extension,
                    // session or return address; DeferLocal queues it back to this endpoint.
                    await _bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new UnregisterPeerRequest { IsFromScheduler = true }, null);
                    return;
                }

                var response = new UnregisterPeerResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId};
                // Success is the boolean UnregisterPeer returns, so a refused unregister still
                // gets a normal reply.
                response.Success = CallManager.UnregisterPeer(message.Extension, message.SessionId);

                UnregisterPeerResponse unregisterPeerResponse = response.InstantiateFrom<UnregisterPeerRequest, UnregisterPeerResponse>(message);
                await AldevikBus.Send(_bus, message.ReturnAddress, unregisterPeerResponse);
                
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Scheduler messages get no reply here either, matching their normal path.
                if (!message.IsFromScheduler)
                {
                    var failure = new UnregisterPeerResponse {MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], UniqueId = message.UniqueId, Success = false};
                    await AldevikBus.Send(_bus, message.ReturnAddress, failure.InstantiateFrom<UnregisterPeerRequest, UnregisterPeerResponse>(message));
                }
            }
        }
    }
}
