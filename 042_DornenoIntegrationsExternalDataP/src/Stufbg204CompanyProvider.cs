/*
 * Builds StUF-BG 0204 question messages for NNP companies from a structured search, sends them,
 * and maps the answer into a CompanyQueryResultDto. Query is the entry point: when the filter has
 * conditions it copies endpoint and certificate settings onto a lazily created, reused
 * StufbgWebClient, then runs ExecuteQuery. ExecuteQuery pairs a header from
 * CreateHeaderForRequestMessage with a body from CreateSearchCriteria, sends the request, and
 * hands the response to CompanyMapper.ToResult. The body holds two identically filled NNP criteria
 * objects followed by a scope object, and the Set and Get helpers route each condition value into
 * those objects. Settings must be assigned before Query, because client setup, the header and the
 * question metadata all read it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.StUFBG.v204;
using Dorneno.Integrations.StUF.BG;
using Dorneno.Integrations.StUF.BG.v0204;
using log4net;

using Systeem = Dorneno.Integrations.StUF.BG.v0204.Systeem;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// An instance keeps one web client for its whole lifetime and reconfigures it from Settings at
    /// the start of every query that is actually sent.
    /// </summary>
    public class Stufbg204CompanyProvider : IStUFCompanyProvider
    {
        #region Variables&Constants

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Stufbg204CompanyProvider));

        /// <summary>
        /// Fixed header values written into every request's stuurgegevens by
        /// CreateHeaderForRequestMessage.
        /// </summary>
        private const string MESSAGETYPE = "Lv01";
        private const string ENTITYTYPE = "NNP";
        private const string SECTORMODEL = "BG";
        /// <summary>
        /// The sector model version and the StUF version are separate constants because they fill
        /// two different header elements, even though their values are equal.
        /// </summary>
        private const string VERSIONSECTORMODEL = "0204";
        private const string STUFVERSION = "0204";

        /// <summary>
        /// Has to be set before Query sends anything; Intialize, CreateHeaderForRequestMessage and
        /// CreateQuestionMessageMetaData all dereference it.
        /// </summary>
        internal CompanySettings Settings { get; set; }

        private StufbgWebClient stufbgWebClient;

        /// <summary>
        /// Creates the client on first access and returns the same instance afterwards, so its Url
        /// and certificate are whatever Intialize last assigned.
        /// </summary>
        private StufbgWebClient StufbgWebClient
        {
            get { return this.stufbgWebClient ?? (this.stufbgWebClient = new StufbgWebClient() ); }
        }
        #endregion

        public async Task<CompanyQueryResultDto> Query(StructuredSearchDto structuredSearchDto)
        {
            // Starts as an empty result, which is returned as is when the filter has no
            // conditions, so no request is sent in that case.
            var companyAsyncForEachResult = new CompanyQueryResultDto();
            if (structuredSearchDto.Filter.Conditions.Any())
            {
                Logger.DebugFormat("StUFBG search started for Company...");
                // Client setup must run before ExecuteQuery because SendRequest uses the Url and
                // certificate copied in Intialize.
                Intialize();
                companyAsyncForEachResult = await ExecuteQuery(structuredSearchDto);
                // The logged count is taken from the Companies collection of the result that
                // CompanyMapper.ToResult produced.
                Logger.DebugFormat("StUFBG search completed. Company Found={0}", companyAsyncForEachResult.Companies.Count);
            }
            else
            {
                Logger.Debug("No filtercondion found. Call to StUFBG is not sent");
            }
            return companyAsyncForEachResult;
        }

        private void Intialize()
        {
            // Settings are copied on every query rather than once, so a changed Settings object
            // takes effect on the next call without recreating the client.
            StufbgWebClient.Url = Settings.Url;
            StufbgWebClient.Certificate = Settings.Certificate;
            StufbgWebClient.ClientCertificatePassword = Settings.CertificatePassword;
        }

        private async Task<CompanyQueryResultDto> ExecuteQuery(StructuredSearchDto structuredSearchDto)
        {
            // The body and header are built independently; only the header needs the user name,
            // and only for impersonation.
            var request = new vraagBericht
            {
                body = CreateSearchCriteria(structuredSearchDto),
                stuurgegevens = CreateHeaderForRequestMessage(structuredSearchDto.UserName)
            };
            // A null response is only skipped for logging; it is still passed unchanged to
            // CompanyMapper.ToResult, which decides the result in that case.
            var response = await StufbgWebClient.SendRequest(request);
            if (response != null)
            {
                Logger.Debug("Response received successfully");
            }
           
            return CompanyMapper.ToResult(response);
        }

        /// <summary>
        /// Fills stuurgegevens with the fixed message constants, a new reference number, the local
        /// send time and sender and recipient systems from Settings, then attaches the question
        /// metadata.
        /// </summary>
        private stuurgegevens CreateHeaderForRequestMessage(string userName)
        {
            // tijdstipBericht uses local time in the pattern yyyyMMddHHmmssff, giving 16 digits
            // that end in hundredths of a second, formatted with the invariant culture so the text
            // does not depend on the thread culture.
            var requestMessageMetaData = new stuurgegevens
            {
                berichtsoort = MESSAGETYPE,
                entiteittype = ENTITYTYPE,
                sectormodel = SECTORMODEL,
                versieStUF = STUFVERSION,
                versieSectormodel = VERSIONSECTORMODEL,
                referentienummer = CreateReferenceNumber(),
                tijdstipBericht = DateTime.Now.ToString("yyyyMMddHHmmssff", CultureInfo.InvariantCulture)
            };
            
            var messageSenderSystem = new Systeem()
            {
                applicatie = Settings.SenderApplication,
                organisatie = Settings.SenderOrganization,
            };
            // The caller's user name is sent as the sender's gebruiker only when impersonation is
            // enabled; otherwise the userName argument has no effect on the message.
            if (Settings.UseImpersonation)
            {
                messageSenderSystem.gebruiker = userName;
            }
            
            var messageRecipientSystem = new Systeem()
            {
                applicatie = Settings.RecipientApplication,
                organisatie = Settings.RecipientOrganization,
            };
            requestMessageMetaData.zender = messageSenderSystem;
            requestMessageMetaData.ontvanger = messageRecipientSystem;
            // Item carries the question-specific part of the header, built entirely from Settings.
            requestMessageMetaData.Item = CreateQuestionMessageMetaData();
            return requestMessageMetaData;
        }

        /// <summary>
        /// Builds the question part of the header: sort key and maximum result count come from
        /// Settings, and the three indicator flags are false on every request.
        /// </summary>
        private stuurgegevensVraag CreateQuestionMessageMetaData()
        {
            var stuurgegevensVraagObj = new stuurgegevensVraag()
            {
                sortering = Settings.SortKey,
                maximumAantal = Settings.MaximumSearchResults.ToString(CultureInfo.InvariantCulture),
                indicatorHistorisch = false,
                indicatorVervolgvraag = false,
                indicatorAfnemerIndicatie = false
            };

            return stuurgegevensVraagObj;
        }

        /// <summary>
        /// Builds a 12-character reference number. Enumerable.Repeat yields the same upper-case
        /// 32-character hex GUID string 12 times and each copy contributes one character at a
        /// random index, so every character is 0-9 or A-F and characters may repeat.
        /// </summary>
        private string CreateReferenceNumber()
        {
            var uniqueId = Guid.NewGuid().ToString("N").ToUpper();
            var random = new Random();
            var result = new string(Enumerable.Repeat(uniqueId, 12).Select(s => s[random.Next(s.Length)]).ToArray());
            Logger.DebugFormat("Reference Number : {0}",result);
            return result;
        }

        /// <summary>
        /// Create StUFBG search criteria object from the search dto
        /// </summary>
        /// <param name="structuredSearchDto">Search data</param>
        /// <returns>StUFBG search criteria object with search criteria</returns>
        private vraagBerichtBody CreateSearchCriteria(StructuredSearchDto structuredSearchDto)
        {
            // Becomes true when any address condition is written, and decides after the loop
            // whether the address relation stays in the request.
            var isAdralNummerSet = false;

            // Two criteria objects that every setter fills with the same values; both are placed
            // in the body ahead of the scope object.
            var nnpObject = new NNPvraag { soortEntiteit = "F" };
            var nnpObject2 = new NNPvraag { soortEntiteit = "F" };

            // The address relation and its ADR are created up front so the address setters can
            // write into NNPADRVBL.ADR without null checks; they are removed again when no address
            // condition occurs.
            nnpObject.NNPADRVBL = new ADRrelFund { soortEntiteit = "R", ADR = new ADRfund { soortEntiteit = "F" } };
            nnpObject2.NNPADRVBL = new ADRrelFund { soortEntiteit = "R", ADR = new ADRfund { soortEntiteit = "F" } };

            // Collects extra elements from TraderegistrationNumberIndex and VestigingsNumber
            // conditions in filter order; repeated conditions add repeated elements.
            var extraElementListForExtraElement = new List<extraElement>();

            // Value is read through dynamic so conditions of any type can be logged, which means
            // every condition type must expose a Value member at runtime; each condition is
            // written as Name'Operator'Value and the entries are joined with |.
            Logger.InfoFormat("Search conditions: {0}", String.Join("|", structuredSearchDto.Filter.Conditions.Select(x=> (object)String.Format("{0}'{1}'{2}", x.Name, x.Operator, ((dynamic)x).Value))));
            foreach (var condition in structuredSearchDto.Filter.Conditions)
            {

                // Names not listed here are ignored without logging. Listed names are cast to
                // StringFilterCondition, so such a condition of another type throws
                // InvalidCastException. A repeated name overwrites the earlier value, except the
                // two extra-element cases, which append.
                switch (condition.Name)
                {
                    case "KeySender":
                        SetKeySender(nnpObject, nnpObject2, ((StringFilterCondition)condition).Value);
                        break;
                    case "SofiNumber":
                        SetSofiNumber(nnpObject, nnpObject2, ((StringFilterCondition)condition).Value);
                        break;
                    case "Name":
                        SetName(nnpObject, nnpObject2, (StringFilterCondition)condition);
                        break;
                    case "TradeRegistrationNumber":
                        SetTradeRegistrationNumber(nnpObject, nnpObject2, ((StringFilterCondition)condition).Value);
                        break;
                    case "TradeName":
                        SetTradeName(nnpObject, nnpObject2, (StringFilterCondition)condition);
                        break;
                    case "StatutoryName":
                        SetStatutoryName(nnpObject, nnpObject2, (StringFilterCondition)condition);
                        break;
                    case "TraderegistrationNumberIndex":
                        extraElementListForExtraElement.Add(GetTraderegistrationNumberIndex(((StringFilterCondition)condition).Value));
                        break;
                    case "VestigingsNumber":
                        extraElementListForExtraElement.Add(GetVestigingsNumber(((StringFilterCondition)condition).Value));
                        break;
                    // Each address case also sets isAdralNummerSet so the address relation is kept
                    // in the request.
                    case "PostCode":
                        SetPostCode(nnpObject, nnpObject2, ((StringFilterCondition)condition).Value);
                        isAdralNummerSet = true;
                        break;
                    case "City":
                        SetCity(nnpObject, nnpObject2, (StringFilterCondition)condition);
                        isAdralNummerSet = true;
                        break;
                    case "StreetName":
                        SetStreetName(nnpObject, nnpObject2, (StringFilterCondition)condition);
                        isAdralNummerSet = true;
                        break;
                    case "HouseNumber":
                        SetHouseNumber(nnpObject, nnpObject2, ((StringFilterCondition)condition).Value);
                        isAdralNummerSet = true;
                        break;
                    case "HouseLetter":
                        SetHouseLetter(nnpObject, nnpObject2, ((StringFilterCondition)condition).Value);
                        isAdralNummerSet = true;
                        break;
                    case "HouseNumberAddition":
                        SetHouseNumberAddon(nnpObject, nnpObject2, ((StringFilterCondition)condition).Value);
                        isAdralNummerSet = true;
                        break;
                }
            }

            // Without any address condition the empty, pre-built address relation is cleared on
            // both criteria objects so no empty address criterion is sent.
            if (!isAdralNummerSet)
            {
                nnpObject.NNPADRVBL = null;
                nnpObject2.NNPADRVBL = null;
            }

            // The extra elements are attached only when at least one was collected, and both
            // criteria objects receive the same ExtraElementen instance.
            if (extraElementListForExtraElement.Any())
            {
                var extraElementen = new ExtraElementen() { extraElement = extraElementListForExtraElement.ToArray() };
                nnpObject.extraElementen = nnpObject2.extraElementen = extraElementen;
            }

            // Item order is fixed: first criteria object, second criteria object, then the scope
            // object from CreateNnpScopeObject.
            var body = new vraagBerichtBody
            {
                Items = new List<object> { nnpObject, nnpObject2, CreateNnpScopeObject() }.ToArray()
            };
            
            return body;
        }

        /// <summary>
        /// Creates Nnp object to send as scope
        /// </summary>
        /// <returns>Nnp object to send as scope with the StUFBG attributes</returns>
        private static NNPvraag CreateNnpScopeObject()
        {
            // Each attribute the scope names is present with noValue set to NoValue.Item2 and
            // noValueSpecified true; unlike the criteria objects, this object sets no
            // soortEntiteit on itself.
            var nnpObject = new NNPvraag();
            ((NNPfund)nnpObject).sofinummer = new NNPfundSofinummer { noValue = NoValue.Item2, noValueSpecified = true };
            ((NNPfund)nnpObject).aanvullingSoFinummer = new NNPfundAanvullingSoFinummer { noValue = NoValue.Item2, noValueSpecified = true };
            ((NNPfund)nnpObject).handelsnaam = new NNPfundHandelsnaam { noValue = NoValue.Item2, noValueSpecified = true };
            ((NNPfund)nnpObject).statutaireNaamVennootschapsnaam = new NNPfundStatutaireNaamVennootschapsnaam { noValue = NoValue.Item2, noValueSpecified = true };
            ((NNPfund)nnpObject).zaaknaam = new NNPfundZaaknaam { noValue = NoValue.Item2, noValueSpecified = true };
            ((NNPfund)nnpObject).datumOprichtingNietNatuurlijkPersoon = new NNPfundDatumOprichtingNietNatuurlijkPersoon { noValue = NoValue.Item2, noValueSpecified = true };
            ((NNPfund)nnpObject).datumOntbindingNietNatuurlijkPersoon = new DatumMetIndicator { noValue = NoValue.Item2, noValueSpecified = true };
            ((NNPfund)nnpObject).handelsRegisternummer = new NNPfundHandelsRegisternummer { noValue = NoValue.Item2, noValueSpecified = true };

            // Extra elements are identified by their naam string; the first two names are the same
            // ones the criteria side uses in GetTraderegistrationNumberIndex and
            // GetVestigingsNumber.
            List<extraElement> extraElements = new List<extraElement>() {
                new extraElement
                {
                    naam = "handelsRegisterVolgnummer",
                    noValue = NoValue.Item2,
                    noValueSpecified = true
                },
                new extraElement
                {
                    naam = "vestigingsnummer",
                    noValue = NoValue.Item2,
                    noValueSpecified = true
                },
                new extraElement
                {
                    naam = "Website",
                    noValue = NoValue.Item2,
                    noValueSpecified = true
                }};

            ((NNPfund)nnpObject).extraElementen = new ExtraElementen() {extraElement = extraElements.ToArray() };
            
            ((NNPfund)nnpObject).telefoonnummer = new NNPfundTelefoonnummer[1];
            ((NNPfund)nnpObject).telefoonnummer[0] = new NNPfundTelefoonnummer { noValue = NoValue.Item2, noValueSpecified = true };

            ((NNPfund)nnpObject).faxnummer = new NNPfundFaxnummer[1];
            ((NNPfund)nnpObject).faxnummer[0] = new NNPfundFaxnummer { noValue = NoValue.Item2, noValueSpecified = true };

            ((NNPfund)nnpObject).emailAdres = new NNPfundEmailAdres[1];
            ((NNPfund)nnpObject).emailAdres[0] = new NNPfundEmailAdres { noValue = NoValue.Item2, noValueSpecified = true };

            // Extra elements for the address part of the scope, attached to the shared ADRfund
            // below.
            List<extraElement> extraElements2 = new List<extraElement>() {
                new extraElement
                {
                    naam = "openbareRuimteNaam",
                    noValue = NoValue.Item2,
                    noValueSpecified = true
                },
                new extraElement
                {
                    naam = "woonplaatsNaamBAG",
                    noValue = NoValue.Item2,
                    noValueSpecified = true
                }};

            // One ADRfund instance lists the address attributes, with the F entity kind as in the
            // criteria addresses, and is used for both address relations.
            var scopeAdrObject = new ADRfund
            {
                soortEntiteit = "F",
                adresBuitenland1 = new ADRfundAdresBuitenland1 { noValue = NoValue.Item2, noValueSpecified = true },
                adresBuitenland2 = new ADRfundAdresBuitenland2 { noValue = NoValue.Item2, noValueSpecified = true },
                adresBuitenland3 = new ADRfundAdresBuitenland3 { noValue = NoValue.Item2, noValueSpecified = true },
                landcode = new ADRfundLandcode { noValue = NoValue.Item2, noValueSpecified = true },
                postcode = new ADRfundPostcode { noValue = NoValue.Item2, noValueSpecified = true },
                woonplaatsnaam = new ADRfundWoonplaatsnaam { noValue = NoValue.Item2, noValueSpecified = true },
                postbusnummer = new ADRfundPostbusnummer { noValue = NoValue.Item2, noValueSpecified = true },
                antwoordnummer = new ADRfundAntwoordnummer { noValue = NoValue.Item2, noValueSpecified = true },
                straatnaam = new ADRfundStraatnaam { noValue = NoValue.Item2, noValueSpecified = true },
                huisnummer = new ADRfundHuisnummer { noValue = NoValue.Item2, noValueSpecified = true },
                huisletter = new ADRfundHuisletter { noValue = NoValue.Item2, noValueSpecified = true },
                huisnummertoevoeging = new ADRfundHuisnummertoevoeging { noValue = NoValue.Item2, noValueSpecified = true },
                aanduidingBijHuisnummer = new ADRfundAanduidingBijHuisnummer { noValue = NoValue.Item2, noValueSpecified = true },
                extraElementen = new ExtraElementen { extraElement = extraElements2.ToArray() }
            };
            
            // NNPADRCOR and NNPADRVBL both reference the same scopeAdrObject, so any change made
            // to one relation's ADR appears in the other.
            nnpObject.NNPADRCOR = new ADRrelFund { soortEntiteit = "R", ADR = scopeAdrObject };
            nnpObject.NNPADRVBL = new ADRrelFund { soortEntiteit = "R", ADR = scopeAdrObject };
            return nnpObject;
        }

        /// <summary>
        /// Each setter assigns one shared value object, or here the raw string, to both criteria
        /// objects so they always carry identical criteria.
        /// </summary>
        private static void SetKeySender(NNPvraag nnpObject, NNPvraag nnpObject2, string value)
        {
            ((NNPfund)nnpObject).sleutelOntvangend = value;
            ((NNPfund)nnpObject2).sleutelOntvangend = value;
            Logger.DebugFormat("Search Criteria KeySender={0}", value);
        }

        private static void SetSofiNumber(NNPvraag nnpObject, NNPvraag nnpObject2, string value)
        {
            // The SoFi number is passed unchanged, with no trimming or casing, and one instance is
            // shared by both criteria objects.
            var sofinummerValue = new NNPfundSofinummer { Value = value };
            ((NNPfund)nnpObject).sofinummer = sofinummerValue;
            ((NNPfund)nnpObject2).sofinummer = sofinummerValue;
            Logger.DebugFormat("Search Criteria SofiNumber={0}", value);
        }

        /// <summary>
        /// For IsEqualTo the value is upper-cased and exact is left unspecified; any other operator
        /// sets exact to false and sends the value lower-cased. For example "Foo Bar" becomes "FOO
        /// BAR" for IsEqualTo and "foo bar" otherwise.
        /// </summary>
        private static void SetName(NNPvraag nnpObject, NNPvraag nnpObject2, StringFilterCondition condition)
        {
            var nameValue = new NNPfundZaaknaam { Value = condition.Value.ToUpperInvariant() };

            if (condition.Operator != Operator.IsEqualTo)
            {
                nameValue.exact = false;
                nameValue.exactSpecified = true;
                nameValue.Value = nameValue.Value.ToLowerInvariant();
            }

            ((NNPfund)nnpObject).zaaknaam = nameValue;
            ((NNPfund)nnpObject2).zaaknaam = nameValue;
            // The log shows the value after casing, not the original input.
            Logger.DebugFormat("Search Criteria Name={0}", nameValue.Value);
        }

        /// <summary>
        /// The trade registration number is sent unchanged, without the casing rule used for names.
        /// </summary>
        private static void SetTradeRegistrationNumber(NNPvraag nnpObject, NNPvraag nnpObject2, string value)
        {
            var tradeRegistrationNumberValue = new NNPfundHandelsRegisternummer
            {
                Value = value
            };
            ((NNPfund)nnpObject).handelsRegisternummer = tradeRegistrationNumberValue;
            ((NNPfund)nnpObject2).handelsRegisternummer = tradeRegistrationNumberValue;
            Logger.DebugFormat("Search Criteria TradeRegistrationNumber={0}", value);
        }

        /// <summary>
        /// Applies the same casing and exact rule as SetName, here to handelsnaam.
        /// </summary>
        private static void SetTradeName(NNPvraag nnpObject, NNPvraag nnpObject2, StringFilterCondition condition)
        {
            var tradeNameValue = new NNPfundHandelsnaam { Value = condition.Value.ToUpperInvariant() };

            if (condition.Operator != Operator.IsEqualTo)
            {
                tradeNameValue.exact = false;
                tradeNameValue.exactSpecified = true;
                tradeNameValue.Value = tradeNameValue.Value.ToLowerInvariant();
            }

            ((NNPfund)nnpObject).handelsnaam = tradeNameValue;
            ((NNPfund)nnpObject2).handelsnaam = tradeNameValue;
            Logger.DebugFormat("Search Criteria TradeName={0}", tradeNameValue.Value);
        }

        /// <summary>
        /// Applies the same casing and exact rule as SetName, here to
        /// statutaireNaamVennootschapsnaam.
        /// </summary>
        private static void SetStatutoryName(NNPvraag nnpObject, NNPvraag nnpObject2, StringFilterCondition condition)
        {
            var statutoryNameValue = new NNPfundStatutaireNaamVennootschapsnaam { Value = condition.Value.ToUpperInvariant() };

            if (condition.Operator != Operator.IsEqualTo)
            {
                statutoryNameValue.exact = false;
                statutoryNameValue.exactSpecified = true;
                statutoryNameValue.Value = statutoryNameValue.Value.ToLowerInvariant();
            }

            ((NNPfund)nnpObject).statutaireNaamVennootschapsnaam = statutoryNameValue;
            ((NNPfund)nnpObject2).statutaireNaamVennootschapsnaam = statutoryNameValue;
            Logger.DebugFormat("Search Criteria StatutoryName={0}", statutoryNameValue.Value);
        }
          
        /// <summary>
        /// Returns the element instead of setting it, because CreateSearchCriteria gathers all
        /// extra elements first and attaches them to both criteria objects at once.
        /// </summary>
        private static extraElement GetTraderegistrationNumberIndex(string value)
        {
            var traderegistrationNumberIndexValue = new extraElement { naam = "handelsRegisterVolgnummer", Value = value };
            Logger.DebugFormat("Search Criteria TraderegistrationNumberIndex={0}", value);
            return traderegistrationNumberIndexValue;
        }

        /// <summary>
        /// Same pattern as GetTraderegistrationNumberIndex, using the element name vestigingsnummer
        /// and the raw value.
        /// </summary>
        private static extraElement GetVestigingsNumber(string value)
        {
            var vestigingsNumberValue = new extraElement { naam = "vestigingsnummer", Value = value };
            Logger.DebugFormat("Search Criteria VestigingsNumber={0}", value);
            return vestigingsNumberValue;
        }
         
        /// <summary>
        /// Expects NNPADRVBL.ADR to exist, as CreateSearchCriteria creates it before the loop.
        /// Spaces are removed, so "1234 AB" becomes "1234AB"; letter case is kept.
        /// </summary>
        private static void SetPostCode(NNPvraag nnpObject, NNPvraag nnpObject2, string value)
        {
            var postalCodeValue = new ADRfundPostcode { Value = value.Replace(" ", string.Empty) };
            nnpObject.NNPADRVBL.ADR.postcode = postalCodeValue;
            nnpObject2.NNPADRVBL.ADR.postcode = postalCodeValue;
            // Logs the original input, so the logged postcode can still contain the spaces that
            // were removed from the sent value.
            Logger.DebugFormat("Search Criteria PostCode={0}", value);
        }

        /// <summary>
        /// Applies the same casing and exact rule as SetName to woonplaatsnaam inside the pre-built
        /// address.
        /// </summary>
        private static void SetCity(NNPvraag nnpObject, NNPvraag nnpObject2, StringFilterCondition condition)
        {
            var cityValue = new ADRfundWoonplaatsnaam { Value = condition.Value.ToUpperInvariant()};

            if (condition.Operator != Operator.IsEqualTo)
            {
                cityValue.exact = false;
                cityValue.exactSpecified = true;
                cityValue.Value = cityValue.Value.ToLowerInvariant();
            }
            
            nnpObject.NNPADRVBL.ADR.woonplaatsnaam = cityValue;
            nnpObject2.NNPADRVBL.ADR.woonplaatsnaam = cityValue;
            Logger.DebugFormat("Search Criteria City={0}", cityValue.Value);
        }

        /// <summary>
        /// Applies the same casing and exact rule as SetName to straatnaam inside the pre-built
        /// address.
        /// </summary>
        private static void SetStreetName(NNPvraag nnpObject, NNPvraag nnpObject2, StringFilterCondition condition)
        {
            var streetNameValue = new ADRfundStraatnaam { Value = condition.Value.ToUpperInvariant() };

            if (condition.Operator != Operator.IsEqualTo)
            {
                streetNameValue.exact = false;
                streetNameValue.exactSpecified = true;
                streetNameValue.Value = streetNameValue.Value.ToLowerInvariant();
            }

            nnpObject.NNPADRVBL.ADR.straatnaam = streetNameValue;
            nnpObject2.NNPADRVBL.ADR.straatnaam = streetNameValue;
            Logger.DebugFormat("Search Criteria StreetName={0}", streetNameValue.Value);
        }

        /// <summary>
        /// The house number stays a string and is sent as given, without parsing or validation.
        /// </summary>
        private static void SetHouseNumber(NNPvraag nnpObject, NNPvraag nnpObject2, string value)
        {
            var houseNumberValue = new ADRfundHuisnummer { Value = value };
            nnpObject.NNPADRVBL.ADR.huisnummer = houseNumberValue;
            nnpObject2.NNPADRVBL.ADR.huisnummer = houseNumberValue;
            Logger.DebugFormat("Search Criteria HouseNumber={0}", value);
        }

        /// <summary>
        /// The house letter is sent as given, with no change of case.
        /// </summary>
        private static void SetHouseLetter(NNPvraag nnpObject, NNPvraag nnpObject2, string value)
        {
            var houseLetterValue = new ADRfundHuisletter { Value = value };
            nnpObject.NNPADRVBL.ADR.huisletter = houseLetterValue;
            nnpObject2.NNPADRVBL.ADR.huisletter = houseLetterValue;
            Logger.DebugFormat("Search Criteria HouseLetter={0}", value);
        }

        /// <summary>
        /// Sends the addition unchanged into huisnummertoevoeging; like the other address setters
        /// it relies on the address relation created in CreateSearchCriteria.
        /// </summary>
        private void SetHouseNumberAddon(NNPvraag nnpObject, NNPvraag nnpObject2, string houseNumberAddon)
        {
            var houseNumberAdditionValue = new ADRfundHuisnummertoevoeging { Value = houseNumberAddon };
            nnpObject.NNPADRVBL.ADR.huisnummertoevoeging = houseNumberAdditionValue;
            nnpObject2.NNPADRVBL.ADR.huisnummertoevoeging = houseNumberAdditionValue;
            Logger.DebugFormat("Search Criteria HouseNumberAddon={0}", houseNumberAdditionValue.Value);
        }
    }
}
