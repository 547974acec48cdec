/*
 * Turns a check-in notification into a document DTO and forwards it through
 * ConnectRepository.DocumentRequest as a synchronous DocumentCheckIn with no case id. Process
 * converts Request.edcLk02 by taking its last non-null object and mapping it as an EDCbasis:
 * identifier, dates, title, document type description, author and, when content is present, a
 * single file entry. Whatever happens, the finally block records the correlation id, the converted
 * DTO and the response in the message log. Request and ConfigurationSettingManager must be set
 * before Process is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.StUF.ZKN.v0310;
using DI.StUFZKN.Repository;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUF.ZDS;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUFZKN.Common;
using log4net;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.StUF.Extention;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    public class ProcessDocumentCheckInRequest
    {
        private readonly ILog Logger = LogManager.GetLogger(typeof(ProcessDocumentCheckInRequest));
        public EDCCheckInRequest Request { get; set; }
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }
        public List<DocumentDto> Process()
        {
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            List<DocumentDto> responseList = new List<DocumentDto>();
            try
            {
                documentDtoList.Add(ConvertToDocumentDto(Request.edcLk02));
                Base.Dtos.Action action = Base.Dtos.Action.DocumentCheckIn;
                var system = new SystemDto { Application = Request.stuurgegevens.zender.applicatie, Organization = Request.stuurgegevens.zender.organisatie };
                bool isAsync = false;
                var connectRepository = new ConnectRepository(this.ConfigurationSettingManager, system);
                responseList = connectRepository.DocumentRequest(null, documentDtoList, action, isAsync);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Also runs when conversion or the repository call fails; the log then gets a null
                // document or an empty response list.
                StUFZKNMessageLogger.UpdateMessageLogDetails(Request.CorrelationId, documentDtoList.FirstOrDefault(), responseList);
            }

            return responseList;
        }

        /// <summary>
        /// Fallback handed to GetValue for each date field, so an absent date resolves to the
        /// converted DateTime.MinValue before ToDate is applied.
        /// </summary>
        private readonly decimal? MinDateTime = DateTime.MinValue.ToDecimal();

        public DocumentDto ConvertToDocumentDto(KennisgevingEDC edcLk02)
        {
            Logger.Debug("ConvertToDocumentDto(EDCLK02Request): Start");
            // Last with a predicate skips trailing null entries; it throws
            // InvalidOperationException when the object array holds no non-null item.
            EDCkennisgevinguzd caseFileObject = edcLk02.@object.Last(x => x != null);
            DocumentDto documentDto = ConvertToDocumentDto((EDCbasis)caseFileObject);
            Logger.Debug("ConvertToDocumentDto(EDCLK02Request): End");
            return documentDto;
        }

        public DocumentDto ConvertToDocumentDto(EDCbasis document)
        {
            Logger.Debug("ConvertToDocumentDto(EDCbasis): Start");
            DocumentDto documentDto = new DocumentDto();
            documentDto.UniqueId = document.identificatie.Value;

            Logger.DebugFormat("Document ExternalId = {0}", documentDto.UniqueId);

            // CreatedDate and DocumentDate both come from creatiedatum.
            documentDto.CreatedDate = documentDto.DocumentDate = (document.creatiedatum).GetValue(MinDateTime).ToDate();
            documentDto.SentDate = (document.verzenddatum).GetValue(MinDateTime).ToDate();
            documentDto.Description = document.titel.GetValue(string.Empty);
            documentDto.DateReceived = (document.ontvangstdatum).GetValue(MinDateTime).ToDate();

            documentDto.DocumentType = new DocumentTypeDto();
            documentDto.DocumentType.Description = document.dctomschrijving.GetValue(string.Empty);           
            documentDto.Author = document.auteur.GetValue(string.Empty);

            // Exactly one place gets the identifier with the "RGBZ" type: the file entry when
            // content is attached, otherwise the document itself.
            if (document.inhoud != null)
            {
                Logger.DebugFormat("FilePath is {0}\n", document.FilePath);
                documentDto.FileList = new List<FileDto>();
                var file = new FileDto();
                file.UniqueId = documentDto.UniqueId;

                file.ExternalId = file.UniqueId;
                file.ExternalIdentifierType = "RGBZ";
                file.Name = document.inhoud.bestandsnaam;
                file.Description = document.beschrijving.GetValue(string.Empty); ;
                Logger.DebugFormat(" file.Description is {0}", file.Description);

                file.FileType = document.inhoud.contentType;

                file.FilePath = document.FilePath;
                // Clears the inline content on the incoming request object after its name, type
                // and path are copied, so the file is carried by FilePath rather than by the
                // content value.
                document.inhoud.Value = null;
                documentDto.FileList.Add(file);
                Logger.InfoFormat("File added to document.");
            }
            else
            {
                documentDto.ExternalId = documentDto.UniqueId;
                documentDto.ExternalIdentifierType = "RGBZ";
            }

            Logger.Debug("ConvertToDocumentDto(EDCbasis): End");
            return documentDto;
        }
    }
}
