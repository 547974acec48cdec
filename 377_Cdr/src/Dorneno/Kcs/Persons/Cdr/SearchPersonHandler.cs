/*
 * Answers a person search request that arrives over the Rebus bus. Handle first decides whether to
 * run the search, or to send an alternate-search response instead. When it searches, it sends a
 * started notice, then results in chunks, then a completed notice. SearchPerson checks view rights
 * and private fields, builds an HQL query with CreateQuery and runs it through NHibernate.
 * CreateQuery stores date, identification and parameter values in instance fields, which
 * SearchPerson binds afterwards, so the query must be built before any parameter is set. Every
 * outgoing message takes its MessageId from the correlation id header of the message being
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Persons.Dtos;
using Dorneno.Kcs.Persons.Entities;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Users.Authorization;
using Headers = Rebus.Messages.Headers;

namespace Dorneno.Kcs.Persons.Cdr
{
    public class SearchPersonHandler : IHandleMessages<SearchPersonRequest>
    {
        /// <summary>
        /// Logger for this handler type; Handle uses it to record any exception before it tells the
        /// hub.
        /// </summary>
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Date-of-birth bounds that CreateQuery sets and SearchPerson binds to :StartDate,
        /// :EndDate and :Year/:Month/:Day.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        /// <summary>
        /// Value bound to :IdentificationQuery; CreateQuery sets it only when a date-of-birth
        /// criterion is present.
        /// </summary>
        private string _identificationQuery;
        /// <summary>
        /// Named parameters that CreateQuery collects from the string criteria; CreateQuery
        /// replaces the dictionary on each call.
        /// </summary>
        private Dictionary<string, object> _queryParameters;
        public IBus Bus { get { return _bus; } }
        public SearchPersonHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchPersonHandler));
        }

        /// <summary>
        /// Runs the search only when isPersonAlternateSearchRequired stays true. On any exception
        /// it still sends a hub message, an empty result and a completed notice.
        /// </summary>
        public async Task Handle(SearchPersonRequest message)
        {
            try
            {
                // Starts as true so that a request that is neither all-source nor
                // alternate-enabled goes straight to the search.
                bool isPersonAlternateSearchRequired = true;

                // For an all-source request, a setting for this namespace alone decides whether
                // the search runs.
                if (message.IsAllSourceRequest)
                {
                    using (ApplicationSettings applicationSettings = new ApplicationSettings())
                        isPersonAlternateSearchRequired = applicationSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                }
                else
                {
                    // When alternate search is enabled for this handler, only the alternate
                    // response is sent and no database search happens.
                    if (Utility.IsAlternateSearchEnabled(message.AlternateSearchType, message.Handler, GetType().Namespace))
                    {
                        //send alternate response to Cache if in local search
                        await SendAlternateSearchResponse(message);

                        isPersonAlternateSearchRequired = false;
                    }
                }
                if (isPersonAlternateSearchRequired)
                {
                    // The order matters: started notice, then every result chunk, then the
                    // completed notice.
                    await SendSearchStartedNotification(message);

                    List<PersonDto> personDtoList = SearchPerson(message);

                    await SendResponseInChunks(personDtoList, message);

                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The exception path needs the bus. It sends the exception message to the person
                // hub queue, then an empty result and a completed notice, so the waiting side
                // still gets both.
                if (Bus != null)
                {
                    //inform hub
                    var busMessage = ExceptionTransmitter.GetMessageUsingException<PersonBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.PERSON, busMessage);
                    //To table in hub
                    await SendSearchPersonResponse(new List<PersonDto>(), message);
                    //Inform CacheManager
                    await SendSearchCompletedNotification(message);
                }
            }
        }


        /// <summary>
        /// Must run while a Rebus message is being handled, because it reads the correlation id
        /// from MessageContext.Current.
        /// </summary>
        private async Task SendAlternateSearchResponse(SearchPersonRequest requestMessage)
        {
            _logger.Debug("Sending AlternateSearchResponse");

            // Sets the shared resource culture from the request before the handler caption is
            // looked up for the response.
            Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = requestMessage.UICulture;

            AlternateSearchResponse responseMessage = new AlternateSearchResponse
            {
                Handler = GetType().Namespace,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                AlternateSearchType = AlternateSearchType.AlternateHandlerSearch,
                SessionId = requestMessage.SessionId,
                HandlerCaption = ApplicationSettings.GetHandlerCaption(GetType().Namespace),
                UserId = requestMessage.UserId,
                UniqueId = requestMessage.UniqueId
            };

            // The object returned by InstantiateFrom with the request, not responseMessage itself,
            // is what gets sent.
            AlternateSearchResponse alternateSearchResponse = responseMessage.InstantiateFrom<SearchPersonRequest, AlternateSearchResponse>(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.PERSON, alternateSearchResponse);
        }

        /// <summary>
        /// Splits the results into messages of at most HandlerSettings.ResultPerResponse items. For
        /// example, 250 results with a limit of 100 go out as 100, 100 and 50. A null list sends
        /// nothing. An empty list, with a non-negative limit, takes the first branch and sends one
        /// empty response.
        /// </summary>
        private async Task SendResponseInChunks(List<PersonDto> personDtoList, Message message)
        {
            //break the response in chunks
            if (personDtoList != null)
            {
                int resultCount = personDtoList.Count;
                int chunkSizePermitted = HandlerSettings.ResultPerResponse;
                int resultSentCount = 0;
                if (resultCount <= chunkSizePermitted)
                {
                    await SendSearchPersonResponse(personDtoList, message);
                }
                else
                {
                    // The loop ends when the sent count equals the total, so each chunk must add
                    // its own size to resultSentCount.
                    while (resultSentCount != resultCount)
                    {
                        // The last chunk is cut to the items left. With 250 results, 200 already
                        // sent and a limit of 100, 200 + 100 > 250, so it takes 250 - 200 = 50.
                        List<PersonDto> partialList = (resultSentCount + chunkSizePermitted > resultCount) ?
                                                    GetPartialList(resultSentCount, resultCount - resultSentCount, personDtoList) :
                                                    GetPartialList(resultSentCount, chunkSizePermitted, personDtoList);
                        resultSentCount = resultSentCount + partialList.Count;
                        //show data to end user using chunk technique
                        await SendSearchPersonResponse(partialList, message);
                    }
                }
            }
        }

        /// <summary>
        /// Copies count items starting at index. Callers keep index + count within the list, as
        /// SendResponseInChunks does. A null or empty list gives an empty list.
        /// </summary>
        private List<PersonDto> GetPartialList(int index, int count, List<PersonDto> personDtoList)
        {
            List<PersonDto> returnList = new List<PersonDto>();
            if (personDtoList != null && personDtoList.Any())
            {
                for (int i = index; i < index + count; i++)
                    returnList.Add(personDtoList[i]);
            }
            return returnList;
        }

        //Main method to get the Person list
        private List<PersonDto> SearchPerson(SearchPersonRequest message)
        {
            // Every early return and every skipped branch ends with an empty list, which Handle
            // then sends as a single empty response.
            List<PersonDto> personDtoList = new List<PersonDto>();
            var searchCriteriaList = message.SearchDto;
            // Without view rights on Person, the search returns no results and only logs an error.
            if (!AuthorizationManager.HasRights(EntityFqdn.Person, message.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view Person without having privilege of the operation", message.UserId);
                return new List<PersonDto>();
            }
            string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Person, message.UserId, GetType().Namespace);
            // When the user has private fields, the request is checked first. If no criteria
            // fields can be found, or any criterion uses a private field, a validation response is
            // sent in place of results.
            if (!string.IsNullOrEmpty(privateFieldList))
            {
                searchCriteriaList.SearchCriteriaFields = HqlQueryFunctions.GetSearchCriteriaFields(searchCriteriaList);
                if (string.IsNullOrEmpty(searchCriteriaList.SearchCriteriaFields) || AuthorizationManager.IsSearchOnPrivateField(privateFieldList, searchCriteriaList.SearchCriteriaFields))
                {
                    SearchPrivateFieldValidationDto searchPrivateFieldValidationDto = new SearchPrivateFieldValidationDto();
                    searchPrivateFieldValidationDto.SearchedPrivateFields = searchCriteriaList.SearchCriteriaFields;
                    // Blocks until the validation response has been sent, because SearchPerson is
                    // synchronous.
                    SendSearchPrivateFieldValidationResponse(searchPrivateFieldValidationDto, message).Wait();
                    return personDtoList;
                }
            }

            // Searches only when the request names no handler or names this namespace, compared
            // case-insensitively.
            if (string.IsNullOrEmpty(message.Handler) || string.Compare(message.Handler, GetType().Namespace, StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (searchCriteriaList != null && searchCriteriaList.StringCriteriaList != null)
                {
                    // Runs the query only if at least one string or date criterion exists. A
                    // request with no criteria returns no rows, not every person.
                    if (searchCriteriaList.StringCriteriaList.Count > 0 || searchCriteriaList.DateCriteriaList.Count > 0)
                    {
                        // The CDR persistence manager's session is used for the query and is
                        // disposed when the block ends.
                        using (PersistenceManager pm = new PersistenceManager())
                        using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                        {
                            string queryBuilt = CreateQuery(searchCriteriaList);
                            if (!string.IsNullOrEmpty(queryBuilt))
                            {
                                IQuery query = persistenceManager.Session.CreateQuery(queryBuilt);
                                // An equals date-of-birth query uses the year, month and day
                                // parts, so the start and end dates are bound only when those
                                // parts are absent.
                                if (queryBuilt.Contains(":Year") && queryBuilt.Contains(":Month") && queryBuilt.Contains(":Day"))
                                {
                                    query.SetParameter("Year", _startDate.Year);
                                    query.SetParameter("Month", _startDate.Month);
                                    query.SetParameter("Day", _startDate.Day);
                                }
                                else
                                {
                                    if (queryBuilt.Contains(":StartDate"))
                                    {
                                        query.SetParameter("StartDate", _startDate);
                                    }
                                    if (queryBuilt.Contains(":EndDate"))
                                    {
                                        query.SetParameter("EndDate", _endDate);
                                    }
                                }
                                if (queryBuilt.Contains(":IdentificationQuery"))
                                {
                                    query.SetParameter("IdentificationQuery", _identificationQuery);
                                }
                                // Binds the string-criteria parameters that CreateQuery collected,
                                // after the date and identification values.
                                HqlQueryFunctions.SetQueryParameters(query, _queryParameters);
                                query.SetTimeout(-1);
                                // :isMerged is in every query CreateQuery builds, so it is always
                                // bound, to false, which leaves merged persons out.
                                query.SetParameter("isMerged", false);
                                // find and return list of PersonDto from entity list
                                IList<Person> personList = query.List<Person>().Distinct().ToList();
                                if (personList != null && personList.Count > 0)
                                {
                                    foreach (var person in personList)
                                    {
                                        // Private fields are passed to the DTO mapping, and each
                                        // DTO is marked with this namespace as its source.
                                        PersonDto personDto = Person.ToDto(person, privateFieldList);
                                        personDto.Partial = false;
                                        personDto.ObjectSource = GetType().Namespace;
                                        personDtoList.Add(personDto);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Runs on every path through the method, including an empty list, where it does
            // nothing.
            SetOrganization(personDtoList);
            return personDtoList;
        }

        /// <summary>
        /// Fills in the organization name on representative persons that have an OrganizationId,
        /// using one query for all distinct ids. A missing organization leaves the text null.
        /// Errors are logged and swallowed, so the search results are still sent.
        /// </summary>
        private void SetOrganization(List<PersonDto> personDtoList)
        {
            try
            {
                if (personDtoList != null && personDtoList.Any())
                {
                    var personRepresentatives = personDtoList.Where(p => p.IsRepresentative && !string.IsNullOrEmpty(p.OrganizationId)).ToList();
                    if (personRepresentatives != null && personRepresentatives.Any())
                    {
                        using (PersistenceManager pm = new PersistenceManager())
                        using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                        {
                            IQuery q = persistenceManager.Session.CreateQuery("select o from Dorneno.Kcs.Organizations.Entities.Organization o where o.Id in (:Ids)");
                            // Only distinct organization ids are passed to the IN list, so three
                            // representatives of one organization produce a single id.
                            q.SetParameterList("Ids", personRepresentatives.Select(p => p.OrganizationId).Distinct().ToList());
                            q.SetTimeout(-1);
                            IList<Organization> organizationList = q.List<Organization>();
                            if (organizationList != null && organizationList.Any())
                            {
                                foreach (var pepresentative in personRepresentatives)
                                {
                                    pepresentative.StringRepresentationStaticText = organizationList.FirstOrDefault(o => o.Id == pepresentative.OrganizationId)?.Name;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds HQL by appending one clause per criterion, each ending in " and", then cuts off
        /// the last "and". With only a surname criterion the text becomes "... where
        /// p.IsMerged=:isMerged and upper(p.Surname) &lt;op&gt; and", which is cut to "... and
        /// upper(p.Surname) &lt;op&gt; ". With no matching criteria only the merge filter remains.
        /// </summary>
        private string CreateQuery(SearchDto searchDto)
        {
            string mainQuery = "select p from Dorneno.Kcs.Persons.Entities.Person p left join fetch p.PersonAddresses personAddresses left join fetch personAddresses.Address address";
            string whereCondition = " where p.IsMerged=:isMerged and";
            // A new dictionary on each call, so parameters from an earlier request are not bound
            // again.
            _queryParameters = new Dictionary<string, object>();

            if (searchDto.StringCriteriaList != null && searchDto.StringCriteriaList.Count > 0)
            {
                string strValue;
                foreach (StringCriteriaDto searchCriteria in searchDto.StringCriteriaList)
                {
                    strValue = HqlQueryFunctions.GetOperatorWithValue(searchCriteria.CompareType.ToString(), searchCriteria.Value);

                    // Criterion names are compared upper-cased. A name with no case here adds no
                    // clause.
                    switch (searchCriteria.Name.ToUpperInvariant())
                    {
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.FIRSTNAMES[0]":
                            // Text fields are compared upper-cased on both sides, so the match
                            // ignores case. Phone, mobile, service number, id and house number are
                            // compared as given.
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value?.ToUpperInvariant(), _queryParameters);
                            whereCondition += " upper(p.FirstName) " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.ZIPCODE":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value?.ToUpperInvariant(), _queryParameters);
                            whereCondition += " upper(address.ZipCode) " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.STREETNAME":
                            // The street value is split into street name, house number and
                            // addition. Only the parts that are present add clauses, so each part
                            // narrows the search on its own.
                            var houseAddress = HouseNumberExtract.ExtractHouseAddress(searchCriteria.Value);
                            if (!string.IsNullOrEmpty(houseAddress.StreetName))
                            {
                                strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), houseAddress.StreetName.ToUpperInvariant(), _queryParameters);
                                whereCondition += " upper(address.StreetName) " + strValue + " and";
                            }
                            if (houseAddress.HouseNumber != 0)
                                whereCondition += " address.HouseNumber = " + houseAddress.HouseNumber.ToString(CultureInfo.InvariantCulture) + " and";
                            if (!string.IsNullOrEmpty(houseAddress.HouseNumberAddition))
                            {
                                strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), houseAddress.HouseNumberAddition.ToUpperInvariant(), _queryParameters);
                                whereCondition += " upper(address.HouseNumberAddition) " + strValue + " and";
                            }
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value?.ToUpperInvariant(), _queryParameters);
                            whereCondition += " upper(p.Surname) " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ADMINISTEREDPERSONDTO.SERVICENUMBER":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value, _queryParameters);
                            whereCondition += " p.ServiceNumber " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value?.ToUpperInvariant(), _queryParameters);
                            whereCondition += " upper(p.EmailAddress) " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value, _queryParameters);
                            whereCondition += " p.PhoneNumber " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.MOBILENUMBER":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value, _queryParameters);
                            whereCondition += " p.MobileNumber " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ID":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value, _queryParameters);
                            whereCondition += " p.Identification " + strValue + " and";
                            break;
                        case "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER":
                            strValue = HqlQueryFunctions.GetOperatorWithParameter(searchCriteria.CompareType.ToString(), searchCriteria.Value, _queryParameters);
                            whereCondition += " address.HouseNumber " + strValue + " and";
                            break;
                        default:
                            break;
                    }
                }
            }
            if (searchDto.DateCriteriaList != null && searchDto.DateCriteriaList.Count > 0)
            {
                string searchOperator;
                foreach (DateCriteriaDto searchCriteria in searchDto.DateCriteriaList)
                {
                    searchOperator = HqlQueryFunctions.GetOperator(searchCriteria.CompareType.ToString());
                    // Only the date-of-birth criterion is used. Other date criterion names add
                    // nothing.
                    if (searchCriteria.Name.ToUpperInvariant().Equals("DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH"))
                    {
                        TimeSpan timeSpan = new TimeSpan(0, 0, 0);
                        // The start date is midnight and the end date is 23:59:59 of the same day.
                        // For a value of 1980-05-17 they are 1980-05-17 00:00:00 and 1980-05-17
                        // 23:59:59, so "less than or equal" includes the whole day.
                        _startDate = Convert.ToDateTime(searchCriteria.Value, CultureInfo.InvariantCulture);
                        _startDate = _startDate.Add(timeSpan);
                        timeSpan = new TimeSpan(23, 59, 59);
                        _endDate = Convert.ToDateTime(searchCriteria.Value, CultureInfo.InvariantCulture);
                        _endDate = _endDate.Add(timeSpan);
                        // Each date clause is wrapped in parentheses and OR-ed with a match on
                        // identification. A person matches by date or by the identification text
                        // in searchCriteria.Query.
                        whereCondition += " (";
                        switch (searchCriteria.CompareType)
                        {
                            case DateCompareType.EqualsTo:
                                whereCondition += " ((year(p.DateOfBirth) =:Year and month(p.DateOfBirth) =:Month and day(p.DateOfBirth)=:Day)) or";
                                break;
                            case DateCompareType.GreaterThan:
                                whereCondition += " p.DateOfBirth " + searchOperator + " :StartDate or";
                                break;
                            case DateCompareType.LessThanEqualsTo:
                                whereCondition += " p.DateOfBirth " + searchOperator + " :EndDate or";
                                break;
                            case DateCompareType.LessThan:
                                whereCondition += " p.DateOfBirth " + searchOperator + " :StartDate or";
                                break;
                            case DateCompareType.GreaterThanEqualsTo:
                                whereCondition += " p.DateOfBirth " + searchOperator + " :StartDate or";
                                break;
                            case DateCompareType.Between:
                                // For Between, timeSpan is already 23:59:59 here, so the range
                                // runs from the start of Value to the end of ToDate.
                                _endDate = Convert.ToDateTime(searchCriteria.ToDate, CultureInfo.InvariantCulture);
                                _endDate = _endDate.Add(timeSpan);
                                whereCondition += " p.DateOfBirth " + searchOperator + " :StartDate and :EndDate or";
                                break;
                            default:
                                break;
                        }
                        // A null Query becomes an empty string, so :IdentificationQuery is always
                        // bound to a non-null value.
                        _identificationQuery = searchCriteria.Query ?? string.Empty;
                        whereCondition += " p.Identification = :IdentificationQuery) and";
                    }
                }
            }

            string query = mainQuery + whereCondition;
            // Cuts the query at the last "and", matched case-insensitively, which removes the
            // trailing connector left by the last clause.
            if (query.LastIndexOf("and", StringComparison.OrdinalIgnoreCase) != -1)
                query = query.Substring(0, query.LastIndexOf("and", StringComparison.OrdinalIgnoreCase));

            return query;
        }

        /// <summary>
        /// Tells the hub which searched fields were refused as private, using the correlation id of
        /// the message being handled.
        /// </summary>
        private async Task SendSearchPrivateFieldValidationResponse(SearchPrivateFieldValidationDto searchPrivateFieldValidationDto, Message message)
        {
            SearchPrivateFieldValidationResponse searchPrivateFieldValidationResponse = new SearchPrivateFieldValidationResponse();
            searchPrivateFieldValidationResponse.Handler = GetType().FullName;
            searchPrivateFieldValidationResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            searchPrivateFieldValidationResponse.SearchPrivateFieldValidationDto = searchPrivateFieldValidationDto;
            searchPrivateFieldValidationResponse.UniqueId = message.UniqueId;
            searchPrivateFieldValidationResponse = searchPrivateFieldValidationResponse.InstantiateFrom<Message, SearchPrivateFieldValidationResponse>(message);
            await AldevikBus.Send(Bus, HubQueueName.PERSON, searchPrivateFieldValidationResponse);
        }

        private async Task SendSearchPersonResponse(List<PersonDto> personDtoList, Message message)
        {
            // Logs the count before the null check below.
            _logger.DebugFormat("SendSearchPersonResponse person count: {0}", personDtoList.Count);

            // Every DTO is marked Partial = true just before sending, replacing the false set in
            // SearchPerson.
            if (personDtoList != null && personDtoList.Count > 0)
            {
                //It is used while loading
                personDtoList.ForEach(delegate (PersonDto person)
                {
                    person.Partial = true;
                });
            }
            
            var searchPersonResponse = new SearchPersonResponse();
            searchPersonResponse.Handler = GetType().FullName;
            searchPersonResponse.PersonDtoList = personDtoList;
            searchPersonResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            searchPersonResponse.SessionId = message.SessionId;
            searchPersonResponse.UniqueId = message.UniqueId;
            // The object returned by InstantiateFrom with the request message is what gets sent to
            // the person hub queue.
            searchPersonResponse = searchPersonResponse.InstantiateFrom<Message, SearchPersonResponse>(message);

            await AldevikBus.Send(Bus, HubQueueName.PERSON, searchPersonResponse);
        }

        /// <summary>
        /// Unlike the results, the started and completed notices go back as a reply to the sender
        /// rather than to the hub queue.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            _logger.Debug("SendSearchStartedNotification");
            var searchStartedResponse = new SearchStarted();
            searchStartedResponse.Handler = GetType().FullName;
            searchStartedResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            searchStartedResponse.ContentType = EntityFqdn.Person;
            searchStartedResponse.UniqueId = message.UniqueId;
            searchStartedResponse = searchStartedResponse.InstantiateFrom<Message, SearchStarted>(message);
            await AldevikBus.Reply(Bus, searchStartedResponse);
        }

        /// <summary>
        /// Sent after the last result chunk, and also on the exception path, so the receiver can
        /// tell the search has ended.
        /// </summary>
        private async Task SendSearchCompletedNotification(Message message)
        {
            _logger.Debug("SendSearchCompletedNotification");
            var searchCompletedResponse = new SearchCompleted();
            searchCompletedResponse.Handler = GetType().FullName;
            searchCompletedResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
            searchCompletedResponse.ContentType = EntityFqdn.Person;
            searchCompletedResponse.UniqueId = message.UniqueId;
            searchCompletedResponse = searchCompletedResponse.InstantiateFrom<Message, SearchCompleted>(message);
            await AldevikBus.Reply(Bus, searchCompletedResponse);
        }
    }
}
