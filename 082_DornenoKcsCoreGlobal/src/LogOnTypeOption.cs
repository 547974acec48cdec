/*
 * Logon kinds, numbered by order from None (0) to LoginWithoutPassword (6).
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum LogOnTypeOption
    {
        None,
        User,
        Admin,
        SuperAdmin,
        AD,
        AzureAD,
        LoginWithoutPassword
    }
}
