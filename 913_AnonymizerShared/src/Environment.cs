using System;
using System.Configuration;

namespace Anonymizer.Shared
{
    /// <summary>The DCP environments the anonymizer client can target.</summary>
    public enum DcpEnv
    {
        Production,
        Acceptance,
        Test,
        Development
    }

    /// <summary>The kind of a document's blob at the anonymizer service.</summary>
    public enum BlobType
    {
        Original,
        Anonymized
    }

    /// <summary>
    /// The anonymizer service that the clients of this process call. Its address is the setting
    /// <c>AnonymizerServiceUrl.&lt;environment&gt;</c>, else <c>AnonymizerServiceUrl</c> (appSettings), or the environment
    /// variable <c>ANONYMIZER_SERVICE_URL</c>.
    /// </summary>
    public static class Environment
    {
        public static DcpEnv DcpEnvironment { get; set; } = DcpEnv.Production;

        public static string AnonymizerServiceUrl
        {
            get
            {
                string url = ConfigurationManager.AppSettings["AnonymizerServiceUrl." + DcpEnvironment] ??
                             ConfigurationManager.AppSettings["AnonymizerServiceUrl"] ??
                             System.Environment.GetEnvironmentVariable("ANONYMIZER_SERVICE_URL");
                if (string.IsNullOrEmpty(url))
                    throw new ConfigurationErrorsException($"No anonymizer service URL is set for environment {DcpEnvironment} (AnonymizerServiceUrl).");
                return url.TrimEnd('/') + "/";
            }
        }

        /// <summary>The host (scheme and authority) of <see cref="AnonymizerServiceUrl"/>.</summary>
        public static string DcpWebHostUrl
        {
            get { return new Uri(AnonymizerServiceUrl).GetLeftPart(UriPartial.Authority); }
        }
    }
}
