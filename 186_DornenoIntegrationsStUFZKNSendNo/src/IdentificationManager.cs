/*
 * Assigns an external identifier to a case or file entity. SetIdentifier takes the entity kind
 * from the runtime class name and draws a new identifier from the provider. It then reads the
 * stored entity and writes the identifier back through Update only when the stored copy has none.
 * The resulting ExternalId is copied onto the caller's entity. Business exceptions pass through
 * unchanged, and any other failure becomes one with code BE410001.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.VelviVia;
using Dorneno.Integrations.Identification;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using log4net;
using EntityType = VelviVia.Entities.Entity;
using EServiceModel = System.ServiceModel;
using StufZknModule = Dorneno.Integrations.StUFZKN;

namespace Dorneno.Integrations.StUFZKN.SendNotificationService
{
    public class IdentificationManager : IIdentificationManager
    {
        private readonly static ILog Logger = LogManager.GetLogger(typeof(IdentificationManager));

        /// <summary>
        /// This stays null unless set. While it is null, each EntityService read builds a fresh
        /// service, so SetIdentifier may use one instance for the read and another for the update.
        /// </summary>
        private IConnectEntityService entityService = null;
        private IIdentificationProvider identificationProvider = null;

        public const string SETTING_CONNECTSYSTEMIDENTIFIER = "ConnectSystemIdentifier";
        public const string SETTING_CONNECTPASSWORD = "ConnectPassword";

        private IConfigurationSettingManager configurationSettingManager = null;

        /// <summary>
        /// EntityService property.
        /// </summary>
        public IConnectEntityService EntityService
        {
            get
            {
                // A new entity service is built on every get, with the user cleared, unless a
                // value was passed to the setter, in which case that value is returned.
                if (this.entityService != null)
                {
                    return this.entityService;
                }

                var entitySetting = EntityServiceSetting.GetSettingsInstance(this.ConfigurationSettingManager);
                entitySetting.User = string.Empty;

                return ConnectEntityServiceFactory.Instance.Create(entitySetting);
            }
            set
            {
                this.entityService = value;
            }
        }

        /// <summary>
        /// ConfigurationSettingManager property.
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager
        {
            get
            {
                // The bootstrapper's manager is copied on first read. If it is still null at that
                // point, nothing is cached and the next read looks again.
                return configurationSettingManager ?? (configurationSettingManager = BootStraper.configurationSettingManager);
            }
            set
            {
                this.configurationSettingManager = value;
            }
        }

        public IIdentificationProvider IdentificationProvider
        {
            get
            {
                // This is created on first read from the configuration manager in effect at that
                // moment. Later changes to ConfigurationSettingManager do not rebuild it.
                return identificationProvider ?? (identificationProvider = new IdentificationProvider(new IdentificationServiceSettings(ConfigurationSettingManager)));
            }
            set
            {
                identificationProvider = value;
            }
        }

        public void SetIdentifier(EntityType entity)
        {
            try
            {
                Logger.Debug("SetIdentifier: Start");

                // Both argument checks throw inside the try, so callers receive them as a BE410001
                // business exception, not as ArgumentNullException.
                if (entity == null)
                {
                    throw new ArgumentNullException("entity");
                }

                if (string.IsNullOrWhiteSpace(entity.DornenoUniqueID))
                {
                    throw new ArgumentNullException("entity", "entity.DornenoUniqueID can't be empty.");
                }

                Logger.DebugFormat("ItemKey={0} Identifier={1} CollectionIdentifier={2}", entity.DornenoUniqueID, entity.Identifier, entity.CollectionIdentifier);

                // Only the class name is used: an entity of a class named Case gives "CASE". Any
                // kind other than CASE or FILE makes GetIdentifier throw ArgumentException, which
                // ends as BE410001.
                var entityType = entity.GetType().Name.ToUpper();

                // The identifier is requested before the stored entity is read, so the provider is
                // called even when an ExternalId already exists and the new value goes unused.
                var newIdentifier = GetIdentifier(entityType);
                if (string.IsNullOrWhiteSpace(newIdentifier))
                {
                    throw new StUFZKNBusinessException("BE410001");
                }

                var fromConnect = GetEntity(entity.DornenoUniqueID, entityType: entityType, collectionIdentifier: entity.CollectionIdentifier);
                // Only a blank stored ExternalId is replaced, so repeated calls for the same
                // entity keep the first identifier assigned.
                if (string.IsNullOrWhiteSpace(fromConnect.ExternalId))
                {
                    fromConnect.ExternalId = newIdentifier;
                    fromConnect.ExternalIdentifierType = "RGBZ";
                    Logger.DebugFormat("Assigning ExternalId={0} ExternalIdentifierType={1}", fromConnect.ExternalId, fromConnect.ExternalIdentifierType);

                    // The entity returned by Update replaces the fetched one, so the caller gets
                    // the ExternalId the service reports after saving.
                    fromConnect = EntityService.Update(fromConnect);
                    if (fromConnect == null || string.IsNullOrWhiteSpace(fromConnect.DornenoUniqueID))
                    {
                        throw new StUFZKNBusinessException("BE410001");
                    }
                    Logger.DebugFormat("Successfully assigned external identifier.");
                }
                else
                {
                    Logger.DebugFormat("External identifier is already assigned. ExternalId={0} ExternalIdentifierType={1}", fromConnect.ExternalId, fromConnect.ExternalIdentifierType);
                }

                //Make sure that the entity has latest state from Connect service
                entity.ExternalId = fromConnect.ExternalId;

                Logger.Debug("SetIdentifier: End");
            }
            catch (StUFZKNBusinessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Only the message is logged and the original exception is not attached, so its
                // type and stack trace are lost after this point.
                Logger.Error(ex.Message);
                throw new StUFZKNBusinessException("BE410001");
            }
        }

        /// <summary>
        /// CASE is looked up within the collection identifier and FILE by key alone. A missing
        /// entity, or one without a unique ID, gives a business exception built with an empty
        /// string.
        /// </summary>
        private EntityType GetEntity(string itemKey, string entityType, string collectionIdentifier = null)
        {
            EntityType result;
            switch (entityType)
            {
                case "CASE":
                    result = EntityService.GetCaseFromCollection(itemKey, collectionIdentifier);
                    break;

                case "FILE":
                    result = EntityService.GetFile(itemKey);
                    break;

                default:
                    throw new ArgumentException(string.Format("'{0}' entity is not supported.", entityType));
            }
            if (result == null || string.IsNullOrWhiteSpace(result.DornenoUniqueID))
            {
                throw new StUFZKNBusinessException("");
            }
            return result;
        }

        private string GetIdentifier(string entityType)
        {
            Logger.DebugFormat("Fetching ExternalId for {0}...", entityType);

            string result;
            switch (entityType)
            {
                case "CASE":
                    result = IdentificationProvider.GetCaseIdentifier();
                    break;

                case "FILE":
                    result = IdentificationProvider.GetDocumentIdentifier();
                    break;

                default:
                    throw new ArgumentException(string.Format("'{0}' entity is not supported.", entityType));
            }

            // An empty identifier from the provider raises a business error with code BE410001, so
            // the BE410001 check in SetIdentifier never sees a blank value from here.
            if (string.IsNullOrWhiteSpace(result))
            {
                throw new StUFZKNBusinessException("BE410001");
            }

            Logger.DebugFormat("Generated identifier: {0}", result);

            return result;
        }
    }
}
