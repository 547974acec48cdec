/*
 * Lists the kinds of change, each pinned to a fixed integer from 0 to 6.
 */
namespace Dorneno.Integrations.StUFLVO.Messages
{
    public enum EventType
    {
        New = 0,
        Update = 1,
        Delete = 2,
        Upload = 3,
        Link = 4,
        Unlink = 5,
        NotSupported = 6
    }
}
