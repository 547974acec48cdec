/*
 * Maps a person record from an external source onto a Citizen entity, either a new one or one
 * passed in for update. ToCitizen hands each scalar field and the citizen's current value to
 * Global.GetValue, maps the secret-address flag and strips the XML declaration from the raw
 * payload. It then fills the visit address and picks a correspondence address through a fallback
 * chain, and appends typed extended properties built by GetExtendedProperties. A static flag, read
 * once from an environment variable, decides whether foreign address lines may fill an empty city
 * in both address setters. ExtendedProperties is replaced with a fresh list on each call, so every
 * append must come after that reset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using VelviVia.Entities;
using VelviVia.Entities.Government;
using Dorneno.Integrations.ExternalData.Dtos;
using log4net;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.ExternalData.Mappers.ConnectEDI
{
    public static class CitizenMapper
    {
        /// <summary>
        /// The static constructor assigns this on every path before any method can read it, so the
        /// initializer value does not take effect.
        /// </summary>
        private static bool m_mapToForeignEntitiesIfNull = true;

        private static readonly ILog Logger;

        /// <summary>
        /// Runs once, before the first use of the class, so changing the environment variable later
        /// has no effect on a running process.
        /// </summary>
        static CitizenMapper()
        {
            Logger = LogManager.GetLogger(typeof(CitizenMapper));

            // A missing or blank variable turns the foreign address fallback off.
            if (string.IsNullOrWhiteSpace(EnvironmentVariable.Get("UseForeignAddressForEmptyVisitingAddress")))
            {
                m_mapToForeignEntitiesIfNull = false;
                return;
            }

            // Boolean.TryParse accepts only "true" or "false", ignoring case and surrounding
            // whitespace; text such as "yes" or "1" takes the else branch.
            if (Boolean.TryParse(EnvironmentVariable.Get("UseForeignAddressForEmptyVisitingAddress"), out m_mapToForeignEntitiesIfNull))
            {
                Logger.DebugFormat("MapToForeignEntitiesIfNull is set to {0}",m_mapToForeignEntitiesIfNull);
            }
            else
            {
                Logger.DebugFormat("MapToForeignEntitiesIfNull is not set. Defaulting to true");
            }
        }

        /// <summary>
        /// Selects which ExtendedPropertyValue subtype GetExtendedProperties builds and which
        /// Convert method turns the value into that type.
        /// </summary>
        public enum ExtendedPropertyEnum
        {
            StringValue,
            IntValue,
            DateTimeValue,
            BoolValue
        };

        /// <summary>
        /// Extension entry point that always builds a new Citizen and maps every detail, because it
        /// passes no existing entity and mapAllDetails true.
        /// </summary>
        public static Citizen ToConnectEntity(this PersonDto person, string collectionIdentifier)
        {
            return ToCitizen(person, null, collectionIdentifier, true);
        }

        /// <summary>
        /// Maps Person to Citizen.
        /// </summary>
        /// <param name="person">person dto.</param>
        /// <param name="existingcitizen">Citizen entity</param>
        /// <param name="collectionIdentifier">collection Indentifier</param>
        /// <param name="mapAllDetails">If true map all its corresponding property else dont.</param>
        /// <returns>Citizen.</returns>
        public static Citizen ToCitizen(PersonDto person, Citizen existingcitizen, string collectionIdentifier, bool mapAllDetails)
        {
            Logger.Debug("MapCitizenEntity : Starts");
            // Reusing the passed entity keeps its values for anything the person record does not
            // supply, and the identifier is set only on a new entity so an existing citizen's
            // identity is never overwritten; person must not be null.
            var citizen = existingcitizen ?? new Citizen();
            if (existingcitizen == null)
            {
                Logger.DebugFormat("personBsnNumber is {0}", person.BsnNumber.ToString(CultureInfo.InvariantCulture));
                // Both the identifier and the service number come from the same BSN value.
                citizen.Identifier = person.BsnNumber;
                citizen.CitizenServiceNumber = person.BsnNumber;
            }

            Logger.DebugFormat("Identifier is {0}", citizen.Identifier);

            // Overwritten on every call, also on an existing citizen and also when the argument is
            // null.
            citizen.CollectionIdentifier = collectionIdentifier;
            Logger.DebugFormat("CollectionIdentifier is:{0}", citizen.CollectionIdentifier);

            // The two dates are passed without mapAllDetails, unlike the name and contact fields
            // below, with the current value as the second argument.
            citizen.DateOfBirth = Global.GetValue(person.BirthDay, citizen.DateOfBirth);
            Logger.DebugFormat("DateOfBirth is {0}", citizen.DateOfBirth);

            citizen.DateOfDeath = Global.GetValue(person.DateOfDeath, citizen.DateOfDeath);
            Logger.DebugFormat("DateOfDeath is {0}", citizen.DateOfDeath);

            citizen.EmailAddress = Global.GetValue(person.EmailAddress, citizen.EmailAddress, mapAllDetails);
            Logger.DebugFormat("EmailAddress is {0}", citizen.EmailAddress);
            
            citizen.PhoneNumber = Global.GetValue(person.PhoneNumber, citizen.PhoneNumber, mapAllDetails);
            Logger.DebugFormat("PhoneNumber is {0}", citizen.PhoneNumber);
            
            citizen.FamilyName = Global.GetValue(person.FamilyName, citizen.FamilyName, mapAllDetails);
            Logger.DebugFormat("FamilyName is {0}", citizen.FamilyName);
            
            citizen.FirstName = Global.GetValue(person.FirstNames, citizen.FirstName, mapAllDetails);
            Logger.DebugFormat("FirstName is {0}", citizen.FirstName);
            
            citizen.FullFirstNames = Global.GetValue(person.FullName, citizen.FullFirstNames, mapAllDetails);
            Logger.DebugFormat("FullFirstNames is {0}", citizen.FullFirstNames);
            
            citizen.Initials = Global.GetValue(person.FirstLetters, citizen.Initials, mapAllDetails);
            Logger.DebugFormat("Initials is {0}", citizen.Initials);
            
            citizen.AristocraticTitle = Global.GetValue(person.NobleTitlePredicate, citizen.AristocraticTitle, mapAllDetails);
            Logger.DebugFormat("AristocraticTitle is {0}", citizen.AristocraticTitle);

            citizen.LastName = Global.GetValue(person.Surname, citizen.LastName, mapAllDetails);
            Logger.DebugFormat("LastName is {0}", citizen.LastName);
            
            citizen.Prefix = Global.GetValue(person.Prefix, citizen.Prefix, mapAllDetails);
            Logger.DebugFormat("Prefix is {0}", citizen.Prefix);
            
            citizen.Salutation = Global.GetValue(person.Salutation, citizen.Salutation, mapAllDetails);
            Logger.DebugFormat("Salutation is {0}", citizen.Salutation);
            
            // The sex value is converted with GetSexValue before it is compared with the current
            // value.
            citizen.Sex = Global.GetValue(person.Sex.GetSexValue(), citizen.Sex, mapAllDetails);
            Logger.DebugFormat("Sex is {0}", citizen.Sex);

            // Null keeps the current flag; see MapIndicateSecret.
            citizen.IsSecretAddress = MapIndicateSecret(person.IndicateSecret, citizen.IsSecretAddress);
            Logger.DebugFormat("IsSecretAddress is {0}", citizen.IsSecretAddress);

            // XmlData is replaced on every call; a null or unparsable StUFXml leaves it as an
            // empty string, while the stylesheet and schema names are fixed.
            citizen.XmlData = GetXmlStringWithOutDeclaration(person.StUFXml);
            citizen.XmlDataXslFileName = "StUFBG.xslt";
            citizen.XmlDataXsdSchema = "StUFBG.xsd";
            Logger.DebugFormat("Mapped XSLT={0} and XSD ={1}", citizen.XmlDataXslFileName, citizen.XmlDataXsdSchema);

            // Discards any properties an existing citizen already had; SetAdrVbl, SetAdrCor and
            // MapExtendedProperties all append to this list, so the reset must come first.
            citizen.ExtendedProperties = new List<ExtendedPropertyValue>();
            // Without a visit address the Visit fields keep whatever the citizen already held.
            if (person.AdrVbl != null)
            {
                SetAdrVbl(citizen, person.AdrVbl);
            }
            // Order of preference: a valid correspondence address, then a valid visit address,
            // then any non-null correspondence address, then any non-null visit address; if both
            // are null the correspondence fields are left untouched. For example, an invalid
            // correspondence address plus a valid visit address copies the visit address into both
            // sets of fields.
            if (Global.IsValidAddress(person.AdrCor))
            {
                Logger.DebugFormat("Address Cor is valid.");
                SetAdrCor(citizen, person.AdrCor); // Corresponding address
            }
            else if (Global.IsValidAddress(person.AdrVbl))
            {
                Logger.DebugFormat("Address Cor is invalid. Mapping to Address vbl");
                SetAdrCor(citizen, person.AdrVbl); // visitor address
            }
            else if (person.AdrCor != null)
            {
                Logger.DebugFormat("Mapping empty address from address cor");
                SetAdrCor(citizen, person.AdrCor);
            }
            else if (person.AdrVbl != null)
            {
                Logger.DebugFormat("Mapping empty address from address vbl");
                SetAdrCor(citizen, person.AdrVbl);
            }
            // SetAdrVbl writes an empty string when the visit address has no code, so this
            // fallback also fills the code in that case, not only when no visit address was
            // mapped.
            if (string.IsNullOrEmpty(citizen.VisitMunicipalityCode) && !string.IsNullOrEmpty(person.ExtraMuncipalityCode))
            {
                Logger.Debug("Mapping MunicipalityCode from person.ExtraMunicipalityCode");
                citizen.VisitMunicipalityCode = person.ExtraMuncipalityCode;
            }

            // Appended after the address properties, so the person-level entries come last in the
            // list.
            MapExtendedProperties(citizen, person);

            // Remove all null items
            citizen.ExtendedProperties.RemoveAll(x => x == null || string.IsNullOrWhiteSpace(x.Name));

            Logger.Debug("MapCitizenEntity : Ends");

            return citizen;
        }

        /// <summary>
        /// Map IndicateSecret to IsSecret.
        /// </summary>
        /// <param name="indicateSecret"></param>
        /// <param name="existingSecretAddress"></param>
        /// <returns></returns>
        private static bool MapIndicateSecret(int? indicateSecret, bool existingSecretAddress)
        {
            Logger.Debug("MapIndicateSecret : Starts");
            // A null indicator keeps the existing flag; any other value sets it to true only for
            // 7, so 7 gives true and 0 or 5 give false.
            bool isSecret = existingSecretAddress;
            if (indicateSecret != null)
            {
                Logger.Debug("indicateSecret is " + indicateSecret);
                isSecret = indicateSecret == 7;
            }

            Logger.Debug("MapIndicateSecret : Ends");

            return isSecret;
        }

        /// <summary>
        /// Maps AddressDto into citizen memberitem Adrcor.
        /// </summary>
        /// <param name="citizen">Citizen Details.</param>
        /// <param name="address">Person Address.</param>
        private static void SetAdrCor(Citizen citizen, AddressDto address)
        {
            // City comes from City when it is non-blank; otherwise, with the flag on,
            // ForeignAddress2 and ForeignAddress3 joined by a space when both are non-blank, or
            // whichever one is non-blank, else an empty string. For example, a blank City with
            // ForeignAddress2 "A" and ForeignAddress3 "B" gives "A B".
            string city = string.Empty;
            if (!string.IsNullOrWhiteSpace(address.City))
            {
                city = address.City;
            }
            else if (m_mapToForeignEntitiesIfNull && 
                !string.IsNullOrWhiteSpace(address.ForeignAddress2) && 
                !string.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                city = address.ForeignAddress2 + " " + address.ForeignAddress3;
            } 
            else if (m_mapToForeignEntitiesIfNull &&
                !string.IsNullOrWhiteSpace(address.ForeignAddress2))
            {
                city = address.ForeignAddress2;
            }
            else if (m_mapToForeignEntitiesIfNull &&
                !string.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                city = address.ForeignAddress3;
            }

            citizen.City = city;
            Logger.Debug("Corresponding address mapping : Start");
            Logger.DebugFormat("City is {0}", citizen.City);

            // Copied as is and may be null, unlike the fields below, which turn blank input into
            // an empty string.
            citizen.Country = address.CountryName;
            Logger.DebugFormat("Country is {0}", citizen.Country);
            
            citizen.HouseLetter = string.IsNullOrWhiteSpace(address.HouseLetter) ? string.Empty : address.HouseLetter;
            Logger.DebugFormat("HouseLetter is {0}", citizen.HouseLetter);
            
            citizen.HouseNumber = string.IsNullOrWhiteSpace(address.HouseNumber) ? string.Empty : address.HouseNumber;
            Logger.DebugFormat("HouseNumber is {0}", citizen.HouseNumber);
            
            citizen.HouseNumberAddition = string.IsNullOrWhiteSpace(address.HouseNumberAddon) ? string.Empty : address.HouseNumberAddon;
            Logger.DebugFormat("HouseNumberAddition is {0}", citizen.HouseNumberAddition);
            
            citizen.StreetName = string.IsNullOrWhiteSpace(address.Street) ? string.Empty : address.Street;
            Logger.DebugFormat("StreetName is {0}", citizen.StreetName);
            
            citizen.ZipCode = string.IsNullOrWhiteSpace(address.PostCode) ? string.Empty : address.PostCode;
            Logger.DebugFormat("ZipCode is {0}", citizen.ZipCode);
            
            // The value is never null here, so GetExtendedProperties always returns an entry and
            // the later null filter keeps it.
            citizen.ExtendedProperties.Add(
                GetExtendedProperties("HouseNumberIndication", (string.IsNullOrWhiteSpace(address.HouseNumberIndication) ? string.Empty : address.HouseNumberIndication), ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("HouseNumberIndication is {0}", address.HouseNumberIndication);

            // A blank MailAddress falls back to ForeignAddress1, then to an empty string.
            citizen.ExtendedProperties.Add(
                GetExtendedProperties("MailAddress", (!string.IsNullOrWhiteSpace(address.MailAddress) ? address.MailAddress : (!string.IsNullOrWhiteSpace(address.ForeignAddress1) ? address.ForeignAddress1 : string.Empty)), ExtendedPropertyEnum.StringValue));
            // Logs the raw MailAddress, not the fallback value that was stored.
            Logger.DebugFormat("MailAddress is {0}", address.MailAddress);
            
            citizen.ExtendedProperties.Add(GetExtendedProperties("ForeignAddress", string.IsNullOrWhiteSpace(address.ForeignAddress) ? string.Empty : address.ForeignAddress, ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("ForeignAddress is {0}", address.ForeignAddress);

            Logger.Debug("Corresponding address mapping : End");
        }

        /// <summary>
        /// Maps AddressDto into citizen memberitem Adrvbl.
        /// </summary>
        /// <param name="citizen">Citizen Details.</param>
        /// <param name="address">Person Address.</param>
        private static void SetAdrVbl(Citizen citizen, AddressDto address)
        {
            Logger.Debug("Visit address mapping : Start");

            // Same city rule as SetAdrCor; a change to one should be made in both so the two
            // address sets stay consistent.
            string city = string.Empty;
            if (!string.IsNullOrWhiteSpace(address.City))
            {
                city = address.City;
            }
            else if (m_mapToForeignEntitiesIfNull &&
                !string.IsNullOrWhiteSpace(address.ForeignAddress2) &&
                !string.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                city = address.ForeignAddress2 + " " + address.ForeignAddress3;
            }
            else if (m_mapToForeignEntitiesIfNull &&
                !string.IsNullOrWhiteSpace(address.ForeignAddress2))
            {
                city = address.ForeignAddress2;
            }
            else if (m_mapToForeignEntitiesIfNull &&
                !string.IsNullOrWhiteSpace(address.ForeignAddress3))
            {
                city = address.ForeignAddress3;
            }

            citizen.VisitCity = city;
            Logger.DebugFormat("VisitCity is {0}", citizen.VisitCity);
            
            citizen.VisitCountry = address.CountryName;
            Logger.DebugFormat("VisitCountry is {0}", citizen.VisitCountry);
            
            citizen.VisitHouseLetter = string.IsNullOrWhiteSpace(address.HouseLetter) ? string.Empty : address.HouseLetter;
            Logger.DebugFormat("VisitHouseLetter is {0}", citizen.VisitHouseLetter);
            
            citizen.VisitHouseNumber = string.IsNullOrWhiteSpace(address.HouseNumber) ? string.Empty : address.HouseNumber;
            Logger.DebugFormat("VisitHouseNumber is {0}", citizen.VisitHouseNumber);
            
            citizen.VisitHouseNumberAddition = string.IsNullOrWhiteSpace(address.HouseNumberAddon) ? string.Empty : address.HouseNumberAddon;
            Logger.DebugFormat("VisitHouseNumberAddition is {0}", citizen.VisitHouseNumberAddition);
            
            // An empty string rather than null when missing, which lets the ExtraMuncipalityCode
            // fallback in ToCitizen take over.
            citizen.VisitMunicipalityCode = string.IsNullOrWhiteSpace(address.MunicipalityCode) ? string.Empty : address.MunicipalityCode;
            Logger.DebugFormat("Key2GBAV MunicipalityCode :{0}", address.MunicipalityCode);

            citizen.VisitZipcode = string.IsNullOrWhiteSpace(address.PostCode) ? string.Empty : address.PostCode;
            Logger.DebugFormat("VisitZipcode is {0}", citizen.VisitZipcode);
            
            citizen.VisitStreetName = string.IsNullOrWhiteSpace(address.Street) ? string.Empty : address.Street;
            Logger.DebugFormat("VisitStreetName is {0}", citizen.VisitStreetName);

            // The "Visit" prefix keeps these names apart from the correspondence entries that
            // SetAdrCor adds to the same list.
            citizen.ExtendedProperties.Add(
                GetExtendedProperties(
                    "VisitHouseNumberIndication",
                    (string.IsNullOrWhiteSpace(address.HouseNumberIndication) ? string.Empty : address.HouseNumberIndication),
                    ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("VisitHouseNumberIndication is {0}", address.HouseNumberIndication);

            citizen.ExtendedProperties.Add(
                GetExtendedProperties(
                    "VisitMailAddress",
                    (!string.IsNullOrWhiteSpace(address.MailAddress) ? address.MailAddress : (!string.IsNullOrWhiteSpace(address.ForeignAddress1) ? address.ForeignAddress1 : string.Empty)),
                    ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("VisitMailAddress is {0}", address.MailAddress);

            citizen.ExtendedProperties.Add(
                GetExtendedProperties("VisitForeignAddress", (string.IsNullOrWhiteSpace(address.ForeignAddress) ? string.Empty : address.ForeignAddress), ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("VisitForeignAddress is {0}", address.ForeignAddress);

            Logger.Debug("Visit address mapping : End");
        }

        private static void MapExtendedProperties(Citizen citizen, PersonDto person)
        {
            // Convert.ToInt32 throws if BsnNumber cannot be turned into a 32-bit integer, and that
            // aborts the whole mapping.
            citizen.ExtendedProperties.Add(GetExtendedProperties("BSNNumber", person.BsnNumber, ExtendedPropertyEnum.IntValue));
            Logger.DebugFormat("BSNNumber is {0}", person.BsnNumber);
            
            // A null value here yields a null entry, which ToCitizen removes after this method
            // returns.
            citizen.ExtendedProperties.Add(GetExtendedProperties("AdministrativeNumber", person.AdministrativeNumber, ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("AdministrativeNumber is {0}", person.AdministrativeNumber);
            
            citizen.ExtendedProperties.Add(GetExtendedProperties("BirthPlace", person.BirthPlace, ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("BirthPlace is {0}", person.BirthPlace);
            
            citizen.ExtendedProperties.Add(GetExtendedProperties("IndicationNameUse", person.IndicationNameUse, ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("IndicationNameUse is {0}", person.IndicationNameUse);
            
            citizen.ExtendedProperties.Add(GetExtendedProperties("KeySender", person.KeySender, ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("KeySender is {0}", person.KeySender);
                        
            // A null or false source flag both give false, so this entry is always present.
            bool isFromNationalSource = person.IsFromNationalSource.HasValue && person.IsFromNationalSource.Value;
            citizen.ExtendedProperties.Add(GetExtendedProperties("GBA-V", isFromNationalSource, ExtendedPropertyEnum.BoolValue));
            Logger.DebugFormat("GBA-V is {0}", isFromNationalSource);

            // If the guardianship value is null, no entry results.
            citizen.ExtendedProperties.Add(GetExtendedProperties("IsUnderGuardianship", person.IsUnderGuardianship, ExtendedPropertyEnum.BoolValue));
            Logger.DebugFormat("Is Under Guardianship :'{0}'", person.IsUnderGuardianship);

            citizen.ExtendedProperties.Add(GetExtendedProperties("FamilyNamePrefix", person.FamilyNamePrefix, ExtendedPropertyEnum.StringValue));
            Logger.DebugFormat("Family name prefix is :'{0}'", person.FamilyNamePrefix);

            // Only the SurnameBeforeMarriage key is taken, compared without regard to case under
            // the current culture; each matching element adds its own entry, so duplicate keys
            // give duplicate properties.
            if (person.ExtraElements != null && person.ExtraElements.Length > 0)
            {
                foreach (var extraElement in person.ExtraElements)
                {
                    if (string.Compare(extraElement.Key, "SurnameBeforeMarriage", true) == 0)
                    {
                        citizen.ExtendedProperties.Add(GetExtendedProperties("SurnameBeforeMarriage", extraElement.Value, ExtendedPropertyEnum.StringValue));
                        Logger.DebugFormat("SurnameBeforeMarriage is {0}", extraElement.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the name is empty or the value is null, and ToCitizen filters those
        /// out. All four property objects are created up front but only the one matching
        /// propertyEnum is returned. A value the chosen Convert method cannot handle, such as the
        /// string "yes" for BoolValue, throws.
        /// </summary>
        private static ExtendedPropertyValue GetExtendedProperties(string name, object value, ExtendedPropertyEnum propertyEnum)
        {
            ExtendedPropertyValue extProperty = null;
            ExtendedPropertyStringValue stringValue = new ExtendedPropertyStringValue();
            ExtendedPropertyDateTimeValue dTimeValue = new ExtendedPropertyDateTimeValue();
            ExtendedPropertyIntegerValue integValue = new ExtendedPropertyIntegerValue();
            ExtendedPropertyBooleanValue boolValue = new ExtendedPropertyBooleanValue();
            if (!string.IsNullOrEmpty(name) && value != null)
            {
                Logger.Debug(string.Format("ExtendedProperty added is : Name='{0}'  Value='{1}'.", name, value));
                switch (propertyEnum)
                {
                    case ExtendedPropertyEnum.BoolValue:
                        boolValue.Name = name;
                        boolValue.Value = Convert.ToBoolean(value);
                        extProperty = boolValue;
                        break;
                    case ExtendedPropertyEnum.DateTimeValue:
                        dTimeValue.Name = name;
                        dTimeValue.Value = Convert.ToDateTime(value);
                        extProperty = dTimeValue;
                        break;
                    case ExtendedPropertyEnum.IntValue:
                        integValue.Name = name;
                        integValue.Value = Convert.ToInt32(value);
                        extProperty = integValue;
                        break;
                    case ExtendedPropertyEnum.StringValue:
                        stringValue.Name = name;
                        stringValue.Value = Convert.ToString(value);
                        extProperty = stringValue;
                        break;
                }
            }

            return extProperty;
        }

        /// <summary>
        /// Returns the document's inner XML with a leading XML declaration removed; null input
        /// gives an empty document and so an empty string.
        /// </summary>
        public static string GetXmlStringWithOutDeclaration(string xmlString)
        {
            string stufString = string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the payload.
                doc.XmlResolver = null;
                if (xmlString != null)
                {
                    doc.LoadXml(xmlString);
                }
                // Only the first node is checked, which is where XML allows a declaration to
                // appear.
                if (doc.FirstChild != null && doc.FirstChild.NodeType == XmlNodeType.XmlDeclaration)
                    doc.RemoveChild(doc.FirstChild);
                
                stufString = doc.InnerXml;
            }
            catch (Exception exception)
            {
                // Any parse error is logged and swallowed, so the caller gets an empty string
                // instead of an exception.
                Logger.Error(exception);
            }
            return stufString;
        }
    }
}
