using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Dorneno.Kcs.Issues.Dtos;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.Issues.Fixi
{
    /// <summary>
    /// Reads the service requests (issues reported in public space) from the Fixi service's
    /// Open311 GeoReport v2 interface.
    /// </summary>
    internal class FixiClient
    {
        private readonly string _url;
        private readonly string _apiKey;

        internal FixiClient(string url, string apiKey)
        {
            _url = url;
            _apiKey = apiKey;
        }

        /// <summary>
        /// The service requests that the service lists (GET requests.json), as issues; the key
        /// lets the service hand out each reporter's e-mail address.
        /// </summary>
        internal List<IssueDto> GetIssues()
        {
            var address = _url.TrimEnd('/') + "/requests.json";
            if (!string.IsNullOrEmpty(_apiKey))
            {
                address += "?api_key=" + Uri.EscapeDataString(_apiKey);
            }
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return JArray.Parse(client.DownloadString(address)).Select(ToIssue).ToList();
            }
        }

        private static IssueDto ToIssue(JToken request)
        {
            var id = (string)request["service_request_id"];
            long number;
            long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
            return new IssueDto
            {
                Id = id,
                Number = number,
                Date = (DateTime?)request["requested_datetime"],
                Email = (string)request["email"],
                Description = (string)request["description"],
                Address = (string)request["address"],
                Status = (string)request["status"],
                StringRepresentation = (string)request["service_name"]
            };
        }
    }
}
