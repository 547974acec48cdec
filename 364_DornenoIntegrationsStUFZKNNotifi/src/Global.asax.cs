/*
 * ASP.NET application class for this service. Its lifecycle handlers for application start and
 * end, session start and end, request begin, authentication and error all have empty bodies, so
 * none of these events adds behaviour here. The public configuration-refresh handler is empty as
 * well.
 */
using log4net;
using System;
using System.Web;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceAsync
{
    public class Global : HttpApplication
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Global));
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {

        }



        protected void Application_End(object sender, EventArgs e)
        {

        }

        public void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
        }
    }
}
