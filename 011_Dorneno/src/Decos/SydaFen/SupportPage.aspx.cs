/*
 * Admin-only popup page that builds the address of an embedded support ticket form. OnPreInit sets
 * the popup master page before the base class runs. Page_Init ends the response when the support
 * widget is disabled in config or the user is not an admin, and sends non-admins to the default
 * page. SupportURL fills the form from the current user and config and joins it to the configured
 * support page URL.
 */
using System;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Decos.TorraDex;
using Dorneno.TorraDex;
using Dorneno.SydaFen;
using System.Diagnostics;

namespace Decos.SydaFen
{
    public class SupportPage : Dorneno.TorraDex.DornenoBasePage
    {

        protected override void OnPreInit(EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            // Ends the response when either the config switch or the admin check rules the page
            // out.
            if (DecosApp.Config.DisableFreshworks || !DecosApp.User.IsAdminUser(false))
            {
                try
                {
                    this.Response.End();
                }
                catch { }

            }
            if (!DecosApp.User.IsAdminUser(false))
            {
                Response.Redirect(Common.DefaultPage, true);
                return;
            }
            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "SupportPage");
        }


        public string SupportURL
        {
            get
            {
                // On any error the exception is traced and the empty string is returned, so the
                // page gets an empty address rather than an exception.
                string url = string.Empty;
                try
                {
                    var ticketType = "JOIN zaak en document";
                    string submitTitle = "Ticket versturen";
                    string submitThanks = "Hartelijk bedankt voor het aanmaken van uw ticket.";
                    // Config.IsJoinNow switches the ticket type sent with the form.
                    if (Config.IsJoinNow)
                    {
                        ticketType = "JOIN now";
                    }

                    var joinVersion = DornenoGlobal.GetVersionofJoin(DecosApp.Config.DllVersion);
                    // Every query value is URL-encoded; the email and full name pass through
                    // ConvertNullAndTrim first.
                    url = string.Format("/widgets/feedback_widget/new?&widgetType=embedded&screenshot=no&helpdesk_ticket[requester]={0}&helpdesk_ticket[name]={1}&helpdesk_ticket[ticket_type]={2}&helpdesk_ticket[custom_field][cf_versie_416176]={3}&submitTitle={4}&submitThanks={5}",
                        DornenoGlobal.UrlEncode(DornenoGlobal.ConvertNullAndTrim(DecosApp.User.EmailAddress)),
                        DornenoGlobal.UrlEncode(DornenoGlobal.ConvertNullAndTrim(DecosApp.User.FullName)),
                        DornenoGlobal.UrlEncode(ticketType),
                        DornenoGlobal.UrlEncode(joinVersion),
                        DornenoGlobal.UrlEncode(submitTitle),
                        DornenoGlobal.UrlEncode(submitThanks)
                        );

                    // The relative widget path and query are combined with the configured support
                    // page base URL.
                    url = DornenoGlobal.AssembleURL(DecosApp.Config.SupportPageUrl, url);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
                return url;
            }
        }
    }
}
