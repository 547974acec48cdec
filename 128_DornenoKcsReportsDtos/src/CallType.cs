/*
 * Call direction: Incomoing and its alias Incoming are 0, and Outgoing and its alias Outbound are
 * 1.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
    public enum CallType
    {
        Incomoing = 0,
        Outgoing,
        Incoming = Incomoing,
        Outbound = Outgoing
    }
}
