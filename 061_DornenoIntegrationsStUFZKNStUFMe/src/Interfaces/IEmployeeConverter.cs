/*
 * Declares two-way conversion between EmployeeDto and StUF MDWbasis, with a fillAllInformation
 * flag both ways and an optional Verwerkingssoort when writing.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface IEmployeeConverter
    {
        EmployeeDto ConvertFrom(MDWbasis mdwBasis, bool fillAllInformation);

        MDWbasis ConvertToMDW(EmployeeDto employee, Verwerkingssoort? verwerkingssoort, bool fillAllInformation);
    }
}
