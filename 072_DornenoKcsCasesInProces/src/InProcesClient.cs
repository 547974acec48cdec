/*
 * Wraps an HTTP service that returns cases as JSON. Each request method fills a placeholder in a
 * HandlerSettings URL template, downloads the response through one shared BaseWebClient and maps
 * the JSON into case or case type DTOs. List searches go through ToCaseDtoList and
 * ToRelatedCaseDto and give partial cases sorted by start date. Detail lookups and AddCase go
 * through ToDetailCaseDto, which sends a second request for memos through SearchMemoById. The BSN,
 * KvK, ID and memo searches catch and log every exception and return an empty list or null, while
 * SearchCaseType and AddCase let download and parse errors reach the caller.
 */
namespace Dorneno.Kcs.Cases.InProces
{
    using Dorneno.Kcs.Cases.Dtos;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Exceptions;
    using Dorneno.Kcs.Core.Global;

    using log4net;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Text;
    /// <summary>
    /// Headers, credentials and the impersonation header are set once in Initialize and then sent
    /// with every request, so an instance acts for the single login name given to its constructor;
    /// Dispose releases the shared web client, and the instance should not be used after that.
    /// </summary>
    internal class InProcesClient : IDisposable
    {
        private ILog _logger;
        /// <summary>
        /// Shared by every request method: created and configured in Initialize and released in
        /// Dispose.
        /// </summary>
        private BaseWebClient _webClient;
        /// <summary>
        /// Read only in Initialize, where it is lowercased into the impersonationname header when
        /// HandlerSettings.UseImpersonation is on; a null login name throws there in that case.
        /// </summary>
        private string _loginName;
        internal InProcesClient(string loginName)
        {
            _loginName = loginName;
            // The logger must be assigned before Initialize runs, because Initialize logs the
            // impersonation name.
            _logger = LogManager.GetLogger(typeof(InProcesClient));
            Initialize();
        }

