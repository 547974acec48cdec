/*
 * Converts StUF-BG 0204 address relations (ADRrelFund and ADRrelKerngegevens) into AddressDto
 * objects and sorts the results into current and historic addresses. GetFirstOrDefaultAddress and
 * GetAllAddresses send each relation through the private GetAddress, which copies the ADR fields
 * in a fixed order of precedence, builds a ValidityPeriod from tijdvakRelatie and then hands the
 * finished DTO to AddressExtension. GetCurrentAddress and GetHistoricAddresses then work on that
 * list and split it by ValidityPeriod.EndDate. The public GetAddress overload does the same field
 * copying for ADRrelKerngegevens, but it has no no-value handling and does not look up extra
 * elements.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Common;
using Dorneno.Integrations.StUF.BG.v0204;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    public static class AddressMapper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddressMapper));

        /// <summary>
        /// Names of entries in ADR.extraElementen. The ADRrelFund mapping reads these first, and a
        /// value found here wins over woonplaatsnaam or straatnaam. The ADRrelKerngegevens overload
        /// never reads them.
        /// </summary>
        public const string ADDRESS_EXTRAELEMENT_CITY = "woonplaatsNaamBAG";
        public const string ADDRESS_EXTRAELEMENT_STREET = "openbareRuimteNaam";

        /// <summary>
        /// Maps only the first relation in the array and ignores any later ones. Returns null when
        /// the array is null or empty.
        /// </summary>
        public static AddressDto GetFirstOrDefaultAddress(this ADRrelFund[] adrRelFund)
        {
            Logger.Debug($"GetFirstOrDefaultAddress:Start");

            AddressDto addressDto = null;
            if (adrRelFund != null && adrRelFund.Any())
            {
                // If the first element is itself null, GetAddress returns a blank AddressDto, not
                // null. If the first element is a no-value entry other than geenWaarde, the result
                // is null.
                addressDto = GetAddress(adrRelFund[0]);
            }
            else
            {
                Logger.Debug("AdrRelFund is null or Empty");
            }

            Logger.Debug($"GetFirstOrDefaultAddress:End");

            return addressDto;
        }

        /// <summary>
        /// Returns a list in every case, and the list is empty when the input is null. Null array
        /// items, and relations that GetAddress turns into null, are left out, so every entry in
        /// the result is non-null.
        /// </summary>
        public static List<AddressDto> GetAllAddresses(this ADRrelFund[] adrRelFund)
        {
            Logger.Debug($"GetAllAddresses:Start");

            var addresses = new List<AddressDto>();

            if (adrRelFund != null)
            {
                foreach (var adrRelFundItem in adrRelFund)
                {
                    if (adrRelFundItem != null)
                    {
                        var address = GetAddress(adrRelFundItem);
                        if (address != null)
                        {
                            addresses.Add(address);
                        }
                    }
                }
            }
            else
            {
                Logger.Debug("AdrRelFund is null or Empty");
            }

            Logger.Debug($"GetAllAddresses:End");

            return addresses;
        }

        /// <summary>
        /// Looks for an open-ended address first and falls back to an empty-address marker. Returns
        /// null when the list is null or nothing matches.
        /// </summary>
        public static AddressDto GetCurrentAddress(this List<AddressDto> addresses)
        {
            AddressDto adr = null;

            if (addresses != null)
            {
                // An address counts as current when its ValidityPeriod exists and its EndDate is
                // null or DateTime.MinValue. If several match, list order decides and the earliest
                // one wins.
                adr = addresses.FirstOrDefault(address => address.ValidityPeriod != null && (address.ValidityPeriod.EndDate == null || address.ValidityPeriod.EndDate == DateTime.MinValue));

                if (adr == null)
                {
                    // GetAddress never sets a ValidityPeriod on the markers it flags IsEmpty, so
                    // the first pass cannot pick them and they can only be found here.
                    adr = addresses.FirstOrDefault(address => address.IsEmpty == true);
                }
            }

            if (adr != null)
            {
                Logger.DebugFormat("Found valid current address. IsEmpty: {0}", adr.IsEmpty);
            }

            return adr;
        }

        /// <summary>
        /// Unlike GetAllAddresses, this returns null rather than an empty list when the input is
        /// null.
        /// </summary>
        public static List<AddressDto> GetHistoricAddresses(this List<AddressDto> addresses)
        {
            List<AddressDto> adresses = null;

            if (addresses != null)
            {
                // Keeps only addresses with a real end date. This is the exact opposite of the
                // first test in GetCurrentAddress, so an address with a ValidityPeriod lands in
                // one group or the other. Addresses without a ValidityPeriod, such as IsEmpty
                // markers, fall in neither group.
                adresses = addresses.Where(adr => adr.ValidityPeriod != null && adr.ValidityPeriod.EndDate != null && adr.ValidityPeriod.EndDate != DateTime.MinValue).ToList();
            }

            return adresses;
        }

        /// <summary>
        /// The result depends on the input. A null relation gives a blank DTO. A geenWaarde
        /// no-value entry gives a DTO with only IsEmpty set. Any other no-value entry gives null. A
        /// relation without ADR gives a blank DTO with no ValidityPeriod. Otherwise the DTO is
        /// filled in fully.
        /// </summary>
        private static AddressDto GetAddress(ADRrelFund adrRelFund)
        {
            AddressDto addressDto = new AddressDto();
            Logger.Debug($"GetAddress: Starts");

            if (adrRelFund != null)
            {
                // When noValueSpecified is set, ADR is not read at all, even if it is present.
                if (adrRelFund.noValueSpecified == true)
                {
                    if (adrRelFund.noValue == NoValue.geenWaarde)
                    {
                        addressDto.IsEmpty = true;
                        Logger.DebugFormat($"Found Empty address.");
                    }
                    else
                    {
                        // GetAllAddresses drops this null. GetFirstOrDefaultAddress passes it on
                        // to its caller.
                        addressDto = null;
                    }
                }
                else if (adrRelFund.ADR != null)
                {
                    #region GEGEVENS LAND

                    if (adrRelFund.ADR.adresBuitenland1 != null && !string.IsNullOrEmpty(adrRelFund.ADR.adresBuitenland1.Value))
                    {
                        addressDto.ForeignAddress1 = adrRelFund.ADR.adresBuitenland1.Value;
                    }
                    Logger.DebugFormat("ForeignAddress1 = {0}", addressDto.ForeignAddress1);

                    if (adrRelFund.ADR.adresBuitenland2 != null && !string.IsNullOrEmpty(adrRelFund.ADR.adresBuitenland2.Value))
                    {
                        addressDto.ForeignAddress2 = adrRelFund.ADR.adresBuitenland2.Value;
                    }
                    Logger.DebugFormat("ForeignAddress2 = {0}", addressDto.ForeignAddress2);

                    if (adrRelFund.ADR.adresBuitenland3 != null && !string.IsNullOrEmpty(adrRelFund.ADR.adresBuitenland3.Value))
                    {
                        addressDto.ForeignAddress3 = adrRelFund.ADR.adresBuitenland3.Value;
                    }
                    Logger.DebugFormat("ForeignAddress3 = {0}", addressDto.ForeignAddress3);

                    if (adrRelFund.ADR.landcode != null && !string.IsNullOrEmpty(adrRelFund.ADR.landcode.Value))
                    {
                        addressDto.CountryCode = adrRelFund.ADR.landcode.Value;
                    }
                    Logger.DebugFormat("CountryCode = {0}", addressDto.CountryCode);

                    if (adrRelFund.ADR.postcode != null && !string.IsNullOrEmpty(adrRelFund.ADR.postcode.Value))
                    {
                        addressDto.PostCode = adrRelFund.ADR.postcode.Value;
                    }
                    Logger.DebugFormat("PostCode = {0}", addressDto.PostCode);
                    // The BAG city name from the extra elements is taken first, and woonplaatsnaam
                    // is used only when that lookup gives a blank result.
                    addressDto.City = (Extension0204.GetExtraElementValue(adrRelFund.ADR.extraElementen, ADDRESS_EXTRAELEMENT_CITY));

                    if (string.IsNullOrWhiteSpace(addressDto.City) && adrRelFund.ADR.woonplaatsnaam != null && !string.IsNullOrEmpty(adrRelFund.ADR.woonplaatsnaam.Value))
                    {
                        addressDto.City = adrRelFund.ADR.woonplaatsnaam.Value;
                    }
                    Logger.DebugFormat("City = {0}", addressDto.City);

                    // A reply number or a PO box fills both Street and HouseNumber. Because the PO
                    // box check runs second, it wins when both are present. For example, with
                    // postbusnummer "123" and huisnummer "5", the result is Street "Postbus" and
                    // HouseNumber "123", and huisnummer is ignored.
                    if (adrRelFund.ADR.antwoordnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.antwoordnummer.Value))
                    {
                        addressDto.Street = "Antwoordnummer";
                        addressDto.HouseNumber = adrRelFund.ADR.antwoordnummer.Value;
                    }
                    if (adrRelFund.ADR.postbusnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.postbusnummer.Value))
                    {
                        addressDto.Street = "Postbus";
                        addressDto.HouseNumber = adrRelFund.ADR.postbusnummer.Value;
                    }

                    // Street falls back in this order: the openbareRuimteNaam extra element, then
                    // straatnaam, then locatieomschrijving. Each step applies only while Street is
                    // still blank, so a reply number or PO box set above is never overwritten.
                    if (string.IsNullOrWhiteSpace(addressDto.Street))
                    {
                        addressDto.Street = Extension0204.GetExtraElementValue(adrRelFund.ADR.extraElementen, ADDRESS_EXTRAELEMENT_STREET);
                    }
                    if (string.IsNullOrWhiteSpace(addressDto.Street) && adrRelFund.ADR.straatnaam != null && !string.IsNullOrEmpty(adrRelFund.ADR.straatnaam.Value))
                    {
                        addressDto.Street = adrRelFund.ADR.straatnaam.Value;
                    }
                    if (string.IsNullOrWhiteSpace(addressDto.Street) && adrRelFund.ADR.locatieomschrijving != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieomschrijving.Value))
                    {
                        addressDto.Street = adrRelFund.ADR.locatieomschrijving.Value;
                    }
                    Logger.DebugFormat("Street = {0}", addressDto.Street);

                    // HouseNumber is taken from huisnummer and then from locatieadresnummer, but
                    // only if no reply number or PO box number was already stored.
                    if (string.IsNullOrWhiteSpace(addressDto.HouseNumber) && adrRelFund.ADR.huisnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.huisnummer.Value))
                    {
                        addressDto.HouseNumber = adrRelFund.ADR.huisnummer.Value;
                    }
                    if (string.IsNullOrWhiteSpace(addressDto.HouseNumber) && adrRelFund.ADR.locatieadresnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieadresnummer.Value))
                    {
                        addressDto.HouseNumber = adrRelFund.ADR.locatieadresnummer.Value;
                    }
                    Logger.DebugFormat("HouseNumber = {0}", addressDto.HouseNumber);

                    if (adrRelFund.ADR.huisletter != null && !string.IsNullOrEmpty(adrRelFund.ADR.huisletter.Value))
                    {
                        addressDto.HouseLetter = adrRelFund.ADR.huisletter.Value;
                    }
                    Logger.DebugFormat("HouseLetter = {0}", addressDto.HouseLetter);

                    if (adrRelFund.ADR.huisnummertoevoeging != null && !string.IsNullOrEmpty(adrRelFund.ADR.huisnummertoevoeging.Value))
                    {
                        addressDto.HouseNumberAddon = adrRelFund.ADR.huisnummertoevoeging.Value;
                    }
                    Logger.DebugFormat("HouseNumberAddon = {0}", addressDto.HouseNumberAddon);

                    if (adrRelFund.ADR.aanduidingBijHuisnummer != null && !adrRelFund.ADR.aanduidingBijHuisnummer.noValueSpecified)
                    {
                        addressDto.HouseNumberIndication = adrRelFund.ADR.aanduidingBijHuisnummer.Value.ToString();
                    }
                    Logger.DebugFormat("HouseNumberIndication = {0}", addressDto.HouseNumberIndication);

                    // locatieomschrijving and locatieadresnummer are also copied into their own
                    // fields, whether or not they were used above as the Street or HouseNumber
                    // fallback.
                    if (adrRelFund.ADR.locatieomschrijving != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieomschrijving.Value))
                    {
                        addressDto.LocationDescription = adrRelFund.ADR.locatieomschrijving.Value;
                    }
                    Logger.DebugFormat("LocationDescription = {0}", addressDto.LocationDescription);

                    if (adrRelFund.ADR.locatieadresnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieadresnummer.Value))
                    {
                        addressDto.LocationAddressNumber = adrRelFund.ADR.locatieadresnummer.Value;
                    }
                    Logger.DebugFormat("LocationAddressNumber = {0}", addressDto.LocationAddressNumber);

                    if (adrRelFund.ADR.gemeentecode != null && !string.IsNullOrEmpty(adrRelFund.ADR.gemeentecode.Value))
                    {
                        addressDto.MunicipalityCode = adrRelFund.ADR.gemeentecode.Value;
                    }
                    Logger.DebugFormat("MunicipalityCode = {0}", addressDto.MunicipalityCode);

                    // The period object is created even when tijdvakRelatie is missing. An address
                    // mapped from ADR therefore always has a ValidityPeriod and can reach the
                    // first pass of GetCurrentAddress.
                    addressDto.ValidityPeriod = new TimePeriodDto();
                    if (adrRelFund.tijdvakRelatie != null && adrRelFund.tijdvakRelatie.begindatumRelatie != null)
                    {
                        addressDto.ValidityPeriod.StartDate = DateMapper.Getdate(adrRelFund.tijdvakRelatie.begindatumRelatie);
                        Logger.DebugFormat("ValidityPeriod.StartDate = {0}", addressDto.ValidityPeriod.StartDate);
                    }
                    // When no end date is supplied, EndDate is not assigned here.
                    // GetCurrentAddress treats an address as current when EndDate is null or
                    // DateTime.MinValue.
                    if (adrRelFund.tijdvakRelatie != null && adrRelFund.tijdvakRelatie.einddatumRelatie != null)
                    {
                        addressDto.ValidityPeriod.EndDate = DateMapper.Getdate(adrRelFund.tijdvakRelatie.einddatumRelatie);
                        Logger.DebugFormat("ValidityPeriod.EndDate = {0}", addressDto.ValidityPeriod.EndDate);
                    }

                    // Called only after every field and both dates above have been filled in, so
                    // it receives the fully populated DTO.
                    AddressExtension.ConstructMailAddress(addressDto);

                    // Each of the three lines is followed by a newline, and a null line adds
                    // nothing. For example, ForeignAddress1 "A" with the other two null gives "A"
                    // followed by three newlines, and three null lines give three bare newlines.
                    addressDto.ForeignAddress = addressDto.ForeignAddress1 + Environment.NewLine + addressDto.ForeignAddress2 + Environment.NewLine + addressDto.ForeignAddress3 + Environment.NewLine;
                    Logger.DebugFormat("ForeignAddress = {0}", addressDto.ForeignAddress);

                    // Runs after CountryCode has been copied.
                    AddressExtension.AssignCountryName(addressDto);
                    Logger.DebugFormat("CountryName = {0}", addressDto.CountryName);
                }
                #endregion GEGEVENS LAND
            }
            
            Logger.Debug($"GetAddress: Ends");
            return addressDto;
        }

        /// <summary>
        /// Public extension counterpart for ADRrelKerngegevens. It never returns null and has no
        /// noValue or IsEmpty handling. City and street come only from the plain ADR fields,
        /// without the extra-element lookups.
        /// </summary>
        public static AddressDto GetAddress(this ADRrelKerngegevens adrRelFund)
        {
            AddressDto addressDto = new AddressDto();
            Logger.Debug($"GetAddress: Starts");

            // When the relation or its ADR is null, the result is a blank DTO without a
            // ValidityPeriod.
            if (adrRelFund != null && adrRelFund.ADR != null)
            {
                #region GEGEVENS LAND

                if (adrRelFund.ADR.adresBuitenland1 != null && !string.IsNullOrEmpty(adrRelFund.ADR.adresBuitenland1.Value))
                {
                    addressDto.ForeignAddress1 = adrRelFund.ADR.adresBuitenland1.Value;
                }
                Logger.DebugFormat("ForeignAddress1 = {0}", addressDto.ForeignAddress1);

                if (adrRelFund.ADR.adresBuitenland2 != null && !string.IsNullOrEmpty(adrRelFund.ADR.adresBuitenland2.Value))
                {
                    addressDto.ForeignAddress2 = adrRelFund.ADR.adresBuitenland2.Value;
                }
                Logger.DebugFormat("ForeignAddress2 = {0}", addressDto.ForeignAddress2);

                if (adrRelFund.ADR.adresBuitenland3 != null && !string.IsNullOrEmpty(adrRelFund.ADR.adresBuitenland3.Value))
                {
                    addressDto.ForeignAddress3 = adrRelFund.ADR.adresBuitenland3.Value;
                }
                Logger.DebugFormat("ForeignAddress3 = {0}", addressDto.ForeignAddress3);

                if (adrRelFund.ADR.landcode != null && !string.IsNullOrEmpty(adrRelFund.ADR.landcode.Value))
                {
                    addressDto.CountryCode = adrRelFund.ADR.landcode.Value;
                }
                Logger.DebugFormat("CountryCode = {0}", addressDto.CountryCode);

                if (adrRelFund.ADR.postcode != null && !string.IsNullOrEmpty(adrRelFund.ADR.postcode.Value))
                {
                    addressDto.PostCode = adrRelFund.ADR.postcode.Value;
                }
                Logger.DebugFormat("PostCode = {0}", addressDto.PostCode);

                // City comes only from woonplaatsnaam here, because this overload has no BAG
                // extra-element step.
                if (string.IsNullOrWhiteSpace(addressDto.City) && adrRelFund.ADR.woonplaatsnaam != null && !string.IsNullOrEmpty(adrRelFund.ADR.woonplaatsnaam.Value))
                {
                    addressDto.City = adrRelFund.ADR.woonplaatsnaam.Value;
                }
                Logger.DebugFormat("City = {0}", addressDto.City);

                if (adrRelFund.ADR.antwoordnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.antwoordnummer.Value))
                {
                    addressDto.Street = "Antwoordnummer";
                    addressDto.HouseNumber = adrRelFund.ADR.antwoordnummer.Value;
                }
                if (adrRelFund.ADR.postbusnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.postbusnummer.Value))
                {
                    addressDto.Street = "Postbus";
                    addressDto.HouseNumber = adrRelFund.ADR.postbusnummer.Value;
                }

                // Street falls back from straatnaam to locatieomschrijving, and only when no reply
                // number or PO box has already set it.
                if (string.IsNullOrWhiteSpace(addressDto.Street) && adrRelFund.ADR.straatnaam != null && !string.IsNullOrEmpty(adrRelFund.ADR.straatnaam.Value))
                {
                    addressDto.Street = adrRelFund.ADR.straatnaam.Value;
                }
                if (string.IsNullOrWhiteSpace(addressDto.Street) && adrRelFund.ADR.locatieomschrijving != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieomschrijving.Value))
                {
                    addressDto.Street = adrRelFund.ADR.locatieomschrijving.Value;
                }
                Logger.DebugFormat("Street = {0}", addressDto.Street);

                if (string.IsNullOrWhiteSpace(addressDto.HouseNumber) && adrRelFund.ADR.huisnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.huisnummer.Value))
                {
                    addressDto.HouseNumber = adrRelFund.ADR.huisnummer.Value;
                }
                if (string.IsNullOrWhiteSpace(addressDto.HouseNumber) && adrRelFund.ADR.locatieadresnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieadresnummer.Value))
                {
                    addressDto.HouseNumber = adrRelFund.ADR.locatieadresnummer.Value;
                }
                Logger.DebugFormat("HouseNumber = {0}", addressDto.HouseNumber);

                if (adrRelFund.ADR.huisletter != null && !string.IsNullOrEmpty(adrRelFund.ADR.huisletter.Value))
                {
                    addressDto.HouseLetter = adrRelFund.ADR.huisletter.Value;
                }
                Logger.DebugFormat("HouseLetter = {0}", addressDto.HouseLetter);

                if (adrRelFund.ADR.huisnummertoevoeging != null && !string.IsNullOrEmpty(adrRelFund.ADR.huisnummertoevoeging.Value))
                {
                    addressDto.HouseNumberAddon = adrRelFund.ADR.huisnummertoevoeging.Value;
                }
                Logger.DebugFormat("HouseNumberAddon = {0}", addressDto.HouseNumberAddon);

                if (adrRelFund.ADR.aanduidingBijHuisnummer != null && !adrRelFund.ADR.aanduidingBijHuisnummer.noValueSpecified)
                {
                    addressDto.HouseNumberIndication = adrRelFund.ADR.aanduidingBijHuisnummer.Value.ToString();
                }
                Logger.DebugFormat("HouseNumberIndication = {0}", addressDto.HouseNumberIndication);

                if (adrRelFund.ADR.locatieomschrijving != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieomschrijving.Value))
                {
                    addressDto.LocationDescription = adrRelFund.ADR.locatieomschrijving.Value;
                }
                Logger.DebugFormat("LocationDescription = {0}", addressDto.LocationDescription);

                if (adrRelFund.ADR.locatieadresnummer != null && !string.IsNullOrEmpty(adrRelFund.ADR.locatieadresnummer.Value))
                {
                    addressDto.LocationAddressNumber = adrRelFund.ADR.locatieadresnummer.Value;
                }
                Logger.DebugFormat("LocationAddressNumber = {0}", addressDto.LocationAddressNumber);

                if (adrRelFund.ADR.gemeentecode != null && !string.IsNullOrEmpty(adrRelFund.ADR.gemeentecode.Value))
                {
                    addressDto.MunicipalityCode = adrRelFund.ADR.gemeentecode.Value;
                }
                Logger.DebugFormat("MunicipalityCode = {0}", addressDto.MunicipalityCode);

                // As in the ADRrelFund mapping, the period is always created here, so a missing
                // end date leaves the address in the current-address pass of GetCurrentAddress.
                addressDto.ValidityPeriod = new TimePeriodDto();
                if (adrRelFund.tijdvakRelatie != null && adrRelFund.tijdvakRelatie.begindatumRelatie != null)
                {
                    addressDto.ValidityPeriod.StartDate = DateMapper.Getdate(adrRelFund.tijdvakRelatie.begindatumRelatie);
                    Logger.DebugFormat("ValidityPeriod.StartDate = {0}", addressDto.ValidityPeriod.StartDate);
                }
                if (adrRelFund.tijdvakRelatie != null && adrRelFund.tijdvakRelatie.einddatumRelatie != null)
                {
                    addressDto.ValidityPeriod.EndDate = DateMapper.Getdate(adrRelFund.tijdvakRelatie.einddatumRelatie);
                    Logger.DebugFormat("ValidityPeriod.EndDate = {0}", addressDto.ValidityPeriod.EndDate);
                }

                AddressExtension.ConstructMailAddress(addressDto);

                addressDto.ForeignAddress = addressDto.ForeignAddress1 + Environment.NewLine + addressDto.ForeignAddress2 + Environment.NewLine + addressDto.ForeignAddress3 + Environment.NewLine;
                Logger.DebugFormat("ForeignAddress = {0}", addressDto.ForeignAddress);

                AddressExtension.AssignCountryName(addressDto);
                Logger.DebugFormat("CountryName = {0}", addressDto.CountryName);
            }
            #endregion GEGEVENS LAND

            Logger.Debug($"GetAddress: Ends");
            return addressDto;
        }
    }
}
