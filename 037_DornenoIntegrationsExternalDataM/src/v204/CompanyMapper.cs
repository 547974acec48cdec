/*
 * Converts a StUF-BG 0204 synchronous answer message into a CompanyQueryResultDto. ToResult walks
 * the body items, hands each NNPantwoord item to MapCompanyWithStuf and keeps the non-null
 * companies, then sets HasMoreRecords from the follow-up indicator in the answer control data.
 * MapCompanyWithStuf copies each field that is present, using DateMapper for dates and
 * AddressMapper for addresses. It then calls the two Construct methods on the DTO and finally
 * FillExtraElementValue, which reads named extra elements. The only shared state is the static
 * logger.
 */
namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dorneno.Integrations.ExternalData.Dtos;
    using Dorneno.Integrations.ExternalData.Mappers.Common;
    using Dorneno.Integrations.StUF.BG.v0204;
    using log4net;
    using NNPPersoon = Dorneno.Integrations.StUF.BG.v0204.NNPantwoord;

    /// <summary>
    /// CompanyMapper
    /// </summary>
    public static class CompanyMapper
    {
        /// <summary> Logger</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyMapper));

        /// <summary>
        /// Map stuf nnp details to companies list
        /// </summary>
        /// <param name="response">response</param>
        /// <returns>CompanyQueryResult</returns>
        public static CompanyQueryResultDto ToResult(this synchroonAntwoordBericht response)
        {
            // Companies starts as an empty list, so callers get an empty list rather than null
            // when the response is null or carries no items.
            var result = new CompanyQueryResultDto() { Companies = new List<CompanyDto>() };

            Logger.Debug("CreateCompanyListUsingStUFMapping : Starts");
            // A null at any level or an empty Items array skips all mapping, and HasMoreRecords is
            // then left unset.
            if (response != null && response.body != null && response.body.Items != null && response.body.Items.Length != 0)
            {
                Logger.Info("Response synchroonAntwoordBericht received");

                foreach (var item in response.body.Items)
                {
                    Logger.Info("Response synchroonAntwoordBericht  body items found are :" + response.body.Items.Length.ToString());

                    // The pattern match drops null items and items of any other type without
                    // logging them.
                    if (item is NNPPersoon nnPantwoord)
                    {
                        var company = MapCompanyWithStuf(nnPantwoord);
                        // A null here means the item was null or carried a no-value marker, so
                        // that entry adds nothing to the list.
                        if (company != null)
                        {
                            result.Companies.Add(company);
                        }
                    }
                }

                // Only a stuurgegevensAntwoord whose indicatorVervolgvraag is true marks more
                // records; any other Item type, or a false indicator, leaves HasMoreRecords unset.
                if (response.stuurgegevens != null
                    && response.stuurgegevens.Item is stuurgegevensAntwoord responseDetails
                    && responseDetails.indicatorVervolgvraag)
                {
                    result.HasMoreRecords = true;
                    Logger.Debug("This search has more records.");
                }
            }

            Logger.InfoFormat("Total Companies found :'{0}'", result.Companies.Count);
            Logger.Debug("CreateCompanyListUsingStUFMapping : Ends");
            return result;
        }

        /// <summary>
        /// Method for mapping the STUF NNPFund to CompanyDto.
        /// </summary>
        /// <param name="nNPantwoord">The STUF npp object.</param>
        /// <returns>The CompanyDto, or null if there is no value.</returns>
        private static CompanyDto MapCompanyWithStuf(NNPantwoord nNPantwoord)
        {
            // The DTO is created up front and replaced with null in the no-value branch, so the
            // single return serves both paths.
            var company = new CompanyDto();
            Logger.Debug("Mapping company details started...");

            // Any no-value marker drops the whole company, whichever noValue kind it names.
            if (nNPantwoord == null || nNPantwoord.noValueSpecified)
            {
                Logger.Debug("nNPantwoord is null/empty.");
                company = null;
            }
            else
            {
                if (nNPantwoord.sofinummer != null
                    && !string.IsNullOrEmpty(nNPantwoord.sofinummer.Value))
                {
                    // int.Parse is not guarded, so a non-numeric value or one beyond int range
                    // throws out of ToResult and loses the whole result; leading zeros are lost,
                    // e.g. "012345678" becomes 12345678.
                    company.SofiNumber = int.Parse(nNPantwoord.sofinummer.Value);
                    Logger.DebugFormat("SofiNumber is {0}", company.SofiNumber);
                }

                if (nNPantwoord.aanvullingSoFinummer != null
                    && !string.IsNullOrEmpty(nNPantwoord.aanvullingSoFinummer.Value))
                {
                    // Parsed the same way as the sofinummer, with the same exception on
                    // non-numeric text.
                    company.SofiNumberAddon = int.Parse(nNPantwoord.aanvullingSoFinummer.Value);
                    Logger.DebugFormat("SofiNumberAddon is {0}", company.SofiNumberAddon);
                }

                if (nNPantwoord.zaaknaam != null
                    && !string.IsNullOrEmpty(nNPantwoord.zaaknaam.Value))
                {
                    company.CompanyName = nNPantwoord.zaaknaam.Value;
                    Logger.DebugFormat("CompanyName is {0}", company.CompanyName);
                }

                // DateMapper can still return null for a value that is not eight characters long,
                // and DateTime.MinValue for the NoValue.Item2 marker.
                if (nNPantwoord.datumOprichtingNietNatuurlijkPersoon != null)
                {
                    company.DateEstablishment = DateMapper.Getdate(nNPantwoord.datumOprichtingNietNatuurlijkPersoon);
                    Logger.DebugFormat("DateEstablishment is {0}", company.DateEstablishment);
                }

                if (nNPantwoord.datumEindeNietNatuurlijkPersoon != null)
                {
                    company.DateEndEstablishment = DateMapper.Getdate(nNPantwoord.datumEindeNietNatuurlijkPersoon);
                    Logger.DebugFormat("DateEndEstablishment is {0}", company.DateEndEstablishment);
                }

                if (nNPantwoord.datumOntbindingNietNatuurlijkPersoon != null)
                {
                    company.DateDissolutionCompany = DateMapper.Getdate(nNPantwoord.datumOntbindingNietNatuurlijkPersoon);
                    Logger.DebugFormat("DateDissolutionCompany is {0}", company.DateDissolutionCompany);
                }

                if (nNPantwoord.statutaireNaamVennootschapsnaam != null
                    && !string.IsNullOrEmpty(nNPantwoord.statutaireNaamVennootschapsnaam.Value))
                {
                    company.StatutoryName = nNPantwoord.statutaireNaamVennootschapsnaam.Value;
                    Logger.DebugFormat("StatutoryName is {0}", company.StatutoryName);
                }

                if (nNPantwoord.handelsnaam != null
                    && !string.IsNullOrEmpty(nNPantwoord.handelsnaam.Value))
                {
                    company.TradeName = nNPantwoord.handelsnaam.Value;
                    Logger.DebugFormat("TradeName is {0}", company.TradeName);
                }

                // Only the first entry is used; a null first entry leaves EmailAddress unset even
                // when later entries exist, and the assigned Value may itself be null.
                if (nNPantwoord.emailAdres != null
                    && nNPantwoord.emailAdres.Any()
                    && nNPantwoord.emailAdres[0] != null)
                {
                    company.EmailAddress = nNPantwoord.emailAdres[0].Value;
                    Logger.DebugFormat("EmailAddress is {0}", company.EmailAddress);
                }

                // Same first-entry rule as the e-mail address.
                if (nNPantwoord.telefoonnummer != null
                    && nNPantwoord.telefoonnummer.Any()
                    && nNPantwoord.telefoonnummer[0] != null)
                {
                    company.PhoneNumber = nNPantwoord.telefoonnummer[0].Value;
                    Logger.DebugFormat("PhoneNumber is {0}", company.PhoneNumber);
                }

                // Same first-entry rule as the e-mail address.
                if (nNPantwoord.faxnummer != null
                   && nNPantwoord.faxnummer.Any()
                   && nNPantwoord.faxnummer[0] != null)
                {
                    company.FaxNumber = nNPantwoord.faxnummer[0].Value;
                    Logger.DebugFormat("FaxNumber is {0}", company.FaxNumber);
                }

                if (nNPantwoord.handelsRegisternummer != null
                   && !string.IsNullOrEmpty(nNPantwoord.handelsRegisternummer.Value))
                {
                    // Parsed with int.Parse like the sofinummer, so bad text throws here too.
                    company.TradeRegistrationNumber = int.Parse(nNPantwoord.handelsRegisternummer.Value);
                    Logger.DebugFormat("TradeRegistrationNumber is {0}", company.TradeRegistrationNumber);
                }

                // The address collections are passed without a null check, and the first or
                // default entry is taken for each one.
                company.AdrVbl = AddressMapper.GetFirstOrDefaultAddress(nNPantwoord.NNPADRVBL);
                company.AdrCor = AddressMapper.GetFirstOrDefaultAddress(nNPantwoord.NNPADRCOR);

                if (!string.IsNullOrEmpty(nNPantwoord.soortEntiteit))
                {
                    company.EntityType = nNPantwoord.soortEntiteit;
                    Logger.DebugFormat("EntityType is {0}", company.EntityType);
                }

                if (!string.IsNullOrEmpty(nNPantwoord.sleutelVerzendend))
                {
                    // The sender key fills both KeySender and UniqueId, so both stay unset when it
                    // is empty.
                    company.KeySender = nNPantwoord.sleutelVerzendend;
                    company.UniqueId = nNPantwoord.sleutelVerzendend;
                    Logger.Debug("Assigned 'SleutelVerzendend' value to KeySender.");
                }

                // This log sits outside the check, so it prints an empty key when none was sent.
                Logger.DebugFormat("KeySender={0}", company.KeySender);

                if (!string.IsNullOrEmpty(nNPantwoord.sleutelOntvangend))
                {
                    company.ItemKey = nNPantwoord.sleutelOntvangend;
                    Logger.DebugFormat("ItemKey={0}", company.ItemKey);
                }

                // verwerkingssoort is stored as its ToString text and is assigned unconditionally.
                company.ManipulationType = nNPantwoord.verwerkingssoort.ToString();
                Logger.DebugFormat("ManipulationType is {0}", company.ManipulationType);
                // These run after every direct field is copied but before FillExtraElementValue,
                // so any values they read do not yet include TradeRegistrationNumberIndex,
                // VestigingsNummer or Website.
                company.ConstructCompanyDateAnnulment();
                company.ConstructTaxNumber();
                FillExtraElementValue(nNPantwoord, company);
                Logger.Debug("MapCompanyWithStUF : Ends");
            }

            return company;
        }

        /// <summary>
        /// Matches extra element names after ToUpperInvariant, so "Website" and "WEBSITE" both
        /// match. Elements are read in order, so a later duplicate name overwrites an earlier
        /// value; names that match none of the three are ignored.
        /// </summary>
        private static void FillExtraElementValue(NNPantwoord nNPantwoord, CompanyDto company)
        {
            Logger.Debug("FillExtraElementValue : Starts");
            if (nNPantwoord != null && nNPantwoord.extraElementen != null && nNPantwoord.extraElementen.extraElement != null)
            {
                // This check only gates the log line; the Where filter below would skip the null
                // entries on its own.
                if (nNPantwoord.extraElementen.extraElement.Any(x => x != null))
                {
                    Logger.Info("NNPObject contains extraElementen");
                    foreach (var extraElement in nNPantwoord.extraElementen.extraElement.Where(x => x != null))
                    {
                        if (extraElement.naam != null && extraElement.naam.ToUpperInvariant() == "HANDELSREGISTERVOLGNUMMER")
                        {
                            Logger.DebugFormat("Extra element 'HANDELSREGISTERVOLGNUMMER'  = {0}", extraElement.Value);
                            // The TryParse result is ignored, so unparsable text such as "abc"
                            // sets the index to 0 rather than leaving it untouched.
                            int.TryParse(extraElement.Value, out var handelsRegisterVolgNummerValue);
                            company.TradeRegistrationNumberIndex = handelsRegisterVolgNummerValue;
                            Logger.DebugFormat("TradeRegistrationNumberIndexValue'  = {0}", company.TradeRegistrationNumberIndex);
                        }

                        if (extraElement.naam != null && extraElement.naam.ToUpperInvariant() == "VESTIGINGSNUMMER")
                        {
                            Logger.DebugFormat("Extra element 'VESTIGINGSNUMMER'  = {0}", extraElement.Value);
                            // The value is copied as text with no parsing, so leading zeros are
                            // kept.
                            company.VestigingsNummer = extraElement.Value;
                            Logger.DebugFormat("VestigingsNummer'  = {0}", company.VestigingsNummer);
                        }

                        if (extraElement.naam != null && extraElement.naam.ToUpperInvariant() == "WEBSITE")
                        {
                            Logger.DebugFormat("Extra element 'WEBSITE'  = {0}", extraElement.Value);
                            company.Website = extraElement.Value;
                            Logger.DebugFormat("Website'  = {0}", company.Website);
                        }
                    }
                }
            }

            Logger.Debug("FillExtraElementValue : Ends");
        }
    }
}
