/*
 * Wraps the entity service for case decisions: it inserts and updates them, looks one up by unique
 * id in the configured decision collection, lists the decisions linked to a case, and links or
 * unlinks a decision and a document. A returned entity counts as valid only when it is non-null
 * and has a non-empty DornenoUniqueID. Each public or internal operation logs the original
 * exception and replaces it with a ConnectBusinessException whose code depends on the operation:
 * BE130401 for insert, BE130403 for update, BE130402 for lookups and BE130103 for linking. Link
 * and Unlink first ask IsLinked for the current state, so the service is only asked to change a
 * link that actually needs changing.
 */
using VelviVia.Entities;
using Dorneno.Integrations.ConnectCommon;
using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
using Dorneno.Integrations.VelviVia;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ConnectEntity = VelviVia.Entities;

namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
    public class CaseDecisionAdapter
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(CaseDecisionAdapter));
        private readonly IConnectEntityService connectEntityService;
        private readonly IConnectConfigurationProvider configurationProvider;
        /// <summary>
        /// Leaves both dependencies null, so the operations below rely on the two-argument
        /// constructor.
        /// </summary>
        public CaseDecisionAdapter()
        {

        }
        public CaseDecisionAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
        {
            this.connectEntityService = entityService;
            this.configurationProvider = configurationProvider;
        }
        public ConnectEntity.CaseDecision Insert(ConnectEntity.CaseDecision caseDecision)
        {
            logger.Debug("Insert(CaseDecision): Starts");
            try
            {
                logger.DebugFormat("Collection Identifier: {0}", caseDecision.CollectionIdentifier);
                logger.DebugFormat("Identifier: {0}", caseDecision.Identifier);
                logger.DebugFormat("Collection Identifier: {0}", caseDecision.CollectionIdentifier);
                // The service result is cast back to CaseDecision; a result of another type raises
                // an InvalidCastException, which the catch below turns into BE130401.
                caseDecision = (ConnectEntity.CaseDecision)connectEntityService.Insert(caseDecision);
                logger.Debug("After insert");
                logger.DebugFormat("Collection Identifier: {0}", caseDecision.CollectionIdentifier);
                logger.DebugFormat("Identifier: {0}", caseDecision.Identifier);
                logger.DebugFormat("Collection Identifier: {0}", caseDecision.CollectionIdentifier);
                logger.DebugFormat("Unique Id: {0}", caseDecision.DornenoUniqueID);
                // An entity without an DornenoUniqueID counts as not stored, even if the service
                // returned an object.
                if (caseDecision == null || string.IsNullOrEmpty(caseDecision.DornenoUniqueID))
                {
                    // Caught by the catch block below, logged there and replaced by a new
                    // exception with the same code.
                    throw new ConnectBusinessException("BE130401");
                }
                logger.DebugFormat("CaseDecision is inserted with identifier {0}", caseDecision.Identifier);
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                // Every failure in the try, including the one thrown above, reaches the caller as
                // BE130401; the original exception survives only in the log.
                throw new ConnectBusinessException("BE130401");
            }
            logger.Debug("Insert(CaseDecision): Ends");
            return caseDecision;
        }
        public ConnectEntity.CaseDecision Update(ConnectEntity.CaseDecision caseDecision)
        {
            logger.Debug("Update(CaseDecision): Starts");
            try
            {
                // The input object is replaced by the returned entity only when that entity has a
                // unique id; otherwise the update counts as failed.
                var returnValue = connectEntityService.Update(caseDecision);
                if (returnValue != null && !string.IsNullOrEmpty(returnValue.DornenoUniqueID))
                {
                    logger.Debug("CaseDecision updated successfully.");
                    caseDecision = (CaseDecision)returnValue;
                }
                else
                {
                    // Caught below and rethrown with the same code, so callers see one kind of
                    // failure for update.
                    throw new ConnectBusinessException("BE130403");
                }
                logger.Debug("Update(CaseDecision): Ends");

            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130403");
            }
            return caseDecision;
        }
        public ConnectEntity.CaseDecision FindCaseDecisionById(string uniqueId)
        {
            logger.Debug("FindCaseDecisionById: START");
            ConnectEntity.CaseDecision result = null;
            // Read before the try, so a failure while reading the configuration is not converted
            // to BE130402.
            var collectionIdentifier = this.configurationProvider.DecisionCollectionIdentifier;
            try
            {
                logger.DebugFormat("UniqueId={0} CollectionIdentifier={1}", uniqueId, collectionIdentifier);

                result = this.connectEntityService.GetCaseDecisionFromCollection(uniqueId, collectionIdentifier);

                if (result != null && !string.IsNullOrEmpty(result.DornenoUniqueID))
                {
                    logger.DebugFormat("CaseDecision found. Identifier={0} CollectionIdentifier={1} ExternalId={2}",
                        result.Identifier,
                        result.CollectionIdentifier,
                        result.ExternalId);
                }
                else
                {
                    // An entity without a unique id is reported as not found (null), not as an
                    // error.
                    result = null;
                    logger.DebugFormat("CaseDecision not found.");
                }
            }
            catch (FaultException ex)
            {
                if (ex.Code != null)
                {
                    // The fault code name is logged when present; both branches end in the same
                    // BE130402.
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
            logger.Debug("FindCaseDecisionById: END");
            return result;
        }
        public List<ConnectEntity.CaseDecision> FindDecisionsByCase(Case dcCase)
        {
            logger.Debug("FindDecisionsByCase: Starts");
            List<ConnectEntity.CaseDecision> caseDecisions = new List<ConnectEntity.CaseDecision>();
            try
            {
                var entityCollectionIdentifier = this.configurationProvider.DecisionCollectionIdentifier;
                // Each linked entity of type "CASEDECISION" is cast; an entity of another type
                // makes the cast fail and the whole call end in BE130402. No linked entities
                // yields an empty list, not null.
                foreach (var entity in this.connectEntityService.GetLinkedEntities(dcCase, "CASEDECISION", entityCollectionIdentifier))
                {
                    ConnectEntity.CaseDecision caseDecision = (ConnectEntity.CaseDecision)entity;
                    caseDecisions.Add(caseDecision);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130402");
            }
            logger.DebugFormat("CaseDecision linked to Case count is {0}", caseDecisions.Count);
            logger.Debug("FindDecisionsByCase: Ends");
            return caseDecisions;
        }
        internal bool Link(Document dcDocument, ConnectEntity.CaseDecision caseDecision)
        {
            logger.Debug("Link(Document,CaseDecision): Starts");
            // Runs before the try, so an exception from IsLinked reaches the caller unwrapped. If
            // the link already exists, true is returned without calling LinkEntity; otherwise the
            // result comes from the service.
            var link = IsLinked(dcDocument, caseDecision);
            try
            {

                if (!link)
                {
                    link = this.connectEntityService.LinkEntity(dcDocument, caseDecision);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130103");
            }
            logger.Debug("Link(Document,CaseDecision): Ends");
            return link;
        }


        internal bool Unlink(Document dcDocument, ConnectEntity.CaseDecision caseDecision)
        {
            logger.Debug("Unlink(Document,CaseDecision): Starts");
            // Without an existing link, false is returned and UnlinkEntity is not called; with
            // one, the result is whatever UnlinkEntity reports.
            var link = IsLinked(dcDocument, caseDecision);
            try
            {
                if (link)
                {
                    link = this.connectEntityService.UnlinkEntity(dcDocument, caseDecision);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex);
                throw new ConnectBusinessException("BE130103");
            }
            logger.Debug("Unlink(Document,CaseDecision): Ends");
            return link;
        }

        private bool IsLinked(Document dcDocument, ConnectEntity.CaseDecision caseDecision)
        {
            logger.Debug("IsLinked(Document,CaseDecision): Starts");
            bool link = false;

            // The decision's own collection identifier is used as the collection to search among
            // the document's linked entities.
            var caseDocumentCollectionidentifier = caseDecision.CollectionIdentifier;
            logger.DebugFormat("Case Decision CollectionIdentifier {0}", caseDocumentCollectionidentifier);
            logger.DebugFormat("Case Decision Identifier {0}", caseDecision.Identifier);
            // Applying ToUpperInvariant to an upper-case literal leaves the type name unchanged.
            var caseDecisionEntities = this.connectEntityService.GetLinkedEntities(dcDocument, "CASEDECISION".ToUpperInvariant(), caseDocumentCollectionidentifier);
            if (caseDecisionEntities != null && caseDecisionEntities.Any())
            {
                // Matching uses Identifier only: a linked decision with Identifier "A" counts as
                // the decision "A" even if its unique id differs.
                link = caseDecisionEntities.Any(x => x.Identifier == caseDecision.Identifier);
            }
            logger.Debug("IsLinked(Document,CaseDecision): Ends");
            return link;
        }
    }
}
