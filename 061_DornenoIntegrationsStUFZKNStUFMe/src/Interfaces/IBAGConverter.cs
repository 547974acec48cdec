/*
 * Declares BAG handling for StUF cases: SetBAGObject fills a ZAKbasis from a CaseDto, and
 * CreateBAGIdentifier builds an identifier string from an AOAzknbasis.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces
{
    public interface IBAGConverter
    {
        void SetBAGObject<T>(CaseDto stUfCaseDto, ZAKbasis caseObject, Verwerkingssoort? verwerkingssoort = null) where T : class;
        string CreateBAGIdentifier(AOAzknbasis aoaZknbasis);
    }
}
