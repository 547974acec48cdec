// Stand-in for Qmatic's public calendar API (calendar-backend/public/api/v1), which is not served
// here: keeps the branches and services it is given and the appointments booked at it, and answers
// the Qmatic connector's (281) calls from them on http://127.0.0.1:port/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Qmatic
{
    /// <summary>
    /// Branches, a branch's services, a service's dates (the next 30 weekdays with a free time),
    /// times (the free slots of a date), slots (all slots of a date), booking a time (POST .../book),
    /// a customer's appointments and deleting an appointment. A branch is open from 09:00 to 17:00
    /// on weekdays in slots of its slot length.
    /// </summary>
    public sealed class QmaticCalendar : IDisposable
    {
        const string Api = "calendar-backend/public/api/v1/";
        readonly HttpListener _listener = new HttpListener();
        readonly Dictionary<string, (string Name, List<string> Services, int SlotMinutes)> _branches = new Dictionary<string, (string, List<string>, int)>();
        readonly List<JObject> _appointments = new List<JObject>();

        public QmaticCalendar(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public void AddBranch(string publicId, string name, params string[] services)
        {
            AddBranch(publicId, name, 15, services);
        }

        public void AddBranch(string publicId, string name, int slotMinutes, params string[] services)
        {
            lock (_branches) _branches[publicId] = (name, services.ToList(), slotMinutes);
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                object answer;
                lock (_branches)
                {
                    try { answer = Answer(context.Request); } catch (Exception) { answer = null; }
                }
                if (answer == null)
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    continue;
                }
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        object Answer(HttpListenerRequest request)
        {
            var path = Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/');
            if (!path.StartsWith(Api, StringComparison.Ordinal)) return null;
            var p = path.Substring(Api.Length).TrimEnd('/').Split('/');
            if (p[0] == "branches")
            {
                if (p.Length == 1) return new { branchList = _branches.Select(b => new { publicId = b.Key, name = b.Value.Name }).ToList() };
                if (!_branches.TryGetValue(p[1], out var branch)) return null;
                if (p.Length == 3 && p[2] == "services") return new { serviceList = branch.Services.Select(s => new { publicId = s, name = s, active = true }).ToList() };
                if (p.Length < 5 || p[2] != "services" || !branch.Services.Contains(p[3]) || p[4] != "dates") return null;
                if (p.Length == 5) return new { dates = Enumerable.Range(0, 45).Select(d => DateTime.Today.AddDays(d)).Where(d => Free(p[1], d).Any()).Take(30).Select(d => d.ToString("yyyy-MM-dd")).ToList() };
                var date = DateTime.ParseExact(p[5], "yyyy-MM-dd", null);
                if (p.Length == 7 && p[6] == "times") return new { times = Free(p[1], date).Select(t => t.ToString("HH:mm")).ToList() };
                if (p.Length == 7 && p[6] == "slots") return new { times = Slots(p[1], date).Select(t => t.ToString("HH:mm")).ToList() };
                if (p.Length == 9 && p[6] == "times" && p[8] == "book" && request.HttpMethod == "POST") return Book(p[1], p[3], date.Add(TimeSpan.Parse(p[7])), request);
                return null;
            }
            if (p[0] == "customers" && p.Length == 3 && p[2] == "appointments")
            {
                return new { appointmentList = _appointments.Where(a => (string)a["customers"][0]["publicId"] == p[1]).ToList() };
            }
            if (p[0] == "appointments" && p.Length == 2 && request.HttpMethod == "DELETE")
            {
                return _appointments.RemoveAll(a => (string)a["publicId"] == p[1]) > 0 ? new { } : null;
            }
            return null;
        }

        IEnumerable<DateTime> Slots(string branch, DateTime date)
        {
            if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday) return Enumerable.Empty<DateTime>();
            var minutes = _branches[branch].SlotMinutes;
            return Enumerable.Range(0, 8 * 60 / minutes).Select(i => date.Date.AddHours(9).AddMinutes(i * minutes));
        }

        IEnumerable<DateTime> Free(string branch, DateTime date)
        {
            return Slots(branch, date).Where(t => t > DateTime.Now && !_appointments.Any(a => (string)a["branch"]["publicId"] == branch && (DateTime)a["start"] == t));
        }

        /// <summary>Books a free time for the posted customer (its externalId names it), answered with the appointment.</summary>
        object Book(string branch, string service, DateTime start, HttpListenerRequest request)
        {
            if (!Free(branch, start.Date).Contains(start)) return null;
            JObject body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = JObject.Parse(reader.ReadToEnd());
            }
            var customer = (JObject)body["customer"] ?? new JObject();
            var externalId = (string)customer["externalId"];
            var known = _appointments.Select(a => (JObject)a["customers"][0]).FirstOrDefault(c => externalId != null && (string)c["externalId"] == externalId);
            customer["publicId"] = known != null ? known["publicId"] : Guid.NewGuid().ToString("N");
            var appointment = new JObject
            {
                ["publicId"] = Guid.NewGuid().ToString("N"),
                ["title"] = body["title"],
                ["notes"] = body["notes"],
                ["start"] = start.ToString("s"),
                ["end"] = start.AddMinutes(_branches[branch].SlotMinutes).ToString("s"),
                ["branch"] = new JObject { ["publicId"] = branch, ["name"] = _branches[branch].Name },
                ["services"] = new JArray(new JObject { ["publicId"] = service, ["name"] = service }),
                ["customers"] = new JArray(customer),
            };
            _appointments.Add(appointment);
            return appointment;
        }

        public void Dispose() => _listener.Close();
    }
}
