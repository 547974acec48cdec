/*
 * Sender and receiver organization and application values that every forwarder exposes as settable
 * strings.
 */
namespace Dorneno.Integrations.StUFLVO.Forwarder
{
    public interface IMessageForwarder
    {
        string ReceiverOrganization { get; set; }

        string ReceiverApplication { get; set; }

        string SenderOrganization { get; set; }

        string SenderApplication { get; set; }
    }
}
