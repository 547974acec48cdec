/*
 * Downloads one stored file's bytes from a SOAP web service in two requests over a single shared
 * HttpClientHandler. The first request, Connect, logs in with the configured credentials so the
 * server sets an ASP.NET_SessionId cookie in the shared cookie container. The second request,
 * GetFileVersion, sends that cookie and the document id, and its SOAP 1.2 response is searched for
 * a base64 FileBytes element. Every failure is logged and swallowed, so the caller gets null
 * rather than an exception.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using log4net;

namespace Dorneno.Kcs.Documents.Corsa
{
    class FileDownloadHelper
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(FileDownloadHelper));
        /// <summary>
        /// Returns the decoded file bytes, or null when the response is blank, has no matching
        /// FileBytes node, or any step throws.
        /// </summary>
        public static byte[] DownloadFile(string FileDocumentId)
        {
            _logger.Debug($"Downloading File with ID:{FileDocumentId}");
            byte[] downloadedBytes = null;
            HttpClientHandler handler = null;
            try
            {
                // Both requests use the same handler and this container, so the session cookie set
                // by the Connect response can be read back afterwards.
                var cookies = new CookieContainer();
                handler = new HttpClientHandler();
                handler.CookieContainer = cookies;
                
                // HandlerSettings returns null when no client certificate is configured, and the
                // request then goes out without one.
                X509Certificate2 clientCertificate = HandlerSettings.GetClientCertificate();
                if (clientCertificate != null)
                {
                    handler.ClientCertificates.Add(clientCertificate);
                }
                

                var client = new HttpClient(handler);

                HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Post, HandlerSettings.ApiUrl);
                requestMessage.Headers.Add("SOAPAction", "http://bct.nl/Connect");
                // Every configured value is passed through SecurityElement.Escape, so characters
                // such as <, & or quotes in a password cannot break the XML envelope.
                var requestContent = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">\n  <soap:Body>\n    <Connect xmlns=\"http://bct.nl\">\n      <ApplicationID>" + SecurityElement.Escape(HandlerSettings.ApplicationId) + "</ApplicationID>\n      <ConnectionID>" + SecurityElement.Escape(HandlerSettings.ConnectionId) + "</ConnectionID>\n      <UserName>" + SecurityElement.Escape(HandlerSettings.UserName) + "</UserName>\n      <Password>" + SecurityElement.Escape(HandlerSettings.Password) + "</Password>\n      <EncodedPass>false</EncodedPass>\n    </Connect>\n  </soap:Body>\n</soap:Envelope>", Encoding.UTF8, "text/xml");
                requestMessage.Content = requestContent;
                // The call blocks on .Result, and the response is disposed straight away because
                // only the cookie it set is needed.
                var clientResponse = client.SendAsync(requestMessage).Result;
                var statusCode = clientResponse.StatusCode;
                clientResponse.Dispose();

                // If no session cookie is found, this stays empty and the next request sends
                // "ASP.NET_SessionId=" with no value.
                string sessionid = "";
                Uri apiUri = new Uri(HandlerSettings.ApiUrl);

                // If more than one cookie has this name, the last one read wins.
                foreach (Cookie cookie in cookies.GetCookies(apiUri).Cast<Cookie>())
                {
                    if (cookie.Name == "ASP.NET_SessionId")
                    {
                        sessionid = cookie.Value;
                    }
                }

                // The new client reuses the handler, so the certificate and cookie container carry
                // over, and the session id is also set explicitly in a Cookie header.
                client = new HttpClient(handler);
                requestMessage = new HttpRequestMessage(HttpMethod.Post, HandlerSettings.ApiUrl);
                requestMessage.Headers.Add("SOAPAction", "http://bct.nl/GetFileVersion");
                requestMessage.Headers.Add("Cookie", "ASP.NET_SessionId=" + sessionid);
                // This request uses a SOAP 1.2 envelope and asks for version 0 of the native file
                // for object type S, with the document id escaped the same way as the credentials.
                requestContent = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<soap12:Envelope xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">\n  <soap12:Body>\n    <GetFileVersion xmlns=\"http://bct.nl\">\n      <ObjectType>S</ObjectType>\n      <ObjectID>" + SecurityElement.Escape(FileDocumentId) + "</ObjectID>\n      <FileType>ftNative</FileType>\n      <FileVersion>0</FileVersion>\n    </GetFileVersion>\n  </soap12:Body>\n</soap12:Envelope>", Encoding.UTF8, "text/xml");
                requestMessage.Content = requestContent;
                var fileResponse = client.SendAsync(requestMessage).Result;
                var clientResponseTask = fileResponse.Content.ReadAsStringAsync();
                var responseContent = clientResponseTask.Result;
                fileResponse.Dispose();

                if (!string.IsNullOrWhiteSpace(responseContent))
                {

                    var xmlDoc = new XmlDocument();
                    // With a null resolver, external DTDs and entities in the response are not
                    // fetched while parsing.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(responseContent);

                    XmlNamespaceManager namespaceManager = new XmlNamespaceManager(xmlDoc.NameTable);
                    // The prefix is mapped to the SOAP 1.2 namespace, so a response in a SOAP 1.1
                    // envelope matches no Body and the method returns null.
                    namespaceManager.AddNamespace("soap", "http://www.w3.org/2003/05/soap-envelope");

                    XmlNodeList soapBodyNodes = xmlDoc.SelectNodes("//soap:Body", namespaceManager);

                   
                   
                    if (soapBodyNodes != null && soapBodyNodes.Count>0)
                    {
                        foreach( XmlNode soapBodyNode in soapBodyNodes)
                        {
                            if (soapBodyNode != null && soapBodyNode.HasChildNodes && soapBodyNode.ChildNodes!=null && soapBodyNode.ChildNodes.Count >0)
                            {
                                // The first child of Body is taken as the response element, and
                                // the bytes are read only when its second child (index 1) is named
                                // exactly FileBytes.
                                XmlNode GetFileVersion2ResponseNode = soapBodyNode.ChildNodes[0];
                                if(GetFileVersion2ResponseNode.ChildNodes.Count>1 && GetFileVersion2ResponseNode.ChildNodes[1] != null && GetFileVersion2ResponseNode.ChildNodes[1].Name== "FileBytes")
                                {
                                    // If several Body nodes match, the last one wins, and text
                                    // that is not valid base64 throws a FormatException, which is
                                    // caught below and leaves the result null.
                                    downloadedBytes = Convert.FromBase64String(GetFileVersion2ResponseNode.ChildNodes[1].InnerText);
                                }
                            }
                        }
                    }

                    

                    
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            finally
            {
                // Disposing the handler in finally releases it on both the success and failure
                // paths.
                handler?.Dispose();
            }
            return downloadedBytes;

        }
    }
}
