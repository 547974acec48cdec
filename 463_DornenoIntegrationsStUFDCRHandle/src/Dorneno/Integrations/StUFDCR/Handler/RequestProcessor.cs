/*
 * Drives document creation against the synchronous web service and records the outcome on the
 * stored file record. A creation message looks up the file by job id and, from its MergeCompleted
 * value, either starts a new creation or resumes one. The service reply is then routed through the
 * update overload, which maps the status text to MergeCompleted and stores any content.
 * MergeCompleted takes 0 (may start), 1 (waiting on a user URL) or 2 (done). ConnectEntityService
 * and RequestBuilder read their settings from static assignments made just before each use.
 */
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.StUFDCR.BusinessException;
using Dorneno.Integrations.StUFDCR.Common;
using Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon;
using Dorneno.Integrations.StUFDCR.Messages;
using Dorneno.Integrations.Base.WCFExtension;
using log4net;
using System;
using System.IO;
using DCREntities = VelviVia.Entities;

namespace Dorneno.Integrations.StUFDCR.Handler
{
    public class RequestProcessor
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RequestProcessor));

        /// <summary>
        /// Holds the cached service client, which stays null until the OntvangSynchroonClient
        /// property is first read.
        /// </summary>
        private OntvangSynchroonClient ontvangSynchroonClient;
        /// <summary>
        /// These keys are compared with the upper-cased Status in the update overload, so "klaar"
        /// or "Url" in any letter case matches.
        /// </summary>
        private const string KLAAR = "KLAAR";
        private const string URL = "URL";

        /// <summary>
        /// Settings stays null here and must be assigned before any processing call, because the
        /// services and the client read it.
        /// </summary>
        public RequestProcessor()
        {
        }

        public RequestProcessor(Common.Settings settings)
        {
            Settings = settings;
        }

        public Settings Settings { get; set; }

        /// <summary>
        /// Creates the client on first read and reuses it for later calls on this instance, so
        /// Settings must already be set before the first send.
        /// </summary>
        public OntvangSynchroonClient OntvangSynchroonClient => ontvangSynchroonClient ?? (ontvangSynchroonClient = InitializeService());

        /// <summary>
        /// Processes the messages
        /// </summary>
        /// <param name="message"></param>
        public DocumentCreationResponse ProcessMessage(DocumentCreationMessage message)
        {
            Logger.Debug("ProcessMessage(DocumentCreationMessage) : start");
            DocumentCreationResponse outMsg = new DocumentCreationResponse();
            // JobId is copied first, so even a reply with nothing else set still names its job.
            outMsg.JobId = message.JobId;
            // Assigned before GetFile because the entity service takes its settings from this
            // shared value.
            ConnectEntityService.Settings = Settings;
            try
            {
                leverDocumentcreatieResultaatDu02 response = null;
                DCREntities.File file = ConnectEntityService.GetFile(message.JobId);
                if (file != null)
                {
                    // A value of 0 with XML starts a new creation, and 1 resumes one that waits on
                    // user interaction. A value of 2, or 0 without XML, sends nothing, so response
                    // stays null and only JobId is returned.
                    if (file.MergeCompleted == 0 && !string.IsNullOrWhiteSpace(message.XmlData))
                    {
                        response = SendDocumentCreationRequest(message, file);
                    }
                    else if (file.MergeCompleted == 1)
                    {
                        response = SendResumeDocumentCreationRequest(message);
                    }

                    if (response != null)
                    {
                        if (response.parameters != null)
                        {
                            // Only the klaar status marks the file finished (2), and any other job
                            // status resets it to 0. The enum name is kept as the description, so
                            // klaar becomes "klaar", which the update overload later maps back to
                            // 2.
                            file.MergeCompleted = response.parameters.creatieJobStatus == CreatieJobStatus.klaar ? 2 : 0;
                            file.MergeStatusDescription = response.parameters.creatieJobStatus.ToString();
                        }

                        // Content takes precedence over a URL: when the reply has both, only the
                        // document is stored.
                        if (response.document != null && response.document.inhoud != null)
                        {
                            outMsg.ResponseType = ResponseType.Document.ToString();
                            UpdateDocumentMessage updateDocMsg = new UpdateDocumentMessage();
                            updateDocMsg.FileContent = response.document.inhoud.Value;
                            updateDocMsg.JobId = message.JobId;
                            updateDocMsg.Status = file.MergeStatusDescription;
                            // The update overload re-reads the file by job id, sets MergeCompleted
                            // from this status and saves the content.
                            this.ProcessMessage(updateDocMsg);
                        }
                        else if (response.parameters != null && !string.IsNullOrWhiteSpace(response.parameters.gebruikersinteractieUrl))
                        {
                            outMsg.ResponseType = Messages.ResponseType.Url.ToString();
                            outMsg.Url = response.parameters.gebruikersinteractieUrl;
                            UpdateDocumentMessage updateDocMsg = new UpdateDocumentMessage();
                            updateDocMsg.JobId = message.JobId;
                            // "Url" upper-cases to URL in the update overload and sets
                            // MergeCompleted to 1, so the next creation message for this job
                            // resumes instead of starting again.
                            updateDocMsg.Status = "Url";
                            this.ProcessMessage(updateDocMsg);
                        }
                        else
                        {
                            // With neither content nor a URL the job counts as failed. The status
                            // passed on is the last job status, or the file's earlier description
                            // when the reply had no parameters.
                            file.MergeCompleted = 0;
                            outMsg.ResponseType = Messages.ResponseType.Error.ToString();
                            UpdateDocumentMessage updateDocMsg = new UpdateDocumentMessage();
                            updateDocMsg.JobId = message.JobId;
                            updateDocMsg.Status = file.MergeStatusDescription;
                            this.ProcessMessage(updateDocMsg);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                outMsg.ResponseType = Messages.ResponseType.DcrException.ToString();
                outMsg.Error = ex.Message;
                // The exception is rethrown, so StUFDCRHandler turns it into a
                // BusinessExceptionMessage.
                throw;
            }

            Logger.Debug("ProcessMessage(DocumentCreationMessage) : end");
            return outMsg;
        }

        /// <summary>
        /// Sets the file's merge state from the status text and stores the document. When no file
        /// is found for the job, nothing is stored and only CorrelationId and JobId are echoed.
        /// </summary>
        public UpdateDocumentResponseMessage ProcessMessage(UpdateDocumentMessage message)
        {
            Logger.Debug("ProcessMessage(UpdateDocumentMessage) : start");
            UpdateDocumentResponseMessage outMsg = new UpdateDocumentResponseMessage();

            ConnectEntityService.Settings = Settings;
            DCREntities.File file = ConnectEntityService.GetFile(message.JobId);
            if (file != null)
            {
                // A null Status counts as any other status. Case is ignored, so "klaar" gives 2 and
                // "Url" gives 1, and any other status gives 0.
                switch ((message.Status ?? string.Empty).ToUpperInvariant())
                {
                    case KLAAR:
                        file.MergeCompleted = 2;
                        break;
                    case URL:
                        file.MergeCompleted = 1;
                        break;
                    default:
                        file.MergeCompleted = 0;
                        break;
                }

                file.MergeStatusDescription = message.Status;
                // A file path is used only when no content was given: the bytes are read, the file
                // is deleted and the path is cleared so the message no longer points at it.
                if (!string.IsNullOrEmpty(message.FilePath) && message.FileContent == null)
                {
                    message.FileContent = System.IO.File.ReadAllBytes(message.FilePath);
                    System.IO.File.Delete(message.FilePath);
                    message.FilePath = null;
                }
                else
                {
                    Logger.Error("No file content or file path found in message");
                }

                // FileContent is passed as it stands, which is null for the URL and error updates
                // built by the creation overload.
                ConnectEntityService.UpdateFile(file, message.FileContent);
            }

            outMsg.CorrelationId = message.CorrelationId;
            outMsg.JobId = message.JobId;

            Logger.Debug("ProcessMessage(UpdateDocumentMessage) : end");
            return outMsg;
        }

        /// <summary>
        /// This method sync calls OntvangSynchroon Create document webservice
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="file"></param>
        /// <returns></returns>
        public leverDocumentcreatieResultaatDu02 SendDocumentCreationRequest(DocumentCreationMessage message, DCREntities.File file)
        {
            // RequestBuilder reads its settings from a shared static, so the value is set right
            // before the start request is built from the message and the file record.
            Logger.Debug("SendDocumentCreationRequest : Start");
            RequestBuilder.Settings = Settings;
            verzoekStartenDocumentcreatieDi02 documentCreationRequest = RequestBuilder.CreateDocumentCreationRequest(message, file);
            var leverDocumentCreatieResultaat = OntvangSynchroonClient.StartDocumentcreatieDi02(documentCreationRequest);
            Logger.Debug("SendDocumentCreationRequest: End");
            return leverDocumentCreatieResultaat;
        }

        /// <summary>
        /// This method sync calls OntvangSynchroon Resume document webservice
        /// </summary>
        /// <param name="message">message</param>
        /// <returns></returns>
        public leverDocumentcreatieResultaatDu02 SendResumeDocumentCreationRequest(DocumentCreationMessage message)
        {
            Logger.Debug("SendResumeDocumentCreationRequest : Start");
            // The resume request is built from the message alone and does not need the file
            // record.
            RequestBuilder.Settings = Settings;
            verzoekHervattenDocumentcreatieDi02 documentCreationRequest = RequestBuilder.CreateResumeDocumentCreationRequest(message);
            var leverDocumentCreatieResultaat = OntvangSynchroonClient.HervatDocumentcreatieDi02(documentCreationRequest);
            Logger.Debug("SendResumeDocumentCreationRequest : end");
            return leverDocumentCreatieResultaat;
        }

        private OntvangSynchroonClient InitializeService()
        {
            // The certificate path, certificate password and service URL all come from Settings,
            // so Settings must be set before the client is first used.
            var servicePrarameter = new ServiceParameters()
            {
                CertificatePath = Settings.CertificateFilePath,
                CertificatePassword = Settings.CertificatePassword,
                ServiceURL = Settings.DCAWebServiceUrl,
                EndpointBehavior = new IntegrationEndPointBehavior()
            };
            var client = WebUtil.GetServiceClient<Handler.OntvangSynchroon.OntvangSynchroonClient, Handler.OntvangSynchroon.OntvangSynchroon>(servicePrarameter);
            return client;
        }
    }
}
