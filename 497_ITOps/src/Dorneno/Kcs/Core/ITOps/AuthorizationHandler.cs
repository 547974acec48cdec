/*
 * Checks each AuthorizationRequiredAttribute on the message type against the userName header and
 * aborts dispatch when a check fails. As written, IsAuthorized returns true for every input, so
 * dispatch continues.
 */
using Dorneno.Kcs.Core.Global;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Core.ITOps
{
    public class AuthorizationHandler : IHandleMessages<object>
    {
        public async Task Handle(object message)
        {
            var attributes = message.GetType().GetCustomAttributes(typeof(AuthorizationRequiredAttribute), false);
            foreach (var attr in attributes)
            {
                AuthorizationRequiredAttribute authorizationAttr = attr as AuthorizationRequiredAttribute;
                // The userName header must be present whenever the type carries this attribute.
                // The loop keeps checking after an abort.
                if (!IsAuthorized(MessageContext.Current.Headers["userName"], authorizationAttr.EntityFqdn, authorizationAttr.OperationType))
                    MessageContext.Current.AbortDispatch();
            }

        }

        private bool IsAuthorized(string logonName, EntityFqdn entityFqdn, OperationType operationType)
        {
            return true;
        }
    }
}
