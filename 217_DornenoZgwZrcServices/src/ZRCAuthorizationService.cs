/*
 * Authorizes operations of the case registration component. Each check first resolves the case or
 * case type concerned into a ClaimsAuthorizationModel, then hands it to the base Authorize with
 * the component name "Zaakregistratiecomponent" and the claim names the operation accepts. A
 * case-based check takes a uuid given directly or parsed from a URL under zrcRootUri. It loads the
 * case through the item service and gets the case type URL from ZaakMapper. Zaak objects and blobs
 * are first traced back to their owning case. A type-based check loads the case type and uses its
 * confidentiality level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Base;
using Dorneno.Zgw.Base.Models;
using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Mappers;

namespace Dorneno.Zgw.Zrc.Services
{
    /// <summary>
	/// BaseAuthorizationService to authorize ZRC service for ZGW.
	/// </summary>
	/// <seealso cref="BaseAuthorizationService" />
	public class ZRCAuthorizationService : BaseAuthorizationService, IZRCAuthorizationService
    {
        public ZRCAuthorizationService(IClaimsAuthorizationService claimsAuthsvc, ITokenService tokenSvc, IZgwItemService itemSvc)
            : base(claimsAuthsvc, tokenSvc, itemSvc)
        {

        }

        /// <summary>
        /// Gives the item service the same service context as the base class, so the case and case
        /// type lookups below run in the caller's context.
        /// </summary>
        public override void InitServiceFromController(ServiceContext serviceContext)
        {
            base.InitServiceFromController(serviceContext);
            _zgwItemSvc.InitServiceFromController(serviceContext);
        }

        #region Sync Validate Methods

        /// <summary>
        /// Authorizes the case create asynchronous.
        /// </summary>
        /// <param name="zaakTypeUrl">The zaak type URL.</param>
        /// <returns>Task.</returns>
        public async Task AuthorizeCaseCreateAsync(string zaakTypeUrl)
        {
            // A malformed URL string throws UriFormatException before any lookup is made.
            Uri zaakTypeUri = new Uri(zaakTypeUrl);
            ZaakType zaakTypeModel = await _zgwItemSvc.GetCaseType(zaakTypeUri);
            // When the case type is not found, the create is refused with a not-found error.
            if (zaakTypeModel != null)
            {
                // The model carries the case type's confidentiality level as text and the type URL
                // as given, because the case does not exist yet.
                var authModel = new ClaimsAuthorizationModel(zaakTypeModel.Vertrouwelijkheidaanduiding.ToString(), zaakTypeUrl);
                base.Authorize(authModel, "Zaakregistratiecomponent",
                  "zaken.aanmaken");
            }
            else
            {
                throw new NotFoundException(string.Format("ZaakType information not found for Url:'{0}'", zaakTypeUrl));
            }
        }

        /// <summary>
        /// Authorizes the case read asynchronous.
        /// </summary>
        /// <param name="uuid">The UUID.</param>
        public void AuthorizeCaseReadAsync(Guid uuid)
        {
            // The model comes from the stored case and its case type, so a read check fails with
            // NotFoundException when the case type URL cannot be resolved.
            var authModel = GetClaimsAuthorizationModelForReadAsync(uuid);
            base.Authorize(authModel, "Zaakregistratiecomponent",
                "zaken.lezen");
        }

        /// <summary>
        ///  Authorization for Audit trail for a case 
        /// </summary>
        /// <param name="uuid"></param>
        public void AuthorizeCaseAudittrail(Guid uuid)
        {
            // Same case lookup as a case read, but the claim checked is audittrails.lezen instead
            // of zaken.lezen.
            var authModel = GetClaimsAuthorizationModelForReadAsync(uuid);
            base.Authorize(authModel, "Zaakregistratiecomponent",
                "audittrails.lezen");
        }

        /// <summary>
        /// Authorizes the case custom property read asynchronous.
        /// </summary>
        /// <param name="uuid">The uuid.</param>
        public void AuthorizeCaseCustomPropertyReadAsync(Guid uuid)
        {
            var authModel = GetClaimsAuthorizationModelForReadAsync(uuid);
            base.Authorize(authModel, "Zaakregistratiecomponent",
                "zaken.lezen");
        }

        /// <summary>
        /// Authorizes the case custom property create asynchronous.
        /// </summary>
        /// <param name="caseUri">The case URL.</param>
        public void AuthorizeCaseCustomPropertyCreateAsync(Uri caseUri)
        {
            // The case uuid is taken from the part of the case URL after "/zaken/" under the
            // zrcRootUri entry of zgwUriDict. Unlike AuthorizeCaseUpdateAsync, the processed state
            // of the case is not consulted here.
            Guid caseUUid = Common.Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], caseUri, "/zaken/");
            var authModel = GetClaimsAuthorizationModelForReadAsync(caseUUid);
            base.Authorize(authModel, "Zaakregistratiecomponent",
                   "zaken.bijwerken", "zaken.geforceerd-bijwerken");
        }


        public void AuthorizeStatusReadAsync(Guid uuid)
        {
            var authModel = GetClaimsAuthorizationModelForReadAsync(uuid);
            base.Authorize(authModel, "Zaakregistratiecomponent",
                "zaken.lezen");
        }

        public void AuthorizeResultReadAsync(Guid uuid)
        {
            var authModel = GetClaimsAuthorizationModelForReadAsync(uuid);
            base.Authorize(authModel, "Zaakregistratiecomponent", "zaken.lezen");
        }

        /// <summary>
        /// Gets the claims authorization model for read asynchronous.
        /// </summary>
        /// <param name="uuid">The uuid.</param>
        /// <returns>The claims authorization model.</returns>
        private ClaimsAuthorizationModel GetClaimsAuthorizationModelForReadAsync(Guid uuid)
        {
            // Shared by the read-style checks: loads the case by uuid, then resolves its case type
            // through the private GetAuthorizationModel below.
            IGaltaNiaFolder caseItem = _zgwItemSvc.GetCase(uuid);
            return GetAuthorizationModel(caseItem, uuid);
        }
        #endregion Sync Validate Methods

        #region Async Validate Methods        

        /// <summary>
        /// Authorizes the case read asynchronous.
        /// </summary>
        /// <param name="caseUrl">The case URL.</param>
        public void AuthorizeCaseReadAsync(Uri caseUrl)
        {
            // Converts the case URL into the uuid overload, so both overloads apply the same
            // zaken.lezen check.
            Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], caseUrl, "/zaken/");
            AuthorizeCaseReadAsync(uuid);
        }

        public void AuthorizeLinkCaseToCaseDocumentCreateAsync(Uri caseUrl)
        {
            Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], caseUrl, "/zaken/");
            // Creating a document link counts as a case update in which zaken.aanmaken is accepted
            // as well.
            AuthorizeCaseUpdateAsync(uuid, true);
        }

        public void AuthorizeLinkCaseToCaseDocumentUpdateAsync(Uri caseUrl)
        {
            Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], caseUrl, "/zaken/");
            // Updating a document link is checked like a plain case update, without the create
            // claim.
            AuthorizeCaseUpdateAsync(uuid, false);
        }

        /// <summary>
        /// Authorizes the case update asynchronous.
        /// </summary>
        /// <param name="uuid">The UUID.</param>
        public void AuthorizeCaseUpdateAsync(Guid uuid, bool checkCaseCreateClaim = false)
        {
            // The case is loaded here rather than through GetClaimsAuthorizationModelForReadAsync
            // because its IsProcessed flag is needed below.
            IGaltaNiaFolder caseItem = _zgwItemSvc.GetCase(uuid);
            var authModel = GetAuthorizationModel(caseItem, uuid);

            // process check is Processed Already and authorized accordingly
            if (caseItem.IsProcessed)
            {
                // A processed case is narrowed to the forced-update claim only; for example, a
                // client holding only zaken.bijwerken is passed just zaken.geforceerd-bijwerken
                // here.
                base.Authorize(authModel, "Zaakregistratiecomponent",
                    "zaken.geforceerd-bijwerken");
            }
            else
            {
                // For an open case, zaken.bijwerken is added to the accepted claims, and
                // zaken.aanmaken is added too when the caller asked for it.
                if (checkCaseCreateClaim)
                    base.Authorize(authModel, "Zaakregistratiecomponent",
                    "zaken.aanmaken", "zaken.geforceerd-bijwerken", "zaken.bijwerken");
                else
                    base.Authorize(authModel, "Zaakregistratiecomponent",
                    "zaken.geforceerd-bijwerken", "zaken.bijwerken");
            }
        }

        /// <summary>
        /// Authorizes the case delete asynchronously.
        /// </summary>
        /// <param name="uuid">The UUID.</param>
        public void AuthorizeCaseDeleteAsync(Guid uuid)
        {
            IGaltaNiaFolder caseItem = _zgwItemSvc.GetCase(uuid);
            var authModel = GetAuthorizationModel(caseItem, uuid);

            base.Authorize(authModel, "Zaakregistratiecomponent",
                "zaken.verwijderen");
        }

        /// <summary>
        /// Authorizes the zaak object delete.
        /// </summary>
        /// <param name="uuid">Zaak object's uuid.</param>
        public void AuthorizeZaakObjectDeleteAsync(Guid uuid)
        {
            // The zaak object is found by its own uuid under item type COBJECT; the authorization
            // itself is done against the case it belongs to.
            var cobject = _zgwItemSvc.GetItem(uuid, "COBJECT");
            if (cobject is null)
            {
                throw new NotFoundException($"Authorization Error: Zaak object not found in JOIN.");
            }

            // The owning case uuid is read from the field mapped as "zaak". Guid.Parse throws
            // FormatException when that value is not a GUID.
            Guid caseUId = Guid.Parse(cobject.GetStringDornenoFieldValueFromFieldMap("zaak", false));
            IGaltaNiaFolder caseItem = _zgwItemSvc.GetCase(caseUId);
            var authModel = GetAuthorizationModel(caseItem, caseUId);
            base.Authorize(authModel, "Zaakregistratiecomponent",
                "zaken.verwijderen");
        }

        /// <summary>
        /// Authorizes the zaak information object delete.
        /// </summary>
        /// <param name="uuid">Zaak Object's uuid.</param>
        public void AuthorizeZaakInformatieObjectDeleteAsync(Guid uuid)
        {
            // The blob is looked up by uuid; a missing item, or one that is not an IGaltaNiaBlob,
            // both give null and lead to NotFoundException.
            var blobItem = _zgwItemSvc.GetItem(uuid, "BLOB") as IGaltaNiaBlob;

            if (blobItem is null)
            {
                throw new NotFoundException($"Authorization Error: Zaak Informatie object not found in JOIN.");
            }

            // The path to the case is blob, then its parent DOCUMENT, then the FOLDER related
            // through FOLDERDOC1, and that folder key is the case uuid.
            var item = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(blobItem.ParentItem, this.App, "DOCUMENT");
            if (!(item is IGaltaNiaDocument documentInFolder))
            {
                throw new NotFoundException($"InformatieObject not found. Document not found for the given blob item with UUID : {uuid}");
            }

            var folders = documentInFolder.GetRelItemKeys("FOLDER", "FOLDERDOC1", false);
            if (folders is null || !folders.Any())
            {
                throw new NotFoundException($"Zaak-InformatieObject not found. Relation not found for the given blob item with UUID : {uuid}");
            }

            // Only the first related folder is used, even when the document is related to several.
            Guid caseUId = Guid.Parse(folders[0]);
            IGaltaNiaFolder caseItem = _zgwItemSvc.GetCase(caseUId);

            var authModel = GetAuthorizationModel(caseItem, caseUId);
            base.Authorize(authModel, "Zaakregistratiecomponent", "zaken.verwijderen");
        }

        /// <summary>
        /// Authorizes the case list asynchronous.
        /// </summary>
        /// <param name="zaakTypeUrl">The zaak type URL.</param>
        /// <returns>Task.</returns>
        public async Task AuthorizeCaseListAsync(Uri zaakTypeUrl)
        {
            // The check uses the case type's confidentiality level and its URL, and accepts only
            // the zaken.lezen claim.
            ZaakType zaakType = await _zgwItemSvc.GetCaseType(zaakTypeUrl);

            if (zaakType != null)
            {
                ClaimsAuthorizationModel model = new ClaimsAuthorizationModel(zaakType.Vertrouwelijkheidaanduiding.ToString(), zaakTypeUrl.ToString());

                base.Authorize(model, "Zaakregistratiecomponent",
                    "zaken.lezen");
            }
        }

        /// <summary>
        /// Gets the authorized case types.
        /// </summary>
        /// <returns>Task&lt;IList&lt;Uri&gt;&gt;.</returns>
        public async Task<IList<Uri>> GetAuthorizedCaseTypesListAsync()
        {
            IList<Uri> zaaktypeIdentificatieList = new List<Uri>();
            // The model names only the application, the zaken.lezen claim and the component; no
            // case type is given, so the claims service reports every type the application may
            // read.
            var claimsAuthorizationModel = new ClaimsAuthorizationModel()
            {
                ApplicationId = GetAppicationId(),
                Claims = new[] { "zaken.lezen" },
                ZgwComponent = "Zaakregistratiecomponent"
            };

            var authTypes = _claimsAuthorizationService.GetAuthorizedTypesAgainstClaims(claimsAuthorizationModel);

            // When the application holds all authorizations, the loop is skipped and the returned
            // list stays empty.
            if (!authTypes.HasAllAuthorizations)
            {
                // Each entry pairs a case type key with the confidentiality level granted for it;
                // a type is kept only when that level is at least the type's own level.
                foreach (var authType in authTypes.TypesWithConfidentiality)
                {
                    try
                    {
                        ZaakType zaakType = await _zgwItemSvc.GetCaseType(authType.Key);
                        if (authType.Value >= zaakType.Vertrouwelijkheidaanduiding)
                            zaaktypeIdentificatieList.Add(zaakType.Url);
                    }
                    catch (Exception ex)
                    {
                        // A case type that fails to load is traced and skipped, so one bad entry
                        // does not stop the others. For example, with two entries where one fails
                        // to load and the other's level is too low, nothing is added and
                        // ForbiddenException follows.
                        Trace.TraceError(ex.Message);
                    }
                }
                if (zaaktypeIdentificatieList?.Any() != true)
                {
                    throw new ForbiddenException("Unauthorized.");
                }
            }

            return zaaktypeIdentificatieList;
        }

        /// <summary>
        /// Gets the authorization model.
        /// </summary>
        /// <param name="caseItem">The case item.</param>
        /// <param name="uuid">The UUID.</param>
        /// <returns>ClaimsAuthorizationModel.</returns>
        private new ClaimsAuthorizationModel GetAuthorizationModel(IGaltaNiaFolder caseItem, Guid uuid)
        {
            // Hides the base overload. It resolves the case type URL from the case item first and
            // throws NotFoundException, naming the uuid, when none is found.
            string zaakType = ZaakMapper.GetZaakTypeUrl(caseItem, this.App, zgwUriDict);
            if (string.IsNullOrEmpty(zaakType))
            {
                throw new NotFoundException(string.Format("ZaakType information not found for Uuid:'{0}'", uuid));
            }
            return base.GetAuthorizationModel(caseItem, zaakType);
        }

        /// <summary>
        /// Authorizes the results update.
        /// </summary>
        /// <param name="zaakUri">Url of the zaak to be updated.</param>
        public void AuthorizeResultUpdateAsync(string zaakUri)
        {
            // A null or empty case URL is rejected before parsing, so new Uri is never called with
            // it.
            if (string.IsNullOrEmpty(zaakUri))
            {
                throw new BadRequestException("Failed to authorize because Zaak url is empty.");
            }
            Guid uuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(zaakUri), "/zaken/");
            IGaltaNiaFolder caseItem = _zgwItemSvc.GetCase(uuid);
            var authModel = GetAuthorizationModel(caseItem, uuid);

            // process check is Processed Already and authorized accordingly
            if (caseItem.IsProcessed)
            {
                // Same rule as a case update: a processed case accepts only the forced-update
                // claim, an open one also accepts zaken.bijwerken.
                base.Authorize(authModel, "Zaakregistratiecomponent", "zaken.geforceerd-bijwerken");
            }
            else
            {
                base.Authorize(authModel, "Zaakregistratiecomponent", "zaken.geforceerd-bijwerken", "zaken.bijwerken");
            }
        }

        /// <summary>
        /// Authorizes update operation for status resources.
        /// </summary>
        /// <param name="zaakUri">Zaak url corresponding to the status</param>
        public void AuthorizeStatusUpdateAsync(string zaakUri)
        {
            if (string.IsNullOrEmpty(zaakUri))
            {
                throw new BadRequestException("Zaak url is empty.");
            }
            Guid caseUuid = Utility.GetUuidFromUrl(zgwUriDict["zrcRootUri"], new Uri(zaakUri), "/zaken/");
            
            // The case is fetched from the expiring item cache as a FOLDER, keyed by the uuid
            // converted with ToItemKey, instead of through the item service.
            IGaltaNiaFolder caseItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(caseUuid.ToItemKey(), this.App, "FOLDER") as IGaltaNiaFolder;

            var authModel = GetAuthorizationModel(caseItem, caseUuid);

            // process check is Processed Already and authorized accordingly
            if (caseItem.IsProcessed)
            {
                // Adding a status to a processed case accepts only zaken.heropenen.
                base.Authorize(authModel, "Zaakregistratiecomponent",
                    "zaken.heropenen");
            }
            else
            {
                // For an open case, status add, case create and reopen claims are all passed to
                // Authorize.
                base.Authorize(authModel, "Zaakregistratiecomponent",
                    "zaken.statussen.toevoegen", "zaken.aanmaken", "zaken.heropenen");
            }
        }
        #endregion Async Validate Methods
    }
}
