// Stand-in for Microsoft.Owin.Security, which is not served here: the authentication mode of an authentication middleware.
namespace Microsoft.Owin.Security
{
    /// <summary>Active: the middleware signs in every request it can; Passive: only when asked.</summary>
    public enum AuthenticationMode
    {
        Active,
        Passive
    }
}
