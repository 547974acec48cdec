/*
 * Declares two-way conversion between AddressDto and the StUF VerblijfsadresGrpbasis and
 * CorrespondentieAdresGrpbasis groups: two ConvertFrom overloads read either group, and each build
 * method also takes an isAuthentic flag.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface IAddressConverter
    {
        AddressDto ConvertFrom(VerblijfsadresGrpbasis addressVerblijfsadresGrpbasis);
        AddressDto ConvertFrom(CorrespondentieAdresGrpbasis subcorrespondentieAdres);
        VerblijfsadresGrpbasis ConvertToVerblijfsadresGrpbasis(AddressDto addressDto,bool isAuthentic);
        CorrespondentieAdresGrpbasis ConvertToCorrespondentieAdresGrpbasis(AddressDto addressDto, bool isAuthentic);
    }
}
