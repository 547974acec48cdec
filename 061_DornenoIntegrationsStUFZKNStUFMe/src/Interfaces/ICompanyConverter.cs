/*
 * Declares two-way conversion between CompanyDto and the two StUF company shapes, NNPINNbasis and
 * VESbasis; reading also takes the linking ZAKBTRbasis and a fillAllInformation flag, writing an
 * optional Verwerkingssoort.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface ICompanyConverter
    {
        CompanyDto ConvertFrom(NNPINNbasis nnpinnBasis, ZAKBTRbasis zakbatbasis, bool fillAllInformation);

        CompanyDto ConvertFrom(VESbasis veSbasis, ZAKBTRbasis zakbatbasis, bool fillAllInformation);

        NNPINNbasis ConvertToCompanyNnp(CompanyDto companyDto, Verwerkingssoort? verwerkingssoort);

        VESbasis ConvertToCompanyVes(CompanyDto companyDto, Verwerkingssoort? verwerkingssoort);
    }
}