        internal List<CaseEntityDto> SearchByBSN(string bsnNumber)
        {
            List<CaseEntityDto> results = new List<CaseEntityDto>();

            // For input "61922425", Convert.ToInt32 gives 61922425 and the nine-digit format turns
            // it into "061922425"; input with no digits to pad stays as it is, and non-numeric
            // text throws, is logged and leaves the empty list as the result.
            try
            {
                // if doesn't start with 0 (0061922425), you get Uniqueness Validation error.
                bsnNumber = string.Format("{0:000000000}", Convert.ToInt32(bsnNumber)); 
                _logger.Debug("Searching by BSN");
                // The formatted number goes into the URL without escaping, unlike the other search
                // methods.
                string jsonResult = _webClient.DownloadString(HandlerSettings.SearchListToPersonUrl.Replace("{BSN}", bsnNumber));
                results = ToCaseDtoList(jsonResult);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return results;
        }
        /// <summary>
        /// Follows the same flow as SearchByBSN, but the number is only URL-escaped and not
        /// reformatted, so leading zeros stay as the caller gave them; any failure is logged and
        /// gives an empty list.
        /// </summary>
        internal List<CaseEntityDto> SearchByKvK(string kvKNumber)
        {
            List<CaseEntityDto> results = new List<CaseEntityDto>();

            try
            {
                _logger.Debug("Searching by KvK");
                string jsonResult = _webClient.DownloadString(HandlerSettings.SearchListToOrganizationUrl.Replace("{KvK}", EscapeUrlValue(kvKNumber)));
                results = ToCaseDtoList(jsonResult);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return results;
        }

        internal CaseEntityDto SearchById(string caseNumber)
        {
            CaseEntityDto caseDto = null;
            try
            {
                // The case number is uppercased before it is escaped, so "ab12" and "AB12" request
                // the same URL; a null caseNumber throws here and is caught below.
                string url = HandlerSettings.SearchDetailUrl.Replace("{ID}", EscapeUrlValue(caseNumber.ToUpperInvariant()));
                _logger.DebugFormat("Searching by ID: {0}", url);
                string jsonResult = _webClient.DownloadString(url);

                // Responses of ten characters or fewer count as no result, so an empty object or
                // array gives null rather than an empty DTO.
                if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > 10)
                {
                    JObject jsonCase = JsonConvert.DeserializeObject<JObject>(jsonResult);
                    _logger.Debug("Found result: 1");
                    // ToDetailCaseDto sends a further request for memos, using the case's sleutel
                    // value as the ID.
                    caseDto = ToDetailCaseDto(jsonCase);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The inner exception is logged separately so that its details are not lost behind
                // a wrapping exception.
                if(exception.InnerException != null)
                {
                    _logger.Error(exception.InnerException);
                }
            }

            return caseDto;
        }

        /// <summary>
        /// Joins all memo entries of a case into one additional-info field named Memo; returns null
        /// when the response is short or empty, when the array has no entries, or when the request
        /// fails.
        /// </summary>
        internal AdditionalInfoFieldusDto SearchMemoById(string caseNumber)
        {
            AdditionalInfoFieldusDto memoField = null;
            try
            {
                string url = HandlerSettings.SearchMemoUrl.Replace("{ID}", EscapeUrlValue(caseNumber.ToUpperInvariant()));
                _logger.DebugFormat("Searching MEMO by ID: {0}", url);
                string jsonResult = _webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > 10)
                {
                    JArray jsonMemoList = JsonConvert.DeserializeObject<JArray>(jsonResult);
                    if (jsonMemoList != null && jsonMemoList.Any())
                    {
                        _logger.DebugFormat("Found result: {0}", jsonMemoList.Count);
                        memoField = new AdditionalInfoFieldusDto();
                        memoField.Name = "Memo";
                        memoField.Value = string.Empty;
                        // Each entry adds "_creation_date, doelnaam, behandelmemoonderwerp", a
                        // line break, the memo text and a blank line; a missing key adds nothing,
                        // but its separators stay. If an entry throws, the catch still returns the
                        // field built so far, because memoField is assigned before the loop.
                        foreach (JObject memoObject in jsonMemoList)
                        {
                            // _creation_date doelnaam behandelmemoonderwerp behandelmemotekst
                            memoField.Value += memoObject["_creation_date"]?.ToString() +
                                ", " + memoObject["doelnaam"]?.ToString() +
                                ", " + memoObject["behandelmemoonderwerp"]?.ToString() +
                                "\r\n" + memoObject["behandelmemotekst"]?.ToString() +
                                "\r\n\r\n";
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return memoField;
        }

        /// <summary>
        /// Supports only lookup by ID: the first criterion's Name must equal the full uppercase
        /// type path exactly, and any other name, a missing list or a null searchDto gives an empty
        /// list; criteria after the first are ignored.
        /// </summary>
        internal List<CaseEntityDto> Search(SearchDto searchDto)
        {
            List<CaseEntityDto> caseList = new List<CaseEntityDto>();

            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Any()
                && searchDto.StringCriteriaList[0].Name == "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID")
            {
                CaseEntityDto caseEntityDto = SearchById(searchDto.StringCriteriaList[0].Value);
                if (caseEntityDto != null)
                {
                    caseList.Add(caseEntityDto);
                }
            }
            return caseList;
        }

        /// <summary>
        /// Downloads the whole case type list on every call and filters it locally; a null
        /// searchDto returns null without any request, and with no try block here, download and
        /// JSON errors reach the caller.
        /// </summary>
        internal List<CaseTypeDto> SearchCaseType(SearchDto searchDto)
        {
            List<CaseTypeDto> results = null;
            if(searchDto != null)
            {
                _logger.Debug("Searching by SearchDto");
                string jsonResult = _webClient.DownloadString(HandlerSettings.SearchCaseTypeListUrl);
                results = ToCaseTypeDtoList(jsonResult);
                if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Any()
                    && results != null && results.Any())
                {
                    string searchTerm = searchDto.StringCriteriaList[0].Value;
                    // Both sides are uppercased, so the term "permit" matches the Name "Parking
                    // Permit"; entries with an empty Name are dropped, and only the first
                    // criterion's Value is used.
                    results = results.Where(ct => !string.IsNullOrEmpty(ct.Name) && ct.Name.ToUpperInvariant().Contains(searchTerm.ToUpperInvariant())).ToList();
                }
            }

            return results;
        }

        /// <summary>
        /// Sends the create request as a GET built from the AddCase template and returns the
        /// created case mapped by ToDetailCaseDto, or null when caseDto is null or the response is
        /// ten characters or shorter.
        /// </summary>
        internal CaseEntityDto AddCase(CaseEntityDto caseDto)
        {
            CaseEntityDto resultcaseDto = null;
            if(caseDto != null)
            {
                // Every added value goes through EscapeUrlValue, so a null or empty CaseTypeId or
                // Description becomes an empty parameter instead of throwing.
                string url = HandlerSettings.AddCaseUrl.Replace("{CASETYPEID}", EscapeUrlValue(caseDto.CaseTypeId));
                url += "&&betreft=" + EscapeUrlValue(caseDto.Description);
                if (caseDto.Objects != null && caseDto.Objects.Any())
                {
                    // Only the first object whose ObjectType equals the string form of
                    // EntityFqdn.Person is used; an organization sender is looked for only when no
                    // person is present, so a person always takes precedence.
                    CaseObjectDto person = caseDto.Objects.FirstOrDefault(o => o.ObjectType == StringFunctions.ToString(EntityFqdn.Person));
                    if(person != null)
                    {
                        url += "&&bsnnummerafzender=" + EscapeUrlValue(Convert.ToString(person.ObjectId));
                    }
                    else
                    {
                        CaseObjectDto organization = caseDto.Objects.FirstOrDefault(o => o.ObjectType == StringFunctions.ToString(EntityFqdn.Organization));
                        if (organization != null)
                        {
                            url += "&&kvknummerafzender=" + EscapeUrlValue(Convert.ToString(organization.ObjectId));
                        }
                    }
                }
                // The handler parameter is added only when a name is set, so that the service
                // receives no empty handler value.
                if (!string.IsNullOrEmpty(caseDto.HandlerName))
                {
                    url += "&&eerstebehandelaar=" + EscapeUrlValue(caseDto.HandlerName);
                }

                // Errors from the download or from mapping are not caught here and reach the
                // caller of AddCase.
                string jsonResult = _webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > 10)
                {
                    JObject jsonCase = JsonConvert.DeserializeObject<JObject>(jsonResult);

                    // The reply is mapped like a detail lookup, which also sends a memo request
                    // for the new case.
                    resultcaseDto = ToDetailCaseDto(jsonCase);
                }
            }
            return resultcaseDto;
        }

        private void Initialize()
        {
            _webClient = new BaseWebClient();
            // Clearing first leaves only the headers added below on the client.
            _webClient.Headers.Clear();
            _webClient.Encoding = Encoding.UTF8;
            // The process's Windows credentials are offered in addition to any Basic header set
            // below.
            _webClient.UseDefaultCredentials = true;
            _webClient.Headers.Add(HttpRequestHeader.ContentType, "application/json; charset=utf-8");
            _webClient.Headers.Add(HttpRequestHeader.UserAgent, @"Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; InfoPath.2; .NET4.0C; .NET4.0E)");
            // The Basic header is set only when both UserName and Password are non-empty: the pair
            // is joined by a colon, ASCII-encoded and Base64-encoded as the Basic scheme requires.
            if(!string.IsNullOrEmpty(HandlerSettings.UserName) && !string.IsNullOrEmpty(HandlerSettings.Password))
            {
                string encodedCredentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(HandlerSettings.UserName + ":" + HandlerSettings.Password));
                _webClient.Headers[HttpRequestHeader.Authorization] = string.Format("Basic {0}", encodedCredentials);
            }
            if(HandlerSettings.UseImpersonation)
            {
                _logger.DebugFormat("Added impersonationname: {0}", _loginName.ToLowerInvariant());
                _webClient.Headers.Add("impersonationname", _loginName.ToLowerInvariant());
            }
        }

        /// <summary>
        /// Maps a detail JSON object into a full CaseEntityDto and returns null only for a null
        /// object; keys that are missing leave their properties at their defaults or null.
        /// </summary>
        private CaseEntityDto ToDetailCaseDto(JObject caseObject)
        {
            CaseEntityDto caseDto = null;
            if (caseObject != null)
            {
                caseDto = new CaseEntityDto();
                caseDto.Identification = caseObject["sleutel"]?.ToString();
                // Id and Identification both take the sleutel value, and the memo request and the
                // deeplink below use it.
                caseDto.Id = caseDto.Identification;
                caseDto.Description = caseObject["betreft"]?.ToString();
                caseDto.Statuses = new List<StatusDto>();
                caseDto.CaseTypeName = caseObject["onderwerp"]?.ToString();
                // The case gets at most one status, holding the afhandelingsstatus text as its
                // Explanation.
                if (caseObject["afhandelingsstatus"] != null)
                {
                    caseDto.Statuses.Add(new StatusDto() { Explanation = caseObject["afhandelingsstatus"].ToString() });
                }

                // _creation_date, afhandelingsdatum, doorlooptijddatum
                if (caseObject["_creation_date"] != null)
                {
                    caseDto.StartDate = ToDateTime(caseObject["_creation_date"].ToString());
                    // RegisterDate always equals StartDate, because the response gives no separate
                    // registration date.
                    caseDto.RegisterDate = caseDto.StartDate;
                }
                if (caseObject["afhandelingsdatum"] != null)
                {
                    caseDto.EndDate = ToDateTime(caseObject["afhandelingsdatum"].ToString());
                }

                if (caseObject["doorlooptijddatum"] != null)
                {
                    // need to add + 1 day to GUI
                    if (ToDateTime(caseObject["doorlooptijddatum"].ToString()) != DateTime.MinValue)
                    {
                        // When ToDateTime cannot parse the value it returns DateTime.MinValue, and
                        // EndDatePlanned is left unset; otherwise one day is added, so a value for
                        // day N shows as day N+1. The string is parsed twice.
                        caseDto.EndDatePlanned = ToDateTime(caseObject["doorlooptijddatum"].ToString()).AddDays(1);
                    }
                }

                caseDto.Petitioner = new StakeholderDto();
                // A BSN sender takes precedence over a KvK sender; Petitioner is created even when
                // neither is present, so it is never null after mapping.
                if (caseObject["bsnnummerafzender"] != null && !string.IsNullOrEmpty(caseObject["bsnnummerafzender"].ToString()))
                {
                    caseDto.Petitioner.PersonStakeholder = new StakeholderPersonDto();
                    caseDto.Petitioner.PersonStakeholder.PersonId = caseObject["bsnnummerafzender"].ToString();
                    caseDto.Petitioner.PersonStakeholder.ObjectSource = "Dorneno.Kcs.Persons.StUF0204";
                }
                else if (caseObject["kvknummerafzender"] != null && !string.IsNullOrEmpty(caseObject["kvknummerafzender"].ToString()))
                {
                    caseDto.Petitioner.OrganizationStakeholder = new StakeholderOrganizationDto();
                    caseDto.Petitioner.OrganizationStakeholder.OrganizationId = caseObject["kvknummerafzender"].ToString();
                    caseDto.Petitioner.OrganizationStakeholder.ObjectSource = "Dorneno.Kcs.Organizations.Kvk";
                }

                // Strips "<br/>" markup from the sender text; the name stays null when the key is
                // missing.
                caseDto.PrimarySubjectName = caseObject["afzender"]?.ToString().Replace("<br/>", "");
                if (caseObject["eerstebehandelaar"] != null)
                {
                    // eerstebehandelaar can be an array or a single value: for a non-empty array
                    // the first element is used, while a plain value has no children and, like an
                    // empty array, falls to the else branch, which uses the token's own text.
                    if (caseObject["eerstebehandelaar"].ToArray().Length != 0)
                    {
                        caseDto.HandlerName = ToHandlerName(caseObject["eerstebehandelaar"][0]?.ToString());
                    }
                    else
                    {
                        caseDto.HandlerName = ToHandlerName(caseObject["eerstebehandelaar"]?.ToString());
                    }
                    // HandlerRole takes the same value as HandlerName, because the response gives
                    // no separate role.
                    caseDto.HandlerRole = caseDto.HandlerName;

                }
                caseDto.HandlingDepartmentName = caseObject["afhandelingverantwoordelijke"]?.ToString();
                caseDto.ResultDescription = caseObject["zaakresultaat"]?.ToString();

                if (caseObject["kanaal"] != null)
                {
                    AdditionalInfoFieldusDto infoField = new AdditionalInfoFieldusDto();
                    infoField.Name = "Bron kanaal";
                    infoField.Value = caseObject["kanaal"].ToString();
                    caseDto.AdditionalInfoFields.Add(infoField);
                }

                if (caseObject["documentnummer"] != null)
                {
                    AdditionalInfoFieldusDto infoField = new AdditionalInfoFieldusDto();
                    infoField.Name = "Document nummer";
                    infoField.Value = caseObject["documentnummer"].ToString();
                    caseDto.AdditionalInfoFields.Add(infoField);
                }

                // The location field is built only when straatnaamlocatie exists. Each later part
                // is added only when it is non-empty and, except the last one, is followed by a
                // space, so the value often ends in a space; for example "Main", "5" and "1234AB"
                // give "Main 5 1234AB ".
                if (caseObject["straatnaamlocatie"] != null)
                {
                    AdditionalInfoFieldusDto infoField = new AdditionalInfoFieldusDto();
                    infoField.Name = "Locatie";
                    infoField.Value = caseObject["straatnaamlocatie"].ToString() + " ";
                    if (caseObject["huisnummerlocatie"] != null && !string.IsNullOrEmpty(caseObject["huisnummerlocatie"].ToString()))
                    {
                        infoField.Value += caseObject["huisnummerlocatie"].ToString() + " ";
                    }
                    if (caseObject["huisletterlocatie"] != null && !string.IsNullOrEmpty(caseObject["huisletterlocatie"].ToString()))
                    {
                        infoField.Value += caseObject["huisletterlocatie"].ToString() + " ";
                    }
                    if (caseObject["huisnummertoevoeginglocatie"] != null && !string.IsNullOrEmpty(caseObject["huisnummertoevoeginglocatie"].ToString()))
                    {
                        infoField.Value += caseObject["huisnummertoevoeginglocatie"].ToString() + " ";
                    }
                    if (caseObject["postcodelocatie"] != null && !string.IsNullOrEmpty(caseObject["postcodelocatie"].ToString()))
                    {
                        infoField.Value += caseObject["postcodelocatie"].ToString() + " ";
                    }
                    if (caseObject["woonplaatsnaamlocatie_display"] != null && !string.IsNullOrEmpty(caseObject["woonplaatsnaamlocatie_display"].ToString()))
                    {
                        infoField.Value += caseObject["woonplaatsnaamlocatie_display"].ToString() + " ";
                    }

                    if (caseObject["wijkteambeheerlocatie"] != null && !string.IsNullOrEmpty(caseObject["wijkteambeheerlocatie"].ToString()))
                    {
                        infoField.Value += caseObject["wijkteambeheerlocatie"].ToString();
                    }

                    caseDto.AdditionalInfoFields.Add(infoField);
                }

                // gemuteerddoor and gemuteerdop are only checked here to be non-empty arrays and
                // are not used below. The loop runs over logdatum's length and reads loginitiator
                // and logtekst at the same index, so an index missing from either throws, and the
                // caller catches it.
                if (caseObject["gemuteerddoor"] != null && caseObject["gemuteerddoor"].ToArray().Length != 0
                    && caseObject["gemuteerdop"] != null && caseObject["gemuteerdop"].ToArray().Length != 0
                    && caseObject["logdatum"] != null && caseObject["loginitiator"] != null && caseObject["logtekst"] != null)
                {
                    AdditionalInfoFieldusDto infoField = new AdditionalInfoFieldusDto();
                    infoField.Name = "Recente activiteit";
                    string name = string.Empty;
                    for (int i = 0; i < caseObject["logdatum"].ToArray().Length; i++)
                    {

                        name = caseObject["loginitiator"][i]?.ToString();
                        // A purely numeric initiator is left out, and any other is shown in
                        // brackets after the date, so the initiator "clerk" gives "date [clerk]"
                        // followed by the log text.
                        if (StringFunctions.IsNumber(name))
                        {
                            name = "";
                        }
                        else
                        {
                            name = " [" + name + "]";
                        }
                        infoField.Value += caseObject["logdatum"][i]?.ToString() + name + "\r\n" + caseObject["logtekst"][i]?.ToString() + "\r\n\r\n";
                    }
                    caseDto.AdditionalInfoFields.Add(infoField);
                }

                // Each detail case costs a second request here; a null result, meaning no memos or
                // a failed request, adds no field.
                AdditionalInfoFieldusDto memoField = SearchMemoById(caseDto.Identification);
                if(memoField != null)
                {
                    caseDto.AdditionalInfoFields.Add(memoField);
                }

                if (caseObject["latitudelocatie"] != null)
                {
                    // Only whole numbers are read; a decimal value such as "52.1" fails TryParse,
                    // which leaves the coordinate at 0.
                    Int32.TryParse(caseObject["latitudelocatie"].ToString(), out caseDto.LocationLatitude);
                }
                if (caseObject["longitudelocatie"] != null)
                {
                    Int32.TryParse(caseObject["longitudelocatie"].ToString(), out caseDto.LocationLongitude);
                }
                // The namespace of this class is used as the source marker for mapped cases.
                caseDto.ObjectSource = this.GetType().Namespace;
                // The CASEID placeholder is filled with the raw Id, without URL escaping.
                caseDto.SourceApplicationDeeplink = HandlerSettings.SourceApplicationDeeplink.Replace("{CASEID}", caseDto.Id);
                _logger.DebugFormat("SourceApplicationDeeplink: {0}", caseDto.SourceApplicationDeeplink);
            }
            return caseDto;
        }

        /// <summary>
        /// Maps a list entry from its bron-prefixed keys into a reduced case marked Partial, and
        /// sends no memo request; the handler comes from laatstgewijzigddoor through ToHandlerName.
        /// </summary>
        private CaseEntityDto ToRelatedCaseDto(JObject caseObject)
        {
            CaseEntityDto caseDto = null;
            if (caseObject != null)
            {
                caseDto = new CaseEntityDto();
                caseDto.Identification = caseObject["bronsleutel"]?.ToString();
                caseDto.Id = caseDto.Identification;
                caseDto.Description = caseObject["bronbetreft"]?.ToString();
                caseDto.CaseTypeName = caseObject["brononderwerp"]?.ToString();
                if (caseObject["_creation_date"] != null)
                {
                    caseDto.StartDate = ToDateTime(caseObject["_creation_date"].ToString());
                }
                caseDto.HandlerName = ToHandlerName(caseObject["laatstgewijzigddoor"]?.ToString());
                caseDto.Partial = true;
                caseDto.ObjectSource = this.GetType().Namespace;
            }
            return caseDto;
        }

        /// <summary>
        /// Gives an empty list for an empty or short response and logs a warning for an empty
        /// array. An element that is not a JSON object throws on ToObject and leaves the method;
        /// the results are sorted ascending by StartDate, so entries without _creation_date come
        /// first.
        /// </summary>
        private List<CaseEntityDto> ToCaseDtoList(string jsonResult)
        {
            List<CaseEntityDto> caseList = new List<CaseEntityDto>();

            if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > 10)
            {
                JArray jsonCaseList = JsonConvert.DeserializeObject<JArray>(jsonResult);
                if (jsonCaseList != null && jsonCaseList.Any())
                {
                    _logger.DebugFormat("Found result: {0}", jsonCaseList.Count);
                    foreach (JToken jsonCaseItem in jsonCaseList)
                    {
                        CaseEntityDto caseDto = ToRelatedCaseDto(jsonCaseItem.ToObject<JObject>());

                        if (caseDto != null)
                        {
                            caseList.Add(caseDto);
                        }
                    }
                }
                else
                {
                    _logger.Warn("No entries found in response");
                }
            }

            if(caseList.Any())
            {
                caseList = caseList.OrderBy(c => c.StartDate).ToList();
            }

            return caseList;
        }
        /// <summary>
        /// Follows the same parsing as ToCaseDtoList but leaves the order unchanged; entries
        /// without sleutel are skipped, because ToCaseTypeDto returns null for them.
        /// </summary>
        private List<CaseTypeDto> ToCaseTypeDtoList(string jsonResult)
        {
            List<CaseTypeDto> caseTypeList = new List<CaseTypeDto>();

            if (!string.IsNullOrEmpty(jsonResult) && jsonResult.Length > 10)
            {
                JArray jsonCaseTypeList = JsonConvert.DeserializeObject<JArray>(jsonResult);
                if (jsonCaseTypeList != null && jsonCaseTypeList.Any())
                {
                    _logger.DebugFormat("Found result: {0}", jsonCaseTypeList.Count);
                    foreach (JToken jsonCaseItem in jsonCaseTypeList)
                    {
                        CaseTypeDto caseTypeDto = ToCaseTypeDto(jsonCaseItem.ToObject<JObject>());

                        if (caseTypeDto != null)
                        {
                            caseTypeList.Add(caseTypeDto);
                        }
                    }
                }
                else
                {
                    _logger.Warn("No entries found in response");
                }
            }

            return caseTypeList;
        }

