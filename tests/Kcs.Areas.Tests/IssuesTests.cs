using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using Fixi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Kcs.Areas.Tests
{
    /// <summary>
    /// The ISSUE area's component (916), pointed at the Fixi stand-in on this machine, and the
    /// issues web part (248) under the ASP.NET host.
    /// </summary>
    public sealed class IssuesPrograms : AreaPrograms
    {
        public const string Queue = "dorneno.kcs.issues.fixi";
        static FixiService _fixi;

        public IssuesPrograms()
            : base(new[] { ("Dorneno.Kcs.Issues.Fixi.exe", Queue) }, Settings())
        {
            WebUrl = StartWeb("248_DornenoKcsIssuesWeb");
        }

        public FixiService Fixi => _fixi;

        public string WebUrl { get; }

        public override void Dispose()
        {
            base.Dispose();
            _fixi.Dispose();
        }

        /// <summary>The component's handler settings as an installation sets them: the Fixi address and key.</summary>
        static IList<ConfigurationVariableDto> Settings()
        {
            _fixi = new FixiService(int.Parse(Environment.GetEnvironmentVariable("FIXI_TEST_PORT") ?? "9173"), "fixi-key");
            var settings = new Dorneno.Kcs.Issues.Fixi.DefaultConfigurationSettings().GetSettingsList();
            var values = new Dictionary<string, string> { ["FIXIURL"] = _fixi.Url, ["APIKEY"] = "fixi-key" };
            // Encrypted where the setting says so, as the configuration manager imports them.
            foreach (var setting in settings)
            {
                var value = values.ContainsKey(setting.Name) ? values[setting.Name] : setting.Value;
                setting.Value = setting.IsEncrypted ? Cryptographer.Encrypt(value) : value;
            }
            return settings;
        }
    }

    /// <summary>
    /// The issues hub's search as the browser calls it over SignalR: the hub sends it to the Fixi
    /// component, which answers with the Fixi issues that match, pushed to the caller.
    /// </summary>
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
        public async Task HubSearchFindsTheFixiIssuesByTextAndByReportersEmail()
        {
            var lamp = new ServiceRequest { ServiceName = "Lighting", Description = "Lantaarnpaal brandt niet", Address = "Kerkstraat 12", Email = "anna@example.org", RequestedDateTime = new DateTime(2026, 3, 2, 9, 30, 0) };
            _programs.Fixi.Add(lamp);
            _programs.Fixi.Add(new ServiceRequest { ServiceName = "Waste", Description = "Afval naast de container", Address = "Dorpsplein 1", Email = "piet@example.org", RequestedDateTime = new DateTime(2026, 3, 4, 14, 0, 0) });

            var byText = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "IssueHub", "searchResultFound", "Search", null, "lantaarnpaal", "m-issues-1", false, null);
            var byEmail = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "IssueHub", "searchResultFound", "Search", null, "piet@example.org", "m-issues-2", false, null);

            var issue = Assert.Single(byText);
            Assert.Equal(new[] { lamp.ServiceRequestId, "Kerkstraat 12", "Dorneno.Kcs.Issues.Fixi" }, new[] { (string)issue["Id"], (string)issue["Address"], (string)issue["ObjectSource"] });
            Assert.Equal("Afval naast de container", (string)Assert.Single(byEmail)["Description"]);
        }

        [Fact]
        public async Task HubDetailAndRelatedSearchAreAnsweredFromTheFixiIssues()
        {
            var bench = new ServiceRequest { ServiceName = "Furniture", Description = "Bankje kapot", Address = "Parklaan 3", Email = "kees@example.org", RequestedDateTime = new DateTime(2026, 3, 5, 8, 0, 0) };
            _programs.Fixi.Add(bench);

            var detail = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "IssueHub", "fetchIssueDetailResponse", "FetchDetail", null, "kees@example.org");
            var related = await AreasWebPrograms.InvokeHub(_programs.WebUrl, "IssueHub", "relatedIssueResultFound", "SearchRelatedRequest", null, null, "{}",
                "[{\"ObjectId\":\"" + bench.ServiceRequestId + "\",\"ObjectSource\":\"Dorneno.Kcs.Issues.Fixi\"}]", "m-issues-3");

            Assert.Equal(new[] { bench.ServiceRequestId, "Bankje kapot", "False" }, new[] { (string)detail["Id"], (string)detail["Description"], (string)detail["Partial"] });
            Assert.Equal("Parklaan 3", (string)Assert.Single(related)["Address"]);
        }
    }
}
