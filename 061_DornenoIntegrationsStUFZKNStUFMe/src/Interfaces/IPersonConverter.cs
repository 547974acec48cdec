/*
 * Declares two-way conversion between PersonDto and StUF NPSNININGbasis; reading takes a
 * fillAllInformation flag, writing an optional Verwerkingssoort.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface IPersonConverter
    {
        PersonDto ConvertFrom(NPSNININGbasis npsniningBasis, bool fillAllInformation);

        NPSNININGbasis ConvertToPerson(PersonDto citizen, Verwerkingssoort? verwerkingssoort);
    }
}
