using System;
using System.Configuration;

namespace Teams.Shared
{
    /// <summary>The Teams app service environments a client can target.</summary>
    public enum TeamsEnv
    {
        Production,
        Acceptance,
        Test,
        Development
    }

    /// <summary>
    /// The Teams app service that the clients of this process call. Its address is the setting
    /// <c>TeamsServiceUrl.&lt;environment&gt;</c>, else <c>TeamsServiceUrl</c> (appSettings), or the environment variable
    /// <c>TEAMS_SERVICE_URL</c>.
    /// </summary>
    public static class Environment
    {
        public static TeamsEnv TeamsEnvironment { get; set; } = TeamsEnv.Production;

        public static string TeamsServiceUrl
        {
            get
            {
                string url = ConfigurationManager.AppSettings["TeamsServiceUrl." + TeamsEnvironment] ??
                             ConfigurationManager.AppSettings["TeamsServiceUrl"] ??
                             System.Environment.GetEnvironmentVariable("TEAMS_SERVICE_URL");
                if (string.IsNullOrEmpty(url))
                    throw new ConfigurationErrorsException($"No Teams service URL is set for environment {TeamsEnvironment} (TeamsServiceUrl).");
                return url.TrimEnd('/') + "/";
            }
        }

        /// <summary>The host (scheme and authority) of <see cref="TeamsServiceUrl"/>.</summary>
        public static string TeamsWebHostUrl
        {
            get { return new Uri(TeamsServiceUrl).GetLeftPart(UriPartial.Authority); }
        }
    }
}
