/*
 * Hooks the ASP.NET application lifecycle for the synchronous notification service. Every
 * lifecycle and session handler here has an empty body, so start-up, requests, authentication,
 * errors and shutdown all run with the platform's default behaviour. The public
 * configuration-refresh handler is also empty, so handling a refresh does nothing in this class.
 */
using log4net;
using System;
using System.Web;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.Messaging.ResponseHandler;
using Dorneno.Integrations.Apm;
using System.ServiceModel;

namespace Dorneno.Integrations.StUFZKN.NotificationHandlingServiceSync
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Static, so one logger is shared by every HttpApplication instance that ASP.NET creates
        /// for the pool.
        /// </summary>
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

        /// <summary>
        /// Has an event-handler signature so it can be attached to a configurator's refresh event;
        /// its body is empty.
        /// </summary>
        public void configurator_OnRefreshSectionHandled(object sender, EventArgs e)
        {
        }
    }
}
