using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Dorneno.Integrations.Common.Web
{
    /// <summary>
    /// Set as providee for <see cref="System.Net.ServicePointManager.CertificatePolicy" />
    /// to accept any server certificate.
    /// </summary>
    public class AcceptAllCertificatePolicy : ICertificatePolicy
    {
        public bool CheckValidationResult(ServicePoint sPoint, X509Certificate cert, WebRequest wRequest, int certProb)
        {
            return true;
        }
    }
}
