using System.Net;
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
    }
}
