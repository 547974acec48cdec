/*
 * Offers an alternate-search reply for incoming messages. When enabled, it replies with an
 * AlternateSearchResponse wrapping the original message and aborts dispatch so no later handler
 * runs.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Core.ITOps
{
    public class AlternateSearchHandler : IHandleMessages<Message>
    {
        public async Task Handle(Message message)
        {
            if (AlternateSearchEnabled(message))
            {
                await BusHelper.Bus.Reply(new AlternateSearchResponse() { AlternateRequestMessage = message }, null);
                MessageContext.Current.AbortDispatch();
            }
        }

        /// <summary>
        /// As written, this returns false for every message, so Handle leaves dispatch untouched.
        /// </summary>
        private bool AlternateSearchEnabled(Message message)
        {
            return false;
        }
    }
}
