/*
 * Contract for getting a user's contact-card photo URI from an address passed without a scheme.
 */
namespace Dorneno.Kcs.Employees.Lync
{
    public interface ILyncPicture
    {
        string GetPicture(string user);
    }
}
