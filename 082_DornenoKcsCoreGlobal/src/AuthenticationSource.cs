/*
 * Where a login is authenticated: Native (0, the default) or Ldap.
 */
namespace Dorneno.Kcs.Core.Global
{
public enum AuthenticationSource
    {
        Native,
        Ldap
    }
}
