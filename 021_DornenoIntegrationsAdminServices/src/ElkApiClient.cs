/*
 * Queries an Elasticsearch index for application log entries and maps each hit to an
 * ApplicationLog. Callers set the QueryFields, Filter, CustomerId and OrderBy properties first,
 * then call GetLogs with an index and an optional date range. GetLogs builds the search body as a
 * JSON string and passes it to GetElasticDataUsingPost. That method sets basic authorization,
 * posts the body and deserializes the hits. The base URL comes from configuration once, in the
 * constructor, while the credentials are read again on every request.
 */
using Dorneno.Integrations.Admin.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Integrations.Admin.Utility;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
  public class ElkApiClient : IELKCApiClient
  {
    /// <summary>
    /// Created once per client, so the authorization header set before each search stays on this
    /// instance between calls.
    /// </summary>
    private IHttpService _httpClient;
    private string _queryFields;
    private string _customerId;
    private string _orderBy;
    private string _filter;
    private readonly string _elasticServerBaseUrl;
    ConfigurationService _configurationService;
    const int FETCHLOGSSIZE = 500;
    const string ELKSERVERURL = "ElasticServerUrl";
    const string ELKUSERID = "ELKAdminUser";
    const string ELKADMINPASSWORD = "ELKAdminPassword";
    private static readonly ILog Logger = LogManager.GetLogger(typeof(ElkApiClient));
    public ElkApiClient(ConfigurationService configurationService)
    {
      _httpClient = new HttpService();
      _configurationService = configurationService;
      _elasticServerBaseUrl = _configurationService.GetStringSettingValue(ELKSERVERURL, false, "http://elasticsearch.kube-logging.svc.cluster.local:9200");
    }



    public string QueryFields
    {
      get { return _queryFields; }
      set { _queryFields = value; }
    }

    public string Filter
    {
      get { return _filter; }
      set { _filter = value; }
    }

    public string CustomerId
    {
      get { return _customerId; }
      set { _customerId = value; }
    }

    public string OrderBy { get => _orderBy; set => _orderBy = value; }

    /// <summary>
    /// With no start or end given, the range is the last 30 whole minutes: at 10:45:20, gte rounds
    /// to 10:15 and lt rounds to 10:45. If only one bound is given, this default is still used. At
    /// most 500 hits are requested, sorted descending by OrderBy.
    /// </summary>
    public List<ApplicationLog> GetLogs(string indexId, string startDateRange, string endDateRange)
    {
      Logger.DebugFormat("Get kibana logs from elasticsearch index '" + indexId + "' with filter " + _filter + " ");

      var queryString = "{";
      if (!string.IsNullOrEmpty(QueryFields))
      {
        // QueryFields is inserted raw, so it must already be valid JSON, such as an array of field
        // names.
        queryString = queryString + "\"_source\":" + QueryFields + ",";
      }

      var dateRange = "{ \"gte\":\"now-30m/m\",\"lt\":\"now/m\"}";
      if (!string.IsNullOrEmpty(startDateRange) && !string.IsNullOrEmpty(endDateRange))
        dateRange = "{ \"format\": \"strict_date_optional_time\", \"gte\":" + JsonConvert.ToString(startDateRange) + ",\"lt\":" + JsonConvert.ToString(endDateRange) + " }";

      var mustClauses = "{\"query_string\": {\"query\":\"" + _filter + "\"}},{\"range\": {\"@timestamp\": " + dateRange + " } }";
      if (!string.IsNullOrEmpty(CustomerId)) // add customerId in filter if customerId is not empty
        mustClauses = mustClauses + ",{\"match_phrase\": {\"customerId\": " + JsonConvert.ToString(CustomerId) + " } }";

      // A null OrderBy becomes an empty quoted sort key.
      queryString = queryString + "\"size\":" + FETCHLOGSSIZE + ", \"query\":{\"bool\": {\"must\":[" + mustClauses + " ] } }, \"sort\":[{" + JsonConvert.ToString(OrderBy ?? string.Empty) + ": {\"order\":\"desc\"} }] }";

      var searchResult = GetElasticDataUsingPost(queryString, indexId);

      return searchResult;
    }
    private List<ApplicationLog> GetElasticDataUsingPost(string data, string indexName)
    {
      Logger.DebugFormat("GetElasticDataUsingPost --> Index : " + indexName + ", Application log query : " + data);

      List<ApplicationLog> appLogs = new List<ApplicationLog>();

      try
      {
        // These throws occur inside the try, so a missing argument is logged and the caller gets
        // an empty list instead of an exception.
        if (string.IsNullOrWhiteSpace(data))
          throw new ArgumentNullException(nameof(data));

        if (string.IsNullOrWhiteSpace(indexName))
          throw new ArgumentNullException(nameof(indexName));

        SetElkHttpClientWithAuthorization();

        // filter_path trims the response to the _source of each hit, which is all that
        // ElasticResult maps.
        string url = _elasticServerBaseUrl + "/" + indexName + "/_search?filter_path=hits.*._source";

        var content = new StringContent(data, Encoding.UTF8, "application/json");

        var response = _httpClient.PostAsync(url, content);
        // A non-success status yields an empty list with nothing logged.
        if (!response.IsSuccessStatusCode)
          return appLogs;

        Logger.DebugFormat("Received success response from Elasticsearch api, Index : " + indexName);

        Task<string> resultContent = response.Content.ReadAsStringAsync();
        ElasticResult resultObj = JsonConvert.DeserializeObject<ElasticResult>(resultContent.Result);

        if (resultObj?.Hits?.SourceResults != null && resultObj.Hits.SourceResults.Any())
        {
          Logger.DebugFormat(string.Format("Total {0} application logs received from {1} using Elasticsearch api call", resultObj.Hits.SourceResults.Count(), indexName));
          foreach (var hit in resultObj.Hits.SourceResults)
          {
            if (hit.SourceDataObj != null)
            {
              // Round-tripping the dynamic _source through JSON converts it into the typed
              // ApplicationLog.
              var appLogData = JsonConvert.DeserializeObject<ApplicationLog>(JsonConvert.SerializeObject(hit.SourceDataObj));
              // These two values are read from the nested data object. If either is missing, the
              // exception is caught below, and the list returned holds only the logs added before
              // that hit.
              appLogData.InstanceId = hit.SourceDataObj["data"]["instanceid"].ToString();
              appLogData.Logger = hit.SourceDataObj["data"]["logger"].ToString();
              appLogs.Add(appLogData);
            }
          }
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
      return appLogs;
    }



    private void SetElkHttpClientWithAuthorization()
    {
      var adminUser = _configurationService.GetStringSettingValue(ELKUSERID, true, "");
      var adminPassword = _configurationService.GetStringSettingValue(ELKADMINPASSWORD, true, "");

      var authenticationString = $"{adminUser}:{adminPassword}";
      // Encodes "user:password" as ASCII and then Base64, as HTTP Basic authentication expects.
      var base64EncodedAuthenticationString = Convert.ToBase64String(ASCIIEncoding.ASCII.GetBytes(authenticationString));

      _httpClient.SetBasicAuthorization(base64EncodedAuthenticationString);
    }

  }

  /// <summary>
  /// Mirrors the response shape hits.hits[]._source. Null values are ignored during
  /// deserialization.
  /// </summary>
  internal class ElasticResult
  {
    [JsonProperty("hits", NullValueHandling = NullValueHandling.Ignore)]
    public ElasticResultHits Hits { get; set; }
  }

  internal class ElasticResultHits
  {
    [JsonProperty("hits", NullValueHandling = NullValueHandling.Ignore)]
    public ElasticSourceResult[] SourceResults;
  }

  internal class ElasticSourceResult
  {
    [JsonProperty("_source", NullValueHandling = NullValueHandling.Ignore)]
    public dynamic SourceDataObj { get; set; }
  }
}
