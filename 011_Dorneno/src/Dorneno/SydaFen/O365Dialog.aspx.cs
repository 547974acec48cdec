/*
 * Bare page, with no master, that shows signed-in users a message taken from the message query
 * parameter. OnPreInit and Page_PreRender both check authentication and answer anonymous requests
 * with an empty 401 response instead of a login redirect. The sanitizer keeps only anchor tags
 * with href and target. Absolute links must use https and point to a listed host, and every anchor
 * is forced to open in a new window.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Ganss.Xss;
using System;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Dorneno.SydaFen
{
    public class O365Dialog : Page
    {
        protected HtmlGenericControl message;

        /// <summary>
        /// Hosts compared case-insensitively against absolute link URLs; relative URLs are not
        /// checked against this list.
        /// </summary>
        private static readonly string[] AllowedAbsoluteUriHosts = new[]
        {
            "learn.microsoft.com"
        };

        protected override void OnPreInit(EventArgs e)
        {
            // The base handler runs first; the assembly redirects and the master removal happen
            // only for signed-in users.
            base.OnPreInit(e);

            // Only proceed for authenticated users
            if (!CheckAuthenticated())
            {
                return;
            }

            App.RegisterDefaultAssemblyRedirects();
            this.MasterPageFile = null; // Set master page to null
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Only proceed for authenticated users
            if (!CheckAuthenticated())
            {
                return;
            }

            // The sanitized HTML is assigned as inner HTML, so only what the sanitizer keeps is
            // rendered.
            message.InnerHtml = this.Message;
        }

        private static bool CheckAuthenticated()
        {
            if (!HttpContext.Current.User.Identity.IsAuthenticated)
            {
                // Make API return 401 instead of (portal) login page when user is not authenticated.
                HttpContext.Current.Response.ClearHeaders();
                HttpContext.Current.Response.ClearContent();
                HttpContext.Current.Response.StatusCode = 401;
                HttpContext.Current.Response.End();
                return false;
            }
            return true;
        }

        private string Message => GetSanitizedMessage(HttpContext.Current.Request.QueryString["message"]);

        private string GetSanitizedMessage(string message)
        {
            try
            {
                // Sanitize the message, to prevent potential XSS attantions
                var sanitizer = new HtmlSanitizer
                {
                    AllowedTags = { "a" },
                    AllowedAttributes = { "href", "target" },
                };

                // Allow absolute Uri for documentation links only
                sanitizer.FilterUrl += (object sender, FilterUrlEventArgs args) =>
                {
                    var uriResult = new Uri(args.OriginalUrl, UriKind.RelativeOrAbsolute);

                    // Only absolute URLs are restricted: an http link or a host outside the list
                    // gets SanitizedUrl set to null, while relative URLs pass unchanged.
                    if (uriResult.IsAbsoluteUri)
                    {
                        // Only allow redirect to https documentation links
                        if (uriResult.Scheme != "https" ||
                            !AllowedAbsoluteUriHosts.Any(domain => string.Compare(domain, uriResult.Host, ignoreCase: true) == 0))
                        {
                            args.SanitizedUrl = null;
                        }
                    }
                };

                // Open in new target window
                sanitizer.PostProcessNode += (object sender, PostProcessNodeEventArgs args) =>
                {
                    if (args.Node is AngleSharp.Html.Dom.IHtmlAnchorElement startElement)
                    {
                        // Overrides any target given in the input.
                        startElement.Target = "_blank";
                    }
                };

                return sanitizer.Sanitize(message);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            // Any failure while sanitizing yields an empty message rather than the raw text.
            return string.Empty;
        }
    }
}
