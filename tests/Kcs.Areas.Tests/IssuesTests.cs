using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The ISSUE area's component (916, Fixi), pointed at a Fixi stand-in on this machine that keeps
    /// the issues it is given, and the issues web part (248) under the ASP.NET host.
    /// </summary>
    public sealed class IssuesPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.issues.fixi";
        static HttpListener _fixi;

        public static ConcurrentDictionary<string, string> Issues { get; } = new ConcurrentDictionary<string, string>();

        public IssuesPrograms()
            : base(new[] { ("Dorneno.Kcs.Issues.Fixi.exe", Queue) }, Settings())
        {
            Url = StartWeb("248_DornenoKcsIssuesWeb");
        }

        public string Url { get; }

        static System.Collections.Generic.IList<Dorneno.Kcs.Configuration.Dtos.ConfigurationVariableDto> Settings()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _fixi = new HttpListener();
            _fixi.Prefixes.Add("http://127.0.0.1:" + port + "/fixi/");
            _fixi.Start();
            _fixi.BeginGetContext(Answer, null);
            var settings = new Dorneno.Kcs.Issues.Fixi.DefaultConfigurationSettings().GetSettingsList();
            settings.First(s => s.Name == "HANDLERENABLED").Value = "TRUE";
            settings.First(s => s.Name == "APIURL").Value = "http://127.0.0.1:" + port + "/fixi";
            return settings;
        }

        /// <summary>Fixi's issues: those whose title holds the search text.</summary>
        static void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _fixi.EndGetContext(result);
                _fixi.BeginGetContext(Answer, null);
            }
            catch (Exception)
            {
                return;
            }
            var search = (context.Request.QueryString["search"] ?? "").ToLowerInvariant();
            var found = new JArray(Issues.Where(i => search.Length > 0 && i.Value.ToLowerInvariant().Contains(search)).Select(i => new JObject { ["id"] = i.Key, ["title"] = i.Value }));
            var bytes = System.Text.Encoding.UTF8.GetBytes(found.ToString());
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    /// <summary>An issue search as the browser asks the issues web part's hub.</summary>
    [Collection("Areas")]
    public class IssuesTests : IClassFixture<IssuesPrograms>
    {
        readonly IssuesPrograms _programs;

        public IssuesTests(IssuesPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public async Task ASearchOfTheIssuesHubFindsTheFixiIssues()
        {
            IssuesPrograms.Issues["fx-1"] = "Losse stoeptegel Kerkstraat";
            IssuesPrograms.Issues["fx-2"] = "Kapotte lantaarnpaal";

            var found = await AreasWebPrograms.InvokeHub(_programs.Url, "IssueHub", "searchResultFound", "Search", null, "stoeptegel", Guid.NewGuid().ToString(), false, null);

            var issue = Assert.Single(found);
            Assert.Equal(new[] { "fx-1", "Losse stoeptegel Kerkstraat", "Dorneno.Kcs.Issues.Fixi" }, new[] { (string)issue["Id"], (string)issue["StringRepresentation"], (string)issue["ObjectSource"] });
        }
    }
}
