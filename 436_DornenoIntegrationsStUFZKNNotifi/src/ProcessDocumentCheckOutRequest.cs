/*
 * Handles a check-out notification by turning the identifier in edcLv01.gelijk into both UniqueId
 * and ExternalId of one document DTO. That DTO is sent to ConnectRepository.DocumentRequest as a
 * synchronous DocumentCheckOut with no case id. The sender's application and organisation select
 * the target system. The finally block writes the correlation id, the DTO and the response to the
 * message log whether or not the call succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using DI.StUFZKN.Repository;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.Common;
using log4net;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    public class ProcessDocumentCheckOutRequest
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(ProcessDocumentCheckOutRequest));
        public EDCCheckOutRequest Request { get; set; }
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        public List<DocumentDto> Process()
        {
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            List<DocumentDto> responseList = new List<DocumentDto>();
            try
            {
                var document = new DocumentDto();
                // Throws NullReferenceException if the request carries no edcLv01, gelijk or
                // identificatie; documentDtoList is then still empty when the finally block logs.
                document.UniqueId = Request.edcLv01.gelijk.identificatie.Value;
                document.ExternalId = document.UniqueId;
                documentDtoList.Add(document);

                logger.DebugFormat("FileExternalId Provided in request message {0}", Request.edcLv01.gelijk.identificatie.Value);
                bool isAsync = false;
                Base.Dtos.Action action = Base.Dtos.Action.DocumentCheckOut;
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
                StUFZKNMessageLogger.UpdateMessageLogDetails(Request.CorrelationId, documentDtoList.FirstOrDefault(), responseList);
            }

            return responseList;
        }
    }
}
