/*
 * Contract for getting new identifiers for a case and a document.
 */
namespace Dorneno.Integrations.Identification
{
    public interface IIdentificationProvider
    {
        string GetCaseIdentifier();

        string GetDocumentIdentifier();
    }
}
