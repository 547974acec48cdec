/*
 * Declares reading a RoleDto from a StUF ZAKBTRbasis link and writing a role's details back onto
 * one.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface IRoleConverter
    {
        RoleDto ConvertFrom(ZAKBTRbasis zakbatbasis);
        void SetDetails(RoleDto role, ZAKBTRbasis zakBtrBasis);
    }
}
