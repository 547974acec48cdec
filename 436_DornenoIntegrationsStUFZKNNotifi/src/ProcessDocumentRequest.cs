/*
 * Routes document notifications to ConnectRepository.DocumentRequest: two kinds of create or
 * update message, unlink messages and audit updates. Each path builds a one-item DocumentDto list,
 * using the configured document converter on the lk02, lk01 and unlink paths, then picks the
 * action, case id and target system from the request. The lk02 and lk01 paths log their outcome in
 * a finally block, unlink logs only after a successful call, and audit does no message logging.
 * ConfigurationSettingManager must be set before any method runs; DbUtility is optional and used
 * only for CMD requests.
 */
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUFZKN.Common.db;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using DI.StUFZKN.Repository;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    public class ProcessDocumentRequest
    {
        private DI.StUFZKN.Repository.ConnectRepository connectRepository;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProcessCaseRequest));
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }

        public IDBUtility DbUtility { get; set; }

        public List<DocumentDto> ProcessDocumentRequestSync(EDCLK02Request edclk02Request)
        {
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            List<DocumentDto> responseList = new List<DocumentDto>();
            try
            {
                // The case id comes from the first relation of the last object; an empty object
                // list or relation array throws, and the finally block then logs an empty DTO
                // list.
                string caseExternalId = edclk02Request.@object.Last().isRelevantVoor[0].gerelateerde.identificatie.Value;
                documentDtoList = new List<DocumentDto>();
                documentDtoList.Add(ConverterFactory.DocumentConverter(ConfigurationSettingManager).ConvertFrom(edclk02Request));
                // The action is derived from the message's mutatiesoort, so one method serves
                // every mutation kind that mapping supports.
                Base.Dtos.Action action = CommonUtility.ToAction(edclk02Request.parameters.mutatiesoort);
                bool isAsync = true;
                var system = new SystemDto { Application = edclk02Request.stuurgegevens.zender.applicatie, Organization = edclk02Request.stuurgegevens.zender.organisatie };
                var connectRepository = new ConnectRepository(this.ConfigurationSettingManager, system);
                responseList = connectRepository.DocumentRequest(caseExternalId, documentDtoList, action, isAsync);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                StUFZKNMessageLogger.UpdateMessageLogDetails(edclk02Request.CorrelationId, documentDtoList.FirstOrDefault(), responseList);
            }

            return responseList;
        }
        public List<DocumentDto> ProcessDocumentRequestAsync(EDCLK01Request edclk01Request)
        {
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            List<DocumentDto> responseList = new List<DocumentDto>();
            try
            {
                // The null-conditional chain gives a null case id when the object list, its last
                // item, the first relation, the related object or its identifier is null.
                string caseExternalId = edclk01Request?.@object?.Last()?.isRelevantVoor[0]?.gerelateerde?.identificatie?.Value;
                documentDtoList.Add(ConverterFactory.DocumentConverter(ConfigurationSettingManager).ConvertFrom(edclk01Request));
                Base.Dtos.Action action = CommonUtility.ToAction(edclk01Request.parameters.mutatiesoort);
                // A CMD request is sent synchronously and its flag is also passed to the
                // repository; every other request goes asynchronously.
                bool isAsync = !edclk01Request.CMDRequest;
                var system = new SystemDto { Application = edclk01Request.stuurgegevens.zender.applicatie, Organization = edclk01Request.stuurgegevens.zender.organisatie };
                var connectRepository = new ConnectRepository(this.ConfigurationSettingManager, system, edclk01Request.CMDRequest);
                responseList = connectRepository.DocumentRequest(caseExternalId, documentDtoList, action, isAsync);
                // Only a CMD request with a non-empty response and a configured DbUtility marks
                // the first response's ExternalId with the "JOINSamen" process status.
                if (edclk01Request.CMDRequest && responseList != null && responseList.Count > 0 && DbUtility != null)
                {
                    var response = responseList.FirstOrDefault();
                    DbUtility.SetDocumentProcessStatus(response.ExternalId, "JOINSamen");
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                StUFZKNMessageLogger.UpdateMessageLogDetails(edclk01Request.CorrelationId, documentDtoList.FirstOrDefault(), responseList);
            }

            return responseList;
        }

        public void ProcessUnlinkDocument(EDCUnlinkRequest unlinkDocumentRequest)
        {
            // Uses the first non-null object; its first relation supplies the id passed as the
            // case id for the DocumentUnlink action.
            EDCkennisgeving edckennisgeving = unlinkDocumentRequest.@object.First(x => x != null);
            string externalId = ((Integrations.StUF.ZKN.v0310.EDCbasis)edckennisgeving).isRelevantVoor[0].gerelateerde.identificatie.Value;
            List<DocumentDto> documentDtoList = new List<DocumentDto>();
            documentDtoList.Add(ConverterFactory.DocumentConverter(ConfigurationSettingManager).ConvertFrom((EDCbasis)edckennisgeving));

            bool isAsync = true;
            var system = new SystemDto { Application = unlinkDocumentRequest.stuurgegevens.zender.applicatie, Organization = unlinkDocumentRequest.stuurgegevens.zender.organisatie };
            new ConnectRepository(this.ConfigurationSettingManager, system).DocumentRequest(externalId, documentDtoList, Base.Dtos.Action.DocumentUnlink, isAsync);

            // The repository result is discarded, so the log details come from the DTO that was
            // sent, not from a response; if the call throws, nothing is logged.
            var document = documentDtoList.FirstOrDefault();
            if (document != null)
            {
                StUFZKNMessageLogger.UpdateMessageLogDetails(unlinkDocumentRequest.CorrelationId, document.Number, document.ExternalId);
            }
        }

        public void ProcessDocumentAudit(string identifier, string message)
        {
            Logger.DebugFormat("Updating Document Audit for :{0}", identifier);
            // Reassigns the connectRepository field on each call, with no system and the third
            // argument true; the audit is then sent synchronously with no case id.
            connectRepository = new ConnectRepository(this.ConfigurationSettingManager, null, true);
            DocumentDto documentDto = new DocumentDto();
            documentDto.UniqueId = identifier;
            documentDto.Audit = message;
            List<DocumentDto> documentList = new List<DocumentDto>();
            documentList.Add(documentDto);
            connectRepository.DocumentRequest(null, documentList, Base.Dtos.Action.DocumentAudit, false);
        }
    }
}
