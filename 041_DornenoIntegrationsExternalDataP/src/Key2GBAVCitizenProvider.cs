/*
 * Builds GBA-V person queries from a structured search, sends them through Key2GBAVWebClient and
 * maps each answer to a list of PersonDto. Query first runs a search with the caller's criteria.
 * When partner-name search is enabled, it runs a second search in which the LastName condition is
 * replaced by a PartnerLastName condition, and appends those hits. For each search, ExecuteQuery
 * builds a Header (CreateHeader) and a Vraag (CreateVraag), whose search parameters are keyed by
 * the field codes in the constants. The settings given to the constructor supply the endpoint,
 * certificate, header values and field mask.
 */
using log4net;
using Dorneno.Integrations.Base.WCFExtension;
using Dorneno.Integrations.ExternalData.Common;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Key2GBAV;
using Dorneno.Integrations.StUF.Key2GBAV;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Dorneno.Integrations.ExternalData.Provider
{
    /// <summary>
    /// Processes GBA-V citizen query requests
    /// </summary>
    public class Key2GBAVCitizenProvider
    {
        /// <summary>
        /// Burgerservicenummer = BSN number
        /// </summary>
        private const int RUBRIEKNUMMER_BSN = 10120;

        /// <summary>
        /// Voornamen bij geboorte
        /// </summary>
        private const int RUBRIEKNUMMER_FIRSTNAME = 10210;

        /// <summary>
        /// Geslachtsnaam
        /// </summary>
        private const int RUBRIEKNUMMER_LASTNAME = 10240;

        /// <summary>
        /// Datum van geboorte
        /// </summary>
        private const int RUBRIEKNUMMER_BIRTHDAY = 10310;

        /// <summary>
        /// Datum verlies bestaan
        /// </summary>
        private const int RUBRIEKNUMMER_DATEOFDEATH = 60810;

        /// <summary>
        /// Geslachtsnaam Partner
        /// </summary>
        private const int RUBRIEKNUMMER_PARTNERLASTNAME = 50240;

        /// <summary>
        /// Adres postcode
        /// </summary>
        private const int RUBRIEKNUMMER_POSTCODE = 81160;

        /// <summary>
        /// Adres woonplaatsnaam
        /// </summary>
        private const int RUBRIEKNUMMER_CITY = 81170;

        /// <summary>
        /// Adres straatnaam
        /// </summary>
        private const int RUBRIEKNUMMER_STREETNAME = 81110;

        /// <summary>
        /// Adres huisnummer
        /// </summary>
        private const int RUBRIEKNUMMER_HOUSENUMBER = 81120;

        /// <summary>
        /// Adres Hunisletter
        /// </summary>
        private const int RUBRIEKNUMMER_HOUSELETTER = 81130;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Key2GBAVCitizenProvider));

        /// <summary>
        /// Initializes a new instance of the <see cref="Key2GBAVCitizenProvider"/> class.
        /// </summary>
        public Key2GBAVCitizenProvider(PersonSettings settings)
        {
            // Settings must be assigned before Intialize runs, because Intialize reads the URL and
            // certificate values from it.
            Settings = settings;
            Intialize();
        }
        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        private PersonSettings Settings { get; set; }

        /// <summary>
        /// Gets or sets the key2 GBAV web client.
        /// </summary>
        /// <value>
        /// The key2 GBAV web client.
        /// </value>
        private Key2GBAVWebClient Key2GBAVWebClient { get; set; }

        /// <summary>
        /// Queries the persons.
        /// </summary>
        /// <returns></returns>
        public async Task<PersonQueryResultDto> Query(StructuredSearchDto structuredSearchDto)
        {
            var retValue = new PersonQueryResultDto();
            // Starts as an empty list, so a search without conditions still returns a non-null
            // Persons collection.
            retValue.Persons = new List<PersonDto>();

            //At least one condition required to search
            if (structuredSearchDto.Filter.Conditions.Any() == true)
            {

                //Layer1 - first query without partner surname search
                Logger.DebugFormat("Key2GBAV search started...");              
                // Replaces the empty list with what ExecuteQuery returns. A failed send gives an
                // empty list here, while a GBA-V error code with no hits throws out of Query.
                retValue.Persons = await ExecuteQuery(structuredSearchDto);                

                //Layer2 - if surname search, then search with partner surname also
                var partnerJsonPersons = new List<PersonDto>();
                if (Settings.EnablePartnernameSearch == true)
                {
                    // The log context is prepended with a random session identifier. This helps splitting up log messages when a request is ongoing, and when another request is received that coincides in time with the first one.
                    var previousSessionId = LogicalThreadContext.Properties["SessionId"];
                    // Gives the partner search its own SessionId while it runs; the earlier value
                    // is put back once the call returns.
                    LogicalThreadContext.Properties["SessionId"] = Guid.NewGuid().ToString("N");
                    // A clone is passed because SearchOnPartnerSurname removes and adds entries in
                    // the condition list it receives.
                    partnerJsonPersons = await SearchOnPartnerSurname(structuredSearchDto.Clone());
                    LogicalThreadContext.Properties["SessionId"] = previousSessionId;
                }

                // SearchOnPartnerSurname returns null when there is no LastName condition or when
                // any exception occurs inside it, so this check also covers a second layer that
                // did not run or failed.
                if (partnerJsonPersons != null)
                {
                    // Partner-surname hits are appended after the first-layer hits without
                    // merging, so the count logged below is the total of both layers.
                    retValue.Persons.AddRange(partnerJsonPersons);
                }
                Logger.DebugFormat("Key2GBAV search completed. PersonFound={0}", retValue.Persons.Count);
            }
            else
            {
                // With no conditions no request is made, and the empty list is returned.
                Logger.Debug("No filtercondion found. Call to Key2GBA is not sent");
            }            

            return retValue;
        }

        /// <summary>
        /// Intializes this instance.
        /// </summary>
        private void Intialize()
        {
            // One web client per provider instance, configured once from settings and reused for
            // every ExecuteQuery call.
            Key2GBAVWebClient = new Key2GBAVWebClient();
            Key2GBAVWebClient.Url = Settings.Key2GBAVUrl;
            Key2GBAVWebClient.Certificate = Settings.Certificate;
            Key2GBAVWebClient.ClientCertificatePassword = Settings.CertificatePassword;
        }

        /// <summary>
        /// Searches the on partner surname.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns></returns>
        private async Task<List<PersonDto>> SearchOnPartnerSurname(StructuredSearchDto structuredSearchDto)
        {
            // Stays null unless a LastName condition is found and the partner query completes.
            List<PersonDto> partnerpersons = null;
            // Everything here is inside the try, including the cast of the LastName condition and
            // the web request. Any exception ends the second layer with a null result.
            try
            {
                // Is surname( Geslachtsnaam of person = 10240) in search criteria
                var surname = (StringFilterCondition)structuredSearchDto.Filter.Conditions.FirstOrDefault(x => x.Name == nameof(PersonDto.LastName));
                // Without a LastName condition there is nothing to swap, so no second request is
                // sent.
                if (surname != null)
                {
                    // Remove surname(Geslachsnaam of person) and add partner surname (Geslachsnaam partner = 50240)
                    var criteriaWithPartnerLastname = new StringFilterCondition() { Name = nameof(PersonDto.PartnerLastName), Value = surname.Value, Operator = surname.Operator };
                    // The surname is removed first, so the second request carries only the
                    // partner-surname code for the name, not both codes.
                    structuredSearchDto.Filter.Conditions.Remove(surname);
                    structuredSearchDto.Filter.Conditions.Add(criteriaWithPartnerLastname);
                    Logger.InfoFormat("Search criteria includes 'surname', so also searching with PartnerSurname");
                    partnerpersons = await ExecuteQuery(structuredSearchDto);
                    Logger.InfoFormat("Partner Search completed.");
                    //Where aanduidingNaamgebruik=E or is empty then this citizen should not be added to the result.
                    int count = partnerpersons.RemoveAll(x => string.IsNullOrWhiteSpace(x.IndicationNameUse) || x.IndicationNameUse == "E");
                    Logger.DebugFormat("Skipped '{0}' person information, as their aanduidingNaamgebruik(IndicationName)=E", count);
                }
            }
            catch { }
            return partnerpersons;
        }

        /// <summary>
        /// Executes the query.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns></returns>
        private async Task<List<PersonDto>> ExecuteQuery(StructuredSearchDto structuredSearchDto)
        {
            // Stays empty when the web client returns null, which it does after any send failure.
            List<PersonDto> retValue = new List<PersonDto>();
            // The header and question are rebuilt on every call from the settings and the current
            // conditions.
            var header = CreateHeader(structuredSearchDto.UserName);
            var vraag = CreateVraag(structuredSearchDto);

            var response = await Key2GBAVWebClient.SendRequest(header, vraag);
            if (response != null)
            {
                Logger.Debug("Response received successfully from GBAV.");
                // PersonMapper builds the list from the whole response; the result code is
                // examined only afterwards.
                retValue = PersonMapper.ToPerson(response);   
                // Throws only when mapping gave a non-null, empty list and the result code is
                // above zero. Code 0 with no persons yields an empty list, and a positive code
                // with at least one person still returns those persons.
                if (retValue != null && retValue.Any() == false && response?.resultaat != null && response.resultaat.code > 0)
                {
                    Logger.ErrorFormat("Error occurecd while searching Citizen from key2GBAV. Code={0} Description{1}", response.resultaat.code, response.resultaat.omschrijving);
                    // The code is formatted with the invariant culture, so the exception carries
                    // plain digits.
                    throw new EdpBusinessException(response.resultaat.code.ToString(CultureInfo.InvariantCulture), response.resultaat.omschrijving)
                    {
                        Source = "CITIZEN_PROVIDER/KEY2GBA-V"
                    };
                }
            }

            return retValue;
        }

        /// <summary>
        /// Creates the header.
        /// </summary>
        /// <param name="userName">The username.</param>
        /// <returns></returns>
        private Header CreateHeader(string userName)
        {
            Logger.Debug("CreateHeader: Starts");
            Header retValue = new Header();

            retValue.Afdeling = Settings.Department;

            // SubscribeCodeGBAV is optional, but when set it must be an integer string: int.Parse
            // throws on anything else, and that exception propagates to the caller of
            // ExecuteQuery.
            if (!string.IsNullOrWhiteSpace(Settings.SubscribeCodeGBAV))
            {
                retValue.AfnemerscodeGBA = int.Parse(Settings.SubscribeCodeGBAV);
            }

            retValue.Applicatie = Settings.SenderApplicationGBAV;

            // A configured GBAVUser takes precedence; the caller's user name is used only when
            // that setting is null, empty or whitespace.
            if (!string.IsNullOrWhiteSpace(Settings.GBAVUser))
            {
                retValue.Gebruiker = Settings.GBAVUser;
            }
            else
            {
                retValue.Gebruiker = userName;
            }
            Logger.DebugFormat("UserName : {0}", retValue.Gebruiker);
            Logger.Debug("CreateHeader: End");
            return retValue;
        }

        /// <summary>
        /// Creates the vraag.
        /// </summary>
        /// <param name="structuredSearchDto">The structured search dto.</param>
        /// <returns></returns>
        public Vraag CreateVraag(StructuredSearchDto structuredSearchDto)
        {
            Logger.Debug("CreateVraag: Starts");

            Vraag retValue = new Vraag();
            // Both indicators are always sent as 0; nothing in this class changes them.
            retValue.indicatieAdresvraag = 0;
            retValue.indicatieZoekenInHistorie = 0;

            // Any failure while building the parameters, such as a wrong condition type cast, is
            // logged and rethrown, so no Vraag goes out without the caller's criteria.
            try
            {

                // The mask comes from settings alone, independent of the search conditions.
                SetMasker(retValue);
                List<Zoekparameter> parameters = new List<Zoekparameter>();

                // Conditions are handled in list order, and parameters are added in that order. A
                // condition whose Name matches no case is ignored without a log entry, and two
                // conditions with the same Name produce two parameters.
                foreach (var condition in structuredSearchDto.Filter.Conditions)
                {
                    switch (condition.Name)
                    {
                        case nameof(PersonDto.BsnNumber):
                            SetBsn(parameters, (StringFilterCondition)condition);
                            break;
                        case nameof(PersonDto.FirstName):
                            // Name and place fields pass true, so a non-exact operator adds a
                            // trailing wildcard.
                            SetStringParameter(parameters, (StringFilterCondition)condition, RUBRIEKNUMMER_FIRSTNAME, true);
                            break;
                        case nameof(PersonDto.LastName):
                            SetStringParameter(parameters, (StringFilterCondition)condition, RUBRIEKNUMMER_LASTNAME, true);
                            break;
                        case nameof(PersonDto.PartnerLastName):
                            SetStringParameter(parameters, (StringFilterCondition)condition, RUBRIEKNUMMER_PARTNERLASTNAME, true);
                            break;
                        case nameof(PersonDto.Birthday):
                            SetDateParameter(parameters, (DateFilterCondition)condition, RUBRIEKNUMMER_BIRTHDAY);
                            break;
                        case nameof(PersonDto.DateofDeath):
                            SetDateParameter(parameters, (DateFilterCondition)condition, RUBRIEKNUMMER_DATEOFDEATH);
                            break;
                        case nameof(PersonDto.PostCode):
                            // Unlike the other cases, a postcode condition of the wrong type is
                            // skipped with a warning instead of throwing.
                            StringFilterCondition strCondition = condition as StringFilterCondition;
                            if (strCondition == null)
                            {
                                Logger.Warn("Postcode filter with no string value found");
                                break;
                            }
                            // Spaces are removed only from values longer than six characters, so
                            // "1234 AB" becomes "1234AB" while "1234AB" is left as is. The change
                            // is written back into the condition object itself.
                            if (strCondition.Value != null && strCondition.Value.Length > 6)
                            {
                                strCondition.Value = strCondition.Value.Replace(" ", "");
                            }
                            // Postcode, house number and house letter pass false, so they are
                            // always sent as exact values, even with a non-exact operator.
                            SetStringParameter(parameters, strCondition, RUBRIEKNUMMER_POSTCODE, false);
                            break;
                        case nameof(PersonDto.City):
                            SetStringParameter(parameters, (StringFilterCondition)condition, RUBRIEKNUMMER_CITY, true);
                            break;
                        case nameof(PersonDto.StreetName):
                            SetStringParameter(parameters, (StringFilterCondition)condition, RUBRIEKNUMMER_STREETNAME, true);
                            break;
                        case nameof(PersonDto.HouseNumber):
                            SetStringParameter(parameters, (StringFilterCondition)condition, RUBRIEKNUMMER_HOUSENUMBER, false);
                            break;
                        case nameof(PersonDto.HouseLetter):
                            SetStringParameter(parameters, (StringFilterCondition)condition, RUBRIEKNUMMER_HOUSELETTER, false);
                            break;
                    }
                }

                retValue.parameters = parameters.ToArray();
                Logger.Debug("CreateVraag :End");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
            return retValue;
        }

        private static void SetBsn(List<Zoekparameter> parameters, StringFilterCondition condition)
        {
            int bsn;
            // TryParse only gates the value: the original string, not the parsed number, is handed
            // to ConvertToValidBSN. A value that does not parse as an Int32, such as "12a45", adds
            // no BSN parameter and only logs an error, so the request goes out without it.
            if (int.TryParse(condition.Value, out bsn))
            {
                var zoekParamBsn = new Zoekparameter() { rubrieknummer = RUBRIEKNUMMER_BSN, zoekwaarde = CommonUtility.ConvertToValidBSN(condition.Value) };
                parameters.Add(zoekParamBsn);

                Logger.DebugFormat("Search Criteria BSN={0}", zoekParamBsn.zoekwaarde);
            }
            else
            {
                Logger.ErrorFormat("Provided BsnNumber={0} is not valid ", condition.Value);
            }

        }

        private static void SetStringParameter(List<Zoekparameter> parameters, StringFilterCondition condition, int rubrieknummer, bool useOperator)
        {
            // Uses the condition value as given. With useOperator true and any operator other than
            // Exact, a trailing * is appended, so "Amster" becomes "Amster*" and a null Value
            // becomes just "*".
            var z = new Zoekparameter() { rubrieknummer = rubrieknummer, zoekwaarde = condition.Value };
            if (useOperator && condition.Operator != Operator.Exact)
            {
                z.zoekwaarde = string.Format(CultureInfo.InvariantCulture, "{0}*", z.zoekwaarde);
            }
            parameters.Add(z);
            Logger.DebugFormat("Search Criteria {0}={1}", condition.Name, z.zoekwaarde);
        }

        private static void SetDateParameter(List<Zoekparameter> parameters, DateFilterCondition condition, int rubrieknummer)
        {
            // DateTime.MinValue and MaxValue count as no date, so such a condition adds no
            // parameter.
            if (condition.Value > DateTime.MinValue && condition.Value < DateTime.MaxValue)
            {
                // Dates are sent as yyyyMMdd, so 7 March 1980 becomes "19800307", or "19800307*"
                // with a non-exact operator. Unlike strings, the date wildcard depends on the
                // operator alone.
                var zoekParamBsn = new Zoekparameter() { rubrieknummer = rubrieknummer, zoekwaarde = condition.Value.ToString("yyyyMMdd") };
                if (condition.Operator != Operator.Exact)
                {
                    zoekParamBsn.zoekwaarde = string.Format(CultureInfo.InvariantCulture, "{0}*", zoekParamBsn.zoekwaarde);
                }
                parameters.Add(zoekParamBsn);
                Logger.DebugFormat("Search Criteria {0}={1}", condition.Name, zoekParamBsn.zoekwaarde);
            }
        }

        private void SetMasker(Vraag vraag)
        {

            // Maskers is a comma-separated list. The split drops empty entries, and entries that
            // do not parse as integers are skipped, so "10120, 10210,,x" gives [10120, 10210].
            string[] maskersInString = new string[0];
            if (!string.IsNullOrWhiteSpace(Settings.Maskers))
            {
                Logger.DebugFormat("Provided Maskers '{0}'", Settings.Maskers);
                maskersInString = Settings.Maskers.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            }

            List<int> maskers = new List<int>();
            foreach (var masker in maskersInString)
            {
                Int32 result;
                if (Int32.TryParse(masker, out result))
                {
                    maskers.Add(result);
                }
            }
            // The values 81020 and 81320 are removed whatever the settings contain, while other
            // duplicated values stay duplicated.
            maskers.RemoveAll(m => m.Equals(81020) || m.Equals(81320));
            vraag.masker = maskers.ToArray();
        }
    }
}
