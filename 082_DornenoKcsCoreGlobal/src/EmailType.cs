/*
 * Email kinds 0 to 7 with aliases; Sent is Inbox + 1 = 8, a separate value from Send (0).
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum EmailType
    {
        Send,
        Reply,
        Forward,
        None,
        AutoReply,
        Draft,
        Outlook,
        Inbox,
        Automatic = AutoReply,
        OutgoingAutomatic = AutoReply,
        REPLY = Reply,
        FORWARD = Forward,
        NORMAL = Send,
        INBOUND = Inbox,
        Sent = Inbox + 1
    }
}
