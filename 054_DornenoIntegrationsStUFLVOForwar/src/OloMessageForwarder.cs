/*
 * Abstract base for forwarders of ForwardToOloRequest; the web-service and folder subclasses each
 * implement ProcessMessage.
 */
using Dorneno.Integrations.StUFLVO.Messages.Forward;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public abstract class OloMessageForwarder : MessageForwarder, IOloMessageForwarder
    {
        public abstract bool ProcessMessage(ForwardToOloRequest forwardToOloRequest);
    }
}
