using System;
using System.Web;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Web
{
    public class HealthCheck : IHttpHandler
    {
        public bool IsReusable => false;

        public void ProcessRequest(HttpContext context)
        {
            if (context.Request.QueryString != null)
            {
                if (!string.IsNullOrEmpty(context.Request.QueryString["code"]))
                {
                    // Get the code / string passed
                    WriteCodePassResponse(context);
                }
                else if (!string.IsNullOrEmpty(context.Request.QueryString["type"]))
                {
                    switch (context.Request.QueryString["type"].Trim().ToLowerInvariant())
                    {
                        case "liveness":
                            Liveness(context);
                            break;
                        case "readiness":
                            Readiness(context);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Is the K8s liveness probe. Returns HTTP 200 if app is running.
        /// </summary>
        /// <param name="context">Http context.</param>
        private void Liveness(HttpContext context)
        {
            // The liveness check returns success if we can get to this point
            WriteSuccessResponse(context);
        }

        /// <summary>
        /// Is the K8s readiness probe. Returns HTTP 200 if app is ready (e.g. environment settings or database is ready), HTTP 500 when not.
        /// </summary>
        /// <param name="context">Http context.</param>
        private void Readiness(HttpContext context)
        {
            // This checks if it is able to connect to the database
            bool isDatabaseOnline = StringFunctions.CheckDatabaseConnectionHealth();
            if (isDatabaseOnline)
            {
                // This checks if the Azure Service Bus url has been defined
                if (string.IsNullOrEmpty(EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl")))
                {
                    WriteFailResponse(context);
                    return;
                }
                WriteSuccessResponse(context);
            }
            else
            {
                WriteFailResponse(context);
            }
        }

        private void WriteSuccessResponse(HttpContext context)
        {
            context.Response.Write("OK");
            context.Response.Write(DateTime.UtcNow);
            Console.WriteLine("OK + " + DateTime.UtcNow.ToString());
        }

        private void WriteFailResponse(HttpContext context)
        {
            System.Diagnostics.Trace.WriteLine("HealthCheck reported unhealthy", "WARNING");
            // Set the error status code
            context.Response.Write("ERROR");
            context.Response.StatusCode = 500;
            context.Response.Write(DateTime.UtcNow);
            Console.WriteLine("ERROR, Status code 500 + " + DateTime.UtcNow.ToString());
        }

        /// <summary>
        /// Was added to check to make sure we pass strings or codes to 
        /// IIS configuration
        /// </summary>
        /// <param name="context">Http context.</param>
        private void WriteCodePassResponse(HttpContext context)
        {
            // Get the code pass and write it to the write to check if it is in the IIS config
            context.Response.Write("Code passed: " + HttpUtility.HtmlEncode(context.Request.QueryString["code"]) + " ");

            // Try to pass the code to the IIS config
            int code;
            if (int.TryParse(context.Request.QueryString["code"], out code) && code >= 100 && code <= 999)
            {
                context.Response.StatusCode = code;
            }
            else
            {
                context.Response.StatusCode = 400;
            }

            // Print to the console to check if you re-direct the call to the IIS url
            Console.WriteLine("Code passed: " + context.Request.QueryString["code"]);
        }
    }
}
