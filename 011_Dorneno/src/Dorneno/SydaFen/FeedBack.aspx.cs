/*
 * Backs a feedback popup. It applies the popup master layout and stops the response when feedback
 * is switched off in configuration. Its public FeedBackURL property builds a link to an embedded
 * feedback widget on the configured support site. The form is prefilled and mostly locked, using
 * localized strings, the current user's e-mail and name, the application type and its version,
 * each URL-encoded.
 */
using System;
using System.Diagnostics;

namespace Dorneno.SydaFen
{
    public class FeedBack : TorraDex.DornenoBasePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            // ASP.NET only lets a page change its master page during PreInit, so the popup master
            // is set here, before the base handler runs.
            TorraDex.Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoPopupMaster));
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // When feedback is turned off in configuration, the response is ended so the popup
            // delivers nothing, and any exception raised while ending it is swallowed here.
            if (!DornenoApp.Config.ShowFeedbackOption)
            {
                try
                {
                    Response.End();
                }
                catch { }
        }
            DornenoCommon.SetPopupMasterPageProperties((TorraDex.DornenoPopupMaster)(object)Master, @"FeedBackPage");
        }

        public string FeedBackURL
        {
            get
            {
                string sURL = String.Empty;
                
                try
                {
                    // The ticket type defaults to the first label and switches to the second only
                    // when the configuration reports IsJoinNow.
                    string applicationType = "JOIN zaak en document";
                    string ackText = DornenoApp.LoadString(@"FEEDBACK_SUBMITACKNOWLEGEMENTTEXT");
                    if (Dorneno.DornenoApp.Config.IsJoinNow)
                        applicationType = "JOIN now";
                    string versionOfJoin = Dorneno.EvdaBex.DornenoGlobal.GetVersionofJoin(DornenoApp.Config.DllVersion);
                    // Placeholders {0} to {6} are filled in order with the encoded form title, the
                    // requester's e-mail, the requester's name, the ticket type, the version, the
                    // submit-button caption and the acknowledgement text. A null e-mail or name is
                    // turned into a trimmed string before encoding.
                    string path = string.Format(@"widgets/feedback_widget/new?" +
                        @"&widgetType=embedded"+
                        @"&formTitle={0}" +
                        @"&screenshot=No" +
                        @"&searchArea=no" +
                        @"&helpdesk_ticket[requester]={1}" +
                        @"&helpdesk_ticket[name]={2}" +
                        @"&helpdesk_ticket[subject]=Feedback:" +
                        @"&helpdesk_ticket[ticket_type]={3}" +
                        @"&helpdesk_ticket[custom_field][cf_versie_416176]={4}" +
                        @"&helpdesk_ticket[custom_field][melding_416176]=Feedback" +
                        @"&helpdesk_ticket[custom_field][cf_voor_sanne_416176]=Productie" +
                        @"&submitTitle={5}" + 
                        @"&submitThanks={6}" +
                        @"&disable[requester]=true" +
                        @"&disable[name]=true" +
                        @"&disable[ticket_type]=true" +
                        @"&disable[custom_field][cf_versie_416176]=true" +
                        @"&disable[custom_field][melding_416176]=Feedback" +
                        @"&disable[custom_field][melding_416176]=true" +
                        @"&disable[custom_field][cf_voor_sanne_416176]=true" +
                        @"&helpdesk_ticket[custom_field][cf_dreiging_416176]=Geen impact" +
                        @"&disable[custom_field][cf_dreiging_416176]=true",
                        EvdaBex.DornenoGlobal.UrlEncode(DornenoApp.LoadString("FEEDBACK_SUBTITLE")), // form title
                        EvdaBex.DornenoGlobal.UrlEncode(EvdaBex.DornenoGlobal.ConvertNullAndTrim(DornenoApp.User.EmailAddress)),
                        EvdaBex.DornenoGlobal.UrlEncode(EvdaBex.DornenoGlobal.ConvertNullAndTrim(DornenoApp.User.FullName)),
                        EvdaBex.DornenoGlobal.UrlEncode(applicationType),
                        EvdaBex.DornenoGlobal.UrlEncode(versionOfJoin),
                        EvdaBex.DornenoGlobal.UrlEncode(DornenoApp.LoadString("FEEDBACK_SUBMITBUTTON")),
                        EvdaBex.DornenoGlobal.UrlEncode(ackText));

                    // The query path is appended to the configured support page URL to form the
                    // full widget address.
                    sURL = EvdaBex.DornenoGlobal.AssembleURL(DornenoApp.Config.SupportPageUrl, path);
                }
                catch (Exception ex)
                {
                    // Any failure while building the URL is only traced, so the property then
                    // returns an empty string.
                    System.Diagnostics.Trace.WriteLine(ex);
                }

                return sURL;
            }
        }
    }
}
