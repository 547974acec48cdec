/*
 * Handles a CreateContactHistoryRequest from the bus by updating a stored contact moment when the
 * incoming DTO carries an Id, or otherwise creating a new one with its handler and its valid
 * related objects. Handle sets the edit flag, CreateContactHistory persists the moment and records
 * its Id, and Handle then sends a response, runs LogReportHandler on success and may ask the
 * documents coordinator to link the new moment to cases. The edit flag and the moment Id are held
 * in instance fields, so these steps must run in this order within one message. Any exception
 * thrown by these steps is logged and sent as a business exception message to the contact-history
 * hub queue.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Documents.Messages;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// Handle writes _isEditMode and _contactMomentId and the private helpers read them, so two
    /// concurrent Handle calls on one instance would overwrite each other's values.
    /// </summary>
    public class CreateContactHistoryHandler : IHandleMessages<CreateContactHistoryRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Id of the moment saved by the last successful CreateContactHistory, copied into the
        /// response EntityId and the document request; it is not reset per message, so it keeps
        /// that Id until the next successful save.
        /// </summary>
        private string _contactMomentId;
        /// <summary>
        /// True when the request's DTO has a non-empty Id; CreateContactHistory and
        /// SendAddDocumentAsContactHistory both branch on it.
        /// </summary>
        private bool _isEditMode;

        public IBus Bus
        {
            get { return _bus; }
        }

        public CreateContactHistoryHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateContactHistoryHandler));
        }

        public async Task Handle(CreateContactHistoryRequest message)
        {
            try
            {
                if (message != null)
                {
                    // Reset first so a previous message's flag cannot carry over; it must be set
                    // before CreateContactHistory runs.
                    _isEditMode = false;
                    if (message.ContactHistoryDto != null && !string.IsNullOrEmpty(message.ContactHistoryDto.Id))
                    {
                        _isEditMode = true;
                    }
                    ActionResult resultStatus = CreateContactHistory(message);
                    var response = new CreateContactHistoryResponse { Handler = GetType().FullName, Result = resultStatus, 
                        UserId = message.UserId, SessionId = message.SessionId, 
                        MessageId = message.MessageId, IsEditMode = _isEditMode, CallId = message.ContactHistoryDto.CallId};
                    // EntityId stays unset on FAILED, which is also the result in edit mode when
                    // no moment with that Id exists.
                    if (resultStatus == ActionResult.Success)
                        response.EntityId = _contactMomentId;
                    // An empty FromHandler routes the response through AldevikBus to the
                    // CONTACTHISTORY hub queue; a named caller gets it through SendLocal, which
                    // puts it on this endpoint's own input queue.
                    if (string.IsNullOrEmpty(message.FromHandler))
                        await AldevikBus.Send(Bus, HubQueueName.CONTACTHISTORY, response);
                    else
                        await Bus.SendLocal(response);

                    // The report handler runs in-process and only for a successful result with an
                    // Id; edit mode qualifies too, since its Id comes from the DTO.
                    if (resultStatus == ActionResult.Success && !string.IsNullOrEmpty(response.EntityId))
                    {
                        LogReportHandler logReportHandler = new LogReportHandler(Bus);
                        await logReportHandler.Handle(response);
                    }
                    // Called for every non-null message whatever the result; the method itself
                    // decides whether anything is sent.
                    await SendAddDocumentAsContactHistory(message);
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The exception message is built from the original request and the exception;
                // without a bus the error is only logged.
                if (Bus != null)
                {
                    ContactHistoryBusinessExceptionMessage msg = ExceptionTransmitter.GetMessageUsingException<ContactHistoryBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CONTACTHISTORY, msg);
                }
            }
        }

        /// <summary>
        /// Creates a Contact History against the given data.
        /// </summary>
        /// <param name="message">Contains Contact History and related data to be created.</param>
        private ActionResult CreateContactHistory(CreateContactHistoryRequest message)
        {
            // Starts as Failed, so a null DTO returns Failed without opening storage.
            ActionResult result = ActionResult.Failed;
            ContactMomentDto contactMomentDto = message.ContactHistoryDto;
            if (contactMomentDto != null)
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (var ctx = persistenceManager.CdrPersistenceManager())
                    {
                        _logger.Debug("IsEditMode " + _isEditMode.ToString());
                        if (_isEditMode)
                        {
                            // The lookup opens its own persistence context, separate from ctx; the
                            // found entity is then merged with the DTO by FromDto and saved
                            // through ctx.
                            ContactMoment contactMoment = GetContactHistoryById(contactMomentDto.Id);
                            if (contactMoment != null)
                            {
                                ContactMoment editContactMoment = ContactMoment.FromDto(contactMomentDto, contactMoment);
                                ctx.Save(editContactMoment);
                                _contactMomentId = contactMomentDto.Id;
                                _logger.Debug("Id for Existing Updated Contact Moment " + _contactMomentId);
                            }
                            else
                            {
                                // No stored moment has that Id: nothing is saved, so the request fails.
                                return result;
                            }
                        }
                        else
                        {
                            //Apply apply Envorinment setting DontStorePhoneNumberWithSession
                            using (ApplicationSettings appSetting = new ApplicationSettings())
                            {
                                // Each privacy setting blanks its field only for the values true
                                // or 1, compared after lowercasing: TRUE becomes true and clears
                                // the phone number, while yes, an empty or a missing value keeps
                                // it. Blanking is done on the DTO before FromDto, so the new
                                // moment is built without the value.
                                var dontStorePhoneNumberWithSession = appSetting.GetApplicationSetting("DontStorePhoneNumberWithSession");
                                if (!String.IsNullOrEmpty(dontStorePhoneNumberWithSession))
                                {
                                    if (dontStorePhoneNumberWithSession.ToLowerInvariant() == "true" || dontStorePhoneNumberWithSession.ToLowerInvariant() == "1")
                                    {
                                        //Apply DontStorePhoneNumberWithSession setting
                                        contactMomentDto.ContactPhoneNumber = "";
                                    }
                                }
                                // Same rule as the phone number setting, applied to ContactEmail.
                                var dontStoreEmailWithSession = appSetting.GetApplicationSetting("DontStoreEmailWithSession");
                                if (!String.IsNullOrEmpty(dontStoreEmailWithSession))
                                {
                                    if (dontStoreEmailWithSession.ToLowerInvariant() == "true" || dontStoreEmailWithSession.ToLowerInvariant() == "1")
                                    {
                                        //Apply DontStoreEmailWithSession setting
                                        contactMomentDto.ContactEmail = "";
                                    }
                                }
                            }
                            //Contact Moment 
                            ContactMoment contactMoment = ContactMoment.FromDto(contactMomentDto);
                            // The Handler is saved first and the related objects next, so both are
                            // saved before the moment itself is saved.
                            ctx.Save(contactMoment.Handler);


                            //Contact moment object 
                            foreach (var objectsDto in contactMoment.Objects)
                            {
                                // Objects failing IsValidObjectToSave are skipped and only logged;
                                // the moment is still saved and the result is still Success.
                                if (IsValidObjectToSave(objectsDto))
                                {
                                    ctx.Save(objectsDto);
                                }
                            }
                            ctx.Save(contactMoment);
                            // Taken from the entity rather than the DTO, because a new request's
                            // DTO has an empty Id.
                            _contactMomentId = contactMoment.Id;
                            _logger.Debug("Id for Newly Created Contact Moment " + _contactMomentId);
                        }
                        // Reached only when a save path finishes without throwing; an exception
                        // from a save goes to Handle's catch instead of returning Failed.
                        result = ActionResult.Success;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a Contact History in against the given key.
        /// </summary>
        /// <param name="contactMomentId">key against which data needs to be fetched.</param>
        private ContactMoment GetContactHistoryById(string contactMomentId)
        {
            ContactMoment contactMoment = null;
            // A null or empty Id returns null without opening a session.
            if (!string.IsNullOrEmpty(contactMomentId))
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager ctx = persistenceManager.CdrPersistenceManager())
                    {
                        // Parameterised query on the entity Id; only the first returned row is
                        // used.
                        var existingContactHistoryQuery = ctx.Session.CreateQuery("SELECT cm FROM Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.Id = :contactMomentId");
                        existingContactHistoryQuery.SetParameter("contactMomentId", contactMomentId);
                        existingContactHistoryQuery.SetTimeout(-1);
                        var existingContactHistory = existingContactHistoryQuery.List<ContactMoment>();
                        if (existingContactHistory.Count > 0)
                        {
                            contactMoment = existingContactHistory[0];
                        }
                    }
                }
            }
            return contactMoment;
        }

        /// <summary>
        /// Checks if the given contact object is valid or not.
        /// </summary>
        /// <param name="contactObject">Contact object that is to be verified.</param>
        private bool IsValidObjectToSave(ContactObject contactObject)
        {
            bool result = false;
            try
            {
                // ObjectId is checked before ObjectType, so an object missing both is logged only
                // for its missing ObjectId.
                if (string.IsNullOrEmpty(contactObject.ObjectId))
                {
                    _logger.Error(string.Format("Failed to save ContactObject due to ObjectId is Empty/Null -> ObjectType = {0}, ObjectSource = {1}", contactObject.ObjectType, contactObject.ObjectSource));
                }
                else if (string.IsNullOrEmpty(contactObject.ObjectType))
                {
                    _logger.Error(string.Format("Failed to save ContactObject due to ObjectType is Empty/Null -> ObjectId = {0}, ObjectSource = {1}", contactObject.ObjectId, contactObject.ObjectSource));
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception here, such as one from a null object, is logged and the object
                // counts as invalid.
                _logger.Error(ex);
            }
            return result;
        }

        private async Task SendAddDocumentAsContactHistory(CreateContactHistoryRequest message)
        {
            try
            {
                // Only new moments flagged AddToCase are linked; an edit never sends a document
                // request.
                if(message.ContactHistoryDto.AddToCase && !_isEditMode)
                {
                    // Case objects are chosen by exact ObjectType string: with two case objects
                    // and one object of another type, CaseIdList gets the two case ObjectIds.
                    var caseIdList = message.ContactHistoryDto.ObjectDtos.Where(x => x.ObjectType == "Dorneno.Kcs.Cases.Entities.CaseEntity");
                    if (caseIdList.Any())
                    {
                        var request = new AddDocumentAsContactHistoryRequest()
                        {
                            Handler = GetType().FullName,
                            UserId = message.UserId,
                            SessionId = message.SessionId,
                            MessageId = message.MessageId,
                            ContactHistoryId = _contactMomentId,
                            CaseIdList = caseIdList.Select(x => x.ObjectId).ToList()
                        };
                        // Carries the _contactMomentId set for this message; a failure here is
                        // logged and does not reach Handle's exception message.
                        await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_COORDINATOR, request);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
