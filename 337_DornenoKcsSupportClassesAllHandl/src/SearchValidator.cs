#region Usings...
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
#endregion

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    /// <summary>
    /// This class contains static methods for validate the search criteria base on supported field.
    /// </summary>
    public static class SearchValidator
    {
        #region Constants...
        #region VALIDATION_MESSAGE_CONTAINS_NOTSUPPORTED...
        /// <summary>
        /// Represent the contains search validation message for not supported field. 
        /// </summary>
        private const string VALIDATION_MESSAGE_CONTAINS_NOTSUPPORTED = "SearchValidationMessage_ContainsNotSupported";
        #endregion

        #region VALIDATION_MESSAGE_STARTSWITH_NOTSUPPORTED...
        /// <summary>
        /// Represent the starts with search validation message for not supported field. 
        /// </summary>
        private const string VALIDATION_MESSAGE_STARTSWITH_NOTSUPPORTED = "SearchValidationMessage_StartsWithNotSupported";
        #endregion

        #region VALIDATION_MESSAGE_CONTAINS_NOTSUPPORTED_AND_STARTSWITH_SUPPORTED...
        /// <summary>
        /// Represent comparison type contains set contains not supported and starts with supported search validation message. 
        /// </summary>
        private const string VALIDATION_MESSAGE_CONTAINS_NOTSUPPORTED_AND_STARTSWITH_SUPPORTED = "SearchValidationMessage_ContainsNotSupportedAndStartsWithSupported";
        #endregion

        #region VALIDATION_MESSAGE_FIELD_NOTSUPPORTED...
        /// <summary>
        /// Represent the field not supported search validation message. 
        /// </summary>
        private const string VALIDATION_MESSAGE_FIELD_NOTSUPPORTED = "SearchValidationMessage_FieldNotSupported";
        #endregion

        #region VALIDATION_MESSAGE_ARGUMENT_IGNORED...
        /// <summary>
        /// Represent the argument ignored search validation message.
        /// </summary>
        private const string VALIDATION_MESSAGE_ARGUMENT_IGNORED = "SearchValidationMessage_ArgumentIgnored";
        #endregion
        #endregion

        #region Methods...

        #region IsValidSearchDto
        /// <summary>
        /// This method return true when  handler supports search and object source is matching in the given search criteria.
        /// </summary>
        /// <param name="searchDto">Indicates the object of  SearchDto.</param>
        /// <param name="handlerFqdn">Indicates the object item fqdn.</param>
        /// <returns>Returns true when searchDto is valid search object and object source is matching; otherwise returns false.</returns>
        public static bool IsValidSearchDto(SearchDto searchDto, string handlerFqdn)
        {
            // A null search or an empty ObjectSource counts as valid for every handler. Only an
            // explicit source is compared, and that comparison is ordinal and case-insensitive.
            bool result = true;

            if (searchDto != null && !string.IsNullOrEmpty(searchDto.ObjectSource))
            {
                result = string.Compare(searchDto.ObjectSource, handlerFqdn, StringComparison.OrdinalIgnoreCase) == 0;
            }

            return result;
        }
        #endregion

        #region GetSearchValidationResultDto
        /// <summary>
        /// This method returns available search criteria fields and it's search validation result.
        /// </summary>
        /// <param name="searchValidationResult">Indicates instance of SearchValidationResultDto.</param>
        /// <param name="validationMessageText">Indicates search validation message text to get the message from resource.</param>
        /// <returns>Returns instance of SearchValidationResultDto.</returns>
        public static SearchValidationResultDto GetSearchValidationResultDto(SearchValidationResult searchValidationResult, string validationMessageText)
        {
            // The overall Result is always Invalid here, whatever item result the caller passes
            // in. The passed value affects only the single item.
            SearchValidationResultDto searchValidationResultDto = new SearchValidationResultDto()
            {
                Result = SearchValidationResult.Error,
                SearchValidationItemResultDtoList = new List<SearchValidationItemResultDto>()
            };

            SearchValidationItemResultDto searchValidationItemResultDto = new SearchValidationItemResultDto();
            searchValidationItemResultDto.Result = searchValidationResult;
            searchValidationItemResultDto.ValidationMessageText = validationMessageText;

            searchValidationResultDto.SearchValidationItemResultDtoList.Add(searchValidationItemResultDto);

            return searchValidationResultDto;
        }
        #endregion

        #region ParseAdvanceSearch
        /// <summary>
        /// This method parse the advance search requested criteria.
        /// </summary>
        /// <param name="requestedSearchDto">Indicates the instance of  requested  SearchDto.</param>
        /// <param name="supportedSearchDto">Indicates the instance of supported SearchDto.</param>
        /// <param name="sourceFqdn">Indicates the source fqdn to get handler name.</param>
        /// <returns>Returns advance search validation result object.</returns>
        public static SearchValidationResultDto ParseAdvanceSearch(SearchDto requestedSearchDto, SearchDto supportedSearchDto, string sourceFqdn)
        {
            SearchValidationResultDto searchValidationResultDto = new SearchValidationResultDto();
            searchValidationResultDto.Result = SearchValidationResult.Success;
            searchValidationResultDto.SearchValidationItemResultDtoList = new List<SearchValidationItemResultDto>();

            // If either DTO is null, nothing is checked and an empty Valid result is returned.
            if (requestedSearchDto != null && supportedSearchDto != null)
            {
                // The parsers below only ever set this flag to true, never back to false. So once
                // any criterion of any type is supported, it stays true for the remaining parsers.
                bool isValidSearchCriteriaFound = false;
                if (!string.IsNullOrEmpty(sourceFqdn))
                {
                    //Set handler name from resource
                    searchValidationResultDto.HandlerCaption = Resources.ToString(sourceFqdn + ".HandlerSettingName");
                }

                //Validate/Parse the requested Search string criteria with supported string criteria
                List<SearchValidationItemResultDto> searchValidationItemResultDtoList = ParseStringCriteria(requestedSearchDto.StringCriteriaList, supportedSearchDto.StringCriteriaList, searchValidationResultDto.HandlerCaption, ref isValidSearchCriteriaFound);
                if (searchValidationItemResultDtoList.Count > 0)
                {
                    searchValidationResultDto.SearchValidationItemResultDtoList.AddRange(searchValidationItemResultDtoList);
                }

                //Validate/Parse the requested Search date criteria with supported date criteria
                searchValidationItemResultDtoList = ParseDateCriteria(requestedSearchDto.DateCriteriaList, supportedSearchDto.DateCriteriaList, searchValidationResultDto.HandlerCaption, ref isValidSearchCriteriaFound);
                if (searchValidationItemResultDtoList.Count > 0)
                {
                    searchValidationResultDto.SearchValidationItemResultDtoList.AddRange(searchValidationItemResultDtoList);
                }

                //Validate/Parse the requested Search numeric criteria with supported numeric criteria
                searchValidationItemResultDtoList = ParseNumericCriteria(requestedSearchDto.NumericCriteriaList, supportedSearchDto.NumericCriteriaList, searchValidationResultDto.HandlerCaption, ref isValidSearchCriteriaFound);
                if (searchValidationItemResultDtoList.Count > 0)
                {
                    searchValidationResultDto.SearchValidationItemResultDtoList.AddRange(searchValidationItemResultDtoList);
                }

                //Validate/Parse the requested Search enum criteria with supported enum criteria
                searchValidationItemResultDtoList = ParseEnumCriteria(requestedSearchDto.EnumCriteriaList, supportedSearchDto.EnumCriteriaList, searchValidationResultDto.HandlerCaption, ref isValidSearchCriteriaFound);
                if (searchValidationItemResultDtoList.Count > 0)
                {
                    searchValidationResultDto.SearchValidationItemResultDtoList.AddRange(searchValidationItemResultDtoList);
                }

                // When no parser produced an item, Result stays Valid, as set above, and the
                // request is left untouched.
                if (searchValidationResultDto.SearchValidationItemResultDtoList.Count > 0)
                {
                    List<SearchValidationItemResultDto> validSearchItemResultDtoList = new List<SearchValidationItemResultDto>();
                    List<SearchValidationItemResultDto> invalidSearchItemResultDtoList = new List<SearchValidationItemResultDto>();

                    foreach (SearchValidationItemResultDto searchValidationItemResult in searchValidationResultDto.SearchValidationItemResultDtoList)
                    {
                        if (searchValidationItemResult.Result == SearchValidationResult.Warning)
                        {
                            validSearchItemResultDtoList.Add(searchValidationItemResult);
                        }
                        else if (searchValidationItemResult.Result == SearchValidationResult.Error)
                        {
                            invalidSearchItemResultDtoList.Add(searchValidationItemResult);
                        }
                    }

                    #region Set Search Validation Result...
                    // The overall result is Invalid only when every collected item is Invalid and
                    // no parser set the found flag. A single supported criterion, or a Contains
                    // request downgraded to StartsWith (which also sets the flag), makes the whole
                    // search PartialValid, so it still runs on what remains.
                    if (invalidSearchItemResultDtoList.Count == searchValidationResultDto.SearchValidationItemResultDtoList.Count && !isValidSearchCriteriaFound)
                    {
                        searchValidationResultDto.Result = SearchValidationResult.Error;
                    }
                    else
                    {
                        searchValidationResultDto.Result = SearchValidationResult.Warning;

                        //This will bind info message that will execute the search only based on supported search criteria
                        if (invalidSearchItemResultDtoList.Count > 0)
                        {
                            SearchValidationItemResultDto searchValidationItemResult = new SearchValidationItemResultDto();
                            searchValidationItemResult.Result = SearchValidationResult.Warning;

                            //Get the message from resource
                            searchValidationItemResult.ValidationMessageText = Resources.ToString(SearchValidator.VALIDATION_MESSAGE_ARGUMENT_IGNORED).Replace("{SOURCE}", searchValidationResultDto.HandlerCaption) + ":";
                            foreach (SearchValidationItemResultDto searchItemResult in invalidSearchItemResultDtoList)
                            {
                                //Remove non supported search criteria
                                RemoveSearchCriteria(searchItemResult.FieldFqdn, requestedSearchDto);
                                // Each ignored field's display name is appended followed by a
                                // comma. For example, a caption of "Docs" with fields A and B
                                // gives "<text with Docs>: A, B," before the trim.
                                searchValidationItemResult.ValidationMessageText = searchValidationItemResult.ValidationMessageText + " " + searchItemResult.FieldName + ",";
                            }
                            // This strips only the trailing comma left by the loop, giving "...:
                            // A, B". If FieldName is empty, the text can end with a bare space.
                            searchValidationItemResult.ValidationMessageText = searchValidationItemResult.ValidationMessageText.TrimEnd(',');

                            validSearchItemResultDtoList.Add(searchValidationItemResult);

                            // The item list is replaced only when something was ignored. The
                            // individual Invalid entries are dropped and folded into the single
                            // summary entry, while PartialValid entries are kept ahead of it. When
                            // nothing was Invalid, the original list, holding only PartialValid
                            // items, stays as it is.
                            searchValidationResultDto.SearchValidationItemResultDtoList = validSearchItemResultDtoList;
                        }
                    }
                    #endregion
                }
            }

            return searchValidationResultDto;
        }
        #endregion

        #region ParseStringCriteria
        /// <summary>
        /// This method validate/parse the string search criteria.
        /// </summary>
        /// <param name="requestedStringCriteriaDtoList">Indicates the instance of requested  SearchDto.</param>
        /// <param name="supportedStringCriteriaDtoList">Indicates the instance of supported SearchDto.</param>
        /// <param name="handlerCaption">Indicates the handler name.</param>
        /// <param name="isValidSearchCriteriaFound">Indicates whether valid search criteria found.</param>
        /// <returns>Returns string search validation result object.</returns>
        private static List<SearchValidationItemResultDto> ParseStringCriteria(List<StringCriteriaDto> requestedStringCriteriaDtoList, List<StringCriteriaDto> supportedStringCriteriaDtoList, string handlerCaption, ref bool isValidSearchCriteriaFound)
        {
            List<SearchValidationItemResultDto> searchValidationItemResultDtoList = new List<SearchValidationItemResultDto>();

            if (requestedStringCriteriaDtoList != null && requestedStringCriteriaDtoList.Count > 0)
            {
                SearchValidationItemResultDto searchValidationItemResultDto;

                //search string validation not supported for all string type fields
                if (supportedStringCriteriaDtoList == null || supportedStringCriteriaDtoList.Count == 0)
                {
                    foreach (StringCriteriaDto requestedStringCriteriaDto in requestedStringCriteriaDtoList)
                    {
                        searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedStringCriteriaDto.Name, requestedStringCriteriaDto.DisplayName,
                                                        requestedStringCriteriaDto.Value, handlerCaption, SearchValidationResult.Error);
                        if (searchValidationItemResultDto != null)
                        {
                            searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                        }
                    }
                }
                else
                {
                    // This holds the criteria whose name is supported, so that their compare types
                    // can be checked after all unknown names have been reported.
                    List<StringCriteriaDto> validStringCriteriaDtoList = new List<StringCriteriaDto>();

                    foreach (StringCriteriaDto requestedStringCriteriaDto in requestedStringCriteriaDtoList)
                    {
                        // Support is first checked by name only, with any compare type. The
                        // compare type is checked separately in the second pass.
                        if (IsStringCriteriaDtoExists(requestedStringCriteriaDto.Name, supportedStringCriteriaDtoList))
                        {
                            validStringCriteriaDtoList.Add(requestedStringCriteriaDto);
                        }
                        else
                        {
                            searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedStringCriteriaDto.Name, requestedStringCriteriaDto.DisplayName,
                                                            requestedStringCriteriaDto.Value, handlerCaption, SearchValidationResult.Error);

                            if (searchValidationItemResultDto != null)
                            {
                                searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                            }
                        }
                    }

                    if (validStringCriteriaDtoList.Count > 0)
                    {
                        foreach (StringCriteriaDto validStringCriteriaDto in validStringCriteriaDtoList)
                        {
                            #region Validate search string comparison type...
                            // Only Contains and StartsWith are checked against the supported
                            // compare types. Any other compare type is accepted once the field
                            // name itself is supported.
                            if (validStringCriteriaDto.CompareType == StringCompareType.Like ||
                                validStringCriteriaDto.CompareType == StringCompareType.StartsWith)
                            {
                                //Validate contains string comparison type
                                bool isContainsSearchCriteriaDtoExists = IsStringCriteriaDtoExists(validStringCriteriaDto.Name, supportedStringCriteriaDtoList,
                                                                            (int)StringCompareType.Like);

                                //Validate starts with string comparison type
                                bool isStartsWithSearchCriteriaDtoExists = IsStringCriteriaDtoExists(validStringCriteriaDto.Name, supportedStringCriteriaDtoList,
                                                                            (int)StringCompareType.StartsWith);

                                // When both modes are supported, the requested mode needs no
                                // message.
                                if (isContainsSearchCriteriaDtoExists && isStartsWithSearchCriteriaDtoExists)
                                {
                                    isValidSearchCriteriaFound = true;
                                }
                                else if (!isContainsSearchCriteriaDtoExists && isStartsWithSearchCriteriaDtoExists &&
                                            validStringCriteriaDto.CompareType == StringCompareType.Like)
                                {
                                    searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_CONTAINS_NOTSUPPORTED_AND_STARTSWITH_SUPPORTED, validStringCriteriaDto.Name,
                                                                    validStringCriteriaDto.DisplayName, validStringCriteriaDto.Value, handlerCaption, SearchValidationResult.Warning);

                                    if (searchValidationItemResultDto != null)
                                    {
                                        searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                                    }

                                    isValidSearchCriteriaFound = true;
                                }
                                else if (!isContainsSearchCriteriaDtoExists && validStringCriteriaDto.CompareType == StringCompareType.Like)
                                {
                                    searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_CONTAINS_NOTSUPPORTED, validStringCriteriaDto.Name,
                                                                    validStringCriteriaDto.DisplayName, validStringCriteriaDto.Value, handlerCaption, SearchValidationResult.Error);

                                    if (searchValidationItemResultDto != null)
                                    {
                                        searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                                    }
                                }
                                else if (!isStartsWithSearchCriteriaDtoExists && validStringCriteriaDto.CompareType == StringCompareType.StartsWith)
                                {
                                    searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_STARTSWITH_NOTSUPPORTED, validStringCriteriaDto.Name,
                                                                    validStringCriteriaDto.DisplayName, validStringCriteriaDto.Value, handlerCaption, SearchValidationResult.Error);

                                    if (searchValidationItemResultDto != null)
                                    {
                                        searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                                    }
                                }
                                else
                                {
                                    isValidSearchCriteriaFound = true;
                                }
                            }
                            else
                            {
                                isValidSearchCriteriaFound = true;
                            }
                            #endregion
                        }
                    }
                }
            }

            return searchValidationItemResultDtoList;
        }
        #endregion

        #region ParseDateCriteria
        /// <summary>
        /// This method validate/parse the date search criteria.
        /// </summary>
        /// <param name="requestedDateCriteriaDtoList">Indicates the instance of requested SearchDto.</param>
        /// <param name="supportedDateCriteriaDtoList">Indicates the instance of supported SearchDto.</param>
        /// <param name="handlerCaption">Indicates the handler name.</param>
        /// <param name="isValidSearchCriteriaFound">Indicates whether valid search criteria found.</param>
        /// <returns>Returns date search validation result object.</returns>
        private static List<SearchValidationItemResultDto> ParseDateCriteria(List<DateCriteriaDto> requestedDateCriteriaDtoList, List<DateCriteriaDto> supportedDateCriteriaDtoList, string handlerCaption, ref bool isValidSearchCriteriaFound)
        {
            List<SearchValidationItemResultDto> searchValidationItemResultDtoList = new List<SearchValidationItemResultDto>();

            if (requestedDateCriteriaDtoList != null && requestedDateCriteriaDtoList.Count > 0)
            {
                SearchValidationItemResultDto searchValidationItemResultDto;

                //search date validation not supported for all date type fields
                if (supportedDateCriteriaDtoList == null || supportedDateCriteriaDtoList.Count == 0)
                {
                    foreach (DateCriteriaDto requestedDateCriteriaDto in requestedDateCriteriaDtoList)
                    {
                        // Value.Value assumes the nullable date is set, and a null date here
                        // throws. The value is formatted as day-month-year with invariant digits,
                        // so 5 March 2024 becomes "05-03-2024".
                        searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedDateCriteriaDto.Name, requestedDateCriteriaDto.DisplayName,
                                                        requestedDateCriteriaDto.Value.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), handlerCaption, SearchValidationResult.Error);
                        if (searchValidationItemResultDto != null)
                        {
                            searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                        }
                    }
                }
                else
                {
                    foreach (DateCriteriaDto requestedDateCriteriaDto in requestedDateCriteriaDtoList)
                    {
                        //Validate the search supported date criteria
                        if (!IsDateCriteriaDtoExists(requestedDateCriteriaDto.Name, supportedDateCriteriaDtoList))
                        {
                            // Only the field name is checked for dates. The compare type of the
                            // requested date criterion is not compared with the supported one.
                            searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedDateCriteriaDto.Name, requestedDateCriteriaDto.DisplayName,
                                                            requestedDateCriteriaDto.Value.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture), handlerCaption, SearchValidationResult.Error);

                            if (searchValidationItemResultDto != null)
                            {
                                searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                            }
                        }
                        else
                        {
                            isValidSearchCriteriaFound = true;
                        }
                    }
                }
            }

            return searchValidationItemResultDtoList;
        }
        #endregion

        #region ParseNumericCriteria
        /// <summary>
        /// This method validate/parse the numeric search criteria.
        /// </summary>
        /// <param name="requestedNumericCriteriaDtoList">Indicates the instance of requested SearchDto.</param>
        /// <param name="supportedNumericCriteriaDtoList">Indicates the instance of supported SearchDto.</param>
        /// <param name="handlerCaption">Indicates the handler name.</param>
        /// <param name="isValidSearchCriteriaFound">Indicates whether valid search criteria found.</param>
        /// <returns>Returns numeric search validation result object.</returns>
        private static List<SearchValidationItemResultDto> ParseNumericCriteria(List<NumericCriteriaDto> requestedNumericCriteriaDtoList, List<NumericCriteriaDto> supportedNumericCriteriaDtoList, string handlerCaption, ref bool isValidSearchCriteriaFound)
        {
            List<SearchValidationItemResultDto> searchValidationItemResultDtoList = new List<SearchValidationItemResultDto>();

            if (requestedNumericCriteriaDtoList != null && requestedNumericCriteriaDtoList.Count > 0)
            {
                SearchValidationItemResultDto searchValidationItemResultDto;

                //search numeric validation not supported for all numeric type fields
                if (supportedNumericCriteriaDtoList == null || supportedNumericCriteriaDtoList.Count == 0)
                {
                    foreach (NumericCriteriaDto requestedNumericCriteriaDto in requestedNumericCriteriaDtoList)
                    {
                        // The value is formatted with the invariant culture, so the message text
                        // does not depend on the server's culture, for example "1.5" rather than
                        // "1,5".
                        searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedNumericCriteriaDto.Name, requestedNumericCriteriaDto.DisplayName,
                                                        requestedNumericCriteriaDto.Value.ToString(CultureInfo.InvariantCulture), handlerCaption, SearchValidationResult.Error);
                        if (searchValidationItemResultDto != null)
                        {
                            searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                        }
                    }
                }
                else
                {
                    //Validate the requested numeric criteria
                    foreach (NumericCriteriaDto requestedNumericCriteriaDto in requestedNumericCriteriaDtoList)
                    {
                        //Validate the search supported numeric criteria
                        if (!IsNumericCriteriaDtoExists(requestedNumericCriteriaDto.Name, supportedNumericCriteriaDtoList))
                        {
                            searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedNumericCriteriaDto.Name, requestedNumericCriteriaDto.DisplayName,
                                                            requestedNumericCriteriaDto.Value.ToString(CultureInfo.InvariantCulture), handlerCaption, SearchValidationResult.Error);

                            if (searchValidationItemResultDto != null)
                            {
                                searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                            }
                        }
                        else
                        {
                            isValidSearchCriteriaFound = true;
                        }
                    }
                }
            }

            return searchValidationItemResultDtoList;
        }
        #endregion

        #region ParseEnumCriteria
        /// <summary>
        /// This method validate/parse the enum search criteria.
        /// </summary>
        /// <param name="requestedEnumCriteriaDtoList">Indicates the instance of requested SearchDto.</param>
        /// <param name="supportedEnumCriteriaDtoList">Indicates the instance of supported SearchDto.</param>
        /// <param name="handlerCaption">Indicates the handler name.</param>
        /// <param name="isValidSearchCriteriaFound">Indicates whether valid search criteria found.</param>
        /// <returns>Returns enum search validation result object.</returns>
        private static List<SearchValidationItemResultDto> ParseEnumCriteria(List<EnumCriteriaDto> requestedEnumCriteriaDtoList, List<EnumCriteriaDto> supportedEnumCriteriaDtoList, string handlerCaption, ref bool isValidSearchCriteriaFound)
        {
            List<SearchValidationItemResultDto> searchValidationItemResultDtoList = new List<SearchValidationItemResultDto>();

            if (requestedEnumCriteriaDtoList != null && requestedEnumCriteriaDtoList.Count > 0)
            {
                SearchValidationItemResultDto searchValidationItemResultDto;

                //search enum validation not supported for all enum type fields
                if (supportedEnumCriteriaDtoList == null || supportedEnumCriteriaDtoList.Count == 0)
                {
                    foreach (EnumCriteriaDto requestedEnumCriteriaDto in requestedEnumCriteriaDtoList)
                    {
                        // The enum value is written into the message with the invariant culture,
                        // the same way as numeric values.
                        searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedEnumCriteriaDto.Name, requestedEnumCriteriaDto.DisplayName,
                                                        requestedEnumCriteriaDto.Value.ToString(CultureInfo.InvariantCulture), handlerCaption, SearchValidationResult.Error);
                        if (searchValidationItemResultDto != null)
                        {
                            searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                        }
                    }
                }
                else
                {
                    //Validate the requested enum criteria
                    foreach (EnumCriteriaDto requestedEnumCriteriaDto in requestedEnumCriteriaDtoList)
                    {
                        //Validate the search supported enum criteria
                        if (!IsEnumCriteriaDtoExists(requestedEnumCriteriaDto.Name, supportedEnumCriteriaDtoList))
                        {
                            searchValidationItemResultDto = GetValidationItemResultDto(VALIDATION_MESSAGE_FIELD_NOTSUPPORTED, requestedEnumCriteriaDto.Name, requestedEnumCriteriaDto.DisplayName,
                                                            requestedEnumCriteriaDto.Value.ToString(CultureInfo.InvariantCulture), handlerCaption, SearchValidationResult.Error);

                            if (searchValidationItemResultDto != null)
                            {
                                searchValidationItemResultDtoList.Add(searchValidationItemResultDto);
                            }
                        }
                        else
                        {
                            isValidSearchCriteriaFound = true;
                        }
                    }
                }
            }

            return searchValidationItemResultDtoList;
        }
        #endregion

        #region GetValidationItemResultDto
        /// <summary>
        /// This method returns the per item search validation message
        /// </summary>
        /// <param name="messageId">Indicates the resource id with string format to set the message.</param>
        /// <param name="fieldFqn">Indicates the field full qualified name of the search item</param>
        /// <param name="fieldName">Indicates the field name of the search item</param>
        /// <param name="fieldValue">Indicates an instance search criteria field value.</param>
        /// <param name="handlerCaption">Indicates the data source name</param>
        /// <param name="result">Indicates the result of search validation item result</param>
        /// <returns>Returns the search validation result with search validation message.</returns>
        private static SearchValidationItemResultDto GetValidationItemResultDto(string messageId, string fieldFqn, string fieldName, string fieldValue, string handlerCaption, SearchValidationResult result)
        {
            // The resource text may contain the placeholders {FIELD}, {VALUE} and {SOURCE}. Any
            // that are absent are simply left out, and a null replacement value removes its
            // placeholder.
            string message = Resources.ToString(messageId);

            // FieldFqdn is filled from the criterion Name. RemoveSearchCriteria later looks the
            // criterion up by this value.
            return new SearchValidationItemResultDto()
            {
                Result = result,
                FieldFqdn = fieldFqn,
                FieldName = fieldName,
                ValidationMessageText = message.Replace("{FIELD}", fieldName)
                                                .Replace("{VALUE}", fieldValue)
                                                .Replace("{SOURCE}", handlerCaption)
            };
        }
        #endregion

        #region IsStringCriteriaDtoExists
        /// <summary>
        /// This method validate the search string criteria.
        /// </summary>
        /// <param name="fieldName">Indicates the search string criteria field name.</param>
        /// <param name="supportedStringCriteriaDtoList">Indicates the list of supported  SearchDto.</param>
        /// <param name="stringCompareType">Indicates the string comparison type.</param>
        /// <returns>Returns true when searchCriteriaDto is valid search object; otherwise returns false.</returns>
        private static bool IsStringCriteriaDtoExists(string fieldName, List<StringCriteriaDto> supportedStringCriteriaDtoList, int stringCompareType = -1)
        {
            bool result = false;

            // An empty name or an empty supported list never matches. Names are compared ordinally
            // and case-insensitively.
            if (!string.IsNullOrEmpty(fieldName) && supportedStringCriteriaDtoList != null && supportedStringCriteriaDtoList.Count > 0)
            {
                foreach (StringCriteriaDto stringCriteriaDto in supportedStringCriteriaDtoList)
                {
                    if (string.Compare(stringCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // -1 means "any compare type". Otherwise the supported entry with the same
                        // name must also have the given compare type. Several supported entries
                        // may share one name, one per compare type.
                        if (stringCompareType == -1)
                        {
                            result = true;
                            break;
                        }
                        else if (stringCompareType == (int)stringCriteriaDto.CompareType)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region IsDateCriteriaDtoExists
        /// <summary>
        /// This method validate the search date criteria.
        /// </summary>
        /// <param name="fieldName">Indicates the search date criteria field name.</param>
        /// <param name="supportedDateCriteriaDtoList">Indicates the list of supported  SearchDto.</param>
        /// <param name="dateCompareType">Indicates the date comparison type.</param>
        /// <returns>Returns true when searchCriteriaDto is valid search object; otherwise returns false.</returns>
        private static bool IsDateCriteriaDtoExists(string fieldName, List<DateCriteriaDto> supportedDateCriteriaDtoList, int dateCompareType = -1)
        {
            bool result = false;

            if (!string.IsNullOrEmpty(fieldName) && supportedDateCriteriaDtoList != null && supportedDateCriteriaDtoList.Count > 0)
            {
                foreach (DateCriteriaDto dateCriteriaDto in supportedDateCriteriaDtoList)
                {
                    if (string.Compare(dateCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // -1 means any compare type. ParseDateCriteria calls this only with the
                        // default.
                        if (dateCompareType == -1)
                        {
                            result = true;
                            break;
                        }
                        else if (dateCompareType == (int)dateCriteriaDto.CompareType)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region IsNumericCriteriaDtoExists
        /// <summary>
        /// This method validate the search numeric criteria.
        /// </summary>
        /// <param name="fieldName">Indicates the search numeric criteria field name.</param>
        /// <param name="supportedNumericCriteriaDtoList">Indicates the list of supported SearchDto.</param>
        /// <param name="numericCompareType">Indicates the numeric comparison type.</param>
        /// <returns>Returns true when searchCriteriaDto is valid search object; otherwise returns false.</returns>
        private static bool IsNumericCriteriaDtoExists(string fieldName, List<NumericCriteriaDto> supportedNumericCriteriaDtoList, int numericCompareType = -1)
        {
            bool result = false;

            if (!string.IsNullOrEmpty(fieldName) && supportedNumericCriteriaDtoList != null && supportedNumericCriteriaDtoList.Count > 0)
            {
                foreach (NumericCriteriaDto numericCriteriaDto in supportedNumericCriteriaDtoList)
                {
                    if (string.Compare(numericCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // -1 means any compare type. ParseNumericCriteria calls this only with the
                        // default.
                        if (numericCompareType == -1)
                        {
                            result = true;
                            break;
                        }
                        else if (numericCompareType == (int)numericCriteriaDto.CompareType)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region IsEnumCriteriaDtoExists
        /// <summary>
        /// This method validate the search enum criteria.
        /// </summary>
        /// <param name="fieldName">Indicates the search enum criteria field name.</param>
        /// <param name="supportedEnumCriteriaDtoList">Indicates the list of supported  SearchDto.</param>
        /// <returns>Returns true when searchCriteriaDto is valid search object; otherwise returns false.</returns>
        private static bool IsEnumCriteriaDtoExists(string fieldName, List<EnumCriteriaDto> supportedEnumCriteriaDtoList)
        {
            bool result = false;

            if (!string.IsNullOrEmpty(fieldName) && supportedEnumCriteriaDtoList != null && supportedEnumCriteriaDtoList.Count > 0)
            {
                foreach (EnumCriteriaDto enumCriteriaDto in supportedEnumCriteriaDtoList)
                {
                    // Enums have no compare type, so a name match is enough.
                    if (string.Compare(enumCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }
        #endregion

        #region RemoveSearchCriteria
        /// <summary>
        /// This method removes the search criteria with the given field name from the search object.
        /// </summary>
        /// <param name="fieldName">Indicates the field name of the search criteria to remove.</param>
        /// <param name="searchDto">Indicates the SearchDto to remove the search criteria from.</param>
        private static void RemoveSearchCriteria(string fieldName, SearchDto searchDto)
        {
            bool isCriteriaFound = false;
            // Only the first criterion with the given name is removed, found by searching the
            // string, date, numeric and enum lists in that order. The search stops at the first
            // list that contains the name. Duplicate names are handled because the caller calls
            // this once for each reported item.
            if (!string.IsNullOrEmpty(fieldName) && searchDto != null)
            {
                if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
                {
                    #region String search criteria list...
                    StringCriteriaDto stringCriteriaDto = null;

                    foreach (StringCriteriaDto searchCriteriaDto in searchDto.StringCriteriaList)
                    {
                        if (string.Compare(searchCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            stringCriteriaDto = searchCriteriaDto;
                            isCriteriaFound = true;
                            // The loop breaks before Remove is called, so the list is never
                            // modified while it is being enumerated.
                            break;
                        }
                    }

                    if (isCriteriaFound && stringCriteriaDto != null)
                    {
                        //Remove non supported string search criteria
                        searchDto.StringCriteriaList.Remove(stringCriteriaDto);
                    }
                    #endregion
                }

                // The date list is searched only when no string criterion with this name was
                // removed.
                if (!isCriteriaFound && searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
                {
                    #region Date search criteria list...
                    DateCriteriaDto dateCriteriaDto = null;

                    foreach (DateCriteriaDto searchCriteriaDto in searchDto.DateCriteriaList)
                    {
                        if (string.Compare(searchCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            dateCriteriaDto = searchCriteriaDto;
                            isCriteriaFound = true;
                            break;
                        }
                    }

                    if (isCriteriaFound && dateCriteriaDto != null)
                    {
                        //Remove non supported date search criteria
                        searchDto.DateCriteriaList.Remove(dateCriteriaDto);
                    }
                    #endregion
                }

                // The numeric list is searched only when no earlier list held the name.
                if (!isCriteriaFound && searchDto.NumericCriteriaList != null && searchDto.NumericCriteriaList.Count > 0)
                {
                    #region Numeric search criteria list...
                    NumericCriteriaDto numericCriteriaDto = null;

                    foreach (NumericCriteriaDto searchCriteriaDto in searchDto.NumericCriteriaList)
                    {
                        if (string.Compare(searchCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            numericCriteriaDto = searchCriteriaDto;
                            isCriteriaFound = true;
                            break;
                        }
                    }

                    if (isCriteriaFound && numericCriteriaDto != null)
                    {
                        //Remove non supported numeric search criteria
                        searchDto.NumericCriteriaList.Remove(numericCriteriaDto);
                    }
                    #endregion
                }

                // The enum list is searched last. If no list holds the name, nothing changes.
                if (!isCriteriaFound && searchDto.EnumCriteriaList != null && searchDto.EnumCriteriaList.Count > 0)
                {
                    #region Enum search criteria list...
                    EnumCriteriaDto enumCriteriaDto = null;

                    foreach (EnumCriteriaDto searchCriteriaDto in searchDto.EnumCriteriaList)
                    {
                        if (string.Compare(searchCriteriaDto.Name, fieldName, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            enumCriteriaDto = searchCriteriaDto;
                            isCriteriaFound = true;
                            break;
                        }
                    }

                    if (isCriteriaFound && enumCriteriaDto != null)
                    {
                        //Remove non supported enum search criteria
                        searchDto.EnumCriteriaList.Remove(enumCriteriaDto);
                    }
                    #endregion
                }
            }
        }
        #endregion

        #region ParseRelatedNativeObjects

        /// <summary>
        /// Looks up native database records referenced by the given main item and appends any matching results
        /// for the specified entity type to the provided search result list.
        /// </summary>
        /// <param name="entityFqdn">The fully qualified name of the target entity type to filter results for.</param>
        /// <param name="mainItem">
        /// The source item whose native database references are used to look up related records;
        /// may be <c>null</c> in which case only the pre-existing results are returned.
        /// </param>
        /// <param name="searchRelatedObjectList">
        /// An existing list of related objects to augment with the lookup results; may be <c>null</c>.
        /// </param>
        /// <returns>
        /// A list of <see cref="SearchRelatedObject"/> instances that belong to the specified entity type and have
        /// been found either from the native database references or from the supplied existing list.
        /// </returns>
        /// <remarks>
        /// The method opens a persistence manager, queries it for link items related to the given main item,
        /// merges the results into the provided list, and then filters the combined list to those matching
        /// <paramref name="entityFqdn"/>.  Any exceptions from the persistence layer are not handled here.
        /// </remarks>
        public static List<SearchRelatedObject> ParseRelatedNativeObjects(
            EntityFqdn entityFqdn,
            SearchRelatedObject mainItem,
            List<SearchRelatedObject> searchRelatedObjectList)
        {
            // The returned list is always new and never null. It is empty when nothing matches.
            List<SearchRelatedObject> result = new List<SearchRelatedObject>();
            // Without a main item, only the caller's list is filtered.
            if (mainItem != null)
            {
                // The managers are disposed in reverse order: the link manager first, then the
                // native persistence manager, then the outer manager. Exceptions from the lookup
                // are not caught here.
                using (PersistenceManager nativeDL = new PersistenceManager())
                {
                    using (var nativePersistenceManager = nativeDL.NativePersistenceManager())
                    {
                        using (EntityLinkManager linkManager = new EntityLinkManager(nativePersistenceManager))
                        {
                            // Links are looked up by the main item's id, source and type.
                            var linkItems = linkManager.GetLinkItems(mainItem.ObjectId, mainItem.ObjectSource, mainItem.ObjectType);
                            if (linkItems != null && linkItems.Any())
                            {
                                // When the caller passes a list, the found links are appended to
                                // that same list, so the caller sees them too. A new list is
                                // created only when the caller passed null.
                                if (searchRelatedObjectList == null)
                                {
                                    searchRelatedObjectList = new List<SearchRelatedObject>();
                                }
                                searchRelatedObjectList.AddRange(linkItems);
                            }
                        }
                    }
                }
            }
            if (searchRelatedObjectList != null && searchRelatedObjectList.Any())
            {
                searchRelatedObjectList.ForEach(delegate (SearchRelatedObject item)
                {
                    // Null items and items without an ObjectType are skipped, because they cannot
                    // be matched to an entity type.
                    if (item != null && !string.IsNullOrEmpty(item.ObjectType))
                    {
                        // ObjectType is converted with StringFunctions.ToEntityFqdn before being
                        // compared with entityFqdn using ==. Only matching items are returned, in
                        // list order, so the caller's own entries come before the newly found
                        // links.
                        var objectType = StringFunctions.ToEntityFqdn(item.ObjectType);
                        if (objectType == entityFqdn)
                        {
                            result.Add(item);
                        }
                    }
                });
            }

            return result;
        }
        #endregion

        #endregion
    }
}
