/*
 * Links BAG objects to case entities and finds them again, passing every storage call to the
 * injected entity service and reading the BAG collection identifier from the configuration
 * provider. Link first calls IsLinked, which lists the case's linked BAGObject entities in that
 * collection and compares identifiers, and calls LinkEntity only when no match is found.
 * FindBAGEntity searches the collection by the DTO's UniqueId, and FindBAGEntityByCase returns the
 * first entity linked to a case. Link and FindBAGEntity log errors and throw
 * ConnectBusinessException with a fixed code, while FindBAGEntityByCase only logs and returns its
 * result.
 */
namespace Dorneno.Integrations.ConnectAdapter.CoreAdapters
{
    using System;
    using System.Linq;

    using log4net;

    using global::VelviVia.Entities;
    using global::VelviVia.Entities.Government;
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.ConnectCommon.BusinessExceptions;
    using Dorneno.Integrations.ConnectCommon;
    using Dorneno.Integrations.VelviVia;

    using Entity = global::VelviVia.Entities.Entity;
    using ServiceModel = System.ServiceModel;
    using Dorneno.Integrations.Common.Extensions;

    /// <summary>
    /// Links BAG objects to cases and looks them up.
    /// </summary>
    public class BagObjectAdapter
    {
        /// <summary>
        /// Both service fields are set only by the two-argument constructor; the parameterless
        /// constructor leaves them null, and every public method dereferences them.
        /// </summary>
        private readonly IConnectEntityService connectEntityService;
        private readonly IConnectConfigurationProvider configurationProvider;
        readonly ILog logger = LogManager.GetLogger(typeof(BagObjectAdapter));
        /// <summary>
        /// Initializes a new instance of the <see cref="BagObjectAdapter"/> class.
        /// </summary>
        public BagObjectAdapter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BagObjectAdapter"/> class.
        /// </summary>
        /// <param name="entityService">The connect entity service.</param>
        /// <param name="configurationProvider">The connect configuration provider.</param>
        public BagObjectAdapter(IConnectEntityService entityService, IConnectConfigurationProvider configurationProvider)
        {
            this.connectEntityService = entityService;
            this.configurationProvider = configurationProvider;
        }

