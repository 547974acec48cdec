/*
 * Drives the admin side of integration packages: it lists products, versions and installed
 * integrations, saves uploaded package or configuration files into a folder per token, and starts
 * installs, upgrades and uninstalls. A client first calls GetToken, which opens an installation
 * audit for a new token. The same token then names the upload folder and is passed to the install
 * or upgrade call, whose status is set to InProgress before the work runs on a thread-pool task.
 * The client reads progress back through ProgressController with that token. Most actions log
 * exceptions and return 500, an empty string or no content rather than rethrowing.
 */
using Dorneno.Integrations.Admin.Common;
using Dorneno.Integrations.Admin.Dtos.RESTAPI;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Services;
using Dorneno.Integrations.Admin.Utility;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Common.Caching;
using Dorneno.Integrations.Common.Util;
using Dorneno.Integrations.Configuration;
using log4net;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Xml;
using System.Xml.Linq;

namespace Dorneno.Integration.Admin.Web.Controller
{
    public class IntegrationController : BaseController
    {
        /// <summary>
        /// These are setting keys read through ConfigurationService: GetDBVersion reads DBVersion
        /// and IsContainerMode reads Environment.
        /// </summary>
        private const string JIADBVERSION = "DBVersion";
        private const string ENVIRONMENT = "Environment";
        private readonly IntegrationService integrationService;
        private readonly FtpService ftpService;
        private readonly InstallationService installService;
        private readonly ProgressService progressService;
        private readonly ConfigurationService configurationService;
        /// <summary>
        /// Only GetLoggedinUser uses this client, to turn a cached REST token into a user name.
        /// </summary>
        private readonly IRESTClientOAuth oAuthClient;

        private static ILog logger = LogManager.GetLogger(typeof(IntegrationController));
        /// <summary>
        /// Every service is created here from the base controller's Context, so all of them share
        /// it for the life of the controller.
        /// </summary>
        public IntegrationController()
            : base()
        {
            this.integrationService = new IntegrationService(Context);
            this.ftpService = new FtpService(Context);
            this.installService = new InstallationService(this.Context);
            this.progressService = new ProgressService(this.Context);
            this.configurationService = new ConfigurationService(this.Context);
            this.oAuthClient = new RestClientOAuth(this.Context, null);
        }

