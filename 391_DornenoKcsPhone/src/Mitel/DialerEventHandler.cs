/*
 * Callback for dialer events; event and extension default to None and empty.
 */
namespace Dorneno.Kcs.Phone.Mitel
{
    public delegate void DialerEventHandler(MitelConnectionId mitelConnection, DialerEvent dialerEvent = DialerEvent.None, string extensionId = "");
}
