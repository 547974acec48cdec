/*
 * Turns incoming StUF decision notifications into decision DTOs and sends them to the connected
 * system through ConnectRepository. The creation path converts the decision, tags it with the
 * sending application and organisation, and adds it to the named case. The update path first sends
 * the new decision state. It then unlinks documents that the old state of the notification listed
 * but the new state no longer lists, reusing the same repository for both calls.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.StUF.ZDS.v0120;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.StUFMessageManager;
using Dorneno.Integrations.StUFZKN.Messages;
using DI.StUFZKN.Repository;

namespace Dorneno.Integrations.StUFZKN.NotificationHandler
{
    public class ProcessCaseDecisionRequest
    {
        /// <summary>
        /// Set from outside, and needed before either public method runs, because the converters
        /// and the repository are built from it.
        /// </summary>
        public IConfigurationSettingManager ConfigurationSettingManager { get; set; }
        /// <summary>
        /// Process case decision request on BSL creation
        /// </summary>
        /// <param name="di01Request"></param>
        /// <returns></returns>
        public List<CaseDecisionDto> ProcessCaseDecisionRequestAsync(CreateBesluitBSLRequest di01Request)
        {
            // On creation the case number is read from the message and passed to the repository,
            // so the decision is added to that case.
            string caseIdentifier = di01Request.@object.zaak.identificatie.Value;
            var decisionDtos = new List<CaseDecisionDto>();
            decisionDtos.Add(ConverterFactory.CaseConverter(ConfigurationSettingManager).ConvertToCaseDecisionDto(di01Request.@object.besluit));
            // Notifications always come from an external application here, so the repository call
            // is always marked as an external action.
            bool isExternalAction = true;

            // The sender's application and organisation identify the calling system to the
            // repository.
            var systemDto = new SystemDto
            {
                Application = di01Request.stuurgegevens.zender.applicatie,
                Organization = di01Request.stuurgegevens.zender.organisatie
            };
            decisionDtos = new ConnectRepository(ConfigurationSettingManager, systemDto, false)
                .CaseDecisionRequest(caseIdentifier, decisionDtos, Action.Add, isExternalAction);

            return decisionDtos;
        }
        /// <summary>
        /// Process case decision request updation on BSL modification
        /// </summary>
        /// <param name="di01Request"></param>
        /// <returns></returns>
        public List<CaseDecisionDto> ProcessCaseDecisionRequestAsync(UpdateBesluitBSLRequest di01Request)
        {
            var decisionDtos = new List<CaseDecisionDto>();
            // The update message's object array holds the old and the new state. The last non-null
            // entry is taken as the new decision state.
            var bslKennisgeving = di01Request.@object.Last(x => x != null);
            decisionDtos.Add(ConverterFactory.CaseConverter(ConfigurationSettingManager).ConvertToCaseDecisionDto(bslKennisgeving));
            bool isExternalAction = true;

            var systemDto = new SystemDto
            {
                Application = di01Request.stuurgegevens.zender.applicatie,
                Organization = di01Request.stuurgegevens.zender.organisatie
            };

            // The documents are worked out before any repository call, by comparing the new state
            // with the first entry of the message.
            var documentsToUnlink = GetCaseDocumentsToUnlink(di01Request, bslKennisgeving);
            var repo = new ConnectRepository(ConfigurationSettingManager, systemDto, false);
            // The update passes no case identifier, so the decision DTO alone has to identify what
            // is updated.
            decisionDtos = repo.CaseDecisionRequest(null, decisionDtos, Action.Update, isExternalAction);

            // The unlink request is sent only when the update returned a result and at least one
            // document has dropped out. It reuses the first returned decision with its document
            // list replaced.
            if (documentsToUnlink != null && documentsToUnlink.Count > 0 && decisionDtos != null)
            {
                decisionDtos[0].DocumentList = documentsToUnlink;
                repo.CaseDecisionRequest(null, decisionDtos, Action.DocumentUnLink, isExternalAction);
            }

            return decisionDtos;
        }
        private List<DocumentDto> GetCaseDocumentsToUnlink
        (UpdateBesluitBSLRequest di01Request, UpdateBesluitBSLkennisgeving bslKennisgeving)
        {
            //get the documents from BSL Kennisgeving object
            var lastDocs = new List<EDCbasis>();
            // Entry zero is treated as the old state. Only entries that carry a related document
            // are kept.
            var lastBSLEdcbasis = di01Request.@object[0].isVastgelegdIn
                    .Where(document => document.gerelateerde != null)
                    .Select(document => document.gerelateerde);

            if (lastBSLEdcbasis.Any())
            {
                foreach (var document in lastBSLEdcbasis)
                {
                    // Matching is by identification value only; new-state entries without a
                    // related document are skipped.
                    if (!bslKennisgeving.isVastgelegdIn
                    .Any(d => d.gerelateerde != null && d.gerelateerde.identificatie.Value == document.identificatie.Value))
                    {
                        // Example: the old state links documents A and B and the new state links B
                        // and C. A is collected here and later unlinked, and C is left alone.
                        lastDocs.Add(document);
                    }
                }
            }
            // The method returns null, not an empty list, when nothing needs unlinking. The
            // caller's null check relies on this.
            List<DocumentDto> documentsToUnlink = null;
            if (lastDocs.Count > 0)
            {
                // Each old EDC record is converted to a document DTO so it can travel in the
                // decision's DocumentList.
                var documentConverter = ConverterFactory.DocumentConverter(ConfigurationSettingManager);
                documentsToUnlink = lastDocs.Select(d => documentConverter.ConvertFrom
                        (d)).ToList();
            }
            return documentsToUnlink;
        }
    }
}
