/*
 * Hosts the ASP.NET application; its one working member, Initialize, registers the AutoMapper type
 * maps through MapperConfiguration, while the lifecycle handlers have empty bodies and add no
 * behaviour of their own.
 */
using System;
using System.Web;
using AutoMapper;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.StUFZKN.QuestionHandlingService
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Static, so it needs no application instance; calling it again registers nothing new
        /// because InitializeMappings checks its flag under a lock.
        /// </summary>
        public static void Initialize()
        {
            MapperConfiguration.InitializeMappings();
        }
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
