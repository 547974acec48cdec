/*
 * Request and response shapes for auditing a batch of items. The request names the audit type,
 * calling app id, item keys and details. The response splits the keys into audited ones and failed
 * ones, each failure paired with an error message, and adds the elapsed time.
 */
using System;
using System.Collections.Generic;
using System.Web;

using Dorneno.DornenoApp;

namespace SydaFen.RestApi.Services.Audit
{
    [Serializable]
    public class AuditItemsRequest
    {
        public App.AuditType AuditType { get; set; }

        public string AppId { get; set; }

        public string[] ItemKeys { get; set; }

        public string AuditDetails { get; set; }
    }

    [Serializable]
    public class AuditItemsResponse
    {
        public IList<string> AuditedItemKeys { get; set; }

        public Dictionary<string, string> FailedItemKeys { get; set; } // item key / error message

        /// <summary>
        /// Elapsed milliseconds for the audit operation. 
        /// Example: `13849`
        /// </summary>
        public long ElapsedMilliseconds
        {
            get; set;
        }
    }

}
