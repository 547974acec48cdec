/*
 * Checks, before each decision or decision-document operation, that the caller's claims grant one
 * named scope on "Besluitregistratiecomponent" for the case the decision belongs to. Each public
 * method finds a case, either from a case URL or by following a decision's link to its folder. It
 * turns that case into a ClaimsAuthorizationModel through the base GetAuthorizationModel and
 * passes the model to Authorize with a single scope. InitServiceFromController must run first,
 * since the zgwUriDict and App it fills are read by the URL parsing and the relation lookups.
 */
using System;
using System.Linq;
using System.Security.Claims;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Brc.Interfaces;
using Dorneno.Zgw.Brc.Mappers;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;

namespace Dorneno.Zgw.Brc.Services
{
    public interface IBRCAuthorizationService : IBaseApiService
    {
        void AuthorizeBesluitCreateAsync(Besluit besluit);
        void AuthorizeBesluitReadAsync(Guid uuid);
        void AuthorizeBesluitAudittrail(Guid uuid);
        void AuthorizeBesluitUpdateAsync(Guid uuid);
        void AuthorizeBesluitDeleteAsync(Guid uuid);
        void AuthorizeBesluitListAsync(Uri zaakUrl);

        /// <summary>
        /// The implementation reads this URL as a decision URL under brcRootUri, with segment
        /// "/besluiten/".
        /// </summary>
        void AuthorizeBesluitInformatieObjectCreateAsync(Uri typeUrl);
        void AuthorizeBesluitInformatieObjectReadAsync(Guid uuid);
        void AuthorizeBesluitInformatieObjectListAsync(Uri besluitUrl);
    }

    public class BRCAuthorizationService : BaseAuthorizationService, IBRCAuthorizationService
    {
        public BRCAuthorizationService(IClaimsAuthorizationService claimsAuthsvc, ITokenService tokenSvc, IZgwItemService itemSvc)
            :base(claimsAuthsvc, tokenSvc, itemSvc)
        {
        }

        /// <summary>The item service reads the decisions for the same request as this service.</summary>
        public override void InitServiceFromController(Dorneno.Zgw.Base.ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        /// <summary>
        /// Works from the body alone: the case comes from besluit.Zaak, parsed under zrcRootUri
        /// with segment "/zaken/", and the decision type is besluit.Besluittype passed as text.
        /// </summary>
        public void AuthorizeBesluitCreateAsync(Besluit besluit)
        {
            // Get folder
            Guid caseUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], besluit.Zaak, "/zaken/");
            IGaltaNiaFolder galtaNiaFolder = _zgwItemSvc.GetCase(caseUuid);

            //Calculate auth Model form the folder.
            ClaimsAuthorizationModel decisionBookAuthModel = GetAuthorizationModel(galtaNiaFolder, besluit.Besluittype.ToString());

            Authorize(decisionBookAuthModel, "Besluitregistratiecomponent", new [] { "besluiten.aanmaken" });
        }

