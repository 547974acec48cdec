/*
 * Converts between a Dorneno folder item and the ZGW Zaak model in both directions, and builds
 * paginated Zaak lists, zaakeigenschappen and zaakbesluiten. ToZaak reads item values through
 * MappersCommon, keyed by the string constants below, and builds entity urls from the uriDict
 * entries "zrcRootUri", "zaaktypenUrl" and "brcRootUri". Private helpers add the kenmerken,
 * related cases and geometry. ToGaltaNia goes the other way and writes into the item's row, memo
 * and XmlData. Geometry is kept as JSON text in a ZAAKGEOMETRIEINFO element, either as the XML
 * root or under an xmldata root. Each uriDict key that is used must be present, or the indexer
 * throws KeyNotFoundException.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.EvdaBex.Ztc;
using Dorneno.GaltaNia;
using Dorneno.Zgw.Common;
using Dorneno.Zgw.Exceptions;
using Dorneno.Zgw.Zrc.Interfaces;
using Dorneno.Zgw.Zrc.Mappers;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace Dorneno.Zgw.Zrc.Mappers
{
    /// <summary>
    /// Extension and helper methods. None of them keeps state between calls, so every result comes
    /// only from the item, the App configuration and the uri dictionary passed in.
    /// </summary>
    public static class ZaakMapper
    {
        /// <summary>
        /// These are the keys passed to the MappersCommon field-map lookups. Identificatie,
        /// Archiefnominatie, Archiefactiedatum and Startdatum also serve as query-string names in
        /// CreatePaginatedResponse.
        /// </summary>
        public const string Omschrijving = "omschrijving";
        public const string Toelichting = "toelichting";
        public const string Startdatum = "startdatum";
        public const string Einddatum = "einddatum";
        public const string EinddatumGepland = "einddatumGepland";
        public const string UiterlijkeEinddatumAfdoening = "uiterlijkeEinddatumAfdoening";
        public const string Selectielijstklasse = "selectielijstklasse";
        public const string Status = "status";
        public const string Archiefactiedatum = "archiefactiedatum";
        public const string Resultaat = "resultaat";
        public const string Archiefnominatie = "archiefnominatie";
        /// <summary>
        /// Compared case-insensitively against the stored archiefnominatie value. Any other
        /// non-empty value reads back as blijvend_bewaren.
        /// </summary>
        public const string Vernietigen = "vernietigen";
        public const string Kenmerken = "kenmerken";
        public const string Bron = "bron";
        /// <summary>
        /// Designates Url of ztc zaaktype should be the zgw endpoint hosting ztc zaaktypen.
        /// </summary>
        public const string DefaultGuid = "00000000-0000-0000-0000-000000000000";
        public const string Identificatie = "identificatie";
        /// <summary>
        /// Passed to the field-map lookups like the keys above.
        /// </summary>
        public const string Registratiedatum = "ITEM_CREATED";
        /// <summary>
        /// Used both as a field-map key and, in UpdateBronorganisatie, directly as the column name
        /// in ItemDataRow.
        /// </summary>
        public const string Bronorganisatie = "SALUTATION";
        /// <summary>
        /// XPath step used when the geometry element is a child of an xmldata root element rather
        /// than the root itself.
        /// </summary>
        private const string XPATHPREFIX = "xmldata/";
        private const string ZAAKGEOMETRIEINFO = "ZAAKGEOMETRIEINFO";


        /// <summary>
        /// Convert to ZGW Format
        /// </summary>
        /// <param name="galtaNia"></param>
        /// <param name="app"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static Zaak ToZaak(this IGaltaNiaFolder galtaNia, App app, Dictionary<string, string> uriDict)
        {
            var zaak = new Zaak();
            // The same RSIN fills both Bronorganisatie and VerantwoordelijkeOrganisatie.
            string ourdsIn = galtaNia.GetOURSINForItem();
            zaak.Bronorganisatie = ourdsIn;
            zaak.VerantwoordelijkeOrganisatie = ourdsIn;
            // ItemKey must parse as a Guid, or new Guid throws FormatException. The same key also
            // forms the Url, Status and Resultaat urls below.
            zaak.Uuid = new Guid(galtaNia.ItemKey);
            zaak.Identificatie = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Identificatie);
            zaak.Url = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(galtaNia.ItemKey), "zaken").ToString();

            // The kenmerken list always starts with the identificatie entry. SetKenmerken may add
            // one more.
            SetKenmerken(app, galtaNia, zaak);
            // Gives an empty string when the item does not exist or no version id can be found.
            zaak.Zaaktype = GetZaakTypeUrl(galtaNia, app, uriDict);
            zaak.Omschrijving = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Omschrijving);
            zaak.Toelichting = DornenoGlobal.ConvertNullAndTrim(galtaNia.Memo);

            // Only a present date is wrapped. DateTimeOffset(DateTime) takes its offset from the
            // DateTime's Kind: the local offset for Local or Unspecified, zero for Utc.
            DateTime? startDate = MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNia, Startdatum);
            if (startDate.HasValue) zaak.Startdatum = new DateTimeOffset(startDate.Value);
            // The other dates stay nullable and are assigned as they are.
            zaak.Einddatum = MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNia, Einddatum);
            zaak.EinddatumGepland = MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNia, EinddatumGepland);
            zaak.UiterlijkeEinddatumAfdoening = MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNia, UiterlijkeEinddatumAfdoening);
            zaak.Archiefactiedatum = MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNia, Archiefactiedatum);
            // The field name is resolved first. If no field is mapped, or the row holds null,
            // DBNull or an empty string (DBNull.ToString() returns empty), Archiefnominatie keeps
            // its default. For example "VERNIETIGEN" gives vernietigen and "blijvendbewaren" gives
            // blijvend_bewaren.
            string archiveNominatieFieldName = MappersCommon.GetDornenoFieldFromFieldMap(galtaNia, Archiefnominatie);
            if (!string.IsNullOrEmpty(archiveNominatieFieldName))
            {
                if (!string.IsNullOrEmpty(galtaNia.ItemDataRow[archiveNominatieFieldName]?.ToString()))
                    zaak.Archiefnominatie = string.Compare(galtaNia.ItemDataRow[archiveNominatieFieldName].ToString(), Vernietigen, true) == 0 ? ZaakArchiefnominatie.vernietigen : ZaakArchiefnominatie.blijvend_bewaren;
            }
            // The registration date is read with mandatory: true, unlike the other dates.
            DateTime? registrationDate = MappersCommon.GetDateDornenoFieldValueFromFieldMap(galtaNia, Registratiedatum, mandatory: true);
            if (registrationDate.HasValue) zaak.Registratiedatum = new DateTimeOffset(registrationDate.Value);
            // Status always points at this item's statussen url. Resultaat is set only when
            // ServiceCommon reports that the case is not at an empty or default result.
            zaak.Status = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(galtaNia.ItemKey), "statussen");
            if (!ServiceCommon.IsCaseAtEmptyOrDefaultResult(galtaNia))
                zaak.Resultaat = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(galtaNia.ItemKey), "resultaten");
            // Resets RelevanteAndereZaken and rebuilds it from the item's relations.
            AddRelevanteAndereZaken(galtaNia, zaak, uriDict);
            zaak.Zaakgeometrie = GetZaakGeometrie(galtaNia);

            // Not supported
            zaak.Archiefstatus = ZaakArchiefstatus.nog_te_archiveren;
            zaak.Betalingsindicatie = ZaakBetalingsindicatie.nvt;
            zaak.BetalingsindicatieWeergave = null;
            zaak.Communicatiekanaal = null;
            zaak.Deelzaken = null;
            zaak.Eigenschappen = null;
            zaak.Hoofdzaak = null;
            zaak.LaatsteBetaaldatum = null;
            zaak.Opschorting = null;
            zaak.ProductenOfDiensten = null;
            zaak.Publicatiedatum = null;
            zaak.Verlenging = null;
            // Confidentiality is fixed to openbaar whatever the item holds.
            zaak.Vertrouwelijkheidaanduiding = ZaakVertrouwelijkheidaanduiding.openbaar;

            return zaak;
        }

        /// <summary>
        /// Returns null when there is no item, no XmlData, no geometry element or empty element
        /// text. The cheap IndexOf test avoids parsing XML for items that hold no geometry. LoadXml
        /// throws XmlException on malformed XML, and JObject.Parse throws when the text is not a
        /// JSON object.
        /// </summary>
        private static JObject GetZaakGeometrie(IGaltaNia galtaNia)
        {
            if(galtaNia == null)
            {
                return null;
            }

            string xmlData = galtaNia.XmlData;
            if (string.IsNullOrEmpty(xmlData) || xmlData.IndexOf($"<{ZAAKGEOMETRIEINFO}") == -1)
            {
                return null;
            }

            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlData);
            // When the text starts with the element, that element is the document root and the
            // bare name selects it. For example "<ZAAKGEOMETRIEINFO>{..}</ZAAKGEOMETRIEINFO>" uses
            // no prefix, while "<xmldata><ZAAKGEOMETRIEINFO>.." uses "xmldata/ZAAKGEOMETRIEINFO".
            // Leading whitespace or an XML declaration makes StartsWith false, so the prefixed
            // path is used.
            string prefix = xmlData.StartsWith($"<{ZAAKGEOMETRIEINFO}") ? string.Empty : XPATHPREFIX;
            XmlNode node = xmlDoc.SelectSingleNode(prefix + ZAAKGEOMETRIEINFO);
            if (node == null || string.IsNullOrEmpty(node.InnerText))
            {
                return null;
            }

            return JObject.Parse(node.InnerText);
        }

        /// <summary>
        /// Appends one RelevanteZaak per key, all with the given relation type. The list is created
        /// only when there are keys, so it stays null if none of the three calls finds any. Every
        /// key must be a Guid string, and a key found under two relations gives two entries.
        /// </summary>
        private static void MapRelevanteAndereZaken(string[] relItemKeys, Zaak zaak,
            RelevanteZaakAardRelatie relevanteZaakAardRelatie, Dictionary<string, string> uriDict)
        {
            RelevanteZaak relevanteZaak = null;
            if (relItemKeys != null && relItemKeys.Length > 0)
            {
                if (zaak.RelevanteAndereZaken == null)
                {
                    zaak.RelevanteAndereZaken = new List<RelevanteZaak>();
                }
                foreach (string relaatedItemKey in relItemKeys)
                {
                    relevanteZaak = new RelevanteZaak();
                    relevanteZaak.Url = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(relaatedItemKey), "zaken");
                    relevanteZaak.AardRelatie = relevanteZaakAardRelatie;
                    zaak.RelevanteAndereZaken.Add(relevanteZaak);
                }
            }
        }

        /// <summary>
        /// Maps related cases dorneno with zgw zgw relevanteAndereZaken list
        /// </summary>
        /// <param name="galtaNia"></param>
        /// <param name="zaak"></param>
        /// <param name="uriDict"></param>
        private static void AddRelevanteAndereZaken(IGaltaNiaFolder galtaNia, Zaak zaak, Dictionary<string, string> uriDict)
        {
            // Clearing first keeps a second mapping of the same Zaak from piling up entries. The
            // three calls fix the list order as onderwerp, vervolg, bijdrage.
            zaak.RelevanteAndereZaken = null;
            // Return cases with same reference linkage
            MapRelevanteAndereZaken(galtaNia.GetRelItemKeys("FOLDER", "FOLDERFOLD"), zaak, RelevanteZaakAardRelatie.onderwerp, uriDict);
            // Return cases with equal reference linkage
            MapRelevanteAndereZaken(galtaNia.GetRelItemKeys("FOLDER", "FOLDERFOLDEREQU"), zaak, RelevanteZaakAardRelatie.vervolg, uriDict);
            // Return cases with reverse reference linkage
            MapRelevanteAndereZaken(galtaNia.GetRelItemKeys("FOLDER", "FOLDERFOLD", true), zaak, RelevanteZaakAardRelatie.bijdrage, uriDict);
        }

        /// <summary>
        /// Creates a paginated response in ZGW format
        /// </summary>
        /// <param name="App">Helper object</param>
        /// <param name="page">The page that will be returned</param>
        /// <param name="dornenoContainerItem">DataSet from Webservice</param>
        /// <param name="uriDcitionary">Dictionary to pass all base Urls</param>
        /// <returns></returns>
        public static ZaakListAsyncResponse CreatePaginatedResponse(App App, int? page, IGaltaNiaContainer dornenoContainerItem, Dictionary<string, string> uriDcitionary, ZaakZoek zaakZoek, int pageSize)
        {
            // Only non-empty filters are copied into queryStringsDictionary, so the next and
            // previous links repeat the same search. The keys are distinct, so Add cannot throw on
            // a duplicate, but a null zaakZoek throws NullReferenceException.
            var paginatedZgwResponse = new List<Zaak>();
            Zaak zaak = null;

            Dictionary<string, string> queryStringsDictionary = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(zaakZoek.Identificatie))
            {
                queryStringsDictionary.Add(Identificatie, zaakZoek.Identificatie);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Bronorganisatie))
            {
                queryStringsDictionary.Add("bronorganisatie", zaakZoek.Bronorganisatie);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Zaaktype))
            {
                queryStringsDictionary.Add("zaaktype", zaakZoek.Zaaktype);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Archiefnominatie))
            {
                queryStringsDictionary.Add(Archiefnominatie, zaakZoek.Archiefnominatie);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Archiefnominatie__in))
            {
                queryStringsDictionary.Add("archiefnominatie__in", zaakZoek.Archiefnominatie__in);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum))
            {
                queryStringsDictionary.Add(Archiefactiedatum, zaakZoek.Archiefactiedatum);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum__lt))
            {
                queryStringsDictionary.Add("archiefactiedatum__lt", zaakZoek.Archiefactiedatum__lt);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Archiefactiedatum__gt))
            {
                queryStringsDictionary.Add("archiefactiedatum__gt", zaakZoek.Archiefactiedatum__gt);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Archiefstatus))
            {
                queryStringsDictionary.Add("archiefstatus", zaakZoek.Archiefstatus);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Archiefstatus__in))
            {
                queryStringsDictionary.Add("archiefstatus__in", zaakZoek.Archiefstatus__in);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum))
            {
                queryStringsDictionary.Add(Startdatum, zaakZoek.Startdatum);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__gt))
            {
                queryStringsDictionary.Add("startdatum__gt", zaakZoek.Startdatum__gt);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__gte))
            {
                queryStringsDictionary.Add("startdatum__gte", zaakZoek.Startdatum__gte);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__lt))
            {
                queryStringsDictionary.Add("startdatum__lt", zaakZoek.Startdatum__lt);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Startdatum__lte))
            {
                queryStringsDictionary.Add("startdatum__lte", zaakZoek.Startdatum__lte);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn))
            {
                queryStringsDictionary.Add("rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn", zaakZoek.Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn);
            }
            if (!string.IsNullOrEmpty(zaakZoek.Ordering))
            {
                queryStringsDictionary.Add("ordering", zaakZoek.Ordering);
            }

            string nextPage;
            string previousPage;

            // A missing page or page 0 is treated as page 1. Negative values pass through
            // unchanged.
            if (!page.HasValue || page == 0)
            {
                page = 1;
            }

            // For example, with pageSize 20 and FullDataSetCount 45, page 2 gives 40 < 45 and a
            // link to page 3, while page 3 gives 60 < 45, which is false, so Next is null. Page 1
            // never gets a previous link.
            nextPage = (page * pageSize) < dornenoContainerItem.FullDataSetCount ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, page.Value + 1) : null;
            previousPage = page - 1 >= 1 ? GetResponse2005Uri(uriDcitionary, queryStringsDictionary, page.Value - 1) : null;

            // Rows are not sliced here. Every row in the container's ITEM table is mapped, so the
            // container must already hold only the requested page.
            foreach (object zaakRow in dornenoContainerItem.ItemDataSet.Tables["ITEM"]?.Rows)
            {
                // Each row's ITEM_KEY loads the folder from the expiring cache with type "FOLDER"
                // and then runs the full ToZaak mapping.
                zaak = (GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(((DataRow)zaakRow)["ITEM_KEY"].ToString(), App, "FOLDER") as IGaltaNiaFolder).ToZaak(App, uriDcitionary);
                paginatedZgwResponse.Add(zaak);
            }

            // Count is the total across all pages, not the number of Results on this page.
            return new ZaakListAsyncResponse()
            {
                Count = dornenoContainerItem.FullDataSetCount,
                Next = string.IsNullOrEmpty(nextPage) ? null : new Uri(nextPage),
                Previous = string.IsNullOrEmpty(previousPage) ? null : new Uri(previousPage),
                Results = (paginatedZgwResponse != null) ? paginatedZgwResponse.ToList() : null,
                AdditionalProperties = default(IDictionary<string, object>)
            };
        }

        /// <summary>
        /// Convert to Dorneno Item Format
        /// </summary>
        /// <param name="zaakDetails"></param>
        /// <param name="galtaNia"></param>
        /// <returns></returns>
        /// <exception cref="BadRequestException"></exception>
        public static IGaltaNia ToGaltaNia(this Zaak zaakDetails, IGaltaNia galtaNia, bool isPartialUpdate)
        {
            // The source organisation is touched only when the request supplies one, and
            // UpdateBronorganisatie also keeps any value already stored.
            if (!string.IsNullOrEmpty(zaakDetails.Bronorganisatie))
            {
                UpdateBronorganisatie(galtaNia, zaakDetails);
            }

            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.Omschrijving, Omschrijving, isPartialUpdate);
            // The date fields pass forceNull: true, which Omschrijving and Archiefnominatie do
            // not.
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.Startdatum, Startdatum, isPartialUpdate, forceNull: true);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.Einddatum, Einddatum, isPartialUpdate, forceNull: true);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.EinddatumGepland, EinddatumGepland, isPartialUpdate, forceNull: true);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.UiterlijkeEinddatumAfdoening, UiterlijkeEinddatumAfdoening, isPartialUpdate, forceNull: true);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.Archiefactiedatum, Archiefactiedatum, isPartialUpdate, forceNull: true);
            // The enum name is stored without underscores in lower case: blijvend_bewaren becomes
            // "blijvendbewaren" and vernietigen becomes "vernietigen". ToZaak reads the latter
            // back through Vernietigen and any other value as blijvend_bewaren.
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.Archiefnominatie.ToString().Replace("_", string.Empty).ToLower(), Archiefnominatie, isPartialUpdate);
            MappersCommon.SetItemFieldForFieldMap(galtaNia, zaakDetails.Registratiedatum, Registratiedatum, isPartialUpdate, mandatory:true, forceNull: true);
            UpdateKenmerken(galtaNia, zaakDetails, isPartialUpdate);
            // The memo is changed only when the item already has one. A non-empty Toelichting
            // replaces it. An empty Toelichting keeps the memo on a partial update and clears it
            // to an empty string on a full update.
            if (galtaNia.Memo != null)
            {
                galtaNia.Memo = !string.IsNullOrEmpty(zaakDetails.Toelichting) ? zaakDetails.Toelichting : isPartialUpdate ? galtaNia.Memo : string.Empty;
            }

            // On a full update the geometry is written even when it is null, so the stored element
            // text is overwritten. A partial update without geometry leaves it alone.
            if (zaakDetails.Zaakgeometrie != null || !isPartialUpdate)
            {
                InsertOrUpdateZaakGeometrie(galtaNia, zaakDetails.Zaakgeometrie);
            }

            return galtaNia;
        }

        /// <summary>
        /// Writes the geometry JSON, compacted with Formatting.None, into the item's XmlData. When
        /// XmlData is empty, a new document is made with the element as its root and no XPath
        /// prefix. Otherwise the element is looked up under the xmldata root and created there if
        /// it is missing.
        /// </summary>
        private static void InsertOrUpdateZaakGeometrie(IGaltaNia galtaNia, JObject zaakgeometrie)
        {
            if (galtaNia == null)
            {
                return;
            }
            string xmlData = galtaNia.XmlData;
            string prefix = XPATHPREFIX;
            if (string.IsNullOrEmpty(xmlData))
            {
                xmlData = $"<{ZAAKGEOMETRIEINFO}/>";
                prefix = string.Empty;
            }

            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlData);
            XmlNode node = xmlDoc.SelectSingleNode(prefix + ZAAKGEOMETRIEINFO);
            if (node == null)
            {
                node = xmlDoc.CreateElement(ZAAKGEOMETRIEINFO);
                xmlDoc.DocumentElement.AppendChild(node);
            }
            node.InnerText = zaakgeometrie?.ToString(Newtonsoft.Json.Formatting.None);
            // With the prefix, the stored value is the root's inner XML, without the root tag.
            // With a fresh document it is the element's outer XML, so GetZaakGeometrie later sees
            // text that starts with the element and uses no prefix.
            string memo = prefix.Length > 0 ? xmlDoc.DocumentElement.InnerXml : node.OuterXml;
            galtaNia.XmlData = memo;
            // XmlData is assigned before CommitMemo is called, and the item timestamp is refreshed
            // after that.
            galtaNia.CommitMemo();
            galtaNia.ItemDataRow["ITEM_TIMESTAMP"] = DornenoGlobal.TimestampString();
        }

        /// <summary>
        /// Returns early when the item already has a non-empty value under Bronorganisatie.
        /// Otherwise it finds the organisational unit whose OU_RSIN equals the supplied RSIN and
        /// stores that unit's OU_CODE, not the RSIN. An unknown RSIN throws BadRequestException.
        /// </summary>
        private static void UpdateBronorganisatie(IGaltaNia galtaNia, Zaak zaakDetails)
        {
            if (!string.IsNullOrEmpty(MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Bronorganisatie, mandatory: true)))
            {
                return;
            }

            DataRowView organisationalUnitRow = galtaNia.Application.Item.GetOrganisationalUnitRowFromCode(
                zaakDetails.Bronorganisatie, "OU_RSIN", false, false);

            if (organisationalUnitRow == null)
            {
                throw new BadRequestException("Bronorganisatie : " + zaakDetails.Bronorganisatie + " is not a valid value to process.");
            }

            galtaNia.ItemDataRow[Bronorganisatie] = organisationalUnitRow["OU_CODE"];
        }

        /// <summary>
        /// Gets the url of zaak type. Url is empty if folder type is not zaak folder type.Default Guids set for service root  and document third categories.
        /// </summary>
        /// <param name="galtaNia"></param>
        /// <param name="app"></param>
        /// <param name="uriDict"></param>
        /// <returns></returns>
        public static string GetZaakTypeUrl(IGaltaNiaFolder galtaNia, App app, Dictionary<string, string> uriDict)
        {
            // Gives an empty string for a null or non-existent item, or when no version id is
            // found.
            string zaakTypeUrl = string.Empty;

            if (galtaNia == null || !galtaNia.Exists)
            {
                return zaakTypeUrl;
            }

            string versionId = string.Empty;
            ZtcInfo zaakTypeInfo = ZtcCommon.GetZtcCaseTypeInfo(galtaNia);
            // An item in the ZTC root book (case-insensitive key match) always gets DefaultGuid,
            // even when case type info exists. Otherwise the case type's VersionId is used, and it
            // must be a Guid string.
            if (string.Compare(galtaNia.ContainerItemKey, app.Config.ZtcRootBookKey, true) == 0)
            {
                versionId = DefaultGuid;
            }
            else if (zaakTypeInfo != null)
            {
                versionId = zaakTypeInfo.CaseType.VersionId;
            }

            if (!string.IsNullOrEmpty(versionId))
            {
                zaakTypeUrl = Utility.BuildEntityUrl(uriDict["zaaktypenUrl"], new Guid(versionId), "zaaktypen").ToString();
            }

            return zaakTypeUrl;
        }

        /// <summary>
        /// Does nothing unless both the bron field and the kenmerk field are mapped. The first
        /// kenmerk whose Bron differs from ZgwKenmerkWithMark is taken and the rest are ignored,
        /// which skips the marked identificatie entry that SetKenmerken emits. For example,
        /// [mark/"Z1", "extern"/"K7"] writes "K7" and "extern".
        /// </summary>
        private static void UpdateKenmerken(IGaltaNia galtaNia, Zaak zaakDetails, bool isPartialUpdate)
        {
            string bronField = MappersCommon.GetDornenoFieldFromFieldMap(galtaNia, Bron);
            string kenmerkFiled = MappersCommon.GetDornenoFieldFromFieldMap(galtaNia, Kenmerken);
            if (String.IsNullOrEmpty(bronField) || String.IsNullOrEmpty(kenmerkFiled)) return;
           

            string bronValue = string.Empty;
            string kenmerk = string.Empty;
            bool isKenmerkWithMarkUpdated = false;
            for (int i = 0; i < zaakDetails.Kenmerken?.Count; i++)
            {
                if (string.Compare(zaakDetails.Kenmerken[i].Bron, galtaNia.Application.Config.ZgwKenmerkWithMark, true) != 0)
                {
                    bronValue = zaakDetails.Kenmerken[i].Bron;
                    kenmerk = zaakDetails.Kenmerken[i].Kenmerk;
                    isKenmerkWithMarkUpdated = true;
                    break;
                }
            }
            // isKenmerkWithMarkUpdated is true when a non-marked entry was found. A partial update
            // writes only in that case. A full update always writes, with empty strings when no
            // such entry exists.
            if(isPartialUpdate) {
                if(isKenmerkWithMarkUpdated) {
                  SetValuesMappedWithKenmerkenFields(galtaNia, kenmerkFiled, kenmerk, bronField, bronValue);
                }
            } else {
               SetValuesMappedWithKenmerkenFields(galtaNia, kenmerkFiled, kenmerk, bronField, bronValue);
            }
        }

        /// <summary>
        /// Writes the kenmerk and its bron together so the two fields always change as a pair.
        /// </summary>
        private static void SetValuesMappedWithKenmerkenFields(IGaltaNia galtaNia, string kenmerkfield, string kenmerkValue, string bronField, string bronValue) {
            galtaNia.ItemDataRow[kenmerkfield] = kenmerkValue;
            galtaNia.ItemDataRow[bronField] = bronValue;
        }

        /// <summary>
        /// Builds at most two entries. The first is always the identificatie under the
        /// ZgwKenmerkWithMark bron. The second is added only when the stored kenmerk and bron are
        /// both non-empty and the bron differs (case-insensitively) from that mark, so the first
        /// entry is never duplicated.
        /// </summary>
        private static void SetKenmerken(App app, IGaltaNiaFolder galtaNia, Zaak zaak)
        {
            zaak.Kenmerken = new List<ZaakKenmerk>();
            ZaakKenmerk zaakKenmerk = new ZaakKenmerk();
            zaakKenmerk.Kenmerk = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Identificatie);
            zaakKenmerk.Bron = app.Config.ZgwKenmerkWithMark;
            zaak.Kenmerken.Add(zaakKenmerk);
            
            string bron = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Bron);
            string kenmerk = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNia, Kenmerken);
            if(!String.IsNullOrEmpty(kenmerk) && !String.IsNullOrEmpty(bron) && 
                string.Compare(bron, app.Config.ZgwKenmerkWithMark, true) != 0) {
                zaak.Kenmerken.Add(new ZaakKenmerk
                {
                    Kenmerk = kenmerk,
                    Bron = bron
                });
            }
        }

        /// <summary>
        /// Creates Response 2.0.0.5 format page uri.
        /// </summary>
        /// <param name="uriDcitionary">Dictionary containing base uri information</param>
        /// <param name="queryStringsDictionary"></param>
        /// <param name="page">Page number</param>
        /// <returns></returns>
        private static string GetResponse2005Uri(Dictionary<string, string> uriDcitionary, Dictionary<string, string> queryStringsDictionary, int page)
        {
            // zrcRootUri is joined to "zaken" by plain concatenation, so the root must end with a
            // path separator. The filters are added first and the page number last.
            string uriString = Utility.AddQueryParams(uriDcitionary["zrcRootUri"] + "zaken", queryStringsDictionary);
            return Utility.AddQueryParams(uriString, "page", page.ToString());
        }

        /// <summary>
        /// Create zgw zaakeigenschap based on dorneno item and case type property
        /// </summary>
        /// <param name="galtaNiaFolder"></param>
        /// <param name="caseTypeProperty"></param>
        /// <param name="uriDict"></param>
        /// <returns></returns>
        public static ZaakEigenschap ToZaakEigenschap(this IGaltaNiaFolder galtaNiaFolder, CaseTypeProperty caseTypeProperty, Dictionary<string, string> uriDict)
        {
            // The property's VersionId serves as the uuid, as the url segment under
            // zaakeigenschappen and as the field-map key for the value. PropertyId forms the
            // eigenschap url under zaaktypenUrl, and both must be Guid strings.
            ZaakEigenschap zaakEigenschap = new ZaakEigenschap();
            zaakEigenschap.Url = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(galtaNiaFolder.ItemKey), "zaken", "zaakeigenschappen/" + caseTypeProperty.VersionId);
            zaakEigenschap.Uuid = new Guid(caseTypeProperty.VersionId);
            zaakEigenschap.Zaak = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(galtaNiaFolder.ItemKey), "zaken");
            zaakEigenschap.Eigenschap = DornenoGlobal.ConvertNullAndTrim(Utility.BuildEntityUrl(uriDict["zaaktypenUrl"], new Guid(caseTypeProperty.PropertyId), "eigenschappen"));
            zaakEigenschap.Naam = caseTypeProperty.Name;
            zaakEigenschap.Waarde = MappersCommon.GetStringDornenoFieldValueFromFieldMap(galtaNiaFolder, caseTypeProperty.VersionId);

            return zaakEigenschap;
        }

        /// <summary>
        /// Create list of zgw zaakeigenschap based on case type properties
        /// </summary>
        /// <param name="galtaNiaFolder"></param>
        /// <param name="caseTypeProperties"></param>
        /// <param name="uriDict"></param>
        /// <returns></returns>
        public static List<ZaakEigenschap> ToListZaakEigenschap(this IGaltaNiaFolder galtaNiaFolder, CaseTypeProperty[] caseTypeProperties, Dictionary<string, string> uriDict)
        {
            // Null or empty input gives an empty list, never null. Otherwise there is one entry
            // per property, in input order.
            List<ZaakEigenschap> listZaakEigenschap = new List<ZaakEigenschap>();
            if (caseTypeProperties == null || caseTypeProperties.Length == 0)
            {
                return listZaakEigenschap;
            }

            foreach (CaseTypeProperty caseTypeProperty in caseTypeProperties)
            {
                listZaakEigenschap.Add(ToZaakEigenschap(galtaNiaFolder, caseTypeProperty, uriDict));
            }

            return listZaakEigenschap;
        }

        /// <summary>
        /// Create zaakbesluit based on decision key from dorneno item.
        /// </summary>
        /// <param name="galtaNiaFolder"></param>
        /// <param name="decisionKey"></param>
        /// <param name="uriDict"></param>
        /// <returns></returns>
        public static ZaakBesluit ToZaakBesluit(this IGaltaNiaFolder galtaNiaFolder, string decisionKey, Dictionary<string, string> uriDict)
        {
            // The decision key is parsed as a Guid before use, so a non-Guid key throws
            // FormatException. The same key forms the nested zrc url under besluiten, the uuid and
            // the brc besluiten url.
            ZaakBesluit zaakBesluit = new ZaakBesluit();
            zaakBesluit.Url = Utility.BuildEntityUrl(uriDict["zrcRootUri"], new Guid(galtaNiaFolder.ItemKey), "zaken", "besluiten", DornenoGlobal.ConvertNullAndTrim(new Guid(decisionKey)));
            zaakBesluit.Uuid = new Guid(decisionKey);
            zaakBesluit.Besluit = Utility.BuildEntityUrl(uriDict["brcRootUri"], new Guid(decisionKey), "besluiten");

            return zaakBesluit;
        }

        /// <summary>
        /// Create list of zaakbesluit based on list decision keys from dorneno item.
        /// </summary>
        /// <param name="galtaNiaFolder"></param>
        /// <param name="decisionKeys"></param>
        /// <param name="uriDict"></param>
        /// <returns></returns>
        public static List<ZaakBesluit> ToZaakBesluitList(this IGaltaNiaFolder galtaNiaFolder, string[] decisionKeys, Dictionary<string, string> uriDict)
        {
            // A null array gives an empty list. Otherwise there is one ZaakBesluit per key, in
            // order, with duplicates kept.
            List<ZaakBesluit> zaakBesluits = new List<ZaakBesluit>();

            if (decisionKeys == null)
            {
                return zaakBesluits;
            }

            foreach (var decisionKey in decisionKeys)
            {
                zaakBesluits.Add(ToZaakBesluit(galtaNiaFolder, decisionKey, uriDict));
            }

            return zaakBesluits;
        }
    }
}
