/*
 * Contract for forwarders handling a StufLvoRequest, adding ProcessMessage to the sender and
 * receiver properties of IMessageForwarder.
 */
using Dorneno.Integrations.StUFLVO.Messages.Reception;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public interface IBackOfficeMessageForwarder : IMessageForwarder
    {
        bool ProcessMessage(StufLvoRequest request);
    }
}