        /// <summary>
        /// Read, audit trail, update and delete all build the model the same way through
        /// GetAuthModelForBesluitUsingUniqueIdentifier, and differ only in the scope they ask for.
        /// </summary>
        public void AuthorizeBesluitReadAsync(Guid uuid)
        {
            ClaimsAuthorizationModel authModel = GetAuthModelForBesluitUsingUniqueIdentifier(uuid);

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "besluiten.lezen" });
        }

        public void AuthorizeBesluitAudittrail(Guid uuid)
        {
            ClaimsAuthorizationModel authModel = GetAuthModelForBesluitUsingUniqueIdentifier(uuid);

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "audittrails.lezen" });
        }

        public void AuthorizeBesluitUpdateAsync(Guid uuid)
        {
            ClaimsAuthorizationModel authModel = GetAuthModelForBesluitUsingUniqueIdentifier(uuid);

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "besluiten.bijwerken" });
        }

        public void AuthorizeBesluitDeleteAsync(Guid uuid)
        {
            ClaimsAuthorizationModel authModel = GetAuthModelForBesluitUsingUniqueIdentifier(uuid);

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "besluiten.verwijderen" });
        }

        public void AuthorizeBesluitListAsync(Uri zaakUrl)
        {
            // A case's decisions, of any of its decision types: the read scope up to the case's confidentiality.
            Guid caseUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], zaakUrl, "/zaken/");
            ClaimsAuthorizationModel authModel = GetAuthorizationModel(_zgwItemSvc.GetCase(caseUuid), null);

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "besluiten.lezen" });
        }

        /// <summary>
        /// Linking a document to a decision asks for the create scope on that decision, not for a
        /// document scope.
        /// </summary>
        public void AuthorizeBesluitInformatieObjectCreateAsync(Uri besluitUrl)
        {
            Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["brcRootUri"], besluitUrl, "/besluiten/");

            ClaimsAuthorizationModel authModel = GetAuthModelForBesluitUsingUniqueIdentifier(uuid);

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "besluiten.aanmaken" });
        }

        public void AuthorizeBesluitInformatieObjectReadAsync(Guid uuid)
        {
            IGaltaNiaDocument doc = _zgwItemSvc.GetCaseDocument(uuid, true);

            // Get the decision.
            string relType = this.App.Item.GetRelType("DOCUMENT", "CDECISION");
            // Only the first linked decision is used, so a document linked to several decisions is
            // judged by whichever key comes first.
            string[] decisionKeys = doc.GetRelItemKeys("CDECISION", relType, true);

            if (decisionKeys == null || !decisionKeys.Any())
            {
                throw new ForbiddenException($"Informatie object with uuid:'{uuid}' is not linked to any Besluit. Unauthorized.");
            }

            // The relation key must be text that the Guid constructor accepts, otherwise it throws
            // FormatException.
            ClaimsAuthorizationModel authModel = GetAuthModelForBesluitUsingUniqueIdentifier(new Guid(decisionKeys[0]));

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "besluiten.lezen" });
        }

        /// <summary>
        /// Listing a decision's documents needs only the read scope on that decision.
        /// </summary>
        public void AuthorizeBesluitInformatieObjectListAsync(Uri besluitUrl)
        {
            Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["brcRootUri"], besluitUrl, "/besluiten/");

            ClaimsAuthorizationModel authModel = GetAuthModelForBesluitUsingUniqueIdentifier(uuid);

            Authorize(authModel, "Besluitregistratiecomponent", new[] { "besluiten.lezen" });
        }

        /// <summary>
        /// Builds the model for an existing decision. It loads the decision by uuid and follows the
        /// FOLDER relation to its case. It then derives the decision type's catalogue URL from the
        /// decision and the case, with zaaktypenUrl as the base. The case and that URL together
        /// feed GetAuthorizationModel.
        /// </summary>
        private ClaimsAuthorizationModel GetAuthModelForBesluitUsingUniqueIdentifier(Guid uuid)
        {
            IGaltaNiaDecision galtaNiaDecision = _zgwItemSvc.GetItem(uuid,"CDECISION") as IGaltaNiaDecision;

            // Get the case.
            string relType = this.App.Item.GetRelType("FOLDER", "CDECISION");
            string[] caseKeys = galtaNiaDecision.GetRelItemKeys("FOLDER", relType, false);
            // A decision with no linked case ends in ForbiddenException, so no scope check is made
            // for it.
            if (caseKeys?.Any() != true)
            {
                throw new ForbiddenException($"No linked '{"FOLDER"}' found for uuid:'{uuid}'. Unauthorized.");
            }
            // When several cases are linked, only the first key is used.
            string caseKey = caseKeys[0];
            IGaltaNiaFolder caseItem = _zgwItemSvc.GetItem(caseKey, "FOLDER", true) as IGaltaNiaFolder;

            Uri decisionTypeCatalogueUrl = BesluitMapper.GetBesluittypeCatalogueUrl(galtaNiaDecision, caseItem, zgwUriDict["zaaktypenUrl"], this.App);

            ClaimsAuthorizationModel model = GetAuthorizationModel(caseItem, decisionTypeCatalogueUrl.ToString());
            return model;
        }
    }
}