        /// <summary>
        /// Gets the request token
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/integration/token/{processAction}")]
        public string GetToken(string processAction)
        {
            var token = string.Empty;
            try
            {
                // The "N" format gives 32 hex digits without hyphens, for example
                // 3f2504e04f8941d39a0c0305e82c3301. That makes a single plain folder name when
                // Upload combines it with the temp path.
                token = Guid.NewGuid().ToString("N");
                // The audit is keyed by this token, which later upload, install and progress calls
                // pass back. If starting it throws, the error is only logged and the generated
                // token is still returned.
                this.progressService.StartInstallationAudit(token, processAction);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return token;
        }

        /// <summary>
        /// This method checks for access to the FTP network
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/integration/checkNetworkAccess")]
        public IHttpActionResult CheckNetworkAccess()
        {
            try
            {
                logger.Debug("Checking Network Access...");
                // Connect's result alone sets the status: true gives 200, false gives 404 and an
                // exception gives 500.
                bool canConnect = this.ftpService.Connect();
                if (canConnect)
                {
                    logger.Debug("FTP is Accessible.");
                    return Ok();
                }
                logger.Debug("No FTP Access.");
                return NotFound();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get the available product
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("api/integration/products")]
        public IHttpActionResult GetProducts()
        {
            try
            {
                logger.Debug("Getting all Products");
                var products = this.integrationService.GetProducts();
                // ToList builds a list only to count it for the log line; the products object
                // itself is what gets serialised.
                logger.DebugFormat("Total '{0}' products found..", products.ToList().Count.ToString()); 
                return Ok(products);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get the available versions on the product.
        /// </summary>
        /// <param name="product">Product object</param>
        /// <returns></returns>
        [HttpPost]
        [Route("api/integration/productVersion")]
        public IHttpActionResult GetProductVersion(Product product)
        {
            try
            {
                // An empty instance id is passed here, whereas GetProductVersionById forwards the
                // caller's instance id together with a product looked up by id.
                var versions = this.ftpService.GetVersions(product, "");
                return Ok(versions);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get product versions
        /// </summary>
        /// <param name="instanceId"></param>
        /// <param name="productId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("api/integration/productVersionById/{instanceId}/{productId}")]
        public IHttpActionResult GetProductVersionById(string instanceId, string productId)
        {
            try
            {
                // The product is resolved from its id first, so the version query gets a full
                // Product and not just the bare id.
                var product = this.integrationService.GetProduct(productId);
                var versions = this.ftpService.GetVersions(product, instanceId);
                return Ok(versions);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Get installed integrations
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult GetIntegrations()
        {
            try
            {
                logger.Debug("Getting all installed integrations..");
                var integrations = this.integrationService.GetIntegrations();
                logger.DebugFormat("Total '{0}' installed integrations found..", integrations.ToList().Count);
                return Ok(integrations);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Saves a multipart upload into the token's folder, then checks the package's
        /// authenticity. A BusinessException from that check does not fail the request: its
        /// ExceptionId comes back as WarningCode with a 200, and WarningCode is empty when the
        /// check passes. Any other failure, including an invalid token rejected by Upload, becomes
        /// a 400 carrying the innermost exception message.
        /// </summary>
        [HttpPost]
        [Route("api/integration/uploadPackage/{token}")]
        public async Task<IHttpActionResult> UploadPackage(string token)
        {
            //Check if the request contains multipart/form-data.
            if (!Request.Content.IsMimeMultipartContent("form-data"))
                return BadRequest("Unsupported File type");

            try
            {
                logger.Debug("Uploading package..");

                string warningCode = string.Empty;
                // An empty path means no temp path is set or the request had no file part; that
                // case answers 500 with a fixed message.
                string sFilePath = await Upload(token);
                if (!string.IsNullOrEmpty(sFilePath))
                {
                    try
                    {
                        // Verification works on the saved file, and this action leaves the file on
                        // disk whatever the outcome.
                        PackageService.VerifyAuthenticity(sFilePath);
                    }
                    catch (BusinessException bex)
                    {
                        warningCode = bex.ExceptionId;
                    }
                    return Ok(new { Message = "Package uploaded", Token = token, WarningCode = warningCode });
                }
                return InternalServerError(new Exception("Error while uploading package."));
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return BadRequest(ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// Saves the uploaded file and keeps it only if it has an .xml extension, parses, and holds
        /// an Info element with every required add key. Each rejection deletes the checked file
        /// before returning 400, so a rejected file does not stay in the token folder.
        /// </summary>
        [HttpPost]
        [Route("api/integration/uploadConfigurationFile/{token}")]
        public async Task<IHttpActionResult> UploadConfigurationFile(string token)
        {
            //Check if the request contains multipart/form-data.
            if (!Request.Content.IsMimeMultipartContent("form-data"))
                return BadRequest("Unsupported File type");

            try
            {
                logger.Debug("Uploading configuration file..");
                // Upload file
                string sFilePath = await Upload(token);
                if (string.IsNullOrEmpty(sFilePath))
                {
                    return InternalServerError(new Exception("Error while uploading configuration file."));
                }

                // Only XML files are accepted
                string extension = Path.GetExtension(sFilePath)?.ToLowerInvariant();
                if (extension != ".xml")
                {
                    logger.WarnFormat("Uploaded configuration file has invalid extension: '{0}' (token: {1})", extension, token);
                    TryDeleteFileSilently(sFilePath);
                    return BadRequest("Invalid file type. Please upload a .xml file.");
                }

                // Read and parse uploaded XML
                XDocument xmlDoc;
                try
                {
                    // Prohibit makes XmlReader throw on any DOCTYPE, and a null resolver keeps
                    // external resources from being fetched. Either failure lands in the catch
                    // below and gives a 400.
                    var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (var reader = XmlReader.Create(sFilePath, readerSettings))
                    {
                        // The using block disposes the reader right after loading, which releases
                        // the file handle before TryDeleteFileSilently may need to delete the
                        // file.
                        xmlDoc = XDocument.Load(reader);
                    }
                }
                catch (Exception parseException)
                {
                    logger.WarnFormat("Failed to parse uploaded XML (token: {0}): {1}", token, parseException.Message);
                    TryDeleteFileSilently(sFilePath);
                    return BadRequest("Uploaded file is not a valid XML.");
                }

                string sValidationError;
                // On failure the client receives the exact message built by ValidateXmlStructure,
                // naming the first missing node or key.
                if (!ValidateXmlStructure(xmlDoc, out sValidationError))
                {
                    logger.WarnFormat("Configuration XML validation failed (token: {0}): {1}", token, sValidationError);
                    TryDeleteFileSilently(sFilePath);
                    return BadRequest(sValidationError);
                }

                // An accepted file stays in the token folder for a later call that uses the same
                // token.
                return Ok(new { Message = "File uploaded", Token = token });
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return BadRequest(ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// Sets the token's status to InProgress, then runs the FTP install on a thread-pool task
        /// and awaits it. The HTTP response is therefore sent only after the install ends, and it
        /// has no content; the client learns the outcome through the progress endpoint. Exceptions
        /// are logged and swallowed, so no error reaches the response.
        /// </summary>
        [HttpPost]
        [Route("api/integration/installFTP")]
        public async Task InstallFTP(InstallRequestFTP installRequest)
        {
            try
            {
                SetProgressToInProgress(installRequest.Token);
                await Task.Run(() => installService.InstallFromFtp(installRequest.Token, installRequest.Package, installRequest.UseInstanceName));
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Same flow as InstallFTP, but no package is passed. The token and the instance-name flag
        /// are the only inputs the install gets.
        /// </summary>
        [HttpPost]
        [Route("api/integration/installlocal")]
        public async Task InstallLocal(InstallRequestLocal installRequest)
        {
            try
            {
                SetProgressToInProgress(installRequest.Token);
                await Task.Run(() => installService.Install(installRequest.Token, installRequest.UseInstanceName));
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Same flow as InstallFTP, with InstanceID picking the existing integration that the FTP
        /// package upgrades.
        /// </summary>
        [HttpPost]
        [Route("api/integration/upgradeFTP")]
        public async Task UpgradeFTP(UpgradeRequestFTP upgradeRequest)
        {
            try
            {
                SetProgressToInProgress(upgradeRequest.Token);
                await Task.Run(() => installService.UpgradeFromFtp(upgradeRequest.Token, upgradeRequest.Package, upgradeRequest.InstanceID));
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Same flow as UpgradeFTP, with only the token and InstanceID passed and no package.
        /// </summary>
        [HttpPost]
        [Route("api/integration/upgradeLocal")]
        public async Task UpgradeLocal(UpgradeRequestLocal upgradeRequest)
        {
            try
            {
                SetProgressToInProgress(upgradeRequest.Token);
                await Task.Run(() => installService.Upgrade(upgradeRequest.Token, upgradeRequest.InstanceID));
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs synchronously, unlike install and upgrade, and echoes the token with a 200. The
        /// service takes the token first and the instance id second, the reverse of the route
        /// order.
        /// </summary>
        [HttpPost]
        [Route("api/integration/uninstall/{InstanceId}/{token}")]
        public IHttpActionResult Uninstall(string InstanceId, string token)
        {
            try
            {
                installService.Uninstall(token, InstanceId);
                return Ok(token);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Any failure yields an empty string with a 200, so a caller cannot tell a failure from an
        /// empty version.
        /// </summary>
        [HttpGet]
        [Route("api/integration/getJIAVersion")]
        public string GetJIAVersion()
        {
            string version = string.Empty;
            try
            {
                version = this.integrationService.GetJIALibraryVersion();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return version;
        }

        /// <summary>
        /// Resolves the user name through a chain: the Token cookie value is the cache key for a
        /// RESTToken, which the OAuth client turns into a name. A failure at any step is logged and
        /// yields an empty string.
        /// </summary>
        [HttpGet]
        [Route("api/integration/GetLoggedinUser")]
        public string GetLoggedinUser()
        {
            string activeUserName = string.Empty;
            try
            {
                // Fetch Token from Cookie
                var token = CookieService.GetCookie("Token");

                // Fetch Cached Token
                RESTToken cachedToken = CacheManager.Get<RESTToken>(token);

                // Get Session User
                activeUserName = this.oAuthClient.GetCurrentUserName(cachedToken);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return activeUserName;
        }

        /// <summary>
        /// As with GetJIAVersion, a failed lookup returns an empty string rather than an error
        /// status.
        /// </summary>
        [HttpGet]
        [Route("api/integration/getDBVersion")]
        public string GetDBVersion()
        {
            string DBVersion = string.Empty;
            try
            {
                DBVersion = this.configurationService.GetStringSettingValue(JIADBVERSION, true, "");
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            return DBVersion;
        }

        /// <summary>
        /// Reports whether the instance's ConnectPassword setting passes the strength check, along
        /// with the KB_Url app setting. A null or empty password counts as not strong. Exceptions
        /// are not caught here and go to Web API's default handling, which answers 500.
        /// </summary>
        [HttpGet]
        [Route("api/integration/checkIntegrationPassword/{instanceId}")]
        public IHttpActionResult CheckIntegrationPassword(string instanceId)
        {
            bool IsPasswordStrong = false;
            IConfigurationSettingManager settingsManager = this.configurationService.GetConfigurationSettingsManager(instanceId);
            string password = settingsManager.GetStringValue("ConnectPassword");
            if (!string.IsNullOrEmpty(password))
            {
                ChangePasswordResult passwordResult = PasswordStrengthCheckService.CheckPasswordStrength(password);
                // Only Success counts as strong; any other ChangePasswordResult leaves the flag
                // false.
                if (passwordResult == ChangePasswordResult.Success)
                    IsPasswordStrong = true;
            }

            // The KB_Url value is read on each call and is null when the app setting is absent.
            var kBArticleUrl = System.Configuration.ConfigurationManager.AppSettings["KBArticle_Url"];

            return Ok(new { PasswordStrength = IsPasswordStrong, KB_Url = kBArticleUrl });
        }

        /// <summary>
        /// Each install and upgrade action calls this before its work starts, passing null as the
        /// third argument.
        /// </summary>
        private void SetProgressToInProgress(string token)
        {
            this.progressService.UpdateInstallationStatus(token, "InProgress", null);
        }

        /// <summary>
        /// Uploades the specified token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        private async Task<string> Upload(string token)
        {
            // Saves the multipart body into a folder named after the token under the service's
            // temp path, and returns the local path of the first saved file. It returns an empty
            // string when no temp path is set or no file part was sent.
            string retValue = string.Empty;
            if (!string.IsNullOrEmpty(this.integrationService.TempPath))
            {
                // Normalising the base to a full path that ends in exactly one separator makes the
                // prefix test exact. With base C:\Temp\, a token that resolves to C:\TempX\a fails
                // StartsWith, whereas a prefix of C:\Temp would let it through.
                var basePath = Path.GetFullPath(this.integrationService.TempPath)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // A token such as ..\other resolves outside the base and is rejected below; a GUID
                // token resolves to a folder directly under the base.
                var tempPath = Path.GetFullPath(Path.Combine(basePath, token));
                if (!tempPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("Invalid token.");
                }
                Common.CheckAndCreateDirectory(tempPath);

                // The provider names saved files after the client's file names rather than
                // generated ones.
                var provider = new FileMultipartFormDataStreamProvider(tempPath);

                await Request.Content.ReadAsMultipartAsync(provider);

                if (provider.FileData != null && provider.FileData.Count > 0)
                {
                    // Only the first file part's path is returned, although ReadAsMultipartAsync
                    // saves every file part into the folder.
                    retValue = provider.FileData.FirstOrDefault().LocalFileName;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Checks that the configuration XML holds an Info node with all required keys.
        /// </summary>
        /// <param name="xml">The configuration document.</param>
        /// <param name="sError">The validation error, if any.</param>
        /// <returns></returns>
        private bool ValidateXmlStructure(XDocument xml, out string sError)
        {
            // Validation stops at the first problem, so sError names one missing item. Descendants
            // finds Info at any depth, and only the first match is checked. The names carry no
            // namespace, so an Info element in a default namespace is not found.
            sError = null;
            XElement infoNode = xml.Descendants("Info").FirstOrDefault();
            if (infoNode == null)
            {
                sError = "Missing <Info> node.";
                return false;
            }

            string[] requiredKeys = new string[] { "InstanceId", "InstanceName", "ProductName", "Version", "CustomerId", "CustomerName" };
            foreach (string key in requiredKeys)
            {
                // Each key must be the key attribute of a direct add child of Info. The string
                // cast gives null for an add without a key, which matches no required key. Other
                // attributes and content are not checked.
                XElement addNode = infoNode.Elements("add").FirstOrDefault(element => (string)element.Attribute("key") == key);
                if (addNode == null)
                {
                    sError = "Missing <add key=\"" + key + "\" ... /> inside <Info>.";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Failures are logged as warnings and never thrown, so cleanup cannot replace the 400
        /// response the caller is about to return.
        /// </summary>
        private void TryDeleteFileSilently(string sFilePath)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(sFilePath) && File.Exists(sFilePath))
                    File.Delete(sFilePath);
            }
            catch (Exception ex)
            {
                logger.WarnFormat("Failed to delete file '{0}': {1}", sFilePath, ex.Message);
            }
        }

        /// <summary>
        /// Returns the container-mode flag together with the Environment setting; a failure in
        /// either lookup gives a 500 with no body.
        /// </summary>
        [HttpGet]
        [Route("api/integration/isContainerMode")]
        public IHttpActionResult IsContainerMode()
        {
            try
            {
                bool isContainerMode = this.configurationService.IsContainerMode();
                string environment = this.configurationService.GetStringSettingValue(ENVIRONMENT, false, "");
                return Ok(new { IsContainerMode = isContainerMode, Environment = environment });
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Exception: {0}", ex);
                return InternalServerError();
            }
        }

        /// <summary>
        /// Dispose method for disposing objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, and GCUtil.Collect is then called on every dispose,
            // whether disposing is true or false.
            base.Dispose(disposing);

            GCUtil.Collect(GCUtil.EmptyInterval);
        }
    }

    /// <summary>
    /// Keeps the client-supplied file name in place of the generated name the base provider uses.
    /// </summary>
    public class FileMultipartFormDataStreamProvider : MultipartFormDataStreamProvider
    {
        public FileMultipartFormDataStreamProvider(string path)
            : base(path)
        {

        }

        public override string GetLocalFileName(HttpContentHeaders headers)
        {
            // Quotes around the Content-Disposition file name are trimmed, and Path.GetFileName
            // drops any folder part, so "C:\docs\config.xml" is saved as config.xml. A blank name
            // is saved as NoName.
            var fileName = !string.IsNullOrWhiteSpace(headers.ContentDisposition.FileName) ? Path.GetFileName(headers.ContentDisposition.FileName.Trim(new char[] { '"' }))
                : "NoName";
            return fileName;
        }
    }
}
