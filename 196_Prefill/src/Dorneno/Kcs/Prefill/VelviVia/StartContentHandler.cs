using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Prefill.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Prefill.VelviVia
{
    /// <summary>
    /// This class is used to create and link the content item for prefilling.
    /// </summary>
    public sealed class StartContentHandler : IHandleMessages<StartContentRequest>
    {
        #region Members
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Assigned anew by each Handle call and used by every later step for inserts, lookups and
        /// links; the linking and creation methods assume Handle has already set it.
        /// </summary>
        private ConnectServiceConnection connectServiceHelper;
        /// <summary>
        /// Client taken from the connection; AddItem creates nothing while it is null.
        /// </summary>
        private VelviViaService.IEntityServiceChannel velviViaService;

        /// <summary>
        /// Gets the instance of the bus class.
        /// </summary>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// Kind of entity that AddItem last chose from the object type; LinkItems does nothing
        /// while it is None, and it decides link direction and whether a product is linked. It
        /// starts as None and only AddItem changes it.
        /// </summary>
        private EntityFqdn newlyCreatedEntityFqdn = EntityFqdn.None;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an instance of the <see cref="StartContentHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public StartContentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(StartContentHandler));
        }
        #endregion

        #region Implementations


        /// <summary>
        /// Handles the <see cref="StartContentRequest"/> message type.
        /// </summary>
        /// <param name="startContentRequest">An instance of the received <see cref="StartContentRequest"/> object.</param>
        /// <returns>Task<![CDATA[<]]>/returns>
        public async Task Handle(StartContentRequest startContentRequest)
        {
            try
            {
                // A null request produces no reply.
                if (startContentRequest != null)
                {
                    // The scheme check is case-insensitive and matches anywhere in the string, not
                    // only at the start; a link that fails it is only logged and gets no reply.
                    if (!string.IsNullOrEmpty(startContentRequest.LinkUrl) && startContentRequest.LinkUrl.ToUpperInvariant().Contains("DORNENO://"))
                    {
                        // Stays empty when the connection or the creation fails, so the reply
                        // still goes out, but with an empty form URL.
                        string formUrl = string.Empty;

                        connectServiceHelper = new ConnectServiceConnection(startContentRequest.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectURL, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                        connectServiceHelper.InitConnection();
                        velviViaService = connectServiceHelper.VelviViaClient;

                        if (connectServiceHelper != null && connectServiceHelper.VelviViaClient != null)
                        {
                            BaseDto newItemDto = CreateAndGetItem(startContentRequest.LinkUrl);
                            if (newItemDto != null)
                            {
                                formUrl = newItemDto.SourceApplicationDeeplink;

                                // Must follow CreateAndGetItem, because AddItem sets
                                // newlyCreatedEntityFqdn, which LinkItems depends on.
                                LinkItems(newItemDto, startContentRequest.BaseDtoList, startContentRequest);
                            }
                        }
                        else
                        {
                            _logger.Warn("Failed to initialize connection");
                        }

                        // The reply is sent whether or not an item was created or linked.
                        await SendStartContentResponse(formUrl, startContentRequest);
                    }
                    else
                    {
                        _logger.Debug("URL is empty OR URL is not correct");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // In case of failure send at least the response so that Appclient code does not wait much, which can result in 'Contacting Connec' Label
                await SendStartContentResponse(null, startContentRequest);
            }
        }

        /// <summary>
        /// Links the new item to each request item whose kind GetEntityFqdnType recognises and
        /// skips the others. The new item is the source of each link, except when a case type is
        /// linked to a new case, where the case type becomes the source. Example: a new Case with
        /// linked items of kinds Person and Document gets two links from the case and, since no
        /// case type was seen, goes on to LinkProductToCase.
        /// </summary>
        private void LinkItems(BaseDto newItemDto, List<BaseDto> linkedItems, StartContentRequest startContentRequest)
        {
            if (newItemDto != null && newlyCreatedEntityFqdn != EntityFqdn.None)
            {
                bool isCaseTypeLinked = false;
                if (linkedItems != null && linkedItems.Count > 0)
                {
                    foreach (BaseDto linkedItemEntry in linkedItems)
                    {
                        var entityFqdn = GetEntityFqdnType(linkedItemEntry);

                        if (entityFqdn != EntityFqdn.None)
                        {
                            if (entityFqdn == EntityFqdn.Person)
                            {
                                if (string.Compare(linkedItemEntry.ObjectSource, "Dorneno.Kcs.Organizations.VelviVia", StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    connectServiceHelper.LinkItems(newItemDto.Id, linkedItemEntry.Id, newlyCreatedEntityFqdn, entityFqdn, true);
                                }
                                else
                                {
                                    connectServiceHelper.LinkItems(newItemDto.Id, linkedItemEntry.Id, newlyCreatedEntityFqdn, entityFqdn);
                                }

                            }
                            else if (entityFqdn == EntityFqdn.CaseType && newlyCreatedEntityFqdn == EntityFqdn.Case)
                            {
                                connectServiceHelper.LinkItems(linkedItemEntry.Id, newItemDto.Id, entityFqdn, newlyCreatedEntityFqdn);
                            }
                            else
                            {
                                connectServiceHelper.LinkItems(newItemDto.Id, linkedItemEntry.Id, newlyCreatedEntityFqdn, entityFqdn);
                            }

                            // Set for any linked case type whatever the new item's kind, but only
                            // read when the new item is a case.
                            if (entityFqdn == EntityFqdn.CaseType)
                            {
                                isCaseTypeLinked = true;
                            }
                        }
                    }
                }

                if (newlyCreatedEntityFqdn == EntityFqdn.Case && !isCaseTypeLinked)
                {
                    // Uses the product id carried on the request.
                    LinkProductToCase(startContentRequest.ProudctId, newItemDto.Id);
                }
            }
        }

        /// <summary>
        /// Derives the kind from case-insensitive substrings of ObjectSource, tested in a fixed
        /// order so the first match wins; a null item or empty source gives None. Example:
        /// "X.CaseType" contains "case", but the casetype test keeps it out of Case and it becomes
        /// CaseType, while a source containing both "organization" and "person" becomes
        /// Organization.
        /// </summary>
        private EntityFqdn GetEntityFqdnType(BaseDto newItemDto)
        {
            EntityFqdn eType = EntityFqdn.None;

            if (newItemDto != null && !(String.IsNullOrEmpty(newItemDto.ObjectSource)))
            {
                if (newItemDto.ObjectSource.ToLowerInvariant().IndexOf("case") > -1 && newItemDto.ObjectSource.ToLowerInvariant().IndexOf("casetype") == -1)
                {
                    eType = EntityFqdn.Case;
                }
                else if (newItemDto.ObjectSource.ToLowerInvariant().IndexOf("casetype") > -1)
                {
                    eType = EntityFqdn.CaseType;
                }
                else if (newItemDto.ObjectSource.ToLowerInvariant().IndexOf("organization") > -1)
                {
                    eType = EntityFqdn.Organization;
                }
                else if (newItemDto.ObjectSource.ToLowerInvariant().IndexOf("document") > -1)
                {
                    eType = EntityFqdn.Document;
                }
                else if (newItemDto.ObjectSource.ToLowerInvariant().IndexOf("person") > -1)
                {
                    eType = EntityFqdn.Person;
                }
            }
            return eType;
        }

        /// <summary>
        /// Finds the product by id in the collections named by the ProductCollectionIdentifiers
        /// setting, links the first match to the case, then links every case type related to that
        /// product to the case. With no collections configured or no product found, nothing is
        /// linked. If either id is empty, only a debug line is written.
        /// </summary>
        private void LinkProductToCase(string productId, string caseId)
        {
            if (!string.IsNullOrEmpty(productId) && !string.IsNullOrEmpty(caseId))
            {
                _logger.Debug(string.Format("Link between product: {0} and case: {1}", productId, caseId));
                List<VelviViaService.Case> productList = null;
                var productCollectionsAdded = ConnectCollections.SplitCollections(HandlerSettings.ProductCollectionIdentifiers);
                if (productCollectionsAdded != null && productCollectionsAdded.Count > 0)
                {
                    productList = connectServiceHelper.GetItems<VelviViaService.Case>(ServiceHelper.GetFilter(productId, 50), productCollectionsAdded);
                }
                if (productList != null && productList.Count > 0)
                {
                    // Only the first product returned is used when the filter matches several.
                    string productEntityKey = ServiceHelper.GetUniqueId(productList[0]);

                    connectServiceHelper.LinkItems(productEntityKey, caseId, EntityFqdn.Case, EntityFqdn.Case);
                    _logger.Debug("Link to Product: productItemKey- " + productEntityKey);


                    if (!string.IsNullOrEmpty(caseId) && !string.IsNullOrEmpty(productEntityKey))
                    {
                        _logger.Debug(string.Format("Link between case: {0} and product: {1}", caseId, productEntityKey));
                        // Get Producttype related to Product and add make Link between Casetype and Case

                        productCollectionsAdded = ConnectCollections.GetCollection(connectServiceHelper.VelviViaClient, "CASETYPE", true);

                        // The collection list variable now holds the case type collections, so
                        // related case types are looked up there rather than in the product
                        // collections.
                        List<VelviViaService.Entity> caseTypeList = connectServiceHelper.GetRelatedItems(productEntityKey, EntityFqdn.CaseType, EntityFqdn.Case, productCollectionsAdded);
                        if (caseTypeList != null && caseTypeList.Count > 0)
                        {
                            foreach (VelviViaService.Entity caseTypeItem in caseTypeList)
                            {
                                connectServiceHelper.LinkItems(ServiceHelper.GetUniqueId(caseTypeItem), caseId, EntityFqdn.CaseType, EntityFqdn.Case);
                            }
                        }


                    }
                    _logger.Debug("<< LinkCaseTypeToCase method.");

                }
            }
            else
            {
                _logger.Debug("Link to Product: Product ID is null or empty");
            }
        }

        private BaseDto CreateAndGetItem(string linkUrl)
        {
            BaseDto newItemDto = null;
            try
            {
                string[] urlComponents = null;
                urlComponents = linkUrl.Split('?');
                if (urlComponents != null && urlComponents.Length > 0)
                {
                    urlComponents = urlComponents[0].Replace("//", "/").Split('/');
                    if (urlComponents != null && urlComponents.Length > 1)
                    {
                        urlComponents = urlComponents[1].Split('=');
                        if (urlComponents != null && urlComponents.Length > 1)
                        {
                            var collectionId = urlComponents[0];
                            var objectType = urlComponents[1];
                            _logger.Debug(string.Format("Collection Id = {0}, Object Type = {1}", collectionId, objectType));

                            if (!string.IsNullOrEmpty(collectionId) && !string.IsNullOrEmpty(objectType))
                            {
                                // AddItem only checks this DTO for null; it does not read its
                                // contents.
                                var unWrappedBaseDto = Helper.CreateBaseDtoObject(objectType);
                                newItemDto = AddItem(unWrappedBaseDto, collectionId, objectType);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                _logger.Error(exp);
            }
            return newItemDto;
        }

        /// <summary>
        /// Maps the object type, compared case-insensitively, to the entity class and the
        /// collection group to insert into, and inserts only when the requested collection is in
        /// that group. An unknown type or a collection outside the group returns null.
        /// newlyCreatedEntityFqdn is set as soon as the type matches, even if the insert is then
        /// skipped.
        /// </summary>
        private BaseDto AddItem(BaseDto unWrappedBaseDto, string collectionIdentifier, string objectType)
        {
            VelviViaService.Entity item = null;
            List<string> allConnectCollections = null;
            BaseDto createdBaseItem = null;
            VelviViaService.Entity baseItem = null;
            if (unWrappedBaseDto != null && !string.IsNullOrEmpty(collectionIdentifier) && velviViaService != null)
            {
                switch (objectType.ToUpperInvariant())
                {
                    case "CASEENTITYDTO":
                        newlyCreatedEntityFqdn = EntityFqdn.Case;
                        baseItem = new VelviViaService.Case();
                        allConnectCollections = ConnectCollections.GetCollection(connectServiceHelper.VelviViaClient, "CASE", true);
                        break;
                    case "CASETYPEDTO":
                        newlyCreatedEntityFqdn = EntityFqdn.CaseType;
                        baseItem = new VelviViaService.CaseType();
                        allConnectCollections = ConnectCollections.GetCollection(connectServiceHelper.VelviViaClient, "CASETYPE", true);
                        break;
                    case "DOCUMENTDTO":
                        newlyCreatedEntityFqdn = EntityFqdn.Document;
                        baseItem = new VelviViaService.Document();
                        allConnectCollections = ConnectCollections.GetCollection(connectServiceHelper.VelviViaClient, "DOCUMENT", true);
                        break;
                    case "ORGANIZATIONDTO":
                        newlyCreatedEntityFqdn = EntityFqdn.Organization;
                        baseItem = new VelviViaService.CompanyNHR();
                        allConnectCollections = ConnectCollections.GetCollection(connectServiceHelper.VelviViaClient, "COMPANYNHR", true);
                        break;
                    case "PERSONDTO":
                        newlyCreatedEntityFqdn = EntityFqdn.Person;
                        baseItem = new VelviViaService.Citizen();
                        allConnectCollections = ConnectCollections.GetCollection(connectServiceHelper.VelviViaClient, "CITIZEN", true);
                        break;
                    default:
                        break;
                }
                if (allConnectCollections != null && allConnectCollections.Contains(collectionIdentifier) && baseItem != null)
                {
                    baseItem.CollectionIdentifier = collectionIdentifier;
                    item = connectServiceHelper.InsertEntity(baseItem);
                    createdBaseItem = CreateBaseItem(item);
                }
            }
            return createdBaseItem;
        }

        /// <summary>
        /// The entity URL becomes the deeplink that Handle sends back as the form URL.
        /// </summary>
        private BaseDto CreateBaseItem(VelviViaService.Entity baseEntity)
        {
            return new BaseDto() { Id = ServiceHelper.GetUniqueId(baseEntity), SourceApplicationDeeplink = baseEntity.EntityUrl };
        }

        /// <summary>
        /// Copies the identity and session fields from the request so the reply can be matched to
        /// it. With an empty FromHandler the reply goes to the product hub queue; otherwise it goes
        /// to this endpoint's local queue.
        /// </summary>
        private async Task SendStartContentResponse(string formUrl, StartContentRequest startContentRequest)
        {
            StartContentResponse startContentResponse = new StartContentResponse();
            startContentResponse.FormUrl = formUrl;
            startContentResponse.LogOnName = startContentRequest.LogOnName;
            startContentResponse.Handler = GetType().FullName;
            startContentResponse.UICulture = startContentRequest.UICulture;
            startContentResponse.MessageId = startContentRequest.MessageId;
            startContentResponse.UserId = startContentRequest.UserId;
            startContentResponse.SessionId = startContentRequest.SessionId;
            if (string.IsNullOrEmpty(startContentRequest.FromHandler))
            {
                await AldevikBus.Send(Bus, HubQueueName.PRODUCT, startContentResponse);
            }
            else
            {
                await Bus.SendLocal(startContentResponse);
            }
        }
        #endregion
    }
}
