/*
 * Turns StUF-BG v0310 query answers (nnpLa01, vesLa01, macLa01) and single notifications into
 * CompanyDto objects. Each public entry point hands one record to a private filler for an
 * establishment, an activity or a legal entity. The fillers write into one shared CompanyDto and
 * call each other for related objects: an establishment pulls in its activity's registration
 * number and owner, an activity pulls in its owner and, on the full path, each of its
 * establishments, and an owner can pull in its activity. A filler returns false when the record
 * lacks the identifier it needs, and the caller then drops the company. Because fillers write to
 * the same DTO one after another, later calls overwrite fields set earlier, so call order decides
 * the final values.
 */
using log4net;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Integrations.StUF.BG.v0310;
using BsVesNummerOfIde = Dorneno.Integrations.StUF.BG.v0310.BsVesNummerOfIde;
using companyDto = Dorneno.Integrations.ExternalData.Dtos.CompanyDto;
using companyQueryResultDto = Dorneno.Integrations.ExternalData.Dtos.CompanyQueryResultDto;
using CompanyExtension = Dorneno.Integrations.ExternalData.Mappers.Common.CompanyExtension;
using ehMACbasis = Dorneno.Integrations.StUF.BG.v0310.MACbasis;
using ehMACkennisgeving = Dorneno.Integrations.StUF.BG.v0310.MACkennisgeving;
using ehNNPINNbasis = Dorneno.Integrations.StUF.BG.v0310.NNPINNbasis;
using ehVESbasis = Dorneno.Integrations.StUF.BG.v0310.VESbasis;
using ehVESkennisgeving = Dorneno.Integrations.StUF.BG.v0310.VESkennisgeving;
using ExtraElementDto = Dorneno.Integrations.ExternalData.Dtos.ExtraElementDto;
using vhBsVesNummerOfIde = Dorneno.Integrations.StUF.BG.v0310.BsVesNummerOfIde;
using vhMACbasis = Dorneno.Integrations.StUF.BG.v0310.MACbasis;

