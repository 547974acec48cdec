// The rest of RestApiConnector, which its file upload calls and the first commit does not hold.
using System.IO;
using Dorneno.Diagnostics;
using System.Net;
using System.Threading;

namespace Dorneno.Integrations.DSO.RequestProcessor.RestApiClient
{
    public partial class RestApiConnector
    {
        /// <summary>
        /// Sends the multipart form to the REST API with the system account's basic authentication,
        /// as RestApiService sends its requests; null when the request could not be sent.
        /// </summary>
        private HttpWebResponse RequestWithFormData(string requestMethod, string requestUrl, string contentType, byte[] formData, CancellationToken stoppingToken)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(requestUrl);
                request.Method = requestMethod;
                request.ContentType = contentType;
                request.ContentLength = formData.Length;
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{_configurationSettings.SystemId}:{_configurationSettings.SystemPassword}"));
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(formData, 0, formData.Length);
                }
                using (stoppingToken.Register(request.Abort))
                {
                    return (HttpWebResponse)request.GetResponse();
                }
            }
            catch (WebException ex)
            {
                _logger.Error("File upload to '" + requestUrl + "' failed: " + ex.Message);
                return ex.Response as HttpWebResponse;
            }
        }
    }
}
