using System;
using System.Collections.Generic;
using System.Diagnostics;
using SydaFen.RestApi.Model;
using System.Security.Principal;
using System.Data;

using SydaFen.RestApi.Services.Item;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

using System.Net.Http;
using System.Web.Http;
using System.Linq;

namespace SydaFen.RestApi.Services.Audit
{
    /// <summary>
    /// Records audit entries for items and pages through the ZGW_AUDIT table. Works on the App from
    /// the session unless one is passed to the constructor.
    /// </summary>
    public class AuditService : BaseApiService, IAuditService
    {
        private const int FIXED_PAGE_SIZE = 50; //fixed page size for the ZGW audit query
        private const string FIXED_ORDER_BY = "AUDIT_DATE DESC";  //fixed ORDER BY string for the ZGW audit query
        // creates a service that uses the app stored in the session 
        public AuditService() : base() { }

        // creates a service that sets the session app to the one provided
        public AuditService(DornenoApp.App oApp) : this()
        {
            // A null app leaves the session app from the base constructor in place.
            if (oApp != null)
            {
                this.App = oApp;
            };
        }

        /// <summary>
        /// Audits each requested item key and reports the keys that succeeded and the keys that
        /// failed. Any error outside the per-item loop is traced and gives null, never an
        /// exception.
        /// </summary>
        public AuditItemsResponse AuditItems(AuditItemsRequest auditItemsRequest)
        {
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                if (auditItemsRequest == null)
                {
                    throw new ArgumentNullException("auditItemsRequest", "Audit items request cannot be null.");
                }

                var response = new AuditItemsResponse { AuditedItemKeys = new List<string>(), FailedItemKeys = new Dictionary<string, string>() };
                // With no item keys, or auditing switched off for this type, the response comes
                // back with empty lists and only the elapsed time set.
                if (auditItemsRequest.ItemKeys != null && this.App.Config.AuditEnabled(auditItemsRequest.AuditType))
                {
                    // Sanitize user input.
                    if (!string.IsNullOrEmpty(auditItemsRequest.AuditDetails))
                    {
                        // The details are sanitized before the memo XML is built, so the stored
                        // memo never holds the raw input.
                        auditItemsRequest.AuditDetails = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(auditItemsRequest.AuditDetails);
                    }
                    string memo = string.IsNullOrEmpty(auditItemsRequest.AuditDetails) ? AuditTransactionData.EmptyMemo : AuditTransactionData.AuditMemoXml(auditItemsRequest.AuditDetails);
                    // The personal e-mail may be null. It is kept as the sole identifier unless an
                    // AppId is supplied.
                    string portalAppId = App.User.PersonalEmail;
                    if (!string.IsNullOrEmpty(auditItemsRequest.AppId))
                    {
                        auditItemsRequest.AppId = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(auditItemsRequest.AppId);
                        // Example: AppId "client1" and e-mail "a@b" give "client1;a@b". A null
                        // e-mail gives "client1;".
                        portalAppId = auditItemsRequest.AppId + ";" + (portalAppId ?? string.Empty);
                    }
                    foreach (string itemKey in auditItemsRequest.ItemKeys)
                    {
                        // Keys are upper-cased for lookup, so "ab12" and "AB12" refer to the same
                        // item. Duplicate keys are audited once per occurrence.
                        string itemKeyToQuery = itemKey.ToUpperInvariant();
                        try
                        {
                            if (this.App.Item.ItemExists(itemKeyToQuery))
                            {
                                // For DOCVIEW verify first if the item was ever viewed
                                if (auditItemsRequest.AuditType == App.AuditType.AUDIT_DOCVIEW && !this.App.AuditItemViewed(itemKeyToQuery))
                                    continue;
                                // An empty returned key is treated as failure. Failures here are
                                // keyed by the key as sent, while other failures use the
                                // upper-cased key.
                                var auditKey = this.App.AuditRecord("ITEM", itemKeyToQuery, auditItemsRequest.AuditType, string.Empty, 0, memo, false, portalAppId);
                                if (string.IsNullOrEmpty(auditKey))
                                {
                                    response.FailedItemKeys[itemKey] = "AuditRecord failed";
                                    continue;
                                }
                                response.AuditedItemKeys.Add(itemKeyToQuery);
                            }
                            else
                            {
                                response.FailedItemKeys[itemKeyToQuery] = "Item not found.";
                            }
                        }
                        catch (Exception ex)
                        {
                            // One failing item never stops the rest. Its exception message is
                            // returned to the caller.
                            response.FailedItemKeys[itemKeyToQuery] = ex.Message;
                        }
                    }
                }
                stopwatch.Stop();
                response.ElapsedMilliseconds = stopwatch.ElapsedMilliseconds;
                return response;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            // Only reached when something outside the per-item handling threw.
            return null;
        }

