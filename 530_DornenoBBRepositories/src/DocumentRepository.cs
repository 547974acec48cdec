/*
 * Reads, inserts, updates, links and unlinks documents through the injected entity service. A read
 * by identifier uses either a collection lookup or a plain lookup. If the plain document lookup
 * throws or finds nothing, the read falls back to the case-document lookup, so one identifier can
 * resolve to either kind of document.
 */
using Dorneno.BB.Repositories.Interfaces;
using Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;

namespace Dorneno.BB.Repositories
{
    public class DocumentRepository : IDocumentRepository
    {
        IEntityService connectService;
        const string ERRORCODE = "BE100202";

        public DocumentRepository(IEntityService connectService)
        {
            this.connectService = connectService;
        }


        public Document GetDocument(string sIdentifier, string sCollectionIdentifier)
        {
            Document document = null;

            // A non-empty collection identifier uses only the collection lookup, with no
            // case-document fallback, so a miss returns whatever the service returns.
            if (!string.IsNullOrEmpty(sCollectionIdentifier))
            {
                document = connectService.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier);
            }
            else
            {
                try
                {
                    document = connectService.GetDocument(sIdentifier);
                }
                catch 
                {

                    // Any exception from the plain lookup is swallowed here and answered with the
                    // case-document lookup. An exception from that lookup is not caught.
                    if (document == null)
                    {
                        document = GetCaseDocument(sIdentifier, string.Empty);
                    }
                }

                if (document == null)
                {
                    document = GetCaseDocument(sIdentifier, string.Empty);
                }
            }

            return document;
        }


        public void UpdateDocument(Document document)
        {
            connectService.Update(document);
        }

        public Document Insert(Document document)
        {
            // The as cast yields null if the service returns an entity that is not a Document.
            return connectService.Insert(document) as Document;
        }


        public bool LinkEntity(Document document, Entity entity)
        {
           return connectService.LinkEntity(document,entity);

        }

        public bool UnLinkEntity(Document document, Entity[] entities)
        {
            return connectService.UnlinkEntities(document, entities);
        }


        public Document GetCaseDocument(string sIdentifier, string sCollectionIdentifier)
        {
            if (!string.IsNullOrEmpty(sCollectionIdentifier))
            {
                return connectService.GetCaseDocumentFromCollection(sIdentifier, sCollectionIdentifier);
            }

            return connectService.GetCaseDocument(sIdentifier);

        }

        public DocumentType GetDocumentType(CaseType caseType, string documenType)
        {
            return  connectService.GetDocumentTypeFromCaseType(caseType, documenType);            
        }
    }
}
