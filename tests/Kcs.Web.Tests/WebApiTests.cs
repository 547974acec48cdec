using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace Kcs.Web.Tests
{
    /// <summary>The web API (167) under the ASP.NET host: its session check asks the OData service.</summary>
    [Collection("web")]
    public class WebApiTests
    {
        readonly WebPrograms _programs;

        public WebApiTests(WebPrograms programs)
        {
            _programs = programs;
            Assert.True(_programs.Failure == null, _programs.Failure);
        }

        [Fact]
        public void AppDataAnswersASessionThatTheODataServiceKnowsAndRefusesOneWithout()
        {
            using (var client = new WebClient())
            {
                client.Headers["sessionToken"] = "s-known";
                var version = client.DownloadString(_programs.ApiUrl + "AppData?param=versionNumber");
                Assert.Equal("\"" + typeof(Dorneno.Kcs.Web.Api.WebApiApplication).Assembly.GetName().Version + "\"", version);
            }
            using (var client = new WebClient())
            {
                var refused = Assert.Throws<WebException>(() => client.DownloadString(_programs.ApiUrl + "AppData?param=versionNumber"));
                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
            }
        }

        [Fact]
        public void AppDataHandsOnTheOidcUserOfTheSessionCookie()
        {
            using (var client = new WebClient())
            {
                client.Headers["sessionToken"] = "s-known";
                client.Headers[HttpRequestHeader.Cookie] = "sessionToken=s-known; OidcUser=encrypted-user";
                var user = client.DownloadString(_programs.ApiUrl + "AppData?param=authenticationData");
                Assert.Equal("\"" + Dorneno.Kcs.Core.Global.ALDEVIKAuthenticationMode.OIDC + "|encrypted-user\"", user);
            }
        }

        [Fact]
        public async Task ContactHistoryFeedOfAnObjectIsWrittenByTheCdr()
        {
            var person = "P-" + Guid.NewGuid().ToString("N");
            var subject = "Question about a passport " + Guid.NewGuid().ToString("N");
            using (var hub = await ContactHistoryWebTests.Client.Connect(_programs.WebUrl))
            {
                await hub.Create(subject, person);
            }
            // Asked three times: each request of the web API to the Cdr's RSS service is answered.
            for (int i = 0; i < 3; i++)
            {
                using (var client = new WebClient())
                {
                    // The basic authentication as the web API's BasicAuth reads it.
                    client.Headers["AuthToken"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("kcs:<password>"));
                    var feed = XDocument.Parse(await client.DownloadStringTaskAsync(_programs.ApiUrl + "ContactHistory?objectType=Person&objectId=" + person));

                    Assert.Equal(subject, (string)Assert.Single(feed.Descendants("item")).Element("title"));
                }
            }
        }

        [Fact]
        public async Task ContactHistoryOfAnInstallationWithItsOwnPasswordRefusesTheBuiltInOne()
        {
            var url = _programs.OwnPasswordApiUrl + "ContactHistory?objectType=Person&objectId=P-" + Guid.NewGuid().ToString("N");
            using (var client = new WebClient())
            {
                client.Headers["AuthToken"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("kcs:" + WebPrograms.OwnPassword));
                var feed = XDocument.Parse(await client.DownloadStringTaskAsync(url));

                Assert.Empty(feed.Descendants("item"));
            }
            using (var client = new WebClient())
            {
                client.Headers["AuthToken"] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("kcs:<password>"));
                var refused = await Assert.ThrowsAsync<WebException>(() => client.DownloadStringTaskAsync(url));

                Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)refused.Response).StatusCode);
            }
        }

        [Fact]
        public async Task KcsClientGetsTheContactHistoryOfAnEntityAsNotes()
        {
            var person = "P-" + Guid.NewGuid().ToString("N");
            var subjects = new[] { "Question about a passport " + person, "Question about a driving licence " + person };
            using (var hub = await ContactHistoryWebTests.Client.Connect(_programs.WebUrl))
            {
                foreach (var subject in subjects)
                {
                    await hub.Create(subject, "PERSONS|" + person);
                }
            }
            var service = new Dorneno.KCS.Client.KcsService(_programs.ApiUrl + "ContactHistory");

            var notes = service.GetContactHistory(person, "PERSONS", "Citizen");
            var none = service.GetContactHistory("P-" + Guid.NewGuid().ToString("N"), "PERSONS", "Citizen");

            Assert.Equal(subjects.OrderBy(s => s), notes.Select(n => n.Question).OrderBy(s => s));
            Assert.All(notes, n => Assert.Equal("Answered on the phone", n.Answer));
            Assert.Empty(none);
        }

        static string ReadGeo(string text, int target = -1)
        {
            var answer = new StringBuilder();
            using (var reader = new Dorneno.Kcs.Web.Api.Helper.GeoStreamReader(new System.IO.MemoryStream(Encoding.ASCII.GetBytes(text))) { TargetCoordinateSystem = target })
            {
                // A reader that never ends its output answers null within a few calls.
                for (int call = 0; call < 10; call++)
                {
                    string chunk = reader.ReadString();
                    if (chunk == null) return answer.ToString();
                    answer.Append(chunk);
                }
            }
            return null;
        }

        [Fact]
        public void AGeoAnswerThatStartsWithTheIntergraphRootIsGivenTheWfsRoot()
        {
            Assert.Equal("<wfs:FeatureCollection xmlns=\"http://www.opengis.net/wfs\" xmlns:wfs=\"http://www.opengis.net/wfs\"></wfs:FeatureCollection>",
                ReadGeo("<gmgml:FeatureCollection xmlns=\"http://www.intergraph.com/geomedia/gml\"></gmgml:FeatureCollection>"));
        }

        [Fact]
        public void AGeoAnswerThatEndsInsideItsCoordinatesIsReadToItsEnd()
        {
            var answer = ReadGeo("<x srsName=\"EPSG:28992\"><gml:coordinates>155000,463000", 4326);

            Assert.NotNull(answer);
            Assert.StartsWith("<x srsName=\"EPSG:4326\"><gml:coordinates>5.", answer);
            Assert.DoesNotContain("155000", answer);
        }
    }
}
