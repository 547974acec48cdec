/*
 * Converts decision items from the GaltaNia store into Besluit API objects and back, and builds
 * paged Besluit list responses. ToBesluit builds URLs from the uriDict entries "brcRootUri",
 * "zrcRootUri" and "zaaktypenUrl". It finds the owning folder when no folder key is given and asks
 * GetBesluittypeCatalogueUrl for the besluittype, which caches the resolved catalogue id per
 * decision item in the app's expiring cache. GetResponse walks one page of decision keys, maps
 * each through ToBesluit and builds next/previous links that carry the request's filters.
 * ToGaltaNia writes identification, dates and explanation back under the same field map keys.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Brc.Interfaces;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Zgw.Brc.Mappers
{
    public static class BesluitMapper
    {
        /// <summary>
        /// Field map keys used for both reading and writing; IDENTIFICATIE, BESLUITTYPE,
        /// VERANTWOORDELIJKEORGANISTATIE and ZAAK also serve as query parameter names in the paging
        /// links.
        /// </summary>
        private const string DATUM = "datum";
        private const string INGANGSDATUM = "ingangsdatum";
        private const string VERVALDATUM = "vervaldatum";
        private const string PUBLICATIEDATUM = "publicatiedatum";
        private const string VERZENDDATUM = "verzenddatum";
        private const string UITERLIJKEREACTIEDATUM = "uiterlijkeReactiedatum";
        private const string IDENTIFICATIE = "identificatie";
        private const string BESLUITTYPE = "besluittype";
        private const string VERANTWOORDELIJKEORGANISTATIE = "verantwoordelijkeOrganisatie";
        private const string ZAAK = "zaak";
        private const string TOELICHTING = "toelichting";
        private const string VERVALREDEN = "vervalreden";

        #region GaltaNia
        /// <summary>
        /// Item keys must be GUID strings, since new Guid throws a FormatException otherwise, and a
        /// missing uriDict entry throws KeyNotFoundException. When the caller passes folderItemKey,
        /// the relation lookup is skipped.
        /// </summary>
        public static Besluit ToBesluit(this IGaltaNiaDecision decisionItem, DornenoApp.App app, Dictionary<string, string> uriDict, string folderItemKey = null)
        {
            #region Mandatory
            Besluit besluit = new Besluit
            {
                // note:- Converting Dorneno CDecision GUID to Url
                Url = Utility.BuildEntityUrl(uriDict["brcRootUri"],
                    new Guid(decisionItem.ItemKey), "besluiten"),
                Identificatie = decisionItem.GetStringDornenoFieldValueFromFieldMap(IDENTIFICATIE),
                VerantwoordelijkeOrganisatie = decisionItem.GetOURSINForItem()
            };
            #endregion Mandatory

            IGaltaNiaFolder folder;
            #region Links

            // note:- Looking up to the Zaak
            if (string.IsNullOrEmpty(folderItemKey))
            {
                var decesionFolderRelType = app.Item.GetRelType("FOLDER", "CDECISION");

                // Relations are read with useSkipDeletedRelations set to false, and only the first
                // related folder key is used when several exist.
                var decisionIFolderItemKeys = decisionItem.GetRelItemKeys("FOLDER", decesionFolderRelType, useSkipDeletedRelations: false);
                if (decisionIFolderItemKeys != null && decisionIFolderItemKeys.Any())
                    folderItemKey = decisionIFolderItemKeys[0];
            }

            folder = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(folderItemKey, app, "FOLDER") as IGaltaNiaFolder;
            
            // note:- Converting Dorneno DecisionType to Besluittype url
            besluit.Besluittype = GetBesluittypeCatalogueUrl(decisionItem, folder, uriDict["zaaktypenUrl"], app);

            // Zaak stays null when no folder could be resolved, so a decision without a folder
            // still maps.
            besluit.Zaak = folder == null ? null : Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(folder.ItemKey),
                "zaken");
            #endregion Links

            #region Nested Resources

            // Datum and Ingangsdatum fall back to DateTimeOffset.MinValue when the field is empty,
            // while the other dates below stay null.
            besluit.Datum = GetDatePropertiesForBesluite(decisionItem, DATUM) ?? DateTimeOffset.MinValue;

            besluit.Toelichting = decisionItem.GetStringDornenoFieldValueFromFieldMap(TOELICHTING);

            besluit.Ingangsdatum = GetDatePropertiesForBesluite(decisionItem, INGANGSDATUM) ?? DateTimeOffset.MinValue;
            besluit.Vervaldatum = GetDatePropertiesForBesluite(decisionItem, VERVALDATUM);
            besluit.Publicatiedatum = GetDatePropertiesForBesluite(decisionItem, PUBLICATIEDATUM);
            besluit.Verzenddatum = GetDatePropertiesForBesluite(decisionItem, VERZENDDATUM);
            besluit.UiterlijkeReactiedatum = GetDatePropertiesForBesluite(decisionItem, UITERLIJKEREACTIEDATUM);

            #endregion Nested Resources

            return besluit;
        }

        /// <summary>
        /// Updates the passed item in place and returns that same instance. Besluittype, Zaak and
        /// VerantwoordelijkeOrganisatie are not written back, and how isPartialUpdate treats empty
        /// values is left to SetItemFieldForFieldMap.
        /// </summary>
        public static IGaltaNia ToGaltaNia(this Besluit besluitDetails, IGaltaNia galtaNia, bool isPartialUpdate)
        {
            galtaNia.SetItemFieldForFieldMap(besluitDetails.Identificatie, IDENTIFICATIE, isPartialUpdate);
            galtaNia.SetItemFieldForFieldMap(besluitDetails.Datum, DATUM, isPartialUpdate, isDate: true);
            galtaNia.SetItemFieldForFieldMap(besluitDetails.Vervaldatum, VERVALDATUM, isPartialUpdate, isDate: true);
            galtaNia.SetItemFieldForFieldMap(besluitDetails.Ingangsdatum, INGANGSDATUM, isPartialUpdate, isDate: true);
            galtaNia.SetItemFieldForFieldMap(besluitDetails.Publicatiedatum, PUBLICATIEDATUM, isPartialUpdate, isDate: true);
            galtaNia.SetItemFieldForFieldMap(besluitDetails.Verzenddatum, VERZENDDATUM, isPartialUpdate, isDate: true);
            galtaNia.SetItemFieldForFieldMap(besluitDetails.UiterlijkeReactiedatum, UITERLIJKEREACTIEDATUM, isPartialUpdate, isDate: true);
            galtaNia.SetItemFieldForFieldMap(besluitDetails.Toelichting, TOELICHTING, isPartialUpdate);

            return galtaNia;
        }
        
        public static Uri GetBesluittypeCatalogueUrl(IGaltaNiaDecision decisionItem, IGaltaNiaFolder galtaNiaFolder, 
            string zaaktypenBaseUrl, DornenoApp.App app)
        {
            // Note:- First, look up the cache to see if we have previously processed this folder
            Uri besluittypenResource = null;
            
            // The key is per decision item, so once an id is resolved, later calls skip the folder
            // and container reads for as long as the cache entry lives.
            string cacheKey = $"ZGW_Decision_{decisionItem.ItemKey}_CaseTypeDecision_ZtcDecisionUniqueKey";
            
            var keyExpiringCache = app.Cache.ExpiringCache[cacheKey];
            if (keyExpiringCache != null)
            {
                // The cached value is the catalogue decision id string stored below, turned back
                // into a GUID-based URL.
                besluittypenResource = Utility.BuildEntityUrl(zaaktypenBaseUrl, new Guid(keyExpiringCache.ToString()), "besluittypen");
            }
            else
            {
                ZtcInfo ztcDecInfo = galtaNiaFolder.GetZtcCaseTypeInfo();
                // The decision type is the decision's parent container, and its trimmed TEXT1
                // column is matched against the case type's decision descriptions.
                IGaltaNiaContainer decisionType = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(decisionItem.ParentItem, app, "CONTAINER") as IGaltaNiaContainer;

                var decisionTypeStr = (decisionType?.ItemDataRow["TEXT1"]).ConvertNullAndTrim();
                
                // The comparison ignores case, and FirstOrDefault makes the first matching case
                // type decision win when descriptions repeat.
                Func<CaseTypeDecision, bool> matchCaseTypeDecison = ctd => string.Compare(ctd.CaseTypeDecisionData?.Description, decisionTypeStr, ignoreCase: true) == 0;
                string ztcDecisionId = ztcDecInfo?.CaseType?.CaseTypeDecisions?.CaseTypeDecision?.FirstOrDefault(ctd => matchCaseTypeDecison(ctd))?.CaseTypeDecisionData?.DecisionId;
                // This covers both no matching description and any missing level in the case type
                // chain, since the null-conditional chain then yields null.
                if (string.IsNullOrEmpty(ztcDecisionId))
                {
                    throw new Exception("Unable to fecth Cotalogue Decision Id");
                }
                
                besluittypenResource = Utility.BuildEntityUrl(zaaktypenBaseUrl,new Guid(ztcDecisionId), "besluittypen");;
                // Only a successful resolution is cached, so a failed lookup is tried again on the
                // next call.
                app.Cache.ExpiringCache.Insert(cacheKey, ztcDecisionId);
            }

            return besluittypenResource;
        }

        /// <summary>
        /// Returns null when the field has no date. new DateTimeOffset(DateTime) takes its offset
        /// from the value's Kind: zero for Utc, the local zone offset for Local or Unspecified.
        /// </summary>
        private static DateTimeOffset? GetDatePropertiesForBesluite(IGaltaNiaDecision decisionItem, string mapField)
        {
            DateTimeOffset? dateTimeOffset = null;
            DateTime? date = decisionItem.GetDateDornenoFieldValueFromFieldMap(mapField);
            if (date != null)
            {
                dateTimeOffset = new DateTimeOffset(date.Value);
            }
            return dateTimeOffset;
        }
        #endregion GaltaNia

        #region Response
        /// <summary>
        /// This method will convert list of Dorneno Items to BRC response object
        /// </summary>
        /// <exception cref="BadRequestException"></exception>
        public static Response GetResponse(string folderItemKey, List<string> linkedDecsions,  
            BesluitListRequest besluitListRequest, DornenoApp.App app, Dictionary<string, string> uriDict)
        {
            var zrcContainersResponse = new Response();

            IGaltaNiaDecision galtaNia = null;

            var page = besluitListRequest.Page;

            // The loop maps at most one page, starting at this index and stopping at the end of
            // the key list. For example, with a start index of 20, a page size of 10 and 25 keys,
            // keys 20 to 24 are mapped.
            int startRecordNumber = Utility.GetStartRecordNumber(page, app.Config.ZgwDefaultPageSize);

            for (int recCounter = startRecordNumber;
                 recCounter < linkedDecsions.Count && recCounter < startRecordNumber + app.Config.ZgwDefaultPageSize;
                 ++recCounter)
            {
                galtaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(linkedDecsions[recCounter], app, "CDECISION") as IGaltaNiaDecision;

                //Add mapped besluiten
                zrcContainersResponse.Results.Add(galtaNia.ToBesluit(app, uriDict, folderItemKey));
            }

            // An empty first page returns an empty result, and only a later page with no records
            // is rejected.
            if (page != null && page > 1 && zrcContainersResponse.Results.Count == 0)
            {
                throw new BadRequestException(
                    $"Invalid request as there are no records for Page Number = {page}");
            }

            // Count is the total number of linked decisions, not the number returned on this page.
            zrcContainersResponse.Count = linkedDecsions.Count;

            // A missing or zero page is treated as page 1 for the link arithmetic below.
            if (page == null || page == 0)
                page = 1;

            // The request's filters are echoed into the links so that following pages keep the
            // same filtering.
            var searchParams = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(besluitListRequest.Identificatie))
                searchParams.Add(IDENTIFICATIE, besluitListRequest.Identificatie);
            if (besluitListRequest.Besluittype != null)
                searchParams.Add(BESLUITTYPE, besluitListRequest.Besluittype.ConvertNullAndTrim());
            if (!string.IsNullOrEmpty(besluitListRequest.VerantwoordelijkeOrganisatie))
                searchParams.Add(VERANTWOORDELIJKEORGANISTATIE, besluitListRequest.VerantwoordelijkeOrganisatie);
            if (besluitListRequest.Zaak != null)
                searchParams.Add(ZAAK, besluitListRequest.Zaak.ConvertNullAndTrim());

            // Example with page size 10 and 25 decisions: on page 2, 20 < 25 gives Next = page 3
            // and Previous = page 1; on page 3, 30 < 25 is false, so Next is null.
            zrcContainersResponse.Next =
                (page * app.Config.ZgwDefaultPageSize) < zrcContainersResponse.Count
                    ? MappersCommon.GetNextAndPreviousUrl(uriDict["brcRootUri"], "besluiten", searchParams, page.Value + 1)
                    : null;
            zrcContainersResponse.Previous = (page - 1) >= 1
                ? MappersCommon.GetNextAndPreviousUrl(uriDict["brcRootUri"], "besluiten", searchParams, page.Value - 1)
                : null;

            return zrcContainersResponse;
        }

        #endregion Response
    }
}