        /// <summary>
        /// Create a link between a BagObject en an Dorneno Case folder.
        /// </summary>
        /// <param name="dcCase">Dorneno Case Entity</param>
        /// <param name="bagObject">Dorneno Bag Entity</param>
        public void Link(Case dcCase, BAGObject bagObject)
        {
            logger.Debug("Link(Case,BAGObject): Start");
            try
            {
                // Linking is skipped when the case already holds a link to an entity with the same
                // Identifier, so repeated calls add no duplicate links; lookup errors rethrown by
                // IsLinked land in the catch below.
                if (this.IsLinked(dcCase, bagObject) == false)
                {
                    this.logger.Debug("Linking BAGObject to Case...");
                    this.logger.DebugFormat("Case.Identifier={0}  BAGObject.Identifier={1}", dcCase.Identifier.ToDornenoLogString(), bagObject.Identifier.ToDornenoLogString());
                    // A false result from LinkEntity is only logged at debug level; no exception
                    // is raised and the method ends normally.
                    if (this.connectEntityService.LinkEntity(dcCase, bagObject))
                    {
                        this.logger.DebugFormat("BAGObject linked to the Case successfully.");
                    }
                    else
                    {
                        this.logger.DebugFormat("Failed to link BAGObject to Case.Case.Identifier={0}  BAGObject.Identifier={1}", dcCase.Identifier.ToDornenoLogString(), bagObject.Identifier.ToDornenoLogString());
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                // Any failure, whether from IsLinked, LinkEntity or the logging calls, is replaced
                // by business code BE130602; the original exception is kept only in the error log.
                throw new ConnectBusinessException("BE130602");
            }
            this.logger.Debug("Link(Case,BAGObject): End");
        }

        /// <summary>
        /// To find an Bag Entity based on Unique ID.
        /// </summary>
        /// <param name="bagEntity">Unique Id</param>
        /// <returns>BAGObject</returns>
        public BAGObject FindBAGEntity(BAGDto bagEntity)
        {
            logger.Debug("FindBAGEntity: Start");
            BAGObject retObj = null;
            try
            {
                // The collection identifier is read and logged before the key check, so it is
                // logged even when no search follows.
                var bagCollectionIdentifier = this.configurationProvider.BAGObjectCollectionIdentifier;
                this.logger.DebugFormat("CollectionIdentifier {0}", bagCollectionIdentifier.ToDornenoLogString());

                // A null, empty or whitespace UniqueId skips the service call and returns null,
                // the same result as a key that is not found; a null bagEntity throws here and
                // ends as BE130601.
                if (string.IsNullOrWhiteSpace(bagEntity.UniqueId) == false)
                {
                    this.logger.DebugFormat("BAGObject Searchkey = '{0}'", bagEntity.UniqueId.ToDornenoLogString());
                    retObj = this.connectEntityService.GetBAGObjectFromCollection(bagEntity.UniqueId, bagCollectionIdentifier);
                    if (retObj != null)
                    {
                        this.logger.DebugFormat("BAGObject found. Identifier={0} ItemKey={1}", retObj.Identifier.ToDornenoLogString(), retObj.DornenoUniqueID.ToDornenoLogString());
                    }
                }
                else
                {
                    this.logger.DebugFormat("BAGObject search key is not provided.");
                }
            }
            catch (ServiceModel.FaultException ex)
            {
                // Fault exceptions are logged with the fault code name when one is present; both
                // paths map to BE130601, the same code as any other exception.
                if (ex.Code != null)
                {
                    logger.ErrorFormat(@"FaultException\{0}:{1}", ex.Code.Name, ex.Message);
                }
                else
                {
                    logger.ErrorFormat("FaultException{0}", ex.Message);
                }
                throw new ConnectBusinessException("BE130601");
            }
            catch (Exception ex)
            {
                logger.Error(ex,ex);
                throw new ConnectBusinessException("BE130601");
            }

            this.logger.Debug("FindBAGEntity: End");
            return retObj;
        }

        /// <summary>
        ///   Retrieve the bag entity which is linked to a case entity.
        /// </summary>
        /// <param name = "caseEntity">case Entity.</param>
        /// <returns>BagObject if exist;otherwise null.</returns>
        public BAGObject FindBAGEntityByCase(Case caseEntity)
        {
            BAGObject bagObject = null;
            this.logger.Debug("FindBAGEntityByCase: Start");
            try
            {
                // Uses the same entity type name and collection identifier as IsLinked, so both
                // methods see the same set of links.
                var linkedBagObjects = this.connectEntityService.GetLinkedEntities(caseEntity, "BAGObject", this.configurationProvider.BAGObjectCollectionIdentifier);
                if (linkedBagObjects != null && linkedBagObjects.Length > 0)
                {
                    bagObject = new BAGObject();
                    // Only the first linked entity is used; if it is not a BAGObject the cast
                    // yields null and the log call below throws into the catch.
                    bagObject = linkedBagObjects[0] as BAGObject;
                    this.logger.DebugFormat("BAGObject found. Identifier={0} ItemKey={1}", bagObject.Identifier.ToDornenoLogString(), bagObject.DornenoUniqueID.ToDornenoLogString());
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                // The exception is not rethrown; a ConnectBusinessException is built only to log
                // its message, and the caller receives bagObject as it stood, null when no cast
                // succeeded.
                this.logger.Error(new ConnectBusinessException("BE130603").Message);
            }

            this.logger.Debug("FindBAGEntityByCase: End");
            return bagObject;
        }

        /// <summary>
        /// Returns true only when the case's linked BAGObject entities contain one whose Identifier
        /// equals bagObject's; a null link list counts as not linked.
        /// </summary>
        private bool IsLinked(Case dcCase, BAGObject bagObject)
        {
            bool retVal = false;
            try
            {
                var listLinks = this.connectEntityService.GetLinkedEntities(dcCase, "BAGObject", this.configurationProvider.BAGObjectCollectionIdentifier);
                if (listLinks != null)
                {
                    retVal = listLinks.Any(x => x.Identifier == bagObject.Identifier);
                }
                if (retVal)
                {
                    this.logger.DebugFormat("The BAGObject is already linked to the Case.");
                }
            }
            catch (Exception ex)
            {
                this.logger.Error(ex, ex);
                // Rethrows with the original stack trace; Link catches it and converts it to
                // BE130602.
                throw;
            }
            return retVal;
        }
    }
}
