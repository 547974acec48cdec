/*
 * Lets an admin send a SOAP test message to an endpoint and fetch stored request templates for an
 * integration instance. SendMessage strips the SOAP header after reading its Action value, posts
 * the rest, and returns the content, error and timing in a TestResponse. Templates are the .xml
 * files in the instance's "examples" folder under InstallPath, found through the cached
 * GetIntegration lookup. GetTemplate also builds a target URL from the template's To header. Apart
 * from the parsing in SendMessage and the argument check in GetExamplesFolderPath, failures are
 * logged and reported as null or error text instead of thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Common.Web;
using Dorneno.Integrations.DataLayer;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
    public class TestMessageService : ServiceBase
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof (TestMessageService));

        public TestMessageService(ServiceContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Parsing and header handling run outside the try block, so malformed request XML throws
        /// to the caller instead of ending up in response.Error.
        /// </summary>
        public TestResponse SendMessage(TestRequest request)
        {
            logger.DebugFormat("Sending test message...");

            var requestDoc = XElement.Parse(request.Content, LoadOptions.PreserveWhitespace);
            var action = MessageProcessorHelper.RetrieveValuesFromHeader(requestDoc, "Action");
            MessageProcessorHelper.RemoveSoapHeader(requestDoc);

            var requestxml = requestDoc.ToString();
            var stopWatch = new Stopwatch();
            var response = new TestResponse();
            try {
                // The stopwatch measures only the send call, and each path stops it before the
                // elapsed time is read.
                stopWatch.Start();
                response.Content = WebUtil.SendSoapRequest(requestxml, request.Url, action, "POST", "text/xml; charset=utf-8", null, null);
                stopWatch.Stop();
                response.Success = true;
                logger.Debug("Sent message successfully.");
            }
            catch(WebException webex) {
                stopWatch.Stop();
                logger.Error(webex);
                // For HTTP errors the body of the error response is still captured, so a SOAP
                // fault can be shown to the user.
                response.Content = WebUtil.GetWebResponseContent(webex.Response);
                // The inner exception's message is preferred because it usually carries the
                // underlying cause.
                response.Error = webex.InnerException != null ? webex.InnerException.Message : webex.Message;
            }
            catch(Exception ex) {
                stopWatch.Stop();
                logger.Error(ex);
                response.Error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
            }
            // Response time is set only when some content came back, so a failure with no body
            // leaves ResponseTime at its default.
            if(!string.IsNullOrWhiteSpace(response.Content)) {
                BeautifyResponse(response);
                response.ResponseTime = Math.Round(stopWatch.Elapsed.TotalSeconds, 4);
            }
            
            return response;
        }

        /// <summary>
        /// Returns file names without the .xml extension. It returns null, not an empty array, when
        /// the folder is missing or any error occurs, including an unknown instance id.
        /// </summary>
        public String[] GetTemplates(string instanceId)
        {
            string[] results = null;
            try {
                logger.Debug("Retrieving templates...");
                var examplesFolderPath = GetExamplesFolderPath(instanceId);
                if(!string.IsNullOrEmpty(examplesFolderPath)) {
                    var dir = new DirectoryInfo(examplesFolderPath);
                    var fileInfos = dir.GetFiles("*.xml");
                    results = fileInfos.Select(x => Path.GetFileNameWithoutExtension(x.Name)).ToArray();
                    logger.DebugFormat("Total templates found = '{0}'", results.Length);
                }
            }
            catch (Exception ex) {
                logger.Error(ex);
            }
            return results;
        }


        public TestRequest GetTemplate(string instanceId, string templateName) {
            TestRequest template = null;
            try {
                logger.DebugFormat("Retrieving template... InstanceId='{0}' templateName='{1}'", instanceId, templateName);
                // This throw happens inside the try, so an empty id is logged and the method
                // returns null.
                if(string.IsNullOrEmpty(instanceId))
                    throw new ArgumentNullException("instanceId");

                // The instance is fetched once here and used both to find the folder and to build
                // the URL.
                var instance = GetIntegration(instanceId, false, true);

                var examplesFolderPath = GetExamplesFolderPath(instance);
                if(!string.IsNullOrEmpty(examplesFolderPath)) {
                    var dir = new DirectoryInfo(examplesFolderPath);
                    // The template name becomes part of the search pattern, and only the first
                    // matching file is used.
                    var fileInfo = dir.GetFiles(templateName + ".xml").FirstOrDefault();
                    if(fileInfo == null)
                        throw new Exception(string.Format("Specified template file not found. InstanceId='{0}' templateName='{1}'", instanceId, templateName));

                    // Whitespace is preserved so the template's formatting reaches the user
                    // unchanged.
                    var doc = XElement.Load(fileInfo.FullName, LoadOptions.PreserveWhitespace);
                    template = new TestRequest {
                        Content = doc.ToString(),
                        Url = GetDefaultUrl(instance, doc)
                    };
                }
            }
            catch (Exception ex) {
                logger.Error(ex);
            }
            return template;
        }

        /// <summary>
        /// Gets the path of "examples" folder of the specific integration instance.
        /// If the specified instance has invalid build path
        /// or the specified path is not found, "null" is returned.
        /// </summary>
        /// <param name="instanceId">Id of the integration instance</param>
        /// <returns>Full path of the examples folder path of specified instance, if the path exists. Other wise returns "null"</returns>
        private string GetExamplesFolderPath(string instanceId) {
            // Unlike the overload, this one throws for an empty id or an unknown instance, which
            // leaves handling to the calling method's catch.
            if(string.IsNullOrEmpty(instanceId))
                throw new ArgumentNullException("instanceId");

            var instance = GetIntegration(instanceId, false, true);
            if(instance == null)
                throw new Exception(string.Format("Failed to find integration of instance id = '{0}'", instanceId));

            return GetExamplesFolderPath(instance);
        }

        /// <summary>
        /// Gets the path of "examples" folder of the specific integration instance.
        /// If the specified instance has invalid build path
        /// or the specified path is not found, "null" is returned.
        /// </summary>
        /// <param name="instance">Integration instance object</param>
        /// <returns>Full path of the examples folder path of specified instance, if the path exists. Other wise returns "null"</returns>
        private string GetExamplesFolderPath(Models.Integration instance) {
            // Returns null when the instance is null or InstallPath has no "examples" subfolder.
            string path = null;
            if(instance != null) {
                var examplesFolderPath = Path.Combine(instance.InstallPath, "examples");
                if(Directory.Exists(examplesFolderPath))
                    path = examplesFolderPath;
            }
            
            return path;
        }

        /// <summary>
        /// An absolute To header is returned as is. A relative one is trimmed of slashes and must
        /// still contain a '/'. The instance name, when set, is inserted before that first '/'. For
        /// example, "/MyService/endpoint.svc/" becomes "MyService/endpoint.svc", index 9, and with
        /// name "Inst2" gives "MyServiceInst2/endpoint.svc", which is then put after the fixed
        /// local base address. An empty header or an error yields null.
        /// </summary>
        private string GetDefaultUrl(Models.Integration instance, XElement request) {
            string absoluteUrl = null;
            try {
                logger.DebugFormat("Creating appropriate endpoint url from the template.");
                var relativeUrl = MessageProcessorHelper.RetrieveValuesFromHeader(request, "To"); //at the moment all of our requests are identified as 'To'
                logger.DebugFormat("Header To = '{0}'", relativeUrl);
                if(Uri.IsWellFormedUriString(relativeUrl, UriKind.Absolute)) {
                    absoluteUrl = relativeUrl;
                } else if(!string.IsNullOrEmpty(relativeUrl)) {
                    relativeUrl = relativeUrl.Trim(new[] { '/' });
                    int index = relativeUrl.IndexOf('/');
                    if(index < 0)
                        throw new Exception(string.Format("'{0}' is not valid relative url.", relativeUrl));

                    logger.DebugFormat("URL '{0}' is relative. Creating absolute url..'", relativeUrl);
                    if(!string.IsNullOrEmpty(instance.InstanceName)) {
                        relativeUrl = relativeUrl.Substring(0, index) + instance.InstanceName + relativeUrl.Substring(index);
                        logger.DebugFormat("Instance is installed with instance name '{0}'. Updated relative url = '{1}'", instance.InstanceName, relativeUrl);
                    }
                    absoluteUrl = "http://localhost:81/" + relativeUrl;
                }
                logger.DebugFormat("URL = '{0}'", absoluteUrl);
            }
            catch(Exception ex) {
                logger.Error(ex);
            }
            return absoluteUrl;
        }

        private void BeautifyResponse(TestResponse response) {
            try {
                var xmlDoc = new XmlDocument();
                // With no resolver, the parser does not fetch external resources that the content
                // refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(response.Content);
                var beautifulContent = MessageHelper.Beautify(xmlDoc);
                response.Content = beautifulContent.ToString();
            }
            catch(Exception) {
                //silently eat exception
            }
        }
    }
}
