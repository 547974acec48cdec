/*
 * Lists every file under a configured shared folder and its subfolders, and replies with them
 * newest first on the file hub queue. Handle runs the folder walk on a worker task. The guard
 * checks and the walk write into a list and a status that Handle owns, and Handle ends by sending
 * one response from them, even after a failure. ProcessDirectory recurses through the folders, and
 * ToFileDto turns each path into a link entry.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Files.Dtos;
using Dorneno.Kcs.Files.Messages;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Message = Dorneno.Kcs.Core.Messages.Message;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Files.Cdr
{
    public class FetchFileFromLocationHandler : IHandleMessages<FetchFileToLinkRequest>
    {
        #region Properties
        ILog _logger;

        readonly IBus _bus;
        #endregion
        #region Constructor
        public FetchFileFromLocationHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchFileFromLocationHandler));
        }
        #endregion

        #region Methods

        public async Task Handle(FetchFileToLinkRequest message)
        {
            List<FileDto> fileList = new List<FileDto>();
            // Starts as Success. The worker lambda overwrites it when the folder setting is empty
            // or the folder is missing, and the catch below overwrites it on failure; the response
            // reads whatever value is left.
            ResultStatus ResultStatus = ResultStatus.Success;
            try
            {
                await Task.Run(() =>
                {
                    string targetDirectory = System.Convert.ToString(HandlerSettings.SharedFilePath);
                    if (string.IsNullOrEmpty(targetDirectory))
                    {
                        ResultStatus = ResultStatus.AppSettingEmptyException;
                        return;
                    }
                    if (!Directory.Exists(targetDirectory))
                    {
                        ResultStatus = ResultStatus.SharedPathNotFound;
                        return;
                    }
                    ProcessDirectory(targetDirectory, fileList);
                });
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Any failure is reported as SharedPathNotFound, including a missing setting key
                // or an unreadable folder; files gathered before the failure stay in the list and
                // are still sent.
                ResultStatus = ResultStatus.SharedPathNotFound;
            }
            if (fileList != null && fileList.Count > 0)
            {
                // Sorting by CreatedOn descending replaces the depth-first order of the walk.
                fileList = fileList.OrderByDescending(d => d.CreatedOn).ToList();
            }

            await SendFetchFileDetailResponse(fileList, message, ResultStatus);
        }

        private async Task SendFetchFileDetailResponse(List<FileDto> fileDto, Message message, ResultStatus resultStatus)
        {
            // MessageId comes from the correlation id header of the message being handled, so this
            // needs a current Rebus message context.
            var messageToSend = new FetchFileToLinkResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                FileDtoList = fileDto,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
                ResultStatus = resultStatus
            }.InstantiateFrom(message);
            await AldevikBus.Send(_bus, HubQueueName.FILE, messageToSend);
        }
        void ProcessDirectory(string targetDirectory, List<FileDto> fileList)
        {
            // A folder's own files are added before its subfolders are entered, so the walk is
            // depth first.
            foreach (string fileName in Directory.GetFiles(targetDirectory))
            {
                var file = ToFileDto(fileName);
                fileList.Add(file);
            }
            foreach (string subdirectory in Directory.GetDirectories(targetDirectory))
            {
                ProcessDirectory(subdirectory, fileList);
            }
        }
        private FileDto ToFileDto(string path)
        {
            var fileInfo = new FileInfo(path);
            // Title and Path both end up as the bare file name with extension, so no folder is
            // kept; Type drops the dot, so "plan.docx" gives "docx".
            var file = new FileDto
            {
                Title = fileInfo.Name,
                Path = Path.GetFileName(path),
                Type = fileInfo.Extension.Replace(".", ""),
                CreatedOn = fileInfo.CreationTime,
                AttachmentType = Dtos.AttachmentType.Link,
                ObjectSource = GetType().Namespace
            };
            return file;
        }
        #endregion
    }
}
