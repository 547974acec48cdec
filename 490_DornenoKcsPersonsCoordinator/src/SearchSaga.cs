/*
 * Turns person-search requests into published search messages and relays the results to the
 * requester, tracking each search as a Rebus saga. A full-text request is first parsed into a
 * SearchDto of field criteria and then handled like a structured request. The first request
 * assigns the saga Id, stamps it into the message's UniqueId and stores the caller's return
 * address. SearchStarted, SearchCompleted and SearchPersonResponse messages carrying that UniqueId
 * are routed back to the same saga data. When SearchEventTracker decides the search can finish, a
 * status update is sent to the stored return address and the saga may be marked complete.
 */
using Dorneno.Kcs.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using log4net;
using Rebus;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;
using Castle.Windsor;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Persons.Messages;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.SupportClasses.Phone;

namespace Dorneno.Kcs.Persons.Coordinator
{
  public class SearchSaga : Saga<SearchSagaData>, Rebus.Sagas.IAmInitiatedBy<Dorneno.Kcs.Persons.Messages.SearchPersonRequest>, Rebus.Handlers.IHandleMessages<Dorneno.Kcs.Persons.Messages.SearchPersonRequest>, Rebus.Handlers.IHandleMessages, Rebus.Sagas.IAmInitiatedBy<Dorneno.Kcs.Persons.Messages.FullTextSearchPersonRequest>, Rebus.Handlers.IHandleMessages<Dorneno.Kcs.Persons.Messages.FullTextSearchPersonRequest>, Rebus.Handlers.IHandleMessages<Dorneno.Kcs.Core.Messages.SearchStarted>, Rebus.Handlers.IHandleMessages<Dorneno.Kcs.Core.Messages.SearchCompleted>, Rebus.Handlers.IHandleMessages<Dorneno.Kcs.Persons.Messages.SearchPersonResponse>
  {
    /// <summary>
    /// Injected bus used to publish the request and send replies; exposed read-only through Bus.
    /// </summary>
    private readonly IBus _bus;
    public IBus Bus { get { return _bus; } }
    private log4net.ILog _logger;

    public SearchSaga(IBus bus)
    {
      _bus = bus;
      _logger = log4net.LogManager.GetLogger(typeof(Dorneno.Kcs.Persons.Coordinator.SearchSaga));
    }

    /// <summary>
    /// Runs inside the saga instance created for the full-text message, so IsNew and Data in the
    /// delegated call refer to that saga. A null or empty Query yields a null SearchDto.
    /// </summary>
    public async Task Handle(FullTextSearchPersonRequest message)
    {
      SearchPersonRequest searchPersonRequest = new SearchPersonRequest
      {
        SearchDto = ParsePersonFullTextQuery(message.Query),
        SessionId = message.SessionId,
        LogOnName = message.LogOnName,
        UICulture = message.UICulture,
        UserId = message.UserId,
        IsAllSourceRequest = message.IsAllSourceRequest,
        Handler = message.Handler,
        AlternateSearchType = message.AlternateSearchType,
        SourceLocation = message.SourceLocation
      };

      await Handle(searchPersonRequest);
    }

    public async Task Handle(SearchPersonRequest message)
    {
      // Logs the Rebus correlation id header of the incoming message.
      _logger.Debug(String.Format("CorrelationId [{0}]", MessageContext.Current.Headers["rbs2-corr-id"]));

      // Only the message that created this saga proceeds. A later SearchPersonRequest whose
      // UniqueId matches an existing saga's Id, including the one published below if it is routed
      // back here, finds IsNew false and returns.
      if (!IsNew)
        return;

      // The new Guid becomes both the saga key and the message's UniqueId. Every later event must
      // echo it to be correlated back to this data.
      Data.Id = Guid.NewGuid();
      message.UniqueId = Data.Id.ToString();
      // The requester's address is captured now because status updates and responses arrive from
      // other senders and must be forwarded here.
      Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
      await Bus.Publish(message);
    }


