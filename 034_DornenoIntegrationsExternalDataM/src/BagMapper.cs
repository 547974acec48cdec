/*
 * Turns a BAG record into a BAGObject entity, preferring the XML held in the DTO and falling back
 * to copying the DTO's own fields when there is no XML or it cannot be mapped. On the XML path the
 * document is flattened into a dictionary keyed by dotted element names. Known fields are read out
 * of that dictionary, and each read removes its key, so the dictionary is shared state that
 * shrinks as mapping goes on. Whatever is left is then turned into typed extended properties,
 * which is why every known field must be read before that step. On the DTO path a fixed set of
 * extended properties is built through GetExtendedProperty, and empty or nameless entries are
 * removed afterwards.
 */
namespace Dorneno.Integrations.ExternalData.Mappers.ConnectEDI
{
    using VelviVia.Entities;
    using VelviVia.Entities.Government;
    using Dorneno.Integrations.ExternalData.Dtos;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Text;

    using System.Xml;
    /// <summary>
    /// Class to map BagDto Object
    /// </summary>
    public static class BagMapper
    {
        #region private static variables
        /// <summary>
        /// Field for logging
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BagMapper));

        #endregion

        #region public static methods

        /// <summary>
        /// Maps bag data to a BAGObject entity object
        /// </summary>
        /// <param name="bag">Current BAG object</param>
        /// <param name="collectionIdentifier">Entity collection identifier</param>
        public static BAGObject ToConnectEntity(this BagDto bag, string collectionIdentifier)
        {
            // Stays null unless the XML path produces an entity; EntityFromBagXml returns null on
            // any exception, so the field-by-field copy below runs both when XmlData is empty and
            // when its XML could not be mapped.
            BAGObject boEntity = null;

            Logger.Debug("MapBagEntity : Starts");
            if (!string.IsNullOrEmpty(bag.XmlData))
            {
                boEntity = EntityFromBagXml(bag.XmlData);
            }
            if (boEntity == null)
            {
                // Fallback path only: collectionIdentifier is assigned here and nowhere on the XML
                // path, so an entity built from XML keeps whatever CollectionIdentifier BAGObject
                // gives it by default.
                boEntity = new BAGObject();

                boEntity.Identification = bag.Identification.ToString();
                Logger.DebugFormat("Identification is {0}", boEntity.Identification);

                boEntity.CollectionIdentifier = collectionIdentifier;
                Logger.DebugFormat("CollectionIdentifier is {0}", boEntity.CollectionIdentifier);

                boEntity.Identifier = bag.Identifier;
                Logger.DebugFormat(" Identifier is {0}", boEntity.Identifier);

                // The null-conditional gives a null City when Address is null, while the other
                // address fields are set only inside the guard below and otherwise keep their
                // defaults.
                boEntity.City = bag.Address?.City;
                Logger.DebugFormat(" City is {0}", boEntity.City);

                boEntity.Description = bag.Description;
                Logger.DebugFormat(" Description is {0}", boEntity.Description);

                if (bag.Address != null)
                {
                    boEntity.HouseLetter = bag.Address.HouseLetter;
                    Logger.DebugFormat(" HouseLetter is {0}", boEntity.HouseLetter);

                    boEntity.HouseNumber = bag.Address.HouseNumber;
                    Logger.DebugFormat(" HouseNumber is {0}", boEntity.HouseNumber);

                    boEntity.HouseNumberAddition = bag.Address.HouseNumberAddon;
                    Logger.DebugFormat(" HouseNumberAddition is {0}", boEntity.HouseNumberAddition);

                    boEntity.StreetName = bag.Address.Street;
                    Logger.DebugFormat(" StreetName is {0}", boEntity.StreetName);

                    boEntity.Zipcode = bag.Address.PostCode;
                    Logger.DebugFormat(" Zipcode is {0}", boEntity.Zipcode);
                }

                boEntity.LocationRijksdriehoekCoordinates = bag.LocationRijksdriehoekCoordinates;
                Logger.DebugFormat(" LocationRijksdriehoekCoordinates is {0}", boEntity.LocationRijksdriehoekCoordinates);

                boEntity.LocationLatLong = bag.LocationLatLong;
                // Latitude and longitude are set only when the parse yields exactly two numbers,
                // first latitude then longitude; any other result leaves both unset.
                if (!string.IsNullOrEmpty(boEntity.LocationLatLong))
                {
                    double[] location = Geo.GeoCommon.ParseCoordinatesList(boEntity.LocationLatLong, 0);
                    if ((location != null) && (location.Length == 2))
                    {
                        boEntity.LocationLatitude = location[0];
                        boEntity.LocationLongitude = location[1];
                    }
                }
                boEntity.MailAddress = bag.MailAddress; 
                Logger.DebugFormat(" MailAddress is {0}", boEntity.MailAddress);

                boEntity.ObjectType = bag.ObjectType;
                Logger.DebugFormat(" ObjectType is {0}", boEntity.ObjectType);

                boEntity.Status = bag.Status;
                Logger.DebugFormat(" Status is {0}", boEntity.Status);

                // The list has to exist before MapExtendedProperties, which only adds to it.
                boEntity.ExtendedProperties = new List<ExtendedPropertyValue>();

                MapExtendedProperties(boEntity, bag);

                // GetExtendedProperty returns null for a null value or an empty non-string value,
                // so those placeholders are stripped here together with entries lacking a name.
                boEntity.ExtendedProperties.RemoveAll(
                        x => x == null || string.IsNullOrWhiteSpace(x.Name));
            }
            Logger.Debug("MapBagEntity : Ends");
            return boEntity;
        }

        #endregion

        #region private static methods

        /// <summary>
        /// Maps from the record-represenation of the data to a BAGObject entity isntance.
        /// </summary>
        /// <param name="xmlData">String containing XML data.</param>
        private static BAGObject EntityFromBagXml(string xmlData)
        {
            try
            {
                // With no resolver, LoadXml does not fetch external resources such as DTDs;
                // malformed XML throws and ends in the catch, which makes the method return null.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlData);

                BAGObject bag = new BAGObject();
                bag.XmlData = xmlData;
                // Schema and stylesheet names are the same fixed values for every entity mapped
                // from XML.
                bag.XmlDataXsdSchema = "bag.xsd";
                bag.XmlDataXslFileName = "bag.xslt";

                Dictionary<string, string> dic = new Dictionary<string, string>();
                // Flattens the whole tree into dotted keys such as "hoofdadres.huisnummer" before
                // any field is read.
                EnumerateChildNodes(xmlDoc.DocumentElement, dic);

                // The object type is the root element's local name.
                bag.ObjectType = xmlDoc.DocumentElement.LocalName;
                // Each GetStringValue call removes its key, so only keys never read here survive
                // to AddExtendedProperties; a field read after that call would also appear as an
                // extended property.
                bag.Identification = GetStringValue(dic, "identificatie");
                bag.AddressIdentification = GetStringValue(dic, "hoofdadres.identificatie");
                bag.PublicSpaceIdentification = GetStringValue(dic, "gerelateerdeOpenbareRuimte.identificatie");
                bag.StartDate = GetDateValue(dic, "begindatumTijdvakGeldigheid");
                bag.EndDate = GetDateValue(dic, "einddatumTijdvakGeldigheid");
                // No separate modification date is read, so the validity start date is reused.
                bag.LastModifiedDate = bag.StartDate;
                // Appends the upper-cased first letter of the object type, e.g. identification
                // "0001" with a root named "verblijfsobject" gives "bag:0001V".
                bag.ExternalId = "bag:" + bag.Identification + bag.ObjectType.Substring(0, 1).ToUpper();

                bag.StreetName = GetStringValue(dic, "gerelateerdeOpenbareRuimte.openbareRuimteNaam");
                bag.HouseLetter = GetStringValue(dic, "hoofdadres.huisletter");
                bag.HouseNumber = GetStringValue(dic, "hoofdadres.huisnummer");
                bag.HouseNumberAddition = GetStringValue(dic, "hoofdadres.huisnummertoevoeging");
                // Postcode is normalised first because Identifier and Description are built from
                // the formatted value.
                bag.Zipcode = FormatPostcode(GetStringValue(dic, "hoofdadres.postcode"));
                bag.City = GetStringValue(dic, "gerelateerdeWoonplaats.woonplaatsNaam").ToUpper();

                // The house letter is lower-cased in the display form, e.g. number "12" with
                // letter "A" gives "12a".
                string houseNumber2 = bag.HouseNumber + bag.HouseLetter.ToLower();
                if (bag.HouseNumberAddition.Length > 0)
                {
                    // Should probably use '-' as the separator in all cases,
                    // but this logic keeps generated identifiers
                    // identical to those of earlier versions.
                    if ((bag.HouseLetter.Length > 0) || char.IsDigit(bag.HouseNumberAddition[0]))
                    {
                        // With letter "A" and addition "2" the result is "12a-2"; with no letter,
                        // addition "bis" gives "12bis" but addition "2" gives "12-2".
                        houseNumber2 += '-';
                    }
                    houseNumber2 += bag.HouseNumberAddition;
                }

                // For postcode "1234 AB" and "12a-2" the identifier is "1234AB12A-2": upper-cased
                // and with every space removed.
                bag.Identifier = (bag.Zipcode + houseNumber2.ToUpper()).Replace(" ", string.Empty);
                bag.MailAddress = bag.StreetName + ' ' + houseNumber2;
                // Continuing the example gives "Street 12a-2, 1234 AB CITY", with the city already
                // upper-cased above.
                bag.Description = bag.MailAddress + ", " + bag.Zipcode + ' ' + bag.City;

                // Both location values are comma-joined child texts produced by GetChildList
                // during flattening.
                bag.LocationLatLong = GetStringValue(dic, "locatie.latlong");
                bag.LocationRijksdriehoekCoordinates = GetStringValue(dic, "locatie.rd");

                bag.SourceDocumentDate = GetDateValue(dic, "documentdatum");
                bag.SourceDocumentNumber = GetStringValue(dic, "documentnummer");
                bag.Status = GetStringValue(dic, "status");

                // Must come after every known field is read so that the remaining dictionary holds
                // only leftovers.
                AddExtendedProperties(bag, dic);

                if (!string.IsNullOrEmpty(bag.LocationLatLong))
                {
                    double[] location = Geo.GeoCommon.ParseCoordinatesList(bag.LocationLatLong, 0);
                    if ((location != null) && (location.Length == 2))
                    {
                        bag.LocationLatitude = location[0];
                        bag.LocationLongitude = location[1];
                    }
                }

                return bag;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the null returned below makes
                // ToConnectEntity fall back to the DTO fields.
                Logger.Error("EntityFromBagXml", ex);
            }

            return null;
        }

        /// <summary>
        /// Adds leftover values as ExtenedProperty instances.
        /// </summary>
        /// <param name="boEntity">Bag data in tObject.</param>
        /// <param name="dic">Remaining key-value pairs from bag data.</param>
        private static void AddExtendedProperties(BAGObject boEntity, Dictionary<string, string> dic)
        {
            // Names can repeat because CreateExtendedPropertyValue shortens some keys to their
            // last segment, so two keys ending in ".gemeenteCode" collapse and only the one
            // enumerated first is kept.
            List<string> propertyNames = new List<string>();
            List<ExtendedPropertyValue> list = new List<ExtendedPropertyValue>();

            foreach (var pair in dic)
            {
                ExtendedPropertyValue epv = CreateExtendedPropertyValue(pair.Key, pair.Value);
                if ((epv != null) && (!propertyNames.Contains(epv.Name)))
                {
                    propertyNames.Add(epv.Name);
                    list.Add(epv);
                }
            }

            // An empty list leaves ExtendedProperties untouched instead of replacing it.
            if (list.Count > 0)
            {
                boEntity.ExtendedProperties = list;
            }
        }

        /// <summary>
        /// Creates an ExtendedPropertyValue instance based on source property name and value.
        /// </summary>
        /// <param name="sName">Source property name.</param>
        /// <param name="sValue">Source property value.</param>
        /// <returns>ExtendedPropertyDateTimeValue, ExtendedPropertyIntegerValue, ExtendedPropertyBooleanValue or ExtendedPropertyStringValue.</returns>
        private static ExtendedPropertyValue CreateExtendedPropertyValue(string sName, string sValue)
        {
            ExtendedPropertyValue epv = null;

            try
            {
                // Switches on the last dotted segment only, e.g. "hoofdadres.huisnummer" becomes
                // "huisnummer"; a name without a dot is used whole.
                string sPropertyName = sName.Substring(sName.LastIndexOf('.') + 1);

                switch (sPropertyName)
                {
                    case "bouwjaar": // 1968
                    case "oppervlakteVerblijfsobject": // 146
                    case "woonplaatsCode": // 3483
                    case "gemeenteCode": // 379
                        int propertyValue;
                        // A value that is not an integer leaves epv null, so the property is
                        // dropped entirely instead of being stored as a string.
                        if (!int.TryParse(sValue, out propertyValue))
                        {
                            break;
                        }
                        // Integer properties are stored under the short name, without their parent
                        // prefix.
                        sName = sPropertyName;
                        epv = new ExtendedPropertyIntegerValue() { Value = propertyValue };
                        break;

                    case "inOnderzoek": // J or N
                    case "officieel": // J or N
                        // Exactly "J" gives true; any other value, including empty, gives false.
                        epv = new ExtendedPropertyBooleanValue() { Value = (sValue == "J") };
                        break;

                    default:
                        // Any name containing "datum" becomes a date, parsed through the padding
                        // rules of GetDateValue, so a value shorter than eight characters becomes
                        // DateTime.MinValue.
                        if (sPropertyName.IndexOf("datum") >= 0)
                        {
                            epv = new ExtendedPropertyDateTimeValue() { Value = GetDateValue(sValue) };
                        }
                        else
                        {
                            epv = new ExtendedPropertyStringValue() { Value = sValue };
                        }

                        // Only these two string properties lose their parent prefix; every other
                        // string or date property keeps its full dotted key.
                        if ((sPropertyName == "woonplaatsNaam") || (sPropertyName == "gemeenteNaam"))
                        {
                            sName = sPropertyName;
                        }
                        break;
                }

                if (epv != null)
                {
                    epv.Name = sName;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and epv is returned as it stood, so the caller skips it when
                // it is still null.
                Logger.Error(ex);
            }
            return epv;
        }

        /// <summary>
        /// Formats a zipcode.
        /// </summary>
        /// <param name="sZipcode">The zipcode</param>
        /// <returns>Formatted code using the format 1111AA.</returns>
        private static string FormatPostcode(string sZipcode)
        {
            // Upper-cases and trims, then inserts a space only when exactly six characters remain,
            // e.g. " 1234ab" becomes "1234 AB"; any other length is returned unchanged apart from
            // case and trimming.
            sZipcode = sZipcode.ToUpper().Trim();
            if (sZipcode.Length == 6)
            {
                // Add a space to the zipcode.
                sZipcode = sZipcode.Insert(4, " ");
            }
            return sZipcode;
        }

        /// <summary>
        /// Returns value from the dictionary corresponding to specified name.
        /// </summary>
        /// <param name="dic">Dictionary.</param>
        /// <param name="sName">Name/key.</param>
        /// <returns>Value.</returns>
        private static string GetStringValue(Dictionary<string, string> dic, string sName)
        {
            string sValue;
            // Removing the key is part of the contract: it marks the value as consumed so it does
            // not become an extended property.
            if (dic.TryGetValue(sName, out sValue))
            {
                dic.Remove(sName);
                return sValue;
            }
            // A missing key yields an empty string, so callers can apply ToUpper, ToLower, Length
            // and concatenation to absent fields.
            return string.Empty;
        }

        /// <summary>
        /// Returns date from the dictionary corresponding to specified name.
        /// </summary>
        /// <param name="dic">Dictionary.</param>
        /// <param name="sName">Name/key.</param>
        /// <returns>Value.</returns>
        private static DateTime GetDateValue(Dictionary<string, string> dic, string sName)
        {
            // Consumes the key just like GetStringValue.
            return GetDateValue(GetStringValue(dic, sName));
        }

        /// <summary>
        /// Converts a string to datetime.
        /// These strings don't contain whole dates, but after padding, the conversion is possible.
        /// For example if date is 2013, assume it's January 1 2013.
        /// </summary>
        /// <param name="sValue">String presenting date.</param>
        /// <returns>DateTime.</returns>
        private static DateTime GetDateValue(string sValue)
        {
            // Fewer than eight characters gives DateTime.MinValue, so a bare year such as "2013"
            // is not padded; eight to thirteen characters are padded with zeros, e.g. "20130101"
            // becomes "20130101000000", midnight on 1 January 2013.
            if (sValue.Length < 8)
            {
                return DateTime.MinValue;
            }
            if (sValue.Length < 14)
            {
                sValue = sValue.PadRight(14, '0');
            }
            return TimestampToDate(sValue);
        }

        /// <summary>
        /// Converts a timestamp-represented date into a System.DateTime value.
        /// </summary>
        /// <param name="sTimeStamp">String representing time stamp.</param>
        /// <returns>DateTime instance with converted value.</returns>
        private static DateTime TimestampToDate(string sTimeStamp)
        {
            try
            {
                // Reads fixed positions as yyyyMMddHHmmss; any characters after the fourteenth are
                // ignored.
                if (sTimeStamp.Length >= 14)
                {
                    Int16 iYear = Convert.ToInt16(sTimeStamp.Substring(0, 4));
                    int iMonth = Convert.ToInt16(sTimeStamp.Substring(4, 2));
                    int iDate = Convert.ToInt16(sTimeStamp.Substring(6, 2));
                    int iHour = Convert.ToInt16(sTimeStamp.Substring(8, 2));
                    int iMin = Convert.ToInt16(sTimeStamp.Substring(10, 2));
                    int iSecs = Convert.ToInt16(sTimeStamp.Substring(12, 2));

                    return new DateTime(iYear, iMonth, iDate, iHour, iMin, iSecs, 0);
                }
            }
            catch
            {
            }
            // Reached for strings shorter than fourteen characters and, through the empty catch,
            // for non-numeric parts or out-of-range dates.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Fill dictionary with values from XML.
        /// </summary>
        /// <param name="xeParent">Current XmlElement.</param>
        /// <param name="dic">Dictionary storage.</param>
        private static void EnumerateChildNodes(XmlElement xeParent, Dictionary<string, string> dic)
        {
            // Works in two passes so that every leaf of an element is recorded before any of its
            // nested elements is visited.
            if (xeParent.HasChildNodes)
            {
                // If current has child nodes, go through the ones that don't have them.
                foreach (XmlNode xn in xeParent.ChildNodes)
                {
                    XmlElement xe = xn as XmlElement;
                    if (xe != null)
                    {
                        // A leaf is an element with no children or whose first child is not an
                        // element, such as text, and its InnerText becomes the value.
                        if ((!xe.HasChildNodes) || !(xe.FirstChild is XmlElement))
                        {
                            // Don't have child nodes.

                            string sParent = GetChildNodeName(xe);
                            // On a duplicate key the first value is kept and later ones are
                            // ignored.
                            if (!dic.ContainsKey(sParent))
                            {
                                dic.Add(sParent, xe.InnerText);
                            }
                        }
                    }
                }

                // Second pass: elements whose first child is an element are either collapsed into
                // one value or descended into.
                foreach (XmlNode xn in xeParent.ChildNodes)
                {
                    XmlElement xe = xn as XmlElement;
                    if ((xe != null) && xe.HasChildNodes && (xe.FirstChild is XmlElement))
                    {
                        // The rest is parsed.

                        string sChild = xe.LocalName;
                        // These three elements are stored as one comma-joined value of their
                        // children's texts instead of being flattened further, e.g.
                        // "locatie.latlong".
                        if ((sChild == "rd") || (sChild == "latlong") || (sChild == "gebruiksdoelenVerblijfsobject"))
                        {
                            dic.Add(GetChildNodeName(xe), GetChildList(xe));
                        }
                        else
                        {
                            EnumerateChildNodes(xe, dic);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Displays a list of elements.
        /// </summary>
        /// <param name="xe">Current element.</param>
        /// <returns>The list of elements: value1,value2,value3,value4.</returns>
        private static string GetChildList(XmlElement xe)
        {
            StringBuilder sb = new StringBuilder();

            // Joins each child's InnerText with commas, giving "v1,v2" for two children and an
            // empty string when there are none.
            foreach (XmlElement xeChild in xe.ChildNodes)
            {
                if (sb.Length != 0)
                {
                    sb.Append(',');
                }
                sb.Append(xeChild.InnerText);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Calculates a node name based on names of its ancestors, using '.' as separator.
        /// </summary>
        /// <param name="xe">Current element.</param>
        /// <returns>Node name.</returns>
        private static string GetChildNodeName(XmlElement xe)
        {
            // Prefixes only the immediate parent's name, so the key has at most two segments; a
            // direct child of the root element keeps its bare name.
            string sChildName = xe.LocalName;

            XmlElement xeParent = (XmlElement)xe.ParentNode;
            if (xeParent != xe.OwnerDocument.DocumentElement)
            {
                string sParent = xeParent.LocalName + '.';
                // Wrapper elements named "tijdvakgeldigheid" and "bron" are skipped and the
                // grandparent is used instead, so their children directly under the root get bare
                // keys such as "documentdatum".
                if (sParent == "tijdvakgeldigheid." || sParent == "bron.")
                {
                    xeParent = (XmlElement)xeParent.ParentNode;
                    if (xeParent == xe.OwnerDocument.DocumentElement)
                    {
                        sParent = string.Empty;
                    }
                    else
                    {
                        sParent = xeParent.LocalName + '.';
                    }
                }
                sChildName = sParent + sChildName;
            }
            return sChildName;
        }

        /// <summary>
        /// Adds one entry per DTO field in a fixed order; entries may be null, and the caller
        /// removes them after this returns.
        /// </summary>
        private static void MapExtendedProperties(BAGObject bagEntity, BagDto bag)
        {
            bagEntity.ExtendedProperties.Add(GetExtendedProperty("bouwjaar", bag.Bouwjaar, ExtendedPropertyEnum.IntValue));
            Logger.DebugFormat("Bouwjaar is {0}", bag.Bouwjaar);

            bagEntity.ExtendedProperties.Add(GetExtendedProperty("gebruiksdoelenVerblijfsobject", bag.GebruiksdoelenVerblijfsobject, ExtendedPropertyEnum.StringValue));          

            bagEntity.ExtendedProperties.Add(GetExtendedProperty("oppervlakteVerblijfsobject", bag.OppervlakteVerblijfsobject, ExtendedPropertyEnum.IntValue));            

            bagEntity.ExtendedProperties.Add(GetExtendedProperty("gemeenteCode", bag.GemeenteCode, ExtendedPropertyEnum.IntValue));
            Logger.DebugFormat("GemeenteCode is {0}", bag.GemeenteCode);

            bagEntity.ExtendedProperties.Add(GetExtendedProperty("woonplaatsCode", bag.WoonplaatsCode, ExtendedPropertyEnum.IntValue));
            Logger.DebugFormat("WoonplaatsCode is {0}", bag.WoonplaatsCode);

            bagEntity.ExtendedProperties.Add(GetExtendedProperty("inOnderzoek", bag.InOnderzoek, ExtendedPropertyEnum.BoolValue));            
        }

        /// <summary>
        /// This method returns extended property value based on property type
        /// </summary>
        /// <param name="name">Property Name</param>
        /// <param name="value">Property value</param>
        /// <param name="propertyEnum">Property type</param>
        private static ExtendedPropertyValue GetExtendedProperty(string name, object value, ExtendedPropertyEnum propertyEnum)
        {
            // Stays null unless name and value pass the checks below; of the four instances only
            // the one matching propertyEnum is filled in and returned.
            ExtendedPropertyValue epv = null;
            ExtendedPropertyStringValue essv = new ExtendedPropertyStringValue();
            ExtendedPropertyDateTimeValue epdtv = new ExtendedPropertyDateTimeValue();
            ExtendedPropertyIntegerValue epiv = new ExtendedPropertyIntegerValue();
            ExtendedPropertyBooleanValue epbv = new ExtendedPropertyBooleanValue();

            if (!string.IsNullOrEmpty(name) && value != null)
            {
                Logger.Debug(string.Format("ExtendedProperty added is : Name='{0}'  Value='{1}'.", name, value));
                // A value whose string form is empty counts as not set.
                bool isNotSetPropertyType = (value.ToString().Length == 0);

                // An empty value still produces a property for StringValue, holding an empty
                // string, but gives null for every other kind.
                if ((propertyEnum == ExtendedPropertyEnum.StringValue) || !isNotSetPropertyType)
                {
                    switch (propertyEnum)
                    {
                        case ExtendedPropertyEnum.BoolValue:
                            epbv.Name = name;
                            epbv.Value = Convert.ToBoolean(value);
                            epv = epbv;
                            break;

                        case ExtendedPropertyEnum.DateTimeValue:
                            epdtv.Name = name;
                            epdtv.Value = Convert.ToDateTime(value);
                            epv = epdtv;
                            break;

                        case ExtendedPropertyEnum.IntValue:
                            epiv.Name = name;
                            // Conversion goes through Convert, so a string such as "1968" becomes
                            // 1968.
                            epiv.Value = Convert.ToInt32(value);
                            epv = epiv;
                            break;
                        case ExtendedPropertyEnum.StringValue:
                            essv.Name = name;
                            essv.Value = Convert.ToString(value);
                            epv = essv;
                            break;
                        default:
                            break;
                    }
                    
                }
            }

            return epv;
        }

        #endregion

        #region Enum 

        /// <summary>
        /// Selects which ExtendedPropertyValue subtype GetExtendedProperty builds and which Convert
        /// method it applies to the value.
        /// </summary>
        public enum ExtendedPropertyEnum
        {
            StringValue,
            IntValue,
            DateTimeValue,
            BoolValue
        }

        #endregion
    }
}
