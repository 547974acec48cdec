/*
 * Handles a cancel-check-out notification by reducing the request's document to a DTO holding only
 * its identifier. That single-item list goes to ConnectRepository.DocumentRequest synchronously,
 * with no case id. The sender's application and organisation from the request's routing data pick
 * the target system. Callers must set Request and ConfigurationSettingManager before calling
 * Process.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Messages;
using DI.StUFZKN.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    public class ProcessDocumentCancelCheckOutRequest
    {
        private readonly ILog Logger = LogManager.GetLogger(typeof(ProcessDocumentCancelCheckOutRequest));
        public EDCCancelCheckOutRequest Request { get; set; }
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }
        public List<DocumentDto> Process()
        {
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            List<DocumentDto> responseList = new List<DocumentDto>();
            try
            {
                documentDtoList.Add(ConvertToDocumentDto(Request.document));
                Base.Dtos.Action action = Base.Dtos.Action.DocumentCheckIn;
                bool isAsync = false;
                // Built per call, so each Process invocation gets its own repository bound to the
                // sending system.
                var system = new SystemDto { Application = Request.stuurgegevens.zender.applicatie, Organization = Request.stuurgegevens.zender.organisatie };
                var connectRepository = new ConnectRepository(this.ConfigurationSettingManager, system);
                responseList = connectRepository.DocumentRequest(null, documentDtoList, action, isAsync);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and failure alike; if conversion threw, FirstOrDefault gives
                // null and responseList is still the empty list created above.
                StUFZKNMessageLogger.UpdateMessageLogDetails(Request.CorrelationId, documentDtoList.FirstOrDefault(), responseList);
            }

            return responseList;
        }

        /// <summary>
        /// Copies only identificatie.Value into UniqueId; every other field of the document is
        /// ignored.
        /// </summary>
        public DocumentDto ConvertToDocumentDto(EDCbasis document)
        {
            Logger.Debug("ConvertToDocumentDto(EDCbasis): Start");
            DocumentDto documentDto = new DocumentDto();
            documentDto.UniqueId = document.identificatie.Value;
            Logger.DebugFormat("UniqueId={0}", documentDto.UniqueId);
            Logger.Debug("ConvertToDocumentDto(EDCbasis): End");
            return documentDto;
        }
    }
}
