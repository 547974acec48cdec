/*
 * Calls a REST API whose base URL and key come from HandlerSettings, sends the key in an "apikey"
 * header, and maps the JSON replies to OrganizationDto objects. One SearchOrganization overload
 * fetches a single profile by id. The other builds a query string with GetSearchParameter and
 * follows "volgende" links page by page, collecting results with duplicate ids removed.
 * ToOrganizationDto and ToOrganizationAddressDto translate the JSON fields, and ToString turns
 * missing tokens into empty strings. Both search methods catch and log exceptions instead of
 * throwing, returning null or the list gathered so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.Organizations.Kvk
{
    internal class KvkHelper
    {
        private ILog _logger;

        internal KvkHelper()
        {
            _logger = LogManager.GetLogger(typeof(KvkHelper));
        }
        #region Communication methods

        /// <summary>
        /// Returns null when the URL, key or id is empty, when the reply is empty or an empty
        /// object, when ToOrganizationDto skips the record, or when anything throws.
        /// </summary>
        internal OrganizationDto SearchOrganization(string organizationId)
        {
            OrganizationDto organizationDto = null;
            try
            {
                if (!String.IsNullOrEmpty(HandlerSettings.ApiUrl) && !String.IsNullOrEmpty(HandlerSettings.ApiKey) && !String.IsNullOrEmpty(organizationId))
                {
                    using (var webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                    {
                        webClient.AddWebHeader("apikey", HandlerSettings.ApiKey);

                        // The path is chosen by id length. More than 8 characters means
                        // "/v1/vestigingsprofielen/{id}", otherwise "/v1/basisprofielen/{id}". For
                        // example, "12345678" goes to basisprofielen and "000012345678" goes to
                        // vestigingsprofielen.
                        var requestUrl = organizationId.Length > 8 ? String.Format("/v1/vestigingsprofielen/{0}", organizationId) : String.Format("/v1/basisprofielen/{0}", organizationId);
                        // The base URL and the path are joined by plain concatenation, and the
                        // path already starts with "/", so ApiUrl is expected without a trailing
                        // slash.
                        var url = HandlerSettings.ApiUrl + requestUrl;
                        var response = webClient.DownloadString(url);

                        if (!String.IsNullOrEmpty(response))
                        {
                            var jOrganization = JsonConvert.DeserializeObject<JObject>(response);
                            if (jOrganization != null && jOrganization.Count > 0)
                            {
                                organizationDto = ToOrganizationDto(jOrganization);
                            }
                        }
                    }
                }
                else
                    _logger.Warn("Either API url or key not set");
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return organizationDto;
        }

        /// <summary>
        /// Never returns null. The list is empty when a setting is missing, when there are no
        /// usable criteria, or when the first page fails. If a later page fails, the list holds the
        /// results gathered before the failure.
        /// </summary>
        internal List<OrganizationDto> SearchOrganization(SearchDto searchDto)
        {
            var organizationDtos = new List<OrganizationDto>();

            try
            {
                if (!String.IsNullOrEmpty(HandlerSettings.ApiUrl) && !String.IsNullOrEmpty(HandlerSettings.ApiKey))
                {
                    using (var webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
                    {
                        webClient.AddWebHeader("apikey", HandlerSettings.ApiKey);
                        var searchParameter = GetSearchParameter(searchDto);

                        if (!string.IsNullOrEmpty(searchParameter))
                        {
                            var url = HandlerSettings.ApiUrl + "/v2/zoeken?" + searchParameter;

                            // The loop stops on an empty reply, an empty object, a missing
                            // "resultaten", an empty result array, or a missing "volgende".
                            // Otherwise it keeps following the links the server returns.
                            while (true)
                            {
                                var response = webClient.DownloadString(url);

                                if (String.IsNullOrEmpty(response))
                                    break;

                                var JSONobj = JsonConvert.DeserializeObject<JObject>(response);

                                if (JSONobj == null || JSONobj.Count == 0 || JSONobj["resultaten"] == null)
                                    break;

                                // "resultaten" is serialized to text and parsed again as a JArray.
                                // If it is not an array this throws, and the outer catch returns
                                // what was collected so far.
                                var jOrganizations = JsonConvert.DeserializeObject<JArray>(JSONobj["resultaten"].ToString());

                                if (jOrganizations.Count == 0)
                                    break;

                                // Each element is cast to JObject, so a non-object element throws
                                // and ends the search with the results gathered so far.
                                foreach (JObject jOrganization in jOrganizations)
                                {
                                    var organizationDto = ToOrganizationDto(jOrganization);

                                    // Duplicates are found by a linear scan on Id, so the first
                                    // record with a given id is kept and later ones are dropped.
                                    if (organizationDto != null && !organizationDtos.Exists(o => o.Id == organizationDto.Id))
                                        organizationDtos.Add(organizationDto);
                                }

                                if (JSONobj["volgende"] == null)
                                    break;

                                // The "volgende" value is used as the full next URL, not appended
                                // to ApiUrl. It is fetched with the same client, so the apikey
                                // header is still sent.
                                url = JSONobj["volgende"].ToString();
                            }
                        }
                        else
                            _logger.Warn("No search parameter found");
                    }
                }
                else
                    _logger.Warn("Either API url or key not set");
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return organizationDtos;
        }
        #endregion Communication methods

        #region Utility methods
        /// <summary>
        /// Returns null for records whose "type" is "rechtspersoon" and for records that have no
        /// name. The result's ObjectSource is the namespace that FetchDetailHandler compares
        /// against.
        /// </summary>
        private OrganizationDto ToOrganizationDto(JObject jOrganization)
        {
            OrganizationDto organizationDto = null;

            try
            {
                if (jOrganization != null)
                {
                    if (jOrganization["type"] != null && ToString(jOrganization["type"]) == "rechtspersoon")
                        return organizationDto;

                    var name = ToString(jOrganization["naam"]);

                    // If "naam" is missing or empty, the name falls back to the first
                    // "handelsnamen" entry's "naam".
                    if (String.IsNullOrEmpty(name) && jOrganization["handelsnamen"] != null && jOrganization["handelsnamen"].Count() > 0)
                        name = ToString(jOrganization["handelsnamen"][0]["naam"]);

                    if (!String.IsNullOrEmpty(name))
                    {
                        organizationDto = new OrganizationDto();
                        // A record with "vestigingsnummer" uses it as both Id and BranchNumber.
                        // Otherwise "kvkNummer" becomes the Id and BranchNumber is left unset.
                        if (jOrganization["vestigingsnummer"] == null)
                            organizationDto.Id = ToString(jOrganization["kvkNummer"]);
                        else
                        {
                            organizationDto.Id = ToString(jOrganization["vestigingsnummer"]);
                            organizationDto.BranchNumber = organizationDto.Id;
                        }
                        organizationDto.RSINumber = jOrganization["rsin"] != null ? ToString(jOrganization["rsin"]) : String.Empty;
                        // The number is converted to an int, so leading zeros are lost: "01234567"
                        // becomes 1234567. A missing or non-numeric value throws here, and the
                        // catch below then returns the DTO with only the fields set before this
                        // line.
                        organizationDto.AdministeredOrganizationDto = new AdministeredOrganizationDto { Identification = Convert.ToInt32(ToString(jOrganization["kvkNummer"])) };
                        organizationDto.Name = name;
                        // Each "adressen" entry whose type is "vestigingsadres" or "bezoekadres"
                        // (any case) overwrites RegistrationAddress, so the last such entry wins.
                        // Other types are ignored, and the "adres" branch is not tried even when
                        // no entry matches.
                        if (jOrganization["adressen"] != null && jOrganization["adressen"].Count() > 0)
                        {
                            foreach (var jAddress in jOrganization["adressen"])
                            {
                                switch (ToString(jAddress["type"]).ToLowerInvariant())
                                {
                                    case "vestigingsadres":
                                        organizationDto.RegistrationAddress = ToOrganizationAddressDto(jAddress);
                                        break;
                                    case "bezoekadres":
                                        organizationDto.RegistrationAddress = ToOrganizationAddressDto(jAddress);
                                        break;
                                }
                            }
                        }
                        else if (jOrganization["adres"] != null && jOrganization["adres"]["binnenlandsAdres"] != null)
                        {
                            // "adres.binnenlandsAdres" is read only when "adressen" is absent or
                            // empty, and only when it has a street or a city. Only type, street
                            // and city are copied from it.
                            if (jOrganization["adres"]["binnenlandsAdres"]["straatnaam"] != null || jOrganization["adres"]["binnenlandsAdres"]["plaats"] != null)
                            {
                                organizationDto.RegistrationAddress = new OrganizationAddressDto();
                                organizationDto.RegistrationAddress.LocationType = new LocationTypeDto() { Name = ToString(jOrganization["adres"]["binnenlandsAdres"]["type"]) };
                                organizationDto.RegistrationAddress.Address = new AddressDto();
                                organizationDto.RegistrationAddress.Address.StreetName = ToString(jOrganization["adres"]["binnenlandsAdres"]["straatnaam"]);
                                organizationDto.RegistrationAddress.Address.City = ToString(jOrganization["adres"]["binnenlandsAdres"]["plaats"]);
                            }
                        }
                        if (jOrganization["websites"] != null && jOrganization["websites"].Count() > 0)
                        {
                            // Only the first entry of "websites" is kept.
                            organizationDto.Website = ToString(jOrganization["websites"][0]);
                        }

                        if (jOrganization["statutaireNaam"] != null)
                        {
                            organizationDto.StatutoryName = ToString(jOrganization["statutaireNaam"]);
                        }
                        organizationDto.ObjectSource = this.GetType().Namespace;
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }

            return organizationDto;
        }

        /// <summary>
        /// Returns null only for a null token. Country Id and Name both take the "land" value.
        /// </summary>
        private OrganizationAddressDto ToOrganizationAddressDto(JToken jOrganizationAddresss)
        {
            OrganizationAddressDto organizationAddressDto = null;

            try
            {
                if (jOrganizationAddresss != null)
                {
                    organizationAddressDto = new OrganizationAddressDto();
                    organizationAddressDto.LocationType = new LocationTypeDto() { Name = ToString(jOrganizationAddresss["type"]) };
                    organizationAddressDto.Address = new AddressDto();
                    organizationAddressDto.Address.StreetName = ToString(jOrganizationAddresss["straatnaam"]);
                    // A missing "huisnummer" gives 0. A non-numeric one throws, and the catch then
                    // returns the address with only the fields set before this line.
                    organizationAddressDto.Address.HouseNumber = jOrganizationAddresss["huisnummer"] != null ? Convert.ToInt32(jOrganizationAddresss["huisnummer"].ToString()) : 0;
                    organizationAddressDto.Address.ZipCode = ToString(jOrganizationAddresss["postcode"]);
                    organizationAddressDto.Address.City = ToString(jOrganizationAddresss["plaats"]);
                    organizationAddressDto.Address.Country = new CountryDto() { Id = ToString(jOrganizationAddresss["land"]), Name = ToString(jOrganizationAddresss["land"]) };
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
            return organizationAddressDto;
        }

        /// <summary>
        /// Lets a missing JSON field (a null token) read as an empty string instead of throwing on
        /// ToString.
        /// </summary>
        private string ToString(object objValue)
        {
            if (objValue != null)
                return objValue.ToString();

            return String.Empty;
        }
        #endregion Utility methods

        #region Search
        /// <summary>
        /// Builds the query string by joining one parameter per recognised criterion with "&amp;".
        /// For example, Name "Acme Co" and RSINumber "123" give "naam=Acme%20Co&amp;rsin=123".
        /// Criterion names are matched case-insensitively, and unknown names are ignored. Name and
        /// StatutoryName both map to "naam", so giving both adds "naam" twice.
        /// </summary>
        private string GetSearchParameter(SearchDto searchDto)
        {
            var searchParameter = String.Empty;

            if (searchDto != null && searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Any())
            {
                foreach (var stringCriteria in searchDto.StringCriteriaList)
                {
                    var queryParameter = String.Empty;
                    string zipCode;
                    var houseNumber = 0;

                    switch (stringCriteria.Name.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME":
                            _logger.DebugFormat("[SearchParameter] CompanyName: {0}", stringCriteria.Value);
                            queryParameter = String.Format("naam={0}", Uri.EscapeDataString(stringCriteria.Value ?? String.Empty));
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.STATUTORYNAME":
                            _logger.DebugFormat("[SearchParameter] StatutoryName: {0}", stringCriteria.Value);
                            queryParameter = String.Format("naam={0}", Uri.EscapeDataString(stringCriteria.Value ?? String.Empty));
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION":
                            _logger.DebugFormat("[SearchParameter] Identification: {0}", stringCriteria.Value);
                            queryParameter = String.Format("kvkNummer={0}", Uri.EscapeDataString(stringCriteria.Value ?? String.Empty));
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.BRANCHNUMBER":
                            _logger.DebugFormat("[SearchParameter] BranchNumber: {0}", stringCriteria.Value);
                            queryParameter = String.Format("vestigingsnummer={0}", Uri.EscapeDataString(stringCriteria.Value ?? String.Empty));
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.RSINUMBER":
                            _logger.DebugFormat("[SearchParameter] RSINumber: {0}", stringCriteria.Value);
                            queryParameter = String.Format("rsin={0}", Uri.EscapeDataString(stringCriteria.Value ?? String.Empty));
                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE":
                            _logger.DebugFormat("[SearchParameter] ZipCode: {0}", stringCriteria.Value);
                            // If the value cannot be parsed into a zip code and house number, this
                            // criterion adds nothing to the query.
                            if (!RegularExpressionHelper.ParseZipcodeWithHouseNumber(stringCriteria.Value, out zipCode, out houseNumber))
                                break;

                            if (!String.IsNullOrEmpty(zipCode))
                                queryParameter = String.Format("postcode={0}", zipCode);

                            if (houseNumber > 0)
                                queryParameter = queryParameter + String.Format("&huisnummer={0}", houseNumber);

                            break;
                        case "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.STREETNAME":
                            _logger.DebugFormat("[SearchParameter] StreetName: {0}", stringCriteria.Value);
                            // The street name is split from the house number first. Only the
                            // street is escaped, and the number is appended only when it is
                            // non-zero.
                            var address = HouseNumberExtract.ExtractHouseAddress(stringCriteria.Value);

                            if (!String.IsNullOrEmpty(address.StreetName))
                                queryParameter = String.Format("straatnaam={0}", Uri.EscapeDataString(address.StreetName));

                            if (address.HouseNumber != 0)
                                queryParameter = queryParameter + String.Format("&huisnummer={0}", address.HouseNumber);

                            break;
                    }

                    // A criterion that produced no text is skipped, so no empty "&" segment is
                    // added for it.
                    if (!String.IsNullOrEmpty(queryParameter))
                    {
                        if (String.IsNullOrEmpty(searchParameter))
                            searchParameter = queryParameter;
                        else
                            searchParameter = searchParameter + "&" + queryParameter;
                    }
                }
            }

            return searchParameter;
        }
        #endregion Search
    }
}