        /// <summary>
        /// Returns null when sleutel is missing, so every case type that is kept has an Id; Code
        /// repeats the Id, and Owner comes from brononderwerp.
        /// </summary>
        private CaseTypeDto ToCaseTypeDto(JObject caseObject)
        {
            CaseTypeDto caseTypeDto = null;
            if (caseObject != null && caseObject["sleutel"] != null)
            {
                caseTypeDto = new CaseTypeDto();
                caseTypeDto.Id = caseObject["sleutel"]?.ToString();
                caseTypeDto.Code = caseTypeDto.Id;
                caseTypeDto.Name = caseObject["product"]?.ToString();
                caseTypeDto.Description = caseObject["modelkernomschrijving"]?.ToString();
                caseTypeDto.Department = caseObject["afdeling"]?.ToString();

                caseTypeDto.Owner =
                    caseObject["brononderwerp"]?.ToString();
                caseTypeDto.ObjectSource = this.GetType().Namespace;
            }
            return caseTypeDto;
        }

        /// <summary>
        /// Maps null or empty to an empty string and percent-encodes anything else, so "A B&amp;C"
        /// becomes "A%20B%26C" and cannot break the query string.
        /// </summary>
        private static string EscapeUrlValue(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Takes the text between the first '=' and the next '/'. For "CN=Clerk One/OU=Team",
        /// splitting on '=' gives "CN", "Clerk One/OU" and "Team"; splitting the second part on '/'
        /// and trimming gives "Clerk One". A value without '=', including null, is returned
        /// unchanged.
        /// </summary>
        private string ToHandlerName(string handlerName)
        {
            string resultName = handlerName;
            if(!string.IsNullOrEmpty(handlerName))
            {
                string[] handlerSplitted = handlerName.Split(new char[] { '=' });
                if(handlerSplitted.Length > 1)
                {
                    handlerSplitted = handlerSplitted[1].Split(new char[] { '/' });
                    resultName = handlerSplitted[0].Trim();
                }
            }
            return resultName;
        }

        /// <summary>
        /// Tries DateTime.TryParse with the current culture first, then reads the string as Unix
        /// milliseconds converted to local time, so "0" gives the Unix epoch in local time.
        /// Non-numeric text that cannot be parsed is logged and gives DateTime.MinValue, and null
        /// or empty gives it without logging.
        /// </summary>
        private DateTime ToDateTime(string dateTime)
        {
            DateTime resultTime = new DateTime();
            try
            {
                if (!string.IsNullOrEmpty(dateTime))
                {
                    if (!DateTime.TryParse(dateTime, out resultTime))
                    {
                        resultTime = DateTimeOffset.FromUnixTimeMilliseconds(Convert.ToInt64(dateTime)).LocalDateTime;
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
            return resultTime;
        }

        public void Dispose()
        {
            if (_webClient != null)
            {
                // Releases the shared web client and its connection resources; nothing else in the
                // instance needs disposing.
                _webClient.Dispose();
            }
            GC.SuppressFinalize(this);
        }
    }
}
