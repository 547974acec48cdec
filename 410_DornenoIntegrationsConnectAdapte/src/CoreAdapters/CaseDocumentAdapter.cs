/*
 * Handles case documents through the entity service: insert, update, lookup, navigation between
 * documents and files, and delete. Insert and update treat a result without DornenoUniqueID as a
 * failure, and lookups by id return null for such a result. FindDocument takes the document
 * collection from configuration and hands the search to FindDocumentById. FindDocumentByFile goes
 * from a file to its linked case document within the file's parent collection, and
 * FindFileByDocument goes from a document to its files. Each operation logs the original exception
 * and throws a ConnectBusinessException with its own code: BE130401 insert, BE130403 update,
 * BE130402 lookups, BE130404 file lookup, BE130409 delete.
 */
using VelviVia.Entities;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.VelviVia;
using log4net;
using System;
using System.Linq;
using System.ServiceModel;

namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
    public class CaseDocumentAdapter
    {
        private readonly IConnectEntityService connectEntityService;
        private readonly IConnectConfigurationProvider configurationProvider;
        private readonly ILog logger = LogManager.GetLogger(typeof(CaseDocumentAdapter));
        public CaseDocumentAdapter()
        {

        }
        public CaseDocumentAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
        {
            this.connectEntityService = entityService;
            this.configurationProvider = configurationProvider;
        }
        public CaseDocument Insert(CaseDocument dcDocument)
        {
            logger.Debug("Insert(CaseDocument): Starts");
            try
            {
                logger.DebugFormat("Collection Identifier: {0}", dcDocument.CollectionIdentifier);
                logger.DebugFormat("Identifier: {0}", dcDocument.Identifier);
                logger.DebugFormat("Collection Identifier: {0}", dcDocument.CollectionIdentifier);
                // A returned entity of another type fails this cast and ends in BE130401 through
                // the catch below.
                dcDocument = (CaseDocument)connectEntityService.Insert(dcDocument);
                logger.Debug("After insert");
                logger.DebugFormat("Collection Identifier: {0}", dcDocument.CollectionIdentifier);
                logger.DebugFormat("Identifier: {0}", dcDocument.Identifier);
                logger.DebugFormat("Collection Identifier: {0}", dcDocument.CollectionIdentifier);
                logger.DebugFormat("Unique Id: {0}", dcDocument.DornenoUniqueID);
                // A stored document must carry a unique id; without one the insert counts as
                // failed even when an object came back.
                if (dcDocument == null || string.IsNullOrEmpty(dcDocument.DornenoUniqueID))
                {
                    throw new ConnectBusinessException("BE130401");
                }
                logger.DebugFormat("CaseDocument is inserted with identifier {0}", dcDocument.Identifier);
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                // The exception thrown above is also caught here, so every insert failure reaches
                // the caller as BE130401.
                throw new ConnectBusinessException("BE130401");
            }
            logger.Debug("Insert(CaseDocument): Ends");
            return dcDocument;
        }
        public CaseDocument Update(CaseDocument dcDocument)
        {
            logger.Debug("Update(CaseDocument): Starts");
            try
            {
                // Only a result with a unique id replaces the input; otherwise BE130403 is thrown
                // and caught below.
                var returnValue = connectEntityService.Update(dcDocument);
                if (returnValue != null && !string.IsNullOrEmpty(returnValue.DornenoUniqueID))
                {
                    logger.Debug("CaseDocument updated successfully.");
                    dcDocument = (CaseDocument)returnValue;
                }
                else
                {
                    throw new ConnectBusinessException("BE130403");
                }
                logger.Debug("Update(CaseDocument): Ends");

            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130403");
            }
            return dcDocument;
        }

        public CaseDocument FindDocument(DocumentDto documentEntity)
        {
            logger.Debug("FindDocument :START");
            CaseDocument result;
            try
            {
                string collectionIdentifier = this.configurationProvider.DocumentCollectionIdentifier;
                // Service errors from FindDocumentById, a null documentEntity or a configuration
                // failure are all reported as BE130402.
                result = this.FindDocumentById(documentEntity.UniqueId, collectionIdentifier);

            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130402");
            }
            logger.Debug("FindDocument :END");

            return result;
        }

        /// <summary>
        /// The collection is passed in, so this method can search any collection, not only the
        /// configured one.
        /// </summary>
        public CaseDocument FindDocumentById(string uniqueId, string collectionIdentifier)
        {
            logger.Debug("FindDocumentById: START");
            CaseDocument result = null;
            try
            {
                logger.DebugFormat("UniqueId={0} CollectionIdentifier={1}", uniqueId, collectionIdentifier);

                result = this.connectEntityService.GetCaseDocumentFromCollection(uniqueId, collectionIdentifier);

                if (result != null && !string.IsNullOrEmpty(result.DornenoUniqueID))
                {
                    logger.DebugFormat("CaseDocument found. Identifier={0} CollectionIdentifier={1} ExternalId={2}",
                        result.Identifier,
                        result.CollectionIdentifier,
                        result.ExternalId);
                }
                else
                {
                    // A result without a unique id is treated as not found and returned as null.
                    result = null;
                    logger.DebugFormat("CaseDocument not found.");
                }
            }
            catch (FaultException ex)
            {
                if (ex.Code != null)
                {
                    // The fault code name is logged when present; both branches throw BE130402.
                    logger.ErrorFormat("FaultException\\{0}:{1}", ex.Code.Name, ex.Message);
                }
                else
                {
                    logger.ErrorFormat("FaultException{0}", ex.Message);
                }
                throw new ConnectBusinessException("BE130402");
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130402");
            }
            logger.Debug("FindDocumentById: END");
            return result;
        }

        public Document FindDocumentByFile(File dcFile)
        {
            logger.Debug("FindDocumentByFile: Starts");
            Document foundCaseDocument = null;
            try
            {
                // The file's parent collection is the collection searched for linked case
                // documents.
                var entities = this.connectEntityService.GetLinkedEntities(dcFile, "CASEDOCUMENT", dcFile.ParentCollectionIdentifier);
                if (entities != null && entities.Any())
                {
                    logger.Debug("Linked case document found.");
                    // OfType skips linked entities that are not CaseDocument; none gives null, and
                    // more than one makes SingleOrDefault throw, which ends in BE130402.
                    foundCaseDocument = entities.OfType<CaseDocument>().SingleOrDefault();
                    if (foundCaseDocument != null)
                    {
                        logger.DebugFormat("Case Document found. Identifier={0} CollectionIdentifier={1} ExternalId={2}",
                            foundCaseDocument.Identifier,
                            foundCaseDocument.CollectionIdentifier,
                            foundCaseDocument.ExternalId);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130402");
            }
            logger.Debug("FindDocumentByFile: Ends");
            return foundCaseDocument;
        }

        public File[] FindFileByDocument(CaseDocument dcCaseDocument)
        {
            logger.Debug("FindFileByDocument: Start");
            File[] result = null; ;
            try
            {
                // The document's own identifier is passed as the collection of its files.
                var entities = this.connectEntityService.GetLinkedEntities(dcCaseDocument, "FILE", dcCaseDocument.Identifier);
                // A null service result leaves the return value null, while an empty one gives an
                // empty array, so callers must handle both.
                if (entities != null)
                {
                    result = entities.OfType<File>().ToArray();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130404");
            }
            logger.Debug("FindFileByDocument: Ends");
            return result;
        }

        /// <summary>
        /// Returns the service's boolean as is; a false result is logged as nothing special and
        /// raises no exception, unlike insert and update.
        /// </summary>
        public bool Delete(CaseDocument dcCaseDocument)
        {
            bool result;
            try
            {

                logger.Debug("Delete(CaseDocument) :Starts");
                logger.DebugFormat("Identifier={0} ExternalId={1} DornenoUniqueID={2}",
                        dcCaseDocument.Identifier,
                        dcCaseDocument.ExternalId,
                        dcCaseDocument.DornenoUniqueID);

                result = this.connectEntityService.Delete(dcCaseDocument);

                if (result)
                {
                    logger.Debug("CaseDocument deleted successfully");
                }
                logger.Debug("Delete(CaseDocument) :Ends");
            }
            catch (Exception ex)
            {
                // Only the message is logged here, without the stack trace, before BE130409 is
                // thrown.
                logger.Error(ex.Message);
                throw new ConnectBusinessException("BE130409");
            }
            return result;
        }
    }
}
