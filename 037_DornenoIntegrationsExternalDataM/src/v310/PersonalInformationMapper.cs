/*
 * Copies a StUF person object onto a PersonDto and is reused for the main person, parents and
 * partners. MapDetails runs the steps in a fixed order: base StUF keys, names, birth data, the
 * remaining fields and contact data. Only then does it build the salutation, so the salutation
 * sees the mapped names and sex. A birth place given as a numeric code is turned into a place name
 * through a table read from an embedded CSV resource and kept in a static dictionary for later
 * calls. Most fields are written only when their source element is present; otherwise values
 * already on the DTO remain.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.StUF.BG.v0310;
using Dorneno.Integrations.StUF.Extention;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ExternalData_Common_Utility = Dorneno.Integrations.ExternalData.Common.CommonUtility;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    public static class PersonalInformationMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonalInformationMapper));

        /// <summary>
        /// Code-to-name table. It stays null until a LoadGemeenten call parses the whole resource.
        /// </summary>
        private static Dictionary<int, string> gemeenten;

        /// <summary>
        /// person and npsPerson must both be non-null, since every step dereferences them without
        /// checks.
        /// </summary>
        public static void MapDetails(PersonDto person, NPSNININGbasis npsPerson)
        {
            MapStufBaseDetail(person, npsPerson);

            MapNameInformation(person, npsPerson);

            MapBirthDetail(person, npsPerson);

            MapOtherInformation(person, npsPerson);

            MapContact(person, npsPerson);

            person.ConstructPersonSalutation();
        }

        private static void MapStufBaseDetail(PersonDto person, NPSNININGbasis npsPerson)
        {
            Logger.Debug("Mapping StUF base information");

            // Keys are copied only when non-empty, keeping whatever value the DTO already had.
            // ManipulationType below, by contrast, is always overwritten.
            if (!string.IsNullOrEmpty(npsPerson.entiteittype))
            {
                person.EntityType = npsPerson.entiteittype;
                Logger.DebugFormat("EntityType={0}", person.EntityType);
            }

            if (!string.IsNullOrEmpty(npsPerson.sleutelVerzendend))
            {
                person.KeySender = npsPerson.sleutelVerzendend;
            }
            Logger.DebugFormat("KeySender={0}", person.KeySender);

            if (!string.IsNullOrEmpty(npsPerson.sleutelOntvangend))
            {
                person.ItemKey = npsPerson.sleutelOntvangend;
                Logger.DebugFormat("ItemKey={0}", person.ItemKey);
            }

            person.ManipulationType = npsPerson.verwerkingssoort.ToString();
            Logger.DebugFormat("ManipulationType={0}", person.ManipulationType);
        }

        private static void MapNameInformation(PersonDto person, NPSNININGbasis prsObject)
        {
            if (prsObject.geslachtsnaam != null)
            {
                person.Surname = prsObject.geslachtsnaam.GetValue(string.Empty);
                Logger.DebugFormat("Surname={0}", person.Surname);

                // FamilyName and FullName both start as the plain surname; nothing here adds first
                // names or a prefix to FullName.
                person.FamilyName = person.Surname;
                Logger.DebugFormat("FamilyName {0}", person.FamilyName);

                person.FullName = person.Surname;
                Logger.DebugFormat("FullName {0}", person.FullName);
            }

            if (prsObject.voornamen != null)
            {
                person.FirstNames = prsObject.voornamen.GetValue(string.Empty);
                Logger.DebugFormat("FirstName {0}", prsObject.voornamen.Value);
            }

            if (prsObject.voorletters != null)
            {
                person.FirstLetters = prsObject.voorletters.GetValue(string.Empty);
            }

            // Runs whether or not voorletters was present, after FirstNames and FirstLetters have
            // been mapped.
            person.ConstructFirstLetters();
            Logger.DebugFormat("FirstLetters {0}", person.FirstLetters);

            if (prsObject.voorvoegselGeslachtsnaam != null)
            {
                person.Prefix = prsObject.voorvoegselGeslachtsnaam.GetValue(string.Empty);
                Logger.DebugFormat("Prefix {0}", person.Prefix);
                // The prefix is mirrored into FamilyNamePrefix only when voorvoegselGeslachtsnaam
                // is present.
                person.FamilyNamePrefix = person.Prefix;
            }

        }

        private static void MapBirthDetail(PersonDto person, NPSNININGbasis prsObject)
        {
            if (prsObject.geboortedatum != null)
            {
                person.BirthDay = DateMapper.Getdate(prsObject.geboortedatum);
                Logger.DebugFormat("BirthDay={0}", person.BirthDay);

                // The incomplete-date indicator is stored as its string form only when that text
                // is not blank.
                if (!string.IsNullOrWhiteSpace(prsObject.geboortedatum.indOnvolledigeDatum.ToString()))
                {
                    person.IncompleteDOBIndication = prsObject.geboortedatum.indOnvolledigeDatum.ToString();
                    Logger.DebugFormat("IncompleteDOBIndication={0}", person.IncompleteDOBIndication);
                }
            }

            if (prsObject.inpgeboorteplaats != null && prsObject.inpgeboorteplaats.Value != null)
            {
                person.BirthPlace = prsObject.inpgeboorteplaats.Value;
            }
            // A numeric birth place is treated as a code and replaced by the table's name; for
            // example, "123" becomes the name stored under 123. An unlisted code becomes
            // "Onbekend", a load failure leaves an empty string, and non-numeric text is kept as
            // given.
            if (person.BirthPlace != null && int.TryParse(person.BirthPlace, out int gemeenteCode))
            {
                Logger.DebugFormat("gemeenteCode={0}", gemeenteCode);
                person.BirthPlace = GetGemeente(gemeenteCode);
            }
            Logger.DebugFormat("BirthPlace={0}", person.BirthPlace);
        }

        private static void MapOtherInformation(PersonDto person, NPSNININGbasis prsObject)
        {
            if (prsObject.inpindicatieGeheim != null)
            {
                // A present element maps Item7 to 7 and any other value to 0, while an absent
                // element sets null, so there are three possible outcomes.
                int? value = 0;

                Logger.DebugFormat("IndicateSecret Stuf Value={0}", prsObject.inpindicatieGeheim.Value);
                if (prsObject.inpindicatieGeheim.Value == IndicatieGeheim.Item7)
                {
                    value = 7;
                }

                person.IndicateSecret = value;
                Logger.DebugFormat("IndicateSecret={0}", person.IndicateSecret);
            }
            else
            {
                person.IndicateSecret = null;
            }

            if (prsObject.geslachtsaanduiding != null)
            {
                bool IsValidGender = true;

                // With a no-value marker, only NietVanToepassing and NietOpgegeven still produce a
                // Sex, passing Onbekend as the GetValue fallback. Any other marker leaves Sex
                // unchanged.
                if (prsObject.geslachtsaanduiding.noValueSpecified)
                {
                    IsValidGender = prsObject.geslachtsaanduiding.noValue == NoValue.NietVanToepassing || prsObject.geslachtsaanduiding.noValue == NoValue.NietOpgegeven;
                }

                if (IsValidGender)
                {
                    person.Sex = PersonExtension.ParseGender(prsObject.geslachtsaanduiding.GetValue(Geslachtsaanduiding.Onbekend).ToString());
                }

                Logger.DebugFormat("Sex={0}", person.Sex);
            }
            else
            {
                person.Sex = null;
            }

            if (prsObject.overlijdensdatum != null)
            {
                person.DateOfDeath = DateMapper.Getdate(prsObject.overlijdensdatum);
                Logger.DebugFormat("DateOfDeath={0}", person.DateOfDeath);
            }

            if (prsObject.inpanummer != null)
            {
                person.AdministrativeNumber = prsObject.inpanummer.GetValue(string.Empty);
                Logger.DebugFormat("AdministrativeNumber={0}", person.AdministrativeNumber);
            }

            if (prsObject.Items != null && prsObject.Items.Any())
            {
                // Only the first BSNe among Items is used, and it passes through ConvertToValidBSN
                // before being stored. BsnNumber is untouched when Items holds none.
                var bsn = prsObject.Items.OfType<BSNe>().FirstOrDefault();

                if (bsn != null)
                {
                    person.BsnNumber = ExternalData_Common_Utility.ConvertToValidBSN(bsn.Value);
                }

                Logger.DebugFormat("BsnNumber={0}", person.BsnNumber);
            }

            if (prsObject.adellijkeTitelPredikaat != null)
            {
                // If TryGetValue fails, NobleTitlePredicate keeps its earlier value; the same
                // holds for IndicationNameUse below.
                if (prsObject.adellijkeTitelPredikaat.TryGetValue(out AdellijkeTitelPredikaat adellijkeTitelPredikaat))
                {
                    person.NobleTitlePredicate = adellijkeTitelPredikaat.ToString();
                }
                Logger.DebugFormat("NobleTitlePredicate={0}", person.NobleTitlePredicate);
            }

            if (prsObject.aanduidingNaamgebruik != null)
            {
                if (prsObject.aanduidingNaamgebruik.TryGetValue(out AanduidingNaamgebruik aanduidingNaamgebruik))
                {
                    person.IndicationNameUse = aanduidingNaamgebruik.ToString();
                }
                Logger.DebugFormat("IndicationNameUse={0}", person.IndicationNameUse);
            }

            if (prsObject.inpgemeenteVanInschrijving != null && prsObject.inpgemeenteVanInschrijving.Value != null)
            {
                person.ExtraMuncipalityCode = prsObject.inpgemeenteVanInschrijving.Value.ToString();
                Logger.DebugFormat("inpgemeenteVanInschrijving={0}", person.ExtraMuncipalityCode);
            }

            if (prsObject.ingindicatieGezagMinderjarige != null)
            {
                person.Authority = prsObject.ingindicatieGezagMinderjarige.ToAuthority();
                Logger.DebugFormat("Authority={0}", person.Authority);
            }

            if (prsObject.ingindicatieCurateleRegister != null)
            {
                // IsUnderGuardianship is true whenever the element is present without a no-value
                // marker, whatever its value. An absent element leaves the field untouched.
                person.IsUnderGuardianship = !prsObject.ingindicatieCurateleRegister.noValueSpecified;
                Logger.DebugFormat("Is Under Guardianship= '{0}'", person.IsUnderGuardianship);
            }

            // MaritalStatus is set only when TryGetValue yields a value and no no-value marker is
            // set; otherwise it keeps its earlier value.
            if (prsObject.inpburgerlijkeStaat.TryGetValue(out BurgerlijkeStaat burgerlijkeStaat) && !prsObject.inpburgerlijkeStaat.noValueSpecified)
            {
                person.MaritalStatus = GetMaritalStatus(prsObject.inpburgerlijkeStaat.Value);
                Logger.DebugFormat("Marital Status= {0}", person.MaritalStatus);
            }

        }

        /// <summary>
        /// Maps each listed StUF marital state to the DTO enum. Geregistreerd and
        /// GescheidenGeregistreerd map to differently named partnership members, and any state not
        /// listed gives null.
        /// </summary>
        private static MaritalStatus? GetMaritalStatus(BurgerlijkeStaat burgerlijkeStaat)
        {
            switch (burgerlijkeStaat)
            {
                case BurgerlijkeStaat.Verweduwd:
                    return MaritalStatus.Verweduwd;

                case BurgerlijkeStaat.Ongehuwd:
                    return MaritalStatus.Ongehuwd;
                
                case BurgerlijkeStaat.Gescheiden:
                    return MaritalStatus.Gescheiden;

                case BurgerlijkeStaat.GescheidenInGemeenschap:
                    return MaritalStatus.GescheidenInGemeenschap;

                case BurgerlijkeStaat.Gehuwd:
                    return MaritalStatus.Gehuwd;

                case BurgerlijkeStaat.Geregistreerd:
                    return MaritalStatus.GeregistreerdPartnerschap;
                
                case BurgerlijkeStaat.GescheidenGeregistreerd:
                    return MaritalStatus.OntbondenGeregistreerdPartnerschap;
                
                case BurgerlijkeStaat.NietGehuwd:
                    return MaritalStatus.NietGehuwd;

                default:
                    return null;

            }
        }

        private static void MapContact(PersonDto person, NPSNININGbasis prsObject)
        {
            if (prsObject.subemailadres != null && prsObject.subemailadres.Value != null)
            {
                person.EmailAddress = prsObject.subemailadres.Value;
            }
            // The email is logged even when unset, while the phone number is set and logged only
            // when present.
            Logger.DebugFormat("EmailAddress={0}", person.EmailAddress);

            if (prsObject.subtelefoonnummer != null && prsObject.subtelefoonnummer.Value != null)
            {
                person.PhoneNumber = prsObject.subtelefoonnummer.Value;
                Logger.DebugFormat("PhoneNumber={0}", person.PhoneNumber);
            }
        }

        /// <summary>
        /// Returns the name for a code, or "Onbekend" when the table lacks the code or could not be
        /// loaded. If loading or lookup throws, it logs the exception and returns an empty string.
        /// </summary>
        private static string GetGemeente(int code)
        {
            var gemeente = string.Empty;
            try
            {
                // Loads lazily on first use. If the resource is missing or fails to parse,
                // gemeenten stays null and each later call repeats the attempt.
                if (gemeenten == null)
                {
                    LoadGemeenten();
                }
                if (gemeenten != null && gemeenten.ContainsKey(code))
                {
                    gemeente = gemeenten[code];
                }
                else
                {
                    gemeente = "Onbekend";
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error occured while Loading Gemeenten.");
                Logger.Error(ex);
            }
            return gemeente;
        }

        /// <summary>
        /// Extension method to convert a StUF authority indicator
        /// to the Authority enum type.
        /// </summary>
        /// <param name="personAuthority">StUF authority indicator value.</param>
        /// <returns>Authority indicator as Nullable Authority Type.</returns>
        private static Authority? ToAuthority(this IndicatieGezage personAuthority)
        {
            Authority? authority = default;

            if (personAuthority != null && !personAuthority.noValueSpecified)
            {
                // Names are matched case-insensitively; a value with no Authority member of the
                // same name gives null.
                if (Enum.TryParse(personAuthority.Value.ToString(), true, out Authority parsedAuthority))
                {
                    authority = parsedAuthority;
                }
            }

            return authority;
        }

        private static void LoadGemeenten()
        {
            // The CSV is read as an embedded resource of the assembly containing PersonMapper. If
            // the stream is null, nothing is loaded.
            var compiledAssembly = typeof(PersonMapper).Assembly;
            var resourceStream = compiledAssembly.GetManifestResourceStream("Dorneno.Integrations.ExternalData.Mappers.StUFBG.Tabel33_Gemeenten.csv");
            if (resourceStream != null)
            {
                using (var reader = new StreamReader(resourceStream))
                {
                    // Discards the first line as a header.
                    reader.ReadLine();
                    var loaded = new Dictionary<int, string>();
                    while (!reader.EndOfStream)
                    {
                        var line = reader.ReadLine();
                        if (line != null)
                        {
                            // Each line must hold at least two comma-separated fields, each
                            // wrapped in one character on both sides, with no commas inside a
                            // field. For example, "123","Name" yields key 123 and value Name.
                            var data = line.Split(',');
                            var code = data[0].Substring(1, data[0].Length - 2);
                            var plaats = data[1].Substring(1, data[1].Length - 2);
                            // A repeated code, a non-numeric code or a line with too few fields
                            // throws here. The exception reaches GetGemeente's catch, and the
                            // partly filled dictionary is discarded.
                            loaded.Add(int.Parse(code, CultureInfo.InvariantCulture), plaats);
                        }
                    }
                    // The table is assigned only after the whole file has parsed, so the static
                    // field never holds a partial table.
                    gemeenten = loaded;
                }
            }
        }
    }
}
