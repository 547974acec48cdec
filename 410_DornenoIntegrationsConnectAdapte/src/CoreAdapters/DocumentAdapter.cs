/*
 * Wraps IConnectEntityService calls for Document entities: create, update, delete, check-out and
 * check-in, linking to a case, and lookups by unique id, by file or by case. The instance holds
 * the entity service and configuration provider given to its two-argument constructor, while the
 * parameterless constructor leaves both null. Success is judged by whether the service returns an
 * entity carrying a DornenoUniqueID. Failures are logged and re-raised as ConnectBusinessException
 * with a per-operation code. Lookups from a DocumentDto pick a collection from the document type's
 * description through the configured category map, or else try the configured pipe-separated list
 * of document collections, with the default collection as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using VelviVia.Entities;
using log4net;
using VelviVia.Filters;

using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.VelviVia;

namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
    public class DocumentAdapter
    {
        #region [Private properties]

        /// <summary>
        /// Used for each remote call in this class; set only by the two-argument constructor, so it
        /// is null after the parameterless one.
        /// </summary>
        private readonly IConnectEntityService connectEntityService;
        /// <summary>
        /// Supplies the default collection identifier, the pipe-separated collection list and the
        /// category-to-collection map used when choosing where to look for documents.
        /// </summary>
        private readonly IConnectConfigurationProvider configurationProvider;
        private readonly ILog logger = LogManager.GetLogger(typeof(DocumentAdapter));

        #endregion [Private properties]

        #region [ Constructor ]

        /// <summary>
        /// Leaves both dependencies null; the public methods below reach the service or the
        /// configuration provider, so they need an instance built with the other constructor.
        /// </summary>
        public DocumentAdapter()
        {
        }

        public DocumentAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
        {
            this.connectEntityService = entityService;
            this.configurationProvider = configurationProvider;
        }

        #endregion [ Constructor ]

        #region [ Public Methods ]

        /// <summary>
        /// Creates a document.
        /// </summary>
        /// <param name="dcDocument">The connect document object</param>
        /// <returns>
        /// The inserted connect document
        /// </returns>
        public Document Insert(Document dcDocument)
        {
            this.logger.Debug("Insert(Document): Starts");

            try
            {
                // The cast to Document runs inside the try, so a returned entity of another type
                // also ends up as BE130401.
                dcDocument = (Document)this.connectEntityService.Insert(dcDocument);
                // A document is treated as inserted only if the service returns it with a
                // non-empty DornenoUniqueID. A returned object without one counts as a failure.
                if (null != dcDocument && !string.IsNullOrEmpty(dcDocument.DornenoUniqueID))
                {
                    this.logger.DebugFormat("Document identifier is {0}", dcDocument.Identifier);
                }
                else
                {
                    // This exception is caught by the handler below, logged, and replaced by a new
                    // BE130401, so callers see the same code whether the service threw or returned
                    // an unusable result.
                    throw new ConnectBusinessException("BE130401");
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130401");
            }

            this.logger.Debug("Insert(Document): Ends");
            return dcDocument;
        }

        /// <summary>
        /// Replaces the caller's document with the service's returned copy, but only when that copy
        /// has an DornenoUniqueID. Otherwise it throws BE130403.
        /// </summary>
        public Document Update(Document dcDocument)
        {
            this.logger.Debug("Update(Document): Starts");

            try
            {
                var updatedDocument = this.connectEntityService.Update(dcDocument);

                if (null != updatedDocument && !string.IsNullOrEmpty(updatedDocument.DornenoUniqueID))
                {
                    this.logger.Debug("Document updated successfully.");
                    dcDocument = (Document)updatedDocument;
                }
                else
                {
                    // As in Insert, this is caught below and re-raised with the same code, so
                    // every failure path of Update ends in BE130403.
                    throw new ConnectBusinessException("BE130403");
                }

                this.logger.Debug("Update(Document): Ends");
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130403");
            }

            return dcDocument;
        }

        /// <summary>
        /// Links the document to the case only if it is not already linked, so repeated calls do
        /// not create a second link. If either entity is null or lacks an DornenoUniqueID, nothing
        /// happens and nothing is thrown.
        /// </summary>
        public void Link(Case caseEntity, Document dcDocument)
        {
            this.logger.Debug("LinkDocumetnWithCase :Starts");
            try
            {
                if (null != dcDocument &&
                    !string.IsNullOrEmpty(dcDocument.DornenoUniqueID) &&
                    null != caseEntity &&
                    !string.IsNullOrEmpty(caseEntity.DornenoUniqueID))
                {
                    // IsLinked compares Identifiers among the case's linked documents; only a miss
                    // leads to LinkEntity, whose boolean result then decides success.
                    var entitySuccessfullyLinked = this.IsLinked(caseEntity, dcDocument);

                    if (!entitySuccessfullyLinked)
                    {
                        entitySuccessfullyLinked = this.connectEntityService.LinkEntity(dcDocument, caseEntity);
                    }

                    // Reached with false only when the link was absent and LinkEntity returned
                    // false; errors from IsLinked also end in BE130104 through the handler below.
                    if (!entitySuccessfullyLinked)
                    {
                        throw new ConnectBusinessException("BE130104");
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130104");
            }

            this.logger.Debug("LinkDocumetnWithCase :Ends");
        }

        /// <summary>
        /// Returns null when nothing is found; lookup errors are absorbed by FindDocumentById, so a
        /// failing collection is treated like an empty one and the search goes on. documentEntity
        /// must not be null, as it is dereferenced without a check.
        /// </summary>
        public Document FindDocument(DocumentDto documentEntity)
        {
            this.logger.Debug("FindDocument :START");
            Document dcDocument = null;

            if (null != documentEntity.DocumentType)
            {
                this.logger.DebugFormat("DocumentType is provided. Code = '{0}'", documentEntity.DocumentType.Code);
                // The type's description picks the collection, with the configured default
                // collection when no category matches, so exactly one collection is queried on
                // this branch.
                var collectionIdentifier = this.FindDocumentCollectionIdentifier(documentEntity.DocumentType);
                dcDocument = this.FindDocumentById(documentEntity.UniqueId, collectionIdentifier);
            }
            else
            {
                // Without a type, each configured collection is tried in list order until one
                // returns a document. Example: with the list "A||B|C" and the document in B, the
                // empty segment is dropped, A returns null, B finds it and C is never queried.
                var ls = this.configurationProvider.ListDocumentCollectionIdentifier;
                var collectionIdentifierList = ls.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var collectionIdentifier in collectionIdentifierList.ToList())
                {
                    this.logger.DebugFormat("Searching document with '{0}' collection identifier.", collectionIdentifier);
                    dcDocument = this.FindDocumentById(documentEntity.UniqueId, collectionIdentifier);
                    if (null != dcDocument) break;
                }
            }

            this.logger.Debug("FindDocument :END");
            return dcDocument;
        }

        /// <summary>
        /// Null means either not found or a failed call: both FaultException and any other
        /// exception are logged and swallowed here rather than thrown.
        /// </summary>
        public Document FindDocumentById(string uniqueId, string collectionIdentifier)
        {
            this.logger.Debug("FindDocumentById: START");
            Document dcDocument = null;
            try
            {
                this.logger.DebugFormat("UniqueId={0} CollectionIdentifier={1}", uniqueId, collectionIdentifier);

                dcDocument = this.connectEntityService.GetDocumentFromCollection(uniqueId, collectionIdentifier);

                // A returned document without an DornenoUniqueID is treated as not found.
                if (null == dcDocument || string.IsNullOrEmpty(dcDocument.DornenoUniqueID))
                {
                    dcDocument = null;
                    this.logger.DebugFormat("Document not found.");
                }
                else
                {
                    this.logger.DebugFormat("Document found. Identifier={0} CollectionIdentifier={1} ExternalId={2}", dcDocument.Identifier, dcDocument.CollectionIdentifier, dcDocument.ExternalId);
                }
            }
            catch (FaultException fuex)
            {
                // The fault code name is added to the log entry only when the fault carries a
                // code.
                if (fuex.Code != null)
                {
                    this.logger.ErrorFormat("FaultException\\{0}:{1}", fuex.Code.Name, fuex.Message);
                }
                else
                {
                    this.logger.ErrorFormat("FaultException{0}", fuex.Message);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
            }

            this.logger.Debug("FindDocumentById: END");
            return dcDocument;
        }

        /// <summary>
        /// Looks among DOCUMENT entities linked to the file within the file's parent collection.
        /// Returns null when nothing is linked or no link is a Document.
        /// </summary>
        public Document FindDocumentByFile(File dcFile)
        {
            this.logger.Debug("FindDocumentByFile: Starts");
            Document dcDocument = null;
            try
            {
                var links = this.connectEntityService.GetLinkedEntities(dcFile, "Document".ToUpperInvariant(), dcFile.ParentCollectionIdentifier);

                if (null != links && links.Length > 0)
                {
                    this.logger.Debug("Linked document found.");

                    // SingleOrDefault throws when more than one linked Document is found; that
                    // exception is caught below and surfaces as BE130402.
                    dcDocument = links.OfType<Document>().SingleOrDefault();

                    if (dcDocument != null)
                    {
                        this.logger.DebugFormat("Document found. Identifier={0} CollectionIdentifier={1} ExternalId={2}", dcDocument.Identifier, dcDocument.CollectionIdentifier, dcDocument.ExternalId);
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130402");
            }

            this.logger.Debug("FindDocumentByFile: Ends");
            return dcDocument;
        }

        /// <summary>
        /// Collects the linked documents from each configured collection, in list order, into one
        /// list; an empty list means none were found in any of them.
        /// </summary>
        public List<Document> FindDocumentsByCase(Case dcCase)
        {
            this.logger.Debug("FindDocumentsByCase: Starts");
            var dcDocuments = new List<Document>();
            try
            {
                var collectionIdentifierList = this.configurationProvider.ListDocumentCollectionIdentifier.Split(new[] { '|' });
                foreach (var collectionIdentifier in collectionIdentifierList)
                {
                    var links = this.connectEntityService.GetLinkedEntities(dcCase, "Document".ToUpperInvariant(), collectionIdentifier);
                    // Each linked entity is cast to Document by the foreach; a failed cast or any
                    // service error aborts the whole search with BE130402 and discards the
                    // documents gathered so far.
                    foreach (Document link in links)
                    {
                        dcDocuments.Add(link);
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130402");
            }

            this.logger.Debug("FindDocumentsByCase: Ends");
            return dcDocuments;
        }

        /// <summary>
        /// Returns null when the service returns null, and an empty array when links exist but none
        /// is a File. The document's own identifier is passed as the collection, as a file's
        /// collection is its document.
        /// </summary>
        public File[] FindFileByDocument(Document dcDocument)
        {
            this.logger.Debug("FindFileByDocument: Start");
            File[] dcFile = null;
            try
            {
                var linkEntities = this.connectEntityService.GetLinkedEntities(dcDocument, "File".ToUpperInvariant(), dcDocument.Identifier);

                if (linkEntities != null)
                {
                    dcFile = linkEntities.OfType<File>().ToArray();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130404");
            }

            this.logger.Debug("FindFileByDocument: Ends");
            return dcFile;
        }

        /// <summary>
        /// Returns the service's result as is: unlike Insert and Update, a false result is not
        /// turned into an exception. Only exceptions become BE130409, and only their message is
        /// logged.
        /// </summary>
        public bool Delete(Document dcDocument)
        {
            bool isDocumentDeleted;
            try
            {
                this.logger.Debug("Delete(Document) :Starts");
                this.logger.DebugFormat("Document identifier : {0} and DornenoUniqueID {1}", dcDocument.Identifier, dcDocument.DornenoUniqueID);
                isDocumentDeleted = this.connectEntityService.Delete(dcDocument);
                if (isDocumentDeleted)
                {
                    this.logger.Debug("Document deleted successfully");
                }

                this.logger.Debug("Delete(Document) :Ends");
            }
            catch (Exception ex)
            {
                this.logger.Error(ex.Message);
                throw new ConnectBusinessException("BE130409");
            }

            return isDocumentDeleted;
        }

        /// <summary>
        /// Maps a document type to a collection by its description, upper-cased with spaces
        /// removed. Example: " Medical Report " becomes MEDICALREPORT and matches a category key
        /// such as "Medical report". A blank description or no match gives the configured default
        /// collection. A null argument is treated as a type described "Default", so a DEFAULT
        /// category entry is tried before the default.
        /// </summary>
        public string FindDocumentCollectionIdentifier(DocumentTypeDto documentTypeEntity = null)
        {
            this.logger.Debug("FindDocumentCollectionIdentifier: Start");
            var documentCollectionIdentifier = string.Empty;

            documentTypeEntity = documentTypeEntity ?? new DocumentTypeDto() { Code = "Default", Description = "Default" };

            if (!string.IsNullOrWhiteSpace(documentTypeEntity.Description))
            {
                var documentTypeDescription = documentTypeEntity.Description.Trim().ToUpperInvariant();
                documentTypeDescription = documentTypeDescription.Replace(" ", string.Empty);
                this.logger.DebugFormat("DocumentTypeDescription: {0}", documentTypeDescription);

                documentCollectionIdentifier = this.GetDocumentCollectionIdByCategory(documentTypeDescription);
            }

            if (string.IsNullOrWhiteSpace(documentCollectionIdentifier))
            {
                this.logger.Debug("Using default Document collection identifier");
                documentCollectionIdentifier = this.configurationProvider.DocumentCollectionIdentifier;
            }

            this.logger.DebugFormat("DocumentCollectionIdentifier is {0}", documentCollectionIdentifier);
            this.logger.Debug("FindDocumentCollectionIdentifier: End");
            return documentCollectionIdentifier;
        }

        /// <summary>
        /// Success needs a Document with a non-blank DornenoUniqueID; the as cast turns a result of
        /// another type into null, which then fails that check.
        /// </summary>
        public Document CheckOut(Document dcDocument)
        {
            Document result;

            try
            {
                this.logger.Debug("Checkout: Start");
                result = this.connectEntityService.CheckOut(dcDocument) as Document;

                if (result != null && !string.IsNullOrWhiteSpace(result.DornenoUniqueID))
                {
                    this.logger.Debug("Document checked-out successfully.");
                }
                else
                {
                    throw new ConnectBusinessException("BE130413");
                }

                this.logger.Debug("Checkout: End");
            }
            catch (ConnectBusinessException)
            {
                // Re-thrown unchanged so the BE130413 raised above is neither logged as an error
                // nor wrapped again.
                throw;
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130413");
            }

            return result;
        }

        /// <summary>
        /// Mirrors CheckOut, including the BE130413 code for every failure.
        /// </summary>
        public Document CheckIn(Document dcDocument)
        {
            Document result;

            try
            {
                this.logger.Debug("CheckIn: Start");
                result = this.connectEntityService.CheckIn(dcDocument) as Document;

                if (result != null && !string.IsNullOrWhiteSpace(result.DornenoUniqueID))
                {
                    this.logger.Debug("Document checked-in successfully.");
                }
                else
                {
                    throw new ConnectBusinessException("BE130413");
                }

                this.logger.Debug("CheckIn: End");
            }
            catch (ConnectBusinessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130413");
            }

            return result;
        }

        #endregion [ Public Methods ]

        #region [ Private Methods ]

        /// <summary>
        /// The collection searched is the document's own CollectionIdentifier, or the configured
        /// default when that is blank. When ConnectEntityFilter yields a filter for the document,
        /// the service query is narrowed by it; either way, the match is decided by equal
        /// Identifier.
        /// </summary>
        private bool IsLinked(Case caseEntity, Document dcDocument)
        {
            this.logger.Debug("IsLinked : Starts");
            var linkFound = false;

            var collectionIdentifier =
                dcDocument.CollectionIdentifier;

            if (string.IsNullOrWhiteSpace(collectionIdentifier))
            {
                collectionIdentifier = this.configurationProvider.DocumentCollectionIdentifier;
            }

            var connectFilter = ConnectEntityFilter.FilterFor(dcDocument, this.logger);

            var documents = connectFilter != null
                ? this.connectEntityService.GetLinkedEntitiesWithFilter(caseEntity, "Document".ToUpperInvariant(), collectionIdentifier, connectFilter)
                : this.connectEntityService.GetLinkedEntities(caseEntity, "Document".ToUpperInvariant(), collectionIdentifier);

            // A null or empty result means not linked.
            if (null != documents && documents.Length > 0)
            {
                linkFound = documents.Any(x => x.Identifier == dcDocument.Identifier);
            }

            this.logger.Debug("IsLinked : Ends");

            return linkFound;
        }

        /// <summary>
        /// Returns the value of the first configured category whose key, with spaces removed and
        /// upper-cased, equals the category. A missing map or an error leaves the empty string, and
        /// an unmatched category gives an empty or null value; the caller then uses the default
        /// collection.
        /// </summary>
        private string GetDocumentCollectionIdByCategory(string category)
        {
            var documentCollectionIdentifier = string.Empty;

            try
            {
                if (this.configurationProvider.DocumentCategories != null)
                {
                    var listDocumentCategories = this.configurationProvider.DocumentCategories.ToList();
                    var values = listDocumentCategories.Where(x => x.Key.Replace(" ", string.Empty).ToUpperInvariant() == category.ToUpperInvariant());
                    if (values != null)
                    {
                        documentCollectionIdentifier = values.FirstOrDefault().Value;
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
            }

            return documentCollectionIdentifier;
        }

        #endregion [ Private Methods ]
    }
}
