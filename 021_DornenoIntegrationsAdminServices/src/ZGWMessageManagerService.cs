/*
 * Fetches ZGW audit messages that match a filter and works out how many pages they span.
 * GetMessages takes the audit URL from an OAuth REST client, appends the filter fields as
 * URL-encoded query parameters, and calls the client with the token cached under the value of the
 * "Token" cookie. Any exception or an empty result gives an empty response and a page count of
 * zero rather than an error.
 */
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Common.Caching;
using log4net;
using System;
using System.Linq;
using System.Text;
using System.Web;

namespace Dorneno.Integrations.Admin.Services
{
    public class ZgwMessageManagerService : ServiceBase
    {
        public ZgwMessageManagerService(ServiceContext context) : base(context)
        {
        }

        private static readonly ILog logger = LogManager.GetLogger(typeof(ZgwMessageManagerService));
        /// <summary>
        /// Looked up again on every access: the "Token" cookie value is the cache key, and the
        /// instance stores nothing.
        /// </summary>
        private RESTToken Token
        {
            get
            {
                string Token = CookieService.GetCookie("Token");
                return CacheManager.Get<RESTToken>(Token);
            }
        }


        public ZgwMessageResponseDto GetMessages(ZgwMessageDto filter, out int pageCount)
        {

            // Assigned first because an out parameter must be set on every path, including the
            // early returns.
            pageCount = 0;
            try
            {
                // The null-conditional access lets a null filter be logged as blank values.
                // BuildZgwAuditApiUrl also accepts null and then adds no query.
                logger.DebugFormat(
                    "GetMessages called for ZGW with filter: Uuid='{0}', Source='{1}', ApplicationId='{2}', Action='{3}', HttpResult='{4}', ResourceObjectType='{5}', AuditDate='{6}', StartDate='{7}', EndDate:'{8}', Page:'{9}'",
                    filter?.Uuid,
                    filter?.Source,
                    filter?.ApplicationId,
                    filter?.Action,
                    filter?.HttpResult,
                    filter?.ResourceObjectType,
                    filter?.AuditDate,
                    filter?.StartDate,
                    filter?.EndDate,
                    filter?.Page
                );

                RestClientOAuth Client = new RestClientOAuth(Context);
                ZgwMessageResponseDto response = new ZgwMessageResponseDto();
                string AuditUrl = Client.ZgwAuditUrl();
                string apiUrl = BuildZgwAuditApiUrl(filter, AuditUrl);
                response = Client.GetZgwAuditMessages(Token, apiUrl);

                // An empty record list returns a new response rather than the one received, so its
                // totals are dropped and pageCount stays 0.
                if (response == null || response.Records.Count == 0)
                {
                    return new ZgwMessageResponseDto();
                }

                int totalCount = response.TotalCount;
                int pageSize = response.FixedPageSize;
                // Rounds up so a partial last page counts: 45 records with a page size of 20 gives
                // 2.25, and so 3 pages.
                pageCount = (int)Math.Ceiling((double)response.TotalCount / pageSize);
                return response;
            }
            catch (Exception ex)
            {
                logger.Error("Error while fetching ZGW AUDIT messages", ex);
                pageCount = 0;
                return new ZgwMessageResponseDto();
            }
        }


        /// <summary>
        /// Appends each filter field that has a value to the base URL in a fixed order, and always
        /// appends a page, with zero or negative pages sent as 1. A null filter returns the URL
        /// unchanged.
        /// </summary>
        private string BuildZgwAuditApiUrl(ZgwMessageDto filter, string apiUrl)
        {

            var uriBuilder = new StringBuilder(apiUrl);
            if (filter != null)
            {
                // Passed by reference so that only the first parameter gets "?" and the rest get
                // "&": a base ".../audit" with a uuid and page 2 becomes
                // ".../audit?uuid=...&page=2".
                bool hasQuery = apiUrl.Contains("?");

                AppendQueryParameter("uuid", filter.Uuid, uriBuilder, ref hasQuery);
                AppendQueryParameter("source", filter.Source, uriBuilder, ref hasQuery);
                AppendQueryParameter("applicationId", filter.ApplicationId, uriBuilder, ref hasQuery);
                AppendQueryParameter("action", filter.Action, uriBuilder, ref hasQuery);
                if (filter.HttpResult.HasValue) AppendQueryParameter("httpResult", filter.HttpResult.Value.ToString(), uriBuilder, ref hasQuery);
                AppendQueryParameter("resourceObjectType", filter.ResourceObjectType, uriBuilder, ref hasQuery);
                // Nullable numbers and dates are added only when they have a value, and dates are
                // formatted to the second with no time zone part.
                if (filter.AuditDate.HasValue) AppendQueryParameter("auditDate", filter.AuditDate.Value.ToString("yyyy-MM-ddTHH:mm:ss"), uriBuilder, ref hasQuery);
                if (filter.StartDate.HasValue) AppendQueryParameter("startDate", filter.StartDate.Value.ToString("yyyy-MM-ddTHH:mm:ss"), uriBuilder, ref hasQuery);
                if (filter.EndDate.HasValue) AppendQueryParameter("endDate", filter.EndDate.Value.ToString("yyyy-MM-ddTHH:mm:ss"), uriBuilder, ref hasQuery);

                // Append page parameter always
                AppendQueryParameter("page", filter.Page <= 0 ? "1" : filter.Page.ToString(), uriBuilder, ref hasQuery);
            }

            return uriBuilder.ToString();
        }

        private void AppendQueryParameter(string name, string value, StringBuilder uriBuilder, ref bool hasQuery)
        {
            // Null, empty or whitespace values are skipped and hasQuery stays unchanged, so blank
            // string filters add nothing to the URL.
            if (string.IsNullOrWhiteSpace(value)) return;

            uriBuilder.Append(hasQuery ? '&' : '?');
            hasQuery = true;
            // The name and value are both form-encoded, so a space becomes "+", and an "&" or "="
            // inside a value cannot break the query.
            uriBuilder.Append(HttpUtility.UrlEncode(name));
            uriBuilder.Append('=');
            uriBuilder.Append(HttpUtility.UrlEncode(value));
        }
    }
}
