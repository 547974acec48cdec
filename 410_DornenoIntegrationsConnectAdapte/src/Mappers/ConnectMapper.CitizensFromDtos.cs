/*
 * Maps an integration person record onto a connect Citizen and builds the derived strings that
 * mapping needs: initials, a one-line mail address and a country name looked up in a configured
 * XML file. MapToConnectEntity fills the citizen in place from the person and calls
 * ConstructFirstLetters, FillMailAddress and CreateCountry along the way. It collects the
 * remaining values as extended properties, and that list replaces the one the citizen had. The
 * company helpers derive a tax string and a display name on the CompanyDto itself, and
 * MapToStUFZKNEntity combines a mapped company with an optional mapped role. Several helpers write
 * their result back onto the input DTO as well as returning it.
 */
namespace Dorneno.Integrations.ConnectAdapter.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using global::VelviVia.Entities;
    using global::VelviVia.Entities.Government;
    using Dorneno.Integrations.Base.Dtos;
    using Dorneno.Integrations.ConnectCommon;
    using Dorneno.Integrations.VelviVia;
    using log4net;

    /// <summary>
    /// Contains methods to map with connect entities, stufbgm entities and stufzkn entities.
    /// </summary>
    public partial class ConnectMapper
    {
        /// <summary>
        /// Maps to connect entity.
        /// </summary>
        /// <param name="personEntity">The person entity.</param>
        /// <param name="dcCitizen">The connect citizen object.</param>
        /// <returns>Returns the citizen object.</returns>
        public Citizen MapToConnectEntity(PersonDto personEntity, Citizen dcCitizen)
        {
            // Updates dcCitizen in place and returns that same instance. personEntity is changed
            // too: for StUf sources the MailAddress of each mapped address is rebuilt, and
            // ConstructFirstLetters may trim FirstNames. Both arguments are dereferenced without a
            // null check, so neither may be null.
            logger.Debug("MapToConnectEntity:Starts");

            // The collection is chosen only when the citizen has none yet, so a citizen that
            // already belongs to a collection keeps it on later calls.
            if (string.IsNullOrWhiteSpace(dcCitizen.CollectionIdentifier))
            {
                // Example: a non-blank BSN with Source 0 selects the citizen collection, while a
                // blank BSN or any non-zero Source selects the unknown-citizen collection.
                bool criteria = !string.IsNullOrWhiteSpace(personEntity.BsnNumber) && personEntity.Source == 0;
                dcCitizen.CollectionIdentifier = criteria ? this.configurationProvider.CitizenCollectionIdentifier : this.configurationProvider.UnknownCitizenCollectionIdentifier;
            }

            logger.DebugFormat("Citizen CollectionIdentifier is {0}", dcCitizen.CollectionIdentifier);

            // The BSN becomes the identifier only for Source 0 and only if no identifier exists
            // yet; in every other case the identifier stays as it was.
            if (string.IsNullOrWhiteSpace(dcCitizen.Identifier) && personEntity.Source == 0)
            {
                dcCitizen.Identifier = personEntity.BsnNumber;
            }

            logger.Debug("Identifier is " + dcCitizen.Identifier);
            // Unlike the fields below, the service number is assigned directly, so a null or blank
            // BSN on the person clears the number stored on the citizen.
            dcCitizen.CitizenServiceNumber = personEntity.BsnNumber;

            logger.DebugFormat("Citizen BSN is {0}", dcCitizen.CitizenServiceNumber);

            // Each of these fields passes the incoming value together with the citizen's current
            // value to GetValue, and the citizen takes whatever it returns.
            dcCitizen.EmailAddress = this.GetValue(personEntity.EmailAddress, dcCitizen.EmailAddress);
            logger.DebugFormat("Citizen EmailAddress is {0}", dcCitizen.EmailAddress);

            dcCitizen.LastName = this.GetValue(personEntity.Surname, dcCitizen.LastName);
            logger.DebugFormat("Citizen LastName is {0}", dcCitizen.LastName);

            dcCitizen.Prefix = this.GetValue(personEntity.Prefix, dcCitizen.Prefix);
            logger.DebugFormat("Citizen Prefix is {0}", dcCitizen.Prefix);

            dcCitizen.Sex = this.GetValue(personEntity.Sex, dcCitizen.Sex);
            logger.DebugFormat("Citizen Sex is {0}", dcCitizen.Sex);

            dcCitizen.PhoneNumber = this.GetValue(personEntity.PhoneNumber, dcCitizen.PhoneNumber);
            logger.DebugFormat("Citizen PhoneNumber is {0}", dcCitizen.PhoneNumber);

            dcCitizen.DateOfBirth = this.GetValue(personEntity.BirthDay, dcCitizen.DateOfBirth);
            logger.DebugFormat("Citizen DateOfBirth is {0}", dcCitizen.DateOfBirth);

            dcCitizen.AristocraticTitle = this.GetValue(personEntity.NobleTitlePredicate, dcCitizen.AristocraticTitle);
            logger.DebugFormat("Citizen AristocraticTitle is {0}", dcCitizen.AristocraticTitle);

            dcCitizen.FirstName = this.GetValue(personEntity.FirstNames, dcCitizen.FirstName);
            logger.DebugFormat("Citizen FirstName is {0}", dcCitizen.FirstName);

            dcCitizen.FaxNumber = this.GetValue(personEntity.FaxNumber, dcCitizen.FaxNumber);
            logger.DebugFormat("Citizen FaxNumber is {0}", dcCitizen.FaxNumber);

            dcCitizen.DateOfDeath = this.GetValue(personEntity.DateOfDeath, dcCitizen.DateOfDeath);
            logger.DebugFormat("Citizen DateOfDeath is {0}", dcCitizen.DateOfDeath);

            dcCitizen.FamilyName = this.GetValue(personEntity.FamilyName, dcCitizen.FamilyName);
            logger.DebugFormat("Citizen FamilyName is {0}", dcCitizen.FamilyName);

            dcCitizen.FullFirstNames = this.GetValue(personEntity.FullName, dcCitizen.FullFirstNames);
            logger.DebugFormat("Citizen FullFirstNames is {0}", dcCitizen.FullFirstNames);

            dcCitizen.Salutation = this.GetValue(personEntity.Salutation, dcCitizen.Salutation);
            logger.DebugFormat("Citizen Salutation is {0}", dcCitizen.Salutation);

            // Only an IndicateSecret of exactly 7 marks the address secret. A null indication
            // reads as 0 through GetValueOrDefault and gives false, and the flag is overwritten on
            // every call.
            dcCitizen.IsSecretAddress = personEntity.IndicateSecret.GetValueOrDefault() == 7;
            logger.DebugFormat("Citizen IsSecretAddress is {0}", dcCitizen.IsSecretAddress);

            // Initials are always recomputed from the person rather than passed through GetValue,
            // so an empty result from ConstructFirstLetters clears them.
            dcCitizen.Initials = ConstructFirstLetters(personEntity);
            logger.DebugFormat("Citizen Initials is {0}", dcCitizen.Initials);

            dcCitizen.ExternalId = this.GetValue(personEntity.ExternalId, dcCitizen.ExternalId);
            logger.DebugFormat("Citizen ExternalId is {0}", dcCitizen.ExternalId);

            // A fresh list is built on each call and assigned at the end, so extended properties
            // already on the citizen are discarded, not merged.
            List<ExtendedPropertyValue> extendedPropertyValues = new List<ExtendedPropertyValue>();

            // The visit block fills only the Visit fields and stores its extras under keys that
            // start with Visit, so they do not collide with the keys the main address adds below.
            if (ValidateAddress(personEntity.AdrVbl))
            {
                logger.Debug("Visit address mapping : Starts");
                dcCitizen.VisitCity = this.GetValue(personEntity.AdrVbl.City, dcCitizen.VisitCity);
                logger.DebugFormat("Citizen VisitCity is {0}", dcCitizen.VisitCity);

                // The country is always replaced by the lookup result, which is empty for an
                // unknown or malformed code.
                dcCitizen.VisitCountry = CreateCountry(personEntity.AdrVbl.CountryCode);
                logger.DebugFormat("Citizen VisitCountry is {0}", dcCitizen.VisitCountry);

                dcCitizen.VisitHouseLetter = this.GetValue(personEntity.AdrVbl.HouseLetter, dcCitizen.VisitHouseLetter);
                logger.DebugFormat("Citizen VisitHouseLetter is {0}", dcCitizen.VisitHouseLetter);

                dcCitizen.VisitHouseNumber = this.GetValue(personEntity.AdrVbl.HouseNumber, dcCitizen.VisitHouseNumber);
                logger.DebugFormat("Citizen VisitHouseNumber is {0}", dcCitizen.VisitHouseNumber);

                dcCitizen.VisitHouseNumberAddition = this.GetValue(personEntity.AdrVbl.HouseNumberAddon, dcCitizen.VisitHouseNumberAddition);
                logger.DebugFormat("Citizen VisitHouseNumberAddition is {0}", dcCitizen.VisitHouseNumberAddition);

                dcCitizen.VisitMunicipalityCode = this.GetValue(personEntity.AdrVbl.MunicipalityCode, dcCitizen.VisitMunicipalityCode);
                logger.DebugFormat("Citizen VisitMunicipalityCode is {0}", dcCitizen.VisitMunicipalityCode);

                dcCitizen.VisitZipcode = this.GetValue(personEntity.AdrVbl.PostCodeWithSpace, dcCitizen.VisitZipcode);
                logger.DebugFormat("Citizen VisitZipcode  is {0}", dcCitizen.VisitZipcode);

                dcCitizen.VisitStreetName = this.GetValue(personEntity.AdrVbl.Street, dcCitizen.VisitStreetName);
                logger.DebugFormat("Citizen VisitStreetName is {0}", dcCitizen.VisitStreetName);

                // The indication is kept both as an extended property here and, for StUf sources,
                // at the start of the composed mail address.
                if (personEntity.AdrVbl.HouseNumberIndication != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("VisitHouseNumberIndication", personEntity.AdrVbl.HouseNumberIndication, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "VisitHouseNumberIndication", personEntity.AdrVbl.HouseNumberIndication);
                }

                // For StUf sources any incoming MailAddress is replaced by one composed from the
                // address parts; for other sources the value the person brought is passed through
                // unchanged.
                if (personEntity.Source == AddressSourceTypeDto.StUf)
                {
                    personEntity.AdrVbl.MailAddress = FillMailAddress(personEntity.AdrVbl);
                }

                if (personEntity.AdrVbl.MailAddress != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("VisitMailAddress", personEntity.AdrVbl.MailAddress, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "VisitMailAddress", personEntity.AdrVbl.MailAddress);
                }

                // ForeignAddress is passed through as received; nothing in this method composes
                // it.
                if (personEntity.AdrVbl.ForeignAddress != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("VisitForeignAddress", personEntity.AdrVbl.ForeignAddress, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "VisitForeignAddress", personEntity.AdrVbl.ForeignAddress);
                }

                logger.Debug("Visit address mapping : Ends");
            }

            // The main address fields come from the correspondence address when it passes
            // validation. Otherwise the visit address fills them as well, so one visit address can
            // appear both in the Visit fields and in the main fields, with its extras under both
            // prefixed and unprefixed keys.
            if (ValidateAddress(personEntity.AdrCor))
            {
                logger.Debug("Mailing address mapping : Starts");
                dcCitizen.City = this.GetValue(personEntity.AdrCor.City, dcCitizen.City);
                logger.DebugFormat("Citizen City is {0}", dcCitizen.City);

                dcCitizen.Country = CreateCountry(personEntity.AdrCor.CountryCode);
                logger.DebugFormat("Citizen Country is {0}", dcCitizen.Country);

                dcCitizen.HouseLetter = this.GetValue(personEntity.AdrCor.HouseLetter, dcCitizen.HouseLetter);
                logger.DebugFormat("Citizen HouseLetter is {0}", dcCitizen.HouseLetter);

                dcCitizen.HouseNumber = this.GetValue(personEntity.AdrCor.HouseNumber, dcCitizen.HouseNumber);
                logger.DebugFormat("Citizen HouseNumber is {0}", dcCitizen.HouseNumber);

                dcCitizen.HouseNumberAddition = this.GetValue(personEntity.AdrCor.HouseNumberAddon, dcCitizen.HouseNumberAddition);
                logger.DebugFormat("Citizen HouseNumberAddition is {0}", dcCitizen.HouseNumberAddition);

                dcCitizen.ZipCode = this.GetValue(personEntity.AdrCor.PostCodeWithSpace, dcCitizen.ZipCode);
                logger.DebugFormat("Citizen ZipCode is {0}", dcCitizen.ZipCode);

                dcCitizen.StreetName = this.GetValue(personEntity.AdrCor.Street, dcCitizen.StreetName);
                logger.DebugFormat("Citizen street name is {0}", dcCitizen.StreetName);

                // The unprefixed keys HouseNumberIndication, MailAddress and ForeignAddress always
                // come from whichever address supplies the main fields.
                if (personEntity.AdrCor.HouseNumberIndication != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("HouseNumberIndication", personEntity.AdrCor.HouseNumberIndication, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "HouseNumberIndication", personEntity.AdrCor.HouseNumberIndication);
                }

                if (personEntity.Source == AddressSourceTypeDto.StUf)
                {
                    personEntity.AdrCor.MailAddress = FillMailAddress(personEntity.AdrCor);
                }

                if (personEntity.AdrCor.MailAddress != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("MailAddress", personEntity.AdrCor.MailAddress, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "MailAddress", personEntity.AdrCor.MailAddress);
                }

                if (personEntity.AdrCor.ForeignAddress != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("ForeignAddress", personEntity.AdrCor.ForeignAddress, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ForeignAddress", personEntity.AdrCor.ForeignAddress);
                }

                logger.Debug("Mailing address mapping : Ends");
            }
            else if (ValidateAddress(personEntity.AdrVbl))
            {
                // Must be used if no Mailing Address is received
                logger.Debug("Visit address mapping : Starts");
                // None of the keys here start with Visit: this block writes the visit data into
                // the fields and keys that the correspondence branch fills when that address is
                // valid.
                dcCitizen.City = this.GetValue(personEntity.AdrVbl.City, dcCitizen.City);
                logger.DebugFormat("Citizen City is {0}", dcCitizen.City);

                dcCitizen.Country = CreateCountry(personEntity.AdrVbl.CountryCode);
                logger.DebugFormat("Citizen Country is {0}", dcCitizen.Country);

                dcCitizen.HouseLetter = this.GetValue(personEntity.AdrVbl.HouseLetter, dcCitizen.HouseLetter);
                logger.DebugFormat("Citizen HouseLetter is {0}", dcCitizen.HouseLetter);

                dcCitizen.HouseNumber = this.GetValue(personEntity.AdrVbl.HouseNumber, dcCitizen.HouseNumber);
                logger.DebugFormat("Citizen HouseNumber is {0}", dcCitizen.HouseNumber);

                dcCitizen.HouseNumberAddition = this.GetValue(personEntity.AdrVbl.HouseNumberAddon, dcCitizen.HouseNumberAddition);
                logger.DebugFormat("Citizen HouseNumberAddition is {0}", dcCitizen.HouseNumberAddition);

                dcCitizen.ZipCode = this.GetValue(personEntity.AdrVbl.PostCodeWithSpace, dcCitizen.ZipCode);
                logger.DebugFormat("Citizen ZipCode is {0}", dcCitizen.ZipCode);

                dcCitizen.StreetName = this.GetValue(personEntity.AdrVbl.Street, dcCitizen.StreetName);
                logger.DebugFormat("Citizen street name is {0}", dcCitizen.StreetName);

                if (personEntity.AdrVbl.HouseNumberIndication != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("HouseNumberIndication", personEntity.AdrVbl.HouseNumberIndication, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "HouseNumberIndication", personEntity.AdrVbl.HouseNumberIndication);
                }

                // FillMailAddress runs again on the same visit address. The fields it reads are
                // unchanged since the visit block, so it yields the same string as before.
                if (personEntity.Source == AddressSourceTypeDto.StUf)
                {
                    personEntity.AdrVbl.MailAddress = FillMailAddress(personEntity.AdrVbl);
                }

                if (personEntity.AdrVbl.MailAddress != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("MailAddress", personEntity.AdrVbl.MailAddress, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "MailAddress", personEntity.AdrVbl.MailAddress);
                }

                if (personEntity.AdrVbl.ForeignAddress != null)
                {
                    extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("ForeignAddress", personEntity.AdrVbl.ForeignAddress, ExtendedPropertyEnum.NotEncrypted));
                    logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ForeignAddress", personEntity.AdrVbl.ForeignAddress);
                }

                logger.Debug("Visit address mapping : Ends");
            }

            // These person-level extras are added whichever address branch ran. A null value is
            // skipped, but an empty string is still stored.
            if (personEntity.AdministrativeNumber != null)
            {
                extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("AdministrativeNumber", personEntity.AdministrativeNumber, ExtendedPropertyEnum.NotEncrypted));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "AdministrativeNumber", personEntity.AdministrativeNumber);
            }

            if (personEntity.BirthPlace != null)
            {
                extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("BirthPlace", personEntity.BirthPlace, ExtendedPropertyEnum.NotEncrypted));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "BirthPlace", personEntity.BirthPlace);
            }

            if (personEntity.IndicationNameUse != null)
            {
                extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("IndicationNameUse", personEntity.IndicationNameUse, ExtendedPropertyEnum.NotEncrypted));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "IndicationNameUse", personEntity.IndicationNameUse);
            }

            if (personEntity.KeySender != null)
            {
                extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("KeySender", personEntity.KeySender, ExtendedPropertyEnum.NotEncrypted));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "KeySender", personEntity.KeySender);
            }

            if (personEntity.KeyDMS != null)
            {
                extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("KeyDMS", personEntity.KeyDMS, ExtendedPropertyEnum.NotEncrypted));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "KeyDMS", personEntity.KeyDMS);
            }

            // ContactPerson is the one extra that also skips an empty string, and it is stored
            // under the key ContactPersonName rather than under its own property name.
            if (!string.IsNullOrEmpty(personEntity.ContactPerson))
            {
                extendedPropertyValues.Add(VelviViaUtilities.SetExtendedProperties("ContactPersonName", personEntity.ContactPerson, ExtendedPropertyEnum.NotEncrypted));
                logger.DebugFormat("ExtendedProperty {0} Added with Value {1}", "ContactPersonName", personEntity.ContactPerson);
            }

            // The citizen's list is replaced even when nothing was collected, which leaves it
            // empty.
            dcCitizen.ExtendedProperties = extendedPropertyValues;

            logger.Debug("MapWithDornenoEntity(Person,Citizen): Ends");

            logger.Debug("MapToConnectEntity:Ends");
            return dcCitizen;
        }

        /// <summary>
        /// Constructs the first letters.
        /// </summary>
        /// <param name="person">The person - Source info.</param>
        /// <returns>Returns the first letter string- Destination string.</returns>
        public static string ConstructFirstLetters(PersonDto person)
        {
            // Builds initials from FirstLetters when it has any non-space content, otherwise from
            // the first letter of each word in FirstNames. A null person, or one with neither
            // value, yields an empty string.
            string initialNames = string.Empty;
            if (person != null)
            {
                if (!string.IsNullOrWhiteSpace(person.FirstLetters))
                {
                    logger.DebugFormat("FirstNames is {0}", person.FirstLetters);
                    char[] wordSplitter = person.FirstLetters.ToCharArray();
                    // Every non-space character is kept, and a dot follows it only when neither it
                    // nor the next character is already a dot. Example: "JPM" gives "J.P.M.",
                    // "J.P." stays "J.P.", and "J P" gives "J.P." because spaces are dropped.
                    for (int i = 0; i < wordSplitter.Length; i++)
                    {
                        if (wordSplitter[i] != ' ')
                        {
                            // For the last character j equals i, so the check compares the
                            // character with itself and a trailing letter still gets its dot.
                            int j = i < wordSplitter.Length - 1 ? i + 1 : i;
                            if (wordSplitter[j] != '.' && wordSplitter[i] != '.')
                            {
                                initialNames += wordSplitter[i].ToString() + '.';
                            }
                            else
                            {
                                initialNames += wordSplitter[i];
                            }
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(person.FirstNames))
                {
                    logger.DebugFormat("FirstNames is {0}", person.FirstNames);
                    // The trimmed value is written back to the person, so callers see FirstNames
                    // without trailing whitespace afterwards.
                    person.FirstNames = person.FirstNames.TrimEnd();
                    logger.DebugFormat("After trim FirstNames is {0}", person.FirstNames);
                    // Splitting on spaces with RemoveEmptyEntries ignores runs of spaces; for
                    // example, "Jan  Pieter" gives "J.P.". Only the space character separates
                    // words, so a tab stays inside a word.
                    initialNames = person.FirstNames.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Aggregate(initialNames, (current, t) => current + t.Substring(0, 1) + ".");
                }
            }

            return initialNames;
        }

        /// <summary>
        /// Constructs the full mailaddress.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>Returns the Mailaddress string.</returns>
        public static string FillMailAddress(AddressDto address)
        {
            // Composes indication, street, number, letter and addition into one line, writes it to
            // address.MailAddress and also returns it. Any previous MailAddress is overwritten,
            // and the address must not be null.
            logger.Debug("FillMailAddress: Starts");
            // Indication and street each carry a trailing space, while number, letter and addition
            // are joined without any space.
            address.MailAddress = !string.IsNullOrWhiteSpace(address.HouseNumberIndication) ? address.HouseNumberIndication + " " : string.Empty;
            address.MailAddress += !string.IsNullOrWhiteSpace(address.Street) ? address.Street + " " : string.Empty;
            address.MailAddress += !string.IsNullOrWhiteSpace(address.HouseNumber) ? address.HouseNumber : string.Empty;
            address.MailAddress += !string.IsNullOrWhiteSpace(address.HouseLetter) ? address.HouseLetter : string.Empty;

            // The addition is preceded by a hyphen only when there is no house letter. Example:
            // street "Main", number "12" and addition "3" give "Main 12-3"; with letter "A" the
            // same parts give "Main 12A3".
            if (string.IsNullOrEmpty(address.HouseLetter))
            {
                address.MailAddress += !string.IsNullOrWhiteSpace(address.HouseNumberAddon) ? "-" + address.HouseNumberAddon : string.Empty;
            }
            else
            {
                address.MailAddress += !string.IsNullOrWhiteSpace(address.HouseNumberAddon) ? address.HouseNumberAddon : string.Empty;
            }

            logger.Debug("FillMailAddress: Ends");
            return address.MailAddress;
        }

        /// <summary>
        /// Creates the country from country code.
        /// </summary>
        /// <param name="countryCode">The country code.</param>
        /// <returns>Returns the country.</returns>
        public string CreateCountry(string countryCode)
        {
            logger.Debug("CreateCountry:Start");
            // Returns the inner text of a country node whose code attribute equals countryCode. It
            // returns an empty string when no list path is configured or when nothing matches.
            string country = string.Empty;
            try
            {
                // The code sits between single quotes in the XPath predicate, so the query matches
                // the attribute value exactly, case included.
                string xmlPath = "/countries/country[@code='" + countryCode + "']";
                string countryListXmlPath = this.configurationProvider.CountryListXmlPath;

                if (!string.IsNullOrEmpty(countryListXmlPath))
                {
                    XmlDocument doc = new XmlDocument();
                    // The XML file is loaded from the configured path on every call. Load failures
                    // such as a missing file are not XPath errors, so they propagate after
                    // logging.
                    doc.Load(countryListXmlPath);
                    XmlNodeList nodeList = doc.SelectNodes(xmlPath);
                    if (nodeList != null)
                    {
                        // If several nodes share the code, the loop leaves the text of the last
                        // one.
                        foreach (XmlNode node in nodeList)
                        {
                            country = node.InnerText;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error occurred while Creating country from countryCode");
                logger.Error(ex, ex);
                // Only XPath errors are swallowed, which leaves the empty default. Every other
                // exception is logged and then rethrown with its original stack trace.
                if (!(ex is System.Xml.XPath.XPathException))
                {
                    throw;
                }
            }

            logger.Debug("CreateCountry:End");
            return country;
        }

        /// <summary>
        /// Constructs the company tax.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <returns>Returns the company tax name.</returns>
        private string ConstructCompanyTax(CompanyDto company)
        {
            // Writes the tax string to company.Tax and returns it. Example: SofiNumber 123456789
            // with SofiNumberAddon 2 gives "123456789/2", and with no addon the result is just
            // "123456789". The company must not be null.
            logger.Debug("ConstructCompanyTax(Company): Start");
            company.Tax =  company.SofiNumberAddon.HasValue ? string.Format("{0}/{1}", company.SofiNumber, company.SofiNumberAddon) : string.Format("{0}", company.SofiNumber);
            logger.Debug("ConstructCompanyTax(Company): End");
            return company.Tax;
        }

        /// <summary>
        /// Constructs the name of the company.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <returns>Returns the company name.</returns>
        public string ConstructCompanyName(CompanyDto company)
        {
            // Picks the first non-empty name in the order trade name, company name, statutory name
            // and stores it in company.Name. If all three are null or empty, Name is left
            // untouched and its existing value, possibly null, is returned.
            logger.Debug("ConstructCompanyName(Company): Start");
            if (!string.IsNullOrEmpty(company.TradeName))
            {
                company.Name = company.TradeName;
            }
            else if (!string.IsNullOrEmpty(company.CompanyName))
            {
                company.Name = company.CompanyName;
            }
            else if (!string.IsNullOrEmpty(company.StatutoryName))
            {
                company.Name = company.StatutoryName;
            }

            logger.Debug("ConstructCompanyName(Company): End");
            return company.Name;
        }

        /// <summary>
        /// map the connect entity data to company data.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="role">The role.</param>
        /// <returns>Returns the Company Entity.</returns>
        public CompanyDto MapToStUFZKNEntity(CompanyNHR company, Role role)
        {
            // The single-argument overload maps the company first. The role overload runs only for
            // a non-null role with a non-blank name; otherwise the result keeps whatever Role that
            // first overload set.
            var companyDto = this.MapToStUFZKNEntity(company);
            if (role != null && !string.IsNullOrWhiteSpace(role.Name))
            {
                companyDto.Role = this.MapToStUFZKNEntity(role);
            }

            return companyDto;
        }
    }
}
