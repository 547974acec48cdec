/*
 * Moves cases, documents, files, case decisions and linked customers between incoming DTOs and the
 * entity service. Storage calls go through adapter objects that are built on first use, and
 * ConnectMapper converts in both directions. Write methods find an existing entity, insert or
 * update it, then link related objects. Read methods walk the filter keys, apply subscription,
 * confidentiality or sender-type access rules, and add children chosen by LinkedObjectEnum flags.
 * Inserts made during a call are recorded in StepsDone, insertedCase and insertedDocument, so an
 * instance keeps that state between calls until RollBack deletes what it inserted.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using VelviVia.Filters;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ConnectAdapter.CoreAdapters;
using Dorneno.Integrations.ConnectAdapter.Mappers;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.VelviVia;
using log4net;
using System.Collections.Generic;

namespace Dorneno.Integrations.ConnectAdapter.BusinessAdapters
{
    /// <summary>
    /// Connect adapter interface implementation
    /// </summary>
    public class ConnectProcessAdapter : IConnectProcessAdapter
    {
        #region Constants
       
        /// <summary>
        /// Caps the lookups in the check-in/check-out retry helpers. Together with RETRY_WAIT_TIME,
        /// the pauses before tries one, two and three are 0, 6000 and 12000 ms.
        /// </summary>
        private const int MAX_DOCUMENTFETCH_RETY = 3;
        /// <summary>
        /// Milliseconds, multiplied by the number of tries already made. The pause grows with each
        /// retry instead of staying fixed.
        /// </summary>
        private const int RETRY_WAIT_TIME = 6000;

        #endregion

        #region Private Fields

        /// <summary>
        /// Static, so every instance in the process shares it. When WriteAudit(Entity, string)
        /// meets a non-business exception it sets this to false, and audit writing then stops for
        /// all instances until the process restarts.
        /// </summary>
        private static bool logAuditSupported = true;

        /// <summary>
        /// Passed to every adapter when it is built. It is also called directly for paging linked
        /// cases, reading case types, switching the user and writing audit entries.
        /// </summary>
        private readonly IConnectEntityService connectEntityService;
        /// <summary>
        /// Supplies the collection identifiers, feature switches (EnableCaseDocument,
        /// CheckDefaultValues), default values and limits that steer almost every branch here.
        /// </summary>
        private readonly IConnectConfigurationProvider configurationProvider;
        private readonly ILog logger = LogManager.GetLogger(typeof(ConnectProcessAdapter));

        /// <summary>
        /// Bit flags recording what this instance has created or linked. Insert paths OR in Case or
        /// Document, and customer paths OR in their own flags. The rollback methods clear Case and
        /// Document with XOR, but only after a successful delete.
        /// </summary>
        private VelviViaProcessSteps StepsDone;
        /// <summary>
        /// Set only by ProcessNewCase. RollbackCase therefore deletes a case this instance
        /// inserted, never one it merely updated.
        /// </summary>
        private Case insertedCase;
        /// <summary>
        /// Overwritten by every document or case-document insert, so it holds the most recent one.
        /// RollbackDocument chooses the delete adapter from its runtime type.
        /// </summary>
        private Document insertedDocument;

        /// <summary>
        /// Backing fields for the adapter properties in the Adapters region. They stay null until
        /// first access and are then reused for the lifetime of the instance.
        /// </summary>
        private CaseAdapter globalCaseAdapter;
        private DocumentAdapter globalDocumentAdapter;
        private CaseDocumentAdapter globalCaseDocumentAdapter;
        private CaseDecisionAdapter globalCaseDecisionAdapter;
        private FileAdapter globalFileAdapter;
        private CustomerAdapter globalCustomerAdapter;
        private BagObjectAdapter globalBagObjectAdapter;
        private ConnectMapper connectMapper;
        private CommonAdapter commonAdapter;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the entity service and configuration provider unset. Both fields are readonly, so
        /// members that read them need an instance built with the other constructor.
        /// </summary>
        public ConnectProcessAdapter()
        {
        }

        /// <summary>
        /// The normal constructor. Both dependencies are kept and later handed to each lazily built
        /// adapter and to the mapper.
        /// </summary>
        public ConnectProcessAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
        {
            this.connectEntityService = entityService;
            this.configurationProvider = configurationProvider;
        }

        #endregion

        #region CaseDecision
        /// <summary>
        /// Process CaseDecision
        /// </summary>
        /// <param name="caseDecisionEntity">CaseDecision DTO</param>
        /// <param name="caseIdentifier">Case Identifer</param>
        /// <returns>CaseDecisionEntity</returns>
        public CaseDecisionDto ProcessCaseDecision(CaseDecisionDto caseDecisionEntity, string caseIdentifier)
        {
            // Looks for an existing decision only when the DTO carries a UniqueId. When none is
            // found, the target case must exist or a ConnectBusinessException is thrown before
            // anything is written. The DTO is then mapped onto the found or new decision and
            // persisted. Only after the stored decision exists are its listed documents linked to
            // it.
            logger.Debug("ProcessCaseDecision : Starts");
            CaseDecision dcCaseDecision = null;
            if (!string.IsNullOrWhiteSpace(caseDecisionEntity.UniqueId))
            {
                logger.DebugFormat("Case Decision unique id = {0}", caseDecisionEntity.UniqueId);
                logger.Debug("Searching for CaseDecision.");
                dcCaseDecision = CaseDecisionAdapter.FindCaseDecisionById(caseDecisionEntity.UniqueId);
            }
            else
            {
                logger.Debug("Skipped Decision searching as UniqueId is not provided");
            }

            Case dcCase = null;
            // An existing decision leaves dcCase null. Updates therefore pass no case to the
            // mapper, and caseIdentifier is not checked for them.
            if (dcCaseDecision == null)
            {
                dcCase = CaseAdapter.FindCase(caseIdentifier);
                if (dcCase == null)
                {
                    throw new ConnectBusinessException("BE130106", caseIdentifier);
                }
            }

            dcCaseDecision = InsertUpdateCaseDecision(dcCaseDecision, caseDecisionEntity, dcCase);
            // Mapped before LinkCaseDocuments runs, so links made below do not appear in the
            // returned DTO.
            CaseDecisionDto retValue = ConnectMapper.MapToStUFZKNEntity(dcCaseDecision);


            LinkCaseDocuments(caseDecisionEntity, dcCaseDecision);

            logger.DebugFormat("Case decision UniqueId is  {0}:", caseDecisionEntity.UniqueId);
            logger.Debug("ProcessCaseDecision : Ends");
            return retValue;
        }

        /// <summary>
        /// Link Case Documents
        /// </summary>
        /// <param name="caseDecisionEntity">Case Decision DTO</param>
        private void LinkCaseDocuments(CaseDecisionDto caseDecisionEntity, CaseDecision dcCaseDecision)
        {
            // Each listed document is resolved through FindCaseDocument, whatever
            // EnableCaseDocument says. Entries without a UniqueId, or that match no case document,
            // are skipped without error.
            logger.Debug("LinkCaseDocuments: Start");
            if (caseDecisionEntity != null && caseDecisionEntity.DocumentList != null && caseDecisionEntity.DocumentList.Count > 0)
            {
                logger.DebugFormat("No of documents to be linked : '{0}'", caseDecisionEntity.DocumentList.Count);
                var documentList = caseDecisionEntity.DocumentList;
                // This initial instance is only a placeholder. Each pass of the loop replaces it
                // with the lookup result, which may be null.
                CaseDocument dcCaseDocument = new CaseDocument();
                foreach (var documentEntity in documentList)
                {
                    dcCaseDocument = this.FindCaseDocument(documentEntity).CaseDocument;
                    if (dcCaseDocument!=null)
                    {
                        CaseDecisionAdapter.Link(dcCaseDocument, dcCaseDecision);
                    } 
                  
                }
            }

            logger.Debug("LinkCaseDocuments: End");
        }

        /// <summary>
        /// Insert Or Update CaseDecision
        /// </summary>
        /// <param name="dcCaseDecision">CaseDecision Entity</param>
        /// <param name="caseDecisionEntity"> Cased Decision DTO</param>
        /// <param name="dcCase">Case Entity</param>
        /// <returns></returns>
        private CaseDecision InsertUpdateCaseDecision(CaseDecision dcCaseDecision, CaseDecisionDto caseDecisionEntity, Case dcCase)
        {
            logger.Debug("InsertUpdateCaseDecision: Start");
            // Captured before the null-coalescing line below. After that line dcCaseDecision is
            // never null, and the insert-or-update choice would be lost.
            var isInsert = dcCaseDecision == null;
            dcCaseDecision = dcCaseDecision ?? new CaseDecision();

            // The mapper's return value replaces the entity, and the adapter result below replaces
            // it again. The caller receives what the store returned, not the locally built object.
            dcCaseDecision = ConnectMapper.MapToConnectEntity(caseDecisionEntity, dcCaseDecision, dcCase);

            if (isInsert)
            {
                dcCaseDecision = CaseDecisionAdapter.Insert(dcCaseDecision);
            }
            else
            {
                dcCaseDecision = CaseDecisionAdapter.Update(dcCaseDecision);
            }

            logger.Debug("InsertUpdateCaseDecision: End");

            return dcCaseDecision;
        }

        /// <summary>
        /// Process CaseDecisions
        /// </summary>
        /// <param name="caseDecisions">CaseDecision DTOs></param>
        /// <param name="caseIdentifier">Case optional identifier</param>
        public List<CaseDecisionDto> ProcessCaseDecisions(List<CaseDecisionDto> caseDecisions, string caseIdentifier)
        {
            // Processes decisions one by one against the same case identifier. An exception ends
            // the loop, and decisions already stored stay stored because nothing here undoes them.
            List<CaseDecisionDto> caseList = new List<CaseDecisionDto>();
            logger.Debug("ProcessCaseDecisions : Starts");
            foreach (var caseDecisionEntity in caseDecisions)
            {
                CaseDecisionDto retValue = ProcessCaseDecision(caseDecisionEntity, caseIdentifier);
                caseList.Add(retValue);
            }

            logger.Debug("ProcessCaseDecisions : Ends");
            return caseList;
        }

        /// <summary>
        /// Unlink CaseDocuments from CaseDecisions.
        /// </summary>
        /// <param name="caseDecisions">CaseDecision DTOs></param>
        public List<CaseDecisionDto> UnlinkCaseDocuments(List<CaseDecisionDto> caseDecisions)
        {
            // Delegates each DTO to the private overload and returns the DTOs as given. Unlinking
            // changes only the stored links.
            List<CaseDecisionDto> caseDecisionDtos = new List<CaseDecisionDto>();
            logger.Debug("Unlinking case-documents from case-decisions...");
            foreach (CaseDecisionDto caseDecisionDto in caseDecisions)
            {
                CaseDecisionDto retValue = UnlinkCaseDocuments(caseDecisionDto);
                caseDecisionDtos.Add(retValue);
            }

            logger.Debug("Unlinking case-documents from case-decisions completed.");
            return caseDecisionDtos;
        }

        /// <summary>
        /// Unlink Document from CaseDecisionDto
        /// </summary>
        /// <param name="caseDecisionDto">CaseDecisionDto</param>
        private CaseDecisionDto UnlinkCaseDocuments(CaseDecisionDto caseDecisionDto)
        {
            // Does nothing for a null DTO or an empty document list. When the decision itself is
            // not found, its documents stay linked and the DTO is still returned unchanged.
            if (caseDecisionDto != null && caseDecisionDto.DocumentList != null && caseDecisionDto.DocumentList.Count > 0)
            {
                logger.DebugFormat("Unlinking case-documents from case-decision... [CaseDecisionId = '{0}']", caseDecisionDto.UniqueId);
                var dcCaseDecision = CaseDecisionAdapter.FindCaseDecisionById(caseDecisionDto.UniqueId);
                if (dcCaseDecision != null)
                {
                    var documentList = caseDecisionDto.DocumentList;
                    CaseDocument dcCaseDocument = new CaseDocument();
                    foreach (var documentEntity in documentList)
                    {
                        dcCaseDocument = this.FindCaseDocument(documentEntity).CaseDocument;
                        if (dcCaseDocument != null)
                        {
                            CaseDecisionAdapter.Unlink(dcCaseDocument, dcCaseDecision);
                        }   
                    }
                }
                logger.DebugFormat("Unlinked case-documents from case-decision. [CaseDecisionId = '{0}']", caseDecisionDto.UniqueId);
            }
            return caseDecisionDto;
        }

        /// <summary>
        /// Retrive CaseDecision
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>CaseDecisionDtos</returns>
        public List<CaseDecisionDto> RetriveCaseDecisions(FilterDto filter)
        {
            // Handles the filter keys in enumeration order. CaseNumber replaces the list built so
            // far. DECISIONEXTERNALID appends one entry, which is null when nothing matches. Any
            // other key is ignored.
            logger.Debug("RetriveCaseDecisions: Starts");

            List<CaseDecisionDto> caseDecisionDtoList = new List<CaseDecisionDto>();

            foreach (string key in filter.Filters.Keys)
            {
                switch (key)
                {
                    case "CaseNumber":
                        caseDecisionDtoList = this.RetriveCaseDecisionByCaseNumber(filter, key);
                        break;
                    case "DECISIONEXTERNALID":
                        var caseDecisionEntity = this.RetriveCaseDecisionByExternalId(filter, key);
                        caseDecisionDtoList.Add(caseDecisionEntity);
                        break;
                }
            }

            // Drops the null appended when an external-id lookup found nothing, so callers receive
            // only real decisions.
            caseDecisionDtoList = caseDecisionDtoList.Where(x => x != null).ToList();
            logger.Debug("RetriveDocuments: Ends");
            return caseDecisionDtoList;
        }

        private List<CaseDecisionDto> RetriveCaseDecisionByCaseNumber(FilterDto filter, string key)
        {
            // An unknown case number yields an empty list. A found case returns its decisions only
            // when access is granted; otherwise a ConnectBusinessException carrying the
            // application code is thrown.
            logger.Debug("Retrive Decisions by case number: Starts");

            List<CaseDecisionDto> caseDecisionList = new List<CaseDecisionDto>();
            Case dcCase = this.CaseAdapter.FindCase(filter.Filters[key]);
            if (dcCase != null)
            {
                logger.Debug("found case with case number: Starts");
                bool isSendValid = false;
                if (filter.Filters["SenderType"] != null
                    && filter.Filters["SenderType"].ToString(CultureInfo.InvariantCulture).ToUpperInvariant() ==
                    "WEB" || filter.Filters["ApplicationCode"].ToUpperInvariant() == "SkipApplicationCode".ToUpperInvariant())
                {
                    isSendValid = true;
                }
                else
                {
                    // The remaining requests must come from an application registered as initiator
                    // or subscriber of the case's type.
                    isSendValid = CheckForRegisteredCaseType(dcCase, filter.Filters["ApplicationCode"]);
                }

                if (isSendValid)
                {
                    // Every decision of the case is mapped. No per-decision filtering happens once
                    // the case-level access check has passed.
                    foreach (CaseDecision result in CaseDecisionAdapter.FindDecisionsByCase(dcCase))

                    {
                        caseDecisionList.Add(ConnectMapper.MapToStUFZKNEntity(result));
                    }
                }
                else
                {
                    logger.InfoFormat("Case {0} is not subscribed for application {1}", dcCase.CaseNumber, filter.Filters["ApplicationCode"]);
                    throw new ConnectBusinessException("BE120006", filter.Filters["ApplicationCode"]);
                }
            }

            logger.Debug("Retrive Decisions by case number: Ends");

            return caseDecisionList;
        }

        private CaseDecisionDto RetriveCaseDecisionByExternalId(FilterDto filter, string key)
        {
            // Returns null when no decision has this id. RetriveCaseDecisions later removes that
            // null.
            logger.Debug("RetriveCaseDecisionByExternalId: Start");

            CaseDecisionDto caseDecisionDto = null;
            string externalId = filter.Filters[key];

            logger.DebugFormat("Finding case decision with external id '{0}'....", externalId);

            CaseDecision dcCaseDecision = this.CaseDecisionAdapter.FindCaseDecisionById(externalId);

            if (dcCaseDecision != null)
            {
                caseDecisionDto = ConnectMapper.MapToStUFZKNEntity(dcCaseDecision);
            }

            logger.Debug("RetriveDocumentByExternalId: End");

            return caseDecisionDto;
        }

        #endregion CaseDecision

        #region Document
        /// <summary>
        /// Process Document
        /// </summary>
        /// <param name="caseEntity">CaseDto</param>
        /// <param name="caseIdentifier">Case Identifer</param>
        public void ProcessDocument(CaseDto caseEntity, string caseIdentifier)
        {
            // Called by ProcessCase after the case exists. Each listed document goes through the
            // per-document overload, which looks the case up again by its identifier.
            logger.Debug("ProcessDocument : Starts");
            if (caseEntity.DocumentList != null && caseEntity.DocumentList.Count > 0)
            {
                var documentEntityList = new List<DocumentDto>();
                foreach (var documentEntity in caseEntity.DocumentList)
                {
                    DocumentDto retValue = ProcessDocument(documentEntity, caseIdentifier);
                    documentEntityList.Add(retValue);
                }
            }

            logger.Debug("ProcessDocument : Ends");
        }

        public DocumentDto ProcessDocument(DocumentDto documentEntity, string caseIdentifier)
        {
            // The case must exist, otherwise a ConnectBusinessException is thrown before anything
            // is written.
            logger.Debug("ProcessDocument : Starts");
            var enableCaseDocument = this.configurationProvider.EnableCaseDocument;

            Case dcCase = CaseAdapter.FindCase(caseIdentifier);
            if (dcCase == null)
            {
                throw new ConnectBusinessException("BE130106", caseIdentifier);
            }

            // EnableCaseDocument chooses the path. On the case-document path the mapper receives
            // the case. On the plain path the document is linked to the case after insert or
            // update.
            documentEntity = enableCaseDocument ? ProcessCaseDocument(documentEntity, dcCase) : ProcessDocument(documentEntity, dcCase);
            logger.DebugFormat("DocumentIdenfier is  {0}:", documentEntity.Number);
            logger.Debug("ProcessDocument : Ends");
            return documentEntity;
        }

        /// <summary>
        /// Process Documents
        /// </summary>
        /// <param name="documentEntityList">Document core entities></param>
        /// <param name="caseIdentifier">Case identifier</param>
        public List<DocumentDto> ProcessDocuments(List<DocumentDto> documentEntityList, string caseIdentifier)
        {
            // Processes documents in order with the same case. An exception ends the loop, and
            // documents already stored stay stored.
            var documentEntities = new List<DocumentDto>();
            logger.Debug("ProcessDocuments : Starts");
            foreach (var documentEntity in documentEntityList)
            {
                var retValue = ProcessDocument(documentEntity, caseIdentifier);
                documentEntities.Add(retValue);
            }

            logger.Debug("ProcessDocuments : Ends");
            return documentEntities;
        }

        public List<DocumentDto> RetriveDocumentsByCase(FilterDto filter, LinkedObjectEnum linkedObjectEntity, Case dcCase = null)
        {
            // Always reads the CaseNumber filter value. When dcCase is supplied, FetchByCaseNumber
            // uses it instead of looking the case up, which spares FindChildren a second fetch of
            // the same case.
            logger.Debug("RetriveDocumentsForCase: Starts");

            var caseDocumentList = new List<DocumentDto>();
            var enableCaseDocument = this.configurationProvider.EnableCaseDocument;

            List<DocumentDto> documentEntityList = this.FetchByCaseNumber(filter, "CaseNumber", enableCaseDocument, dcCase);

            logger.Debug("RetriveDocuments: Ends");
            return documentEntityList;
        }

        /// <summary>
        /// Retrive Documents
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <param name="linkedObjectEntity">LinkedObjectEnum</param>
        /// <returns>DocumentDto</returns>
        public List<DocumentDto> RetriveDocuments(FilterDto filter, LinkedObjectEnum linkedObjectEntity)
        {
            // Filter keys are applied in enumeration order. CaseNumber replaces the whole list, so
            // results from a DocumentExternalId or FileExternalId key handled earlier are
            // discarded. The two id keys append only non-null results. The access checks inside
            // the helpers can throw for any key.
            logger.Debug("RetriveDocuments: Starts");

            var documentDtoList = new List<DocumentDto>();
            var enableCaseDocument = this.configurationProvider.EnableCaseDocument;

            foreach (string key in filter.Filters.Keys)
            {
                switch (key)
                {
                    case "CaseNumber":
                        // Passing null for the case makes FetchByCaseNumber look it up from the
                        // filter value.
                        documentDtoList = this.FetchByCaseNumber(filter, key, enableCaseDocument, null);
                        break;
                    case "DocumentExternalId":
                        var documentEntity = this.RetriveDocumentByExternalId(filter, key, linkedObjectEntity, enableCaseDocument);
                        if (documentEntity == null)
                        {
                            break;
                        }

                        documentDtoList.Add(documentEntity);
                        break;

                    case "FileExternalId":
                        var fileEntity = this.RetriveFileByExternalId(filter, key, linkedObjectEntity, enableCaseDocument);

                        if (fileEntity != null)
                        {
                            documentDtoList.Add(fileEntity);
                        }

                        break;
                }
            }

            logger.Debug("RetriveDocuments: Ends");
            return documentDtoList;
        }
        /// <summary>
        /// Check out document.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <returns>Document Core Entity</returns>
        public DocumentDto CheckOutDocument(DocumentDto documentEntity)
        {
            // Finds the target through the retry helper for the configured mode and rejects a
            // missing or non-updatable document. It then checks the document out and returns it
            // together with its file, whose FilePath is the path of the downloaded copy.
            logger.Debug("CheckOutDocument: Start");

            Document dcDocument;
            File dcFile;

            if (configurationProvider.EnableCaseDocument)
            {
                // The helper retries up to three times until the found document reports MayUpdate.
                // After the last try its result is used as it is, so the MayUpdate check below can
                // still fail.
                var result = FindCaseDoumentForCheckInCheckOut(documentEntity);
                dcDocument = result.CaseDocument;
                dcFile = result.File;
            }
            else
            {
                var result = FindDocumentForCheckInCheckOut(documentEntity);
                dcDocument = result.Document;
                dcFile = result.File;
            }


            if (dcDocument == null)
            {
                throw new ConnectBusinessException("BE130402");
            }

            logger.DebugFormat("dcDocument.MayUpdate : {0}", dcDocument.MayUpdate);

            if (!dcDocument.MayUpdate)
            {
                logger.ErrorFormat("Document is already checked-out or user doesn't have enough rights to checkout document.");
                throw new ConnectBusinessException("BE130413");
            }

            DocumentAdapter.CheckOut(dcDocument);

            var retValue = ConnectMapper.MapToStUFZKNEntity(dcDocument);

            // Only a document that has a file gets a FileDto. Its FilePath is set to the location
            // returned by the download.
            if (dcFile != null)
            {
                FileDto fileDto = ConnectMapper.MapToStUFZKNEntity(dcFile);
                fileDto.FilePath = FileAdapter.DownloadFile(dcFile);
                retValue.FileList.Add(fileDto);
            }

            logger.Debug("CheckOutDocument: End");

            return retValue;
        }
        /// <summary>
        /// Check in document.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <returns>Document Core Entity</returns>
        public DocumentDto CheckInDocument(DocumentDto documentEntity)
        {
            // Uses the same lookup and MayUpdate rule as check-out. The first non-null file in the
            // request is uploaded into the found file record, or into a new one. The document is
            // then checked in, and the request metadata is mapped onto it and saved.
            logger.Debug("CheckInDocument: Start");
            var enableCaseDocument = this.configurationProvider.EnableCaseDocument;

            Document dcDocument;
            File dcFile;

            if (enableCaseDocument)
            {
                var result = FindCaseDoumentForCheckInCheckOut(documentEntity);
                dcDocument = result.CaseDocument;
                dcFile = result.File;
            }
            else
            {
                var result = FindDocumentForCheckInCheckOut(documentEntity);
                dcDocument = result.Document;
                dcFile = result.File;
            }

            if (dcDocument == null)
            {
                throw new ConnectBusinessException("BE130402");
            }

            logger.DebugFormat("dcDocument.MayUpdate : {0}", dcDocument.MayUpdate);
            if (!dcDocument.MayUpdate)
            {
                logger.ErrorFormat("User doesn't have enough rights to check-in document.");
                throw new ConnectBusinessException("BE130414");
            }

            if (documentEntity.FileList != null)
            {
                // Null entries in FileList are skipped. Only the first non-null file takes part in
                // a check-in; further files in the list are ignored.
                FileDto fileEntity = documentEntity.FileList.FirstOrDefault(x => x != null);
                if (fileEntity != null)
                {
                    logger.DebugFormat("Document has file.");
                    // The cast chooses the InsertUpdateFile overload that passes caseDocument:
                    // true to the mapper, because dcDocument is declared as Document. In this mode
                    // the lookup returned a CaseDocument, so the cast matches the runtime type.
                    if (enableCaseDocument)
                    {
                        this.InsertUpdateFile(dcFile, fileEntity, (CaseDocument)dcDocument);

                    }
                    else
                    {
                        this.InsertUpdateFile(dcFile, fileEntity, dcDocument);
                    }
                }
            }

            // Check-in comes before the metadata update. The Update call below therefore writes to
            // a document that is already checked in.
            DocumentAdapter.CheckIn(dcDocument);

            dcDocument = ConnectMapper.MapToConnectEntity(documentEntity, dcDocument);
            logger.Debug("Document Checked in. Updating document metaData...");
            dcDocument = DocumentAdapter.Update(dcDocument);

            var retValue = ConnectMapper.MapToStUFZKNEntity(dcDocument);
            if (dcFile != null)
            {
                retValue.FileList.Add(ConnectMapper.MapToStUFZKNEntity(dcFile));
            }

            logger.Debug("CheckInDocument: End");

            return retValue;
        }

        /// <summary>
        /// Unlink (delete) the case document.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        public void UnlinkDocument(DocumentDto documentEntity)
        {
            // The lookup always goes through FindCaseDocument, and a missing case document throws.
            // Deletion happens only when EnableCaseDocument is on; a delete that reports false
            // throws as well.
            logger.Debug("UnlinkDocument: Start");
            var documentResult = FindCaseDocument(documentEntity);
            if (documentResult.CaseDocument == null)
            {
                throw new ConnectBusinessException("BE130402");
            }

            // In plain document mode nothing is deleted; the call only logs a warning and returns
            // normally.
            if (configurationProvider.EnableCaseDocument)
            {
                if (!DocumentAdapter.Delete(documentResult.CaseDocument))
                {
                    throw new ConnectBusinessException("BE130418");
                }
            }
            else
            {
                logger.Warn("Delete is not supported for Document.");
            }

            logger.Debug("UnlinkDocument: End");
        }

        /// <summary>
        /// Writes the audit for a document.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <returns>DocumentDto</returns>
        public DocumentDto WriteAudit(DocumentDto documentEntity)
        {
            // Needs a UniqueId that resolves to an entity with a stored unique id; otherwise it
            // throws. In case-document mode the entry is written against the case document. When
            // the id names its file, the text is prefixed with the file name: file 'report.pdf'
            // and audit 'Viewed' give '[report.pdf] :Viewed'.
            logger.DebugFormat("Writting AuditLogs for Document,uniqueid {0}", documentEntity.UniqueId);
            Entity dcEntity = null;
            var enableCaseDocument = configurationProvider.EnableCaseDocument;

            if (!string.IsNullOrWhiteSpace(documentEntity.UniqueId))
            {
                if (enableCaseDocument)
                {
                    var documentResult = FindCaseDocument(documentEntity);
                    // The prefix is added only when the id matched the file. An id that matched
                    // the case document itself leaves the audit text unchanged.
                    if (documentResult.File != null && documentResult.File.ExternalId == documentEntity.UniqueId)
                    {
                        documentEntity.Audit = "[" + documentResult.File.FileName + "] :" + documentEntity.Audit;
                    }

                    if (documentResult.CaseDocument != null)
                    {
                        dcEntity = documentResult.CaseDocument;
                    }
                }
                else
                {
                    dcEntity = DocumentAdapter.FindDocument(documentEntity);
                }
            }

            if (dcEntity != null && !string.IsNullOrEmpty(dcEntity.DornenoUniqueID))
            {
                WriteAudit(dcEntity, documentEntity.Audit);
            }
            else
            {
                throw new ConnectBusinessException("BE130402");
            }

            logger.Debug("WriteAudit completed.");
            return documentEntity;
        }

        /// <summary>
        /// Deletes the case document or its file.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <returns>Deleted document</returns>
        public DocumentDto DeleteCaseDocument(DocumentDto documentEntity)
        {
            // Returns null without touching anything when EnableCaseDocument is off. Otherwise the
            // DTO's ids decide what is removed: a file or a case document. Throws when neither is
            // found, or when nothing was deleted.
            DocumentDto retValue = null;
            logger.Debug("DeleteCaseDocument: Start");
            if (!configurationProvider.EnableCaseDocument)
            {
                logger.Debug("Ignoring delete request for Document.");
                return retValue;
            }

            var documentResult = FindCaseDocument(documentEntity);
            if (documentResult == null || (documentResult.File == null && documentResult.CaseDocument == null))
            {
                throw new ConnectBusinessException("BE130419");
            }

            var isDeleted = false;
            // The file check comes first. An id that names a file deletes only that file and never
            // its parent case document.
            if (documentResult.File != null && documentResult.File.ExternalId == documentEntity.UniqueId)
            {
                isDeleted = FileAdapter.Delete(documentResult.File);
            }
            else if (documentResult.CaseDocument != null && !string.IsNullOrWhiteSpace(documentResult.CaseDocument.ExternalId))
            {
                if (documentResult.CaseDocument.ExternalId == documentEntity.UniqueId || documentResult.CaseDocument.ExternalId == documentEntity.ExternalId)
                {
                    isDeleted = CaseDocumentAdapter.Delete(documentResult.CaseDocument);
                }
            }

            if (isDeleted)
            {
                // The case document is mapped even when only its file was deleted, so the caller
                // learns which document lost the file.
                retValue = ConnectMapper.MapToCoreEntity(documentResult.CaseDocument);
            }

            if (retValue == null)
            {
                throw new ConnectBusinessException("BE130420");
            }

            logger.Debug("DeleteCaseDocument: End");
            return retValue;
        }

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <param name="fileExternalId">External id of the file.</param>
        /// <returns>Path of the downloaded file</returns>
        public string DownloadFile(string fileExternalId)
        {
            // Returns an empty string, instead of throwing, for a blank id or an unknown file.
            // Otherwise returns the path the adapter downloaded the file to.
            logger.Debug("DownoadFile: begin");
            string filePath = string.Empty;
            if (!string.IsNullOrEmpty(fileExternalId))
            {
                File dcFile = FileAdapter.FindFile(fileExternalId);
                if (dcFile != null)
                {
                    filePath = FileAdapter.DownloadFile(dcFile);
                }
            }

            logger.Debug("DownoadFile: end");
            return filePath;
        }

        private DocumentResult FindDocumentForCheckInCheckOut(DocumentDto documentEntity)
        {
            // Tries at most MAX_DOCUMENTFETCH_RETY times. Before try n it sleeps
            // (n-1)*RETRY_WAIT_TIME, that is 0, 6000 and 12000 ms, so a caller can block for up to
            // 18 seconds. It stops early once the document is found and updatable, and otherwise
            // returns the last result, which may be empty.
            var result = new DocumentResult();
            var tryCount = 0;
            do
            {
                // Sleeping before the counter is incremented makes the first try run at once.
                Thread.Sleep(tryCount * RETRY_WAIT_TIME);
                tryCount++;
                logger.DebugFormat("Find Document try :{0}", tryCount);
                result = FindDocument(documentEntity);
                if (result.Document != null && result.Document.MayUpdate)
                {
                    break;
                }
            }
            while (tryCount < MAX_DOCUMENTFETCH_RETY);

            return result;
        }

        private CaseDocumentResult FindCaseDoumentForCheckInCheckOut(DocumentDto documentEntity)
        {
            // Same retry schedule as the document helper: 0, 6000 and 12000 ms. Here the test is
            // whether the case document is found and reports MayUpdate.
            var result = new CaseDocumentResult();
            var tryCount = 0;
            do
            {
                Thread.Sleep(tryCount * RETRY_WAIT_TIME);
                tryCount++;
                logger.DebugFormat("Find CaseDocument try :{0}", tryCount);
                result = FindCaseDocument(documentEntity);
                if (result.CaseDocument != null && result.CaseDocument.MayUpdate)
                {
                    break;
                }
            }
            while (tryCount < MAX_DOCUMENTFETCH_RETY);

            return result;
        }

        /// <summary>
        /// Process Document
        /// </summary>
        /// <param name="documentEntity">Document DTO</param>
        /// <param name="dcCase">Case Entity</param>
        /// <returns>Document core entity</returns>
        private DocumentDto ProcessDocument(DocumentDto documentEntity, Case dcCase)
        {
            // The UniqueId may name either the document or one of its files. When it names a file,
            // the request may carry at most one file, which then updates that file. A found file
            // whose document is missing is rejected. Afterwards default or dynamic properties are
            // filled and the request's customers are linked to the document.
            logger.Debug("ProcessDocument(DocumentEntity, Case): Start");
            DocumentResult documentResult = this.FindDocument(documentEntity);

            // Rejected because only the single-file branch below reuses the found file. With
            // several incoming files, every file would be inserted as new.
            if (documentResult.File != null && documentEntity.FileList != null && documentEntity.FileList.Count() > 1)
            {
                throw new ConnectBusinessException("BE130415");
            }

            if (documentResult.File != null && documentResult.Document == null)
            {
                throw new ConnectBusinessException("BE130402");
            }

            // Captured before InsertUpdateDocument runs. ProcessCustomer receives it as
            // isNewRequest, which allows customers without identifiers to be inserted for a newly
            // created document.
            var isInsert = documentResult.Document == null;
            Document dcDocument = this.InsertUpdateDocument(documentResult.Document, documentEntity, dcCase);
            DocumentDto retValue = ConnectMapper.MapToStUFZKNEntity(dcDocument);

            if ((documentEntity.FileList != null) && documentEntity.FileList.Any())
            {
                logger.DebugFormat("Document.FileList Count{0}", documentEntity.FileList.Count);
                // A single file updates the file found by the lookup, or is inserted when none was
                // found. Several files are each inserted as new, so the found file is never reused
                // in that case.
                if (documentEntity.FileList.Count == 1)
                {
                    this.ProcessFile(documentEntity.FileList[0], dcDocument, retValue, documentResult.File);
                }
                else
                {
                    foreach (var fileEntity in documentEntity.FileList)
                    {
                        this.ProcessFile(fileEntity, dcDocument, retValue, null);
                    }
                }
            }

            // Skipped when no case is given, since the defaults need the case identifier.
            if (dcCase != null)
            {
                this.FillDefaultValuesExtraField(dcDocument, documentEntity, dcCase.Identifier);
            }

            this.ProcessCustomer(documentEntity, dcDocument, isInsert);

            logger.Debug("ProcessDocument(DocumentEntity, Case): End");

            return retValue;
        }

        /// <summary>
        /// Insert/Update Document
        /// </summary>
        /// <param name="dcDocument">Document</param>
        /// <param name="documentEntity">Document core entity</param>
        /// <param name="dcCase">Case</param>
        /// <returns>Document</returns>
        private Document InsertUpdateDocument(Document dcDocument, DocumentDto documentEntity, Case dcCase)
        {
            // Maps the request onto the found document or a new one, then inserts or updates it.
            // The document is linked to the case unless the request is marked empty, and the link
            // call runs for updates as well.
            logger.Debug("InsertUpdateDocument: Start");
            var isInsert = dcDocument == null;
            dcDocument = dcDocument ?? new Document();
            dcDocument = ConnectMapper.MapToConnectEntity(documentEntity, dcDocument);

            if (isInsert)
            {
                // On insert, an identifier equal to the external id is cleared. The stored
                // document is then not saved with its external id as its own identifier.
                if (dcDocument.Identifier == dcDocument.ExternalId)
                {
                    dcDocument.Identifier = string.Empty;
                }

                // The collection comes from the document type, so a new document lands in the
                // collection configured for that type.
                dcDocument.CollectionIdentifier = DocumentAdapter.FindDocumentCollectionIdentifier(documentEntity.DocumentType);
                dcDocument = DocumentAdapter.Insert(dcDocument);
                // Recorded for RollBack. Only inserts are tracked, so updates are never undone.
                this.insertedDocument = dcDocument;
                this.StepsDone |= VelviViaProcessSteps.Document;
            }
            else
            {
                dcDocument = DocumentAdapter.Update(dcDocument);
            }


            // Runs for both inserts and updates, so an updated document is linked to the case
            // again.
            if (!documentEntity.IsEmpty)
            {
                DocumentAdapter.Link(dcCase, dcDocument);
            }

            logger.Debug("InsertUpdateDocument: End");
            return dcDocument;
        }

        /// <summary>
        /// Insert/Update File
        /// </summary>
        /// <param name="dcFile">Document</param>
        /// <param name="fileEntity">File core entity</param>
        /// <param name="dcDocument">Document</param>
        /// <returns>File</returns>
        private File InsertUpdateFile(File dcFile, FileDto fileEntity, Document dcDocument)
        {
            // Stores the file record before uploading the content, so the upload always has a
            // persisted record to attach to. The upload runs for updates too.
            logger.Debug("InsertUpdateFile(Document): Start");

            var isInsert = dcFile == null;
            dcFile = dcFile ?? new File();
          
           

            dcFile = ConnectMapper.MapToConnectEntity(dcDocument: dcDocument, fileEntity: fileEntity, dcFile: dcFile);
            // The adapter's returned record replaces the mapped one. The upload therefore targets
            // the stored file, not the local object.
            dcFile = isInsert ? this.FileAdapter.Insert(dcFile) : this.FileAdapter.Update(dcFile);

            this.FileAdapter.Upload(fileEntity, dcFile);
            logger.Debug("InsertUpdateFile(Document): End");
            return dcFile;
        }

        /// <summary>
        /// Process CaseDocuemnt
        /// </summary>
        /// <param name="documentEntity">Document DTO</param>
        /// <param name="dcCase">Case Entity</param>
        /// <returns>Document core entity</returns>
        private DocumentDto ProcessCaseDocument(DocumentDto documentEntity, Case dcCase)
        {
            // Mirrors ProcessDocument for case-document mode and keeps the same file rules. Here
            // the mapper ties the document to the case through dcCase, and no customers are
            // processed for the document.
            logger.Debug("ProcessCaseDocument(DocumentEntity, Case): Start");
            var documentResult = this.FindCaseDocument(documentEntity);

            if (documentResult.File != null && documentEntity.FileList != null && documentEntity.FileList.Count() > 1)
            {
                throw new ConnectBusinessException("BE130415");
            }

            if (documentResult.File != null && documentResult.CaseDocument == null)
            {
                throw new ConnectBusinessException("BE130402");
            }

          
            // No insert flag is kept here. Unlike the plain document path, this path does not call
            // ProcessCustomer afterwards.
            CaseDocument dcDocument = InsertUpdateCaseDocument(documentResult.CaseDocument, documentEntity, dcCase);
            DocumentDto retValue = ConnectMapper.MapToStUFZKNEntity(dcDocument);

            if ((documentEntity.FileList != null) && documentEntity.FileList.Any())
            {
                logger.DebugFormat("Document.FileList Count '{0}'", documentEntity.FileList.Count);
                if (documentEntity.FileList.Count == 1)
                {
                    logger.Debug("FileName: " + documentEntity.FileList[0].Name);
                    this.ProcessFile(documentEntity.FileList[0], dcDocument, retValue, documentResult.File);
                }
                else
                {
                    foreach (var fileEntity in documentEntity.FileList)
                    {
                        this.ProcessFile(fileEntity, dcDocument, retValue, null);
                    }
                }
            }

            if (dcCase != null)
            {
                this.FillDefaultValuesExtraField(dcDocument, documentEntity, dcCase.Identifier);
            }

            logger.Debug("ProcessCaseDocument(DocumentEntity, Case): End");

            return retValue;
        }


        /// <summary>
        /// Stores the file, adds its DTO to the result and sets the result's ExternalId to the
        /// file's. With several files the last one wins: files A then B leave B's external id.
        /// </summary>
        private void ProcessFile(FileDto fileEntity, CaseDocument dcDocument, DocumentDto retValue, File dcFile)
        {
            dcFile = InsertUpdateFile(dcFile, fileEntity, dcDocument);
            retValue.FileList.Add(ConnectMapper.MapToStUFZKNEntity(dcFile));
            retValue.ExternalId = dcFile.ExternalId;
        }
        /// <summary>
        /// Same steps as the CaseDocument overload. The declared type of dcDocument decides which
        /// InsertUpdateFile overload runs.
        /// </summary>
        private void ProcessFile(FileDto fileEntity, Document dcDocument, DocumentDto retValue, File dcFile)
        {
            dcFile = InsertUpdateFile(dcFile, fileEntity, dcDocument);
            retValue.FileList.Add(ConnectMapper.MapToStUFZKNEntity(dcFile));
            retValue.ExternalId = dcFile.ExternalId;
        }

        /// <summary>
        /// Insert/Update CaseDocument
        /// </summary>
        /// <param name="dcCaseDocument">CaseDocument</param>
        /// <param name="documentEntity">DocumentDto core entity</param>
        /// <param name="dcCase">Case</param>
        /// <returns>Document</returns>
        private CaseDocument InsertUpdateCaseDocument(CaseDocument dcCaseDocument, DocumentDto documentEntity, Case dcCase)
        {
            // Unlike InsertUpdateDocument, there is no collection lookup and no separate link
            // step, because the mapper receives the case. Inserts are still recorded for RollBack.
            logger.Debug("InsertUpdateCaseDocument: Start");
            var isInsert = dcCaseDocument == null;
            dcCaseDocument = dcCaseDocument ?? new CaseDocument();
            dcCaseDocument = ConnectMapper.MapToConnectEntity(documentEntity, dcCaseDocument, dcCase);

            if (isInsert)
            {
                // Same rule as for plain documents: an identifier equal to the external id is
                // cleared before insert.
                if (dcCaseDocument.Identifier == dcCaseDocument.ExternalId)
                {
                    dcCaseDocument.Identifier = string.Empty;
                }

                dcCaseDocument = CaseDocumentAdapter.Insert(dcCaseDocument);
                this.insertedDocument = dcCaseDocument;
                this.StepsDone |= VelviViaProcessSteps.Document;
            }
            else
            {
                dcCaseDocument = CaseDocumentAdapter.Update(dcCaseDocument);
            }

            
            logger.Debug("InsertUpdateCaseDocument: End");

            return dcCaseDocument;
        }

        /// <summary>
        /// Insert/Update File
        /// </summary>
        /// <param name="dcFile">Document</param>
        /// <param name="fileEntity">File core entity</param>
        /// <param name="dcDocument">Document</param>
        /// <returns>File</returns>
        private File InsertUpdateFile(File dcFile, FileDto fileEntity, CaseDocument dcDocument)
        {
            logger.Debug("InsertUpdateFile(CaseDocument): Start");

            var isInsert = dcFile == null;
            dcFile = dcFile ?? new File();

            // caseDocument: true is the only difference from the Document overload. It tells the
            // mapper the parent is a case document.
            dcFile = ConnectMapper.MapToConnectEntity(dcDocument: dcDocument, fileEntity: fileEntity, dcFile: dcFile, caseDocument: true);
            dcFile = isInsert ? this.FileAdapter.Insert(dcFile) : this.FileAdapter.Update(dcFile);

            this.FileAdapter.Upload(fileEntity, dcFile);

            logger.Debug("InsertUpdateFile(CaseDocument): End");
            return dcFile;
        }

        /// <summary>
        /// Retrive Document By ExternalId
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <param name="key">Filter Key</param>
        /// <returns>DocumentEntity</returns>
        private DocumentDto RetriveDocumentByExternalId(FilterDto filter, string key, LinkedObjectEnum linkedObjectEntity, bool caseDocumentEnabled)
        {
            // Looks the id up as a document UniqueId with the adapter for the current mode. When
            // found, the owning case is resolved, access is validated (which throws when denied),
            // requested children are added and every file of the document is appended. Returns
            // null when nothing matches.
            logger.Debug("RetriveDocumentByExternalId: Start");

            DocumentDto retValue = null;
            string documentExternalId = filter.Filters[key];

            logger.DebugFormat("Finding document with external id '{0}'....", documentExternalId);

            var inputDocumentEntity = new DocumentDto { UniqueId = documentExternalId };
            // Both adapters are called through a DTO whose only field set is UniqueId, so the
            // lookup uses that id alone.
            var documentEntity = caseDocumentEnabled ? CaseDocumentAdapter.FindDocument(inputDocumentEntity) : DocumentAdapter.FindDocument(inputDocumentEntity);

            if (documentEntity != null)
            {
                Case dcCase;
                CaseDocument dcCaseDocument = null;
                if (caseDocumentEnabled)
                {
                    dcCaseDocument = (CaseDocument)documentEntity;
                    // Uses the case already attached to the case document when there is one, and
                    // asks the store only otherwise.
                    dcCase = dcCaseDocument.Case ?? CaseAdapter.FindCaseByDocument(dcCaseDocument);
                }
                else
                {
                    dcCase = CaseAdapter.FindCaseByDocument(documentEntity);
                }

                retValue = ConnectMapper.MapToStUFZKNEntity(documentEntity);
                this.ValidateAccessToDocument(retValue, filter, dcCase);
                FetchChildren(linkedObjectEntity, documentEntity, retValue);

                // Files are appended without downloading. A FilePath is filled only on the file-id
                // path, when LinkedObjectEnum.File is requested.
                var fileEntities = caseDocumentEnabled ? CaseDocumentAdapter.FindFileByDocument(dcCaseDocument) : DocumentAdapter.FindFileByDocument(documentEntity);
                foreach (File document in fileEntities)
                {
                    retValue.FileList.Add(ConnectMapper.MapToStUFZKNEntity(document));
                }
            }

            logger.Debug("RetriveDocumentByExternalId: End");

            return retValue;
        }

        /// <summary>
        /// Retrive File By ExternalId
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <param name="key">Filter Key</param>
        /// <param name="linkedObjectEntity">LinkedObjectEnum</param>
        /// <param name="caseDocumentEnabled">Case Document Access enabled</param>
        /// <returns>DocumentEntity</returns>
        private DocumentDto RetriveFileByExternalId(FilterDto filter, string key, LinkedObjectEnum linkedObjectEntity, bool caseDocumentEnabled)
        {
            // The id is tried first as a file id. A found file must lead to a document, or the
            // call throws. When no file matches, the id is tried as a document id instead. The
            // result carries only the matched file.
            logger.Debug("RetriveFileByExternalId: Start");

            DocumentDto retValue = null;
            Document documentEntity;
            string fileExternalId = filter.Filters[key];

            logger.DebugFormat("Finding file with external id '{0}'....", fileExternalId);
            File dcFile = FileAdapter.FindFile(fileExternalId);
            if (dcFile != null)
            {
                logger.DebugFormat("Finding CaseDocument linked to file with external id '{0}'....", fileExternalId);
                // The link from file to document is tried first. The collection-identifier lookup
                // is the fallback for files whose link does not resolve.
                documentEntity = caseDocumentEnabled ? CaseDocumentAdapter.FindDocumentByFile(dcFile) : DocumentAdapter.FindDocumentByFile(dcFile);
                if (documentEntity == null)
                {
                    logger.DebugFormat("Finding CaseDocument with unique id...");
                    documentEntity = caseDocumentEnabled ? CaseDocumentAdapter.FindDocumentById(dcFile.CollectionIdentifier, dcFile.ParentCollectionIdentifier) : DocumentAdapter.FindDocumentById(dcFile.CollectionIdentifier, dcFile.ParentCollectionIdentifier);
                }

                if (documentEntity == null)
                {
                    throw new ConnectBusinessException("BE130402");
                }
            }
            else
            {
                var documentEntityFilter = new DocumentDto { UniqueId = fileExternalId };
                logger.DebugFormat("Finding CaseDocument with external id '{0}'....", fileExternalId);
                // With no matching file, the id is treated as a document UniqueId. In that case
                // dcFile stays null and the result keeps the mapper's file list.
                documentEntity = caseDocumentEnabled ? CaseDocumentAdapter.FindDocument(documentEntityFilter) : DocumentAdapter.FindDocument(documentEntityFilter);
            }

            if (documentEntity != null)
            {
                Case dcCase;
                if (caseDocumentEnabled)
                {
                    CaseDocument dcCaseDocument = (CaseDocument)documentEntity;

                    dcCase = dcCaseDocument.Case ?? CaseAdapter.FindCaseByDocument(dcCaseDocument);
                }
                else
                {
                    dcCase = CaseAdapter.FindCaseByDocument(documentEntity);
                }

                retValue = ConnectMapper.MapToStUFZKNEntity(documentEntity);
                this.ValidateAccessToDocument(retValue, filter, dcCase);
                FetchChildren(linkedObjectEntity, documentEntity, retValue);

                if (dcFile != null)
                {
                    FileDto fileEntity = ConnectMapper.MapToStUFZKNEntity(dcFile);

                    // FilePath is filled only when the caller asked for file content through
                    // LinkedObjectEnum.File. Otherwise only metadata is returned.
                    if ((linkedObjectEntity & LinkedObjectEnum.File) == LinkedObjectEnum.File)
                    {
                        fileEntity.FilePath = FileAdapter.DownloadFile(dcFile);
                    }

                    // Replacing the list means a file lookup returns just that file, not the
                    // document's other files.
                    retValue.FileList = new List<FileDto> { fileEntity };
                }
            }

            logger.Debug("RetriveFileByExternalId: End");

            return retValue;
        }

        /// <summary>
        /// Validate access to document
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="dcCase">The Dorneno case entity.</param>
        private void ValidateAccessToDocument(DocumentDto documentEntity, FilterDto filter, Case dcCase)
        {
            // Web senders need a published document, a confidentiality level allowed by
            // configuration and a case that is not archived. BackOffice senders need the
            // application registered for the case type. Any other sender type is denied with a
            // ConnectBusinessException.
            logger.Debug("ValidateAccessToDocument: Start");

            string applicationCode = filter.Filters["ApplicationCode"];
            string senderType = filter.Filters["SenderType"];

            // SkipApplicationCode, compared case-insensitively, bypasses every check below.
            if (applicationCode.ToUpperInvariant() != "SkipApplicationCode".ToUpperInvariant())
            {
                SystemDto systemEntity = new SystemDto { Application = applicationCode };

                logger.DebugFormat(
                    "SenderType={0} Document.IsProcesed={1} Document.IsPublished={2} Case.IsArchived={3}",
                    senderType,
                    documentEntity.IsProcessed,
                    documentEntity.IsPublished,
                    dcCase.IsArchived);

                var hasAccess = false;
                // The null-conditional operator sends a missing SenderType to the denial branch
                // instead of throwing here.
                if (senderType?.ToUpperInvariant() == "Web".ToUpperInvariant())
                {
                    if (documentEntity.IsPublished.HasValue && documentEntity.IsPublished.Value && this.CheckForConfidentiality(dcCase) && !dcCase.IsArchived)
                    {
                        hasAccess = true;
                    }
                }
                else if (senderType?.ToUpperInvariant() == "BackOffice".ToUpperInvariant() && this.CheckForRegisteredCaseType(dcCase.Identifier, systemEntity))
                {
                    hasAccess = true;
                }

                if (!hasAccess)
                {
                    logger.InfoFormat("Case {0} is either not subscribed for application {1} or Confidentiality is not found", dcCase.CaseNumber, filter.Filters["ApplicationCode"]);
                    throw new ConnectBusinessException("BE120006", filter.Filters["ApplicationCode"]);
                }
            }

            logger.Debug("ValidateAccessToDocument: End");
        }

        private List<DocumentDto> FetchByCaseNumber(FilterDto filter, string key, bool caseDocumentEnabled, Case dcCase = null)
        {
            // Uses the supplied case, or looks one up by the filter value under key. An unknown
            // case yields an empty list. When access is not granted, a ConnectBusinessException is
            // thrown.
            logger.Debug("RetriveDocuments by case number: Starts");
            var retValue = new List<DocumentDto>();

            if (dcCase == null)
            {
                dcCase = CaseAdapter.FindCase(filter.Filters[key]);
            }

            if (dcCase != null)
            {
                bool isSendValid = false;

                // WEB senders, or callers that have set CheckForSubscription to Done, skip the
                // registration check. Everyone else needs the application registered as initiator
                // or subscriber of the case's type.
                if ((filter.Filters["SenderType"] != null &&
                     filter.Filters["SenderType"].ToString(CultureInfo.InvariantCulture).ToUpperInvariant() == "WEB")
                    || (filter.Filters["CheckForSubscription"] == "Done"))
                {
                    isSendValid = true;
                }
                else
                {
                    isSendValid = CheckForRegisteredCaseType(dcCase, filter.Filters["ApplicationCode"]);
                }

                if (isSendValid)
                {
                    if (caseDocumentEnabled)
                    {
                        // In case-document mode one call returns every linked case document with
                        // its files, keyed by the document entity. Files are added only when the
                        // array is non-empty; otherwise FileList stays as the mapper built it.
                        Dictionary<Entity, File[]> caseDocuments = FileAdapter.GetLinkedFiles(dcCase);
                        foreach (var entry in caseDocuments)
                        {
                            var caseDoc = entry.Key as CaseDocument;
                            logger.DebugFormat("CaseDocument identifier {0}", caseDoc.Identifier);

                            File[] fileEntities = entry.Value;
                            var document = ConnectMapper.MapToStUFZKNEntity(caseDoc);
                            if (fileEntities != null && fileEntities.Any())
                            {
                                logger.DebugFormat("Total linked files {0}", fileEntities.Count());
                                document.FileList = new List<FileDto>();

                                foreach (var fileEntity in fileEntities)
                                {
                                    logger.DebugFormat("File identifier {0}", fileEntity.Identifier);
                                    logger.DebugFormat("File collectionIdentifier {0}", fileEntity.CollectionIdentifier);
                                    FileDto file = ConnectMapper.MapToStUFZKNEntity(fileEntity);
                                    document.FileList.Add(file);
                                }
                            }
                            retValue.Add(document);
                        }
                    }
                    else
                    {
                        // Plain document mode fetches files per document, which costs one extra
                        // call for each document of the case.
                        foreach (Document documentEntity in DocumentAdapter.FindDocumentsByCase(dcCase))
                        {
                            logger.Debug("Find file: Starts");
                            File[] fileEntities = DocumentAdapter.FindFileByDocument(documentEntity);
                            var document = ConnectMapper.MapToStUFZKNEntity(documentEntity);

                            // Any non-null array replaces FileList, even an empty one. In that
                            // case the DTO ends up with an empty list instead of the mapper's.
                            if (fileEntities != null)
                            {
                                document.FileList = new List<FileDto>();
                                foreach (var fileEntity in fileEntities)
                                {
                                    FileDto file = ConnectMapper.MapToStUFZKNEntity(fileEntity);
                                    document.FileList.Add(file);
                                }

                                logger.DebugFormat("Total files found is {0} ", document.FileList.Count);
                            }
                            retValue.Add(document);
                        }
                    }
                }
                else
                {
                    logger.InfoFormat("Case {0} is not subscribed for application {1}", dcCase.CaseNumber, filter.Filters["ApplicationCode"]);
                    throw new ConnectBusinessException("BE120006", filter.Filters["ApplicationCode"]);
                }
            }
            logger.Debug("RetriveDocuments by case number: Ends");
            return retValue;
        }

        private void FillDefaultValuesExtraField(Document document, DocumentDto documentEntity, string caseIdentifier)
        {
            // With CheckDefaultValues on, the case is read again by identifier and a blank subject
            // is filled from the case type. Extra fields are then taken from the case's XmlMessage
            // and the document is saved. With it off, only dynamic extended properties from the
            // request are applied, and the document is saved only when there are any.
            logger.Debug("FillDefaultValuesExtraField:Start");

            if (this.configurationProvider.CheckDefaultValues)
            {
                logger.Info("Check and fill default values and extra fields.");
                var dcCase = this.CaseAdapter.FindCase(caseIdentifier);
                var caseEntity = this.ConnectMapper.MapToStUFZKNEntity(dcCase);

                if (dcCase != null)
                {
                    var dcCasetype = this.CaseAdapter.FindCaseTypeByCase(dcCase);

                    if (dcCasetype != null)
                    {
                        var caseTypeDescription = dcCasetype.Description;

                        if (string.IsNullOrWhiteSpace(document.Subject))
                        {
                            // A subject is set only when blank. For example, case type description
                            // 'Permit' gives 'Aanvraag Permit'.
                            document.Subject = "Aanvraag " + caseTypeDescription;
                        }
                    }
                }

                // The extra fields come from the case's XmlMessage, not from the document request.
                ConnectMapper.ExtractAndMapExtendedProperties(document, caseEntity.XmlMessage);
                DocumentAdapter.Update(document);
                logger.Info("Document updated with default values.");
            }
            else
            {
                // Saved only when at least one property results, which avoids an empty update.
                var extendedPropertyValues = ConnectMapper.GetDynamicExtendedProperties(document, documentEntity);
                if (extendedPropertyValues.Any())
                {
                    document.ExtendedProperties = extendedPropertyValues;
                    DocumentAdapter.Update(document);
                    logger.Info("Document updated with dynamic extended properties.");
                }
                else
                {
                    logger.Info("There is no dynamic extended properties for Document to update.");
                }
            }

            logger.Debug("FillDefaultValuesExtraField:End");
        }

        private void FetchChildren(LinkedObjectEnum linkedObjectEntity, Document dcDocument, DocumentDto documentEntity)
        {
            // Chooses the child loader from the runtime type. Case documents load only their case,
            // while plain documents can also load citizens, companies and employees.
            var caseDocument = dcDocument as CaseDocument;
            if (caseDocument != null)
            {
                this.FetchCaseDocumentChildren(linkedObjectEntity, caseDocument, documentEntity);
            }
            else
            {
                this.FetchDocumentChildren(linkedObjectEntity, dcDocument, documentEntity);
            }
        }

        private void FetchDocumentChildren(LinkedObjectEnum linkedObjectEntity, Document dcDocument, DocumentDto documentEntity)
        {
            logger.Debug("FindChildren: Start");
            // Each flag is tested on its own, so any combination of children can be requested. The
            // case type is taken from the case or looked up.
            if ((linkedObjectEntity & LinkedObjectEnum.Case) == LinkedObjectEnum.Case)
            {
                logger.Debug("Find Case: Start");
                var legacyCase = CaseAdapter.FindCaseByDocument(dcDocument);
                documentEntity.LinkedCase = ConnectMapper.MapToStUFZKNEntity(legacyCase);
                var caseType = GetCaseType(legacyCase, CaseAdapter);
                if (caseType != null)
                {
                    documentEntity.LinkedCase.CaseType = ConnectMapper.MapToStUFZKNEntity(caseType);
                }

                logger.Debug("Find Case: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Citizen) == LinkedObjectEnum.Citizen)
            {
                logger.Debug("Find Citizen: Start");
                var legacyCitizenList = CustomerAdapter.FindCitizensByDocument(dcDocument);
                var citizenList = ConnectMapper.MapToStUFZKNEntity(legacyCitizenList);
                documentEntity.PersonList = citizenList;
                logger.Debug("Find Citizen: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Company) == LinkedObjectEnum.Company)
            {
                logger.Debug("Find Company: Start");
                var companiesList = CustomerAdapter.FindCompaniesByDocument(dcDocument);
                var companyList = ConnectMapper.MapToStUFZKNEntity(companiesList);
                documentEntity.CompanyList = companyList;
                logger.Debug("Find Comapny: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Employee) == LinkedObjectEnum.Employee)
            {
                logger.Debug("Find Employee: Start");
                var employeeList = CustomerAdapter.FindEmployeesByDocument(dcDocument);
                var employeeEntityList = ConnectMapper.MapToStUFZKNEntity(employeeList);
                documentEntity.EmployeeList = employeeEntityList;
                logger.Debug("Find Employee: End");
            }

            logger.Debug("FindChildren: End");
        }

        private void FetchCaseDocumentChildren(LinkedObjectEnum linkedObjectEntity, CaseDocument dcCaseDocument, DocumentDto documentEntity)
        {
            logger.Debug("FindChildren: Start");
            // Case documents only support the Case child. Customer flags in linkedObjectEntity are
            // ignored here.
            if ((linkedObjectEntity & LinkedObjectEnum.Case) == LinkedObjectEnum.Case)
            {
                logger.Debug("Find Case: Start");
                var legacyCase = CaseAdapter.FindCaseByDocument(dcCaseDocument);
                documentEntity.LinkedCase = ConnectMapper.MapToStUFZKNEntity(legacyCase);
                var caseType = GetCaseType(legacyCase, CaseAdapter);
                if (caseType != null)
                {
                    documentEntity.LinkedCase.CaseType = ConnectMapper.MapToStUFZKNEntity(caseType);
                }

                logger.Debug("Find Case: End");
            }

            logger.Debug("FindChildren: End");
        }

        #region find

        /// <summary>
        /// Find document from file.
        /// </summary>
        /// <param name="file">File</param>
        /// <returns></returns>
        private Document FindDocumentFromFile(File file, bool caseDocumentEnabled)
        {
            // Throws when the file is null and when it has no parent document, so a non-null
            // return always has a parent.
            logger.Debug("FindDocumentFromFile: Start");
            if (file == null)
            {
                logger.ErrorFormat("File not found.");
                throw new ConnectBusinessException("BE130402");
            }

            // The parent is found from the file's collection identifier and parent collection
            // identifier. The adapter used depends on the mode passed in.
            var document = caseDocumentEnabled ? CaseDocumentAdapter.FindDocumentById(file.CollectionIdentifier, file.ParentCollectionIdentifier) : DocumentAdapter.FindDocumentById(file.CollectionIdentifier, file.ParentCollectionIdentifier);
            if (document == null)
            {
                logger.ErrorFormat("File is not linked to any document.");
                throw new ConnectBusinessException("BE130402");
            }

            logger.Debug("FindDocumentFromFile: End");
            return document;
        }

        /// <summary>
        /// Find file.
        /// </summary>
        /// <returns></returns>
        private File FindFile(DocumentDto documentEntity)
        {
            // A blank UniqueId throws. Otherwise the file is looked up by that id alone.
            if (string.IsNullOrWhiteSpace(documentEntity.UniqueId))
            {
                throw new ConnectBusinessException("BE130412");
            }

            logger.DebugFormat("Document (file) unique id = {0}", documentEntity.UniqueId);
            var documentCollectionIdentifier = configurationProvider.DocumentCollectionIdentifier;

            return FileAdapter.FindFile(documentEntity.UniqueId);
        }

        /// <summary>
        /// Find case document and its file.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <returns>CaseDocumentResult</returns>
        private CaseDocumentResult FindCaseDocument(DocumentDto documentEntity)
        {
            // Returns an empty result, with both members null, when UniqueId is blank; callers
            // treat a null CaseDocument as not found. File is set only when the id named a file;
            // otherwise CaseDocument comes from one of the fallbacks.
            logger.Debug("FindCaseDocument : start");
            var result = new CaseDocumentResult();
            var documentCollectionIdentifier = configurationProvider.DocumentCollectionIdentifier;

            if (!string.IsNullOrWhiteSpace(documentEntity.UniqueId))
            {
                logger.DebugFormat("Document (file) unique id = {0}", documentEntity.UniqueId);
                // First tries the id as a file of a case document in the configured document
                // collection. The file's parent then becomes the CaseDocument.
                result.File = FileAdapter.FindFile(documentEntity.UniqueId, documentCollectionIdentifier, "CASEDOCUMENT");
                if (result.File != null)
                {
                    result.CaseDocument = CaseDocumentAdapter.FindDocumentById(result.File.CollectionIdentifier, result.File.ParentCollectionIdentifier);
                }
                else
                {
                    logger.Debug("File not found. Searching for CaseDocument.");
                    // When no file matches, the DTO is used as a case-document lookup.
                    result.CaseDocument = CaseDocumentAdapter.FindDocument(documentEntity);
                    if (result.CaseDocument == null)
                    {
                        logger.DebugFormat("Searching CaseDocument with ExternalId  = {0}", documentEntity.ExternalId);
                        // The last fallback uses the DTO's ExternalId, not its UniqueId, within
                        // the configured collection.
                        result.CaseDocument = CaseDocumentAdapter.FindDocumentById(documentEntity.ExternalId, documentCollectionIdentifier);
                    }
                }
            }
            else
            {
                logger.Debug("Skipped Document/File searching as UniqueId is not provided");
            }

            logger.Debug("FindCaseDocument : end");
            return result;
        }

        /// <summary>
        /// Find document and its file.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        /// <returns>DocumentResult</returns>
        internal DocumentResult FindDocument(DocumentDto documentEntity)
        {
            // Same shape as FindCaseDocument, but for plain documents. There is no ExternalId
            // fallback. It is internal rather than private, so other types in the assembly can
            // call it.
            logger.Debug("FindDocument: Start");
            var result = new DocumentResult();

            if (!string.IsNullOrWhiteSpace(documentEntity.UniqueId))
            {
                logger.DebugFormat("Document (file) unique id = {0}", documentEntity.UniqueId);
                // The collection comes from the DTO's document type, so a lookup with a wrong type
                // searches the wrong collection.
                var documentCollectionIdentifier = DocumentAdapter.FindDocumentCollectionIdentifier(documentEntity.DocumentType);
                result.File = FileAdapter.FindFile(documentEntity.UniqueId, documentCollectionIdentifier, "DOCUMENT");
                if (result.File != null)
                {
                    result.Document = DocumentAdapter.FindDocumentById(result.File.CollectionIdentifier, result.File.ParentCollectionIdentifier);
                }
                else
                {
                    logger.Debug("File not found. Searching for document.");
                    result.Document = DocumentAdapter.FindDocument(documentEntity);
                }
            }
            else
            {
                logger.Debug("Skipped Document/File searching as UniqueId is not provided");
            }

            logger.Debug("FindDocument: end");
            return result;
        }
        #endregion

        #endregion Document

        #region case

        /// <summary>
        /// Process Case
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="isNewRequest">Flag represents that it's new case request or not</param>
        /// <returns>Case core entity</returns>
        public CaseDto ProcessCase(CaseDto caseEntity, bool isNewRequest)
        {
            // Finds the case by UniqueId, chooses its type, then updates or inserts it. Extended
            // properties, customers, documents, the BAG object and sub, main and related cases
            // follow in that order. Documents must come after the insert because ProcessDocument
            // looks the case up by its stored identifier.
            logger.Debug("ProcessCase : Start");
            CaseType caseType = null;
            Case dcCase = new Case();

            if (caseEntity.CaseType != null)
            {
                logger.DebugFormat("Case type code is {0}", caseEntity.CaseType.Code);
            }

            // An empty request only creates a bare case in the configured collection. It skips all
            // mapping and linking.
            if (caseEntity.IsEmpty)
            {
                dcCase.CollectionIdentifier = configurationProvider.CaseCollectionIdentifier;
                dcCase = CaseAdapter.Insert(dcCase);
            }
            else
            {
                dcCase = CaseAdapter.FindCase(caseEntity.UniqueId);

                // The stored case type is reused when the request names none or the same code,
                // which saves a lookup. A different code in the request triggers a new lookup.
                // With no type in the request and none stored, caseType stays null.
                if ((caseEntity.CaseType == null && dcCase != null && dcCase.CaseType != null) || ((caseEntity.CaseType != null && dcCase != null && dcCase.CaseType != null) && caseEntity.CaseType.Code == dcCase.CaseType.Identifier))
                {
                    caseType = dcCase.CaseType;
                }
                else if (caseEntity.CaseType != null)
                {
                    caseType = CaseAdapter.FindCaseType(caseEntity);
                }

                // A found case counts as existing only when it has a stored unique id. Otherwise a
                // new Case is built and inserted.
                if (dcCase != null && !string.IsNullOrEmpty(dcCase.DornenoUniqueID))
                {
                    dcCase = ProcessExistingCase(caseEntity, dcCase, CaseAdapter, caseType);
                }
                else
                {
                    dcCase = new Case();
                    dcCase = ProcessNewCase(caseEntity, dcCase, CaseAdapter, caseType);
                }

                // The adapter's result replaces dcCase, so later steps work with the stored state.
                dcCase = UpdateExtendedProperties(dcCase, caseEntity);
                ProcessCustomer(caseEntity, dcCase, isNewRequest);
                ProcessDocument(caseEntity, dcCase.Identifier);
                ProcessBAGObject(caseEntity, dcCase);
                LinkSubCase(caseEntity, CaseAdapter, dcCase);
                LinkMainCase(caseEntity, CaseAdapter, dcCase);
                LinkRelatedCase(caseEntity, CaseAdapter, dcCase);
            }

            if (dcCase != null)
            {
                // caseEntity is replaced by the mapped stored case, so the caller receives stored
                // values rather than its own request. The chosen case type is mapped separately
                // and set on the result.
                caseEntity = ConnectMapper.MapToStUFZKNEntity(dcCase);
                if (caseType != null)
                {
                    caseEntity.CaseType = ConnectMapper.MapToStUFZKNEntity(caseType);
                }

                logger.InfoFormat("Case is inserted/updated with Identifier {0}", caseEntity.UniqueId);
            }

            logger.Debug("ProcessCase : End");

            return caseEntity;
        }

        public CaseDto DeleteCase(CaseDto caseEntity)
        {
            // Throws when the case does not exist, and when the delete reports failure.
            var dcCase = CaseAdapter.FindCase(caseEntity.UniqueId);
            if (dcCase == null)
            {
                throw new ConnectBusinessException("BE130106", caseEntity.UniqueId);
            }

            if (!CaseAdapter.DeleteCase(dcCase))
            {
                throw new ConnectBusinessException("BE130114", dcCase.Identifier);
            }

            // Only core details are mapped for the deleted case.
            return ConnectMapper.ToDtoCoreDetails(dcCase);
        }

        /// <summary>
        /// Update Status
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <returns>Case core entity</returns>
        public CaseDto UpdateCaseStatus(CaseDto caseEntity)
        {
            // A blank UniqueId skips the lookup. The case must be found with a stored unique id,
            // or a ConnectBusinessException is thrown. The request DTO is returned with Number set
            // by ProcessCaseStatus.
            logger.Debug("UpdateCaseStatus : Start");
            var dcCase = new Case();

            if (!string.IsNullOrWhiteSpace(caseEntity.UniqueId))
            {
                dcCase = CaseAdapter.FindCase(caseEntity.UniqueId);
            }

            if (dcCase != null && !string.IsNullOrEmpty(dcCase.DornenoUniqueID))
            {
                this.ProcessCaseStatus(caseEntity, dcCase, CaseAdapter);
            }
            else
            {
                throw new ConnectBusinessException("BE130106", caseEntity.UniqueId);
            }

            logger.Debug("UpdateCaseStatus : End");
            return caseEntity;
        }

        /// <summary>
        /// Unlink Case
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <returns>Case core entity</returns>
        public CaseDto ProcessCaseUnlink(CaseDto caseEntity)
        {
            // Removes links listed in the request from an existing case. Related cases lose their
            // reference links first, then matching citizens, companies, employees and
            // organisational units are unlinked. Entries that are not found or not linked are
            // ignored; only a missing target case throws.
            logger.Debug("ProcessCaseUnlink : Start");
            logger.DebugFormat("CaseEntity uniqueid {0}", caseEntity.UniqueId);
            var dcCase = new Case();
            if (!string.IsNullOrWhiteSpace(caseEntity.UniqueId))
            {
                dcCase = CaseAdapter.FindCase(caseEntity.UniqueId);
            }

            if (dcCase != null && !string.IsNullOrEmpty(dcCase.DornenoUniqueID))
            {
                
                logger.Debug("Unlink related cases start..");
                // Related cases that cannot be found are skipped without error.
                foreach (CaseDto relatedCase in caseEntity.RelatedCases)
                {
                    Case relatedDcCase = CaseAdapter.FindCase(relatedCase.UniqueId);
                    if (relatedDcCase != null)
                    {
                        CaseAdapter.UnlinkCase(dcCase, relatedDcCase, EntityRelationType.Reference);
                    }
                }
                logger.Debug("Unlink related cases completed.");

                // Each customer list is handled only when present and non-empty. The helpers
                // compare it against what is currently linked.
                if (caseEntity.PersonList?.Any() == true)
                {
                    UnlinkCitizens(caseEntity, dcCase);
                }

                if (caseEntity.CompanyList?.Any() == true)
                {
                    UnlinkCompanies(caseEntity, dcCase);
                }

                if (caseEntity.EmployeeList?.Any() == true)
                {
                    UnlinkEmployees(caseEntity, dcCase);
                }

                if (caseEntity.OrganisationalUnitList?.Any() == true)
                {
                    UnlinkOrganisationalUnits(caseEntity, dcCase);
                }
            }
            else
            {
                throw new ConnectBusinessException("BE130106", caseEntity.UniqueId);
            }

            logger.Debug("ProcessCaseUnlink : End");
            return caseEntity;
        }

        private void UnlinkCitizens(CaseDto caseEntity, Case dcCase)
        {
            // Only citizens currently linked to the case are candidates. All matches are unlinked
            // in one call.
            logger.Debug("Unlink citizen starts..");
            var citizenList = CustomerAdapter.FindCitizensByCase(dcCase);
            if (citizenList.Any())
            {
                // A linked citizen matches when some request person has a non-blank BSN equal to
                // its identifier or its citizen service number.
                var newCitizenList = citizenList.FindAll(x => caseEntity.PersonList.Exists(y => !string.IsNullOrWhiteSpace(y.BsnNumber) && (y.BsnNumber == x.Identifier || y.BsnNumber == x.CitizenServiceNumber)));
                logger.DebugFormat("Total citizen to Unlink : {0}", newCitizenList.Count());

                if (newCitizenList.Any())
                {
                    logger.DebugFormat("Unlinking Citizen(s) : {0} ", string.Join(",", newCitizenList.Select(x => $"{x.Identifier}|{x.DornenoUniqueID}").ToList()));
                    CaseAdapter.UnlinkEntities(dcCase, newCitizenList.ToArray());
                }
            }

            logger.Debug("Unlink citizen completed.");
        }

        private void UnlinkCompanies(CaseDto caseEntity, Case dcCase)
        {
            logger.Debug("Unlink companies starts..");
            var companyList = CustomerAdapter.FindCompaniesByCase(dcCase);
            if (companyList.Any())
            {
                // Commercial request companies match on SofiNumber and non-commercial ones on
                // chamber of commerce sub number. Matches are collected and unlinked in one call.
                var newCompanyList = new List<CompanyNHR>();

                foreach (var companyNHR in companyList)
                {
                    // TryParse leaves 0 for a missing or non-numeric value; for example '12AB'
                    // gives 0. The next check treats 0 as no number.
                    int.TryParse(VelviViaUtilities.GetExtendedPropertyStringValue(companyNHR.ExtendedProperties.ToList(), "SofiNumber"), out int sofinumber);

                    if (sofinumber != 0 || !string.IsNullOrEmpty(companyNHR.ChamberOfCommerceSubNumber))
                    {
                        // A company with neither a non-zero number nor a sub number never reaches
                        // this check, so it is never unlinked.
                        if (caseEntity.CompanyList.Exists(c => (c.CompanyType == CompanyType.Commercial && c.SofiNumber == sofinumber)
                            || (c.CompanyType == CompanyType.NonCommercial && c.ChamberOfCommerceSubNumber == companyNHR.ChamberOfCommerceSubNumber)))
                        {
                            newCompanyList.Add(companyNHR);
                        }
                    }
                }

                logger.DebugFormat("Total companies to Unlink : {0}", newCompanyList.Count());

                if (newCompanyList.Any())
                {
                    logger.DebugFormat("Unlinking companies : {0} ", string.Join(",", newCompanyList.Select(x => $"{x.Identifier}|{x.DornenoUniqueID}").ToList()));
                    CaseAdapter.UnlinkEntities(dcCase, newCompanyList.ToArray());
                }
            }

            logger.Debug("Unlink companies completed.");
        }

        private void UnlinkEmployees(CaseDto caseEntity, Case dcCase)
        {
            logger.Debug("Unlink employee starts..");
            var employeeList = CustomerAdapter.FindEmployeesByCase(dcCase);
            if (employeeList.Any())
            {
                // Employees match on a non-blank Identifier equal to the linked employee's
                // identifier.
                var newEmployeeList = employeeList.FindAll(x => caseEntity.EmployeeList.Exists(y => !string.IsNullOrWhiteSpace(y.Identifier) && y.Identifier == x.Identifier));
                logger.Debug($"Total employee(s) to unlink : {newEmployeeList.Count}");

                if (newEmployeeList.Any())
                {
                    logger.DebugFormat("Unlinking Employee(s) : {0} ", string.Join(",", newEmployeeList.Select(x => string.Format("{0}|{1}", x.Identifier, x.DornenoUniqueID)).ToList()));
                    CaseAdapter.UnlinkEntities(dcCase, newEmployeeList.ToArray());
                }
            }

            logger.Debug("Unlink employee completed.");
        }

        private void UnlinkOrganisationalUnits(CaseDto caseEntity, Case dcCase)
        {
            logger.Debug("Unlink organisational unit starts..");
            var organisationalUnitList = CustomerAdapter.FindOrgUnitsByCase(dcCase);
            if (organisationalUnitList.Any())
            {
                // Organisational units match the same way as employees: on a non-blank Identifier
                // equal to the linked unit's.
                var newOrganisationalUnitList = organisationalUnitList.FindAll(x => caseEntity.OrganisationalUnitList.Exists(y => !string.IsNullOrWhiteSpace(y.Identifier) && y.Identifier == x.Identifier));
                logger.Debug($"Total organisational unit(s) to unlink: {newOrganisationalUnitList.Count}");

                if (newOrganisationalUnitList.Any())
                {
                    logger.DebugFormat("Unlinking organisational units: {0} ", string.Join(",", newOrganisationalUnitList.Select(x => $"{x.Identifier}|{x.DornenoUniqueID}").ToList()));
                    CaseAdapter.UnlinkEntities(dcCase, newOrganisationalUnitList.ToArray());
                }
            }

            logger.Debug("Unlink organisational unit completed.");
        }

        /// <summary>
        /// Writes the audit.
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <returns>CaseDto</returns>
        /// <exception cref="ConnectBusinessException">BECodeAudit</exception>
        public CaseDto WriteAudit(CaseDto caseEntity)
        {
            // The case must exist with a stored unique id. The Audit text is first compared with
            // the case's FeedBack property and saved there when different. It is then written as
            // an audit entry.
            logger.DebugFormat("Writting AuditLog for CaseEntity uniqueid {0}", caseEntity.UniqueId);
            var dcCase = new Case();
            if (!string.IsNullOrWhiteSpace(caseEntity.UniqueId))
            {
                dcCase = CaseAdapter.FindCase(caseEntity.UniqueId);
            }

            if (dcCase != null && !string.IsNullOrEmpty(dcCase.DornenoUniqueID))
            {
                // Feedback runs first, so a failing feedback update stops the method before the
                // audit entry is written.
                ProcessCaseFeedback(caseEntity, dcCase, CaseAdapter);
                WriteAudit(dcCase, caseEntity.Audit);
            }
            else
            {
                throw new ConnectBusinessException("BE130106", caseEntity.UniqueId);
            }

            logger.Debug("WriteAudit : End");

            return caseEntity;
        }

        public List<CaseDto> RetriveCase(FilterDto filter, LinkedObjectEnum linkedObjectEntity)
        {
            // Each filter key is handled in order. CaseNumber adds its case directly after its own
            // access checks. The customer keys first collect cases where the entity is initiator,
            // then FetchChildren keeps the ones the sender may see. A null filter returns an empty
            // list.
            logger.Debug("RetriveCase: Start");

            if (filter != null)
            {
                if (filter.Filters["SenderType"] != null)
                {
                    logger.DebugFormat(
                        "The OrganisationType is {0}",
                        filter.Filters["SenderType"].ToUpperInvariant());
                }
            }

            var caseEntities = new List<CaseDto>();
            // All company keys share one CompanyDto, so a later key also searches with numbers set
            // by earlier ones. For example, SofiNumber handled after TradeRegistrationNumber
            // searches with both.
            var companyEntity = new CompanyDto();

            if (filter != null)
            {
                for (int index = 0; index < filter.Filters.Count; index++)
                {
                    string key = filter.Filters.Keys[index];
                    List<Case> dcCases = null;
                    // Built from the current filter values before the switch. FetchChildren
                    // receives this instance and writes CaseNumber and CheckForSubscription into
                    // it.
                    var cloneFilter = new FilterDto(filter.Filters);

                    switch (key)
                    {
                        case "CaseNumber":
                            this.RetrieveCaseByCaseNumber(filter, linkedObjectEntity, CaseAdapter, key, caseEntities);
                            break;
                        case "BSNNumber":
                            logger.Debug("RetriveCase by BSN number: Start");
                            dcCases = this.FindCaseByBSN(filter.Filters[key]);
                            logger.Debug("RetriveCase by BSN number: End");
                            break;
                        case "BSNNumber|StUFZKNCitizen":
                            logger.Debug("RetriveCase by BSN number passed as Identificatiee: Start");
                            // "BSNNumber".Length + 1 is 10, which skips the name and the '|'. The
                            // remainder, "StUFZKNCitizen", is passed on as the citizen collection
                            // identifier.
                            var identificatieeName = key.Substring("BSNNumber".Length + 1);
                            dcCases = this.FindCaseByBSNAsIdentificatee(filter.Filters[key], identificatieeName);
                            logger.Debug("RetriveCase by BSN number passed as Identificatiee: End");
                            break;
                        case "TradeRegistrationNumber":
                            logger.Debug("RetriveCase by Trade registration number: Start");
                            // An unparsable value leaves 0, and that 0 is still used for the
                            // search.
                            int.TryParse(filter.Filters[key], out int tradeRegistrationNumber);
                            companyEntity.TradeRegistrationNumber = tradeRegistrationNumber;
                            dcCases = this.FindCaseByCompany(companyEntity);
                            logger.Debug("RetriveCase by Trade registration number: End");
                            break;
                        case "ChamberOfCommerceSubNumber":
                            logger.Debug("RetriveCase by ChamberOfCommerceSubNumber: Start");
                            companyEntity.ChamberOfCommerceSubNumber = filter.Filters[key];
                            dcCases = this.FindCaseByCompany(companyEntity);
                            logger.Debug("RetriveCase by ChamberOfCommerceSubNumber: End");
                            break;
                        case "SofiNumber":
                            logger.Debug("RetriveCase by SofiNumber: Start");
                            int.TryParse(filter.Filters[key], out int sofiNumber);
                            companyEntity.SofiNumber = sofiNumber;
                            dcCases = this.FindCaseByCompany(companyEntity);
                            logger.Debug("RetriveCase by SofiNumber: End");
                            break;
                        case "EmployeeIdentificatie":
                            logger.Debug("Retrieving linked Cases by Employee Identifier...");
                            var employeeEntity = new EmployeeDto { Identifier = filter.Filters[key] };
                            dcCases = this.FindCaseByEmployee(employeeEntity);
                            break;
                        case "OrganisationalUnitIdentificatie":
                            logger.Debug("Retrieving linked cases by Organisational Unit Identifier...");
                            var orgUnitEntity = new OrganisationalUnitDto { Identifier = filter.Filters[key] };
                            dcCases = this.FindCaseByOrgUnit(orgUnitEntity);
                            break;
                    }

                    // Only these keys fill dcCases. CaseNumber has already added its results
                    // itself, so it is left out here.
                    if (key == "BSNNumber"
                        || key == "TradeRegistrationNumber"
                        || key == "ChamberOfCommerceSubNumber"
                        || key == "SofiNumber"
                        || key == "EmployeeIdentificatie"
                        || key == "OrganisationalUnitIdentificatie"
                        || key == "BSNNumber|StUFZKNCitizen")
                    {
                        if (dcCases != null && dcCases.Any())
                        {
                            logger.Info($"'{dcCases.Count}' Case(s) found for {key}:'{filter.Filters[key]}'.");
                            this.FetchChildren(cloneFilter, linkedObjectEntity, dcCases, CaseAdapter, caseEntities);
                        }
                    }
                }
            }

            logger.Debug("RetriveCase: Ends");
            return caseEntities;
        }

        /// <summary>
        /// Finds the case by company.
        /// </summary>
        /// <param name="companyEntity">The company entity.</param>
        /// <returns>Case List</returns>
        public List<Case> FindCaseByCompany(CompanyDto companyEntity)
        {
            // A company that is not found gives an empty list. Any failure is logged and rethrown
            // as ConnectBusinessException with 'Company' and the SofiNumber.
            logger.Debug("FindCaseByCompany:Starts");
            var caseList = new List<Case>();

            try
            {
                var companyNHR = CustomerAdapter.FindCompany(companyEntity: companyEntity, isQueryRequest: true);

                if (companyNHR != null)
                {
                    caseList = this.FindLinkedCases(companyNHR);
                }
            }
            catch (Exception err)
            {
                logger.Error(err, err);
                throw new ConnectBusinessException("BE130001", "Company", companyEntity.SofiNumber);
            }

            logger.Debug("FindCaseByCompany:End");
            return caseList;
        }

        /// <summary>
        /// Finds the case by BSN.
        /// </summary>
        /// <param name="bsnNumber">The BSN number.</param>
        /// <param name="citizenCollectionIdentifier">CollectionIdentifier of the citizen entity (optional)</param>
        /// <returns>Case List</returns>
        public List<Case> FindCaseByBSN(string bsnNumber, string citizenCollectionIdentifier = null)
        {
            // Looks the citizen up, optionally within one collection, and returns up to
            // MaxCaseResults cases where the citizen is initiator or has no role. Any failure
            // becomes a ConnectBusinessException with the BSN.
            logger.Debug("FindCaseByBSN(bsnNumber): Starts");
            var caseList = new List<Case>();

            try
            {
                var citizenEntity = new PersonDto();
                citizenEntity.BsnNumber = bsnNumber;
                // Source is set to Parse before the citizen lookup.
                citizenEntity.Source = AddressSourceTypeDto.Parse;

                Citizen dcCitizen = CustomerAdapter.FindCitizen(citizenEntity, null, citizenCollectionIdentifier);

                if (dcCitizen != null)
                {
                    caseList = FindLinkedCases(dcCitizen);
                    IEnumerable<string> cases = caseList.Select(x => x.Identifier);
                    logger.DebugFormat("Cases = {0}", string.Join("|", cases));
                }
            }
            catch (Exception err)
            {
                logger.Error(err, err);
                throw new ConnectBusinessException("BE130001", "Citizen", bsnNumber);
            }

            logger.Debug("FindCaseByBSN(bsnNumber): Ends");
            return caseList;
        }

        /// <summary>
        /// Finds the case by BSN as Identificatiee.
        /// </summary>
        /// <param name="bsnNumber">The BSN number.</param>
        /// <param name="citizenCollectionIdentifier">The Citizen collection identifier.</param>
        /// <returns>Case List</returns>
        public List<Case> FindCaseByBSNAsIdentificatee(string bsnNumber, string citizenCollectionIdentifier)
        {
            // Passes the collection identifier that RetriveCase takes from the key name to
            // FindCaseByBSN.
            logger.Debug("FindCaseByBSNAsIdentificatee(bsnNumber, citizenCollectionIdentifier): Starts");
            var caseList = FindCaseByBSN(bsnNumber, citizenCollectionIdentifier);
            logger.Debug("FindCaseByBSNAsIdentificatee(bsnNumber, citizenCollectionIdentifier): Ends");
            return caseList;
        }

        public List<Case> FindCaseByEmployee(EmployeeDto empEntity)
        {
            // Finds the employee by identifier and returns linked cases under the same initiator
            // and limit rules. Failures become a ConnectBusinessException with the identifier.
            logger.Debug("FindCaseByEmployee:Starts");

            List<Case> caseList = new List<Case>();
            try
            {
                Person dcEmployee = CustomerAdapter.FindEmployee(empEntity);

                if (dcEmployee != null)
                {
                    caseList = this.FindLinkedCases(dcEmployee);
                }
            }
            catch (Exception err)
            {
                logger.Error(err, err);
                throw new ConnectBusinessException("BE130001", "Employee", empEntity.Identifier);
            }

            logger.Debug("FindCaseByEmployee:End");
            return caseList;
        }

        public List<Case> FindCaseByOrgUnit(OrganisationalUnitDto orgUnitEntity)
        {
            // Same pattern for organisational units: cases are paged and filtered by initiator
            // role, and errors are rethrown with the identifier.
            logger.Debug("FindCaseByOrgUnit:Starts");

            var caseList = new List<Case>();
            try
            {
                var dcCompany = this.CustomerAdapter.FindOrgUnit(orgUnitEntity);

                if (dcCompany != null)
                {
                    caseList = this.FindLinkedCases(dcCompany);
                }
            }
            catch (Exception err)
            {
                logger.Error(err, err);
                throw new ConnectBusinessException("BE130001", "Organisational Unit", orgUnitEntity.Identifier);
            }

            logger.Debug("FindCaseByOrgUnit:End");
            return caseList;
        }

        private bool IsInitiator(Role role)
        {
            // A null role counts as initiator, so entities linked without a role keep their cases.
            var isInitiator = false;
            if (role != null)
            {
                var rolEndDate = ConnectMapper.GetValue(role.EndDate);

                // A role counts only when its name equals RoleType.Initiator and it has no end
                // date, or one later than local now. An end date of yesterday excludes the case.
                if (role.Name == RoleType.Initiator.ToString() &&
                    (!rolEndDate.HasValue || rolEndDate > DateTime.Now))
                {
                    isInitiator = true;
                }
            }
            else
            {
                isInitiator = true;
            }

            return isInitiator;
        }

        private void RetrieveCaseByCaseNumber(FilterDto filter, LinkedObjectEnum linkedObjectEntity, CaseAdapter caseAdapter, string key, List<CaseDto> caseEntities)
        {
            // A missing case is only logged and nothing is added. Accepted cases get their
            // children and their sub, main and related cases before being added.
            logger.Debug("RetriveCase by case number: Start");
            Case dcCase = caseAdapter.FindCase(filter.Filters[key]);

            if (dcCase != null)
            {
                logger.DebugFormat("Application code is : {0}", filter.Filters["ApplicationCode"]);

                // Unless SkipApplicationCode is given, Web senders need a matching confidentiality
                // level and BackOffice senders a registered case type. Every other sender throws.
                if (filter.Filters["ApplicationCode"].ToUpperInvariant() != "SkipApplicationCode".ToUpperInvariant())
                {
                    logger.DebugFormat("Application code is not equal to SkipApplicationCode");
                    logger.DebugFormat("CaseEntity.CaseSystems ");
                    string senderType = filter.Filters["SenderType"]?.ToUpperInvariant();

                    if (senderType == "Web".ToUpperInvariant())
                    {
                        if (CheckForConfidentiality(dcCase))
                        {
                            var caseEntity = ConnectMapper.MapToStUFZKNEntity(dcCase);
                            this.FindChildren(filter, linkedObjectEntity, dcCase, caseAdapter, caseEntity);
                            this.FindLinkedSubcases(dcCase, caseEntity);
                            this.FindLinkedMaincase(dcCase, caseEntity);
                            this.FindLinkedRelatedcases(dcCase, caseEntity);
                            caseEntities.Add(caseEntity);
                        }
                        else
                        {
                            logger.Info("Confidentiality is not matched with ConfidentialityLevel value");
                            throw new ConnectBusinessException("BE120006", filter.Filters["ApplicationCode"]);
                        }
                    }
                    else if (senderType == "BackOffice".ToUpperInvariant() &&
                             CheckForRegisteredCaseType(dcCase, filter.Filters["ApplicationCode"]))
                    {
                        var caseEntity = ConnectMapper.MapToStUFZKNEntity(dcCase);
                        this.FindChildren(filter, linkedObjectEntity, dcCase, caseAdapter, caseEntity);
                        FindLinkedSubcases(dcCase, caseEntity);
                        FindLinkedMaincase(dcCase, caseEntity);
                        FindLinkedRelatedcases(dcCase, caseEntity);
                        caseEntities.Add(caseEntity);
                    }
                    else
                    {
                        logger.InfoFormat("Case {0} is either not subscribed for application {1} or Confidentiality is not found", dcCase.CaseNumber, filter.Filters["ApplicationCode"]);
                        throw new ConnectBusinessException("BE120006", filter.Filters["ApplicationCode"]);
                    }
                }
                else
                {
                    logger.Debug("Skipped registered application code.");
                    var caseEntity = ConnectMapper.MapToStUFZKNEntity(dcCase);
                    // Marks the filter so FetchByCaseNumber, reached through FindChildren when
                    // documents are requested, does not run the registration check that
                    // SkipApplicationCode bypasses.
                    filter.Filters.Add("CheckForSubscription", "Done"); // Setting the filter dictionary to skip the registered app code check
                    this.FindChildren(filter, linkedObjectEntity, dcCase, caseAdapter, caseEntity);
                    FindLinkedSubcases(dcCase, caseEntity);
                    FindLinkedMaincase(dcCase, caseEntity);
                    FindLinkedRelatedcases(dcCase, caseEntity);
                    caseEntities.Add(caseEntity);
                }
            }
            else
            {
                logger.InfoFormat("No case found with case number {0}", filter.Filters[key]);
            }

            logger.Debug("RetriveCase by case number: Ends");
        }

        /// <summary>
        /// Process New Case
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="dcCase">Case</param>
        /// <param name="caseAdapter">Case Adapter</param>
        /// <param name="caseType">CaseType</param>
        /// <returns>Case core entity</returns>
        private Case ProcessNewCase(CaseDto caseEntity, Case dcCase, CaseAdapter caseAdapter, CaseType caseType)
        {
            // Maps the request onto a fresh case. On insert, an identifier equal to the external
            // id is cleared, as for documents.
            dcCase = this.MapToConnectEntity(caseEntity, dcCase, caseType);

            if (dcCase.Identifier == dcCase.ExternalId)
            {
                dcCase.Identifier = string.Empty;
            }

            dcCase = caseAdapter.Insert(dcCase);

            // Recorded so RollBack can delete this case. Only ProcessNewCase sets these two
            // fields.
            this.insertedCase = dcCase;
            this.StepsDone |= VelviViaProcessSteps.Case;

            return dcCase;
        }

        /// <summary>
        /// Process Existing Case
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="dcCase">Dorneno Case</param>
        /// <param name="caseAdapter">Case Adapter</param>
        /// <param name="caseType">CaseType</param>
        /// <returns>Case core entity</returns>
        private Case ProcessExistingCase(CaseDto caseEntity, Case dcCase, CaseAdapter caseAdapter, CaseType caseType)
        {
            logger.DebugFormat("Case entity found with case id  {0}", dcCase.Identifier);

            // A processed case is reopened only when the request carries an ActualEndDate equal to
            // DateTime.MinValue. Any other request, including one without an end date, throws.
            if (dcCase.IsProcessed)
            { // case closed... reopen conditions
                if (caseEntity.ActualEndDate.HasValue && caseEntity.ActualEndDate == DateTime.MinValue)
                {
                    logger.InfoFormat("Case[Id={0}] is in 'Processed(closed)' state. Reopening the Case, as provided 'EndDate' is empty.", dcCase.Identifier);
                }
                else
                {
                    throw new ConnectBusinessException("BE130108", true, dcCase.Identifier);
                }
            }


            // Mapping runs after the processed check, so a rejected request never changes the
            // loaded case.
            dcCase = this.MapToConnectEntity(caseEntity, dcCase, caseType);
            dcCase = this.UpdateCase(caseAdapter, caseEntity, dcCase);

            logger.Debug("Case updated successfully");
            return dcCase;
        }

        private Case MapToConnectEntity(CaseDto caseEntity, Case dcCase, CaseType caseType)
        {
            // An existing collection identifier is kept. Only a blank one is filled from
            // configuration.
            if (string.IsNullOrWhiteSpace(dcCase.CollectionIdentifier))
            {
                dcCase.CollectionIdentifier = configurationProvider.CaseCollectionIdentifier;
            }

            logger.DebugFormat("Case CollectionIdentifier {0}", dcCase.CollectionIdentifier);
            return ConnectMapper.MapToConnectEntity(caseEntity, dcCase, caseType);
        }

        /// <summary>
        /// Update Case
        /// </summary>
        /// <param name="caseAdapter">The case adapter.</param>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="dcCase">Case</param>
        /// <returns>Case</returns>
        private Case UpdateCase(CaseAdapter caseAdapter, CaseDto caseEntity, Case dcCase)
        {
            // The case type comes from the case itself, else from the request, else from the
            // store's type-for-case lookup.
            var caseType = dcCase.CaseType;

            if (caseType == null)
            {
                caseType = caseAdapter.FindCaseType(caseEntity);
            }

            if (caseType == null)
            {
                caseType = caseAdapter.FindCaseTypeByCase(dcCase);
            }

            dcCase.CaseType = caseType;
            dcCase = caseAdapter.Update(dcCase);

            // When the case returned by the update has no type, the type is linked explicitly.
            if (dcCase.CaseType == null)
            {
                caseAdapter.Link(dcCase, caseType);
            }

            return dcCase;
        }

        private Case MapToConnectEntityForStatus(CaseDto caseEntity, Case dcCase)
        {
            // Unlike MapToConnectEntity, the collection identifier is always overwritten with the
            // configured value.
            dcCase.CollectionIdentifier = configurationProvider.CaseCollectionIdentifier;
            dcCase = ConnectMapper.MapToConnectEntityForStatus(caseEntity, dcCase);
            return dcCase;
        }

        private Case MapToConnectEntityForFeedback(CaseDto caseEntity, Case dcCase)
        {
            logger.Debug("MapToConnectEntityForFeedback:Start");
            dcCase.CollectionIdentifier = configurationProvider.CaseCollectionIdentifier;

            dcCase = ConnectMapper.MapToConnectEntityForFeedback(caseEntity, dcCase);
            logger.Debug("MapToConnectEntityForFeedback:End");

            return dcCase;
        }

        private string GetExistingFeedBackValue(Case dcCase)
        {
            logger.Debug("GetOldFeedBackValue : Start");
            // Returns an empty string when the case has no extended properties.
            string oldFeedBackValue = string.Empty;

            if (dcCase.ExtendedProperties != null && dcCase.ExtendedProperties.Any())
            {
                oldFeedBackValue = VelviViaUtilities.GetExtendedPropertyStringValue(dcCase.ExtendedProperties.ToList(), "FeedBack");
            }

            logger.Debug("GetOldFeedBackValue : End");
            return oldFeedBackValue;
        }

        private void CheckAndFillDefaultValuesForCase(Case dcCase)
        {
            // Only blank fields are filled. Description comes from the case type, empty when there
            // is none; status and channel come from configuration.
            if (string.IsNullOrWhiteSpace(dcCase.Description))
            {
                string caseTypeDescription = dcCase.CaseType != null ? dcCase.CaseType.Description : string.Empty;
                dcCase.Description = caseTypeDescription;
            }

            if (string.IsNullOrWhiteSpace(dcCase.Status))
            {
                dcCase.Status = configurationProvider.DefaultStatus;
            }

            if (string.IsNullOrWhiteSpace(dcCase.Channel))
            {
                dcCase.Channel = configurationProvider.DefaultChannel;
            }
        }

        private void FetchChildren(FilterDto filter, LinkedObjectEnum linkedObjectEntity, List<Case> dcCases, CaseAdapter caseAdapter, List<CaseDto> caseEntities)
        {
            // Maps all cases first and pairs them by index with the mapped list. Web senders keep
            // non-archived cases with an allowed confidentiality level, and BackOffice senders
            // keep cases whose type is registered. Others are logged and skipped without an
            // exception, unlike on the CaseNumber path.
            logger.Debug("FetchChildrensOfCase: Start");
            List<CaseDto> caseEntityList = ConnectMapper.MapToStUFZKNEntity(dcCases);
            for (int caseIndex = 0; caseIndex < dcCases.Count; caseIndex++)
            {
                logger.DebugFormat("Dorneno case identifier = {0} and case entity identifier = {1}", dcCases[caseIndex].Identifier, caseEntityList[caseIndex].Number);
                // A pair is processed only when the stored identifier equals the mapped Number.
                if (dcCases[caseIndex].Identifier == caseEntityList[caseIndex].Number)
                {
                    CaseDto caseEntity = caseEntityList[caseIndex];
                    Case dcCase = dcCases[caseIndex];
                    logger.DebugFormat(
                        "The OrganisationType is {0}",
                        filter.Filters["SenderType"].ToUpperInvariant());
                    if (filter.Filters["SenderType"].ToUpperInvariant() == "Web".ToUpperInvariant()
                        && CheckForConfidentiality(dcCase))
                    {
                        logger.DebugFormat("Archieved {0}", dcCases[caseIndex].IsArchived);
                        if (!dcCase.IsArchived)
                        {
                            logger.Debug("Findforcase");
                            // Setting CheckForSubscription stops the document fetch inside
                            // FindChildren from repeating the access check already made here.
                            filter.Filters["CaseNumber"] = dcCase.Identifier;
                            filter.Filters["CheckForSubscription"] = "Done"; // Setting the filter dictionary to skip the registered app code check
                            this.FindChildren(filter, linkedObjectEntity, dcCase, caseAdapter, caseEntity);
                            caseEntities.Add(caseEntity);
                        }
                    }
                    else if (filter.Filters["SenderType"].ToUpperInvariant() == "BackOffice".ToUpperInvariant()
                             && CheckForRegisteredCaseType(dcCase, filter.Filters["ApplicationCode"]))
                    {
                        logger.Debug("Findforcase");
                        filter.Filters["CaseNumber"] = dcCase.Identifier;
                        filter.Filters["CheckForSubscription"] = "Done"; // Setting the filter dictionary to skip the registered app code check
                        this.FindChildren(filter, linkedObjectEntity, dcCase, caseAdapter, caseEntity);
                        caseEntities.Add(caseEntity);
                    }
                    else
                    {
                        // Skipped cases are logged only, so a search returns the accessible subset
                        // instead of failing.
                        logger.InfoFormat("Case {0} is either not subscribed for application {1} or Confidentiality is not found", dcCase.CaseNumber, filter.Filters["ApplicationCode"]);
                    }
                }
            }

            logger.Debug("FetchChildrensOfCase: End");
        }

        private void FindChildren(FilterDto filter, LinkedObjectEnum linkedObjectEntity, Case dcCase, CaseAdapter caseAdapter, CaseDto caseEntity)
        {
            // Each LinkedObjectEnum flag adds one kind of child, and the flags are independent.
            // Customers are mapped together with their role on this case, which costs one role
            // lookup per customer.
            logger.Debug("FindChildren: Start");
            if ((linkedObjectEntity & LinkedObjectEnum.CaseType) == LinkedObjectEnum.CaseType)
            {
                logger.Debug("FindCaseType: Start");
                var caseType = GetCaseType(dcCase, caseAdapter);

                if (caseType != null)
                {
                    if (caseEntity != null)
                    {
                        caseEntity.CaseType = ConnectMapper.MapToStUFZKNEntity(caseType);
                    }
                }
                else
                {
                    logger.Debug("Case Type is null");
                }

                logger.Debug("FindCaseType: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Citizen) == LinkedObjectEnum.Citizen)
            {
                logger.Debug("FindCitizen: Start");

                // One role lookup runs per linked citizen, so the cost grows with the number of
                // linked citizens.
                var legacyCitizenList = CustomerAdapter.FindCitizensByCase(dcCase).Select(dcCitizen => ConnectMapper.MapToStUFZKNEntity(dcCitizen, CustomerAdapter.FindLinkedRole(dcCitizen, dcCase))).ToList();
                caseEntity.PersonList = legacyCitizenList;

                logger.DebugFormat("caseEntity.PersonList count : {0}", caseEntity.PersonList.Count);
                logger.Debug("FindCitizen: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Company) == LinkedObjectEnum.Company)
            {
                logger.Debug("FindCompany: Start");
                var legacyCompanyList = CustomerAdapter.FindCompaniesByCase(dcCase).Select(dcCompany => ConnectMapper.MapToStUFZKNEntity(dcCompany, CustomerAdapter.FindLinkedRole(dcCompany, dcCase))).ToList();
                caseEntity.CompanyList = legacyCompanyList;
                logger.Debug("FindCompany: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Document) == LinkedObjectEnum.Document)
            {
                logger.Debug("FindDocument: Start");
                // The case is passed on, so the document fetch does not look it up again.
                caseEntity.DocumentList = this.RetriveDocumentsByCase(filter, linkedObjectEntity, dcCase);
                logger.Debug("FindDocument: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.BAGObject) == LinkedObjectEnum.BAGObject)
            {
                logger.Debug("FindBAGObject: Start");
                // The BAG object is mapped from whatever the adapter returns for this case.
                var dcBagObject = BagObjectAdapter.FindBAGEntityByCase(dcCase);
                caseEntity.BAGObject = ConnectMapper.MapToStUFZKNEntity(dcBagObject);
                logger.Debug("FindBAGObject: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Decision) == LinkedObjectEnum.Decision)
            {
                logger.Debug("FindDecision: Start");
                var dcCaseDecisionList = CaseDecisionAdapter.FindDecisionsByCase(dcCase);
                // The decision list is replaced, and stays empty when the case has no decisions.
                caseEntity.CaseDecisionList = new List<CaseDecisionDto>();
                foreach (var dcCaseDecision in dcCaseDecisionList)
                {
                    var caseDecisionDto = ConnectMapper.MapToStUFZKNEntity(dcCaseDecision);
                    caseEntity.CaseDecisionList.Add(caseDecisionDto);
                }

                logger.Debug("FindDecision: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.Employee) == LinkedObjectEnum.Employee)
            {
                logger.Debug("FindEmployee: Start");
                var dcEmployees = CustomerAdapter.FindEmployeesByCase(dcCase);
                caseEntity.EmployeeList = dcEmployees.Select(e =>
                    ConnectMapper.MapToStUFZKNEntity(e, CustomerAdapter.FindLinkedRole(e, dcCase))).ToList();
                logger.DebugFormat("Employee entities count : {0}", caseEntity.EmployeeList.Count);
                logger.Debug("FindEmployee: End");
            }

            if ((linkedObjectEntity & LinkedObjectEnum.OrganisationalUnit) == LinkedObjectEnum.OrganisationalUnit)
            {
                logger.Debug("FindOrganisationalUnit: Start");
                var dcOrgUnits = CustomerAdapter.FindOrgUnitsByCase(dcCase);
                caseEntity.OrganisationalUnitList = dcOrgUnits.Select(e =>
                    ConnectMapper.MapToStUFZKNEntity(e, CustomerAdapter.FindLinkedRole(e, dcCase))).ToList();
                logger.DebugFormat("OrganisationalUnit entities count : {0}", caseEntity.OrganisationalUnitList.Count);
                logger.Debug("FindOrganisationalUnit: End");
            }

            logger.Debug("FindChildren: End");
        }

        /// <summary>
        /// Get Case Type
        /// </summary>
        /// <param name="dcCase">Case</param>
        /// <param name="caseAdapter">CaseAdapter</param>
        /// <returns>CaseType</returns>
        private CaseType GetCaseType(Case dcCase, CaseAdapter caseAdapter)
        {
            // Prefers the case type already loaded on the case, and asks the adapter only
            // otherwise.
            CaseType caseType;

            if (dcCase != null && dcCase.CaseType != null)
            {
                caseType = dcCase.CaseType;
            }
            else
            {
                caseType = caseAdapter.FindCaseTypeByCase(dcCase);
            }

            return caseType;
        }

        /// <summary>
        /// Gets the case type by its identifier.
        /// </summary>
        /// <param name="caseTypeIdentifier">The case type identifier.</param>
        /// <returns>CaseTypeDto</returns>
        public CaseTypeDto GetCaseType(string caseTypeIdentifier)
        {
            // Looks the type up in the configured case-type collection. Any exception is logged
            // and gives null, so a failure looks the same as a missing type.
            logger.Debug("GetCaseType:Starts");
            CaseTypeDto caseTypeEntity = null;

            try
            {
                var dcCaseType = connectEntityService.GetCaseTypeFromCollection(caseTypeIdentifier, configurationProvider.CaseTypeCollectionIdentifier);
                if (dcCaseType != null)
                {
                    caseTypeEntity = ConnectMapper.MapToStUFZKNEntity(dcCaseType);
                }
            }
            catch (Exception err)
            {
                logger.ErrorFormat("Error while getting GetCaseType : {0}", err);
            }

            logger.Debug("GetCaseType:End");
            return caseTypeEntity;
        }

        /// <summary>
        /// Link Sub Case
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="caseAdapter">Case Adapter</param>
        /// <param name="dcCase">Case</param>
        private void LinkSubCase(CaseDto caseEntity, CaseAdapter caseAdapter, Case dcCase)
        {
            // Links each found sub case under this case as a relation link. Unknown sub cases are
            // skipped silently.
            logger.Debug("LinkSubCase: Start");
            if (caseEntity.HasSubCase)
            {
                foreach (CaseDto subCase in caseEntity.SubCases)
                {
                    Case dcSubCase = caseAdapter.FindCase(subCase.UniqueId);
                    if (dcSubCase != null)
                    {
                        logger.DebugFormat("Linking Subcase {0}", subCase.UniqueId);
                        caseAdapter.Link(dcCase, dcSubCase, EntityRelationType.RelationLink);
                    }
                }
            }

            logger.Debug("LinkSubCase: End");
        }

        /// <summary>
        /// Link Main Case
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="caseAdapter">Case Adapter</param>
        /// <param name="dcCase">Case</param>
        private void LinkMainCase(CaseDto caseEntity, CaseAdapter caseAdapter, Case dcCase)
        {
            // For a sub case with a main case, the link runs from the main case to this case.
            logger.Debug("LinkMainCase: Start");
            if (caseEntity.IsSubCase && (caseEntity.MainCase != null))
            {
                Case dcMainCase = caseAdapter.FindCase(caseEntity.MainCase.UniqueId);
                if (dcMainCase != null)
                {
                    logger.DebugFormat("Linking Maincase {0}", caseEntity.MainCase.UniqueId);
                    caseAdapter.Link(dcMainCase, dcCase, EntityRelationType.RelationLink);
                }
                else
                {
                    // An unknown main case throws, unlike unknown sub cases or related cases.
                    throw new ConnectBusinessException("BE130111", caseEntity.MainCase.UniqueId);
                }
            }

            logger.Debug("LinkMainCase: End");
        }

        /// <summary>
        /// Link Related Case
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="caseAdapter">Case Adapter</param>
        /// <param name="dcCase">Case</param>
        private void LinkRelatedCase(CaseDto caseEntity, CaseAdapter caseAdapter, Case dcCase)
        {
            // Links each found related case as a reference. Unknown ones are skipped.
            logger.Debug("LinkRelatedCase: Start");
            if (caseEntity.RelatedCases != null && caseEntity.RelatedCases.Any())
            {
                foreach (CaseDto relatedCase in caseEntity.RelatedCases)
                {
                    Case dcRelatedCase = caseAdapter.FindCase(relatedCase.UniqueId);
                    if (dcRelatedCase != null)
                    {
                        logger.DebugFormat("Linking Relatedcase {0}", relatedCase.UniqueId);
                        caseAdapter.Link(dcCase, dcRelatedCase, EntityRelationType.Reference);
                    }
                }
            }

            logger.Debug("LinkRelatedCase: End");
        }

        /// <summary>
        /// Find case's sub cases.
        /// </summary>
        /// <param name="dcCase">Case</param>
        /// <param name="caseEntity">Case core entity</param>
        private void FindLinkedSubcases(Case dcCase, CaseDto caseEntity)
        {
            // Only a case that is not itself a sub case is checked for sub cases. When none exist,
            // HasSubCase keeps its mapped value.
            logger.Debug("FindLinkedSubcases: Start");
            if (!caseEntity.IsSubCase)
            {
                List<Case> subCaseList = this.CaseAdapter.FindSubcases(dcCase);
                if (subCaseList.Count > 0)
                {
                    caseEntity.HasSubCase = true;
                    caseEntity.SubCases = this.connectMapper.ToDtoCoreDetails(subCaseList);
                }
            }

            logger.Debug("FindLinkedSubcases: End");
        }

        /// <summary>
        /// Find case's related cases.
        /// </summary>
        /// <param name="dcCase">Case</param>
        /// <param name="caseEntity">Case core entity</param>
        private void FindLinkedRelatedcases(Case dcCase, CaseDto caseEntity)
        {
            logger.Debug("FindLinkedRelatedcases: Start");
            // Always replaced with the stored related cases, even when that list is empty.
            caseEntity.RelatedCases = this.connectMapper.ToDtoCoreDetails(this.CaseAdapter.FindRelatedcases(dcCase));
            logger.Debug("FindLinkedRelatedcases: End");
        }

        /// <summary>
        /// Find case's Maincase.
        /// </summary>
        /// <param name="dcCase">Case</param>
        /// <param name="caseEntity">Case core entity</param>
        private void FindLinkedMaincase(Case dcCase, CaseDto caseEntity)
        {
            logger.Debug("FindLinkedMaincase: Start");
            // Only a sub case gets its main case filled in.
            if (caseEntity.IsSubCase)
            {
                caseEntity.MainCase = ConnectMapper.ToDtoCoreDetails(this.CaseAdapter.FindMaincase(dcCase));
            }

            logger.Debug("FindLinkedMaincase: End");
        }

        /// <summary>
        /// Processes the case status.
        /// </summary>
        /// <param name="caseEntity">The case entity.</param>
        /// <param name="dcCase">Dorneno Case</param>
        /// <param name="caseAdapter">The case adapter.</param>
        private void ProcessCaseStatus(CaseDto caseEntity, Case dcCase, CaseAdapter caseAdapter)
        {
            // Maps the status onto the stored case, runs the processed check on the result, saves,
            // and copies the identifier into the request's Number.
            logger.DebugFormat("Case entity found with case id  {0}", dcCase.Identifier);

            dcCase = this.MapToConnectEntityForStatus(caseEntity, dcCase);

            logger.DebugFormat("Status description: {0}", dcCase.Status);
            logger.DebugFormat("Case Identifier: {0}", dcCase.Identifier);

            // Because the check follows the mapping, it looks at the case with the new status
            // applied.
            if (dcCase.IsProcessed)
            {
                throw new ConnectBusinessException("BE130108", true, dcCase.Identifier);
            }

            this.UpdateCase(caseAdapter, caseEntity, dcCase);
            caseEntity.Number = dcCase.Identifier;

            logger.Debug("Case updated successfully");
        }

        /// <summary>
        /// Processes the case feedback.
        /// </summary>
        /// <param name="caseEntity">The case entity.</param>
        /// <param name="dcCase">Dorneno Case</param>
        /// <param name="caseAdapter">The case adapter.</param>
        private void ProcessCaseFeedback(CaseDto caseEntity, Case dcCase, CaseAdapter caseAdapter)
        {
            // Feedback is written only when the case already has a 'FeedBack' extended property.
            // Otherwise the method returns early without updating.
            logger.Debug("ProcessCaseFeedback:Start");
            logger.DebugFormat("Case entity found with case id  {0}", dcCase.Identifier);

            string oldFeedBackValue;
            if (dcCase.ExtendedProperties != null)
            {
                if (dcCase.ExtendedProperties.ToList().Find(i => i.Name == "FeedBack") != null)
                {
                    oldFeedBackValue = this.GetExistingFeedBackValue(dcCase);
                }
                else
                {
                    logger.Debug("Extended Property FeedBack not found. FeedBack is not updated");
                    return;
                }
            }
            else
            {
                logger.Debug("Extended Properties not found. FeedBack is not updated");
                return;
            }

            logger.DebugFormat("Existing  Feedback value for Case{0}", oldFeedBackValue);
            logger.DebugFormat(" New Feedback value for {0}", caseEntity.Audit);
            // Compared ordinally after trimming. ' Done ' and 'Done' count as equal, so nothing is
            // saved; 'done' differs and is saved.
            if (string.CompareOrdinal(oldFeedBackValue.Trim(), caseEntity.Audit.Trim()) != 0)
            {
                dcCase = this.MapToConnectEntityForFeedback(caseEntity, dcCase);

                logger.DebugFormat("Case Identifier: {0}", dcCase.Identifier);

                this.UpdateCase(caseAdapter, caseEntity, dcCase);
                caseEntity.Number = dcCase.Identifier;

                logger.Debug("Case updated successfully");
            }
            else
            {
                logger.Debug("Feedback  is not updated as feedback value is same as old value ");
            }

            logger.Debug("ProcessCaseFeedback:End");
        }

        /// <summary>
        /// Updates the extended properties of the case.
        /// </summary>
        /// <param name="dcCase">Case</param>
        /// <param name="caseEntity">Case core entity</param>
        /// <returns>Case</returns>
        private Case UpdateExtendedProperties(Case dcCase, CaseDto caseEntity)
        {
            logger.Debug("UpdateExtendedProperties(Case): Starts");

            // With CheckDefaultValues on, blank description, status and channel get defaults,
            // extra fields are taken from the request XML and the case is always saved.
            if (configurationProvider.CheckDefaultValues)
            {
                logger.Info("Check and update case with default values.");
                CheckAndFillDefaultValuesForCase(dcCase);
                logger.Info("Fill extra fields from request xml.");
                ConnectMapper.ExtractAndMapExtendedProperties(dcCase, caseEntity.XmlMessage);
                dcCase = CaseAdapter.Update(dcCase);
                logger.Info("Case updated with default values where applicable.");
            }
            else
            {
                // With it off, the dynamic properties from the request are saved, together with a
                // rebuilt VisibleFor when a user is to be removed. The save happens only when
                // there is at least one property.
                var visibleForProperty = GetVisibleForUser(dcCase, caseEntity);
                var extendedProperties = ConnectMapper.GetDynamicExtendedProperties(dcCase, caseEntity);
                if (visibleForProperty != null)
                {
                    extendedProperties.Add(visibleForProperty);
                }

                if (extendedProperties.Any())
                {
                    logger.Debug($"Extended properties to be updated [Count:'{extendedProperties.Count}']");
                    dcCase.ExtendedProperties = extendedProperties;
                    dcCase = CaseAdapter.Update(dcCase);
                }
            }

            logger.Debug("UpdateExtendedProperties(Case): Ends");
            return dcCase;
        }

        /// <summary>
        /// Builds the 'VisibleFor' property without the user requested for removal.
        /// </summary>
        /// <param name="dcCase">Case</param>
        /// <param name="caseEntity">Case core entity</param>
        /// <returns>Changed 'VisibleFor' property or null</returns>
        private ExtendedPropertyValue GetVisibleForUser(Case dcCase, CaseDto caseEntity)
        {
            // Returns null, meaning no change, unless case and request both have extended
            // properties, the request names a RemoveVisibleFor user and the case has a VisibleFor
            // value.
            ExtendedPropertyValue visibleForProperty = null;

            if (dcCase?.ExtendedProperties?.Any() != true)
            {
                return visibleForProperty;
            }

            if (caseEntity?.ExtendedProperties?.Any() != true)
            {
                return visibleForProperty;
            }

            // RemoveVisibleFor is read from the request's extended properties.
            if (!caseEntity.ExtendedProperties.TryGetValue("RemoveVisibleFor", out string removeVisibleFor))
            {
                logger.Debug("There is no user set for 'RemoveVisibleFor' field.");
                return visibleForProperty;
            }

            var currentVisibleFor = VelviViaUtilities.GetExtendedPropertyStringValue(dcCase.ExtendedProperties, "VisibleFor");
            if (string.IsNullOrEmpty(currentVisibleFor))
            {
                logger.Debug("No mapping found in case for property:'VisibleFor'. No changes will be made to the field.");
                return visibleForProperty;
            }

            var newVisibleFor = string.Empty;
            // The stored value is '|'-delimited with bars at both ends. Empty pieces are dropped
            // and each user is compared with the upper-cased name. '|USER1|USER2|' with removal
            // 'user2' gives '|USER1|'; removing the last user gives an empty string.
            var remainingUsers = currentVisibleFor.Split('|').Where(user => !string.IsNullOrEmpty(user) && !user.Equals(removeVisibleFor.ToUpper()));
            if (remainingUsers.Any())
            {
                newVisibleFor = "|" + string.Join("|", remainingUsers) + "|";
            }

            // Compared ignoring case. An unchanged list returns null, so no property is added.
            if (string.Compare(currentVisibleFor, newVisibleFor, true) != 0)
            {
                logger.Debug("'VisibleFor' user(s) list:'" + newVisibleFor + "'. Removed User:'" + removeVisibleFor + "' from field.");
                visibleForProperty = VelviViaUtilities.SetExtendedProperties("VisibleFor", newVisibleFor, ExtendedPropertyEnum.String);
            }
            else
            {
                logger.Debug("No change in 'VisibleFor' field.");
            }

            return visibleForProperty;
        }

        /// <summary>
        /// Processes the BAG object of the case.
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="dcCase">Case</param>
        private void ProcessBAGObject(CaseDto caseEntity, Case dcCase)
        {
            // Every failure is logged and swallowed, so a BAG problem never stops case processing.
            // Nothing happens when the request has no BAG object.
            try
            {
                if (caseEntity.BAGObject == null)
                {
                    return;
                }

                string bagObjectUniqueId = caseEntity.BAGObject.UniqueId;
                // Also skipped when no collection is configured, or when the id does not start
                // with four digits, two upper-case letters and a digit: '1234AB5' passes,
                // '1234ab5' does not. A valid id is linked only when the object is found.
                if (string.IsNullOrWhiteSpace(configurationProvider.BAGObjectCollectionIdentifier))
                {
                    logger.DebugFormat("Not processing BAGObject. Collection identifier for BAGObject entity is not configured.");
                }
                else if (string.IsNullOrWhiteSpace(bagObjectUniqueId) || !Regex.IsMatch(bagObjectUniqueId, "^[0-9]{4}[A-Z]{2}[0-9]{1}"))
                {
                    logger.ErrorFormat("Generated BAGObject.UniqueId [value='{0}'] is not valid. Can't create BAGObject.", bagObjectUniqueId.ToDornenoLogString());
                }
                else
                {
                    logger.DebugFormat("Processing BAGObject.....");
                    var dcBagObject = BagObjectAdapter.FindBAGEntity(caseEntity.BAGObject);
                    if (dcBagObject != null)
                    {
                        BagObjectAdapter.Link(dcCase, dcBagObject);
                    }
                }
            }
            catch (Exception err)
            {
                logger.Error(err, err);
            }
        }

        #region find

        /// <summary>
        /// Find linked cases.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>Case List</returns>
        private List<Case> FindLinkedCases(Entity entity)
        {
            // Pages through linked cases newest first, MaxCaseResults at a time. Only cases where
            // the entity holds an active initiator role, or no role, are kept. Stops when the
            // result is full or a page comes back short.
            logger.Debug("FindLinkedCases:Starts");
            List<Case> retValue = new List<Case>();
            if (entity == null)
            {
                return retValue;
            }

            Entity[] arrEntity = null;
            IEnumerable<Case> casesFound = null;

            Filter filter = new Filter();
            // With a limit of 50, records 0–50 return 50 cases of which 30 qualify, so records
            // 50–100 are read next. If that page holds 20 cases, the loop ends after filtering it.
            for (var start = 0; true; start += MaxCaseResults)
            {
                filter.StartRecord = start;
                filter.EndRecord = start + MaxCaseResults;
                filter.OrderBy = "DateCreated DESC";
                arrEntity = connectEntityService.GetLinkedEntitiesWithFilter(entity, "Case", configurationProvider.CaseCollectionIdentifier, filter);

                logger.Debug($"Cases found:{arrEntity?.Count() ?? 0}");
                if (arrEntity == null || !arrEntity.Any())
                {
                    // An empty page returns at once, which also skips the skipped-cases log below.
                    // An empty first page gives an empty list.
                    return retValue;
                }

                casesFound = arrEntity.OfType<Case>();

                foreach (var dcCase in casesFound)
                {
                    // Stops at the cap even in the middle of a page. The cases kept are the newest
                    // qualifying ones.
                    if (retValue.Count == MaxCaseResults)
                    {
                        logger.Warn($"Maximum Case search limit is:'{MaxCaseResults}'. Returning '{MaxCaseResults}' latest cases ordered by DateCreated.");
                        break;
                    }

                    if (this.IsInitiator(CustomerAdapter.FindLinkedRole(entity, dcCase)))
                    {
                        retValue.Add(dcCase);
                    }
                    else
                    {
                        logger.Debug("Skipped case:'" + dcCase.Identifier + "' as address do not have a valid initiator role.");
                    }
                }

                // A short page means no further records exist.
                if (retValue.Count >= MaxCaseResults || arrEntity.Count() != MaxCaseResults)
                {
                    break;
                }
            }

            if (logger.IsDebugEnabled)
            {
                // casesFound holds only the last page, so this list covers the cases skipped on
                // that page.
                var skippedCases = casesFound.Except(retValue).Select(t => t.Identifier);
                logger.Debug("Skipped Cases:'" + string.Join("|", skippedCases) + "'");
            }

            logger.Debug("FindLinkedCases:End");
            return retValue;
        }
        #endregion
        #endregion case

        #region Subscription

        /// <summary>
        /// Updates the user used for the connect service.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        public void UpdateConnectUser(string userName)
        {
            // Switches the user the entity service acts as for later calls.
            connectEntityService.UpdateUser(userName);
        }

        /// <summary>
        /// Checks whether the case type of the case is registered for the system.
        /// </summary>
        /// <param name="caseEntity">Case core entity</param>
        /// <param name="system">The system.</param>
        /// <returns>True when registered</returns>
        public bool CheckForRegisteredCaseType(CaseDto caseEntity, SystemDto system)
        {
            // Checks the stored case's type first. When that fails, or the case is not found, the
            // type named in the request is checked instead, so a request for a case not yet stored
            // can still pass. A null system gives false.
            logger.Debug("CheckForRegisteredCaseType(CaseEntity): Start");
            var dcCase = CaseAdapter.FindCase(caseEntity.UniqueId);
            var isRegistered = false;

            if (dcCase != null && system != null)
            {
                isRegistered = CheckForRegisteredCaseType(dcCase, system.Application);
            }

            if (!isRegistered)
            {
                // Falls back to the case type named in the request.
                var dcCaseType = CaseAdapter.FindCaseType(caseEntity);
                if (system != null)
                {
                    isRegistered = CheckForRegisteredCaseType(dcCaseType, system.Application);
                }
            }

            logger.Debug("CheckForRegisteredCaseType(CaseEntity): End");
            return isRegistered;
        }

        /// <summary>
        /// Checks whether the case type of the case is registered for the system.
        /// </summary>
        /// <param name="caseIdentifier">The case identifier.</param>
        /// <param name="system">The system.</param>
        /// <returns>True when registered</returns>
        public bool CheckForRegisteredCaseType(string caseIdentifier, SystemDto system)
        {
            // Throws when the case is missing. It then checks the case's type against
            // system.Application.
            var dcCase = CaseAdapter.FindCase(caseIdentifier);
            if (dcCase == null)
            {
                throw new ConnectBusinessException("BE130106", caseIdentifier);
            }

            logger.DebugFormat("Case Identifier {0}", caseIdentifier);
            logger.DebugFormat("Document Entity application code {0}", system.Application);
            return CheckForRegisteredCaseType(dcCase, system.Application);
        }

        private bool CheckForRegisteredCaseType(CaseType dcCaseType, string applicationCode)
        {
            // A null type gives false. Otherwise the application code must equal one of the type's
            // initiators or subscribers, ignoring case: initiators 'APP1,APP2' and code 'app2'
            // count as registered.
            logger.Debug("CheckForRegisteredCaseType(CaseType,applicationCode): Start");
            var unknownCaseTypeCode = configurationProvider.UnknownCaseTypeCode;
            logger.DebugFormat("UnknownCaseTypeCode is {0}", unknownCaseTypeCode);

            if (dcCaseType == null)
            {
                return false;
            }

            // The configured unknown case type code counts as registered for every application.
            if (dcCaseType.Identifier == unknownCaseTypeCode)
            {
                return true;
            }

            var caseTypeEntity = ConnectMapper.MapToStUFZKNEntity(dcCaseType);
            logger.DebugFormat("ApplicationCode is {0}", applicationCode);

            var isRegistered = false;
            // An empty setting falls back to ','.
            var separator = configurationProvider.InitiatorSubscriberSeparator;
            if (string.IsNullOrEmpty(separator))
            {
                separator = ",";
            }

            // Only the first character of the separator is used to split. Initiators are checked
            // before subscribers.
            foreach (var initiator in caseTypeEntity.Initiators.Split(separator[0]))
            {
                if (string.Compare(initiator, applicationCode, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    isRegistered = true;
                    break;
                }
            }

            if (!isRegistered)
            {
                foreach (var subscriber in caseTypeEntity.Subscribers.Split(separator[0]))
                {
                    if (string.Compare(subscriber, applicationCode, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isRegistered = true;
                        break;
                    }
                }
            }

            logger.DebugFormat("Initiator are {0}", caseTypeEntity.Initiators);
            logger.DebugFormat("Subscribers are {0}", caseTypeEntity.Subscribers);
            logger.DebugFormat("IsRegistered : {0}", isRegistered.ToString());
            logger.Debug("CheckForRegisteredCaseType(CaseType,applicationCode): End");
            return isRegistered;
        }

        private bool CheckForRegisteredCaseType(Case dcCase, string applicationCode)
        {
            logger.Debug("CheckForRegisteredCaseType(dcCase,applicationCode): Start");
            var dcCaseType = GetCaseType(dcCase, CaseAdapter);
            var isRegistered = CheckForRegisteredCaseType(dcCaseType, applicationCode);
            logger.Debug("CheckForRegisteredCaseType(dcCase,applicationCode): End");
            return isRegistered;
        }

        private bool CheckForConfidentiality(Case dcCase)
        {
            // True when the case type's confidentiality equals one of the configured levels,
            // ignoring case. No case type, or no configured levels, gives false.
            logger.Debug("checkForConfidentiality: Start");
            var isConfidentialityMatched = false;
            var dcCaseType = GetCaseType(dcCase, CaseAdapter);

            if (dcCaseType != null)
            {
                var caseTypeEntity = ConnectMapper.MapToStUFZKNEntity(dcCaseType);
                if (caseTypeEntity != null)
                {
                    var confidentiality = caseTypeEntity.Confidentiality;
                    logger.DebugFormat("Confidentiality Value in CaseType  {0} ", confidentiality);
                    var confidentialityLevels = configurationProvider.ConfidentialityLevels;
                    if (confidentialityLevels != null)
                    {
                        // Levels are '|'-separated, so 'LEVEL1|LEVEL2' accepts 'level2'.
                        foreach (var level in confidentialityLevels.Split('|'))
                        {
                            if (string.Compare(level, confidentiality, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                isConfidentialityMatched = true;
                            }
                        }
                    }
                    else
                    {
                        logger.Debug("Confidentiality level is not present in Configuration file");
                    }
                }
                else
                {
                    logger.DebugFormat("CaseType not found for CaseNumber {0} ", dcCase.Identifier);
                }
            }
            else
            {
                logger.DebugFormat("CaseType not found for CaseNumber {0} ", dcCase.Identifier);
            }

            logger.DebugFormat("Returning  {0} ", isConfidentialityMatched);
            logger.Debug("checkForConfidentiality: End");
            return isConfidentialityMatched;
        }

        #endregion Subscription

        #region Customer

        private void ProcessCustomer(CaseDto caseEntity, Case dcCase, bool isNewRequest)
        {
            // Employees and organisational units are processed only when their collection
            // identifier exists. That check runs once and is then cached.
            logger.Debug("ProcessCustomer : Starts");
            logger.DebugFormat("CloseSimilarRoles:'{0}'", caseEntity.CloseSimilarRoles);

            // With CloseSimilarRoles set, roles already linked to the case are updated for all
            // four customer kinds before the request's customers are linked.
            if (caseEntity.CloseSimilarRoles)
            {
                CustomerAdapter.UpdateLinkedCitizenRole(dcCase);
                CustomerAdapter.UpdateLinkedCompanyRole(dcCase);
                CustomerAdapter.UpdateLinkedEmployeeRole(dcCase);
                CustomerAdapter.UpdateLinkedOrgUnitRole(dcCase);
            }

            if (caseEntity.PersonList != null && caseEntity.PersonList.Any())
            {
                ProcessCitizen(caseEntity.PersonList, dcCase, caseEntity.OrganisationCode, isNewRequest);
            }

            if (caseEntity.CompanyList != null && caseEntity.CompanyList.Any())
            {
                ProcessCompany(caseEntity.CompanyList, dcCase, caseEntity.OrganisationCode, isNewRequest);
            }

            // A non-empty employee list is skipped quietly when the employee collection is not
            // configured.
            if (caseEntity.EmployeeList != null && caseEntity.EmployeeList.Any() && IsEmployeeEntityConfigured())
            {
                ProcessEmployee(caseEntity.EmployeeList, dcCase, isNewRequest);
            }

            if (caseEntity.OrganisationalUnitList != null && caseEntity.OrganisationalUnitList.Any() && IsOrganisationalUnitEntityConfigured())
            {
                ProcessOrganisationalUnit(caseEntity.OrganisationalUnitList, dcCase, isNewRequest);
            }

            logger.Debug("ProcessCustomer : Ends");
        }

        private void ProcessCitizen(List<PersonDto> personEntities, Case dcCase, string organisationCode, bool isNewRequest)
        {
            // Each person is found or created, then linked. Linked citizens outside the
            // unknown-citizen collection get their contact information updated.
            logger.Debug("Searching for person...");
            foreach (var personEntity in personEntities)
            {
                var dcCitizen = ProcessCitizen(personEntity, isNewRequest, organisationCode);
                if (dcCitizen != null)
                {
                    bool isLinked;
                    // A role known to the store links the citizen with that role, merged with any
                    // role already linked. Otherwise the citizen is linked without a role.
                    if (VerifyRole(personEntity.Role))
                    {
                        logger.InfoFormat("Linking Citizen to Case with Role: {0}", personEntity.Role.Type);
                        var linkedRole = CustomerAdapter.FindLinkedRole(dcCitizen, dcCase);
                        var role = ConnectMapper.MapToConnectEntity(personEntity.Role, linkedRole);
                        isLinked = CustomerAdapter.LinkAddressWithRole(dcCase, dcCitizen, role);
                    }
                    else
                    {
                        logger.Debug("Linking citizen to case...");
                        isLinked = CustomerAdapter.LinkEntities(dcCase, dcCitizen);
                    }

                    logger.DebugFormat("Has Citizen linked to a case:'{0}'", isLinked);

                    // Citizens without a stored unique id are reloaded from their collection
                    // before the update.
                    if (isLinked && dcCitizen.CollectionIdentifier != configurationProvider.UnknownCitizenCollectionIdentifier)
                    {
                        if (string.IsNullOrEmpty(dcCitizen.DornenoUniqueID))
                        {
                            dcCitizen = CustomerAdapter.GetCitizenFromCollection(dcCitizen.Identifier, dcCitizen.CollectionIdentifier);
                        }

                        UpdateContactInformation(dcCitizen, personEntity);
                    }

                    // The Citizen flag is set for every citizen obtained, whether or not the link
                    // succeeded.
                    StepsDone |= VelviViaProcessSteps.Citizen;
                }
            }
        }

        private void ProcessCompany(List<CompanyDto> companyEntities, Case dcCase, string organisationCode, bool isNewRequest)
        {
            // Same steps as for citizens, using the unknown-company collection and setting the
            // Company flag.
            logger.Debug("Searching for company...");
            foreach (var companyEntity in companyEntities)
            {
                var dcCompany = ProcessCompany(companyEntity, isNewRequest, organisationCode);
                if (dcCompany != null)
                {
                    bool isLinked;
                    if (VerifyRole(companyEntity.Role))
                    {
                        logger.InfoFormat("Linking Company to Case with Role: {0}", companyEntity.Role.Type);
                        var linkedRole = CustomerAdapter.FindLinkedRole(dcCompany, dcCase);
                        var role = ConnectMapper.MapToConnectEntity(companyEntity.Role, linkedRole);
                        isLinked = CustomerAdapter.LinkAddressWithRole(dcCase, dcCompany, role);
                    }
                    else
                    {
                        logger.Debug("Linking Company to case...");
                        isLinked = CustomerAdapter.LinkEntities(dcCase, dcCompany);
                    }

                    logger.DebugFormat("Has Company linked to a case:'{0}'", isLinked);

                    if (isLinked && dcCompany.CollectionIdentifier != configurationProvider.UnknownCompanyCollectionIdentifier)
                    {
                        if (string.IsNullOrEmpty(dcCompany.DornenoUniqueID))
                        {
                            dcCompany = CustomerAdapter.GetCompanyFromCollection(dcCompany.Identifier, dcCompany.CollectionIdentifier);
                        }

                        UpdateContactInformation(dcCompany, companyEntity);
                    }

                    StepsDone |= VelviViaProcessSteps.Company;
                }
            }
        }

        private bool IsEmployeeEntityConfigured()
        {
            // Checks whether the configured employee collection exists among the Person
            // collections.
            return IsEntityConfigured("Person", "EmployeeEntityConfigured", configurationProvider.EmployeeCollectionIdentifier);
        }

        private bool IsOrganisationalUnitEntityConfigured()
        {
            return IsEntityConfigured("Company", "OrganisationalUnitEntityConfigured", configurationProvider.OrganisationalUnitCollectionIdentifier);
        }

        private bool IsEntityConfigured(string entityType, string key, string collectionIdentifier)
        {
            // The answer is cached under key without expiration, so a collection added later is
            // not seen until the cache is cleared. A cached false sticks too.
            var isConfigured = false;
            var cachedValue = CacheManager.Get<bool?>(key);

            if (!cachedValue.HasValue)
            {
                logger.Debug("Verifying if '" + collectionIdentifier + "' for '" + entityType + "' is configured or not...");
                if (CommonAdapter.GetCollectionIdentifiers(entityType).Any(x => x.Equals(collectionIdentifier)))
                {
                    isConfigured = true;
                    logger.Debug("CollectionIdentifier:'" + collectionIdentifier + "' exists for EntityType:'" + entityType + "'!");
                }

                // Stores the result of the first check so later calls skip the collection query.
                CacheManager.SetWithoutExpiration(key, isConfigured);
            }
            else
            {
                isConfigured = cachedValue.Value;
            }

            logger.Debug($"'{key}':'{isConfigured}'. Address processing skipped(?):'{!isConfigured}'");
            return isConfigured;
        }

        private void ProcessEmployee(List<EmployeeDto> employeeEntities, Case dcCase, bool isNewRequest)
        {
            // Works like the citizen path, but linked employees get dynamic extended properties
            // instead of contact information, with no collection condition.
            logger.Debug("Searching for employee...");
            foreach (var employeeEntity in employeeEntities)
            {
                var dcEmployee = ProcessEmployee(employeeEntity, isNewRequest);
                if (dcEmployee != null)
                {
                    bool isLinked;
                    if (VerifyRole(employeeEntity.Role))
                    {
                        logger.InfoFormat("Linking Company to Case with Role: {0}", employeeEntity.Role.Type);
                        var linkedRole = CustomerAdapter.FindLinkedRole(dcEmployee, dcCase);
                        var role = ConnectMapper.MapToConnectEntity(employeeEntity.Role, linkedRole);
                        isLinked = CustomerAdapter.LinkAddressWithRole(dcCase, dcEmployee, role);
                    }
                    else
                    {
                        logger.Debug("Linking Employee to case..");
                        isLinked = CustomerAdapter.LinkEntities(dcCase, dcEmployee);
                    }

                    logger.DebugFormat("Has employee linked to case: '{0}'", isLinked);

                    // Only a successful link updates the dynamic properties.
                    if (isLinked)
                    {
                        UpdateDynamicExtendedProperties(dcEmployee, employeeEntity);
                    }

                    StepsDone |= VelviViaProcessSteps.Employee;
                }
            }
        }

        private void ProcessOrganisationalUnit(List<OrganisationalUnitDto> orgUnitEntities, Case dcCase, bool isNewRequest)
        {
            // Same steps as for employees, applied to organisational units, which are Company
            // entities.
            logger.Debug("Searching for organisational unit...");
            foreach (var orgUnitEntity in orgUnitEntities)
            {
                var dcOrgUnit = ProcessOrganisationalUnit(orgUnitEntity, isNewRequest);
                if (dcOrgUnit != null)
                {
                    bool isLinked;
                    if (VerifyRole(orgUnitEntity.Role))
                    {
                        logger.InfoFormat("Linking organisational unit to Case with Role: {0}", orgUnitEntity.Role.Type);
                        var linkedRole = CustomerAdapter.FindLinkedRole(dcOrgUnit, dcCase);
                        var role = ConnectMapper.MapToConnectEntity(orgUnitEntity.Role, linkedRole);
                        isLinked = CustomerAdapter.LinkAddressWithRole(dcCase, dcOrgUnit, role);
                    }
                    else
                    {
                        logger.Debug("Linking organisational unit to case...");
                        isLinked = CustomerAdapter.LinkEntities(dcCase, dcOrgUnit);
                    }

                    logger.DebugFormat("Has organisational unit linked to a case:'{0}'", isLinked);

                    if (isLinked)
                    {
                        UpdateDynamicExtendedProperties(dcOrgUnit, orgUnitEntity);
                    }

                    StepsDone |= VelviViaProcessSteps.OrganisationalUnit;
                }
            }
        }

        private void UpdateContactInformation(Entity addressEntity, CustomerDto customerEntity)
        {
            // Runs only when the entity already has at least one of SecondaryEmailAddress,
            // SecondaryPhonenumber or ContactPersonName among its extended properties. It then
            // sets all three from the request, null values included, and saves. A null entity
            // throws ArgumentNullException, and a save failure is rethrown as
            // ConnectBusinessException with the entity type name.
            logger.Debug("Updating contact information...");
            if (addressEntity == null)
            {
                throw new ArgumentNullException("Address entity is null.");
            }

            if (addressEntity.ExtendedProperties == null || !addressEntity.ExtendedProperties.Any())
            {
                logger.DebugFormat("Atleast one extended property required to store contact information. Skipped known address contact information update flow.");
                return;
            }

            var hasContactProperties = false;
            // The first of the three contact property names found ends the scan.
            foreach (var extendedProperty in addressEntity.ExtendedProperties)
            {
                if (extendedProperty != null && !string.IsNullOrWhiteSpace(extendedProperty.Name))
                {
                    if (extendedProperty.Name.Equals("SecondaryEmailAddress") || extendedProperty.Name.Equals("SecondaryPhonenumber") || extendedProperty.Name.Equals("ContactPersonName"))
                    {
                        hasContactProperties = true;
                        break;
                    }
                }
            }

            if (!hasContactProperties)
            {
                logger.DebugFormat("Extended properties required to store contact information are not configured. Skipped known address contact information update flow.");
                return;
            }

            try
            {
                var extendedProperties = new List<ExtendedPropertyValue>();
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("SecondaryEmailAddress", customerEntity.EmailAddress, ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "SecondaryEmailAddress", customerEntity.EmailAddress);
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("SecondaryPhonenumber", customerEntity.PhoneNumber, ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "SecondaryPhonenumber", customerEntity.PhoneNumber);
                extendedProperties.Add(VelviViaUtilities.SetExtendedProperties("ContactPersonName", customerEntity.ContactPerson, ExtendedPropertyEnum.String));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ContactPersonName", customerEntity.ContactPerson);

                // The entity's property list is replaced by these three values before the update.
                addressEntity.ExtendedProperties = extendedProperties;
                CustomerAdapter.Update(addressEntity);
                logger.Debug("Updated contact information successfully.");
            }
            catch (Exception err)
            {
                logger.Error(err, err);
                throw new ConnectBusinessException("BE130305", addressEntity.GetType().Name);
            }
        }

        private void UpdateDynamicExtendedProperties(Entity addressEntity, CustomerDto customerEntity)
        {
            // Failures are logged and swallowed, so a failed update never stops the linking around
            // it.
            try
            {
                var extendedProperties = ConnectMapper.GetDynamicExtendedProperties<Entity, CustomerDto>(addressEntity, customerEntity);
                if (extendedProperties != null && extendedProperties.Any())
                {
                    logger.DebugFormat("Total dynamic extended property count:{0}", extendedProperties.Count);
                    addressEntity.ExtendedProperties = extendedProperties;
                    CustomerAdapter.Update(addressEntity);
                    logger.Debug("Updated dynamic extended properties successfully.");
                }
            }
            catch (Exception err)
            {
                logger.Error($"Failed to update {addressEntity?.GetType().Name}. Error: {err}");
            }
        }

        private void ProcessCustomer(DocumentDto documentEntity, Document dcDocument, bool isNewRequest)
        {
            // Links citizens, companies and employees to a document without roles. Organisational
            // units are not handled for documents.
            logger.Debug("ProcessCustomer : Starts");

            if (documentEntity.PersonList != null && documentEntity.PersonList.Count > 0)
            {
                ProcessCitizen(documentEntity.PersonList, dcDocument, isNewRequest);
            }

            if (documentEntity.CompanyList != null && documentEntity.CompanyList.Count > 0)
            {
                ProcessCompany(documentEntity.CompanyList, dcDocument, isNewRequest);
            }

            if (documentEntity.EmployeeList != null && documentEntity.EmployeeList.Count > 0)
            {
                ProcessEmployee(documentEntity.EmployeeList, dcDocument, isNewRequest);
            }

            logger.Debug("ProcessCustomer : Ends");
        }

        private void ProcessCitizen(List<PersonDto> personList, Document dcDocument, bool isNewRequest)
        {
            logger.Debug("Searching for person.");
            foreach (var personEntity in personList)
            {
                var dcCitizen = ProcessCitizen(personEntity, isNewRequest, null);
                // A citizen is linked to the document only when it has a stored unique id.
                if (dcCitizen != null && !string.IsNullOrWhiteSpace(dcCitizen.DornenoUniqueID))
                {
                    logger.Debug("Linking Citizen to Document..");
                    var isLinked = CustomerAdapter.LinkEntities(dcDocument, dcCitizen);
                    logger.DebugFormat("Linking Citizen to Document is {0}", isLinked);
                    StepsDone |= VelviViaProcessSteps.Citizen;
                }
            }
        }

        private void ProcessCompany(List<CompanyDto> companyList, Document dcDocument, bool isNewRequest)
        {
            logger.Debug("Searching for company.");
            foreach (var companyEntity in companyList)
            {
                var dcCompany = ProcessCompany(companyEntity, isNewRequest, null);
                if (dcCompany != null && !string.IsNullOrWhiteSpace(dcCompany.DornenoUniqueID))
                {
                    var isLinked = CustomerAdapter.LinkEntities(dcDocument, dcCompany);
                    logger.DebugFormat("Linking Citizen to Document is {0}", isLinked);
                    StepsDone |= VelviViaProcessSteps.Company;
                }
            }
        }

        private void ProcessEmployee(List<EmployeeDto> employeeList, Document dcDocument, bool isNewRequest)
        {
            logger.Debug("Searching for Employee...");
            foreach (var employeeEntity in employeeList)
            {
                var dcEmployee = ProcessEmployee(employeeEntity, isNewRequest);
                if (dcEmployee != null && !string.IsNullOrWhiteSpace(dcEmployee.DornenoUniqueID))
                {
                    var isLinked = CustomerAdapter.LinkEntities(dcDocument, dcEmployee);
                    logger.DebugFormat("Linking Employee to Document is {0}", isLinked);
                    StepsDone |= VelviViaProcessSteps.Employee;
                }
            }
        }

        private Citizen ProcessCitizen(PersonDto personEntity, bool isNewRequest, string organisationCode = null)
        {
            // A missing citizen is inserted only for a new request, or when a BSN or external id
            // is present. A found citizen is updated only when it sits in the unknown-citizen
            // collection and has an external id. May return null.
            logger.Debug("ProcessCitizen : Starts");

            if (!string.IsNullOrWhiteSpace(personEntity.BsnNumber))
            {
                logger.DebugFormat("BSN Number length : {0}", personEntity.BsnNumber.Length);
                if (personEntity.BsnNumber.Length == 8)
                {
                    // An 8-character BSN gets a leading zero: '12345678' becomes '012345678'. The
                    // padded value is written back to the DTO, so callers see it.
                    personEntity.BsnNumber = string.Format("{0}{1}", "0", personEntity.BsnNumber);
                    logger.DebugFormat("BsnNumber modified by adding leading zero. BsnNumber:'{0}'", personEntity.BsnNumber);
                }
            }
            else
            {
                logger.DebugFormat("BSN Number is not provided.");
            }

            // The lookup uses the padded BSN, with the organisation code when given.
            var dcCitizen = CustomerAdapter.FindCitizen(personEntity, organisationCode, null);
            if (dcCitizen == null)
            {
                // Source is set to Parse only for inserts.
                var hasIdentifier = !string.IsNullOrWhiteSpace(personEntity.BsnNumber) || !string.IsNullOrWhiteSpace(personEntity.ExternalId);
                if (isNewRequest || hasIdentifier)
                {
                    personEntity.Source = AddressSourceTypeDto.Parse;
                    dcCitizen = CustomerAdapter.Insert(personEntity);
                    logger.DebugFormat("Citizen with Identifier:'{0}' is inserted successfully.", dcCitizen.Identifier);
                }
            }
            else if (!string.IsNullOrWhiteSpace(dcCitizen.ExternalId) && dcCitizen.CollectionIdentifier == configurationProvider.UnknownCitizenCollectionIdentifier)
            {
                dcCitizen = CustomerAdapter.Update(dcCitizen, personEntity);
                logger.DebugFormat("Citizen with Identifier:'{0}' is updated successfully.", dcCitizen.Identifier);
            }

            logger.Debug("ProcessCitizen : Ends");
            return dcCitizen;
        }

        /// <summary>
        /// Finds, inserts or updates the company.
        /// </summary>
        /// <param name="companyEntity">The company entity.</param>
        /// <param name="isNewRequest">Flag represents that it's new case request or not</param>
        /// <param name="organisationCode">The organisation code.</param>
        /// <returns>CompanyNHR</returns>
        public CompanyNHR ProcessCompany(CompanyDto companyEntity, bool isNewRequest, string organisationCode = null)
        {
            // Finds the company or inserts it. An update happens only when the found company sits
            // in the unknown-company collection and has an external id. May return null.
            logger.Debug("ProcessCompany : Starts");
            var dcCompany = CustomerAdapter.FindCompany(companyEntity, false, organisationCode);

            if (dcCompany == null)
            {
                // A zero or negative SofiNumber or TradeRegistrationNumber counts as absent.
                var hasIdentifier = !string.IsNullOrWhiteSpace(companyEntity.ChamberOfCommerceSubNumber)
                    || companyEntity.SofiNumber > 0
                    || companyEntity.TradeRegistrationNumber > 0
                    || !string.IsNullOrWhiteSpace(companyEntity.ExternalId);
                if (isNewRequest || hasIdentifier)
                {
                    companyEntity.Source = AddressSourceTypeDto.Parse;
                    dcCompany = CustomerAdapter.Insert(companyEntity);
                    logger.Debug("Company inserted successfully.");
                }
            }
            else
            {
                logger.DebugFormat("Company found with Identifier={0} and DornenoUniqueId={1}", dcCompany.Identifier, dcCompany.DornenoUniqueID);
                // Companies in other collections are returned without changes.
                if (dcCompany.CollectionIdentifier == configurationProvider.UnknownCompanyCollectionIdentifier && !string.IsNullOrWhiteSpace(dcCompany.ExternalId))
                {
                    dcCompany = CustomerAdapter.Update(dcCompany, companyEntity);
                    logger.Debug("Company updated successfully.");
                }
            }

            logger.Debug("ProcessCompany : Ends");
            return dcCompany;
        }

        private Person ProcessEmployee(EmployeeDto employeeEntity, bool isNewRequest)
        {
            logger.Debug("ProcessEmployee : Starts");
            // Finds or inserts the employee. Unlike citizens and companies, a found employee is
            // always updated from the request.
            var dcEmployee = CustomerAdapter.FindEmployee(employeeEntity);

            if (dcEmployee == null)
            {
                var hasIdentifier = !string.IsNullOrWhiteSpace(employeeEntity.Identifier) || !string.IsNullOrWhiteSpace(employeeEntity.ExternalId);
                if (isNewRequest || hasIdentifier)
                {
                    dcEmployee = CustomerAdapter.Insert(employeeEntity);
                    logger.DebugFormat("Employee with identifier:{0} inserted successfully.", dcEmployee.Identifier);
                }
            }
            else
            {
                // Runs for every found employee, whatever its collection.
                dcEmployee = CustomerAdapter.Update(dcEmployee, employeeEntity);
                logger.DebugFormat("Employee with identifier:{0} updated successfully.", dcEmployee.Identifier);
            }

            logger.Debug("ProcessEmployee : Ends");
            return dcEmployee;
        }

        private Company ProcessOrganisationalUnit(OrganisationalUnitDto orgEntity, bool isNewRequest)
        {
            logger.Debug("ProcessOrganisationalUnit : Starts");
            // Same rules as employees: insert only for a new request or when an id is present, and
            // always update a found unit.
            var dcOrgUnit = CustomerAdapter.FindOrgUnit(orgEntity);

            if (dcOrgUnit == null)
            {
                var hasIdentifier = !string.IsNullOrWhiteSpace(orgEntity.Identifier) || !string.IsNullOrWhiteSpace(orgEntity.ExternalId);
                if (isNewRequest || hasIdentifier)
                {
                    dcOrgUnit = CustomerAdapter.Insert(orgEntity);
                    logger.DebugFormat("OrganisationalUnit with identifier:{0} inserted successfully.", dcOrgUnit.Identifier);
                }
            }
            else
            {
                dcOrgUnit = CustomerAdapter.Update(dcOrgUnit, orgEntity);
                logger.DebugFormat("OrganisationalUnit with identifier:{0} updated successfully.", dcOrgUnit.Identifier);
            }

            logger.Debug("ProcessOrganisationalUnit : Ends");
            return dcOrgUnit;
        }

        /// <summary>
        /// Verifies whether the role exists.
        /// </summary>
        /// <param name="role">The role.</param>
        /// <returns>True when the role exists</returns>
        public bool VerifyRole(RoleDto role)
        {
            // True only for a non-null role whose type name, trimmed, is among the store's
            // possible roles. A null list of roles counts as no match.
            var isValid = false;
            logger.Debug("VerifyRole:Starts");

            if (role != null)
            {
                // The enum value's name is what is compared against the store's role list.
                var roleType = role.Type.ToString();
                var possibleRoles = CustomerAdapter.GetPossibleRoles();
                if (possibleRoles == null || !possibleRoles.Contains(roleType.Trim()))
                {
                    logger.WarnFormat("Provided role='{0}' does not exist in Dorneno.", roleType);
                }
                else
                {
                    logger.DebugFormat("Provided role='{0}' exists in Dorneno.", roleType);
                    isValid = true;
                }
            }

            logger.Debug("VerifyRole:End");
            return isValid;
        }

        #endregion Customer

        #region Rollback and audit

        /// <summary>
        /// Rolls back the inserted case and document.
        /// </summary>
        public void RollBack()
        {
            // Does nothing when no step was recorded. Otherwise deletes the inserted case, then
            // the inserted document. Customer flags are left as they are, because nothing here
            // removes customers.
            logger.DebugFormat("RollBack Starts");
            if (StepsDone != 0)
            {
                RollbackCase();
                RollbackDocument();
            }

            logger.DebugFormat("RollBack Ends");
        }

        private void RollbackCase()
        {
            logger.Debug("RollbackCase: Start");
            // The Case flag is cleared only after a successful delete. A failed delete leaves it
            // set, so a later RollBack tries again.
            if ((StepsDone & VelviViaProcessSteps.Case) == VelviViaProcessSteps.Case)
            {
                var isDeleted = false;
                if (insertedCase != null)
                {
                    isDeleted = CaseAdapter.DeleteCase(insertedCase);
                }
                else
                {
                    logger.Info("Case can't be rollbacked as it is an update process");
                }

                if (isDeleted)
                {
                    // XOR clears the flag here because it is known to be set.
                    StepsDone ^= VelviViaProcessSteps.Case;
                }
                else
                {
                    logger.Error("Failed to rollback case.");
                }
            }

            logger.Debug("RollbackCase: End");
        }

        private void RollbackDocument()
        {
            logger.Debug("RollbackDocument :Start");
            if ((StepsDone & VelviViaProcessSteps.Document) == VelviViaProcessSteps.Document)
            {
                var isDeleted = false;
                if (insertedDocument != null)
                {
                    // The runtime type chooses between the case-document adapter and the plain
                    // document adapter.
                    var insertedCaseDocument = insertedDocument as CaseDocument;
                    if (insertedCaseDocument != null)
                    {
                        isDeleted = CaseDocumentAdapter.Delete(insertedCaseDocument);
                    }
                    else
                    {
                        isDeleted = DocumentAdapter.Delete(insertedDocument);
                    }
                }
                else
                {
                    logger.Info("Document can't be rollbacked as it is an update process");
                }

                if (isDeleted)
                {
                    StepsDone ^= VelviViaProcessSteps.Document;
                }
                else
                {
                    logger.Error("Failed to rollback document.");
                }
            }

            logger.Debug("RollbackDocument :End");
        }

        private void WriteAudit(Entity entity, string auditLog)
        {
            // Skips empty audit text, and does nothing once logAuditSupported has been turned off.
            // A business exception from the service is only logged.
            if (!string.IsNullOrEmpty(auditLog) && logAuditSupported)
            {
                try
                {
                    logger.DebugFormat("Updating AuditLog for entityType : {0}, ExternalId: {1}, Identifier : {2}, ItemKey : {3}", entity.GetType().Name, entity.ExternalId, entity.Identifier, entity.DornenoUniqueID);
                    logger.DebugFormat("Audit log: {0}", auditLog);
                    connectEntityService.LogAudit(entity, auditLog);
                }
                catch (VelviViaBusinessException err)
                {
                    logger.ErrorFormat("Failed to write AuditLog. Connect error message: {0}", err.Message);
                }
                catch (Exception err)
                {
                    logger.ErrorFormat("Failed to write AuditLog, assuming old connect service and disabling Audit functionality. Error message: {0}", err.Message);
                    // Any other exception turns auditing off for every instance, because the field
                    // is static.
                    logAuditSupported = false;
                }
            }
        }

        #endregion Rollback and audit

        #region Adapters

        /// <summary>
        /// Gets the case adapter.
        /// </summary>
        /// <value>
        /// The case adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private CaseAdapter CaseAdapter => this.globalCaseAdapter ?? (this.globalCaseAdapter = new CaseAdapter(this.connectEntityService, this.configurationProvider));

        /// <summary>
        /// Gets the Document adapter.
        /// </summary>
        /// <value>
        /// The Document adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private DocumentAdapter DocumentAdapter => this.globalDocumentAdapter ?? (this.globalDocumentAdapter = new DocumentAdapter(this.connectEntityService, this.configurationProvider));

        /// <summary>
        /// Gets the CaseDocument adapter.
        /// </summary>
        /// <value>
        /// The CaseDocument adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private CaseDocumentAdapter CaseDocumentAdapter => this.globalCaseDocumentAdapter ?? (this.globalCaseDocumentAdapter = new CaseDocumentAdapter(this.connectEntityService, this.configurationProvider));

        /// <summary>
        /// Gets the CaseDecision adapter.
        /// </summary>
        /// <value>
        /// The CaseDecision adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private CaseDecisionAdapter CaseDecisionAdapter => this.globalCaseDecisionAdapter ?? (this.globalCaseDecisionAdapter = new CaseDecisionAdapter(this.connectEntityService, this.configurationProvider));

        /// <summary>
        /// Gets the file adapter.
        /// </summary>
        /// <value>
        /// The file adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private FileAdapter FileAdapter => this.globalFileAdapter ?? (this.globalFileAdapter = new FileAdapter(this.connectEntityService, this.configurationProvider));

        /// <summary>
        /// Gets the customer adapter.
        /// </summary>
        /// <value>
        /// The customer adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private CustomerAdapter CustomerAdapter => this.globalCustomerAdapter ?? (this.globalCustomerAdapter = new CustomerAdapter(this.connectEntityService, this.configurationProvider));

        /// <summary>
        /// Gets the BAG object adapter.
        /// </summary>
        /// <value>
        /// The BAG object adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private BagObjectAdapter BagObjectAdapter => this.globalBagObjectAdapter ?? (this.globalBagObjectAdapter = new BagObjectAdapter(this.connectEntityService, this.configurationProvider));

        /// <summary>
        /// Gets the connect mapper.
        /// </summary>
        /// <value>
        /// The connect mapper.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private ConnectMapper ConnectMapper =>
            this.connectMapper ?? (this.connectMapper = new ConnectMapper(this.configurationProvider));

        /// <summary>
        /// Gets the common adapter.
        /// </summary>
        /// <value>
        /// The common adapter.
        /// </value>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Allowed for implementing lazy load conditional thread safety.")]
        private CommonAdapter CommonAdapter => this.commonAdapter ?? (this.commonAdapter = new CommonAdapter(this.connectEntityService));

        #endregion Adapters

        #region config

        /// <summary>
        /// Gets the maximum case results configuration.
        /// </summary>
        /// <value>
        /// The maximum case results configuration.
        /// </value>
        private int MaxCaseResults
        {
            // Read from configuration on every access, so each page in FindLinkedCases uses the
            // current value.
            get { return this.configurationProvider.MaxCaseResults; }
        }

        #endregion config
    }
}
