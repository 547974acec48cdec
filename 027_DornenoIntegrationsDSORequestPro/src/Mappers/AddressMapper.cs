/*
 * Copies address and contact data from the DSO entity types into a caller's field dictionary,
 * which the person and company mappers use to build REST API items. The public methods decide
 * which address variant applies and pass the work to private helpers for domestic, deviating
 * (Postbus or Antwoordnummer) and foreign addresses. Every key is written with Dictionary.Add, so
 * a key may appear only once per dictionary; a second Add of the same key throws
 * ArgumentException. Company calls put "Mailing" in front of domestic keys, visiting addresses use
 * "Visit" keys, and GetAddress joins the non-blank parts of an address into one line separated by
 * spaces.
 */
using System.Collections.Generic;
using System.Linq;
using Dorneno.Diagnostics;
using Dorneno.Integrations.DSO.Entities;

namespace Dorneno.Integrations.DSO.RequestProcessor.Mappers
{
    public class AddressMapper : IAddressMapper
    {
        /// <summary>
        /// Each mapped value, including email and phone, is written to this logger at Debug level.
        /// </summary>
        private readonly ILog<AddressMapper> _logger;

        public AddressMapper(ILog<AddressMapper> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The checks are only against null, so an empty email or phone string is still added. The
        /// address methods differ here, because they skip empty values with IsNullOrEmpty.
        /// </summary>
        public void MapContactDetails(Dictionary<string, object> fields, BaseAddress address)
        {
            _logger.Debug("MapContactDetails:Starts");

            //Persoon/Niet-Natuurlijk Persoon/Initiatiefnemer
            if (address.Emailadres != null)
            {
                fields.Add("SecondaryEmailAddress", address.Emailadres);
                _logger.Debug($"SecondaryEmailAddress:'{address.Emailadres}'");
            }

            if (address.Telefoonnummer != null)
            {
                fields.Add("SecondaryPhonenumber", address.Telefoonnummer);
                _logger.Debug($"SecondaryPhonenumber:'{address.Telefoonnummer}'");
            }

            _logger.Debug("MapContactDetails:Ends");
        }

        /// <summary>
        /// A domestic address takes precedence: AfwijkendAdres is mapped only when BinnenlandsAdres
        /// is null. The foreign address is checked on its own, so one correspondence address can
        /// produce both domestic keys and ForeignAddress. isCompany is passed through to choose the
        /// "Mailing" prefix. Persons use the default false and get plain keys such as "StreetName".
        /// </summary>
        public void MapCorrespondentieAdres(Dictionary<string, object> fields, ContactAdres correspondentieAdres, bool isCompany = false)
        {
            _logger.Debug("Map(CorrespondentieAdres): Starts");

            if (correspondentieAdres.BinnenlandsAdres != null)
            {
                MapBinnenlandsAdress(fields, correspondentieAdres.BinnenlandsAdres, isCompany);
            }
            else if (correspondentieAdres.AfwijkendAdres != null)
            {
                MapAfwijkendAdres(fields, correspondentieAdres.AfwijkendAdres, isCompany);
            }

            if (correspondentieAdres.BuitenlandsAdres != null)
            {
                MapBuitenlandsAdres(fields, correspondentieAdres.BuitenlandsAdres);
            }

            _logger.Debug("Map(CorrespondentieAdres): Ends");
        }

        /// <summary>
        /// The key names are fixed with a "Visit" prefix, and the joined line goes to
        /// VisitMailAddress. A visiting address therefore never writes the keys that a
        /// correspondence address writes into the same dictionary.
        /// </summary>
        public void MapVerblijfsAdres(Dictionary<string, object> fields, BinnenlandsAdres verblijfsadres)
        {
            _logger.Debug("Map(Verblijfsadres): Starts");

            if (!string.IsNullOrEmpty(verblijfsadres.Huisletter))
            {
                fields.Add("VisitHouseLetter", verblijfsadres.Huisletter);
                _logger.Debug($"VisitHouseLetter:'{verblijfsadres.Huisletter}'");
            }

            if (!string.IsNullOrEmpty(verblijfsadres.Huisnummer))
            {
                fields.Add("VisitHouseNumber", verblijfsadres.Huisnummer);
                _logger.Debug($"VisitHouseNumber:'{verblijfsadres.Huisnummer}'");
            }

            if (!string.IsNullOrEmpty(verblijfsadres.HuisnummerToevoeging))
            {
                fields.Add("VisitHouseNumberAddition", verblijfsadres.HuisnummerToevoeging);
                _logger.Debug($"VisitHouseNumberAddition:'{verblijfsadres.HuisnummerToevoeging}'");
            }

            if (!string.IsNullOrEmpty(verblijfsadres.Postcode))
            {
                fields.Add("VisitZipcode", verblijfsadres.Postcode);
                _logger.Debug($"VisitZipcode:'{verblijfsadres.Postcode}'");
            }

            if (!string.IsNullOrEmpty(verblijfsadres.Straatnaam))
            {
                fields.Add("VisitStreetName", verblijfsadres.Straatnaam);
                _logger.Debug($"VisitStreetName:'{verblijfsadres.Straatnaam}'");
            }

            if (!string.IsNullOrEmpty(verblijfsadres.Woonplaatsnaam))
            {
                fields.Add("VisitCity", verblijfsadres.Woonplaatsnaam);
                _logger.Debug($"VisitCity:'{verblijfsadres.Woonplaatsnaam}'");
            }

            // The combined line follows GetAddress order, which is street, number, letter,
            // addition. For example, "Dorpsstraat", "12", "A" and an empty addition give
            // "Dorpsstraat 12 A".
            var mailingAddress = GetAddress(verblijfsadres.Straatnaam, verblijfsadres.Huisnummer, verblijfsadres.Huisletter, verblijfsadres.HuisnummerToevoeging);
            // GetAddress skips blank parts, but the field checks above use IsNullOrEmpty. A street
            // made only of spaces is therefore added as VisitStreetName but left out of this line.
            // When every part is blank the line is empty and no key is added.
            if (!string.IsNullOrEmpty(mailingAddress))
            {
                fields.Add("VisitMailAddress", mailingAddress);
                _logger.Debug($"VisitMailAddress:'{mailingAddress}'");
            }

            _logger.Debug("Map(Verblijfsadres): Ends");
        }

        /// <summary>
        /// This writes the same ForeignAddress key as a foreign correspondence address or a foreign
        /// branch location. Only one of these may be mapped into a given dictionary.
        /// </summary>
        public void MapVerblijfsAdresBuitenland(Dictionary<string, object> fields, BuitenlandsAdres verblijfsadresBuitenland)
        {
            _logger.Debug("Map(VerblijfsadresBuitenland): Starts");

            MapBuitenlandsAdres(fields, verblijfsadresBuitenland);

            _logger.Debug("Map(VerblijfsadresBuitenland): Ends");
        }

        /// <summary>
        /// The post address, location address and foreign location are each mapped when present.
        /// The post address and the location address both use "Mailing" keys and MailAddress. If a
        /// branch has both kinds of domestic address, only the post address is mapped.
        /// </summary>
        public void MapVestiging(Dictionary<string, object> fields, Vestiging vestiging)
        {
            _logger.Debug("Map(Vestiging): Starts");

            // Map ContactAdres if available
            if (vestiging.PostAdres != null)
            {
                MapCorrespondentieAdres(fields, vestiging.PostAdres, true);
            }

            // Because of the null-conditional checks, a missing PostAdres counts as having neither
            // a domestic nor a deviating part, so the location address is mapped in that case.
            // Example: a PostAdres holding only a BuitenlandsAdres, together with a
            // LocatieAdresVestiging, gives ForeignAddress from the post address and the Mailing
            // keys plus MailAddress from the location.
            if (vestiging.LocatieAdresVestiging != null && vestiging.PostAdres?.BinnenlandsAdres == null && vestiging.PostAdres?.AfwijkendAdres == null)
            {
                MapBinnenlandsAdress(fields, vestiging.LocatieAdresVestiging, true);
            }

            if (vestiging.LocatieAdresBuitenland != null)
            {
                MapBuitenlandsAdres(fields, vestiging.LocatieAdresBuitenland);
            }

            // Map other details
            if (!string.IsNullOrEmpty(vestiging.VestigingsNummer))
            {
                // This literal holds the same text as CompanyNHR.ChamberOfCommerceSubNumber.
                fields.Add("ChamberOfCommerceSubNumber", vestiging.VestigingsNummer);
                _logger.Debug($"ChamberOfCommerceSubNumber/VestigingsNummer:'{vestiging.VestigingsNummer}'");
            }

            _logger.Debug("Map(Vestiging): Ends");
        }

        /// <summary>
        /// Domestic helper shared by correspondence mapping and branch mapping. When isCompany is
        /// true, every key except MailAddress gets the "Mailing" prefix, for example
        /// "MailingZipcode". MailAddress has no prefix for either persons or companies, so two
        /// domestic addresses mapped into one dictionary would both write it.
        /// </summary>
        private void MapBinnenlandsAdress(Dictionary<string, object> retValue, BinnenlandsAdres binnenlandsAdres, bool isCompany = false)
        {
            _logger.Debug("Map(BinnenlandsAdres): Starts");

            var prefix = string.Empty;
            if (isCompany)
            {
                prefix = "Mailing";
            }

            if (!string.IsNullOrEmpty(binnenlandsAdres.Huisletter))
            {
                retValue.Add(prefix + "HouseLetter", binnenlandsAdres.Huisletter);
                _logger.Debug($"HouseLetter:'{binnenlandsAdres.Huisletter}'");
            }

            if (!string.IsNullOrEmpty(binnenlandsAdres.Huisnummer))
            {
                retValue.Add(prefix + "HouseNumber", binnenlandsAdres.Huisnummer);
                _logger.Debug($"HouseNumber:'{binnenlandsAdres.Huisnummer}'");
            }

            if (!string.IsNullOrEmpty(binnenlandsAdres.HuisnummerToevoeging))
            {
                retValue.Add(prefix + "HouseNumberAddition", binnenlandsAdres.HuisnummerToevoeging);
                _logger.Debug($"HouseNumberAddition:'{binnenlandsAdres.HuisnummerToevoeging}'");
            }

            if (!string.IsNullOrEmpty(binnenlandsAdres.Postcode))
            {
                retValue.Add(prefix + "Zipcode", binnenlandsAdres.Postcode);
                _logger.Debug($"Zipcode:'{binnenlandsAdres.Postcode}'");
            }

            if (!string.IsNullOrEmpty(binnenlandsAdres.Straatnaam))
            {
                retValue.Add(prefix + "StreetName", binnenlandsAdres.Straatnaam);
                _logger.Debug($"StreetName:'{binnenlandsAdres.Straatnaam}'");
            }

            if (!string.IsNullOrEmpty(binnenlandsAdres.Woonplaatsnaam))
            {
                retValue.Add(prefix + "City", binnenlandsAdres.Woonplaatsnaam);
                _logger.Debug($"City:'{binnenlandsAdres.Woonplaatsnaam}'");
            }

            // Example: Straatnaam "Kerkweg", Huisnummer "5", no Huisletter and
            // HuisnummerToevoeging "bis" give "Kerkweg 5 bis". The missing letter is dropped and
            // does not leave a double space.
            var mailingAddress = GetAddress(binnenlandsAdres.Straatnaam, binnenlandsAdres.Huisnummer, binnenlandsAdres.Huisletter, binnenlandsAdres.HuisnummerToevoeging);
            if (!string.IsNullOrEmpty(mailingAddress))
            {
                retValue.Add("MailAddress", mailingAddress);
                _logger.Debug($"MailAddress:'{mailingAddress}'");
            }

            _logger.Debug("Map(BinnenlandsAdres): Ends");
        }

        /// <summary>
        /// Maps a Postbus or Antwoordnummer address. Such an address has no street, so the address
        /// type supplies the street name. The number, postcode and city use the same prefixed keys
        /// as a domestic address.
        /// </summary>
        private void MapAfwijkendAdres(Dictionary<string, object> retValue, AfwijkendAdres afwijkendAdres, bool isCompany = false)
        {
            _logger.Debug("Map(AfwijkendAdres): Starts");

            var prefix = string.Empty;
            if (isCompany)
            {
                prefix = "Mailing";
            }

            string streetValue = string.Empty;
            switch (afwijkendAdres.AdresType)
            {
                case AdresType.PostbusNummer:
                    streetValue = "Postbus";
                    break;
                case AdresType.Antwoordnummer:
                    streetValue = "Antwoordnummer";
                    break;
            }

            // StreetName is always added, even when empty. For any AdresType other than the two
            // cases above, streetValue stays string.Empty and is still written, unlike the other
            // fields here, which are skipped when empty.
            retValue.Add(prefix + "StreetName", streetValue);
            _logger.Debug($"StreetName:'{streetValue}'");

            if (!string.IsNullOrEmpty(afwijkendAdres.Nummer))
            {
                retValue.Add(prefix + "HouseNumber", afwijkendAdres.Nummer);
                _logger.Debug($"HouseNumber:'{afwijkendAdres.Nummer}'");
            }

            if (!string.IsNullOrEmpty(afwijkendAdres.Postcode))
            {
                retValue.Add(prefix + "Zipcode", afwijkendAdres.Postcode);
                _logger.Debug($"Zipcode:'{afwijkendAdres.Postcode}'");
            }

            if (!string.IsNullOrEmpty(afwijkendAdres.Woonplaatsnaam))
            {
                retValue.Add(prefix + "City", afwijkendAdres.Woonplaatsnaam);
                _logger.Debug($"City:'{afwijkendAdres.Woonplaatsnaam}'");
            }

            // Nummer is passed in the third slot and both null slots are dropped, so the text is
            // the type word followed by the number. Example: PostbusNummer with Nummer "123" gives
            // "Postbus 123". An unmatched type with Nummer "123" gives just "123".
            var mailingAddress = GetAddress(streetValue, null, afwijkendAdres.Nummer, null);
            if (!string.IsNullOrEmpty(mailingAddress))
            {
                retValue.Add("MailAddress", mailingAddress);
                _logger.Debug($"MailAddress:'{mailingAddress}'");
            }

            _logger.Debug("Map(AfwijkendAdres): Ends");
        }

        private void MapBuitenlandsAdres(Dictionary<string, object> retValue, BuitenlandsAdres buitenlandsAdres)
        {
            _logger.Debug("Map(BuitenlandsAdres): Starts");

            var foreignAddress = GetAddress(buitenlandsAdres.AdresBuitenland1,
                                            buitenlandsAdres.AdresBuitenland2,
                                            buitenlandsAdres.AdresBuitenland3,
                                            buitenlandsAdres.Land);
            // ForeignAddress is added even when all four parts are blank and the value is an empty
            // string. It never takes the "Mailing" prefix. Example: lines "Rue 1", " " and "Paris"
            // with Land "FR" give "Rue 1 Paris FR", because the line holding only a space is
            // skipped.
            retValue.Add("ForeignAddress", foreignAddress);
            _logger.Debug($"ForeignAddress:'{foreignAddress}'");

            _logger.Debug("Map(BuitenlandsAdres): Ends");
        }
        /// <summary>
        /// Joins the non-blank arguments in the order given, with single spaces. It returns
        /// string.Empty, never null, when nothing is left. Both null parts and parts made only of
        /// whitespace are dropped. The null-conditional also handles a null array passed in place
        /// of separate arguments.
        /// </summary>
        private string GetAddress(params string[] parameters)
        {
            var mailAddress = string.Empty;
            var parts = parameters?.Where(p => !string.IsNullOrWhiteSpace(p));
            if (parts != null && parts.Any())
            {
                mailAddress = string.Join(" ", parts);
            }

            return mailAddress;
        }
    }
}
