using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Notes.Cdr
{
    /// <summary>
    /// Answers the hub's note search (every word of the description or title), and its detail
    /// (the note's id), with the notes the user may see, bracketed by the search status.
    /// </summary>
    public class SearchNoteHandler : IHandleMessages<SearchNoteRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public SearchNoteHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchNoteHandler));
        }

        public async Task Handle(SearchNoteRequest message)
        {
            await UpdateSearchStatus(new List<string> { GetType().Namespace });
            var noteDtoList = new List<NoteEntityDto>();
            try
            {
                noteDtoList = SearchNotes(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await AldevikBus.Send(_bus, HubQueueName.NOTE, Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<NoteBusinessExceptionMessage>(message, ex));
            }
            foreach (var list in noteDtoList.Count > 0 ? noteDtoList.Split(HandlerSettings.ResultPerResponse) : new List<List<NoteEntityDto>> { noteDtoList })
            {
                var response = new SearchNoteResponse(list) { Handler = GetType().FullName, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], SessionId = message.SessionId, UserId = message.UserId };
                await AldevikBus.Send(_bus, HubQueueName.NOTE, response.InstantiateFrom(message));
            }
            await UpdateSearchStatus(new List<string>());
        }

        private List<NoteEntityDto> SearchNotes(SearchNoteRequest message)
        {
            var conditions = new List<string>();
            var parameters = new Dictionary<string, object>();
            bool isDetail = false;
            foreach (var item in message.SearchDto?.StringCriteriaList ?? new List<StringCriteriaDto>())
            {
                switch (item.Name)
                {
                    case "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.ID":
                        isDetail = true;
                        conditions.Add("n.Id = :p" + parameters.Count);
                        parameters["p" + parameters.Count] = item.Value;
                        break;
                    case "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.DESCRIPTION":
                    case "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.TITLE":
                        var field = item.Name.EndsWith("TITLE") ? "n.Title" : "n.Description";
                        foreach (var word in (item.Value ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            conditions.Add("upper(" + field + ") like :p" + parameters.Count);
                            parameters["p" + parameters.Count] = "%" + word.ToUpperInvariant() + "%";
                        }
                        break;
                }
            }
            foreach (var item in message.SearchDto?.DateCriteriaList ?? new List<DateCriteriaDto>())
            {
                if (item.Name == "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.ONDATETIME" && item.Value.HasValue)
                {
                    conditions.Add("n.OnDateTime between :p" + parameters.Count + " and :p" + (parameters.Count + 1));
                    parameters["p" + parameters.Count] = item.Value.Value.Date;
                    parameters["p" + parameters.Count] = item.Value.Value.Date.AddDays(1).AddSeconds(-1);
                }
            }
            var noteDtoList = new List<NoteEntityDto>();
            // A search without a criterion this store knows finds nothing.
            if (conditions.Count == 0)
            {
                return noteDtoList;
            }
            using (var persistenceManager = new PersistenceManager())
            using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
            {
                var cdrQuery = cdrPersistenceManager.Session.CreateQuery("select n from Dorneno.Kcs.Notes.Entities.NoteEntity n where " + string.Join(" and ", conditions));
                cdrQuery.SetTimeout(-1);
                foreach (var parameter in parameters)
                {
                    cdrQuery.SetParameter(parameter.Key, parameter.Value);
                }
                var noteEntityList = cdrQuery.List<NoteEntity>().ToList();
                if (noteEntityList.Any())
                {
                    Core.Resources.Resources.CultureLanguageId = message.UICulture;
                    foreach (NoteEntity noteEntity in NoteHelper.GetFilteredNoteList(noteEntityList, message.UserId, cdrPersistenceManager))
                    {
                        NoteEntityDto noteEntityDto = NoteEntity.ToDto(noteEntity);
                        noteEntityDto.ObjectSource = GetType().Namespace;
                        noteEntityDto.Partial = !isDetail;
                        noteDtoList.Add(noteEntityDto);
                    }
                }
            }
            return noteDtoList.OrderByDescending(n => n.OnDateTime).ToList();
        }

        private async Task UpdateSearchStatus(List<string> activeHandlers)
        {
            await AldevikBus.Send(_bus, HubQueueName.NOTE, new SearchStatusUpdated { SearchStatus = new SearchStatusDto { ActiveHandlers = activeHandlers }, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId] });
        }
    }
}
