/*
 * Lists and downloads installation packages for products from a download server whose base URL
 * comes from configuration. FtpService reads the base URL and the proxy flag in its constructor
 * and passes the work to FtpUtil; GetVersions can limit results to versions newer than an
 * installed integration's version. FtpUtil reads a product's index.txt as a JSON list of
 * PackageIndexDetails, keeps entries with a parseable version and returns at most five, newest
 * first. Downloads use WebClient and go into a temporary folder for each token.
 */
using Dorneno.Integrations.Admin.Common;
using Dorneno.Integrations.Admin.Models;
using Dorneno.Integrations.Admin.Utility;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;


namespace Dorneno.Integrations.Admin.Services
{
    /// <summary>
    /// FtpService
    /// </summary>
    public class FtpService : ServiceBase
    {
        /// <summary>
        /// Configuration keys for the download base URL and for whether downloads go through the
        /// proxy.
        /// </summary>
        const string BASEURL = "FTP_DOWNLOAD_BASEURL";
        const string FTPUSEPROXY = "FTP_USE_PROXY";
        /// <summary>
        /// logger
        /// </summary>
        static ILog logger = LogManager.GetLogger(typeof(FtpService));
        /// <summary>
        /// Set in the constructor; when configuration or FtpUtil creation fails, the error is only
        /// logged and the field is left null.
        /// </summary>
        FtpUtil ftpUtil = null;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context"></param>
        public FtpService(ServiceContext context) : base(context)
        {
            try
            {
                var configService = new ConfigurationService(context);
                // FtpUtil rejects an empty base URL, so a missing setting ends in the catch below.
                var ftpBaseUrl = configService.GetStringSettingValue(BASEURL, true ,"");

                ftpUtil = new FtpUtil(ftpBaseUrl);
                ftpUtil.UseProxyForDownload = configService.GetBooleanSettingValue(FTPUSEPROXY, false, false);
            }
            catch (Exception e)
            {
                logger.Error(e);
                logger.Error("Failed to initialize FtpService");
            }
            
        }

        /// <summary>
        /// IsConnectionAvailable 
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {
            return ftpUtil.IsConnectionAvailable();
        }

        /// <summary>
        /// GetVersions
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public List<Package> GetVersions(Product product, string instanceId = "")
        {
            logger.DebugFormat("Getting '{0}' versions from FTP", product.Name);
            string fromVersion = null;
            // Without an instanceId every parseable version is a candidate; with one, only
            // versions newer than that integration's Version are kept.
            if(!string.IsNullOrWhiteSpace(instanceId))
            {
                var integration = GetIntegration(instanceId, false, true);
                // An unknown instanceId is raised to the caller as an argument error and is not
                // logged here.
                if (integration == null)
                    throw new ArgumentException(string.Format("Integration with instanceId {0} is not found.", instanceId), nameof(instanceId));

                fromVersion = integration.Version;
            }

            return ftpUtil.GetVersions(product, fromVersion);
        }

        /// <summary>
        /// DownloadPackage 
        /// </summary>
        /// <param name="package"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public string DownloadPackage(Package package, string token)
        {
            string filePath = string.Empty;
            try
            {
                logger.DebugFormat("Downloading package..");
                // Each token gets its own subfolder under TempPath, so downloads for different
                // tokens do not share a folder.
                var userFolderPath = System.IO.Path.Combine(TempPath, token);
                filePath = ftpUtil.Download(package, userFolderPath);
            }
            catch (Exception e)
            {
                logger.Error(e);
                // Any failure, including a null package or a WebException, is reported as this
                // business error code; the details appear only in the log.
                throw new BusinessException("BE020201");
            }

            return filePath;
        }

        
    }

    /// <summary>
    /// FtpUtil
    /// </summary>
    public class FtpUtil
    {
        static ILog logger = LogManager.GetLogger(typeof(FtpUtil));
        private string ftpDownloadBaseUrl { get; set; }

        public bool UseProxyForDownload { get; set; }

        HttpService httpClientHandler;
        /// <summary>
        /// Maximum number of packages that GetVersions returns.
        /// </summary>
        const int numberOfVersions = 5;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftpDownloadBaseUrl"></param>
        public FtpUtil(string ftpDownloadBaseUrl)
        {
            // Rejects both null and empty URLs.
            if (string.IsNullOrEmpty(ftpDownloadBaseUrl))
                throw new ArgumentNullException("ftpDownloadBaseUrl");

            this.ftpDownloadBaseUrl = ftpDownloadBaseUrl;
            httpClientHandler = new HttpService();
        }


