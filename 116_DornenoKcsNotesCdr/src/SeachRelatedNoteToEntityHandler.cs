/*
 * Answers a Rebus SearchRelatedNoteToEntity request with the personal notes linked to the
 * requested object that the requesting user may see. Handle brackets the work with SearchStarted
 * and SearchCompleted messages. In between, GetNoteList runs two queries (link rows, then personal
 * notes), filters the notes through NoteHelper.GetFilteredNoteList and converts them to DTOs, and
 * SendResponseMessage sends them in batches. Every outgoing message goes to the NOTE hub queue and
 * carries the incoming message's rbs2-corr-id header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Notes.Cdr
{
    public class SeachRelatedNoteToEntityHandler : IHandleMessages<SearchRelatedNoteToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set by SendSearchStartedNotification and cleared by SendSearchCompletedNotification; it
        /// keeps the error path from sending SearchCompleted when SearchStarted never went out.
        /// </summary>
        private bool isSearchStartedMessageSent;
        public IBus Bus
        {
            get { return _bus; }
        }
        public SeachRelatedNoteToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedNoteToEntityHandler));
        }
        public async Task Handle(SearchRelatedNoteToEntity message)
        {
            try
            {

                // A request without a related object gets no reply at all, not even SearchStarted.
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedNote(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                // After a failure the caller gets a business-exception message and, if
                // SearchStarted was sent, a SearchCompleted. The exception is not rethrown, so
                // Rebus treats the message as handled.
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage =
                        Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<NoteBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.NOTE, businessExceptionMessage);
                    // If the failure came after SearchCompleted was already sent, the cleared flag
                    // makes this call do nothing.
                    await SendSearchCompletedNotification(message);
                }
            }
        }
        private async Task SearchRelatedNote(SearchRelatedNoteToEntity requestMessage)
        {
            List<BaseDto> noteDtoList = GetNoteList(requestMessage);
            await SendResponseMessage(noteDtoList, requestMessage);
        }
        private List<BaseDto> GetNoteList(SearchRelatedNoteToEntity requestMessage)
        {
            var noteDtoList = new List<BaseDto>();
            if (requestMessage.SearchRelatedObject != null)
            {
                // Both persistence managers are disposed when the lookup ends; the CDR session is
                // also passed to NoteHelper for its notification query.
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // First query: link rows whose RelatedEntityId equals the requested
                        // object's id; their NoteEntityId values select the notes.
                        var cdrQuery = cdrPersistenceManager.Session.CreateQuery(@"select nr from Dorneno.Kcs.Notes.Entities.NoteRelatedEntity nr where nr.RelatedEntityId =:RelatedEntityId");
                        cdrQuery.SetTimeout(-1);
                        cdrQuery.SetParameter("RelatedEntityId", requestMessage.SearchRelatedObject.ObjectId);
                        var noteRelatedEntityList = cdrQuery.List<NoteRelatedEntity>();

                        if (noteRelatedEntityList != null && noteRelatedEntityList.Count > 0)
                        {
                            var noteIdList = noteRelatedEntityList.Select(m => m.NoteEntityId).ToList();
                            // The request's UI culture is set on the shared Resources before the
                            // entities are converted to DTOs.
                            Resources.CultureLanguageId = requestMessage.UICulture;
                            cdrQuery = cdrPersistenceManager.Session.CreateQuery(@"select n from Dorneno.Kcs.Notes.Entities.NoteEntity n where n.Id IN (:NoteId) and n.NoteType =:NoteType");
                            cdrQuery.SetTimeout(-1);
                            cdrQuery.SetParameterList("NoteId", noteIdList);
                            // Only personal notes are returned; notes of other types linked to the
                            // same object are left out.
                            cdrQuery.SetParameter("NoteType", NoteType.Personal);
                            var noteEntityList = cdrQuery.List<NoteEntity>();
                            if (noteEntityList != null && noteEntityList.Any())
                            {
                                // Applies start-date and publish-to filtering for the requesting
                                // user.
                                noteEntityList = NoteHelper.GetFilteredNoteList(noteEntityList.ToList(), requestMessage.UserId, cdrPersistenceManager);
                                foreach (NoteEntity noteEntity in noteEntityList)
                                {
                                    NoteEntityDto noteEntityDto = NoteEntity.ToDto(noteEntity);
                                    noteEntityDto.ObjectSource = this.GetType().Namespace;
                                    noteEntityDto.Partial = true;
                                    // LastChangedDate is copied from OnDateTime, so the sort below
                                    // orders the notes newest first by that date.
                                    noteEntityDto.LastChangedDate = noteEntityDto.OnDateTime;
                                    noteDtoList.Add(noteEntityDto);
                                }
                            }
                        }
                    }
                }
            }

            if (noteDtoList.Count > 0)
            {
                // Sorted once here, before batching, so each response batch continues the
                // descending order of the previous one.
                noteDtoList = new List<BaseDto>(noteDtoList.OrderByDescending(c => c.LastChangedDate));
            }

            return noteDtoList;
        }

        private async Task SendResponseMessage(List<BaseDto> noteDtoList, SearchRelatedNoteToEntity requestMessage)
        {
            // Each sub-list returned by Split, sized by HandlerSettings.ResultPerResponse, becomes
            // one SearchRelatedResponse that carries the request's session, unique id, user and
            // culture.
            var noteDtoListList = noteDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> item in noteDtoListList)
            {
                var responseMessage = new SearchRelatedResponse();
                responseMessage = responseMessage.InstantiateFrom(requestMessage);
                responseMessage.Handler = GetType().FullName;
                // MessageContext.Current exists only while Rebus is handling a message, so these
                // senders work only inside Handle.
                responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = item;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.CareerDevelopment;
                await AldevikBus.Send(Bus, HubQueueName.NOTE, responseMessage);
            }
        }
        private async Task SendSearchStartedNotification(SearchRelatedNoteToEntity requestMessage)
        {
            var searchStartedMessage = new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.CareerDevelopment, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId };
            searchStartedMessage = searchStartedMessage.InstantiateFrom(requestMessage);
            // The flag is set before the send, so a send that fails still lets the error path send
            // SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.NOTE, searchStartedMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedNoteToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var searchCompletedMessage = new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.CareerDevelopment, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId };
                searchCompletedMessage = searchCompletedMessage.InstantiateFrom(requestMessage);
                // Cleared before sending, so a second call, such as one from the error path, does
                // not send another SearchCompleted.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.NOTE, searchCompletedMessage);
            }
        }
    }
}
