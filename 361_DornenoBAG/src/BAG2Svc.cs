/*
 * Fetches BAG objects from the BAG client service and turns each one into an XML document whose
 * root is named after its object type: Verblijfsobject, Standplaats, Ligplaats or Pand.
 * GetObjectDataInternal loads one object by id, and FindObjects runs an address search that yields
 * one document per match. Both paths lead into the Append* builders. Given a null element, a
 * builder starts a new document through ResetXmlDocument and fills its root; otherwise it nests
 * its content under the element it receives. Exceptions in the service calls and builders are
 * caught and traced, and failure is then reported through SetErrorDocument, LastBAGQueryError or a
 * false or null result.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Dorneno.BAG
{
    public class BAG2Svc : BAGQuery
    {
        /// <summary>
        /// Loads one object by id and builds its document, returning true only when a builder
        /// succeeds. sObjectType picks the service call: the three addressable types ask for an
        /// addressable object, "Pand" asks for a building, and any other value asks for a geo
        /// object that may carry both. A null string also goes to the default case. When
        /// bSetErrorDocument is false the error document is left alone, and only LastBAGQueryError
        /// records the failure.
        /// </summary>
        internal override bool GetObjectDataInternal(long lID, string sObjectType, bool bSetErrorDocument = true)
        {
            try
            {
                // Cleared first, so a call that succeeds, or whose builder only returns false,
                // leaves NoError rather than the previous call's error.
                LastBAGQueryError = BAGQueryError.NoError;

                global::BAG.Client.AdresseerbaarObject ao = null;
                global::BAG.Client.Pand p = null;
                // Every service call is run to completion with RunSync inside this using block, so
                // the client is disposed only after the result is in hand.
                using (global::BAG.Client.Client Client = new global::BAG.Client.Client())
                {
                    switch (sObjectType)
                    {
                        case "Verblijfsobject":
                        case "Standplaats":
                        case "Ligplaats":
                            ao = EvdaBex.AsyncHelper.RunSync(() => Client.GetAdresseerbaarObjectByIdAsync(lID));
                            break;
                        case "Pand":
                            p = EvdaBex.AsyncHelper.RunSync(() => Client.GetPandByIdAsync(lID));
                            break;
                        default:
                            // cbr may be null; both objects then stay null, and the not-found
                            // branch below handles it.
                            var cbr = EvdaBex.AsyncHelper.RunSync(() => Client.GetGeoObjectByIdAsync(lID));
                            if (cbr != null)
                            {
                                ao = cbr.AdresseerbaarObject;
                                p = cbr.Pand;
                            }
                            break;
                    }
                    // Reached when the service returns nothing for the id. This is reported as
                    // NotFound, while exceptions become Other.
                    if (ao == null && p == null)
                    {
                        if (bSetErrorDocument)
                        {
                            SetErrorDocument(BAGQueryError.NotFound);
                        }
                        LastBAGQueryError = BAGQueryError.NotFound;
                        return false;
                    }
                    // When the geo object carries both a building and an addressable object, only
                    // the building is built and the addressable object is dropped.
                    if (p != null)
                    {
                        return AppendPand(null, p);
                    }
                    else if (ao != null)
                    {
                        return AppendAdresseerbaarObject(null, ao);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
                if (bSetErrorDocument)
                {
                    SetErrorDocument(BAGQueryError.Other);
                }
                LastBAGQueryError = BAGQueryError.Other;
            }
            // Only reached through the catch block, since every path inside the try returns.
            return false;
        }

        /// <summary>
        /// Builds a document for an addressable object the caller already holds, with no service
        /// call. Returns the document on success, and null when the builder returns false or
        /// anything throws; a null ao throws in AppendAdresseerbaarObject and also gives null.
        /// </summary>
        public XmlDocument CreateXmlDocumentFromAdresseerbaarObject(global::BAG.Client.AdresseerbaarObject ao)
        {
            try
            {
                // Reset before building, since the builder sets the location afresh through
                // SetLocation and writes it with AppendGeoLocation.
                ResetLatLong();
                ResetRDCoordinates();
                if (AppendAdresseerbaarObject(null, ao))
                {
                    return xd;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Dispatches on the object's own ObjectType, not on a requested type string. Any other
        /// enum value builds nothing and returns false.
        /// </summary>
        private bool AppendAdresseerbaarObject(XmlElement xe, global::BAG.Client.AdresseerbaarObject ao)
        {
            switch (ao.ObjectType)
            {
                case global::BAG.Client.AddresseerbaarObjectType.Verblijfsobject:
                    return AppendVerblijfsobject(xe, ao);
                case global::BAG.Client.AddresseerbaarObjectType.Standplaats:
                    return AppendStandplaats(xe, ao);
                case global::BAG.Client.AddresseerbaarObjectType.Ligplaats:
                    return AppendLigplaats(xe, ao);
            }
            return false;
        }

        /// <summary>
        /// Lets the base class answer first and queries the BAG service only when the base returns
        /// null. Always returns a non-null array: on failure it holds the single error document,
        /// and on success one document per match that built. That can be an empty array when no
        /// match builds.
        /// </summary>
        public override XmlDocument[] FindObjects(BAGQueryFilter f)
        {
            // A non-null base result is returned untouched, so the service is never called in that
            // case.
            XmlDocument[] axd = base.FindObjects(f);
            if (axd == null)
            {
                try
                {
                    // A filter that fails IsValidBAG2Query gets an InvalidRequest error document
                    // without any service call.
                    if (f.IsValidBAG2Query)
                    {
                        // Filter fields are copied one to one, except the house number, which
                        // becomes null unless it parses as an integer.
                        global::BAG.Client.BAGObjectQuery q = new global::BAG.Client.BAGObjectQuery();
                        q.Location = f.Location;
                        q.StreetName = f.StreetName;
                        q.PostalCode = f.Zipcode;
                        q.HouseNumber = ConvertHouseNumberFilter(f.HouseNumber);
                        q.HouseLetter = f.HouseLetter;
                        q.HouseNumberAddition = f.HouseNumberAddition;
                        q.City = f.City;
                        global::BAG.Client.AdresseerbaarObjectResponse AOResponse;
                        using (global::BAG.Client.Client Client = new global::BAG.Client.Client())
                        {
                            // The client is disposed as soon as the response is in, before any
                            // document is built.
                            AOResponse = EvdaBex.AsyncHelper.RunSync(() => Client.FindBAGObjectsAsync(q, 1, 100));
                        }
                        // Any QueryResult other than Succes is reported as NotFound.
                        if (AOResponse.QueryResult != global::BAG.Client.BAGObjectQueryResult.Succes)
                        {
                            SetErrorDocument(BAGQueryError.NotFound);
                            return new XmlDocument[] { xd };
                        }
                        else
                        {
                            // Create one xd document per AdresseerbaarObject
                            List<XmlDocument> lxdResult = new List<XmlDocument>();
                            // A null Data throws here, and the catch below turns that into the
                            // Other error document.
                            foreach (global::BAG.Client.AdresseerbaarObject ao in AOResponse.Data)
                            {
                                // The bool result is ignored, so an object that fails to build is
                                // left out of the array and the loop carries on.
                                ProcessOneReply( ao, lxdResult);
                            }
                            return lxdResult.ToArray();
                        }
                    }
                    else
                    {
                        SetErrorDocument(BAGQueryError.InvalidRequest);
                        return new XmlDocument[] { xd };
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.Write(e);
                }
                // Only reached after an exception, since both branches above return.
                SetErrorDocument(BAGQueryError.Other);
                return new XmlDocument[] { xd };
            }
            else
            {
                return axd;
            }
        }

        /// <summary>
        /// Returns the parsed number or null. For example, "12" gives 12, and so does " 12 "
        /// because TryParse allows surrounding white space. "12a", "" or null give null, so no
        /// house number goes into the query.
        /// </summary>
        private int? ConvertHouseNumberFilter(string sHouseNumber)
        {
            int iHouseNumber;
            if (!string.IsNullOrEmpty(sHouseNumber) && int.TryParse(sHouseNumber, out iHouseNumber))
            {
                return iHouseNumber;
            }
            return null;
        }


        /// <summary>
        /// Builds one search hit. On success it caches the document under GetAnswerId and adds it
        /// to lxdResult. An object type outside the three addressable types, a failed build or an
        /// exception returns false without caching or adding.
        /// </summary>
        private bool ProcessOneReply(global::BAG.Client.AdresseerbaarObject ao, List<XmlDocument> lxdResult)
        {
            try
            {
                // Reset for each hit, not once per search, since each hit sets its own location
                // while it is built.
                ResetLatLong();
                ResetRDCoordinates();
                bool bResult = false;
                switch (ao.ObjectType)
                {
                    case global::BAG.Client.AddresseerbaarObjectType.Verblijfsobject:
                        bResult = AppendVerblijfsobject(null, ao);
                        break;
                    case global::BAG.Client.AddresseerbaarObjectType.Standplaats:
                        bResult = AppendStandplaats(null, ao);
                        break;
                    case global::BAG.Client.AddresseerbaarObjectType.Ligplaats:
                        bResult = AppendLigplaats(null, ao);
                        break;
                }
                if (bResult)
                {
                    // The cache key is the formatted id plus a type letter, so equal ids of
                    // different types do not collide.
                    Cache.Add(GetAnswerId(ao), xd);
                    lxdResult.Add(xd);
                }
                return bResult;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Builds the cache key from FormatBagId with width 16, followed by V, S or L for the three
        /// addressable types; any other type gets no letter. These are the letters that
        /// GetObjectTypeFromLetter in BAGObjectItem maps back to type names.
        /// </summary>
        private string GetAnswerId(global::BAG.Client.AdresseerbaarObject ao)
        {
            string sID = FormatBagId(ao.Id, 16);
            switch (ao.ObjectType)
            {
                case global::BAG.Client.AddresseerbaarObjectType.Verblijfsobject:
                    sID += "V";
                    break;
                case global::BAG.Client.AddresseerbaarObjectType.Standplaats:
                    sID += "S";
                    break;
                case global::BAG.Client.AddresseerbaarObjectType.Ligplaats:
                    sID += "L";
                    break;
            }
            return sID;
        }

        #region Append BAG objects
        /// <summary>
        /// Builds a Verblijfsobject from the common addressable properties, then the optional
        /// surface, the usage list and the related buildings, in that order of child elements. With
        /// a null xe it starts a new document and fills its root; otherwise it fills xe.
        /// </summary>
        private bool AppendVerblijfsobject(XmlElement xe, global::BAG.Client.AdresseerbaarObject ao)
        {
            try
            {
                if (xe == null)
                {
                    ResetXmlDocument("Verblijfsobject");
                    xe = xd.DocumentElement;
                }
                AppendAddressableObjectProperties(xe, ao);
                // Surface is nullable, so the element is written only when it has a value.
                if (ao.Surface != null)
                    AppendChildElement(xe, "oppervlakteVerblijfsobject", ao.Surface.Value.ToString());
                AppendUsageList(xe, ao.Purposes);
                AppendBuildingList(xe, ao);
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Writes the main building first and then each entry of OtherBuildings, each in its own
        /// gerelateerdPand element. AppendPand catches its own exceptions, so one failing building
        /// does not stop the others from being written.
        /// </summary>
        private void AppendBuildingList(XmlElement xe, global::BAG.Client.AdresseerbaarObject ao)
        {
            AppendBuilding(xe, ao.Pand);
            if (ao.OtherBuildings != null)
            {
                foreach (global::BAG.Client.Pand p in ao.OtherBuildings)
                {
                    AppendBuilding(xe, p);
                }
            }
        }

        /// <summary>
        /// Passes a non-null element, so AppendPand nests the building there instead of starting a
        /// new document. It also skips the last-updated timestamp, because that element is not the
        /// root. The false result of a failed building is ignored.
        /// </summary>
        private void AppendBuilding(XmlElement xe, global::BAG.Client.Pand pand)
        {
            XmlElement xeBuilding = AppendChildElement(xe, "gerelateerdPand", null);
            AppendPand(xeBuilding, pand);
        }

        /// <summary>
        /// purposes is a ';'-separated list; for example "a;b" gives one
        /// gebruiksdoelenVerblijfsobject element with two gebruiksdoel children. A null or empty
        /// list writes no container at all.
        /// </summary>
        private void AppendUsageList(XmlElement xe, string purposes)
        {
            if (!string.IsNullOrEmpty(purposes))
            {
                XmlElement xeUsage = AppendChildElement(xe, "gebruiksdoelenVerblijfsobject", null);
                foreach (string sPurpose in purposes.Split(new char[] { ';' }))
                {
                    AppendChildIfNonEmpty(xeUsage, "gebruiksdoel", sPurpose);
                }
            }
        }

        /// <summary>
        /// Standplaats and Ligplaats carry only the common addressable properties.
        /// </summary>
        private bool AppendStandplaats(XmlElement xe, global::BAG.Client.AdresseerbaarObject ao)
        {
            try
            {
                if (xe == null)
                {
                    ResetXmlDocument("Standplaats");
                    xe = xd.DocumentElement;
                }
                AppendAddressableObjectProperties(xe, ao);
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Same as AppendStandplaats apart from the root name used for a new document.
        /// </summary>
        private bool AppendLigplaats(XmlElement xe, global::BAG.Client.AdresseerbaarObject ao)
        {
            try
            {
                if (xe == null)
                {
                    ResetXmlDocument("Ligplaats");
                    xe = xd.DocumentElement;
                }
                AppendAddressableObjectProperties(xe, ao);
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Writes the properties shared by all three addressable types in a fixed child order. The
        /// last-updated timestamp appears only when xe is the root. AppendGeometry sets the
        /// location before AppendGeoLocation writes it, so those two calls must stay in this order.
        /// </summary>
        private void AppendAddressableObjectProperties(XmlElement xe, global::BAG.Client.AdresseerbaarObject ao)
        {
            AppendChildElement(xe, "identificatie", FormatBagId(ao.Id, 16));
            AppendLastUpdatedIfDocumentElement(xe, ao.LastUpdated);
            AppendChildElement(xe, "inOnderzoek", ParseBagIndicator(ao.UnderInvestigation));
            AppendChildElement(xe, "officieel", ParseBagIndicator(ao.Noted));
            AppendValidityPeriod(xe, ao.ValidityStartDate, ao.ValidityEndDate);
            AppendSource(xe, ao.DocumentDate, ao.DocumentNumber);
            AppendChildElement(xe, "status", FormatBagStatus(ao.Status));
            AppendGeometry(xe, ao.Outline, ao.Location);
            AppendGeoLocation(xe);
            AppendRelatedAddresses(xe, ao);
        }

        /// <summary>
        /// Only the root element gets the timestamp, so buildings nested under gerelateerdPand do
        /// not. The value is converted to UTC and written as yyyyMMddHHmmss; it is the element that
        /// UpdateLastUpdatedDateTime in BAGObjectItem reads back.
        /// </summary>
        private void AppendLastUpdatedIfDocumentElement(XmlElement xe, DateTimeOffset lastUpdated)
        {
            if (xe == xe.OwnerDocument.DocumentElement)
            {
                AppendChildElement(xe, "lastUpdatedTimestampUTC", lastUpdated.ToUniversalTime().ToString("yyyyMMddHHmmss"));
            }
        }

        /// <summary>
        /// The main address is always written, and the secondary one only when present. A null
        /// MainNummeraanduiding makes AppendNummeraanduiding throw, and the calling Append* method
        /// catches that and returns false.
        /// </summary>
        private void AppendRelatedAddresses(XmlElement xe, global::BAG.Client.AdresseerbaarObject ao)
        {
            XmlElement xeAddresses = AppendChildElement(xe, "gerelateerdeAdressen", null);
            AppendNummeraanduiding(xeAddresses, ao.MainNummeraanduiding, "hoofdadres");

            if (ao.SecondaryNummeraanduiding != null)
            {
                AppendNummeraanduiding(xeAddresses, ao.SecondaryNummeraanduiding, "nevenadres");
            }
        }

        /// <summary>
        /// Writes one address under an element named sNodeName, which is hoofdadres or nevenadres
        /// here. It holds the address's own id, flags, validity period, source and status, then the
        /// house number parts, the postal code and the public space.
        /// </summary>
        private void AppendNummeraanduiding(XmlElement xe, global::BAG.Client.Nummeraanduiding na, string sNodeName)
        {
            XmlElement xeNumberAddress = AppendChildElement(xe, sNodeName, null);
            AppendChildElement(xeNumberAddress, "identificatie", FormatBagId(na.Id, 16));
            AppendChildElement(xeNumberAddress, "inOnderzoek", ParseBagIndicator(na.UnderInvestigation));
            AppendChildElement(xeNumberAddress, "officieel", ParseBagIndicator(na.Noted));
            AppendValidityPeriod(xeNumberAddress, na.ValidityStartDate, na.ValidityEndDate);
            AppendSource(xeNumberAddress, na.DocumentDate, na.DocumentNumber);
            AppendChildElement(xeNumberAddress, "status", FormatBagStatus(na.Status));
            AppendChildIfNonEmpty(xeNumberAddress, "huisnummer", na.HouseNumber.ToString());
            AppendChildIfNonEmpty(xeNumberAddress, "huisletter", na.HouseLetter);
            AppendChildIfNonEmpty(xeNumberAddress, "huisnummertoevoeging", na.HouseNumberAddition);
            AppendChildIfNonEmpty(xeNumberAddress, "postcode", na.PostalCode);

            AppendPublicSpace(xeNumberAddress, na);
            // Extended properties are added only when a table has been set; the element name
            // "gebied" is passed to it as given.
            if (NummerAanduidingExtendedPropertiesTable != null)
            {
                NummerAanduidingExtendedPropertiesTable.AddExtendedProperties(xeNumberAddress, "gebied");
            }
        }

        /// <summary>
        /// na.OpenbareRuimte is read without a null check, so an address without a public space
        /// throws, and the enclosing builder returns false.
        /// </summary>
        private void AppendPublicSpace(XmlElement xe, global::BAG.Client.Nummeraanduiding na)
        {
            global::BAG.Client.OpenbareRuimte o = na.OpenbareRuimte;
            XmlElement xePubSpace = AppendChildElement(xe, "gerelateerdeOpenbareRuimte", null);
            AppendChildElement(xePubSpace, "identificatie", FormatBagId(o.Id, 16));
            AppendChildElement(xePubSpace, "openbareRuimteNaam", o.Name);
            AppendValidityPeriod(xePubSpace, o.ValidityStartDate, o.ValidityEndDate);

            XmlElement xeRelatedCity = AppendChildElement(xePubSpace, "gerelateerdeWoonplaats", null);
            // The address's own Woonplaats takes precedence, and the public space's Woonplaats is
            // used only when the address has none. If both are null, AppendWoonplaatsData throws
            // on wp.Id.
            AppendWoonplaatsData(xeRelatedCity, na.Woonplaats ?? o.Woonplaats);
        }

        /// <summary>
        /// City and municipality codes are formatted with width 4, against 16 for object ids. The
        /// municipality part is skipped when Gemeente is null.
        /// </summary>
        private void AppendWoonplaatsData(XmlElement xe, global::BAG.Client.Woonplaats wp)
        {
            AppendChildIfNonEmpty(xe, "woonplaatsCode", FormatBagId(wp.Id, 4));
            AppendChildIfNonEmpty(xe, "woonplaatsNaam", wp.Name);
            if (wp.Gemeente != null)
            {
                AppendChildIfNonEmpty(xe, "gemeenteCode", FormatBagId(wp.Gemeente.Code, 4));
                AppendChildIfNonEmpty(xe, "gemeenteNaam", wp.Gemeente.Name);
            }
        }

        /// <summary>
        /// Builds a building either as the root of a new document, when xe is null as from
        /// GetObjectDataInternal, or nested inside xe, as from AppendBuilding. Returns true once
        /// all elements are written. After a traced exception it returns false, and the elements
        /// written before the failure stay in place.
        /// </summary>
        private bool AppendPand(XmlElement xe, global::BAG.Client.Pand p)
        {
            try
            {
                if (xe == null)
                {
                    ResetXmlDocument("Pand");
                    xe = xd.DocumentElement;
                }
                AppendChildElement(xe, "identificatie", FormatBagId(p.Id, 16));
                AppendLastUpdatedIfDocumentElement(xe, p.LastUpdated);
                AppendChildElement(xe, "inOnderzoek", ParseBagIndicator(p.UnderInvestigation));
                AppendChildElement(xe, "officieel", ParseBagIndicator(p.Noted));
                AppendValidityPeriod(xe, p.ValidityStartDate, p.ValidityEndDate);
                AppendSource(xe, p.DocumentDate, p.DocumentNumber);
                AppendChildElement(xe, "status", FormatBagStatus(p.Status));
                AppendChildElement(xe, "bouwjaar", p.OriginalConstructionYear.ToString());
                // The location is set and written only when the building has an outline, although
                // AppendGeometry itself reads only Location.
                if (p.Outline != null)
                {
                    AppendGeometry(xe, p.Outline, p.Location);
                    AppendGeoLocation(xe);
                }
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// Uses only the point, not xe or outline. A null location throws, and the calling builder
        /// catches it.
        /// </summary>
        private void AppendGeometry(XmlElement xe, global::BAG.Client.BAGPolygon outline, global::BAG.Client.BAGPoint location)
        {
            SetLocation(location.X, location.Y);
        }

        /// <summary>
        /// Turns an enum name into spaced, lower-case words. An upper-case letter becomes a space
        /// plus its lower-case form, and an underscore wraps the rest of the name in parentheses.
        /// For a name like AbCd_ef, the underscore gives "AbCd (ef)" and the C then gives "Ab cd
        /// (ef)". The first character is never changed, and Unknown becomes an empty string.
        /// </summary>
        private string FormatBagStatus(global::BAG.Client.ObjectStatus status)
        {
            if (status != global::BAG.Client.ObjectStatus.Unknown)
            {
                string sStatus = status.ToString();
                // The walk runs from the last character down to index 1. Walking backwards keeps
                // the indices still to be visited valid, because each replacement only lengthens
                // the string after position i.
                for (int i = sStatus.Length - 1; i > 0; i--)
                {
                    if (char.IsUpper(sStatus[i]))
                    {
                        sStatus = sStatus.Substring(0, i) + string.Format(" {0}", char.ToLower(sStatus[i])) + sStatus.Substring(i + 1);
                    }
                    if (sStatus[i] == '_')
                    {
                        sStatus = sStatus.Substring(0, i) + " (" + sStatus.Substring(i + 1) + ")";
                    }
                }
                return sStatus;
            }
            return string.Empty;
        }

        /// <summary>
        /// The document date is written as yyyyMMdd, with no time part.
        /// </summary>
        private void AppendSource(XmlElement xe, DateTimeOffset documentDate, string documentNumber)
        {
            XmlElement xeSource = AppendChildElement(xe, "bron", null);
            AppendChildElement(xeSource, "documentdatum", documentDate.ToString("yyyyMMdd"));
            AppendChildElement(xeSource, "documentnummer", documentNumber);
        }

        /// <summary>
        /// Both dates are written as yyyyMMddHHmmss in the DateTimeOffset's own clock time, not
        /// converted to UTC as the last-updated timestamp is.
        /// </summary>
        private void AppendValidityPeriod(XmlElement xe, DateTimeOffset validityStartDate, DateTimeOffset? validityEndDate)
        {
            XmlElement xeValidity = AppendChildElement(xe, "tijdvakgeldigheid", null);
            AppendChildElement(xeValidity, "begindatumTijdvakGeldigheid", validityStartDate.ToString("yyyyMMddHHmmss"));
            // A missing end date is written as a fixed constant timestamp, so
            // einddatumTijdvakGeldigheid is never empty.
            AppendChildElement(xeValidity, "einddatumTijdvakGeldigheid", validityEndDate.HasValue ? validityEndDate.Value.ToString("yyyyMMddHHmmss") : "22991231000000");
        }
        #endregion
    }
}
