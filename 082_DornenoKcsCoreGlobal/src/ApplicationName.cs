/*
 * Names four applications, numbered 0 to 3 in declaration order.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum ApplicationName
    {
        JoinKlantContact,
        ManagementConsole,
        KCSWeb,
        ALDEVIKClient
    }
}
