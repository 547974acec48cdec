/*
 * Contract for getting the presence note text of a user from an address passed without a scheme.
 */
namespace Dorneno.Kcs.Employees.Lync
{
    public interface ILyncNote
    {
        string GetNotes(string user);
    }
}
