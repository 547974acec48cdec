using System;
using System.IO;
using System.Net;

namespace Dorneno.Integrations.Common.FTP
{
    /// <summary>
    /// Checks and downloads files on the portal's FTP server (FtpWebRequest), into the temp folder.
    /// </summary>
    public class FtpManager : IFtpManager
    {
        private readonly string userName;
        private readonly string password;
        private readonly bool secure;
        private readonly string ftpUrl;
        private readonly bool proxy;
        private readonly string tempFilePath;

        public FtpManager(string userName, string password, bool secure, string ftpUrl, bool proxy, string tempFilePath)
        {
            this.userName = userName;
            this.password = password;
            this.secure = secure;
            this.ftpUrl = ftpUrl;
            this.proxy = proxy;
            this.tempFilePath = tempFilePath;
        }

        public string ErrorMessage { get; private set; }

        private FtpWebRequest Create(string path, string method)
        {
            Uri uri = Uri.IsWellFormedUriString(path, UriKind.Absolute) ? new Uri(path) : new Uri(new Uri(ftpUrl), path);
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = new NetworkCredential(userName, password);
            request.EnableSsl = secure;
            if (!proxy)
            {
                request.Proxy = null;
            }
            return request;
        }

        public bool ValidConnection()
        {
            try
            {
                using (Create(ftpUrl, WebRequestMethods.Ftp.ListDirectory).GetResponse()) { }
                ErrorMessage = null;
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }

        public bool FileExists(string filePath)
        {
            try
            {
                using (Create(filePath, WebRequestMethods.Ftp.GetFileSize).GetResponse()) { }
                return true;
            }
            catch (WebException ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }

        public string DownloadFile(string ftpPath)
        {
            return DownloadFile(ftpPath, Path.GetFileName(ftpPath));
        }

        public string DownloadFile(string ftpPath, string fileName)
        {
            Directory.CreateDirectory(tempFilePath);
            string localPath = Path.Combine(tempFilePath, fileName);
            using (var response = Create(ftpPath, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (var stream = response.GetResponseStream())
            using (var file = File.Create(localPath))
            {
                stream.CopyTo(file);
            }
            return localPath;
        }
    }
}
