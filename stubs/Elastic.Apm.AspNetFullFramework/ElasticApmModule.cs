// Stand-in for Elastic.Apm.AspNetFullFramework, which is not served here: an HTTP module that
// records each request as an Elastic APM transaction through the served Elastic.Apm agent.
using System;
using System.Web;
using Elastic.Apm;
using Elastic.Apm.Api;
using Elastic.Apm.Logging;

namespace Elastic.Apm.AspNetFullFramework
{
    /// <summary>
    /// What the module hands to the agent when it sets the agent up.
    /// </summary>
    public static class AgentDependencies
    {
        public static IApmLogger Logger { get; set; }
    }

    public class ElasticApmModule : IHttpModule
    {
        private const string TransactionKey = "Elastic.Apm.AspNetFullFramework.Transaction";
        private HttpApplication application;

        public void Init(HttpApplication context)
        {
            application = context;
            if (!Agent.IsConfigured)
            {
                try
                {
                    // The agent reads its settings (ELASTIC_APM_*) from the environment.
                    Agent.Setup(new AgentComponents(AgentDependencies.Logger));
                }
                catch (Exception)
                {
                    // Another module instance of this application set it up first.
                }
            }

            context.BeginRequest += OnBeginRequest;
            context.EndRequest += OnEndRequest;
        }

        private void OnBeginRequest(object sender, EventArgs e)
        {
            HttpContext httpContext = application.Context;
            string name = $"{httpContext.Request.HttpMethod} {httpContext.Request.Path}";
            string tracingHeader = httpContext.Request.Headers["traceparent"];
            DistributedTracingData tracingData = tracingHeader == null ? null : DistributedTracingData.TryDeserializeFromString(tracingHeader);
            httpContext.Items[TransactionKey] = Agent.Tracer.StartTransaction(name, ApiConstants.TypeRequest, tracingData);
        }

        private void OnEndRequest(object sender, EventArgs e)
        {
            HttpContext httpContext = application.Context;
            if (httpContext.Items[TransactionKey] is ITransaction transaction)
            {
                transaction.Result = httpContext.Response.StatusCode >= 500 ? "HTTP 5xx" : $"HTTP {httpContext.Response.StatusCode / 100}xx";
                transaction.End();
            }
        }

        public void Dispose()
        {
        }
    }
}
