/*
 * Turns a StUF-BG 3.10 query response into a BagQueryResultDto with one BagDto per answer item,
 * and for each item also builds a namespaced XML fragment that is stored in XmlData. ToResult
 * walks the answer array and calls MapBagObject, which fills the flat DTO fields and then calls
 * MapXmlData. MapXmlData picks one of three document builders by the item's typering; each builder
 * starts from CreateBagXmlDocument and adds to it with the Append helpers. Small ToString,
 * ToBoolean and ToDateTime overloads unwrap the generated StUF value types, using empty strings,
 * false and DateTime.MinValue for absent values. Place lookups share a static table that is filled
 * once from an embedded semicolon-separated resource.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using Dorneno.Integrations.StUF.BG.v0310;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using System.Globalization;
using Dorneno.Geo;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Collections.Concurrent;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    /// <summary>
    /// Static class to map StUF-BG 3.10 XML data to BagDtos
    /// </summary>
    public static class BagMapper
    {
        #region Constants
        /// <summary>
        /// Shared by every method; Error records the exceptions that the mapping methods catch and
        /// do not rethrow.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BagMapper));

        // XML namespace, prefix and location of XSD
        private const string NSBAG = "http://schemas.example/bag/v1.0";
        /// <summary>
        /// Used with NSBAG by CreateBagXmlDocument and CreateBagElement, so the root and every
        /// child in XmlData carry this prefix and namespace.
        /// </summary>
        private const string PREFIXBAG = "bag";
        private const string NSXSI = "http://www.w3.org/2001/XMLSchema-instance";
        private const string PREFIXXSI = "xsi";

        // Expected date formats 
        private const string STUFDATUMEFORMAT = "yyyyMMdd";
        /// <summary>
        /// Full timestamp pattern; ToDateTime(Tijdstipe) applies only as many leading characters of
        /// it as the input has, up to all 17.
        /// </summary>
        private const string STUFTIJDSTIPEFORMAT = "yyyyMMddHHmmssfff";

        /// <summary>
        /// Pattern for every date written into the XmlData fragments through DateTimeToString.
        /// </summary>
        private const string BAGDATEFORMAT = "yyyyMMddHHmmss";
        /// <summary>
        /// Written in place of a begin or end validity date that is missing or could not be parsed;
        /// source document dates fall back to an empty string instead.
        /// </summary>
        private const string BAGINDETERMINATEDATEVALUE = "22991231000000";
        #endregion
        #region Public methods

        /// <summary>
        /// Map the given unmarshalled StUF-BG 3.10 client response to a BagQueryResultDto
        /// </summary>
        /// <param name="stufResponse">The unmarshalled StUF-BG 3.10 XML response</param>
        /// <returns>The corresponding BagQueryResultDto object</returns>
        public static BagQueryResultDto ToResult(this tgoLa01 stufResponse)
        {
            // The list is created up front, so callers get an empty, non-null Bags list when there
            // is nothing to map.
            BagQueryResultDto result = new BagQueryResultDto()
            {
                Bags = new List<BagDto>()
            };

            // A null response, a null answer array or an empty one all fall through to the empty
            // result, with HasMoreRecords left at its default.
            if ((stufResponse != null) && (stufResponse.antwoord != null) && (stufResponse.antwoord.Any()))
            {
                Logger.Debug("Response antwoord  body items found are :" + stufResponse.antwoord.Length);
                foreach (var item in stufResponse.antwoord)
                {
                    // MapBagObject logs its own exceptions and returns a partly filled BagDto,
                    // which is still added to the list.
                    BagDto bagObject = MapBagObject(item);
                    result.Bags.Add(bagObject);
                }
                if (stufResponse.parameters != null)
                {
                    // Comparing with true also handles a nullable flag, where null counts as no
                    // further records; the flag is only read when at least one answer item was
                    // mapped.
                    if (stufResponse.parameters.indicatorVervolgvraag==true)
                    {
                        result.HasMoreRecords = true;
                        Logger.Debug("This search has more records.");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Map TGOobject type to BagDto.
        /// </summary>
        /// <param name="TGObag"></param>
        /// <returns></returns>
        private static BagDto MapBagObject(TGOantwoord TGObag)
        {
            Logger.DebugFormat("Bag Mapping started");
            BagDto bag = new BagDto();
            try
            {
                bag.Identification = ToString(TGObag.identificatie);
                
                bag.ObjectType = ToString(TGObag.typering);

                bag.Status = ToString(TGObag.aotstatus);

                // Every address-derived field, including Identifier, MailAddress, Description and
                // WoonplaatsCode, is set only inside this block; without an address group they
                // keep whatever BagDto starts with.
                if (TGObag.adresAanduidingGrp != null)
                {
                    bag.AddressIdentification = GetAddressId(TGObag.adresAanduidingGrp);

                    // goridentificatie wins; opridentificatie is used only when the first gives an
                    // empty string.
                    bag.PublicSpaceIdentification = GetPublicSpaceId(TGObag.adresAanduidingGrp.goridentificatie, TGObag.adresAanduidingGrp.opridentificatie);

                    bag.Address = new AddressDto();

                    // Reuses the object's identificatie, not the address id read just above.
                    bag.Address.LocationAddressNumber = bag.Identification;

                    // openbareRuimteNaam wins; gorstraatnaam is used only when the first is absent
                    // or empty.
                    bag.Address.Street = GetPublicSpaceName(TGObag.adresAanduidingGrp.goropenbareRuimteNaam, TGObag.adresAanduidingGrp.gorstraatnaam);

                    bag.Address.HouseNumber = ToString(TGObag.adresAanduidingGrp.aoahuisnummer);
                    bag.Address.HouseLetter = ToString(TGObag.adresAanduidingGrp.aoahuisletter);
                    // false keeps the addition bare for the AddressDto; the composed strings below
                    // pass true to get a leading hyphen.
                    bag.Address.HouseNumberAddon = ToString(TGObag.adresAanduidingGrp.aoahuisnummertoevoeging, false);
                    bag.Address.City = ToString(TGObag.adresAanduidingGrp.wplwoonplaatsNaam);
                    bag.Address.PostCode = ToString(TGObag.adresAanduidingGrp.aoapostcode);

                    // Example: postcode "P", number "12", letter "A" and addition "bis" give
                    // "P12A-bis"; with no letter and no addition the result is just "P12".
                    bag.Identifier = string.Format("{0}{1}{2}{3}", ToString(TGObag.adresAanduidingGrp.aoapostcode), bag.Address.HouseNumber, bag.Address.HouseLetter, ToString(TGObag.adresAanduidingGrp.aoahuisnummertoevoeging, true));
                    
                    // With street "S" and the values above this gives "S 12A-bis"; the space after
                    // the street is written even when the street is empty.
                    bag.MailAddress = string.Format("{0} {1}{2}{3}", bag.Address.Street, bag.Address.HouseNumber, bag.Address.HouseLetter, ToString(TGObag.adresAanduidingGrp.aoahuisnummertoevoeging, true));
                    
                    // Continuing the example with city "C" gives "S 12A-bis, P C".
                    bag.Description = string.Format("{0}, {1} {2}", bag.MailAddress, bag.Address.PostCode, bag.Address.City);
                    bag.WoonplaatsCode = ToString(TGObag.adresAanduidingGrp.wplidentificatie);
                }

                // Both location strings start empty, so they stay empty when no coordinates can be
                // read or the point check rejects them.
                bag.LocationRijksdriehoekCoordinates = string.Empty;
                bag.LocationLatLong = string.Empty;
                // Polygon text is only the fallback; a point with non-empty DirectPositionType
                // text replaces it.
                string value = ToString(TGObag.vlakGeometrie);
                DirectPositionType type = (TGObag.gbopuntGeometrie != null && TGObag.gbopuntGeometrie.Point != null) ? TGObag.gbopuntGeometrie.Point.Item as DirectPositionType : null;

                if ((type != null) && (!string.IsNullOrEmpty(type.Text)))
                {
                    value = type.Text;
                }

                // GetCoordinates averages all coordinate pairs and rounds to whole units, or
                // returns null when fewer than two numbers are found.
                var coordinates = GetCoordinates(value);
                if (GeoCommon.IsValidPoint(coordinates, EPSG.RD))
                {
                    // The RD string is written before the conversion below, because that
                    // conversion is handed the same array.
                    bag.LocationRijksdriehoekCoordinates = string.Format(CultureInfo.InvariantCulture, "{0},{1}", coordinates[0], coordinates[1]);
                    // When ToLongLat reports success, the lat/long string is built from the same
                    // array with element 1 first and element 0 second.
                    if (GeoCommon.ToLongLat(coordinates, EPSG.RD))
                        bag.LocationLatLong = string.Format(CultureInfo.InvariantCulture, "{0},{1}", coordinates[1], coordinates[0]);
                }
                
                // The object's own bouwjaar first, otherwise the first related building's year.
                bag.Bouwjaar =GetBouwjaar(TGObag);
                
                bag.GebruiksdoelenVerblijfsobject = string.Empty;
                if (TGObag.gebruiksdoel != null)
                {
                    StringBuilder purposes = new StringBuilder();
                    // Null entries are skipped and the separator goes only between written values,
                    // so entries a, null, b give "a, b".
                    foreach (Gebruiksdoeleindene gebruiksdoel in TGObag.gebruiksdoel)
                    {
                        if (gebruiksdoel != null)
                        {
                            if (purposes.Length > 0)
                                purposes.Append(", ");

                            // Uses the raw enum name, unlike the XML path, where
                            // ToString(Gebruiksdoeleindene) replaces Item10 with a text.
                            purposes.Append(gebruiksdoel.Value.ToString());
                        }
                    }
                    bag.GebruiksdoelenVerblijfsobject = purposes.ToString();
                }

                bag.OppervlakteVerblijfsobject = ToString(TGObag.gbooppervlakte);

                bag.GemeenteCode = ToString(TGObag.gemgemeenteCode);

                // Which ToBoolean overload runs depends on the field's declared type; both give
                // false for a null object.
                bag.InOnderzoek = ToBoolean(TGObag.inOnderzoek);
                bag.Geconstateerd = ToBoolean(TGObag.aotgeconstateerd);

                if (TGObag.brondocument != null)
                {
                    // A missing or unparsable date gives DateTime.MinValue, the same value the
                    // else branch assigns.
                    bag.SourceDocumentDate = ToDateTime(TGObag.brondocument.datum);
                    bag.SourceDocumentNumber = ToString(TGObag.brondocument.identificatie);
                }
                else
                {
                    bag.SourceDocumentDate = DateTime.MinValue;
                    bag.SourceDocumentNumber = string.Empty;
                }

                // Both dates are parsed as yyyyMMdd from the first eight characters of their text.
                bag.StartDate = ToDateTime(TGObag.ingangsdatumObject);
                bag.EndDate = ToDateTime(TGObag.einddatumObject);

                // XmlData stays null for typeringen MapXmlData does not handle and when building
                // the XML fails.
                bag.XmlData = MapXmlData(TGObag);
                Logger.DebugFormat("Bag Mapping Ended");
            }
            catch (Exception ex)
            {
                // Because nothing is rethrown, a failure midway leaves the fields set before it
                // and defaults for everything after it.
                Logger.Error("MapBagObject", ex);
            }
            return bag;
        }

        /// <summary>
        /// Shared by the DTO and the hoofdadres XML; returns the Value of the first Items entry, or
        /// an empty string when the group or its Items array is null or empty.
        /// </summary>
        private static string GetAddressId(AdrGrpbasis mainAddress)
        {
            if ((mainAddress != null) && (mainAddress.Items != null) && (mainAddress.Items.Length > 0))
            {
                return mainAddress.Items[0].Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads ogobouwjaar first; only when that is empty is the first entry of
        /// vbomaaktDeelUitVan consulted, and later entries are never read.
        /// </summary>
        private static string GetBouwjaar(TGOAOTbasis tgoBag)
        {
            string constructionYear = ToString(tgoBag.ogobouwjaar);
            if ((constructionYear.Length == 0) && (tgoBag.vbomaaktDeelUitVan != null) && (tgoBag.vbomaaktDeelUitVan.Length > 0))
            {
                TGOPNDbasis firstBuilding = tgoBag.vbomaaktDeelUitVan[0];
                if (firstBuilding != null && firstBuilding.gerelateerde != null)
                {
                    constructionYear = ToString(firstBuilding.gerelateerde.bouwjaar);
                }
            }
            return constructionYear;
        }

        /// <summary>
        /// Chooses the builder from the enum value of typering; any other value, a null item or a
        /// null typering gives null, and an exception from a builder is logged and also gives null.
        /// </summary>
        private static string MapXmlData(TGOantwoord tGObag)
        {
            try
            {
                if (tGObag != null)
                {
                    if (tGObag.typering != null)
                    {
                        switch (tGObag.typering.Value)
                        {
                            case TyperingTGO.Item02:
                            case TyperingTGO.Item04:
                                // Pand document, with construction year
                                return GetPandXmlData(tGObag);
                            case TyperingTGO.Item07:
                                // Verblijfsobject document, with purposes and related buildings
                                return GetVerblijfsobjectXmlData(tGObag);
                            case TyperingTGO.Item06:
                            case TyperingTGO.Item03:
                                // Plaats document, with the common data only
                                return GetPlaatsXmlData(tGObag);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("MapXmlData", ex);
            }
            return null;
        }

        /// <summary>
        /// Output order: the common elements, then bouwjaar, oppervlakte, the purposes list and one
        /// gerelateerdPand per related building.
        /// </summary>
        private static string GetVerblijfsobjectXmlData(TGOantwoord tGObag)
        {
            XmlDocument xmlOutput = CreateBagXmlDocument(tGObag);

            AppendChildElement(xmlOutput.DocumentElement, "bouwjaar", GetBouwjaar(tGObag));
            AppendChildElement(xmlOutput.DocumentElement, "oppervlakteVerblijfsobject", ToString(tGObag.gbooppervlakte));
            AppendPurposes(xmlOutput.DocumentElement, tGObag.gebruiksdoel);
            AppendBuildings(xmlOutput.DocumentElement, tGObag.vbomaaktDeelUitVan);

            return xmlOutput.OuterXml;
        }

        /// <summary>
        /// Contains only the common element set from CreateBagXmlDocument.
        /// </summary>
        private static string GetPlaatsXmlData(TGOantwoord tGObag)
        {
            XmlDocument xmlOutput = CreateBagXmlDocument(tGObag);

            return xmlOutput.OuterXml;
        }

        /// <summary>
        /// The common elements followed by bouwjaar, which may come from the first related
        /// building.
        /// </summary>
        private static string GetPandXmlData(TGOantwoord tGObag)
        {
            XmlDocument xmlOutput = CreateBagXmlDocument(tGObag);

            AppendChildElement(xmlOutput.DocumentElement, "bouwjaar", GetBouwjaar(tGObag));

            return xmlOutput.OuterXml;
        }
        /// <summary>
        /// The root element is named after the text from ToString(TyperingTGOe), so Item02 and
        /// Item04 without a StringValue both give a root named Pand; an empty typering text makes
        /// this return null.
        /// </summary>
        private static XmlDocument CreateBagXmlDocument(TGOantwoord tGObag)
        {
            string typering = ToString(tGObag.typering);
            
            if (!string.IsNullOrEmpty(typering))
            {
                XmlDocument xmlOutput = new XmlDocument();
                XmlNamespaceManager nameSpaceManager = new XmlNamespaceManager(xmlOutput.NameTable);
                nameSpaceManager.AddNamespace(PREFIXBAG, NSBAG);

                XmlElement root = xmlOutput.CreateElement(PREFIXBAG, typering, NSBAG);
                xmlOutput.AppendChild(root);

                // Fixed element order: identificatie, inOnderzoek, officieel, tijdvakgeldigheid,
                // bron, status, geometry, then addresses; the type-specific builders append their
                // own elements after all of these.
                AppendChildElement(xmlOutput.DocumentElement, "identificatie", ToString(tGObag.identificatie));
                // Flags are written as J or N; a missing value is written as N.
                AppendChildElement(xmlOutput.DocumentElement, "inOnderzoek", ToBoolean(tGObag.inOnderzoek) ? "J" : "N");
                AppendChildElement(xmlOutput.DocumentElement, "officieel", ToBoolean(tGObag.aotgeconstateerd) ? "J" : "N");

                // tijdvakgeldigheid is always written, even when both dates are missing.
                AppendValidityPeriod(xmlOutput.DocumentElement, tGObag.ingangsdatumObject, tGObag.einddatumObject);

                // bron is left out entirely when brondocument is null.
                AppendSourceDocument(xmlOutput.DocumentElement, tGObag.brondocument);

                AppendChildElement(xmlOutput.DocumentElement, "status", ToString(tGObag.aotstatus));

                AppendGeometry(xmlOutput.DocumentElement, tGObag.gbopuntGeometrie, tGObag.vlakGeometrie);

                // Addresses are written only when the main address group exists; secondary
                // addresses are nested alongside it.
                AppendRelatedAddresses(xmlOutput.DocumentElement, tGObag.adresAanduidingGrp, tGObag.heeftNevenadressen, tGObag.gemgemeenteCode, tGObag.gemgemeenteNaam);

                return xmlOutput;
            }
            return null;
        }
        /// <summary>
        /// Overload for dates given as DatumMetIndicator; both children are always written, with
        /// the indeterminate constant for a missing or bad date.
        /// </summary>
        private static void AppendValidityPeriod(XmlElement xe, DatumMetIndicator ingangsdatumObject, DatumMetIndicator einddatumObject)
        {
            XmlElement period = AppendChildElement(xe, "tijdvakgeldigheid", null);

            AppendChildElement(period, "begindatumTijdvakGeldigheid", DateTimeToString(ToDateTime(ingangsdatumObject), BAGDATEFORMAT, BAGINDETERMINATEDATEVALUE));
            AppendChildElement(period, "einddatumTijdvakGeldigheid", DateTimeToString(ToDateTime(einddatumObject), BAGDATEFORMAT, BAGINDETERMINATEDATEVALUE));
        }

        /// <summary>
        /// Overload for the timestamps on related buildings and secondary addresses; each is parsed
        /// with as much of the timestamp pattern as its text is long.
        /// </summary>
        private static void AppendValidityPeriod(XmlElement xe, TijdstipMetIndicator beginGeldigheid, TijdstipMetIndicator eindGeldigheid)
        {
            XmlElement period = AppendChildElement(xe, "tijdvakgeldigheid", null);

            AppendChildElement(period, "begindatumTijdvakGeldigheid", DateTimeToString(ToDateTime((Tijdstipe)beginGeldigheid), BAGDATEFORMAT, BAGINDETERMINATEDATEVALUE));
            AppendChildElement(period, "einddatumTijdvakGeldigheid", DateTimeToString(ToDateTime((Tijdstipe)eindGeldigheid), BAGDATEFORMAT, BAGINDETERMINATEDATEVALUE));
        }

        private static void AppendSourceDocument(XmlElement xe, Brondocument source)
        {
            if (source != null)
            {
                XmlElement document = AppendChildElement(xe, "bron", null);

                // documentdatum becomes empty text when the date is missing, rather than the
                // indeterminate constant used for validity dates.
                AppendChildElement(document, "documentdatum", DateTimeToString(ToDateTime(source.datum), BAGDATEFORMAT, string.Empty));
                AppendChildElement(document, "documentnummer", ToString(source.identificatie));
            }
        }


        /// <summary>
        /// The container is written only for a non-empty array; null entries and empty texts add no
        /// gebruiksdoel child, so the container can end up with no children.
        /// </summary>
        private static void AppendPurposes(XmlElement xe, Gebruiksdoeleindene[] gebruiksdoelen)
        {
            if ((gebruiksdoelen != null) && (gebruiksdoelen.Length > 0))
            {
                XmlElement purposes = AppendChildElement(xe, "gebruiksdoelenVerblijfsobject", null);

                foreach (Gebruiksdoeleindene gebruiksdoel in gebruiksdoelen)
                {
                    AppendChildIfNonEmpty(purposes, "gebruiksdoel", ToString(gebruiksdoel));
                }
            }
        }

        /// <summary>
        /// Links without gerelateerde are skipped. For each remaining link, its own validity period
        /// and source document take precedence over those of the related building.
        /// </summary>
        private static void AppendBuildings(XmlElement xe, TGOPNDbasis[] panden)
        {
            if ((panden != null) && (panden.Length > 0))
            {
                foreach (TGOPNDbasis pand in panden)
                {
                    if (pand.gerelateerde != null)
                    {
                        XmlElement building = AppendChildElement(xe, "gerelateerdPand", null);

                        AppendChildElement(building, "identificatie", ToString(pand.gerelateerde.identificatie));
                        // J when either the link or the related building is marked as in
                        // onderzoek.
                        AppendChildElement(building, "inOnderzoek", (ToBoolean(pand.inOnderzoek) || ToBoolean(pand.gerelateerde.inOnderzoek)) ? "J" : "N");
                        AppendChildElement(building, "officieel", ToBoolean(pand.gerelateerde.geconstateerd) ? "J" : "N");

                        if (pand.tijdvakGeldigheid != null)
                        {
                            AppendValidityPeriod(building, pand.tijdvakGeldigheid.beginGeldigheid, pand.tijdvakGeldigheid.eindGeldigheid);
                        }
                        else if (pand.gerelateerde.tijdvakGeldigheid != null)
                        {
                            AppendValidityPeriod(building, pand.gerelateerde.tijdvakGeldigheid.beginGeldigheid, pand.gerelateerde.tijdvakGeldigheid.eindGeldigheid);
                        }

                        if (pand.brondocument != null)
                        {
                            AppendSourceDocument(building, pand.brondocument);
                        }
                        else if (pand.gerelateerde.brondocument != null)
                        {
                            AppendSourceDocument(building, pand.gerelateerde.brondocument);
                        }

                        AppendChildElement(building, "status", ToString(pand.gerelateerde.status));
                        // Written even when empty, as an element with no text.
                        AppendChildElement(building, "bouwjaar", ToString(pand.gerelateerde.bouwjaar));
                    }
                }
            }
        }

        private static void AppendRelatedAddresses(XmlElement xe, AdrGrpbasis mainAddress, TGOAOANVNbasis[] secondaryAddresses, Gemeentecoderinge gemeenteCode, Gemeentenaame gemeenteNaam)
        {
            if (mainAddress != null)
            {
                // The main address and the secondary addresses all go inside gerelateerdeAdressen.
                XmlElement related = AppendChildElement(xe, "gerelateerdeAdressen", null);
                // Only the hoofdadres receives the object's gemeente code and name; secondary
                // addresses get none, so their gemeente data can only come from the place lookup.
                AppendAddressData(related, mainAddress, "hoofdadres", gemeenteCode, gemeenteNaam);

                if (secondaryAddresses != null && secondaryAddresses.Length > 0)
                {
                    foreach (TGOAOANVNbasis secondaryAddress in secondaryAddresses)
                    {
                        AppendAddressData(related, secondaryAddress, "nevenadres");
                    }
                }
            }
        }

        /// <summary>
        /// identificatie is always written; number, letter, addition and postcode only when
        /// non-empty. The place element is nested inside the public space element.
        /// </summary>
        private static void AppendAddressData(XmlElement xe, AdrGrpbasis mainAddress, string sNodeName, Gemeentecoderinge gemeenteCode, Gemeentenaame gemeenteNaam)
        {
            XmlElement addr = AppendChildElement(xe, sNodeName, null);

            AppendChildElement(addr, "identificatie", GetAddressId(mainAddress));
            AppendChildIfNonEmpty(addr, "huisnummer", ToString(mainAddress.aoahuisnummer));
            AppendChildIfNonEmpty(addr, "huisletter", ToString(mainAddress.aoahuisletter));
            AppendChildIfNonEmpty(addr, "huisnummertoevoeging", ToString(mainAddress.aoahuisnummertoevoeging, false));
            AppendChildIfNonEmpty(addr, "postcode", ToString(mainAddress.aoapostcode));

            XmlElement pub = AppendPublicSpace(addr, mainAddress);

            AppendWoonplaatsData(pub, mainAddress.wplidentificatie, mainAddress.wplwoonplaatsNaam, gemeenteCode, gemeenteNaam);
        }

        private static void AppendAddressData(XmlElement xe, TGOAOANVNbasis secondaryAddress, string sNodeName)
        {
            // A null entry, or one without gerelateerde, adds nothing.
            if (secondaryAddress != null && secondaryAddress.gerelateerde != null)
            {
                XmlElement addr = AppendChildElement(xe, sNodeName, null);

                AppendChildElement(addr, "identificatie", ToString(secondaryAddress.gerelateerde.identificatie));
                // J when either the link or the related address is marked as in onderzoek.
                AppendChildElement(addr, "inOnderzoek", (ToBoolean(secondaryAddress.inOnderzoek) || ToBoolean(secondaryAddress.gerelateerde.inOnderzoek)) ? "J" : "N");
                AppendChildElement(addr, "officieel", ToBoolean(secondaryAddress.gerelateerde.numgeconstateerd) ? "J" : "N");

                // The link's own validity period wins; the related address's period is used only
                // when the link has none, and neither present means no tijdvakgeldigheid element.
                if (secondaryAddress.tijdvakGeldigheid != null)
                {
                    AppendValidityPeriod(addr, secondaryAddress.tijdvakGeldigheid.beginGeldigheid, secondaryAddress.tijdvakGeldigheid.eindGeldigheid);
                }
                else if (secondaryAddress.gerelateerde.tijdvakGeldigheid != null)
                {
                    AppendValidityPeriod(addr, secondaryAddress.gerelateerde.tijdvakGeldigheid.beginGeldigheid, secondaryAddress.gerelateerde.tijdvakGeldigheid.eindGeldigheid);
                }

                if (secondaryAddress.brondocument != null)
                {
                    AppendSourceDocument(addr, secondaryAddress.brondocument);
                }
                else if (secondaryAddress.gerelateerde.bronDocument != null)
                {
                    AppendSourceDocument(addr, secondaryAddress.gerelateerde.bronDocument);
                }

                // Status and address parts are written only when non-empty, unlike the hoofdadres,
                // which never writes a status.
                AppendChildIfNonEmpty(addr, "status", ToString(secondaryAddress.gerelateerde.numstatus));
                AppendChildIfNonEmpty(addr, "huisnummer", ToString(secondaryAddress.gerelateerde.huisnummer));
                AppendChildIfNonEmpty(addr, "huisletter", ToString(secondaryAddress.gerelateerde.huisletter));
                AppendChildIfNonEmpty(addr, "huisnummertoevoeging", ToString(secondaryAddress.gerelateerde.huisnummertoevoeging, false));
                AppendChildIfNonEmpty(addr, "postcode", ToString(secondaryAddress.gerelateerde.postcode));

                XmlElement pub = AppendPublicSpace(addr, secondaryAddress.gerelateerde);
                // Place data nested under woonplaatsWaarinGelegen is preferred over the place
                // fields stored directly on the related address.
                if (secondaryAddress.gerelateerde.woonplaatsWaarinGelegen != null)
                {
                    AppendWoonplaatsData(pub, secondaryAddress.gerelateerde.woonplaatsWaarinGelegen.wplidentificatie, secondaryAddress.gerelateerde.woonplaatsWaarinGelegen.wplwoonplaatsNaam);
                }
                else
                {
                    AppendWoonplaatsData(pub, secondaryAddress.gerelateerde.wplidentificatie, secondaryAddress.gerelateerde.wplwoonplaatsNaam);
                }
            }
        }

        /// <summary>
        /// identificatie is always written here, using the same goridentificatie fallback as the
        /// DTO; the overload below writes it only when non-empty.
        /// </summary>
        private static XmlElement AppendPublicSpace(XmlElement xe, AdrGrpbasis mainAddress)
        {
            XmlElement pub = AppendChildElement(xe, "gerelateerdeOpenbareRuimte", null);

            AppendChildElement(pub, "identificatie", GetPublicSpaceId(mainAddress.goridentificatie, mainAddress.opridentificatie));
            AppendChildElement(pub, "openbareRuimteNaam", GetPublicSpaceName(mainAddress.goropenbareRuimteNaam, mainAddress.gorstraatnaam));

            return pub;
        }

        private static XmlElement AppendPublicSpace(XmlElement xe, AOANUMbasis relatedAddress)
        {
            XmlElement pub = AppendChildElement(xe, "gerelateerdeOpenbareRuimte", null);

            AppendChildIfNonEmpty(pub, "identificatie", ToString(relatedAddress.opridentificatie));
            AppendChildElement(pub, "openbareRuimteNaam", GetPublicSpaceName(relatedAddress.goropenbareRuimteNaam, relatedAddress.gorstraatnaam));

            return pub;
        }

        /// <summary>
        /// The place element is always created; woonplaatsNaam is always written, while code,
        /// gemeenteCode and gemeenteNaam are left out when they are still empty after the lookup.
        /// </summary>
        private static void AppendWoonplaatsData(XmlElement xe, WoonplaatsCoderinge woonplaatsCode, WoonplaatsNaame woonplaatsNaam, Gemeentecoderinge gemeenteCode, Gemeentenaame gemeenteNaam)
        {
            XmlElement woonplaats = AppendChildElement(xe, "gerelateerdeWoonplaats", null);

            BagWoonplaats wp = new BagWoonplaats();

            wp.WoonplaatsCode = ToString(woonplaatsCode);
            wp.WoonplaatsNaam = ToString(woonplaatsNaam);
            wp.GemeenteCode = ToString(gemeenteCode);
            wp.GemeenteNaam = ToString(gemeenteNaam);

            // Only fills gaps; see LookupMissingWoonplaatsData for which values can be
            // overwritten.
            LookupMissingWoonplaatsData(wp);

            AppendChildIfNonEmpty(woonplaats, "woonplaatsCode", wp.WoonplaatsCode);
            AppendChildElement(woonplaats, "woonplaatsNaam", wp.WoonplaatsNaam);
            AppendChildIfNonEmpty(woonplaats, "gemeenteCode", wp.GemeenteCode);
            AppendChildIfNonEmpty(woonplaats, "gemeenteNaam", wp.GemeenteNaam);
        }

        /// <summary>
        /// Using CSV data, missing Woonplaats and Gemeente data is looked up by WoonplaatsCode, or else by WoonplaatsNaam.
        /// </summary>
        /// <param name="woonplaats"></param>
        private static void LookupMissingWoonplaatsData(BagWoonplaats woonplaats)
        {
            // No lookup runs when code, gemeente code and gemeente name are all present; a missing
            // place name alone does not trigger one.
            if (string.IsNullOrEmpty(woonplaats.WoonplaatsCode) || string.IsNullOrEmpty(woonplaats.GemeenteCode) || string.IsNullOrEmpty(woonplaats.GemeenteNaam))
            {
                // With an empty code the code lookup is skipped and the name lookup runs; with a
                // non-integer code or one missing from the table, the name lookup runs after the
                // code lookup returns false.
                if (string.IsNullOrEmpty(woonplaats.WoonplaatsCode) || !LookupByWoonplaatsCode(woonplaats))
                {
                    LookupByWoonplaatsNaam(woonplaats);
                }
            }
        }

        /// <summary>
        /// Using CSV data, BagWoonplaats is updated from WoonplaatsCode
        /// </summary>
        /// <param name="woonplaats"></param>
        /// <returns></returns>
        private static bool LookupByWoonplaatsCode(BagWoonplaats woonplaats)
        {
            // Loads the table on first use; if loading threw, the flag stays false and the next
            // call tries again.
            if (!woonplaatsenLoaded)
                LoadWoonplaatsen();

            int wpCode;
            BagWoonplaats wp;

            // Keys are integers, so a code written as "0123" matches the row stored under 123.
            if ((woonplaats.WoonplaatsCode != null) && (int.TryParse(woonplaats.WoonplaatsCode, out wpCode)) && woonplaatsen.TryGetValue(wpCode, out wp))
            {
                // Only empty gemeente fields are filled; this path never changes the place code or
                // name.
                if (string.IsNullOrEmpty(woonplaats.GemeenteCode))
                    woonplaats.GemeenteCode = wp.GemeenteCode;
                if (string.IsNullOrEmpty(woonplaats.GemeenteNaam))
                    woonplaats.GemeenteNaam = wp.GemeenteNaam;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Using CSV data, BagWoonplaats is looked up by WoonplaatsNaam hence WoonplaatsCode (NOTE: in case of two 
        /// WoonplaatsNaam values, the row with the highest WoonplaatsCode is used)
        /// </summary>
        /// <param name="woonplaats"></param>
        private static void LookupByWoonplaatsNaam(BagWoonplaats woonplaats)
        {
            if (!woonplaatsenLoaded)
                LoadWoonplaatsen();

            if (!string.IsNullOrEmpty(woonplaats.WoonplaatsNaam))
            {
                string sWpCode = null;

                foreach (KeyValuePair<int, BagWoonplaats> pair in woonplaatsen)
                {
                    // The name comparison ignores case. Codes are compared as strings, not
                    // numbers; any non-null code sorts after the initial null, so the first match
                    // is always taken, and later matches replace it only when their code text
                    // sorts after the current one.
                    if ((string.Compare(pair.Value.WoonplaatsNaam, woonplaats.WoonplaatsNaam, true) == 0) && (string.Compare(pair.Value.WoonplaatsCode, sWpCode, true) > 0))
                    {
                        sWpCode = pair.Value.WoonplaatsCode;

                        // A match overwrites the code, gemeente code and gemeente name on the
                        // passed object, even values it already had; the name stays as given.
                        woonplaats.WoonplaatsCode = sWpCode;
                        woonplaats.GemeenteCode = pair.Value.GemeenteCode;
                        woonplaats.GemeenteNaam = pair.Value.GemeenteNaam;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by all calls; keyed by the integer value of the CSV code column.
        /// </summary>
        private static ConcurrentDictionary<int, BagWoonplaats> woonplaatsen = new ConcurrentDictionary<int, BagWoonplaats>();
        /// <summary>
        /// Set after a load that ends without an exception, including when the resource stream is
        /// missing and the table stays empty, so a missing resource is not retried.
        /// </summary>
        private static bool woonplaatsenLoaded = false;

        /// <summary>
        /// Holds both the values being completed and each row read from the CSV.
        /// </summary>
        private class BagWoonplaats
        {
            public string WoonplaatsCode;
            public string WoonplaatsNaam;
            public string GemeenteCode;
            public string GemeenteNaam;
        }

        /// <summary>
        /// Reads an embedded semicolon separated file to link woonplaats codes to Gemeenten
        /// and Woonplaatsen
        /// </summary>
        private static void LoadWoonplaatsen()
        {
            try
            {
                // The name must match the embedded resource exactly; when it does not, the stream
                // is null, no error is logged and the table stays empty.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.ExternalData.Mappers.StUFBG.Woonplaatsen.csv"))
                {
                    if (stream != null)
                    {
                        // Decodes with code page 1252, so names in the file match only if it is
                        // stored in that encoding.
                        using (StreamReader textReader = new StreamReader(stream, Encoding.GetEncoding(1252)))
                        {
                            while (!textReader.EndOfStream)
                            {
                                string[] data = textReader.ReadLine().Split(';');
                                int wpCode;
                                // Rows need at least four fields, an integer second field and a
                                // fourth field starting with GM; other rows are skipped silently.
                                // Example: "N;123;G;GM0456" is stored under key 123 with gemeente
                                // code "0456".
                                if ((data.Length >= 4) && (int.TryParse(data[1], out wpCode)) && data[3].StartsWith("GM"))
                                {
                                    BagWoonplaats wp = new BagWoonplaats();

                                    wp.WoonplaatsNaam = data[0];
                                    wp.WoonplaatsCode = data[1];
                                    wp.GemeenteNaam = data[2];
                                    wp.GemeenteCode = data[3].Substring(2);

                                    // TryAdd keeps the first row when a code appears more than
                                    // once.
                                    woonplaatsen.TryAdd(wpCode, wp);
                                }
                            }
                        }
                    }
                }
                woonplaatsenLoaded = true;
            }
            catch (Exception ex)
            {
                Logger.Error("LoadWoonplaatsen", ex);
            }
        }

        /// <summary>
        /// Wraps the NaamgevingObjecte name in a WoonplaatsNaame and passes no gemeente data, so
        /// for secondary addresses the gemeente values come only from the lookup.
        /// </summary>
        private static void AppendWoonplaatsData(XmlElement xe, WoonplaatsCoderinge woonplaatsCode, NaamgevingObjecte woonplaatsNaam)
        {
            WoonplaatsNaame naam = null;

            if (woonplaatsNaam != null)
            {
                naam = new WoonplaatsNaame();
                naam.Value = woonplaatsNaam.Value;
            }
            // The casts select the five-argument overload for the two null arguments.
            AppendWoonplaatsData(xe, woonplaatsCode, naam, (Gemeentecoderinge)null, (Gemeentenaame)null);
        }

        /// <summary>
        /// opridentificatie is used only when goridentificatie gives an empty string, which also
        /// covers a null wrapper or a null Value.
        /// </summary>
        private static string GetPublicSpaceId(ObjectNummeringe goridentificatie, ObjectNummeringe opridentificatie)
        {
            string pubId = ToString(goridentificatie);
            if (pubId.Length == 0)
            {
                pubId = ToString(opridentificatie);
            }
            return pubId;
        }

        private static string GetPublicSpaceName(NaamgevingObjecte openbareRuimteNaam, Straatnaame straatnaam)
        {
            string pubName = ToString(openbareRuimteNaam);
            if (pubName.Length == 0)
            {
                pubName = ToString(straatnaam);
            }
            return pubName;
        }

        /// <summary>
        /// Point text becomes the location and polygon text the geometry; when one is empty it
        /// takes the other's text, so a point-only object gets its point as geometrie as well.
        /// </summary>
        private static void AppendGeometry(XmlElement xe, GeometriePunte puntGeometrie, GeometrieVlake vlakGeometrie)
        {
            if ((puntGeometrie != null) || (vlakGeometrie != null))
            {
                string sLocationData = string.Empty;
                string sGeometryData = string.Empty;

                if (puntGeometrie != null && puntGeometrie.Point != null)
                {
                    // A point geometry with a null Point is treated as having no point.
                    DirectPositionType type = puntGeometrie.Point.Item as DirectPositionType;

                    if ((type != null) && (!string.IsNullOrEmpty(type.Text)))
                    {
                        sLocationData = type.Text;
                    }
                }
                if (vlakGeometrie != null)
                {
                    sGeometryData = ToString(vlakGeometrie);
                }
                if (string.IsNullOrEmpty(sLocationData))
                {
                    sLocationData = sGeometryData;
                }
                else if (string.IsNullOrEmpty(sGeometryData))
                {
                    sGeometryData = sLocationData;
                }
                // geometrie is always written before locatie.
                if (!string.IsNullOrEmpty(sGeometryData))
                {
                    AppendChildElement(xe, "geometrie", sGeometryData);
                }
                if (!string.IsNullOrEmpty(sLocationData))
                {
                    AppendLocation(xe, sLocationData);
                }
            }
        }

        private static void AppendLocation(XmlElement xe, string sLocationData)
        {
            if (!string.IsNullOrEmpty(sLocationData))
            {
                double[] coordinates = GeoCommon.ParseCoordinatesList(sLocationData);
                if (coordinates != null && coordinates.Length >= 2)
                {
                    double x = coordinates[0];
                    double y = coordinates[1];
                    // An odd count drops the last number: five numbers give two points.
                    int points = coordinates.Length / 2;

                    // If we have a set of points, calculate the average coordinates
                    if (points > 1)
                    {
                        // Example: 10,20,30,40 gives two points, x = (10+30)/2 = 20 and y =
                        // (20+40)/2 = 30.
                        for (int i = 2; i < 2 * points; i += 2)
                        {
                            x += coordinates[i];
                            y += coordinates[i + 1];
                        }
                        x /= points;
                        y /= points;
                    }

                    // Needs to be RD in order to be accepted as a BAG location
                    if (GeoBAG.ValidRDCoordinates(x, y))
                    {
                        // Written only when GeoBAG.ValidRDCoordinates accepts the averaged pair;
                        // otherwise no locatie element appears.
                        XmlElement locatie = AppendChildElement(xe, "locatie", null);

                        // RD
                        XmlElement rd = AppendChildElement(locatie, "rd", null);
                        // Math.Round rounds halves to even by default, so 2.5 becomes 2 and 3.5
                        // becomes 4; the lat/long conversion below uses the unrounded values.
                        AppendChildElement(rd, "X-coordinaat", Math.Round(x).ToString(CultureInfo.InvariantCulture));
                        AppendChildElement(rd, "Y-coordinaat", Math.Round(y).ToString(CultureInfo.InvariantCulture));

                        // WGS
                        double latitude;
                        double longitude;
                        GeoBAG.RDToLatLong(x, y, out latitude, out longitude);

                        XmlElement latlong = AppendChildElement(locatie, "latlong", null);
                        // The format gives at least one and at most eight decimals, and the
                        // invariant culture always uses a dot as separator.
                        AppendChildElement(latlong, "latitude", latitude.ToString("0.0#######", CultureInfo.InvariantCulture));
                        AppendChildElement(latlong, "longitude", longitude.ToString("0.0#######", CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        /// <summary>
        /// The child is created in the bag namespace and appended last; a null or an empty value
        /// both give an element without text.
        /// </summary>
        private static XmlElement AppendChildElement(XmlElement xe, string sName, string sValue)
        {
            XmlElement child = CreateBagElement(xe, sName);

            if (sValue != null)
            {
                child.InnerText = sValue;
            }
            xe.AppendChild(child);

            return child;
        }

        /// <summary>
        /// Returns null when nothing is appended, so a caller must check the result before using it
        /// as a parent.
        /// </summary>
        private static XmlElement AppendChildIfNonEmpty(XmlElement xe, string sName, string sValue)
        {
            if ((sValue != null) && (sValue.Length > 0))
            {
                return AppendChildElement(xe, sName, sValue);
            }
            return null;
        }

        /// <summary>
        /// Matches on LocalName only, ignoring the namespace, and updates the first match; a null
        /// value leaves the matched element's text as it was. Without a match a new child is
        /// appended.
        /// </summary>
        private static XmlElement AppendOrUpdateChildElement(XmlElement xe, string sName, string sValue)
        {
            if (xe.HasChildNodes)
            {
                foreach (XmlElement child in xe.ChildNodes)
                {
                    if (child.LocalName == sName)
                    {
                        if (sValue != null)
                        {
                            child.InnerText = sValue;
                        }
                        return child;
                    }
                }

            }

            return AppendChildElement(xe, sName, sValue);
        }

        /// <summary>
        /// Created through the parent's OwnerDocument, so the new element always belongs to the
        /// parent's document.
        /// </summary>
        private static XmlElement CreateBagElement(XmlElement xe, string sName)
        {
            return xe.OwnerDocument.CreateElement(PREFIXBAG, sName, NSBAG);
        }

        #region methods for converting values
        /// <summary>
        /// Reads a public property named Value by reflection; a null object, a missing property or
        /// a null value gives noValue. Example: a wrapper whose Value is null gives string.Empty to
        /// the string overloads below.
        /// </summary>
        private static T GetValue<T>(object o, T noValue)
        {
            if (o != null)
            {
                PropertyInfo pi = o.GetType().GetProperty("Value");
                if (pi != null)
                {
                    T value = (T)pi.GetValue(o);
                    if (value != null)
                    {
                        return value;
                    }
                }
            }
            return noValue;
        }

        private static string ToString(ObjectNummeringe identificatie)
        {
            return GetValue<string>(identificatie, string.Empty);
        }

        private static string ToString(DocumentNummeringe identificatie)
        {
            return GetValue<string>(identificatie, string.Empty);
        }

        private static string ToString(Gemeentecoderinge gemeenteCode)
        {
            return GetValue<string>(gemeenteCode, string.Empty);
        }

        private static string ToString(WoonplaatsCoderinge woonplaatsCode)
        {
            return GetValue<string>(woonplaatsCode, string.Empty);
        }

        private static string ToString(NaamgevingObjecte name)
        {
            return GetValue<string>(name, string.Empty);
        }

        private static string ToString(Straatnaame straatnaam)
        {
            return GetValue<string>(straatnaam, string.Empty);
        }

        private static string ToString(WoonplaatsNaame woonplaatsNaam)
        {
            return GetValue<string>(woonplaatsNaam, string.Empty);
        }

        private static string ToString(Gemeentenaame gemeenteNaam)
        {
            return GetValue<string>(gemeenteNaam, string.Empty);
        }

        private static string ToString(Jaare jaar)
        {
            return GetValue<string>(jaar, string.Empty);
        }

        private static string ToString(Maateenheid6e maateenheid)
        {
            return GetValue<string>(maateenheid, string.Empty);
        }

        /// <summary>
        /// A set StringValue wins. Otherwise Item02 and Item04 both become "Pand", Item03, Item06
        /// and Item07 use their enum names, and any other value gives an empty string, which
        /// CreateBagXmlDocument treats as no document.
        /// </summary>
        private static string ToString(TyperingTGOe typering)
        {
            if (typering != null)
            {
                if (typering.StringValue != null)
                {
                    return typering.StringValue;
                }
                switch (typering.Value)
                {
                    case TyperingTGO.Item02:
                    case TyperingTGO.Item04:
                        return "Pand";
                    case TyperingTGO.Item03:
                    case TyperingTGO.Item06:
                    case TyperingTGO.Item07:
                        return typering.Value.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Known members map to fixed texts, any other member falls back to its enum name, and null
        /// gives an empty string; the next two status overloads follow the same pattern.
        /// </summary>
        private static string ToString(StatusTGOe status)
        {
            if (status != null)
            {
                switch (status.Value)
                {
                    case StatusTGO.Item00:
                        return "Plaats aangewezen";
                    case StatusTGO.Item01:
                        return "Plaats ingetrokken";
                    case StatusTGO.Item02:
                        return "Verblijfsobject gevormd";
                    case StatusTGO.Item03:
                        return "Niet gerealiseerd verblijfsobject";
                    case StatusTGO.Item04:
                        return "Verblijfsobject in gebruik (niet ingemeten)";
                    case StatusTGO.Item05:
                        return "Verblijfsobject in gebruik";
                    case StatusTGO.Item06:
                        return "Verblijfsobject ingetrokken";
                    case StatusTGO.Item07:
                        return "Verblijfsobject buiten gebruik";
                    default:
                        return status.Value.ToString();
                }
            }
            return string.Empty;
        }

        private static string ToString(StatusNaamgevinge status)
        {
            if (status != null)
            {
                switch (status.Value)
                {
                    case StatusNaamgeving.Item00:
                        return "Naamgeving uitgegeven";
                    case StatusNaamgeving.Item01:
                        return "Naamgeving ingetrokken";
                    default:
                        return status.Value.ToString();
                }
            }
            return string.Empty;
        }

        private static string ToString(StatusPande status)
        {
            if (status != null)
            {
                switch (status.Value)
                {
                    case StatusPand.Item00:
                        return "Bouwvergunning verleend";
                    case StatusPand.Item01:
                        return "Niet gerealiseerd pand";
                    case StatusPand.Item02:
                        return "Bouw gestart";
                    case StatusPand.Item03:
                        return "Pand in gebruik (niet ingemeten)";
                    case StatusPand.Item04:
                        return "Pand in gebruik";
                    case StatusPand.Item05:
                        return "Sloopvergunning verleend";
                    case StatusPand.Item06:
                        return "Pand gesloopt";
                    case StatusPand.Item07:
                        return "Pand buiten gebruik";
                    default:
                        return status.Value.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Item10 is replaced by a text; every other value uses its enum name, and null gives an
        /// empty string.
        /// </summary>
        private static string ToString(Gebruiksdoeleindene gebruiksdoel)
        {
            if (gebruiksdoel != null)
            {
                if (gebruiksdoel.Value == Gebruiksdoeleinden.Item10)
                {
                    return "overige gebruiksfunctie";
                }
                return gebruiksdoel.Value.ToString();
            }
            return string.Empty;
        }

        private static string ToString(Huisnummeringe huisnummer)
        {
            return GetValue<string>(huisnummer, string.Empty);
        }

        private static string ToString(Huisletteringe huisletter)
        {
            return GetValue<string>(huisletter, string.Empty);
        }

        /// <summary>
        /// Example: "bis" with true becomes "-bis"; an empty addition stays empty in both modes, so
        /// no stray hyphen appears.
        /// </summary>
        private static string ToString(Huisnummertoevoeginge huisnummertoevoeging, bool bPrependSeparator)
        {
            string s = GetValue<string>(huisnummertoevoeging, string.Empty);
            if (bPrependSeparator && (s.Length > 0))
            {
                s = "-" + s;
            }
            return s;
        }

        private static string ToString(Postcodee postcode)
        {
            return GetValue<string>(postcode, string.Empty);
        }

        /// <summary>
        /// Only the first item of the exterior ring is used, and only when it is a
        /// DirectPositionListType with text; anything else gives an empty string.
        /// </summary>
        private static string ToString(GeometrieVlake vlakGeometrie)
        {
            if (vlakGeometrie != null && vlakGeometrie.Item != null && vlakGeometrie.Item.exterior != null &&
                vlakGeometrie.Item.exterior.Item != null && vlakGeometrie.Item.exterior.Item.Items != null &&
                vlakGeometrie.Item.exterior.Item.Items.Length > 0)
            {
                DirectPositionListType sCoordinates = vlakGeometrie.Item.exterior.Item.Items[0] as DirectPositionListType;
                if (sCoordinates != null && sCoordinates.Text != null)
                {
                    return sCoordinates.Text;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// True when the object exists and noValueSpecified is false; the object's value itself is
        /// not read.
        /// </summary>
        private static bool ToBoolean(StatusMetagegevenbasis status)
        {
            return ((status != null) && !status.noValueSpecified);
        }

        /// <summary>
        /// True only for a present, specified value equal to J.
        /// </summary>
        private static bool ToBoolean(Indicatiee indicatie)
        {
            return ((indicatie != null) && (!indicatie.noValueSpecified) && (indicatie.Value == Indicatie.J));
        }

        /// <summary>
        /// Parses the raw StringValue as yyyyMMdd; null gives DateTime.MinValue.
        /// </summary>
        private static DateTime ToDateTime(Datume datum)
        {
            if (datum != null)
            {
                return ParseDateTime(datum.StringValue);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Values shorter than eight characters give MinValue. Example: a 12-character value is
        /// parsed with yyyyMMddHHmm, and a 20-character value is cut to 17 characters and parsed
        /// with the full pattern.
        /// </summary>
        private static DateTime ToDateTime(Tijdstipe tijd)
        {
            string sValue = GetValue<string>(tijd, string.Empty);
            if (sValue.Length >= 8)
            {
                return ParseDateTime(sValue, STUFTIJDSTIPEFORMAT.Substring(0, Math.Min(sValue.Length, STUFTIJDSTIPEFORMAT.Length)));
            }
            return DateTime.MinValue;
        }

        private static DateTime ToDateTime(DatumMetIndicator datum)
        {
            if (datum != null)
            {
                return ParseDateTime(datum.StringValue);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Parses only the prefix as long as the pattern, ignoring any further characters; a null
        /// or short string, or a prefix that does not fit, gives DateTime.MinValue. Only
        /// FormatException is caught.
        /// </summary>
        private static DateTime ParseDateTime(string stringValue, string expectedFormat = STUFDATUMEFORMAT)
        {
            try
            {
                if (stringValue != null && stringValue.Length >= expectedFormat.Length)
                {
                    return DateTime.ParseExact(stringValue.Substring(0, expectedFormat.Length), expectedFormat, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// MinValue and MaxValue both count as no date and return the default; any other value is
        /// formatted with the invariant culture.
        /// </summary>
        private static string DateTimeToString(DateTime dt, string sFormat = BAGDATEFORMAT, string sDefaultValue = BAGINDETERMINATEDATEVALUE)
        {
            if ((dt != DateTime.MinValue) && (dt != DateTime.MaxValue))
            {
                return dt.ToString(sFormat, CultureInfo.InvariantCulture);
            }
            return sDefaultValue;
        }

        /// <summary>
        /// Returns rijksdriehoek coordinates of PostgisCoordinates(RD format). 
        /// </summary>
        /// <param name="value"></param>
        /// <returns>coordinates</returns>
        private static double[] GetCoordinates(string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                var coordinates = GeoCommon.ParseCoordinatesList(value);
                if (coordinates != null && coordinates.Length >= 2)
                {
                    double x = coordinates[0];
                    double y = coordinates[1];
                    int points = coordinates.Length / 2;

                    // If we get a set points, compute the midpoint, rounded to whole units
                    if (points > 1)
                    {
                        for (int i = 2; i < 2 * points; i += 2)
                        {
                            x += coordinates[i];
                            y += coordinates[i + 1];
                        }
                        x /= points;
                        y /= points;
                    }
                    return new double[] { Math.Round(x), Math.Round(y) };
                }
            }
            return null;
        } 
        #endregion
        #endregion
    }
}
