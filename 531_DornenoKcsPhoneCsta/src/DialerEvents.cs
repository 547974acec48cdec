/*
 * Callback signature for dialer notifications; event and extension are optional.
 */
using Dorneno.Kcs.Phone.Dtos;

namespace Dorneno.Kcs.Phone.Csta
{
    public delegate void DialerEventHandler(object value, DialerEvent dialerEvent = DialerEvent.None, string extensionId = "");
}
