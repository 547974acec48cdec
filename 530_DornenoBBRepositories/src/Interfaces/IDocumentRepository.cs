/*
 * Contract for looking up documents and case documents by identifier and optional collection,
 * inserting and updating them, linking or unlinking entities, and resolving a document type within
 * a case type.
 */
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;

namespace Dorneno.BB.Repositories.Interfaces
{
    public interface IDocumentRepository
    {
        Document GetDocument(string sIdentifier, string sCollectionIdentifier);
        Document GetCaseDocument(string sIdentifier, string sCollectionIdentifier);
        void UpdateDocument(Document document);

        Document Insert(Document document);

       bool LinkEntity(Document document, Entity entity);
        bool UnLinkEntity(Document document, Entity[] entities);

        DocumentType GetDocumentType(CaseType caseType, string documenType);



    }
}
