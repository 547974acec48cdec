// Stand-in for the SmartCJM appointment API, which is not served here: keeps the units (locations)
// and services it is given and the appointments preserved and booked at it, and answers the SmartCJM
// connector's (374) calls from them on http://127.0.0.1:port/api, to a caller with its API key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace SmartCJM
{
    /// <summary>
    /// unit/list, service/list, appointment/search (the free times of a unit's one resource, on
    /// weekdays 09:00-17:00 in steps of the service's duration), appointment/preserve, unpreserve,
    /// book and edit (the customer's details, status "reserved"), get (the appointment itself) and cancel.
    /// </summary>
    public sealed class SmartCJMApi : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<Dictionary<string, object>> _units = new List<Dictionary<string, object>>();
        readonly List<Dictionary<string, object>> _services = new List<Dictionary<string, object>>();
        readonly List<Dictionary<string, object>> _appointments = new List<Dictionary<string, object>>();
        readonly string _apiKey;

        public SmartCJMApi(int port, string apiKey)
        {
            _apiKey = apiKey;
            Url = "http://127.0.0.1:" + port + "/api";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public void AddUnit(string uid, string name)
        {
            lock (_units) _units.Add(new Dictionary<string, object> { ["uid"] = uid, ["name"] = name });
        }

        public void AddService(string uid, string name, int minutes)
        {
            lock (_units) _services.Add(new Dictionary<string, object> { ["uid"] = uid, ["name"] = name, ["service_amount_min"] = 1, ["service_amount_max"] = 2, ["service_duration_minutes"] = minutes });
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                List<Dictionary<string, object>> items = null;
                if (context.Request.Headers["api_key"] == _apiKey)
                {
                    lock (_units)
                    {
                        try { items = Answer(context.Request.Url.AbsolutePath.Substring(new Uri(Url).AbsolutePath.Length), context.Request.QueryString); } catch (Exception) { items = null; }
                    }
                }
                // get answers the appointment itself, the other calls a status and their items.
                var answer = items == null ? (object)new { status = "ERROR", items_count = "0" } : context.Request.Url.AbsolutePath.EndsWith("/appointment/get") ? (object)items[0] : new { status = "SUCCESS", items_count = items.Count.ToString(), items };
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        List<Dictionary<string, object>> Answer(string path, System.Collections.Specialized.NameValueCollection q)
        {
            switch (path)
            {
                case "/unit/list": return _units.ToList();
                case "/service/list": return _services.ToList();
                case "/appointment/search":
                    var service = _services.First(s => (string)s["uid"] == q["services"]);
                    var minutes = (int)service["service_duration_minutes"];
                    var from = DateTime.Parse(q["date_from"] ?? DateTime.Today.ToString("yyyy-MM-dd"));
                    var to = DateTime.Parse(q["date_to"] ?? from.AddDays(14).ToString("yyyy-MM-dd"));
                    return (q["locations"] ?? "").Split(',').Where(l => _units.Any(u => (string)u["uid"] == l))
                        .SelectMany(l => Enumerable.Range(0, (int)(to - from).TotalDays + 1).Select(d => from.AddDays(d))
                            .Where(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
                            .SelectMany(d => Enumerable.Range(0, 8 * 60 / minutes).Select(i => d.AddHours(9).AddMinutes(i * minutes)))
                            .Where(t => t > DateTime.Now && Free(l + "-1", t, minutes))
                            .Select(t => new Dictionary<string, object> { ["dt"] = t.ToString("yyyy-MM-dd HH:mm:ss"), ["resource_uid"] = l + "-1", ["scoring"] = 100 })).ToList();
                case "/appointment/preserve":
                    var preserved = _services.First(s => (string)s["uid"] == q["services"]);
                    var start = DateTime.Parse(q["date_time"]);
                    if (!Free(q["resource"], start, (int)preserved["service_duration_minutes"])) return null;
                    var appointment = new Dictionary<string, object>
                    {
                        ["uid"] = Guid.NewGuid().ToString("N"),
                        ["appointment_status"] = "preserved",
                        ["secret_key"] = Guid.NewGuid().ToString("N").Substring(0, 8),
                        ["appointment_datetime"] = start.ToString("yyyy-MM-dd HH:mm:ss"),
                        ["appointment_duration"] = preserved["service_duration_minutes"],
                        ["resource_uid"] = q["resource"],
                        ["unit_uid"] = q["resource"].Substring(0, q["resource"].LastIndexOf('-')),
                        ["services_json"] = new Dictionary<string, object> { ["requested_services"] = new Dictionary<string, object> { [q["services"]] = new { display_name = preserved["name"], amount = q["service_" + q["services"] + "_amount"] ?? "1" } } },
                    };
                    _appointments.Add(appointment);
                    return new List<Dictionary<string, object>> { appointment };
                case "/appointment/unpreserve":
                    return _appointments.RemoveAll(a => (string)a["uid"] == q["appointmentId"] && (string)a["appointment_status"] == "preserved") > 0 ? new List<Dictionary<string, object>>() : null;
                case "/appointment/book":
                case "/appointment/edit":
                    var booked = _appointments.FirstOrDefault(a => (string)a["uid"] == q["appointment"]);
                    if (booked == null || (q["sec"] != null && q["sec"] != (string)booked["secret_key"])) return null;
                    if (q["appointment_datetime"] != null)
                    {
                        booked["appointment_datetime"] = q["appointment_datetime"];
                        booked["resource_uid"] = q["resource"];
                    }
                    booked["appointment_status"] = "reserved";
                    booked["details_json"] = new Dictionary<string, object> { ["first_name"] = q["first_name"], ["last_name"] = q["last_name"], ["mail"] = q["mail"], ["phone"] = q["phone"], ["comment"] = q["comment"], ["birthday"] = q["birthday"] };
                    return new List<Dictionary<string, object>> { booked };
                case "/appointment/get":
                    var found = _appointments.FirstOrDefault(a => (string)a["uid"] == q["uid"]);
                    return found == null ? null : new List<Dictionary<string, object>> { found };
                case "/appointment/cancel":
                    return _appointments.RemoveAll(a => (string)a["uid"] == q["appointment"]) > 0 ? new List<Dictionary<string, object>>() : null;
            }
            return null;
        }

        bool Free(string resource, DateTime start, int minutes)
        {
            return !_appointments.Any(a => (string)a["resource_uid"] == resource && DateTime.Parse((string)a["appointment_datetime"]) < start.AddMinutes(minutes)
                && DateTime.Parse((string)a["appointment_datetime"]).AddMinutes(Convert.ToInt32(a["appointment_duration"])) > start);
        }

        public void Dispose() => _listener.Close();
    }
}
