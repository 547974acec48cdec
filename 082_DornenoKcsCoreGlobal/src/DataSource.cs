/*
 * Origin of data; Cdr is 0, so default values read as Cdr.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum DataSource
    {
        Cdr,
        Native,
        Ldap,
        D5,
        StUF
    }
}
