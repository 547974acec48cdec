using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web;
using Microsoft.IdentityModel.Claims;
using Xunit;

namespace Dorneno.ADFS.Graph.Tests
{
    public class AadGraphTests
    {
        [Fact]
        public void GroupAndMembersAreReadFromGraph()
        {
            const string sGroupId = "5e0c4a8f-2c51-4f4e-9d47-0c5a3b6f2a11";
            using (var graph = new GraphStandIn("http://127.0.0.1:44631/", "app-1", "s&cret+1"))
            {
                graph.Groups[sGroupId] = new Dictionary<string, object> { { "id", sGroupId }, { "displayName", " Medewerkers " }, { "onPremisesSecurityIdentifier", null }, { "securityEnabled", true } };
                graph.Members[sGroupId] = new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object> { { "id", "0b7b6a1e-3d2c-4a8e-9f10-2a1b3c4d5e6f" }, { "userPrincipalName", "J.Jansen@example.nl" }, { "givenName", "Jan" }, { "surname", "Jansen" }, { "mail", "Jan.Jansen@Example.nl" } },
                    new Dictionary<string, object> { { "id", "1c8c7b2f-4e3d-5b9f-0a21-3b2c4d5e6f70" }, { "userPrincipalName", "guest@other.org" } },
                };

                AdfsConfig.UseRegistry = false;
                AdfsConfig ac = new AdfsConfig();
                ac.AdfsUrl = "http://127.0.0.1:44631/tenant-1";
                ac.AadClientId = "app-1";
                ac.AadKey = "s&cret+1";
                ac.AadGraphUrl = "http://127.0.0.1:44631/graph";

                using (AadGraph ag = new AadGraph(ac))
                {
                    UserGroup ug = ag.GetGroup(sGroupId, true);
                    Assert.Null(ag.LastException);
                    Assert.NotNull(ug);
                    Assert.Equal("Medewerkers" + UserGroup.SUFFIX_AZURE, ug.Name);
                    Assert.Equal(sGroupId, ug.Id);

                    var members = new Dictionary<string, GroupMember>();
                    ag.GetGroupMembers(ug, members);
                    Assert.Equal(2, members.Count);
                    GroupMember m = members["j.jansen@example.nl"];
                    Assert.Equal("jan.jansen@example.nl", m.AlternateEmailAddress);
                    Assert.Contains(ug, m.MemberOf);
                }
            }
        }

        [Fact]
        public void AnExpiredSessionCookieSignsNoUserIn()
        {
            Assert.Equal("J.Jansen@example.nl", SignInWithSessionCookie(DateTime.UtcNow.AddHours(1)));
            Assert.Null(SignInWithSessionCookie(DateTime.UtcNow.AddHours(-1)));
        }

        [Fact]
        public void ARenewedSessionModeCookieStaysInSessionMode()
        {
            Microsoft.IdentityModel.Tokens.SessionSecurityToken renewed = null;
            Assert.Equal("J.Jansen@example.nl", SignInWithSessionCookie(DateTime.UtcNow.AddHours(1), true, t => renewed = t));
            Assert.True(renewed.ValidTo > DateTime.UtcNow.AddDays(1));
            Assert.True(renewed.IsSessionMode);
        }

        /// <summary>A request with a session cookie valid until validTo, through 412's session module: the name of the user it signs in.</summary>
        private static string SignInWithSessionCookie(DateTime validTo, bool sessionMode = false, Action<Microsoft.IdentityModel.Tokens.SessionSecurityToken> signedIn = null)
        {
            var identity = new ClaimsIdentity("Federation");
            identity.Claims.Add(new Claim(ClaimTypes.Name, "J.Jansen@example.nl"));
            var token = new Microsoft.IdentityModel.Tokens.SessionSecurityToken(new ClaimsPrincipal(identity), "ru=/Index.aspx", validTo.AddDays(-7), validTo) { IsSessionMode = sessionMode };
            var context = new HttpContext(new HttpRequest("Index.aspx", "http://127.0.0.1/Index.aspx", ""), new HttpResponse(new StringWriter()));
            context.Request.Cookies.Add(new HttpCookie("FedAuth", Convert.ToBase64String(new Microsoft.IdentityModel.Tokens.SessionSecurityTokenHandler().WriteToken(token))));
            var sam = new SessionAuthenticationModule();
            sam.Init(new HttpApplication());
            sam.CookieHandler = new ResponseCookiesLeftUnset(2016) { Path = "/" };
            HttpContext.Current = context;
            try
            {
                typeof(SessionAuthenticationModule).GetMethod("OnAuthenticateRequest", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sam, new object[] { null, EventArgs.Empty });
                if (signedIn != null) signedIn(sam.ContextSessionSecurityToken);
                return context.User == null ? null : context.User.Identity.Name;
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>412's cookie handler without the response cookies it writes or deletes: a cookie is made only inside an ASP.NET host.</summary>
        private sealed class ResponseCookiesLeftUnset : CookieHandler
        {
            public ResponseCookiesLeftUnset(int iChunkSize) : base(iChunkSize) { }
            protected override void WriteCore(byte[] value, string name, string path, string domain, DateTime expirationTime, bool secure, bool httpOnly, HttpContext context) { }
            protected override void DeleteCore(string name, string path, string domain, HttpContext context) { }
        }
    }
}
