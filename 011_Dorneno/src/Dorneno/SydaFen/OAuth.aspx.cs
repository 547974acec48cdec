/*
 * Finishes an authorization-code request for a signed-in user. If a redirect_uri is given, it is
 * checked for the client_id, the client app is validated, and the browser is sent back carrying
 * the state plus either a code or an error name. Without a redirect_uri only the success message
 * shows, and anonymous users only get a trace line.
 */
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using SydaFen.RestApi.Model;
using SydaFen.RestApi.Services.Auth;
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.SydaFen
{
    public partial class OAuth : DornenoBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string client_id = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["client_id"]);
            string client_secret = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["client_secret"]);
            if (Page.User.Identity.IsAuthenticated)
            {
                lblMsg.Text = "Login successful, you will be redirected to client page";

                String redirectUri = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["redirect_uri"]);
                String state = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["state"]);
                if (!String.IsNullOrEmpty(redirectUri))
                {
                    // State is appended before validation, so the URL checked is the one with the
                    // query string.
                    redirectUri = redirectUri + "?state=" + HttpUtility.UrlEncode(state);
                    IAuthService authService = new AuthService(DornenoApp);
                    if (!authService.ValidateRedirectURL(redirectUri, client_id))
                    {
                        lblMsg.Text = "Invalid Redirect uri";
                        // Invalid URLs get status 400 and no redirect.
                        Response.StatusCode = 400;
                        return;
                    }
                    String host = DornenoGlobal.ConvertNullAndTrim(Request.Headers.Get("Host"));
                    AuthRequestErrors error = authService.ValidateClientApp(client_id, null);
                    if (error == AuthRequestErrors.NoError)
                    {
                        string golToken = authService.GetAuthorizationCode(Page.User.Identity.Name, client_id, host);
                        // The code is turned into Windows-1252 bytes and then Base64, and
                        // URL-encoded because Base64 can contain "+", "/" and "=".
                        redirectUri = redirectUri + "&code=" + HttpUtility.UrlEncode(Convert.ToBase64String(
                            Encoding.GetEncoding(1252).GetBytes(golToken)));
                    }
                    else
                    {
                        redirectUri = redirectUri + "&error=" + error.ToString();
                    }
                    // Passing true ends the response, so nothing else on the page runs.
                    Response.Redirect(redirectUri, true);
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("User is not logged in yet");
            }
        }
    }
}
