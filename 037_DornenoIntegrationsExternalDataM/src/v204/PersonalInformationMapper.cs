/*
 * Copies the fields of one StUF-BG PRSfund person record onto a PersonDto. MapDetails runs the
 * field groups in a fixed order and ends with ConstructPersonSalutation, after the names, sex and
 * other values have been written. Each group mostly writes a field only when its source element is
 * present, leaving any earlier value otherwise. Numeric birth places are turned into municipality
 * names through a table read from an embedded CSV resource and cached in a static field for later
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.StUF.BG.v0204;
using Dorneno.Integrations.StUF.Extention;
using log4net;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    public static class PersonalInformationMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PersonalInformationMapper));
        /// <summary>
        /// Code-to-name cache. It is null until LoadGemeenten succeeds and stays null when the
        /// resource is missing or a row fails to parse, so each later lookup retries the load.
        /// </summary>
        private static Dictionary<int, string> gemeenten;

        /// <summary>
        /// prsObject must not be null, because the group methods dereference it directly.
        /// </summary>
        public static void MapDetails(PersonDto person, PRSfund prsObject)
        {
            MapStufBaseDetail(person, prsObject);
            MapNameInformation(person, prsObject);
            MapBirthDetail(person, prsObject);
            MapOtherInformation(person, prsObject);
            MapContact(person, prsObject);
            person.ConstructPersonSalutation();
        }

        private static void MapContact(PersonDto person, PRSfund prsObject)
        {
            // Only the first email address and the first phone number are used; further entries
            // are ignored.
            if (prsObject.emailAdres != null && prsObject.emailAdres.Any() && prsObject.emailAdres[0] != null)
            {
                person.EmailAddress = prsObject.emailAdres[0].Value;
                Logger.DebugFormat("EmailAddress={0}", person.EmailAddress);
            }

            if (prsObject.telefoonnummer != null && prsObject.telefoonnummer.Length != 0)
            {
                person.PhoneNumber = prsObject.telefoonnummer[0].Value;
                Logger.DebugFormat("PhoneNumber={0}", person.PhoneNumber);
            }
        }

        private static void MapBirthDetail(PersonDto person, PRSfund prsObject)
        {
            if (prsObject.geboortedatum != null)
            {
                // BirthDay is overwritten only when geboortedatum is present, and the conversion
                // is left to DateMapper.Getdate, which DateOfDeath uses too.
                person.BirthDay = DateMapper.Getdate(prsObject.geboortedatum);
                Logger.DebugFormat("BirthDay={0}", person.BirthDay);
            }

            // When geboorteplaats is absent, BirthPlace keeps its prior value, and that value
            // still goes through the code lookup below.
            if (prsObject.geboorteplaats != null)
            {
                if (prsObject.geboorteplaats.Value != null)
                    person.BirthPlace = prsObject.geboorteplaats.Value;
            }

            int gemeenteCode;
            // A purely numeric place is treated as a municipality code: "0012" parses to 12 and is
            // replaced by the table's name. The result is "Onbekend" when the code is not listed,
            // or an empty string when loading threw.
            if (person.BirthPlace != null && int.TryParse(person.BirthPlace, out gemeenteCode))
            {
                Logger.DebugFormat("gemeenteCode={0}", gemeenteCode);
                person.BirthPlace = GetGemeente(gemeenteCode);
            }

            Logger.DebugFormat("BirthPlace={0}", person.BirthPlace);
        }

        private static void MapNameInformation(PersonDto person, PRSfund prsObject)
        {
            if (prsObject.geslachtsnaam != null)
            {
                // GetValue is given string.Empty as its fallback, and the one result is copied to
                // Surname, FamilyName and FullName alike.
                person.Surname = prsObject.geslachtsnaam.GetValue(string.Empty);
                Logger.DebugFormat("Surname={0}", person.Surname);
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
            // Called in every case, after FirstNames and any FirstLetters have been set.
            person.ConstructFirstLetters();
            Logger.DebugFormat("FirstLetters {0}", person.FirstLetters);

            if (prsObject.voorvoegselGeslachtsnaam != null)
            {
                person.Prefix = prsObject.voorvoegselGeslachtsnaam.GetValue(string.Empty);
                Logger.DebugFormat("Prefix {0}", person.Prefix);
                // FamilyNamePrefix mirrors Prefix only when the source prefix exists.
                person.FamilyNamePrefix = person.Prefix;
            }
        }

        private static void MapStufBaseDetail(PersonDto person, PRSfund prsObject)
        {
            Logger.Debug("Mapping StUF base information");
            // Keys and entity type are copied only when non-empty, so an empty source string keeps
            // any value already on the DTO. ManipulationType, by contrast, is overwritten on every
            // call.
            if (!string.IsNullOrEmpty(prsObject.soortEntiteit))
            {
                person.EntityType = prsObject.soortEntiteit;
                Logger.DebugFormat("EntityType={0}", person.EntityType);
            }

            if (!string.IsNullOrEmpty(prsObject.sleutelVerzendend))
            {
                person.KeySender = prsObject.sleutelVerzendend;
            }

            Logger.DebugFormat("KeySender={0}", person.KeySender);

            if (!string.IsNullOrEmpty(prsObject.sleutelOntvangend))
            {
                person.ItemKey = prsObject.sleutelOntvangend;
                Logger.DebugFormat("ItemKey={0}", person.ItemKey);
            }

            person.ManipulationType = prsObject.verwerkingssoort.ToString();
            Logger.DebugFormat("ItemKey={0}", person.EntityType);
        }

        private static void MapOtherInformation(PersonDto person, PRSfund prsObject)
        {
            if (prsObject.indicatieGeheim != null)
            {
                int indicateSecret;
                // A present indicator that is not an integer becomes 0. An absent one sets
                // IndicateSecret to null, so this field is written on every call.
                if (!int.TryParse(prsObject.indicatieGeheim.Value, out indicateSecret))
                {
                    indicateSecret = 0;
                }

                person.IndicateSecret = indicateSecret;
                Logger.DebugFormat("IndicateSecret={0}", person.IndicateSecret);
            }
            else
            {
                person.IndicateSecret = null;
            }

            if (prsObject.geslachtsaanduiding != null)
            {
                // Sex is mapped when no noValue is flagged, or when the flag is geenWaarde or
                // waardeOnbekend; in those cases GetValue receives M as its fallback. Any other
                // noValue kind leaves Sex untouched.
                var isNoValueNull = true;
                if (prsObject.geslachtsaanduiding.noValueSpecified)
                {
                    isNoValueNull = prsObject.geslachtsaanduiding.noValue == NoValue.geenWaarde || prsObject.geslachtsaanduiding.noValue == NoValue.waardeOnbekend;
                }

                if (isNoValueNull)
                {
                    person.Sex = prsObject.geslachtsaanduiding.GetValue(Geslachtsaanduiding.M).ToString().ParseGender();
                }
                Logger.DebugFormat("Sex={0}", person.Sex);
            }

            if (prsObject.datumOverlijden != null)
            {
                person.DateOfDeath = DateMapper.Getdate(prsObject.datumOverlijden);
                Logger.DebugFormat("DateOfDeath={0}", person.DateOfDeath);
            }

            if (prsObject.anummer != null)
            {
                person.AdministrativeNumber = prsObject.anummer.GetValue<string>(string.Empty);
                Logger.DebugFormat("AdministrativeNumber={0}", person.AdministrativeNumber);
            }

            if (prsObject.bsnnummer != null)
            {
                person.BsnNumber = CommonUtility.ConvertToValidBSN(prsObject.bsnnummer.GetValue<string>(string.Empty));
                Logger.DebugFormat("BsnNumber={0}", person.BsnNumber);
            }

            if (prsObject.adellijkeTitelPredikaat != null)
            {
                person.NobleTitlePredicate = prsObject.adellijkeTitelPredikaat.GetValue<string>(string.Empty);
                Logger.DebugFormat("NobleTitlePredicate={0}", person.NobleTitlePredicate);
            }

            if (prsObject.aanduidingNaamgebruik != null)
            {
                AanduidingNaamgebruik indicationNameUse;
                // IndicationNameUse stays unchanged when no enum value is obtained, and the log
                // line then shows the earlier value.
                if (prsObject.aanduidingNaamgebruik.TryGetValue(out indicationNameUse))
                {
                    person.IndicationNameUse = indicationNameUse.ToString();
                }
                Logger.DebugFormat("IndicationNameUse={0}", person.IndicationNameUse);
            }

            if (prsObject.codeGemeenteVanInschrijving != null)
            {
                person.ExtraMuncipalityCode = prsObject.codeGemeenteVanInschrijving.GetValue<string>(string.Empty);
                Logger.DebugFormat("ExtraMuncipalityCode={0}", person.ExtraMuncipalityCode);
            }

            if (prsObject.indicatieGezagMinderjarige != null)
            {
                person.Authority = prsObject.indicatieGezagMinderjarige.ToAuthority();
                Logger.DebugFormat("Authority={0}", person.Authority);
            }

            if (prsObject.indicatieCuratelestelling != null)
            {
                // True whenever the element exists without a noValue flag; its actual value is not
                // inspected. An absent element leaves the field unchanged.
                person.IsUnderGuardianship = !prsObject.indicatieCuratelestelling.noValueSpecified;
                Logger.DebugFormat("Is Under Guardianship ='{0}'", person.IsUnderGuardianship);
            }

            string burgerlijkeStaat;
            // Read only through TryGetValue, so MaritalStatus changes only when a value is
            // obtained; an unlisted code then sets it to null.
            if (prsObject.burgerlijkeStaat.TryGetValue(out burgerlijkeStaat))
            {
                person.MaritalStatus = GetMaritalStatus(burgerlijkeStaat);
                Logger.DebugFormat("Marital Status= '{0}'", person.MaritalStatus);
            }
        }
        /// <summary>
        /// Maps the exact strings "0" to "7" onto MaritalStatus members. Any other string,
        /// including padded forms such as "01", returns null.
        /// </summary>
        private static MaritalStatus? GetMaritalStatus(string burgerlijkeStaat)
        {
            switch (burgerlijkeStaat)
            {
                case "0":
                    return MaritalStatus.Gescheiden;
                case "1":
                    return MaritalStatus.Gehuwd;
                case "2":
                    return MaritalStatus.GeregistreerdPartnerschap;
                case "3":
                    return MaritalStatus.Ongehuwd;
                case "4":
                    return MaritalStatus.Verweduwd;
                case "5":
                    return MaritalStatus.Samenlevingscontract;
                case "6":
                    return MaritalStatus.PartnerschapBeeindigd;
                case "7":
                    return MaritalStatus.AchtergeblevenPartner;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Loads the table lazily on first use. Unknown codes give "Onbekend"; an exception during
        /// loading or lookup is logged and yields an empty string.
        /// </summary>
        private static string GetGemeente(int code)
        {
            string gemeente = string.Empty;
            try
            {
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

        private static void LoadGemeenten()
        {
            // The resource is read from the assembly that defines PersonMapper. When it is
            // missing, nothing is loaded and no error is logged here.
            var myStream = typeof(PersonMapper).Assembly.GetManifestResourceStream("Dorneno.Integrations.ExternalData.Mappers.StUFBG.Tabel33_Gemeenten.csv");
            if (myStream != null)
            {
                using (var reader = new StreamReader(myStream))
                {
                    // Skip First Line
                    reader.ReadLine();

                    // The table is published only once every row is read, so a caller sees it whole.
                    var loaded = new Dictionary<int, string>();
                    while (!reader.EndOfStream)
                    {
                        var line = reader.ReadLine();
                        if (line != null)
                        {
                            // Each row holds two quoted fields, and the first and last character
                            // of each are stripped: "12","Abc" gives key 12 and name Abc. A row
                            // with fewer than two fields, an empty field, a non-numeric code or a
                            // duplicate code throws, and the exception reaches the catch in
                            // GetGemeente.
                            var values = line.Split(',');
                            var code = values[0].Substring(1, values[0].Length - 2);
                            var value = values[1].Substring(1, values[1].Length - 2);
                            loaded.Add(int.Parse(code, CultureInfo.InvariantCulture), value);
                        }
                    }
                    gemeenten = loaded;
                }
            }
        }

        /// <summary>
        /// Private extension used by MapOtherInformation. It returns null for an absent element, a
        /// noValue flag, or a value whose text matches no Authority member, and the match ignores
        /// case.
        /// </summary>
        private static Authority? ToAuthority(this PRSfundIndicatieGezagMinderjarige personAuthority)
        {
            Authority? authority = null;
            if (personAuthority != null && !personAuthority.noValueSpecified)
            {
                Authority authorityTemp;
                if (Enum.TryParse(personAuthority.Value.ToString(), true, out authorityTemp))
                {
                    authority = authorityTemp;
                }
            }

            return authority;
        }
    }
}