        /// <summary>
        /// Queries the ZGW_AUDIT table using the supplied filters and returns a paged result set.
        /// </summary>
        public ZgwAuditQueryResponse QueryZgwAudit(ZgwAuditQueryRequest zgwAuditQueryRequest)
        {
            // Unlike AuditItems, this method rethrows errors after tracing them.
            if (zgwAuditQueryRequest == null)
                throw new ArgumentNullException(nameof(zgwAuditQueryRequest));

            var stopwatch = Stopwatch.StartNew();

            try
            {
                // Page numbers below 1 are clamped to 1. Example: page 0 or -3 gives offset 0.
                int currentPage = Math.Max(1, zgwAuditQueryRequest.Page);
                var whereClauses = new List<string>();

                if (!String.IsNullOrWhiteSpace(zgwAuditQueryRequest.Uuid))
                    whereClauses.Add($"UUID = {App.DataConn.SqlEncode(zgwAuditQueryRequest.Uuid)}"); //exact matches here in order for the indexes to get picked up

                if (!String.IsNullOrWhiteSpace(zgwAuditQueryRequest.Source))
                    whereClauses.Add($"SOURCE = {App.DataConn.SqlEncode(zgwAuditQueryRequest.Source)}"); //exact matches here in order for the indexes to get picked up

                if (!String.IsNullOrWhiteSpace(zgwAuditQueryRequest.ApplicationId))
                    whereClauses.Add($"APPLICATION_ID = {App.DataConn.SqlEncode(zgwAuditQueryRequest.ApplicationId)}"); //exact matches here in order for the indexes to get picked up

                if (!String.IsNullOrWhiteSpace(zgwAuditQueryRequest.Action))
                    whereClauses.Add($"ACTION = {App.DataConn.SqlEncode(zgwAuditQueryRequest.Action)}"); //exact matches here in order for the indexes to get picked up

                // The value is an int, so it goes into the SQL unquoted. The string filters go
                // through SqlEncode instead.
                if (zgwAuditQueryRequest.HttpResult.HasValue)
                    whereClauses.Add($"HTTP_RESULT = {zgwAuditQueryRequest.HttpResult.Value.ToString()}"); //exact matches here in order for the indexes to get picked up

                if (!String.IsNullOrWhiteSpace(zgwAuditQueryRequest.ResourceObjectType))
                    whereClauses.Add($"RESOURCE_OBJECTTYPE = {App.DataConn.SqlEncode(zgwAuditQueryRequest.ResourceObjectType)}"); //exact matches here in order for the indexes to get picked up

                // Handle AUDIT_DATE: exact date takes priority, otherwise use date range
                if (zgwAuditQueryRequest.AuditDate.HasValue)
                {
                    // EXAMPLE OF QUERY PARAM 
                    // GET zgwauditquery?auditDate=2026-12-15T14:30:00Z  HTTP/1.1
                    // Host: api.example.com

                    // A DateTime that doesn't have its Kind property explicitly set may be initialized to Local or Unspecified.
                    // Such DateTime objects can create ambiguity that can impact the correctness of operations such as comparison, conversion, and arithmetic.
                    whereClauses.Add($"AUDIT_DATE = {App.DataConn.DateToSql(zgwAuditQueryRequest.AuditDate.Value.ToUniversalTime(), true)}"); //exact matches here in order for the indexes to get picked up
                }

                // Now is read once, so both default bounds use the same instant.
                var nowUtc = DateTime.UtcNow;

                // By default, the end date inclusive is now 
                if (zgwAuditQueryRequest.EndDate.HasValue)
                {
                    // Every query is bounded above, by the given end date or by now.
                    whereClauses.Add($"AUDIT_DATE <= {App.DataConn.DateToSql(zgwAuditQueryRequest.EndDate.Value.ToUniversalTime(), true)}");
                }
                else
                {
                    whereClauses.Add($"AUDIT_DATE <= {App.DataConn.DateToSql(nowUtc.ToUniversalTime(), true)}");
                }

                // By default, when a search is performed start_date is right now minus 2 hours.
                DateTime startDate;
                // Without a start date the window is the last two hours. Example: now 14:00 UTC
                // gives AUDIT_DATE >= 12:00.
                if (zgwAuditQueryRequest.StartDate == null)
                {
                    startDate = nowUtc.ToUniversalTime().AddHours(-2);
                }
                else
                {
                    startDate = zgwAuditQueryRequest.StartDate.Value.ToUniversalTime();

                    // The start date is never later than 7 days from now.
                    DateTime MaximumStartDate = nowUtc.AddDays(7);
                    // Example: a start date 10 days ahead is pulled back to now + 7 days.
                    if (startDate > MaximumStartDate) startDate = MaximumStartDate;
                }

                // An exact AuditDate is still combined with both range bounds, so a date outside
                // the window returns no rows.
                whereClauses.Add($"AUDIT_DATE >= {App.DataConn.DateToSql(startDate, true)}");

                // whereClause must always start with " WHERE " (leading space), as it is directly concatenated into the SQL query string
                string whereClause = whereClauses.Count > 0 ? " WHERE " + String.Join(" AND ", whereClauses) : String.Empty;
                // Example: page 3 gives offset (3 - 1) * 50 = 100, which returns rows 101 to 150.
                int offset = (currentPage - 1) * FIXED_PAGE_SIZE;

                // Index-friendly query pattern: no DISTINCT, no GROUP BY, no expression over filtered columns
                // Note: COUNT(*) OVER () computes the total across the full filtered set (server-side window aggregate;
                // requires SQL Server 2012+). It stays stable across pages because OFFSET/FETCH only affects the outer query.

                string select = $"SELECT AUDIT_ID, SOURCE, APPLICATION_ID, USER_ID, ACTION, HTTP_RESULT, UUID, RESOURCE_OBJECTTYPE, AUDIT_DATE, MEMO, COUNT(*) OVER () AS TOTAL_COUNT FROM ZGW_AUDIT{whereClause} ORDER BY {FIXED_ORDER_BY} OFFSET {offset} ROWS FETCH NEXT {FIXED_PAGE_SIZE} ROWS ONLY";

                var dataSet = new System.Data.DataSet();
                App.DataConn.SqlQuery(select, dataSet, "ZGW_AUDIT");

                // No table means an empty record list and a total count of 0.
                var resultDataTable = dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;

                var records = new List<ZgwAuditRecord>();
                long totalCount = 0;

                if (resultDataTable != null)
                {
                    // total count extraction via SQL Window Aggregate function
                    if (resultDataTable.Columns.Contains("TOTAL_COUNT") && resultDataTable.Rows.Count > 0)
                    {
                        try
                        {
                            // Each row carries the same window total, so the first row is enough.
                            // Past the last page there are no rows, so the total is reported as 0.
                            totalCount = Dorneno.EvdaBex.DornenoGlobal.ConvertNullToInt32(resultDataTable.Rows[0]["TOTAL_COUNT"]);
                        }
                        catch
                        {
                            Trace.WriteLine($"ZGW Activity : QueryZgwAudit Logs --> Total_count could not be evaluated.");
                            totalCount = 0;
                        }
                    }
                    else
                    {
                        Trace.WriteLine($"ZGW Activity : QueryZgwAudit Logs --> Total_count could not be evaluated.");
                        totalCount = 0;
                    }

                    for (int i = 0; i < resultDataTable.Rows.Count; i++)
                    {
                        var row = resultDataTable.Rows[i];
			// Each column is checked before it is read, so a missing column or a DBNull becomes
			// null rather than an exception.
			ZgwAuditRecord record = new ZgwAuditRecord
                        {
                            AuditId = row.Table.Columns.Contains("AUDIT_ID") ? (Convert.IsDBNull(row["AUDIT_ID"]) ? null : row["AUDIT_ID"].ToString()) : null,
                            Source = row.Table.Columns.Contains("SOURCE") ? (Convert.IsDBNull(row["SOURCE"]) ? null : row["SOURCE"].ToString()) : null,
                            ApplicationId = row.Table.Columns.Contains("APPLICATION_ID") ? (Convert.IsDBNull(row["APPLICATION_ID"]) ? null : row["APPLICATION_ID"].ToString()) : null,
                            UserId = row.Table.Columns.Contains("USER_ID") ? (Convert.IsDBNull(row["USER_ID"]) ? null : row["USER_ID"].ToString()) : null,
                            Action = row.Table.Columns.Contains("ACTION") ? (Convert.IsDBNull(row["ACTION"]) ? null : row["ACTION"].ToString()) : null,
                            HttpResult = row.Table.Columns.Contains("HTTP_RESULT") && !Convert.IsDBNull(row["HTTP_RESULT"]) ? Convert.ToInt32(row["HTTP_RESULT"]) : (int?)null,
                            Uuid = row.Table.Columns.Contains("UUID") ? (Convert.IsDBNull(row["UUID"]) ? null : row["UUID"].ToString()) : null,
                            ResourceObjectType = row.Table.Columns.Contains("RESOURCE_OBJECTTYPE") ? (Convert.IsDBNull(row["RESOURCE_OBJECTTYPE"]) ? null : row["RESOURCE_OBJECTTYPE"].ToString()) : null,
                            AuditDate = row.Table.Columns.Contains("AUDIT_DATE") && !Convert.IsDBNull(row["AUDIT_DATE"]) ? Convert.ToDateTime(row["AUDIT_DATE"]) : (DateTime?)null,
			    Memo = row.Table.Columns.Contains("MEMO") ? (Convert.IsDBNull(row["MEMO"]) ? null : row["MEMO"].ToString()) : null,
                        };	
			records.Add(record);
                    }
                }

                stopwatch.Stop();

                // Extraneous logging of number of records and time elapsed
                if (App.Config.ZGWProfilingEnabled)
                {
                    Trace.WriteLine($"ZGW Activity : QueryZgwAudit Logs --> Record Count: {totalCount} Time Elasped: {stopwatch.ElapsedMilliseconds}");
                }

                return new ZgwAuditQueryResponse
                {
                    Records = records,
                    TotalCount = totalCount,
                    Page = currentPage,
                    FixedPageSize = FIXED_PAGE_SIZE,
                    ElapsedMilliseconds = stopwatch.ElapsedMilliseconds
                };
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                stopwatch.Stop();
                throw;
            }
        }
    }
}
