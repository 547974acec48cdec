/*
 * Basic and OAuth modes; BASIC is an alias with Basic's value 0.
 */
namespace Dorneno.Kcs.Core.Global
{
    public enum AuthenticationMode
    {
        Basic,
        OAuth,
        BASIC = Basic
    }
}
