/*
 * Contract for forwarders taking a ForwardToOloRequest, adding ProcessMessage to the shared sender
 * and receiver properties.
 */
using Dorneno.Integrations.StUFLVO.Messages.Forward;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public interface IOloMessageForwarder : IMessageForwarder
    {
        bool ProcessMessage(ForwardToOloRequest request);
    }
}
