/*
 * Sends and fetches JSON over HTTP for a given instance id, which both calls pass in a
 * KcsInstanceId header. PostJsonData writes a UTF-8 body through a synchronous web request.
 * GetJsonData downloads through a WebClient built by CreateWebClient and blocks until the download
 * ends. Both return the response text, or log the problem and return null when anything fails, so
 * callers must check for null instead of catching exceptions.
 */
using log4net;
using System;
using System.Net;
using System.IO;
using System.Threading.Tasks;
using System.Text;
using System.Threading;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    public static class CloudHelper
    {
        static readonly ILog _logger = log4net.LogManager.GetLogger(typeof(CloudHelper));

        /// <summary>
        /// Each call builds a new client, and GetJsonData, its only caller here, disposes it
        /// through a using block.
        /// </summary>
        static WebClient CreateWebClient(string kcsInstanceId)
        {
            // webClient is een non static lib hulpmiddel.
            var webClient = new WebClient();
            webClient.Headers.Clear();

            webClient.Headers.Add("KcsInstanceId", kcsInstanceId);
            webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");

            return webClient;
        }

        public static string PostJsonData(string kcsInstanceId, string url, string jsonData, string title)
        {
            string result = null;
            try
            {
                var request = WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.Headers.Add("KcsInstanceId", kcsInstanceId);
                request.Timeout = 900000; // 15min

                var data = Encoding.UTF8.GetBytes(jsonData);

                // The logged length counts characters, not bytes: a body of "é" logs 1 while data
                // holds 2 bytes.
                _logger.DebugFormat("Sending data (length {0}) for '{1}' to '{2}'", jsonData.Length, title, url);
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                _logger.DebugFormat("Data sent, awaiting response");

                // GetResponse throws on error status codes as well as on network failures, so a
                // non-success reply also ends in the catch block and the method returns null.
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    _logger.DebugFormat("Upload for '{0}' completed without errors.", title);
                }
            }
            catch (Exception e)
            {
                _logger.ErrorFormat("Error while uploading data for '{0}'.", title);
                _logger.Error(e);
            }
            return result;
        }

        public static string GetJsonData(string kcsInstanceId, string url, string title)
        {
            string result = null;
            using (var kcsWebClient = CreateWebClient(kcsInstanceId))
            {
                _logger.DebugFormat("Downloading data for '{0}' from '{1}'", title, url);
                var downloadTask = kcsWebClient.DownloadStringTaskAsync(url);
                // The download is awaited inside Task.Run and then waited on synchronously, so the
                // calling thread blocks until the body arrives or the request fails.
                var continuation = Task.Run(async () => await downloadTask);
                try
                {
                    continuation.Wait();
                }
                catch (AggregateException)
                {
                    // The fault is read from continuation.Exception below.
                }
                // On failure the details are logged and null is returned. Once the wait has
                // succeeded, reading Result on the finished download does not block.
                if (continuation.Exception != null)
                {
                    _logger.ErrorFormat("Error while downloading data for '{0}'. Details: {1}", title, continuation.Exception);
                    return result;
                }
                _logger.DebugFormat("Download for '{0}' completed without errors.", title);
                result = downloadTask.Result;
            }

            return result;
        }
    }
}
