/*
 * Application start-up for the web app. Application_Start makes JSON the only Web API formatter,
 * ignoring reference loops and Serializable attributes, and registers routes and filters through
 * WebApiConfig. It also sets the log4net Source property, loads log4net's XML configuration and
 * registers bundles. Any failure is written to the event log and rethrown, so the start-up request
 * fails.
 */
using Dorneno.Diagnostics.Trace.Logstash.Extension;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Optimization;
using System.Web.Routing;
using Dorneno.Integration.Admin.Web.App_Start;
using Dorneno.Integrations.Admin.Models;
using log4net;

namespace Dorneno.Integration.Admin.Web
{
    public class Global : System.Web.HttpApplication
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Global));

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
               logger.Debug("Initializing JIA");
                GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore;
                // With the XML formatter removed, responses are JSON even when a client asks for
                // XML.
                GlobalConfiguration.Configuration.Formatters.Remove(GlobalConfiguration.Configuration.Formatters.XmlFormatter);


                GlobalConfiguration.Configure(WebApiConfig.Register);


                var settings = GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings;
                // The cast assumes the default Json.NET contract resolver; any other resolver type
                // would throw here and abort start-up.
                var resolver = (Newtonsoft.Json.Serialization.DefaultContractResolver)settings.ContractResolver;
                // Types marked Serializable are then serialized by their public members rather
                // than by their fields.
                resolver.IgnoreSerializableAttribute = true;




                var prop = new LogstashAppenderData();
                // Every log event from this process carries Source as a global property.
                GlobalContext.Properties["Source"] = "JIAWeb";
                log4net.Config.XmlConfigurator.Configure();


                BundleConfig.RegisterBundles(BundleTable.Bundles);
            }
            catch (Exception ex)
            {
                Dorneno.Integrations.Common.Diagnostics.EventViewer.LogError(Dorneno.Integrations.Common.Diagnostics.LogType.Ui, "JIAWeb", ex.ToString());
                throw;
            }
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
    }
}
