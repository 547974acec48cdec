/*
 * Exposes file generation as a WCF service that requires ASP.NET compatibility.
 * StartFileGeneration wraps the file id, template id and metadata XML in a DocumentCreationMessage
 * and passes it to StUFDCRHandler. It then maps the reply to a FileGenerationResult by message
 * type and ResponseType. FileGenerationStatus looks the file up by reference through
 * ConnectEntityService and turns its merge status text into a status value. Both methods catch
 * every exception inside their try block and return a result instead of throwing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Xml;

using log4net;

using VelviVia.FileGeneration.Interfaces;
using Dorneno.Integrations.StUFDCR.Messages;
using Dorneno.Integrations.StUFDCR.Handler;
using Dorneno.Integrations.StUFDCR.Common;

namespace Dorneno.Integrations.StUFDCR.FileGeneratorService
{
    //To be able to run ASP.Net compatibility feature requirments should be enabled
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class FileGeneratorService : IFileGenerator
    {
        private const int MAX_WAIT_PERIOD = 90000; //ms
        private const int WAIT_INTERVAL = 1000; //ms

        private static readonly ILog logger = LogManager.GetLogger(typeof(FileGeneratorService));

        public Status FileGenerationStatus(string sReference)
        {
            logger.DebugFormat("Reference Key: {0}", sReference);

            Status fileGenerationStatus = new Status();

            try
            {
                // The static settings are assigned before the lookup on every call, so GetFile
                // never runs with them unset.
                ConnectEntityService.Settings = Settings.Instance;
                var file = ConnectEntityService.GetFile(sReference);

                if (file != null)
                {
                    // Matching ignores case. Any status not listed, including an unknown one,
                    // counts as in progress. A null description throws here and is handled by
                    // the catch below.
                    switch (file.MergeStatusDescription.ToUpperInvariant())
                    {
                        case "GEANNULEERD":
                            fileGenerationStatus.FileGenerationStatus = FileGenerationStatusValue.Aborted;
                            // The description is the enum member's name, here "Aborted".
                            fileGenerationStatus.Description = FileGenerationStatusValue.Aborted.ToString();
                            break;

                        case "ONDERBROKEN":
                            fileGenerationStatus.FileGenerationStatus = FileGenerationStatusValue.Postponed;
                            fileGenerationStatus.Description = FileGenerationStatusValue.Postponed.ToString();
                            break;

                        case "KLAAR":
                            fileGenerationStatus.FileGenerationStatus = FileGenerationStatusValue.Completed;
                            fileGenerationStatus.Description = FileGenerationStatusValue.Completed.ToString();
                            break;

                        default:
                            fileGenerationStatus.FileGenerationStatus = FileGenerationStatusValue.InProgress;
                            fileGenerationStatus.Description = FileGenerationStatusValue.InProgress.ToString();
                            break;
                    }
                }
                else
                {
                    // A file that is not found yet is reported as in progress, not as an error.
                    fileGenerationStatus.FileGenerationStatus = FileGenerationStatusValue.InProgress;
                    fileGenerationStatus.Description = FileGenerationStatusValue.InProgress.ToString();
                }
            }
            catch (Exception ex)
            {
                // A failed lookup does not show that the job stopped, so it is logged and
                // reported as in progress, like a file that is not found yet.
                logger.Error(ex);
                fileGenerationStatus.FileGenerationStatus = FileGenerationStatusValue.InProgress;
                fileGenerationStatus.Description = FileGenerationStatusValue.InProgress.ToString();
            }

            return fileGenerationStatus;
        }

        public FileGenerationResult StartFileGeneration(string FileUniqueId, string MainEntityUniqueId, XmlDocument xdGeneratedMetaData)
        {
            FileGenerationResult fileGenerationResult = new FileGenerationResult();

            logger.DebugFormat("FileUniquieId :{0}", FileUniqueId);
            logger.DebugFormat("MainEntityUniqueId :{0}", MainEntityUniqueId);

            // The handler is created outside the try block, so an exception from its constructor
            // reaches the caller instead of becoming an Error result.
            StUFDCRHandler handler = new StUFDCRHandler();

            try
            {
                DocumentCreationMessage message = new DocumentCreationMessage();

                message.JobId = FileUniqueId;
                // Both the job id and the file item key carry the file id.
                message.FileItemKey = FileUniqueId;
                // Each call gets a new correlation id, so two calls with the same file id still
                // differ in this field.
                message.CorrelationId = Guid.NewGuid().ToString();
                message.TemplateId = MainEntityUniqueId;

                // When there is no metadata, XmlData keeps its default. Otherwise it holds the
                // whole document, root element included.
                if (xdGeneratedMetaData != null)
                {
                    message.XmlData = xdGeneratedMetaData.OuterXml;
                }

                logger.DebugFormat("Xml Data {0}", message.XmlData);

                BaseMessage result = handler.Handle(message);

                // Handle may return either of two message types. If the result is neither, or
                // null, both casts give null and the untouched default result is returned.
                DocumentCreationResponse response = result as DocumentCreationResponse;
                BusinessExceptionMessage exception = result as BusinessExceptionMessage;

                if (response != null)
                {
                    logger.Debug("Document creation message received.");

                    // The match ignores case, so "SYNC" or "sync" also count. The Sync case sets
                    // only the type and leaves Result at its default. A ResponseType that matches
                    // none of the three leaves the type at its default.
                    if (string.Compare(response.ResponseType, "Sync", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        fileGenerationResult.FileGenerationType = FileGenerationType.ImmediateSync;
                    }
                    else if (string.Compare(response.ResponseType, "Async", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        fileGenerationResult.FileGenerationType = FileGenerationType.ImmediateASync;
                        // For Async the file id itself is returned as the result.
                        fileGenerationResult.Result = FileUniqueId;
                    }
                    else if (string.Compare(response.ResponseType, "Url", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        //This is used to continue Connector Execution
                        fileGenerationResult.FileGenerationType = FileGenerationType.URL;
                        // For Url the result is the address taken from the response.
                        fileGenerationResult.Result = response.Url;
                    }
                }
                else if (exception != null)
                {
                    logger.Debug("Exception message received.");

                    fileGenerationResult.FileGenerationType = FileGenerationType.Error;
                    // If ExceptionDetails is null this line throws, and the catch below reports
                    // that exception's message instead.
                    fileGenerationResult.Result = exception.ExceptionDetails.Message;
                    logger.Error(exception.ExceptionDetails.Message);
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
                // Any failure, including one inside Handle, becomes an Error result carrying the
                // exception message.
                fileGenerationResult.FileGenerationType = FileGenerationType.Error;
                fileGenerationResult.Result = ex.Message;
            }

            return fileGenerationResult;
        }
    }
}
