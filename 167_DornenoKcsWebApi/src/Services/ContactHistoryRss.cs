using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.Web.Api.Models;
using System.IO;
using System.Threading;
using Dorneno.Kcs.Web.Api.Helper;

namespace Dorneno.Kcs.Web.Api.Services
{
    public class ContactHistoryRss : IContactHistoryRss
    {
        private const int TIMEOUT_INTERNAL_SECOND = 60;
        /// <summary>
        /// This Api used to get contact history rss file and to download it.
        /// </summary>
        /// <param name="objectType">type of object: Projects, Actions</param>
        /// <param name="objectId">Id of the above object</param>
        /// <returns></returns>
        public async Task<DownloadTicket> getContactHistoryRss(string objectType, string objectId)
        {            
            try
            {
                string contactHistoryRssUrl = ContactHistoryHelper.IsContainerEnvironment() ?
                    ConfigurationManager.AppSettings.Get("Container_ContactHistoryRssUrl") :
                    ConfigurationManager.AppSettings.Get("ContactHistoryRssUrl");
                // Check if Parameters are set correctly. Return if not.
                if (string.IsNullOrEmpty(contactHistoryRssUrl))
                {
                    return null;
                }

                string sessionId = Guid.NewGuid().ToString();
                string ticketId = Guid.NewGuid().ToString();

                string formParam = "objecttype=" + objectType + "&objectid=" + objectId +
                                   "&sessionid=" + sessionId + "&ticketid=" + ticketId;
                byte[] bytes = Encoding.ASCII.GetBytes(formParam.ToString());

                // Call Rss service.
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(contactHistoryRssUrl);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = bytes.Length;
                
                using (Stream reqStream = req.GetRequestStream())
                    reqStream.Write(bytes, 0, bytes.Length);
                // The answer is closed, so that the connection is free for the next request.
                req.GetResponse().Close();

                FileService filesservice = new FileService();
                DownloadTicket downloadTicket = null;
                int counter = 0;

                // Looping until get Download Ticket.
                while (downloadTicket == null && counter < TIMEOUT_INTERNAL_SECOND)
                {
                    // Try to get DownloadTicket from ticketId.
                    DownloadTicket ticket = await filesservice.FindFromTicket(ticketId, sessionId);
                    downloadTicket = ticket;
                    Thread.Sleep(1000); // Sleep 1s.
                    counter++;
                }

                if (counter <= TIMEOUT_INTERNAL_SECOND && downloadTicket != null)
                {
                    // Del temporary file.
                    FileHelper.DeleteFromTicket(ticketId, sessionId);

                    return downloadTicket;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return null;
        }
    }
}
