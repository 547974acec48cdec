using System;
using Dorneno.DornenoApp;
using Dorneno.Office.AddIn.Model;
using Newtonsoft.Json;

namespace Dorneno.Office.AddIn
{
    /// <summary>
    /// The add-in's uploads through the TorraDex site's edit-form service (written from its callers): a mail's
    /// metadata, as the add-in sends it, kept for WaitForEmailMetaData; whether the files of a mail request may be
    /// attached (the item made for its message).
    /// </summary>
    public class FileProcessor : IDisposable
    {
        private App m_App;

        public FileProcessor(App app)
        {
            m_App = app;
        }

        public void Dispose()
        {
            m_App = null;
        }

        /// <summary>Keeps the mail's metadata (sEventDataJSON: an EmailMetaData) under its message id.</summary>
        public bool SaveEmail(string sMessageId, string sEventDataJSON)
        {
            if (string.IsNullOrEmpty(sMessageId) || string.IsNullOrEmpty(sEventDataJSON))
                return false;
            EmailMetaData emd = JsonConvert.DeserializeObject<EmailMetaData>(sEventDataJSON);
            emd.Id = sMessageId;
            emd.LastModified = DateTime.Now;
            using (Config cfg = new Config(m_App))
            {
                cfg.SaveEmailMetadataToJson(emd);
            }
            return true;
        }

        /// <summary>The item made for the request's message, to which its files may be attached; "" when none.</summary>
        public string AllowAttachBlobs(string sMailRequestJSON)
        {
            MailRequest mr = JsonConvert.DeserializeObject<MailRequest>(sMailRequestJSON);
            using (Config cfg = new Config(m_App))
            {
                return cfg.GetMailRequestJoinItemKey(mr);
            }
        }
    }
}
