/*
 * Declares two-way conversion between OrganisationalUnitDto and StUF OEHbasis, taking a
 * fillAllInformation flag both ways and an optional Verwerkingssoort when writing.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface IOrganisationalUnitConverter
    {
        OrganisationalUnitDto ConvertFrom(OEHbasis oehBasis, bool fillAllInformation);
        OEHbasis ConvertToOEH(OrganisationalUnitDto ou, Verwerkingssoort? verwerkingssoort, bool fillAllInformation);
    }
}
