/*
 * Answers file detail requests for one file or for a list of files, loading FileEntity rows
 * through a Cdr session and returning DTOs on the FILE hub queue. Handle takes the list path when
 * FileDtoList has entries, and otherwise takes the single path driven by PartialDto. Both paths
 * pass each loaded DTO through SetFileDetails and block until SendFetchFileDetailResponse
 * finishes. Exceptions are only logged, so a failing request gets neither a reply nor an exception
 * message.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Entities;
using Dorneno.Kcs.Files.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.ITOps;

namespace Dorneno.Kcs.Files.Cdr
{
    public class FetchFileDetailHandler : IHandleMessages<FetchFileDetailRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public FetchFileDetailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchFileDetailHandler));
        }

        public async Task Handle(FetchFileDetailRequest message)
        {
            try
            {
                if (message != null)
                {
                    // The work runs on a thread-pool task. It sets the shared
                    // Resources.CultureLanguageId from the request's UICulture before either
                    // lookup.
                    await Task.Run(() =>
                    {
                        Resources.CultureLanguageId = message.UICulture;
                        if (message.FileDtoList != null && message.FileDtoList.Any())
                        {
                            FetchFiles(message);
                        }
                        else
                        {
                            FetchFileDetail(message);
                        }
                    });
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Each caller fills at most one of fileDto and fileDtoList. The correlation id is copied
        /// from the Rebus header of the message being handled.
        /// </summary>
        private async Task SendFetchFileDetailResponse(FileDto fileDto, List<FileDto> fileDtoList, Message message)
        {
            FetchFileDetailResponse responseMessage = new FetchFileDetailResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                FileDto = fileDto,
                FileDtoList = fileDtoList,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);

            await AldevikBus.Send(_bus, HubQueueName.FILE, responseMessage);
        }

        private void FetchFileDetail(FetchDetailRequest message)
        {
            // If PartialDto is not a FileDto, or no row has its Id, the reply carries a null
            // FileDto rather than an error.
            FileDto fileDto = message.PartialDto as FileDto;

            if (fileDto != null)
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (var session = persistenceManager.CdrPersistenceManager())
                    {
                        var query = session.Session.CreateQuery("select f from Dorneno.Kcs.Files.Entities.FileEntity f where f.Id=:FileId");
                        query.SetTimeout(-1);
                        query.SetParameter("FileId", fileDto.Id);
                        var resultFile = query.List<FileEntity>();
                        if (resultFile != null && resultFile.Count > 0)
                        {
                            fileDto = FileEntity.ToDto(resultFile[0]);
                            SetFileDetails(fileDto, message.SessionId);
                        }
                        else
                        {
                            fileDto = null;
                        }
                    }
                }
            }

            SendFetchFileDetailResponse(fileDto, null, message).GetAwaiter().GetResult();
        }

        private void FetchFiles(FetchFileDetailRequest message)
        {
            List<FileDto> fileDtos = new List<FileDto>();
            List<string> fileIdList = new List<string>();
            // Only the Ids are taken from the requested DTOs. The IN query returns each matching
            // row once, so duplicate Ids collapse and unknown Ids are simply absent. An empty list
            // is sent when nothing matches.
            message.FileDtoList.ForEach(f => { fileIdList.Add(f.Id); });
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (var session = persistenceManager.CdrPersistenceManager())
                {
                    var query = session.Session.CreateQuery("select f from Dorneno.Kcs.Files.Entities.FileEntity f where f.Id IN (:FileIds)");
                    query.SetTimeout(-1);
                    query.SetParameterList("FileIds", fileIdList);
                    IList<FileEntity> allFiles = query.List<FileEntity>();
                    if (allFiles != null && allFiles.Count > 0)
                    {
                        fileDtos = FileEntity.ToDto(allFiles);
                        fileDtos.ForEach(file => SetFileDetails(file, message.SessionId));
                    }

                }
            }

            SendFetchFileDetailResponse(null, fileDtos, message).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Both existence checks run on the full stored path, so Path is reduced to the bare file
        /// name last. TicketId is set only when the file is on disk, and Type is the extension
        /// without its dot, so "report.pdf" gives "pdf".
        /// </summary>
        private void SetFileDetails(FileDto fileDto, string sessionId)
        {
            if (!string.IsNullOrEmpty(fileDto.Path) && File.Exists(fileDto.Path))
            {
                fileDto.TicketId = FileHelper.GetDownloadTicketId(fileDto, sessionId);
            }
            fileDto.Partial = false;
            fileDto.IsAttachmentExist = File.Exists(fileDto.Path);
            fileDto.Type = Path.GetExtension(fileDto.Name).Replace(".", "");
            fileDto.Path = Path.GetFileName(fileDto.Path);
            fileDto.ObjectSource = GetType().Namespace;
        }
    }
}
