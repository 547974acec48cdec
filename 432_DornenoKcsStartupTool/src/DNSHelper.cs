using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using System.Collections.Specialized;

namespace Dorneno.Kcs.StartupTool
{
    /// <summary>
    /// Creates DNS A records for one customer's hostnames through a REST DNS API, authenticating
    /// with a client-credentials token and then looking up the zone for the domain.
    /// </summary>
    class DNSHelper
    {
        private const string CLIENTID = "YOUR_CLIENT_ID";
        private const string CLIENTSECRET = "YOUR_CLIENT_SECRET";
        private const string CUSTOMERID = "YOUR_CUSTOMER_ID";
        private const string ACCIPADDRESS = "203.0.113.10";
        private const string PRDIPADDRESS = "203.0.113.20";
        private const string DOMAINNAME = "hostedapps.example";
        private const string CUSTOMERNAME = "customer01";
        private const string TRUEDNSAPITOKENURL = "https://accounts.true.nl/api/oauth/access-token";
        /// <summary>
        /// The literal token "domain_name" is swapped for the real domain with string Replace just
        /// before the request is sent.
        /// </summary>
        private string TRUEDNSAPIZONESURL = "https://dns.true.nl/api/zones?name=domain_name&type=MASTER";
        /// <summary>
        /// The literal token "zone_id" is swapped for the zone id returned by the zone lookup.
        /// </summary>
        private string TRUEDNSAPIZONERECORDSURL = "https://dns.true.nl/api/zones/zone_id/records";
        /// <summary>
        /// Each prefix is joined directly to the customer domain, so the trailing hyphen becomes
        /// part of the label, e.g. "case-services-" + "customer01.hostedapps.example" gives
        /// "case-services-customer01.hostedapps.example". These 23 prefixes plus the bare customer
        /// domain make 24 records.
        /// </summary>
        private readonly List<string> subdomainList = new List<string>() { "basket-services-","case-services-","chat-services-chat-","contacthistory-services-","document-services-","email-services-","employee-services-","faq-services-","file-services-","issue-services-",
        "link-services-","note-services-","organization-services-","person-services-","phone-services-","product-services-","socialmedia-services-","task-services-","theme-services-","ticket-services-","user-services-","system-services-",
        "domain-services-"};
        /// <summary>
        /// Requests run in a fixed order: token, then zone id, then one POST per hostname. If the
        /// token or zone step fails, a message is printed and no records are created. A failed
        /// record is reported and the loop moves on. Transport errors from WebClient are thrown,
        /// not caught.
        /// </summary>
        internal void CreateDNSEntries()
        {
            using (var wc = new WebClient())
            {

                // OR-ing adds TLS 1.1 and 1.2 to the process-wide protocol set without removing
                // any already enabled, so later connections elsewhere in the process are affected
                // too.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var data = new NameValueCollection();
                data["client_id"] = CLIENTID;
                data["client_secret"] = CLIENTSECRET;
                data["grant_type"] = "client_credentials";
                data["scope"] = "dns";
                // UploadValues sends the collection as a form-encoded POST body and returns the
                // raw response bytes.
                var response = wc.UploadValues(TRUEDNSAPITOKENURL, data);
                var responseObject = JObject.Parse(Encoding.Default.GetString(response));
                if (responseObject != null && responseObject.Property("access_token") != null && !string.IsNullOrEmpty(responseObject["access_token"].ToString()))
                {
                    Console.WriteLine("Successfully received access token");
                    // These headers stay on the WebClient, so the zone GET that follows carries
                    // the bearer token and customer id.
                    wc.Headers[HttpRequestHeader.Authorization] = "Bearer " + responseObject["access_token"].ToString();
                    wc.Headers["X-True-Customer-Id"] = CUSTOMERID;
                    wc.Headers[HttpRequestHeader.Accept] = "application/json";
                    var zoneResponse = wc.DownloadString(TRUEDNSAPIZONESURL.Replace("domain_name", DOMAINNAME));
                    var zonesObject = JObject.Parse(zoneResponse);
                    // Indexing [0] on an empty "data" array throws rather than returning null, so
                    // "data" must be a non-empty array before its first entry is read.
                    if (zonesObject != null && zonesObject.Property("data") != null && zonesObject["data"].Type == JTokenType.Array && zonesObject["data"].HasValues && zonesObject["data"][0] != null && zonesObject["data"][0]["id"] != null && !string.IsNullOrEmpty(zonesObject["data"][0]["id"].ToString()))
                    {
                        Console.WriteLine("Successfully received zone id: " + zonesObject["data"][0]["id"].ToString() + " for domain: hostedapps.example");
                        //create DNS entries.
                        var domainName = CUSTOMERNAME + "." + DOMAINNAME;
                        var s = new List<string>();
                        s.Add(domainName);
                        foreach (var iterator in subdomainList)
                        {
                            s.Add(iterator + domainName);
                        }
                        // Names are created in sorted order under the default string comparer, so
                        // the bare customer domain lands among the prefixed names rather than
                        // first.
                        foreach (var d in s.OrderBy(d => d).ToList())
                        {
                            var data2 = new NameValueCollection();
                            data2["name"] = d;
                            data2["content"] = ACCIPADDRESS;
                            data2["type"] = "A";
                            // Every record gets the same address and a one-hour TTL (3600
                            // seconds).
                            data2["ttl"] = "3600";
                            data2["priority"] = "";
                            wc.Headers[HttpRequestHeader.Authorization] = "Bearer " + responseObject["access_token"].ToString();
                            wc.Headers["X-True-Customer-Id"] = CUSTOMERID;
                            wc.Headers[HttpRequestHeader.Accept] = "application/json";
                            // Each POST goes to the records endpoint of the first zone in the
                            // lookup result.
                            var dnsResponse = wc.UploadValues(TRUEDNSAPIZONERECORDSURL.Replace("zone_id", zonesObject["data"][0]["id"].ToString()), data2);
                            var dnsResponseObject = JObject.Parse(Encoding.Default.GetString(dnsResponse));
                            // Only a "success" property that converts to true counts as created. A
                            // missing property or a false value falls through to the failure
                            // message.
                            if (dnsResponseObject != null && dnsResponseObject.Property("success") != null && Convert.ToBoolean(dnsResponseObject["success"]))
                            {
                                Console.WriteLine("Successfully created DNS");
                            }
                            else
                            {
                                Console.WriteLine("Failed to create DNS");
                            }
                        }

                    }
                    else
                    {
                        Console.WriteLine("Failed to get zone id for domain: hostedapps.example");
                    }
                }
                else
                {
                    Console.WriteLine("Failed to get access token");
                }
            }
        }


    }
}
