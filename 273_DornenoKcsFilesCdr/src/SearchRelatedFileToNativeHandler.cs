/*
 * Answers a request for files related to a main item by validating the requested related objects,
 * loading the matching file entities by id through NHibernate, filtering them by the requesting
 * user's local group privileges and sending them over the bus in batches of DTOs. Handle wraps the
 * search between a SearchStarted and a SearchCompleted notification. The instance flag
 * isSearchStartedMessageSent is shared by both paths: it lets SearchCompleted go out only after a
 * SearchStarted, and the catch block uses it to close a sequence that an exception interrupted.
 */
using Rebus.Handlers;
using Dorneno.Kcs.Files.Messages;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.IO;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;

namespace Dorneno.Kcs.Files.Cdr
{
    /// <summary>Handles the SearchRelatedFileToNative message
    /// Sends the results over the bus.</summary>
    public class SearchRelatedFileToNativeHandler : IHandleMessages<SearchRelatedFileToNative>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        private ILog _logger;
        /// <summary>
        /// Set just before SearchStarted is sent and cleared just before SearchCompleted is sent.
        /// If the failure happens before SearchStarted, for example while parsing, the error path
        /// sends the business exception message but no SearchCompleted.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        public SearchRelatedFileToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedFileToNativeHandler));
        }

        /// <summary>
        /// Handles request, sends SearchStarted notification, finds and sends results, finishes with SearchCompleted notification.
        /// It is possible that during the processing of finding related files an exception occurs, after which the current sequence of notifications is ended.
        /// (FileBusinessExceptionMessage followed by a SearchCompleted notification.)
        /// </summary>
        public async Task Handle(SearchRelatedFileToNative message)
        {
            try
            {
                if (message != null)
                {
                    // The validated list replaces the incoming one; when it comes back null or
                    // empty, no notifications or results are sent at all.
                    message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.File, message.MainItem, message.SearchRelatedObjectList);

                    if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                    {
                        // SearchStarted must go first because it sets the flag that
                        // SendSearchCompletedNotification checks.
                        await SendSearchStartedNotification(message);

                        await SearchRelatedFile(message);

                        await SendSearchCompletedNotification(message);
                    }
                }
            }
            catch (Exception ex)
            {
                // business message to user
                _logger.Error(ex);
                // SendSearchCompletedNotification only sends here if SearchStarted went out and no
                // SearchCompleted was sent yet, so a search that already completed is not
                // completed twice.
                if (Bus != null) {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<FileBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.FILE, businessExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>Finds all files which are relevant to the SearchRelatedObject collection and send them back to client .</summary>
        private async Task SearchRelatedFile(SearchRelatedFileToNative requestMessage)
        {
            // Only called after Handle has checked that SearchRelatedObjectList is non-empty.
            // Duplicate ids are harmless because the IN clause matches each entity once.
            List<string> searchRelatedObjectIdList = requestMessage.SearchRelatedObjectList.Select(m => m.ObjectId).ToList();
            if (searchRelatedObjectIdList != null && searchRelatedObjectIdList.Any())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (var repo = persistenceManager.CdrPersistenceManager())
                    {
                        var query = repo.Session.CreateQuery("select f from Dorneno.Kcs.Files.Entities.FileEntity f where f.Id in (:FileIds)");
                        query.SetTimeout(-1);
                        // The whole id list is bound to the single :FileIds placeholder, which
                        // expands to one IN list.
                        query.SetParameterList("FileIds", searchRelatedObjectIdList);
                        var fileList = query.List<FileEntity>().ToList();

                        // The privilege filter can return null or an empty list; both cases fall
                        // through the check below without sending a response.
                        fileList = FileHelper.FilterByLocalGroupPrivileges(fileList, requestMessage.UserId);

                        if (fileList != null && fileList.Count > 0)
                        {
                            List<BaseDto> fileDtoList = new List<BaseDto>();
                            foreach (var item in fileList)
                            {
                                var dto = this.ToFileDocumentDto(item);
                                // The file's existence is checked against the full stored path
                                // before the next line overwrites Path. For example,
                                // "C:\docs\a.pdf" is tested on disk and then sent as "a.pdf".
                                dto.IsExist = File.Exists(item.Path);
                                dto.Path = Path.GetFileName(item.Path);
                                fileDtoList.Add(dto);
                            }

                            await SendResponseMessage(fileDtoList, requestMessage);
                        }
                    }
                }
            }
        }

        /// <summary>Sends the SearchResponse messages back to the user.</summary>
        /// <param name="fileDtoList">The file dtos that needs to be send.</param>
        /// <param name="requestMessage">The request message.</param>
        private async Task SendResponseMessage(List<BaseDto> fileDtoList, SearchRelatedFileToNative requestMessage)
        {
            // Each chunk produced by Split becomes one SearchRelatedResponse message, so a large
            // result reaches the client as several responses.
            var splittedfileDtoList = fileDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (var item in splittedfileDtoList)
            {
                // InstantiateFrom seeds the response from the request; the fields below are then
                // set explicitly.
                var responseRelatedObject = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                responseRelatedObject.Handler = GetType().FullName;
                // Reads the correlation id header of the message being handled, so this only works
                // inside a Rebus handler context where that header is present.
                responseRelatedObject.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                responseRelatedObject.SessionId = requestMessage.SessionId;
                responseRelatedObject.UniqueId = requestMessage.UniqueId;
                responseRelatedObject.DtoList = item;
                responseRelatedObject.UserId = requestMessage.UserId;
                responseRelatedObject.UICulture = requestMessage.UICulture;
                responseRelatedObject.ResponseEntityType = EntityFqdn.File;
                await AldevikBus.Send(Bus, HubQueueName.FILE, responseRelatedObject);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedFileToNative requestMessage)
        {
            SearchStarted search2Start = new SearchStarted();
            search2Start.Handler = GetType().FullName;
            search2Start.ContentType = EntityFqdn.File;
            search2Start.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            search2Start.UniqueId = requestMessage.UniqueId;
            // The message sent is the one InstantiateFrom returns, built from the request.
            var search2StartNotification = search2Start.InstantiateFrom<SearchRelatedFileToNative, SearchStarted>(requestMessage);
            // The flag is raised before sending, so if the send throws, the catch block in Handle
            // still attempts SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.FILE, search2StartNotification);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedFileToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted search2Done = new SearchCompleted();
                search2Done.Handler = GetType().FullName;
                search2Done.ContentType = EntityFqdn.File;
                search2Done.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                search2Done.UniqueId = requestMessage.UniqueId;
                var search2DoneNotification = search2Done.InstantiateFrom<SearchRelatedFileToNative, SearchCompleted>(requestMessage);
                // The flag is cleared before sending, so a failure in this send does not lead the
                // error path to send a second SearchCompleted.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.FILE, search2DoneNotification);
            }
        }

        /// <summary>Converts the FileEntity object into FileDocumentDto object.</summary>
        /// <param name="file">Represents an file object.</param>
        private FileDocumentDto ToFileDocumentDto(FileEntity file)
        {
            // A null entity still produces a DTO, with only ObjectSource filled in.
            FileDocumentDto fileDocumentDto = new FileDocumentDto();

            if (file != null)
            {
                fileDocumentDto.Id = file.Id;
                fileDocumentDto.FileName = file.Name;
                fileDocumentDto.Description = file.Description;
                fileDocumentDto.CreationDate = file.CreatedOn;
                // GetExtension keeps only the last extension with its dot, and Replace strips the
                // dot. For example, "archive.tar.gz" gives ".gz", which becomes "gz".
                fileDocumentDto.Extension = Path.GetExtension(file.Name).Replace(".", "");
                // This full path is temporary; SearchRelatedFile replaces it with the bare file
                // name after testing whether the file exists.
                fileDocumentDto.Path = Convert.ToString(file.Path);
                fileDocumentDto.CreatedById = file.CreatedById;
            }

            // The source is this handler's namespace, and it is set whether or not the entity was
            // null.
            fileDocumentDto.ObjectSource = GetType().Namespace;
            return fileDocumentDto;
        }
    }
}
