/*
 * Answers a document query by building a filter from the sending application and the requested
 * file identifier, fetching the matching documents from the repository and turning the first one
 * into a single EDC La01 answer. Process catches any failure while fetching and still builds a
 * response, so an error gives an answer with zero occurrences rather than an exception. The
 * message log is updated twice, first with only the file identifier and again with the document
 * number once a document is found. Besides the message, the response carries the path of the first
 * document's first file.
 */
using DI.StUFZKN.Repository;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.QuestionHandler
{
    public class DocumentQueryRequestProcessor
    {
        /// <summary>
        /// One static logger serves every instance, and it is also handed to the document
        /// converter.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(DocumentQueryRequestProcessor));
        private IConfigurationSettingManager ConfigurationSettingManager;
        private IDocumentConverter documentConverter;

        public DocumentQueryRequestProcessor(IConfigurationSettingManager configurationSettingManager)
        {
            this.ConfigurationSettingManager = configurationSettingManager;
        }

        /// <summary>
        /// The converter is created on first use and then reused for the life of this processor
        /// instance.
        /// </summary>
        private IDocumentConverter DocumentConverter => documentConverter ?? (documentConverter = new DocumentConverter(logger));

        public EDCLA01Response Process(EDCLV01Request request)
        {
            List<DocumentDto> documents = new();
            logger.Debug("Processing document request.");
            try
            {
                FilterDto filter = new();
                filter.Filters = new System.Collections.Specialized.NameValueCollection();
                LinkedObjectEnum linkedObjectEnum = LinkedObjectEnum.None;

                var fileExternalId = request.gelijk.identificatie.Value;
                StUFZKNMessageLogger.UpdateMessageLogDetails(request.CorrelationId, null, fileExternalId);

                // The sender-type filter is added only when the sending application maps to a
                // known vendor, and the application code and file identifier filters are always
                // added.
                var Vendor = ConfigurationSettingManager.GetVendorByApplication(request.stuurgegevens.zender.applicatie);
                if (Vendor != null)
                    filter.Filters.Add(Filter.SenderType.ToString(), Vendor.OrganizationType.ToString());
                filter.Filters.Add(Filter.ApplicationCode.ToString(), request.stuurgegevens.zender.applicatie);
                filter.Filters.Add(Filter.FileExternalId.ToString(), fileExternalId);
                // Assigning File replaces the initial None, and the two ORs add addresses and
                // contact preferences, so the repository is asked for all three linked objects.
                linkedObjectEnum = LinkedObjectEnum.File;
                linkedObjectEnum |= LinkedObjectEnum.osirisAddresses;
                linkedObjectEnum |= LinkedObjectEnum.osirisContactPreferences;
                documents = new ConnectRepository(ConfigurationSettingManager).DocumentQueryRequest(filter, linkedObjectEnum);
                // Only the first returned document is used, both for the log update here and for
                // the response.
                var doc = documents.FirstOrDefault();
                if (doc != null)
                    StUFZKNMessageLogger.UpdateMessageLogDetails(request.CorrelationId, doc.Number, fileExternalId);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and because documents is assigned only
                // when the repository call returns, it is still the empty list and the response
                // reports zero occurrences.
                logger.Error(ex, ex);
            }
            logger.Debug("Document request processed.");
            return PrepareDocumentQueryResponse(request, documents);
        }

        private EDCLA01Response PrepareDocumentQueryResponse(EDCLV01Request edclv01Request, List<DocumentDto> documents)
        {
            logger.Debug("PrepareDocumentQueryResponse: Starts");
            logger.DebugFormat("Message CorrelationID {0}", edclv01Request.CorrelationId);
            EDCLA01Response documentQueryResponse = new();
            documentQueryResponse.CorrelationId = edclv01Request.CorrelationId;
            if (edclv01Request != null)
            {
                PrepareResponseMessage(Documents: documents, documentQueryResponse);
            }
            logger.Debug("PrepareDocumentQueryResponse: Ends");
            return documentQueryResponse;
        }

        private void PrepareResponseMessage(List<DocumentDto> Documents, EDCLA01Response response)
        {
            logger.Debug("PrepareResponseMessage:(DocumentQueryResponse) :Start");
            // Defaults describe an empty answer with zero occurrences and no follow-up query, and
            // only SetDocumentDetails changes them.
            edcLa01 edcLa01 = new edcLa01
            {
                stuurgegevens = new()
                {
                    berichtcode = StUF.Berichtcode.La01,
                    entiteittype = "EDC",
                },
            };

            edcLa01.parameters = new()
            {
                indicatorVervolgvraagSpecified = true,
                indicatorVervolgvraag = false,
                aantalVoorkomens = "0",
            };

            // When documents exist but the first has no files, the answer stays at zero
            // occurrences, FilePath stays unset and nothing is logged, unlike the no-documents
            // branch.
            if (Documents != null && Documents.Any())
            {
                var document = Documents.FirstOrDefault();
                if (document?.FileList != null && document.FileList.Any())
                {
                    SetDocumentDetails(edcLa01, document);
                    var file = document.FileList.FirstOrDefault();
                    // The response path comes from the same first file that SetDocumentDetails
                    // converts.
                    response.FilePath = file?.FilePath;
                }
            }
            else
                logger.Debug("File not found with Document Query Response message");
            response.Edcla01 = edcLa01;
            logger.Debug("PrepareResponseMessage:(DocumentQueryResponse) :End");
        }

        private void SetDocumentDetails(edcLa01 edcLa01, DocumentDto document)
        {
            // The count is a string, as the message type expects, and the answer array is sized to
            // the one entry filled below.
            edcLa01.parameters.aantalVoorkomens = "1";
            edcLa01.antwoord = new EDCantwoord[1];
            var file = document.FileList.FirstOrDefault();
            if (file != null)
            {
                // The converter maps the document together with its first file into the answer
                // entry.
                EDCantwoord edcAntwoord = DocumentConverter.ConvertTo<EDCantwoord>(document, file);
                edcLa01.antwoord[0] = edcAntwoord;
                var fileName = CommonUtility.GetFileName(file.Name);
                // The content block with file name and type is set only when the file name
                // resolves to non-blank text, and otherwise the entry keeps whatever the converter
                // produced.
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    edcLa01.antwoord[0].inhoud = new BinaireInhoudbasis { bestandsnaam = fileName, contentType = file.FileType };
                }
            }
        }
    }
}
