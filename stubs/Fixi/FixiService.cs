// Stand-in for the Fixi service (issues reported in public space, read through its Open311 GeoReport v2 interface), which is not served here: keeps the service requests it is given and lists them on GET requests.json at http://127.0.0.1:port/, with each reporter's e-mail address when the caller gives the service's key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Fixi
{
    /// <summary>
    /// A service request as the Open311 interface lists it.
    /// </summary>
    public class ServiceRequest
    {
        [JsonProperty("service_request_id")]
        public string ServiceRequestId { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; } = "open";

        [JsonProperty("service_name")]
        public string ServiceName { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("requested_datetime")]
        public DateTime RequestedDateTime { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
    }

    public class FixiService : IDisposable
    {
        private readonly List<ServiceRequest> requests = new List<ServiceRequest>();
        private readonly HttpListener listener = new HttpListener();
        private readonly string apiKey;

        public FixiService(int port, string apiKey)
        {
            this.apiKey = apiKey;
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        /// <summary>Keeps a reported issue; it is numbered on in the order given.</summary>
        public void Add(ServiceRequest request)
        {
            lock (requests)
            {
                request.ServiceRequestId = request.ServiceRequestId ?? (requests.Count + 1).ToString();
                requests.Add(request);
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath.EndsWith("/requests.json"))
                {
                    bool withEmail = apiKey != null && context.Request.QueryString["api_key"] == apiKey;
                    lock (requests)
                    {
                        body = JsonConvert.SerializeObject(requests.Select(r => new ServiceRequest
                        {
                            ServiceRequestId = r.ServiceRequestId,
                            Status = r.Status,
                            ServiceName = r.ServiceName,
                            Description = r.Description,
                            RequestedDateTime = r.RequestedDateTime,
                            Address = r.Address,
                            Email = withEmail ? r.Email : null
                        }));
                    }
                }
                else
                {
                    context.Response.StatusCode = 404;
                    body = "[{\"code\":404,\"description\":\"not found\"}]";
                }
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
