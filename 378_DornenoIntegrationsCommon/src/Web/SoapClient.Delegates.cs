/*
 * Declares callback signatures for a SOAP client. Two hooks receive the correlation id, the SOAP
 * action and the message as a StringBuilder, one before the request is sent and one after the
 * reply comes back with an error flag. A third callback reports the result of certificate
 * validation with an error code.
 */
using log4net;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Selectors;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;

namespace Dorneno.Integrations.Common.Web
{
    public delegate void SoapClientBeforeSendRequest(string correlationId, string soapAction, StringBuilder message);
    public delegate void SoapClientAfterReceiveReply(string correlationId, string soapAction, StringBuilder message, bool errorOccured);

    public delegate void SoapClientCertificateValidationCallback(bool status, string errorCode);
}
