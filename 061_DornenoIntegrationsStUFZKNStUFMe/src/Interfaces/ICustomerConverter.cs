/*
 * Declares how case customers move between StUF and CustomerDto: read from a ZAKbasis array, a
 * single case, or one untyped customer object with its ZAKBTRbasis link, and written back through
 * SetCustomers.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using System.Collections.Generic;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface ICustomerConverter
    {
        List<CustomerDto> ConvertFrom(ZAKbasis[] @object);

        List<CustomerDto> ConvertFrom(ZAKbasis zakkennisgeving, bool fillAllInformation);

        CustomerDto ConvertFrom<T>(object zknCustomer, T zakbatbasis, bool fillAllInformation) where T : ZAKBTRbasis;

        void SetCustomers(ZAKbasis caseObject, CaseDto stufCaseDto, Verwerkingssoort? verwerkingssoort, bool fillAllInformation = false);
    }
}
