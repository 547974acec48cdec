/*
 * Handles a person create-or-update request that arrives over the Rebus bus. The request is
 * filtered by mode, add permission and object source, then checked against the user's rights, and
 * a response is sent to the request's return address. Edit requests get a Success response, after
 * which the person is saved with normalized phone numbers and its caller ids are refreshed; its
 * social-media and email links are also updated unless the change came from one of three
 * coordinator handlers. New requests get a Denied response and nothing is saved. Any exception is
 * logged and, when a bus is present, sent back to the requester as a business exception message.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Users.Authorization;


namespace Dorneno.Kcs.SupportClasses.PersonStUF
{
    public class CreateOrUpdatePersonHandler
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Object source of this center. An Edit request passes the filter only when the person's
        /// ObjectSource equals it, compared case-insensitively.
        /// </summary>
        private readonly string _objectSource;
        /// <summary>
        /// This field is replaced on every Handle call, so concurrent Handle calls on one instance
        /// share and overwrite it.
        /// </summary>
        private HandlerSettings _handlerSettings;

        public IBus Bus
        {
            get { return _bus; }
        }

        #region Constructor

        public CreateOrUpdatePersonHandler(IBus bus, string objectSource)
        {
            _bus = bus;
            _objectSource = objectSource;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdatePersonHandler));
        }

        #endregion Constructor

        #region Public Interface

        public async Task Handle(CreateOrUpdatePersonRequest requestMessage, IDictionary<string, string> settings)
        {
            try
            {
                // Settings are rebuilt from the passed dictionary on every call. Because && binds
                // tighter than ||, the filter reads as (add allowed and New) or (Edit and same
                // object source). For example, a New request with add disabled, or an Edit for
                // another object source, returns without sending any response.
                _handlerSettings = new HandlerSettings(settings);
                //When center clicks on Save Person Button on Gui and if we have Person Card,then create new Card/Link to Existing Card
                //If objectSource is null in the case of gui transaction then it needs to be same as the center object source
                //If objectSorce is null in the sync context then it need not be the center object source
                if (!(_handlerSettings.CanPerformAddOperation && requestMessage.Mode == RecordOperationMode.New ||
                      requestMessage.Mode == RecordOperationMode.Edit &&
                      string.Compare(requestMessage.PersonDto.ObjectSource, _objectSource, StringComparison.OrdinalIgnoreCase) == 0)) return;
                
                //CheckAuthorization to perform create or Update Operation
               if (AuthorizationManager.HasRights(EntityFqdn.Person, requestMessage.UserId, GetType().Namespace, requestMessage.Mode == RecordOperationMode.New ? OperationType.Add : OperationType.Edit))
                {
                    // Its response is sent before it returns, so a failure in building or sending
                    // it reaches the catch block below.
                    CreateOrUpdatePerson(requestMessage);
                }
                else
                {
                    // An unauthorized user gets only this log entry; no response or exception
                    // message is sent back.
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to Add/Edit person without having privilege of the operation", requestMessage.UserId);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    // The exception message is built from the original request and the caught
                    // exception. It goes to the request's ReturnAddress, the same destination a
                    // normal response uses; without a bus the error is only logged.
                    var message = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, message);
                }
            }
        }

        #endregion Public Interface

        #region Private Methods

        /// <summary>
        /// Blocks on the async send with GetAwaiter().GetResult(), so an exception surfaces
        /// unwrapped here and propagates to Handle's catch. A null PersonDto, or a mode other than
        /// New or Edit, sends nothing.
        /// </summary>
        private void CreateOrUpdatePerson(CreateOrUpdatePersonRequest requestMessage)
        {
            if (requestMessage.PersonDto != null)
            {
                if (requestMessage.Mode == RecordOperationMode.New)
                {
                    SendCreateOrUpdatePersonResponse(requestMessage.PersonDto, ActionResult.Denied, requestMessage).GetAwaiter().GetResult();
                }
                else if (requestMessage.Mode == RecordOperationMode.Edit)
                {
                    SendCreateOrUpdatePersonResponse(requestMessage.PersonDto, ActionResult.Success, requestMessage).GetAwaiter().GetResult();
                }
            }
        }

        private async Task SendCreateOrUpdatePersonResponse(PersonDto personDto, ActionResult result, Message message)
        {
            // MessageId comes from the correlation-id header of the message Rebus is currently
            // handling. This relies on MessageContext.Current, which Rebus sets only while a
            // message is being processed.
            CreateOrUpdatePersonResponse responseMessage = new CreateOrUpdatePersonResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                PersonDto = personDto,
                Result = result,
                SessionId = message.SessionId
            };
            
            // The message actually sent is the one returned by InstantiateFrom for the request,
            // not responseMessage itself.
            CreateOrUpdatePersonResponse baseResponseMessage = responseMessage.InstantiateFrom(message);
            // The response goes out before the save. If a later step fails, Handle's catch runs,
            // so the requester can receive a Success response followed by an exception message.
            await AldevikBus.Send(Bus, message.ReturnAddress, baseResponseMessage);
            if (result == ActionResult.Success)
            {
                // Both numbers are normalized before the save and before the caller-id update, so
                // both store the same parsed form.
                personDto.PhoneNumber = PhoneNumberParser.ParseNumber(personDto.PhoneNumber);
                personDto.MobileNumber = PhoneNumberParser.ParseNumber(personDto.MobileNumber); 
                using (ExternalEntityDataManager dataManager = new ExternalEntityDataManager())
                {
                    dataManager.Save(personDto);
                }
                // Replaces the caller ids for this person, keyed by id, entity name and object
                // source, using the parsed numbers.
                CallerIdHelper.DeleteAndAddCallerId(personDto.Id, StringFunctions.ToString(EntityFqdn.Person),personDto.ObjectSource, personDto.PhoneNumber, personDto.MobileNumber);

                // If this record was changed because of a change in the shared data layer (feedback), do not call the shared data layer again
                if(String.IsNullOrEmpty(message.FromHandler) || (!string.Equals(message.FromHandler, "Dorneno.Kcs.SocialMedia.Coordinator", StringComparison.OrdinalIgnoreCase) && 
                    !string.Equals(message.FromHandler, "Dorneno.Kcs.Email.Coordinator", StringComparison.OrdinalIgnoreCase) &&
                    !string.Equals(message.FromHandler, "Dorneno.Kcs.Phone.Coordinator", StringComparison.OrdinalIgnoreCase)))
                {
                    SocialMediaManager.UpdateSocialMediaLinkUnlinkForPerson(personDto);
                    LinkEmailManager.UpdateEmailLinkUnlinkForPerson(personDto);
                }
            }
        }

        #endregion Private Methods
    }
}
