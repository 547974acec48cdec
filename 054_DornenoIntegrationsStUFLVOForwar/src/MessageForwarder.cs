/*
 * Holds sender and receiver organization and application strings and stamps them into a message's
 * stuurgegevens as fresh Systeem objects, which the OLO forwarders do before sending or saving
 * each request.
 */
using Dorneno.Integrations.StUF;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public abstract class MessageForwarder : IMessageForwarder
    {
        public string ReceiverOrganization { get; set; }

        public string ReceiverApplication { get; set; }

        public string SenderOrganization { get; set; }

        public string SenderApplication { get; set; }

        private Systeem Sender
        {
            get
            {
                // A new Systeem is built on each read, so every stamped message gets its own
                // instance rather than a shared one.
                return new Systeem() { applicatie = SenderApplication, organisatie = SenderOrganization };
            }
        }

        private Systeem Receiver
        {
            get
            {
                return new Systeem() { applicatie = ReceiverApplication, organisatie = ReceiverOrganization };
            }
        }

        protected void SetSenderReceiver(BaseStuurgegevens stuurgegevens)
        {
            // A null stuurgegevens is skipped silently; otherwise any existing zender and
            // ontvanger are overwritten.
            if (stuurgegevens != null)
            {
                stuurgegevens.zender = Sender;
                stuurgegevens.ontvanger = Receiver;
            }
        }
    }
}