        /// <summary>
        /// IsConnectionAvailable 
        /// </summary>
        /// <returns></returns>
        public bool IsConnectionAvailable()
        {
            var result = false;

            try
            {
                // Reachability is tested by opening a fixed file under the base URL; opening the
                // stream is enough and nothing is read. Any exception, including a not-found
                // response, gives false.
                var path = string.Format(ftpDownloadBaseUrl + "/Integrations/Index/jia.txt");
                logger.Debug("Checking access to FTP connection. Url:'" + path + "'");

                using (var client = new WebClient())
                using (client.OpenRead(path))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            return result;
        }      

        /// <summary>
        /// Get latest packages of a product, based on version number
        /// </summary>
        /// <param name="product"></param>
        /// <returns></returns>
        public List<Package> GetVersions(Product product, string fromVersion)
        {
            // Errors from fetching or parsing the index are not caught here and reach the caller.
            var packages = GetLatestPackages(product.FTPPath, numberOfVersions, fromVersion);
            if (packages != null)
                logger.DebugFormat("Total Versions found : '{0}'", packages.Count.ToString());
            else
                logger.DebugFormat("No latest version found.");
            return packages;
        }

        /// <summary>
        /// Download 
        /// </summary>
        /// <param name="package"></param>
        /// <param name="destFolderPath"></param>
        /// <returns></returns>
        public string Download(Package package, string destFolderPath)
        {
            if (package == null)
                throw new ArgumentException("Provided package details are null.");

            if (package.FTPPath == null)
                throw new ArgumentException("Provided FTPPath in provided package is null.");

            logger.DebugFormat("Downloading package from url: {0}", package.FTPPath);

            Utility.Common.CheckAndCreateDirectory(destFolderPath);

            //Get file name and combine with download path
            var fileName = package.FTPPath.Split('/').LastOrDefault();
            var destPath = System.IO.Path.Combine(destFolderPath, fileName);

            try
            {
                using (var client = new WebClient())
                {
                    // Unless UseProxyForDownload is set, the proxy is cleared so the download
                    // connects directly.
                    if (!UseProxyForDownload)
                        client.Proxy = null;

                    client.DownloadFile(package.FTPPath, destPath);
                }
            }
            catch (WebException e)
            {
                // WebExceptions are logged and rethrown unchanged; other exceptions pass through
                // without being logged here.
                logger.ErrorFormat("Failed to download. Exception:{0}", e);
                throw;
            }

            logger.Debug("Package downloaded successfully.");
            return destPath;
        }


        /// <summary>
        /// GetLatestVersions
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private List<Package> GetLatestPackages(string path, int numberOfVersions, string fromVersion)
        {
            List<Package> packages = new List<Package>();

            var packageFilePath = System.IO.Path.Combine(ftpDownloadBaseUrl + path, "index.txt");
            
            //Read index.txt file
            var json = httpClientHandler.GetAsync(packageFilePath)?.Content.ReadAsStringAsync().Result;

            if (string.IsNullOrEmpty(json))
                throw new Exception(string.Format("Could not find file. Path:'{0}'", packageFilePath));

            // Deserialize list
            List<PackageIndexDetails> packageIndices = JsonConvert.DeserializeObject<List<PackageIndexDetails>>(json);

            // Entries whose Version fails System.Version.TryParse are dropped, so "1.4.2" stays
            // and "latest" is removed; Url becomes FTPPath, and Hash is not carried over.
            packages = packageIndices.Where(pkg => {
                System.Version v = null;
                return System.Version.TryParse(pkg.Version, out v);
            })
            .Select(pkg => new Package() { Version = pkg.Version, FTPPath = pkg.Url }).ToList();

            if (!string.IsNullOrWhiteSpace(fromVersion))
            {
                // Used to dynamically create package while comparing
                var dummy = new Package() { Version = fromVersion };
                // A temporary Package holding the installed version serves as the comparison
                // target; only packages that Package.CompareTo reports as greater are kept.
                packages = packages.Where(x => x.CompareTo(dummy) > 0).ToList();
            }

            // Sorted descending by Package's own ordering and then capped, so with seven
            // candidates only the top five remain.
            var latestPackages = packages.OrderByDescending(y => y).Take(numberOfVersions).ToList();
            
            return latestPackages;
        }
    }

    /// <summary>
    /// Shape of one entry in index.txt as deserialized by Newtonsoft.Json.
    /// </summary>
    public class PackageIndexDetails
    {
        public string Url { get; set; }
        public string Version { get; set; }

        public string Hash { get; set; }
    }
}
