/*
 * Looks up documents by the file external id in the static Request. It adds the sender's
 * application code and vendor organization type, and asks ConnectRepository to load the linked
 * documents, files and cases. The first result is recorded in the message log. Any exception is
 * logged and swallowed, so the caller gets whatever list was built up to that point.
 */
namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    using Dorneno.Integrations.Connect.Dtos;
    using Dorneno.Integrations.StUFZKN.Common;
    using Dorneno.Integrations.StUFZKN.Common.constants;
    using Dorneno.Integrations.StUFZKN.Common.Enums.Soap;
    using Dorneno.Integrations.StUFZKN.Common.exceptions;
    using Dorneno.Integrations.StUFZKN.Common.soap;
    using Dorneno.Integrations.StUFZKN.Messages;
    using Dorneno.Integrations.StUFZKN.Repository;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dorneno.Integrations.StUF;
    using DI.StUFZKN.Repository;
    using Dorneno.Integrations.Configuration;
    using Dorneno.Integrations.Base.Dtos;
    public static class ProcessDocumentQueryRequest
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ProcessDocumentQueryRequest));

        /// <summary>
        /// Gets or sets the Request.
        /// </summary>
        public static EDCLV01Request Request { get; set; }

        /// <summary>
        /// Must be set before Process runs. A null value throws inside the try and yields an empty
        /// result.
        /// </summary>
        public static IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        /// <summary>
        ///  Process the request and returns the document.
        /// </summary>
        /// <returns></returns>
        public static List<DocumentDto> Process()
        {
            // The list is created before the try, so a failure before the repository returns still
            // gives the caller an empty list rather than null.
            List<DocumentDto> documents = new List<DocumentDto>();

            logger.Debug("Processing document request.");
            try
            {
                FilterDto filter = new FilterDto();
                LinkedObjectEnum linkedObject = LinkedObjectEnum.None;

                // gelijk.identificatie must be present. Otherwise the exception is caught below
                // and the caller gets an empty list.
                string fileExternalId = Request.gelijk.identificatie.Value;

                StUFZKNMessageLogger.UpdateMessageLogDetails(Request.CorrelationId, null, fileExternalId);

                Vendor system = ConfigurationSettingManager.GetVendorByApplication(Request.stuurgegevens.zender.applicatie);
                if (system != null)
                {
                    filter.Filters.Add("SenderType", system.OrganizationType.ToString());
                }
                
                filter.Filters.Add("ApplicationCode", Request.stuurgegevens.zender.applicatie);
                filter.Filters.Add("FileExternalId", fileExternalId);
                // Document, file and case links are all requested, so the returned documents carry
                // their files and owning case.
                linkedObject = LinkedObjectEnum.Document | LinkedObjectEnum.File | LinkedObjectEnum.Case;

                ConnectRepository repo = new ConnectRepository(ConfigurationSettingManager);
                documents = repo.DocumentQueryRequest(filter, linkedObject);

                // Only the first document is written to the log. With no result, the entry written
                // with the file id stays as it was.
                DocumentDto documentDto = documents.FirstOrDefault();
                if (documentDto != null)
                {
                    StUFZKNMessageLogger.UpdateMessageLogDetails(Request.CorrelationId, documentDto.Number, documentDto.ExternalId);
                }
            }
            catch (Exception ex)
            {
                // Every exception ends here, so a caller cannot tell a failed lookup from one that
                // found nothing.
                logger.Error(ex);
            }

            logger.Debug("Document request processed.");

            return documents;
        }
    }
}
