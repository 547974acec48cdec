/*
 * Implements the decision operations by reading and writing "CDECISION" items through the item
 * service and the GaltaNia API, mapping them to and from Besluit with BesluitMapper. Decisions are
 * reached through their case: listing walks the case's decision relations, and creating finds the
 * decision book in the case type, then links the new item to the case. InitServiceFromController
 * must be called first, because the URL dictionary and App it fills are used to parse incoming
 * URLs and build outgoing ones.
 */
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Brc.Interfaces;
using Dorneno.Zgw.Brc.Mappers;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Zgw.Brc.Services.Interfaces;
using Dorneno.EvdaBex.Ztc;

namespace Dorneno.Zgw.Brc.Services
{
    public class BesluitService : BaseApiService, IBesluitService
    {
        private IZgwItemService _zgwItemSvc;

        public BesluitService(IZgwItemService itemSvc)
        {
            _zgwItemSvc = itemSvc;
        }

        public override void InitServiceFromController(Base.ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        /// <inheritdoc />
        public async Task<Besluit> ReadAsync(Guid uuid)
        {
            var galtaNia = _zgwItemSvc.GetItem(uuid, "CDECISION") as IGaltaNiaDecision;

            // Task.FromResult wraps work that has already been done synchronously, so the await
            // completes at once.
            return await Task.FromResult(BesluitMapper.ToBesluit(galtaNia, App, zgwUriDict)).ConfigureAwait(true);
        }

        /// <inheritdoc />
        public async Task<Response> ListAsync(string identificatie, string verantwoordelijkeOrganisatie, Uri besluittype, Uri zaak, int? page)
        {
            List<string> decisionKeys = new List<string>();
            Response response = new Response();

            // besluittype and page are only carried in the request for the mapper. The filtering
            // below uses only the case, the organisation and identificatie.
            var request = new BesluitListRequest(identificatie, verantwoordelijkeOrganisatie, besluittype, zaak, page);


            Guid caseId = Utility.GetUuidFromUrl(this.zgwUriDict["zrcRootUri"], zaak, "/zaken/");
            IGaltaNiaFolder galtaNiaCase = _zgwItemSvc.GetCase(caseId);

            if (!String.IsNullOrEmpty(verantwoordelijkeOrganisatie))
            {
                string caseOURSIN = galtaNiaCase.GetOURSINForItem();
                // A mismatch with the case's organisation returns a response built from an empty
                // key list, not an error. string.Compare here is culture-sensitive and
                // case-sensitive.
                if (string.Compare(verantwoordelijkeOrganisatie, caseOURSIN) != 0)
                {
                    return await Task.FromResult(BesluitMapper.GetResponse(galtaNiaCase.ItemKey, decisionKeys, request, App, zgwUriDict)).ConfigureAwait(true);
                }
            }

            string relType = App.Item.GetRelType("FOLDER", "CDECISION");
            decisionKeys = galtaNiaCase.GetRelItemKeys("CDECISION", relType, true)?.ToList();
            // When the case has no linked decisions, the method returns the default new Response,
            // not one built by the mapper.
            if (decisionKeys != null && decisionKeys.Any())
            {
                if (!string.IsNullOrEmpty(identificatie))
                {
                    // Each key loads its decision to compare its identificatie field, which costs
                    // one item read per linked decision. A filter that matches nothing still
                    // reaches GetResponse with an empty list.
                    decisionKeys = decisionKeys.Where(key => string.Compare(_zgwItemSvc.GetItem(key, "CDECISION").GetStringDornenoFieldValueFromFieldMap("identificatie"), identificatie) == 0).ToList();
                }
                response = BesluitMapper.GetResponse(galtaNiaCase.ItemKey, decisionKeys, request, App, zgwUriDict);
            }
            return await Task.FromResult(response).ConfigureAwait(true);
        }

        /// <inheritdoc />
        public async Task<Besluit> CreateAsync(Besluit body)
        {
            Guid caseKey = Utility.GetUuidFromUrl(this.zgwUriDict["zrcRootUri"], body.Zaak, "/zaken/");
            // Guid.Empty is treated as a Zaak URL from which no case key could be read.
            if (caseKey == Guid.Empty)
            {
                throw new BadRequestException("zakenKey in Zaak url is missing.");
            }

            // Get decision type/book
            IGaltaNiaFolder galtaNiaCase = _zgwItemSvc.GetCase(caseKey);

            // Get zgw decision type id.
            var decisionTypeId = Utility.GetUuidFromUrl(this.zgwUriDict["zaaktypenUrl"], body.Besluittype, "/besluittypen/");
            if (decisionTypeId == Guid.Empty)
            {
                throw new BadRequestException("Besluittype key in Besluittype url is missing.");
            }

            // The case's stored type info is only checked for having decision entries. The entries
            // that are actually searched come from the full case type, fetched by VersionId.
            var caseInfo = ZtcCommon.GetZtcCaseTypeInfo(galtaNiaCase);

            // Find the ztc type information.
            if (caseInfo.CaseType?.CaseTypeDecisions?.CaseTypeDecision?.Any() != true)
            {
                throw new Exception($"No decisions information found for CaseType:'{caseInfo.CaseType?.VersionId}'");
            }

            // Get ztc case type information.
            CaseType ztcCaseType = ZtcCommon.GetZtcCaseTypeInfoFromVersionId(caseInfo.CaseType.VersionId, this.App);

            if (ztcCaseType?.CaseTypeDecisions?.CaseTypeDecision == null)
            {
                throw new Exception($"CaseType information not found for CaseType VersionId:'{caseInfo.CaseType.VersionId}'");
            }

            // Get decision ztc.
            CaseTypeDecision decisionTypeCtz = ztcCaseType.CaseTypeDecisions.CaseTypeDecision.FirstOrDefault(c => !string.IsNullOrEmpty(c?.CaseTypeDecisionData?.DecisionId)
            && c.CaseTypeDecisionData.DecisionId.Equals(decisionTypeId.ToString()));

            // DecisionId is compared, with ordinal case-sensitive Equals, against
            // decisionTypeId.ToString(), which is the lowercase hyphenated form. An entry stored
            // in another form does not match and ends in NotFoundException.
            if (decisionTypeCtz?.CaseTypeDecisionData == null)
            {
                throw new NotFoundException($"Provided besluit type information is not valid. BesluittypenKey:'{decisionTypeId}'");
            }

            // The matching entry's DecisionBookKey decides where the new item is created.
            string decisionBookKey = decisionTypeCtz.CaseTypeDecisionData.DecisionBookKey;

            // Create decisions.
            var galtaNiaDecision = GaltaNia.GaltaNia.GetIGaltaNiaFromType("CDECISION") as IGaltaNiaDecision;

            galtaNiaDecision.Application = this.App;

            if (!galtaNiaDecision.NewItem(decisionBookKey, "CDECISION"))
            {
                throw new Exception("Failed to create decision.");
            }

            // Map body to dorneno item.
            BesluitMapper.ToGaltaNia(body, galtaNiaDecision, isPartialUpdate: false);

            galtaNiaDecision.Commit();

            // Link the decision with case.
            string relType = this.App.Item.GetRelType("FOLDER", "CDECISION");
            // Uses the same FOLDER-to-CDECISION relation type that ListAsync and the authorization
            // service read back.
            galtaNiaDecision.LinkItemByKey(galtaNiaCase.ItemKey, relType, true, "FOLDER");

            return await Task.FromResult(BesluitMapper.ToBesluit(galtaNiaDecision, App, zgwUriDict, galtaNiaCase.ItemKey)).ConfigureAwait(true);
        }

        /// <inheritdoc />
        public async Task DeleteAsync(Guid uuid)
        {
            IGaltaNiaDecision galtaNia = _zgwItemSvc.GetItem(uuid, "CDECISION") as IGaltaNiaDecision;
            // Only DeleteItem runs on a thread-pool thread; the lookup runs before it, on the
            // calling thread.
            await Task.Run(() =>
            {
                galtaNia.DeleteItem();
            });
        }

        public async Task<Besluit> UpdateAsync(Besluit besluitBody, Guid uuid, bool isPartialUpdate)
        {
            IGaltaNiaDecision galtaNiaDecision = _zgwItemSvc.GetItem(uuid, "CDECISION") as IGaltaNiaDecision;

            // isPartialUpdate is passed through to the mapper, which decides which body fields are
            // written. The item is then committed and read back through ToBesluit.
            BesluitMapper.ToGaltaNia(besluitBody, galtaNiaDecision, isPartialUpdate);
            galtaNiaDecision.Commit();

            return await Task.FromResult(BesluitMapper.ToBesluit(galtaNiaDecision, App, zgwUriDict)).ConfigureAwait(true);
        }
    }
}
