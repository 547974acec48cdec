namespace Dorneno.Kcs.SystemComponents.Web
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Net;
  using System.Security;
  using System.Security.Principal;
  using System.Threading.Tasks;

  using log4net;
  using Microsoft.AspNet.SignalR;
  using Microsoft.AspNet.SignalR.Hubs;
  using Newtonsoft.Json;
  
  using Dorneno.Kcs.Core.Messages;
  using Dorneno.Kcs.Core.Global;
  using Dorneno.Kcs.Employees.Dtos;
  using Dorneno.Kcs.Users.Messages;
  using Dorneno.Kcs.SystemComponents.Dtos;
  using Dorneno.Kcs.SystemComponents.Messages;
  using System;
  using Dorneno.Kcs.Configuration.Messages;
  using Dorneno.Kcs.Core.Dtos;
  using Dorneno.Kcs.Reports.Messages;
  using CreateReportRequest = Dorneno.Kcs.Reports.Messages.CreateReportRequest;
  using Dorneno.Kcs.License.Messages;
  using Dorneno.Kcs.Core.Web;
  using Dorneno.Kcs.Organizations.Dtos;
  using Dorneno.Kcs.Persons.Dtos;
  using Dorneno.Kcs.News.Messages;

  /// <summary>
  /// Hub class for BMS, used for SignalR.
  /// </summary>
  [Schema(ClassType.General)]
  public class KcsHub : Hub
  {
    /// <summary>
    /// Log a main entity in topten
    /// </summary>
    /// <param name="mainEntityLogDtoString">json parameters to build MainEntityLogDto.</param>
    public void LogMainEntity(string mainEntityLogDtoString)
    {
      using (var request = new LogMainEntityRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        var json = Newtonsoft.Json.Linq.JObject.Parse(mainEntityLogDtoString);
        request.MainEntityLog = json.ToObject<MainEntityLogDto>(JsonSerializer.Create(new JsonSerializerSettings
        {
          TypeNameHandling = TypeNameHandling.None
        }));
        // The browser's JSON names no types: the viewed object is kept as the DTO of its ObjectType
        // (the one 470 reads it back as in the most-selected search and the Cache), not as a BaseDto.
        var objectItem = json["EntityDetailLog"]?["ObjectItem"];
        if (request.MainEntityLog?.EntityDetailLog != null && objectItem != null && objectItem.Type == Newtonsoft.Json.Linq.JTokenType.Object)
        {
          request.MainEntityLog.EntityDetailLog.ObjectItem = (BaseDto)objectItem.ToObject(Core.Serialization.DeSerialize.DtoType(request.MainEntityLog.ObjectType));
        }

        if (request.MainEntityLog != null)
        {
          RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
        }
      }
    }

    public void LogPopularEntity(KeywordPopularItemDto keywordPopularItem)
    {
      if (keywordPopularItem != null)
      {
        using (var request = new LogKeywordPopularItemRequest { KeywordPopularItem = keywordPopularItem, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
        {
          RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
        }
      }
    }

    /// <summary>
    /// Update User Settings
    /// </summary>
    /// <param name="userSetting"></param>
    public void UpdateUserSetting(Users.Dtos.UserSettingsDto userSetting)
    {
      if (userSetting == null)
        return;

      using (var request = new UpdateUserSettingsRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], UserSettingsDto = userSetting })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// This call back method is used for getting all the links linked to a perticular entity id
    /// </summary>
    /// <param name="contentType"></param>
    /// <param name="entityId"></param>
    /// <param name="entitySource"></param>
    public void GetEntityLinkItems(string contentType, string entityId, string entitySource)
    {
      using (var request = new GetEntityLinksRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        request.ContentType = contentType;
        request.EntityId = entityId;
        request.EntitySource = entitySource;
        
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }
    
    /// <summary>
    /// This call back method is used for getting all the history records, an entity has undergone.
    /// </summary>
    /// <param name="objectType"></param>
    /// <param name="objectId"></param>
    /// <param name="objectSource"></param>
    /// <param name="privateFields"></param>
    public void GetEntityHistory(string objectType, string objectId, string objectSource, string privateFields)
    {
      using (var request = new GetEntityHistoryRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        request.ObjectType = objectType;
        request.ObjectId = objectId;
        request.ObjectSource = objectSource;
        request.PrivateFields = privateFields;

        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// This call back method is used for getting all the sources.
    /// </summary>
    public void GetSourceLocations()
    {
      using (var request = new GetSourceLocationsRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// OnConnected
    /// </summary>
    /// <returns></returns>
    public override Task OnConnected()
    {
      var sessionId = Context.QueryString["SessionId"];
      if (string.IsNullOrEmpty(sessionId) == false)
      {
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
      }
      return base.OnConnected();
    }
    /// <summary>
    /// Gets the employee by identifier.
    /// </summary>
    /// <param name="employeeId">The employee identifier.</param>
    /// <returns></returns>
    private static EmployeeDto GetEmployeeById(string employeeId)
    {
      IList<EmployeeDto> employeesList = null;

      using (KcsWebClient client = new KcsWebClient())
      {
        if (!string.IsNullOrEmpty(employeeId))
        {
          employeeId = WebUtility.UrlEncode(employeeId.Replace("'", "''"));
        }
        string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, employeeId);
        var responseString = client.DownloadString(url);

        if (!string.IsNullOrEmpty(responseString))
        {
          employeesList = JsonConvert.DeserializeObject<EmployeeDto[]>(responseString.TrimStart('?', '(').TrimEnd(')', ';'));
        }
        if (employeesList == null || employeesList.Any() != true)
        {
          return null;
        }

        employeesList[0].Department = GetDepartmentById(client, employeesList[0].DepartmentId);
        return employeesList[0];
      }
    }

    /// <summary>
    /// Gets the department by identifier.
    /// </summary>
    /// <param name="client">The client webservice.</param>
    /// <param name="departmentId">The department identifier.</param>
    /// <returns></returns>
    private static DepartmentDto GetDepartmentById(KcsWebClient client, string departmentId)
    {
      try
      {
        if (!string.IsNullOrEmpty(departmentId))
        {
          departmentId = departmentId.Replace("'", "''");

          // encode value that able to use it in the OData URL requests
          departmentId = WebUtility.UrlEncode(departmentId);
          string url = string.Format("{0}Departments?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);
          var responseString = client.DownloadString(url);
          if (!string.IsNullOrEmpty(responseString))
          {
            IList<DepartmentDto> departmentList = JsonConvert.DeserializeObject<DepartmentDto[]>(responseString.TrimStart('?', '(').TrimEnd(')', ';'));
            if (departmentList != null && departmentList.Any() == true)
            {
              return departmentList[0];
            }
          }
        }
      }
      catch (Exception)
      {
      }
      return null;
    }

    /// <summary>
    /// This call back method is used for getting all the custom context menu items.
    /// </summary>
    public void GetCustomContextMenuItems()
    {
      using (var request = new GetCustomContextMenuItemsRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// This call back method is used for getting audit logs for an entity
    /// </summary>
    public void SearchAuditLog(SearchDto searchDto)
    {
      using (var request = new SearchAuditLogRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"]})
      {
        request.SearchDto = searchDto;
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// Get License Specific Feature
    /// </summary>
    public void GetLicenseSpecificFeature()
    {
      using (var request = new GetLicenseSpecificFeatureRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
          RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// Create reort for an entity.
    /// </summary>
    /// <param name="request">The request describing the report to create.</param>
    public void CreateReport(CreateReportRequest request)
    {
      request.SessionId = Context.QueryString["SessionId"];
      request.UICulture = Context.QueryString["UICulture"];
      RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
    }

    public void MergeLetterTemplate(string mergeDto, EntityFqdn entityType, DocumentFormat createAs, string letterTemplateId)
    {
      using (var request = new MergeLetterTemplateRequest
           {
             SessionId = Context.QueryString["SessionId"],
             UICulture = Context.QueryString["UICulture"],
             MergeTemplateData = GetMergeTemplateDto(mergeDto, entityType),
             MergeTemplateType = entityType,
             CreateAs = createAs,
             LetterTemplateId = letterTemplateId
           })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    private Core.Dtos.BaseDto GetMergeTemplateDto(string mergeDto, EntityFqdn entityType)
    {
      Core.Dtos.BaseDto mergeTemplateData = null;
      if (!string.IsNullOrEmpty(mergeDto))
      {
        switch (entityType)
        {
          case EntityFqdn.Organization:
            mergeTemplateData = JsonConvert.DeserializeObject<OrganizationDto>(mergeDto, new JsonSerializerSettings
            {
              TypeNameHandling = TypeNameHandling.None
            });
            break;
          case EntityFqdn.Person:
            mergeTemplateData = JsonConvert.DeserializeObject<PersonDto>(mergeDto, new JsonSerializerSettings
            {
              TypeNameHandling = TypeNameHandling.None
            });
            break;
        }
      }

      return mergeTemplateData;
    }

    /// <summary>
    /// Locks an entity of a specific type
    /// </summary>
    /// <param name="lockEntityRequest">The request to lock an entity.</param>
    public void LockEntity(Core.Messages.LockEntityRequest lockEntityRequest)
    {
      if (lockEntityRequest != null)
      {
        lockEntityRequest.SessionId = Context.QueryString["SessionId"];
        lockEntityRequest.UICulture = Context.QueryString["UICulture"];
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, lockEntityRequest);
      }
    }

    /// <summary>
    /// list the most selected records
    /// </summary>
    /// <param name="type"></param>
    /// <param name="id"></param>
    public void SearchMostSelected(Dorneno.Kcs.SystemComponents.Dtos.MostSelectedType type, string id)
    {
      using (var request = new SearchMostSelectedRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], SearchBy = type })
      {
        if (type == MostSelectedType.ByMe)
          request.UserId = id;
        else if (type == MostSelectedType.ByRole)
          request.RoleId = id;

        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// Makes a record favourite / non-favourite
    /// </summary>
    /// <param name="favouriteDto"></param>
    /// <param name="mode"></param>
    public void MakeFavourite(FavouriteDto favouriteDto, RecordOperationMode mode)
    {
      using (var request = new MakeFavouriteRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], FavouriteDto = favouriteDto , Mode = mode })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// Search  that belongs to logged in user 
    /// </summary>
    public void SearchFavourite()
    {
      using (var request = new SearchFavouriteRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// Search a news article
    /// </summary>
    /// <param name="query"></param>
    public void SearchNews(string query, bool isAllSourceRequest, string messageId)
    {
      var searchDto = ParseNewsFullTextQuery(query);

      using (var request = new SearchNewsRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], SearchDto = searchDto, IsAllSourceRequest = isAllSourceRequest })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
      }
    }

    /// <summary>
    /// Search a news article
    /// </summary>
    /// <param name="searchDto"></param>
    public void AdvanceNewsSearch(Core.Dtos.SearchDto searchDto, string messageId)
    {
      using (var request = new SearchNewsRequest()
        {
          SessionId = Context.QueryString["SessionId"],
          UICulture = Context.QueryString["UICulture"],
          SearchDto = searchDto
        })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
      }
    }


    /// <summary>
    /// Gets the news details by Id
    /// </summary>
    /// <param name="newsDto"></param>
    public void FetchNewsDetail(News.Dtos.ItemDto newsDto)
    {
      using (var request = new FetchNewsDetailRequest { PartialDto = newsDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    public void SearchNewsRelatedRequest(string mainItem, string subItemList,string messageId)
    {
      using (var request = new SearchRelatedNewsToNative { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
      {
        request.MainItem = JConvert.Deserialize<SearchRelatedObject>(mainItem);
        request.SearchRelatedObjectList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
      }
    }


    private static Core.Dtos.SearchDto ParseNewsFullTextQuery(string fullTextQuery)
    {
      var searchDto = new Core.Dtos.SearchDto();

      var searchCriteria = new StringCriteriaDto
      {
        CompareType = StringCompareType.FullText,
        Name = "Dorneno.Kcs.News.Dtos.ItemDto.Title",
        Value = fullTextQuery
      };

      searchDto.StringCriteriaList.Add(searchCriteria);

      return searchDto;
    }

    public void ClearSessionToken(string userId)
    {
      using (var request = new ClearSessionTokenRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], UserId = userId })
      {

        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    public void FetchEmploeeWiseAllChannelStatistic(string filterBy, string filterOption, string condition, string uniqueId)
    {
      using (var request = new FetchEmploeeWiseEntityStatisticRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], FilterBy = filterBy, FilterOption = filterOption, Condition = condition, UniqueId = uniqueId })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    //SP-3788 signalr message to fetch entity statistic depending on filters
    public void FetchEntityStatistic(string filterBy, string filterOption, string condition, string uniqueId)
    {
      using (var request = new FetchEntityStatisticRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], FilterBy = filterBy, FilterOption = filterOption, Condition = condition, UniqueId = uniqueId })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
      }
    }

    /// <summary>
    /// OnDisconnected
    /// </summary>
    /// <param name="stopCalled"></param>
    /// <returns></returns>
    public override Task OnDisconnected(bool stopCalled)
    {
      //Removing session information from SignalR group by session ID
      var sessionId = Context.QueryString["SessionId"];
      HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
      HubHelper.RemoveConnectionToDictionary<KcsHub>();
      return base.OnDisconnected(stopCalled);
    }

    /// <summary>
    /// check if the connection is still available for Web
    /// </summary>
    public void Ping()
    {
      //code will not reach here if connection is not available.
    }
  }
}
