/*
 * Abstract forwarder for StufLvoRequest; subclasses implement ProcessMessage and inherit sender
 * and receiver stamping from MessageForwarder.
 */
using Dorneno.Integrations.StUFLVO.Messages.Reception;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public abstract class BackofficeMessageForwarder : MessageForwarder, IBackOfficeMessageForwarder
    {
        public abstract bool ProcessMessage(StufLvoRequest request);
    }
}
