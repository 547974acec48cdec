/*
 * Downloads one employee's picture from the configured URL template and stores it in the picture
 * cache folder under a new unique name, returning that name. Any failure or missing input returns
 * an empty string instead of throwing. The web client is static: it is created on first use,
 * reused by every later call and disposed by Dispose on any instance. URLs are logged without
 * their query string.
 */
using System;
using System.Globalization;
using log4net;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Configuration;
using System.IO.Compression;

namespace Dorneno.Kcs.Employees.BeltaLin
{
    public sealed class PictureDownloader : IDisposable
    {
        private readonly static ILog Logger = LogManager.GetLogger(typeof(PictureDownloader));
        private static IWebClient _webClient;

        public static string GetEmployeePictureDownloadTicketId(EmployeeDto employee)
        {
            string downloadUrlString = string.Empty;
            string employeePictureFileName = string.Empty;

            try
            {
                // Without a logon name no request is made and the empty name is returned.
                if (employee != null && !string.IsNullOrEmpty(employee.LogOnUserName))
                {           
                    downloadUrlString = HandlerSettings.EmployeePictureUrl;
                    if (!string.IsNullOrEmpty(downloadUrlString))
                    {
                        // Only the {0} placeholder is filled with the logon name here; any named
                        // placeholder is left in the URL as it is.
                        downloadUrlString = downloadUrlString.Replace("{0}", employee.LogOnUserName);
                        Logger.DebugFormat("Picture Url - {0}", WithoutQuery(downloadUrlString));

                        Uri result;
                        if (!string.IsNullOrEmpty(downloadUrlString) && Uri.TryCreate(downloadUrlString, UriKind.Absolute, out result))
                        {
                            Logger.DebugFormat("downloadUrlString - {0}", WithoutQuery(downloadUrlString));
                            // Created once and kept, so all employees in a run share one client.
                            if (_webClient == null)
                            {
                                _webClient = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient();
                            }

                            byte[] imageContent = _webClient.DownloadData(downloadUrlString);
                            if (imageContent != null && imageContent.Length > 0)
                            {
                                // The "_D5" suffix is what RemoveCachedEmployeesPictures matches
                                // with "*_D5.*"; changing one without the other leaves old
                                // pictures behind.
                                employeePictureFileName = Guid.NewGuid() + "_D5" + ".jpg";
                                DownloadTicket.SaveFile(imageContent, employeePictureFileName, ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath);
                            }
                            else
                            {
                                Logger.Debug("Either image content is NULL or 0 length");
                            }
                        }
                    }
                }
            }
            catch
            {
                Logger.DebugFormat("Error while fetching picture using downloadUrlString - {0}", WithoutQuery(downloadUrlString)); 
                // Callers treat the empty name as "no picture", so the employee is omitted rather
                // than sent with a bad reference.
                employeePictureFileName = "";
            }

            return employeePictureFileName;
        }

        private static string WithoutQuery(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            int queryStart = url.IndexOf('?');
            return queryStart < 0 ? url : url.Substring(0, queryStart);
        }

        public void Dispose()
        {
            if (_webClient != null)
            {
                _webClient.Dispose();
            }
        }
    }
}