    /// <summary>
    /// Records the event in the shared SearchStatus dictionary together with the sender's return
    /// address, then lets the tracker decide whether FinishSearch should run.
    /// </summary>
    public async Task Handle(SearchStarted message)
    {
      await Task.Run(() =>
      {
        SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);

        SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch);
      });
    }

    /// <summary>
    /// Same steps as the SearchStarted handler, so both event kinds update one status map and both
    /// may trigger completion.
    /// </summary>
    public async Task Handle(SearchCompleted message)
    {
      await Task.Run(() =>
      {
        SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);

        SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch);
      });
    }

    /// <summary>
    /// ActiveHandlers lists the keys whose value is still null. For example, {"A": null, "B": "x"}
    /// reports ["A"].
    /// </summary>
    private async Task UpdateSearchStatus()
    {
      await AldevikBus.Send(Bus, Data.ReturnAddress, new SearchStatusUpdated()
      {
        SearchStatus = new SearchStatusDto
        {
          ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList()
        }
      });
    }
    /// <summary>
    /// If completed is false, the saga stays alive to receive later events. When it is true, the
    /// final status goes out while Data is still available, and then MarkAsComplete ends the saga.
    /// </summary>
    private void FinishSearch(bool completed)
    {
      // The status update is sent and waited for before MarkAsComplete runs.
      UpdateSearchStatus().GetAwaiter().GetResult();

      if (completed)
        MarkAsComplete();
    }

    /// <summary>
    /// Each message type is matched by its UniqueId against the saga Id, so any message with an
    /// unknown or empty UniqueId finds no existing saga.
    /// </summary>
    protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
    {
      config.Correlate<Dorneno.Kcs.Core.Messages.SearchStarted>(m => m.UniqueId, d => d.Id);
      config.Correlate<Dorneno.Kcs.Core.Messages.SearchCompleted>(m => m.UniqueId, d => d.Id);
      config.Correlate<Dorneno.Kcs.Persons.Messages.SearchPersonResponse>(m => m.UniqueId, d => d.Id);
      config.Correlate<Dorneno.Kcs.Persons.Messages.SearchPersonRequest>(m => m.UniqueId, d => d.Id);
      config.Correlate<Dorneno.Kcs.Persons.Messages.FullTextSearchPersonRequest>(m => m.UniqueId, d => d.Id);
    }

    /// <summary>
    /// Forwards each response unchanged to the original requester. Responses never complete the
    /// saga; only FinishSearch does.
    /// </summary>
    public async Task Handle(SearchPersonResponse message)
    {
      await AldevikBus.Send(Bus, Data.ReturnAddress, message);
    }

    /// <summary>
    /// The checks run in a fixed priority order: email, date, service number, mobile, phone, zip
    /// code, house number, plain number, then names. Only the first match is used. A query that
    /// matches none of them, for example one containing digits mixed with other symbols, returns an
    /// empty SearchDto rather than null.
    /// </summary>
    private static SearchDto ParsePersonFullTextQuery(string fullTextQuery)
    {
      SearchDto dto = null;

      if (!string.IsNullOrEmpty(fullTextQuery))
      {
        dto = new SearchDto();

        string parsedString;

        if (SearchParser.ContainsEmailAddress(fullTextQuery, out parsedString))
        {
          StringCriteriaDto criteria = new StringCriteriaDto
          {
            CompareType = StringCompareType.EqualsTo,
            Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.EMAILADDRESS",
            Value = parsedString
          };
          dto.StringCriteriaList.Add(criteria);
          // Replace removes every occurrence of the matched text, and whatever remains becomes a
          // surname prefix. For example, a surname followed by an email address gives one email
          // criterion and one surname criterion.
          string restQuery = fullTextQuery.Replace(parsedString, "").Trim();
          if (!string.IsNullOrEmpty(restQuery))
          {
            dto.StringCriteriaList.Add(GetSurnameCriteria(restQuery));
          }
        }
        else
        {
          DateTime dateOfBirth;
          int parsedInt;

          if (SearchParser.ContainsDate(fullTextQuery, out dateOfBirth, out parsedString))
          {
            DateCriteriaDto criteria = new DateCriteriaDto
            {
              CompareType = DateCompareType.EqualsTo,
              Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH",
              Value = dateOfBirth,
              Query = fullTextQuery
            };
            dto.DateCriteriaList.Add(criteria);
            string restQuery = fullTextQuery.Replace(parsedString, "").Trim();
            if (!string.IsNullOrEmpty(restQuery))
            {
              dto.StringCriteriaList.Add(GetSurnameCriteria(restQuery));
            }
          }
          else if (ContainsBSN(fullTextQuery, out parsedString))
          {
            StringCriteriaDto criteria = new StringCriteriaDto
            {
              CompareType = StringCompareType.EqualsTo,
              Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ADMINISTEREDPERSONDTO.SERVICENUMBER",
              Value = parsedString
            };
            dto.StringCriteriaList.Add(criteria);
          }
          else if (SearchParser.ContainsMobileNumber(fullTextQuery, out parsedString))
          {
            StringCriteriaDto criteria = new StringCriteriaDto
            {
              CompareType = StringCompareType.StartsWith,
              Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.MOBILENUMBER",
              Value = PhoneNumberParser.ParseNumber(parsedString)
            };
            dto.StringCriteriaList.Add(criteria);
            string restQuery = fullTextQuery.Replace(parsedString, "").Trim();
            if (!string.IsNullOrEmpty(restQuery))
            {
              dto.StringCriteriaList.Add(GetSurnameCriteria(restQuery));
            }
          }
          else if (SearchParser.ContainsPhoneNumber(fullTextQuery, out parsedString))
          {
            StringCriteriaDto criteria = new StringCriteriaDto
            {
              CompareType = StringCompareType.StartsWith,
              Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.PHONENUMBER",
              Value = PhoneNumberParser.ParseNumber(parsedString)
            };
            dto.StringCriteriaList.Add(criteria);
            string restQuery = fullTextQuery.Replace(parsedString, "").Trim();
            if (!string.IsNullOrEmpty(restQuery))
            {
              dto.StringCriteriaList.Add(GetSurnameCriteria(restQuery));
            }
          }
          else if (SearchParser.ContainsZipCode(fullTextQuery, out parsedString))
          {
            StringCriteriaDto criteria = new StringCriteriaDto
            {
              CompareType = StringCompareType.EqualsTo,
              Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.ZIPCODE",
              Value = parsedString.Trim()
            };
            dto.StringCriteriaList.Add(criteria);
            fullTextQuery = fullTextQuery.Replace(parsedString, "").Trim();
            // After the zip code is removed, leading digits are read as the house number. For
            // example, a remainder of "12a" gives house number "12" and adjunct "a". If the digits
            // overflow int, TryParse leaves parsedInt at 0 and the value becomes "0".
            Regex housenumberWithAdjunct = new Regex(@"^[0-9]+");
            Match housenumberMatch = housenumberWithAdjunct.Match(fullTextQuery);
            if (housenumberMatch.Success)
            {
              int.TryParse(housenumberMatch.Value, out parsedInt);
              StringCriteriaDto housenumberCriteria = new StringCriteriaDto
              {
                CompareType = StringCompareType.EqualsTo,
                Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER",
                Value = parsedInt.ToString()
              };
              dto.StringCriteriaList.Add(housenumberCriteria);
              fullTextQuery = fullTextQuery.Replace(housenumberMatch.Value, "").Trim();
              if (!string.IsNullOrEmpty(fullTextQuery))
              {
                StringCriteriaDto housenumberadjunctcriteria = new StringCriteriaDto
                {
                  CompareType = StringCompareType.EqualsTo,
                  Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBERADJUNCT",
                  Value = fullTextQuery.Trim()
                };
                dto.StringCriteriaList.Add(housenumberadjunctcriteria);
              }
            }
          }
          else if (SearchParser.ContainsHouseNumber(fullTextQuery, out parsedInt, out parsedString))
          {

            StringCriteriaDto criteria = new StringCriteriaDto
            {
              CompareType = StringCompareType.EqualsTo,
              Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.HOUSENUMBER",
              Value = parsedInt.ToString()
            };
            dto.StringCriteriaList.Add(criteria);
            // Text before the matched house-number text becomes the street prefix and text after
            // it the city prefix. Pieces after a second occurrence are ignored.
            string[] streetAndCity = fullTextQuery.Split(new string[] { parsedString }, StringSplitOptions.None);
            if (streetAndCity != null && streetAndCity.Length > 0)
            {
              StringCriteriaDto streetCriteria = new StringCriteriaDto
              {
                CompareType = StringCompareType.StartsWith,
                Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.STREETNAME",
                Value = streetAndCity[0].Trim()
              };
              dto.StringCriteriaList.Add(streetCriteria);
              if (streetAndCity.Length > 1)
              {
                StringCriteriaDto cityCriteria = new StringCriteriaDto
                {
                  CompareType = StringCompareType.StartsWith,
                  Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.CITY",
                  Value = streetAndCity[1].Trim()
                };
                dto.StringCriteriaList.Add(cityCriteria);
              }
            }
          }
          else if (SearchParser.ContainsNumber(fullTextQuery, out parsedString))
          {
            StringCriteriaDto criteria = new StringCriteriaDto
            {
              CompareType = StringCompareType.EqualsTo,
              Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.ID",
              Value = parsedString
            };
            dto.StringCriteriaList.Add(criteria);
          }
          else
          {
            // The whole query must consist only of characters in these ranges plus spaces.
            // Otherwise no criteria are added.
            Regex namesRegex = new Regex(@"^[\u0061-\u007A\u00DF-\u00FFa-zA-Z\u007F-\u00FF ]+$");
            Match match = namesRegex.Match(fullTextQuery);
            if (match.Success)
            {
              fullTextQuery = fullTextQuery.Replace(match.Value, "").Trim();
              string[] names = match.Value.Split(' ');
              // Example: "jansen amsterdam" gives surname prefix "jansen" and city prefix
              // "amsterdam". A third and later word is ignored because the count is already 2.
              // Empty entries from repeated spaces are skipped.
              if (names.Length > 1)
              {
                foreach (string name in names)
                {
                  if (!string.IsNullOrEmpty(name))
                  {
                    if (dto.StringCriteriaList.Count == 0)
                    {
                      dto.StringCriteriaList.Add(GetSurnameCriteria(name));
                    }
                    else if (dto.StringCriteriaList.Count == 1)
                    {
                      StringCriteriaDto criteria = new StringCriteriaDto
                      {
                        CompareType = StringCompareType.StartsWith,
                        Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.RESIDENTIALADDRESS.ADDRESS.CITY",
                        Value = name
                      };
                      dto.StringCriteriaList.Add(criteria);
                    }
                  }
                }
              }
              else
              {
                dto.StringCriteriaList.Add(GetSurnameCriteria(match.Value));
              }
            }
          }
        }
      }
      return dto;
    }

    /// <summary>
    /// Surnames are always matched as a prefix.
    /// </summary>
    private static StringCriteriaDto GetSurnameCriteria(string surname)
    {
      return new StringCriteriaDto
      {
        CompareType = StringCompareType.StartsWith,
        Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME",
        Value = surname
      };
    }

    /// <summary>
    /// The whole query must be 8 or 9 digits; surrounding text fails the match. The
    /// ValidateElfProef check applies only when GetEnabledBSNAlgorithmSetting returns true.
    /// parsedString stays empty on failure.
    /// </summary>
    private static bool ContainsBSN(string query, out string parsedString)
    {
      bool retValue = false;
      Regex numberRegex = new Regex(@"^[0-9]{8,9}$");
      Match match = numberRegex.Match(query);
      parsedString = string.Empty;
      if (match.Success)
      {
        if (!GetEnabledBSNAlgorithmSetting() || SearchParser.ValidateElfProef(Convert.ToInt32(query, CultureInfo.InvariantCulture)))
        {
          retValue = true;
          parsedString = match.Value;
        }
      }
      return retValue;
    }

    /// <summary>
    /// Enabled by default, including when the setting is missing or empty. Only the value "false",
    /// compared case-insensitively, disables it. The setting is read afresh on every call.
    /// </summary>
    private static bool GetEnabledBSNAlgorithmSetting()
    {
      bool isEnabledBSNAlgorithmEnabled = true;
      ApplicationSettings appSettings = new ApplicationSettings();
      string setting = appSettings.GetApplicationSetting("ENABLEBSNALGORITHM");
      if (!string.IsNullOrEmpty(setting) && string.Compare(setting, "false", StringComparison.OrdinalIgnoreCase) == 0)
        isEnabledBSNAlgorithmEnabled = false;
      return isEnabledBSNAlgorithmEnabled;
    }

  }

  /// <summary>
  /// Persisted saga state. Id holds the Guid assigned on the first request, and Revision is the
  /// Rebus saga revision.
  /// </summary>
  public class SearchSagaData : ISagaData
  {
    public Guid Id { get; set; }
    public string ReturnAddress { get; set; }
    public int Revision { get; set; }
    public string Rev { get; set; }
    /// <summary>
    /// Handler key mapped to a value. Keys with a null value are reported as active handlers in
    /// status updates.
    /// </summary>
    public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
  }
}
