using System.Net;
using System.Text;

namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// The web client the KCS parts use to read the OData service and other web services; replies
    /// are read as UTF-8.
    /// </summary>
    public class KcsWebClient : WebClient
    {
        public KcsWebClient()
        {
            Encoding = Encoding.UTF8;
        }

        /// <summary>
        /// Accepts any server certificate for the web requests of this process.
        /// </summary>
        public static void IgnoreCertification()
        {
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
        }
    }
}