namespace Dorneno.Integrations.ExternalData.Mappers.StUFBG.v310
{
    public static class CompanyMapper
    {
        #region Variables
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CompanyMapper));
        #endregion Variables

        #region  ToResult

        /// <summary>
        /// Returns the list of companies from <see cref="nnpLa01"/> response
        /// </summary>
        /// <param name="response"></param>
        /// <returns>Search Company response</returns>
        public static companyQueryResultDto ToResult(this nnpLa01 response)
        {
            // The result always has a non-null Companies list, so callers get an empty list rather
            // than null when nothing maps.
            companyQueryResultDto queryResult = new companyQueryResultDto
            {
                Companies = new List<companyDto>()
            };

            // Null answers are removed up front, and a null response or null antwoord collapses to
            // null here, which is handled by the early return below.
            List<NNPantwoord> companiesResponse = response?.antwoord?.Where(x => x != null).ToList();

            if (companiesResponse == null || !companiesResponse.Any())
            {
                Logger.Debug("Skipped mapping nnpLa01, no company details received in the response.");
                // On this early return HasMoreRecords is never assigned and keeps its default.
                return queryResult;
            }

            Logger.Debug("Mapping nnpLa01 : Starts");

            foreach (var item in companiesResponse)
            {
                // Items whose mapping fails come back as null and are left out, so the count can
                // be smaller than the number of answers received.
                var company = MapCompany(item);
                if (company != null)
                {
                    queryResult.Companies.Add(company);
                }
            }

            // indicatorVervolgvraag in the response parameters signals that the sender has more
            // records; a missing parameters block counts as no more records.
            queryResult.HasMoreRecords = response.parameters != null && response.parameters.indicatorVervolgvraag;

            Logger.Debug($"Records mapped count = {queryResult?.Companies?.Count}, HasMoreRecords={queryResult?.HasMoreRecords}");
            Logger.Debug("Mapping nnpLa01 : Ends");

            return queryResult;
        }

        /// <summary>
        /// Returns the list of companies from <see cref="vesLa01"/> response
        /// </summary>
        /// <param name="response"></param>
        /// <returns>Search Company response</returns>
        public static companyQueryResultDto ToResult(this vesLa01 response)
        {
            companyQueryResultDto queryResult = new companyQueryResultDto
            {
                Companies = new List<companyDto>()
            };

            // Same flow as the nnpLa01 overload: null entries are dropped and an empty or missing
            // answer returns the empty result.
            List<VESantwoord> companiesResponse = response?.antwoord?.Where(x => x != null).ToList();

            if (companiesResponse == null || !companiesResponse.Any())
            {
                Logger.Debug("Skipped mapping vesLa01, no company details received in the response.");
                return queryResult;
            }

            Logger.Debug("Mapping vesLa01 : Starts");

            foreach (var item in companiesResponse)
            {
                // Goes through MapVESbasis, so an establishment without vestigingsNummer and
                // sleutelVerzendend is dropped.
                var company = MapCompany(item);
                if (company != null)
                {
                    queryResult.Companies.Add(company);
                }
            }

            queryResult.HasMoreRecords = response.parameters != null && response.parameters.indicatorVervolgvraag;

            Logger.Debug($"Records mapped count = {queryResult?.Companies?.Count}, HasMoreRecords={queryResult?.HasMoreRecords}");
            Logger.Debug("Mapping vesLa01 : Ends");

            return queryResult;
        }

        /// <summary>
        /// Returns the list of companies from <see cref="macLa01"/> response
        /// </summary>
        /// <param name="response"></param>
        /// <returns>Search Company response</returns>
        public static companyQueryResultDto ToResult(this macLa01 response)
        {
            companyQueryResultDto queryResult = new companyQueryResultDto
            {
                Companies = new List<companyDto>()
            };

            List<MACantwoord> companiesResponse = response?.antwoord?.Where(x => x != null).ToList();

            if (companiesResponse == null || !companiesResponse.Any())
            {
                Logger.Debug("Skipped mapping macLa01, no company details received in the response.");
                return queryResult;
            }

            Logger.Debug("Mapping macLa01 : Starts");

            foreach (var item in companiesResponse)
            {
                // Activities are mapped with the full path (owner plus every establishment), and a
                // company is kept only when a positive kvkNummer was found.
                var company = new companyDto();
                if (MapMACbasis(item, company, true))
                {
                    queryResult.Companies.Add(company);
                }
            }

            queryResult.HasMoreRecords = response.parameters != null && response.parameters.indicatorVervolgvraag;

            Logger.Debug($"Records mapped count = {queryResult?.Companies?.Count}, HasMoreRecords={queryResult?.HasMoreRecords}");
            Logger.Debug("Mapping macLa01 : Ends");

            return queryResult;
        }

        /// <summary>
        /// Returns a Company <see cref="vesCompany"/> from FrontOffice <see cref="ehVESkennisgeving"/>
        /// </summary>
        public static companyDto ToCompany(this ehVESkennisgeving vesCompany)
        {
            // Returns null when the notification is null or carries neither vestigingsNummer nor
            // sleutelVerzendend.
            return MapCompany(vesCompany);
        }

        /// <summary>
        /// Returns a Company <see cref="vesCompany"/> from FrontOffice <see cref="macCompany"/>
        /// </summary>
        public static companyDto ToCompany(this ehMACkennisgeving macCompany)
        {
            var company = new companyDto();
            // Uses the same full path as macLa01 results; null is returned when kvkNummer is
            // missing or not a positive number.
            if (MapMACbasis(macCompany, company, true))
            {
                return company;
            }

            return null;
        }
        #endregion ToResult

        #region Private/internal Methods for  class mapping
        /// <summary>
        /// Logic to Map the Company from <see cref="ehNNPINNbasis"/>
        /// </summary>
        /// <param name="nnpobject"></param>
        /// <param name="company"></param>
        /// <param name="mapMACbasis"></param>
        /// <param name="mapAllDetails"></param>
        /// <returns> Boolean depending upon the mapping </returns>
        private static bool MapNNPINNbasis(
            ehNNPINNbasis nnpobject, companyDto company, bool mapMACbasis = false, bool mapAllDetails = false)
        {
            // The only failure case; any non-null entity maps successfully even when every field
            // is absent.
            if (nnpobject == null || company == null)
            {
                return false;
            }

            // The first BSNe item among Items is taken as the entity's number; if none is present,
            // SofiNumber and ExtraElements are left untouched.
            vhBsVesNummerOfIde vhBsVesNummerOfIde = nnpobject.Items?.OfType<BSNe>().FirstOrDefault();
            if (vhBsVesNummerOfIde?.Value != null)
            {
                // A value that is not a valid int, or is too large for one, leaves SofiNumber at
                // 0, while the RSIN extra element still carries the raw string.
                int.TryParse(vhBsVesNummerOfIde.Value, out int SofiNumber);
                company.SofiNumber = SofiNumber;
                Logger.DebugFormat("SofiNumber={0}", company.SofiNumber);
                // ExtraElements is replaced by a new one-item array, discarding any extra elements
                // set before.
                company.ExtraElements = new[] { new ExtraElementDto() { Key = "RSIN", Value = vhBsVesNummerOfIde.Value } };
                Logger.DebugFormat("RSIN={0}", vhBsVesNummerOfIde.Value);
            }

            if (nnpobject.statutaireNaam?.Value != null)
            {
                company.StatutoryName = nnpobject.statutaireNaam.Value;
                Logger.DebugFormat("StatutoryName={0}", nnpobject.statutaireNaam.Value);
            }

            // Unlike MapVESbasis, these three fields are assigned even when the source is absent,
            // so a null here overwrites values an establishment set earlier in the same DTO.
            company.EmailAddress = nnpobject.subemailadres?.Value;
            Logger.Debug("EmailAddress=" + company.EmailAddress);
            company.PhoneNumber = nnpobject.subtelefoonnummer?.Value;
            Logger.Debug("PhoneNumber=" + company.PhoneNumber);
            company.FaxNumber = nnpobject.subfaxnummer?.Value;
            Logger.Debug("FaxNumber=" + company.FaxNumber);

            // Addresses are mapped only when asked for; when this runs after MapVESbasis, it
            // replaces the establishment's addresses with the entity's own.
            if (mapAllDetails)
            {
                company.AdrVbl = AddressMapper.GetVisitingAddress(nnpobject);
                company.AdrCor = AddressMapper.GetCorrespondenceAddress(nnpobject);
            }

            if (mapMACbasis)
            {
                // Only the first non-null rpsisEigenaarVan relation is used, and its related
                // activity is mapped with mapForNNPbasis false, so the owner and establishments of
                // that activity are not followed again.
                vhMACbasis nnPMACbasis = nnpobject.rpsisEigenaarVan?.FirstOrDefault(x => x != null)?.gerelateerde;
                if (nnPMACbasis != null)
                {
                    Logger.Debug("Mapping company (MACbasis) : Starts");

                    // The result is ignored: an activity without a valid kvkNummer still leaves
                    // IsLegalPerson true and TradeRegistrationNumber 0 on the company, and the
                    // entity mapping still succeeds.
                    MapMACbasis(nnPMACbasis, company, false);

                    Logger.Debug("Mapping company (MACbasis) : Ends");
                }
            }

            return true;
        }

        /// <summary>
        /// Logic to Map the Company from <see cref="ehVESbasis"/>
        /// </summary>
        /// <param name="companyObject"></param>
        /// <param name="company"></param>
        /// <returns> Boolean depending upon the mapping </returns>
        private static bool MapVESbasis(ehVESbasis companyObject, companyDto company)
        {
            if (companyObject == null || company == null)
            {
                return false;
            }

            // Fields are written into the given DTO, which may already hold values from an
            // activity mapping; only fields with a source value are set, except the identifier,
            // dates and addresses noted below.
            Logger.Debug("Mapping company (VESbasis) : Starts");

            // vestigingsNummer is the unique identifier for "Vestiging".
            company.VestigingsNummer = companyObject.vestigingsNummer?.Value;
            Logger.DebugFormat("VestigingsNummer={0}", company.VestigingsNummer);

            // KeySender is a valid value for us to uniquely identify the "VestigingsNummer". 
            if (!string.IsNullOrEmpty(companyObject.sleutelVerzendend))
            {
                company.KeySender = companyObject.sleutelVerzendend;
            }

            Logger.DebugFormat("KeySender={0}", company.KeySender);

            // vestigingsNummer takes precedence over "sleutelVerzendend".
            if (!string.IsNullOrEmpty(company.VestigingsNummer))
            {
                // Example: vestigingsNummer "000012345678" gives UniqueId "V000012345678"; with no
                // vestigingsNummer but sleutelVerzendend "ABC1", UniqueId is "ABC1".
                company.UniqueId = string.Format("V{0}", company.VestigingsNummer);
            }
            else if (!string.IsNullOrEmpty(companyObject.sleutelVerzendend))
            {
                company.UniqueId = companyObject.sleutelVerzendend;
            }

            Logger.DebugFormat("Identifier={0}", company.UniqueId);

            // The check is on the DTO, so when it already carries a UniqueId from an activity
            // (such as "K12345678") and this establishment has neither identifier, the earlier id
            // stays and mapping continues.
            if (string.IsNullOrEmpty(company.UniqueId))
            {
                Logger.Warn("VestigingsNummer and sleutelVerzendend is not provided. Skipped mapping company");
                return false;
            }

            // Map "handelsNaam" element  to "TradeName"
            if (companyObject.handelsnaam != null && companyObject.handelsnaam.Any())
            {
                // The first non-null trade name element is taken; if its Value is null, later
                // elements are not tried.
                var vHhandelsnaame = companyObject.handelsnaam.FirstOrDefault(x => x != null);
                if (vHhandelsnaame?.Value != null)
                {
                    company.TradeName = vHhandelsnaame.Value;
                    Logger.DebugFormat("TradeName is {0}", company.TradeName);
                }
            }

            // Map "handelsNaamVerkort" element  to "CompanyName" which is a StateSpecific element
            if (companyObject.handelsnaamVerkort != null && companyObject.handelsnaamVerkort.Any())
            {
                var vHhandelsnaamVerkort = companyObject.handelsnaamVerkort.FirstOrDefault(x => x != null);
                if (vHhandelsnaamVerkort?.Value != null)
                {
                    company.CompanyName = vHhandelsnaamVerkort.Value;
                    Logger.DebugFormat("CompanyName is {0}", company.CompanyName);
                }
            }

            if (companyObject.datumAanvang != null)
            {
                company.DateEstablishment = DateMapper.Getdate(companyObject.datumAanvang);
                Logger.DebugFormat("DateEstablishment={0}", company.DateEstablishment);
            }

            if (companyObject.datumEinde != null)
            {
                // The end date fills both the end-of-establishment and the dissolution date with
                // the same value.
                company.DateEndEstablishment = company.DateDissolutionCompany = DateMapper.Getdate(companyObject.datumEinde);
                Logger.DebugFormat("DateEndEstablishment and DateDissolutionCompany ={0}", company.DateEndEstablishment);
            }

            if (companyObject.subemailadres != null && companyObject.subemailadres.Value != null)
            {
                company.EmailAddress = companyObject.subemailadres.Value;
                Logger.DebugFormat("EmailAddress={0}", company.EmailAddress);
            }

            if (companyObject.subtelefoonnummer != null && companyObject.subtelefoonnummer.Value != null)
            {
                company.PhoneNumber = companyObject.subtelefoonnummer.Value;
                Logger.DebugFormat("PhoneNumber={0}", company.PhoneNumber);
            }

            if (companyObject.subfaxnummer != null && companyObject.subfaxnummer.Value != null)
            {
                company.FaxNumber = companyObject.subfaxnummer.Value;
                Logger.DebugFormat("FaxNumber={0}", company.FaxNumber);
            }

            if (!string.IsNullOrEmpty(companyObject.sleutelOntvangend))
            {
                company.ItemKey = companyObject.sleutelOntvangend;
                Logger.DebugFormat("ItemKey={0}", company.ItemKey);
            }

            // Verwerkingssoort - Specifies the type of data change handling to be used by the receiver. 
            company.ManipulationType = companyObject.verwerkingssoort.ToString();
            Logger.DebugFormat("ManipulationType is {0}", company.ManipulationType);

            // Only the first non-null related activity is used, and the owner is mapped without
            // addresses; its registration number replaces any earlier one, becoming 0 if that
            // activity has no valid kvkNummer.
            vhMACbasis vesMACbasis = companyObject.oefentActiviteitenUitVoor?.FirstOrDefault(x => x != null)?.gerelateerde;
            if (vesMACbasis != null)
            {
                MapTradeRegistrationNumber(vesMACbasis, company);
                // Runs after email, phone and fax were set above, so the owner's contact fields
                // overwrite them, with null when the owner lacks them.
                MapHeeftAlsEigenaar(vesMACbasis, company);
            }

            // These helpers run only after the identifiers and dates above are filled.
            CompanyExtension.ConstructCompanyDateAnnulment(company);

            // Add tax number
            CompanyExtension.ConstructTaxNumber(company);

            // Addresses come last and always overwrite earlier ones, with whatever AddressMapper
            // returns for this establishment.
            company.AdrVbl = AddressMapper.GetVisitingAddress(companyObject);

            company.AdrCor = AddressMapper.GetCorrespondenceAddress(companyObject);

            Logger.Debug("Mapping company (VESbasis) : Ends");

            return true;
        }

        /// <summary>
        /// Logic to Map the Company from <see cref="ehMACbasis"/>
        /// </summary>
        /// <param name="companyObject"></param>
        /// <param name="company"></param>
        /// <param name="mapForNNPbasis"></param>
        /// <returns> Boolean depending upon the mapping </returns>
        private static bool MapMACbasis(ehMACbasis companyObject, companyDto company, bool mapForNNPbasis)
        {
            // Only the source is checked; a null company throws on the next assignment.
            if (companyObject == null)
            {
                return false;
            }

            Logger.Debug("Mapping company (MACbasis) : Starts");

            // We are mapping only legal persons, with KVK numbers.
            company.IsLegalPerson = true;

            // kvkNummer is the unique identifier for a "Maatschappelijke Activiteit".
            MapTradeRegistrationNumber(companyObject, company);

            // Missing, non-numeric, zero, negative or out-of-range kvkNummer values all end up 0
            // or below and reject the activity.
            if (company.TradeRegistrationNumber <= 0)
            {
                Logger.Warn("kvkNummer is invalid or not provided. Skipped mapping company");
                return false;
            }

            // Example: kvkNummer "12345678" gives TradeRegistrationNumber 12345678 and UniqueId
            // "K12345678".
            company.UniqueId = string.Format("K{0}", company.TradeRegistrationNumber);

            // Takes the first element whose Value is non-null, and sets null when there is none,
            // overwriting earlier trade and company names.
            company.TradeName = companyObject.handelsnaam?.FirstOrDefault(x => x?.Value != null)?.Value;
            Logger.Debug("TradeName=" + company.TradeName);

            company.CompanyName = companyObject.handelsnaamVerkort?.FirstOrDefault(x => x?.Value != null)?.Value;
            Logger.Debug("CompanyName=" + company.CompanyName);

            // Both dates are assigned whether or not the source element is present.
            company.DateEstablishment = DateMapper.Getdate(companyObject.datumAanvang);
            Logger.Debug($"DateEstablishment={company.DateEstablishment}");

            company.DateEndEstablishment = DateMapper.Getdate(companyObject.datumEinde);
            Logger.Debug($"DateEndEstablishment={company.DateEndEstablishment}");

            CompanyExtension.ConstructCompanyDateAnnulment(company);

            // KeySender
            if (!string.IsNullOrWhiteSpace(companyObject.sleutelVerzendend))
            {
                company.KeySender = companyObject.sleutelVerzendend;
            }
            Logger.Debug("KeySender=" + company.KeySender);

            // ItemKey
            if (!string.IsNullOrWhiteSpace(companyObject.sleutelOntvangend))
            {
                company.ItemKey = companyObject.sleutelOntvangend;
            }
            Logger.Debug("ItemKey=" + company.ItemKey);

            if (mapForNNPbasis)
            {
                // Owner details are mapped with addresses, and only on the full path; calls made
                // for an NNP entity skip this, which also keeps the mapping from cycling back to
                // the entity.
                MapHeeftAlsEigenaar(companyObject, company, true);
            }

            // Map the adresses, if mapping data from 'macLa01'
            if (companyObject.oefentActiviteitUitIn != null & mapForNNPbasis)
            {
                Logger.Debug("Mapping company (MACVESbasis) : Starts");
                foreach (var vesCompany in companyObject.oefentActiviteitUitIn)
                {
                    // A null relation entry in oefentActiviteitUitIn throws here, since its
                    // gerelateerde is read without a null check.
                    MapVESbasis(vesCompany.gerelateerde, company);
                }
                Logger.Debug("Mapping company (MACVESbasis) : Ends");
            }

            Logger.Debug("Mapping company (MACbasis) : Ends");

            return true;
        }

        /// <summary>
        /// Returns the list of companies <see cref="vesCompany"/> from FrontOffice <see cref="ehVESbasis"/>
        /// </summary>
        private static companyDto MapCompany(ehVESbasis companyObject)
        {
            if (companyObject == null)
            {
                return null;
            }

            var company = new companyDto();

            // The partly filled DTO is discarded when identification fails, so callers see null,
            // never a half-mapped company.
            if (MapVESbasis(companyObject, company))
            {
                return company;
            }

            return null;
        }

        /// <summary>
        /// Returns the list of companies <see cref="nnpCompany"/> from FrontOffice <see cref="companyObject"/>
        /// </summary>
        private static companyDto MapCompany(ehNNPINNbasis companyObject)
        {
            if (companyObject == null)
            {
                return null;
            }

            var company = new companyDto();
            // Maps with addresses and the linked activity; since MapNNPINNbasis only fails on null
            // input, a non-null entity always yields a company.
            if (MapNNPINNbasis(companyObject, company, true, true))
            {
                return company;
            }

            return null;
        }

        /// <summary>
        /// Logic to Map the TradeRegistrationNumber from <see cref="MACbasis"/> to <see cref="companyDto"/>
        /// </summary>
        private static void MapTradeRegistrationNumber(vhMACbasis macbasisObj, companyDto company)
        {
            // TryParse leaves kvkNummer at 0 for a null, non-numeric or overflowing value, and the
            // assignment overwrites any previous number even with 0.
            int.TryParse(macbasisObj.kvkNummer?.Value, out int kvkNummer);
            company.TradeRegistrationNumber = kvkNummer;
            Logger.DebugFormat("TradeRegistrationNumber={0}", company.TradeRegistrationNumber);
        }

        /// <summary>
        /// Logic to Map the heeftAlsEigenaar from <see cref="MACbasis"/> to <see cref="companyDto"/>
        /// </summary>
        private static void MapHeeftAlsEigenaar(
            ehMACbasis macbasisObj, companyDto company, bool mapAllDetails = false)
        {
            // Follows the first non-null heeftAlsEigenaar relation to its related object and takes
            // the first NNPINNbasis among its Items; anything else in that chain being missing
            // leaves the company unchanged.
            ehNNPINNbasis companyOwner = macbasisObj.heeftAlsEigenaar?.FirstOrDefault(x => x != null)?.gerelateerde?.Items?.OfType<NNPINNbasis>().FirstOrDefault();
            if (companyOwner == null)
            {
                return;
            }

            // The owner is mapped without following its own activity, and its success result is
            // not needed because an entity mapping cannot fail here.
            MapNNPINNbasis(companyOwner, company, false, mapAllDetails);
        }
        #endregion Private/internal Methods for  class mapping
    }
}
