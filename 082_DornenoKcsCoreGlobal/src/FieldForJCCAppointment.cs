/*
 * Selects one of three fields: IP address, email address or logon name; IpAddress is default.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum FieldForJCCAppointment
    {
        IpAddress,
        EmailAddress,
        LogOnName
    }
}
