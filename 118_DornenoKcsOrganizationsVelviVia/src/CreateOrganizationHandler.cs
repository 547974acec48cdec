/*
 * Processes CreateOrganizationRequest messages. After a mode check and a rights check, it opens a
 * ConnectServiceConnection and either inserts a new CompanyNHR when the DTO has no Id or updates
 * the stored entity that the Id points to. It then sends a CreateOrganizationResponse to the
 * request's ReturnAddress. ToOrganization and ToOrganizationDto map between the DTO and the
 * entity, and GetUniqueId builds the 'collection|identifier' Id that later edit requests send
 * back. Exceptions are logged and answered with an OrganizationBusinessExceptionMessage when a bus
 * is present.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Users.Authorization;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;

using Dorneno.Kcs.Core.Dtos;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Globalization;

namespace Dorneno.Kcs.Organizations.VelviVia
{
    /// <summary>
    /// The container creates this class and injects the bus. Handle is the method the bus calls,
    /// and the other methods run synchronously inside it.
    /// </summary>
    public class CreateOrganizationHandler : IHandleMessages<CreateOrganizationRequest>
    {
        #region Public Properties
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }
        #endregion

        #region Constructor
        public CreateOrganizationHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrganizationHandler));
        }
        #endregion Constructor


        #region Public Methods
        public async Task Handle(CreateOrganizationRequest requestMessage)
        {
            try
            {
                // New requests pass only when HandlerSettings.CanPerformAddOperation allows adds.
                // Edit requests pass only when the DTO's ObjectSource equals this namespace,
                // ignoring case, which is the value ToOrganizationDto sets. Any other case falls
                // through with no log entry and no response.
                if ((HandlerSettings.CanPerformAddOperation && requestMessage.Mode == RecordOperationMode.New) ||
                    (requestMessage.Mode == RecordOperationMode.Edit && string.Compare(requestMessage.OrganizationDto.ObjectSource, this.GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    // Only New or Edit can reach this point, so the rights check asks for Add on
                    // New and Edit otherwise. A refusal is logged and, unlike an exception, gets
                    // no reply message.
                    if (AuthorizationManager.HasRights(EntityFqdn.Organization, requestMessage.UserId, this.GetType().Namespace, requestMessage.Mode == RecordOperationMode.New ? OperationType.Add : OperationType.Edit))
                    {
                        CreateOrganization(requestMessage);
                    }
                    else
                    {
                        _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit organization without having privilege of the operation", requestMessage.UserId);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // The reply is built from the request and the caught exception, and goes to
                    // the same ReturnAddress that a normal response would use.
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<Dorneno.Kcs.Organizations.Messages.OrganizationBusinessExceptionMessage>(requestMessage, ex);

                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, exceptionMessage);
                }
            }
        }
        #endregion Public Methods


        #region Private Methods     
        private void CreateOrganization(CreateOrganizationRequest requestMessage)
        {
            // The connection pairs the caller's LogOnName with the password, system code and URLs
            // taken from HandlerSettings.
            ConnectServiceConnection velviViaState = new ConnectServiceConnection(requestMessage.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            velviViaState.InitConnection();
            try
            {
            // When the client or the DTO is missing, only an error is logged and no response is
            // sent to the caller.
            if (velviViaState.VelviViaClient != null && requestMessage.OrganizationDto != null)
            {
                OrganizationDto organizationDto = null;
                ActionResult result;
                // An empty Id selects insertion, but only in New mode; an Edit request with no Id
                // yields a null DTO and a Failed response.
                if (String.IsNullOrEmpty(requestMessage.OrganizationDto.Id))
                {
                    organizationDto = requestMessage.Mode == RecordOperationMode.New ? AddItem(velviViaState, requestMessage.OrganizationDto, HandlerSettings.NewOrganizationCollectionIdentifier) : null;
                    result = organizationDto != null ? ActionResult.Success : ActionResult.Failed;
                }
                else
                {
                    // A non-empty Id always takes the update path, even in New mode. An entity
                    // that is not found, or has no collection identifier, leaves the DTO null and
                    // the result Failed.
                    var entity = velviViaState.GetEntity(EntityFqdn.Organization, requestMessage.OrganizationDto.Id);
                    if (entity != null && !string.IsNullOrEmpty(entity.CollectionIdentifier))
                    {
                        organizationDto = UpdateItem(velviViaState, requestMessage.OrganizationDto, entity, requestMessage.AssignCallerId);
                    }
                    result = organizationDto != null ? ActionResult.Success : ActionResult.Failed;
                }


                // Only a successful save updates links and masks private fields. A failed save
                // still sends a response, carrying Failed and a null DTO.
                if (result == ActionResult.Success)
                {
                    EntityLinkManager.UpdateEntityLinkDetail(organizationDto);

                    // Social media and email links are updated unless FromHandler names one of the
                    // three coordinator handlers, compared ignoring case. A null or empty
                    // FromHandler always gets the update.
                    if (string.IsNullOrEmpty(requestMessage.FromHandler) || 
                        (string.Compare(requestMessage.FromHandler, "Dorneno.Kcs.SocialMedia.Coordinator", StringComparison.OrdinalIgnoreCase) != 0 && 
                        string.Compare(requestMessage.FromHandler, "Dorneno.Kcs.Email.Coordinator", StringComparison.OrdinalIgnoreCase) != 0 && 
                        string.Compare(requestMessage.FromHandler, "Dorneno.Kcs.Phone.Coordinator", StringComparison.OrdinalIgnoreCase) != 0))
                    {
                        //function call to update the linkage between organization and social media person(if SocialMediatId is provided in the create Organization message)
                        SocialMediaManager.UpdateSocialMediaLinkUnlinkForOrganization(organizationDto);

                        //function call to update the linkage between organization and email person(if EmailAddress is provided in the create Organization message)
                        LinkEmailManager.UpdateEmailLinkUnlinkForOrganization(organizationDto);
                    }

                    // Masking happens after the link updates, so those managers see the full DTO,
                    // while the response carries what Organization.ToPrivateDto returns for this
                    // user's field list.
                    string privateFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, requestMessage.UserId, this.GetType().Namespace);
                    organizationDto = Organization.ToPrivateDto(organizationDto, privateFields);
                }

                // GetAwaiter().GetResult() blocks until the send finishes and rethrows a send
                // failure as the original exception, so Handle's catch receives it after the
                // finally has run.
                SendCreateOrganizationResponse(organizationDto, result, requestMessage).GetAwaiter().GetResult();
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }

            }
            finally
            {
                // The connection is closed on every path once it has been initialized.
                velviViaState.CloseConnection();
                velviViaState = null;
            }
        }

        /// <summary>
        /// The response goes through InstantiateFrom with the request, and the object that call
        /// returns, not responseMessage itself, is what gets sent.
        /// </summary>
        private async Task SendCreateOrganizationResponse(OrganizationDto organizationDto, ActionResult result, CreateOrganizationRequest requestMessage)
        {
            CreateOrganizationResponse responseMessage = new CreateOrganizationResponse();
            responseMessage.Handler = GetType().FullName;
            // MessageContext.Current exists only while a Rebus handler is running, so this works
            // because Handle calls it synchronously during handling.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.OrganizationDto = organizationDto;
            responseMessage.Result = result;
            responseMessage.SessionId = requestMessage.SessionId;

            var responseMessageWithInstatntiate = responseMessage.InstantiateFrom<CreateOrganizationRequest, CreateOrganizationResponse>(requestMessage);

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessageWithInstatntiate);
        }

        // Method to add an organization to the database
        public OrganizationDto AddItem(ConnectServiceConnection connectServiceConnection, OrganizationDto organizationDto, string collectionIdentifier)
        {
            // Returns null unless the DTO is present, the collection identifier is non-empty and
            // that identifier is in the list GetCollection returns for 'COMPANYNHR'. The Contains
            // match is case-sensitive.
            _logger.Debug(">> AddItem method.");

            OrganizationDto result = null;
            if (organizationDto != null && !String.IsNullOrEmpty(collectionIdentifier))
            {
                List<string> validCollectionNames = ConnectCollections.GetCollection(connectServiceConnection.VelviViaClient, "COMPANYNHR", true);

                if (validCollectionNames != null && validCollectionNames.Any() &&
                        validCollectionNames.Contains(collectionIdentifier))
                {
                    Entity data = ToOrganization(organizationDto, null, false);
                    if (data != null)
                    {
                        data.CollectionIdentifier = collectionIdentifier;
                        Entity entity = connectServiceConnection.InsertEntity(data);
                        // ToOrganizationDto never returns null, so once InsertEntity returns, the
                        // caller gets a non-null DTO and reports Success.
                        result = ToOrganizationDto(entity as CompanyNHR);
                    }
                }
            }

            _logger.Debug("<< AddItem method.");
            return result;
        }

        // Method to update an organization inside the database
        public OrganizationDto UpdateItem(ConnectServiceConnection connectServiceConnection, OrganizationDto organizationDto, Entity baseEntity, bool isAssignedCallerId)
        {
            // Maps the DTO onto the fetched entity and saves it with VelviViaClient.Update. It
            // returns null only when the DTO or the base entity is null.
            _logger.Debug(">> UpdateItem method.");

            OrganizationDto result = null;
            if (organizationDto != null && baseEntity != null)
            {
                _logger.Debug($"UpdateItem: collection identifier: {baseEntity.CollectionIdentifier}");
                // If the base entity is not a CompanyNHR, the cast gives null, so ToOrganization
                // builds a fresh entity and the caller-id shortcut does not apply.
                Entity data = ToOrganization(organizationDto, baseEntity as CompanyNHR, isAssignedCallerId);
                Entity entity = connectServiceConnection.VelviViaClient.Update(data);
                result = ToOrganizationDto(entity as CompanyNHR);
            }

            _logger.Debug("<< UpdateItem method.");
            return result;
        }

        // Method to convert a OrganizationDto object to an Organization entity
        public static CompanyNHR ToOrganization(OrganizationDto source, CompanyNHR target, bool isAssignedCallerId)
        {
            // A null source returns the target unchanged, which is null when none was passed.
            if (source != null)
            {
                // For a caller-id assignment on an existing entity, only PhoneNumber changes, and
                // every other stored field and extended property stays as fetched.
                if(isAssignedCallerId && target != null)
                {
                    target.PhoneNumber = source.PhoneNumber;
                }
                else
                {
                    if (target == null)
                    {
                        target = new CompanyNHR();
                    }

                    // A Partial DTO leaves name, identification, address, fax and website
                    // untouched, but phone, email and the three extended properties below are
                    // still overwritten.
                    if (!source.Partial)
                    {
                        target.CompanyName = source.Name;
                        if (source.AdministeredOrganizationDto != null && source.AdministeredOrganizationDto.Identification != null)
                        {
                            // This uses the invariant culture, so a value such as 1234.5 is
                            // written as '1234.5' whatever the host culture.
                            target.Identification = Convert.ToString(source.AdministeredOrganizationDto.Identification, CultureInfo.InvariantCulture);
                        }

                        if (source.RegistrationAddress != null && source.RegistrationAddress.Address != null)
                        {
                            // A null or zero house number leaves MailingHouseNumber as it was.
                            // ToOrganizationDto turns an unparsable number into 0, so a round trip
                            // keeps the stored text.
                            if (source.RegistrationAddress.Address.HouseNumber != null && source.RegistrationAddress.Address.HouseNumber != 0)
                            {
                                target.MailingHouseNumber = source.RegistrationAddress.Address.HouseNumber.ToString();
                            }

                            // Street, zip code and city are overwritten even when null, while
                            // country and state below change only when the DTO supplies them.
                            target.MailingStreetName = source.RegistrationAddress.Address.StreetName;
                            target.MailingZipCode = source.RegistrationAddress.Address.ZipCode;
                            target.MailingCity = source.RegistrationAddress.Address.City;
                            if (source.RegistrationAddress.Address.Country != null)
                            {
                                target.MailingCountry = source.RegistrationAddress.Address.Country.Name;
                            }

                            if (source.RegistrationAddress.Address.State != null)
                            {
                                target.MailingState = source.RegistrationAddress.Address.State;
                            }
                        }

                        target.FaxNumber = source.FaxNumber;
                        target.Website = source.Website;
                    }

                    target.PhoneNumber = source.PhoneNumber;
                    target.EmailAddress = source.EmailAddress;

                    // The list is replaced, not merged: other extended properties on a fetched
                    // entity are dropped, and exactly these three are sent, with null where the
                    // DTO has no value.
                    target.ExtendedProperties = new List<ExtendedPropertyValue>();
                    ExtendedPropertyStringValue extendedProperty = new ExtendedPropertyStringValue();
                    extendedProperty.Value = source.WhatsAppNumber;
                    extendedProperty.Name = "WhatsAppNumber";
                    target.ExtendedProperties.Add(extendedProperty);

                    extendedProperty = new ExtendedPropertyStringValue();
                    extendedProperty.Value = source.TwitterId;
                    extendedProperty.Name = "TwitterId";
                    target.ExtendedProperties.Add(extendedProperty);

                    extendedProperty = new ExtendedPropertyStringValue();
                    extendedProperty.Value = source.FacebookId;
                    extendedProperty.Name = "FacebookId";
                    target.ExtendedProperties.Add(extendedProperty);
                }
            }
            return target;
        }

        // Method to convert an Organization entity to a OrganizationDto object
        public OrganizationDto ToOrganizationDto(CompanyNHR company)
        {
            // Always returns a new DTO; for a null company, none of the fields below are set.
            OrganizationDto organizationDto = new OrganizationDto();
            if (company != null)
            {
                Decimal identification;
                // Parsed with the current culture; an empty or unparsable identification becomes
                // 0.
                Decimal.TryParse(company.Identification, out identification);
                // Setting ObjectSource to this namespace is what lets a later Edit request for
                // this organization pass Handle's source check.
                organizationDto.ObjectSource = this.GetType().Namespace;
                organizationDto.Id = GetUniqueId(company);
                organizationDto.Name = company.CompanyName;
                organizationDto.AdministeredOrganizationDto = new AdministeredOrganizationDto();
                organizationDto.AdministeredOrganizationDto.Identification = identification;
                organizationDto.RegistrationAddress = new OrganizationAddressDto();
                organizationDto.RegistrationAddress.Address = new AddressDto();
                int mailingHouseNumber;
                int.TryParse(company.MailingHouseNumber, out mailingHouseNumber);
                organizationDto.RegistrationAddress.Address.HouseNumber = mailingHouseNumber;
                organizationDto.RegistrationAddress.Address.StreetName = company.MailingStreetName;
                organizationDto.RegistrationAddress.Address.ZipCode = company.MailingZipCode;
                organizationDto.RegistrationAddress.Address.City = company.MailingCity;
                organizationDto.RegistrationAddress.Address.Country = new CountryDto();
                organizationDto.RegistrationAddress.Address.Country.Name = company.MailingCountry;
                organizationDto.RegistrationAddress.Address.State = company.MailingState;

                organizationDto.PhoneNumber = company.PhoneNumber;
                organizationDto.FaxNumber = company.FaxNumber;
                organizationDto.EmailAddress = company.EmailAddress;
                organizationDto.Website = company.Website;
                organizationDto.SourceApplicationDeeplink = company.EntityUrl;
                int rdX, rdY;
                // The two integer outputs of GeoBAG.LatLongToRD, not the stored latitude and
                // longitude, end up in the DTO, with the first output in LocationLatitude.
                GeoBAG.LatLongToRD(company.LocationLatitude, company.LocationLongitude, out rdX, out rdY);
                organizationDto.LocationLatitude = rdX;
                organizationDto.LocationLongitude = rdY;

                string extPropertiesValue = ServiceHelper.GetExtendedStringProperty(company, "WhatsAppNumber");
                if (!string.IsNullOrEmpty(extPropertiesValue))
                {
                    organizationDto.WhatsAppNumber = extPropertiesValue;
                }

                extPropertiesValue = ServiceHelper.GetExtendedStringProperty(company, "FacebookId");
                if (!string.IsNullOrEmpty(extPropertiesValue))
                {
                    organizationDto.FacebookId = extPropertiesValue;
                }

                extPropertiesValue = ServiceHelper.GetExtendedStringProperty(company, "TwitterId");
                if (!string.IsNullOrEmpty(extPropertiesValue))
                {
                    organizationDto.TwitterId = extPropertiesValue;
                }
            }

            return organizationDto;
        }

        /// <summary>
        /// Joins the collection identifier and the identifier with '|', so 'ORGS' and '42' give
        /// 'ORGS|42'; a null entity gives an empty string.
        /// </summary>
        private static string GetUniqueId(Entity entity)
        {
            string result = string.Empty;
            if (entity != null)
            {
                result = entity.CollectionIdentifier + "|" + entity.Identifier;
            }

            return result;
        }
        #endregion Private Methods
    }
}
