/*
 * Sets up the web application at startup and sends call-report messages. Startup maps a default
 * Web API route, limits the formatters to XML and JSON with CORS enabled, and optionally sets the
 * SignalR transport connect timeout before handing off to the base class. ReportHelper turns call
 * data into report requests and sends each one through RebusWeb.SendMessageFromHub<KcsHub> under a
 * new GUID. Any exception thrown while building or sending a report is caught and dropped, so a
 * reporting failure does not reach the caller.
 */
using System;
using System.Web;
using System.Web.Http;
using System.Web.Routing;
using System.Web.SessionState;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Reports.Dtos;
using CallType = Dorneno.Kcs.Reports.Dtos.CallType;
using CallStatusEnum = Dorneno.Kcs.Reports.Dtos.CallStatusEnum;
using Rebus.Bus;
using Rebus.Events;
using Rebus.Transport;
using Rebus.Logging;
using Microsoft.AspNet.SignalR;
using System.Web.Http.Cors;
using System.Net.Http.Formatting;

namespace Dorneno.Kcs.Phone.Web
{
    public class Global : RebusWeb
    {
        protected override void Application_Start(Object sender, EventArgs e)
        {
            RouteTable.Routes.MapHttpRoute(
                 name: "DefaultApi",
                 routeTemplate: "{controller}/{action}/{id}",
                 defaults: new { id = RouteParameter.Optional });

            // Passes Register as the callback that fills in the global HttpConfiguration before it
            // is initialized.
            GlobalConfiguration.Configure(Register);

            var transportConnectTimeout = System.Configuration.ConfigurationManager.AppSettings["TransportConnectTimeout"];

            // The setting is in seconds: "30" gives a 30-second timeout. When the setting is
            // missing or empty, SignalR keeps its own default, and a non-integer value makes
            // int.Parse throw.
            if(!string.IsNullOrEmpty(transportConnectTimeout))
                GlobalHost.Configuration.TransportConnectTimeout = TimeSpan.FromSeconds(int.Parse(transportConnectTimeout));

            // The base call runs last, after the routes and SignalR settings are in place.
            base.Application_Start(sender, e);
        }

        public static void Register(HttpConfiguration config)
        {
            config.EnableCors();

            // Clearing first removes the default formatters. XML is added before JSON, so it comes
            // first in the list used for content negotiation.
            config.Formatters.Clear();
            config.Formatters.Add(new XmlMediaTypeFormatter());
            config.Formatters.Add(new JsonMediaTypeFormatter());
        }

        protected void Session_Start(Object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {

        }

        protected void Application_Error(Object sender, EventArgs e)
        {

        }

        protected void Session_End(Object sender, EventArgs e)
        {

        }

        protected override void Application_End(Object sender, EventArgs e)
        {
            base.Application_End(sender, e);
        }
    }

    public class ReportHelper
    {
        /// <summary>
        /// An empty handlerId logs a new call as Insert, and a non-empty one marks it as Update of
        /// that handler. The extension is taken from InvolvedExtensions[0]. An empty list, or a
        /// null CallerId, throws inside the try and the report is silently dropped.
        /// </summary>
        public static void LogNewPhoneCall(CallDto callDto, CallType callType, string handlerId = null)
        {
            try
            {
                var reportPhone = new LogNewPhoneCallIdRequest
                {
                    PhoneDto = new Dorneno.Kcs.Reports.Dtos.PhoneDto
                    {
                        CallId = callDto.CallId,
                        CallerId = callDto.CallerId.Id,
                        CalledId = callDto.CalledId,
                        CallType = callType,
                        Extension = callDto.InvolvedExtensions[0].Id,
                        OnDateTime = DateTime.Now,
                        HandlerId = handlerId
                    },
                    Action = string.IsNullOrEmpty(handlerId) ? LogReportAction.Insert : LogReportAction.Update
                };

                // Each report is sent under a fresh GUID string.
                RebusWeb.SendMessageFromHub<KcsHub>(Guid.NewGuid().ToString(), reportPhone);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records one status change of a call with local time as its timestamp. Send failures are
        /// dropped the same way as in LogNewPhoneCall.
        /// </summary>
        public static void LogPhoneActivity(string callId, string actionData, CallStatusEnum callStatusEnum)
        {
            try
            {
                var reportPhone = new LogPhoneActivityRequest
                {
                    PhoneActivity = new Dorneno.Kcs.Reports.Dtos.PhoneActivityDto
                    {
                        CallId = callId,
                        ActionData = actionData,
                        Action = callStatusEnum,
                        ActionTime = DateTime.Now
                    }
                };

                RebusWeb.SendMessageFromHub<KcsHub>(Guid.NewGuid().ToString(), reportPhone);
            }
            catch (Exception)
            {
            }
        }
    }
}
