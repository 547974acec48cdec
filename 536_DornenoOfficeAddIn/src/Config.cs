using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Office.AddIn.Model;
using Newtonsoft.Json;

namespace Dorneno.Office.AddIn
{
    /// <summary>
    /// The Office add-in's data kept for a mail request between the web part and the background
    /// services: the request's token and join item (global variable MAILREQUEST_&lt;hash&gt; with a
    /// MailRequestGlobalVarData, the token in the global memo MAILREQUESTTOKEN_&lt;token id&gt;), the
    /// saved mail's metadata (global memo EMAILMETADATA_&lt;hash&gt;, JSON) and the user's EML and
    /// ZIP files in the common folder. The hash is the MD5 of the message id, which fits a global
    /// variable's name.
    /// </summary>
    public partial class Config : IDisposable
    {
        private const string FILE_PREFIX = "OFFICEADDIN_";
        private const int MAX_FILE_AGE_HOURS = 24;
        private App m_App;

        public Config(App app)
        {
            m_App = app;
        }

        public void Dispose()
        {
            m_App = null;
        }

        /// <summary>The add-in's pages are off: the installation has no Office add-in (OFFICEADDINENABLED).</summary>
        public bool Disabled
        {
            get { return !m_App.Config.OfficeAddInEnabled; }
        }

        /// <summary>Includes the add-in's script (JoinNow.js, which holds DisableJS to disable the form) in the page.</summary>
        public void IncludeJs(System.Web.UI.Page page)
        {
            if (page != null && !page.ClientScript.IsClientScriptIncludeRegistered(typeof(Config), "JoinNow.js"))
                page.ClientScript.RegisterClientScriptInclude(typeof(Config), "JoinNow.js", page.ResolveClientUrl("~/JoinNow.js"));
        }

        /// <summary>The title of the add-in's page for the mode it was started in (string OFFICEADDIN_TITLE_&lt;MODE&gt;).</summary>
        public string GetAddInPageTitle(JoinNow.Entities.JoinNowAppMode eMode)
        {
            return m_App.LoadString("OFFICEADDIN_TITLE_" + eMode.ToString().ToUpperInvariant());
        }

        /// <summary>The folder of the EML and ZIP files: COMMONPATH, else TEMPPATH, else the temp folder.</summary>
        public string CommonPath
        {
            get
            {
                string sPath = m_App.Config.CommonPath;
                if (sPath.Length == 0)
                    sPath = m_App.Config.TempPath;
                if (sPath.Length == 0)
                    sPath = Path.GetTempPath();
                Directory.CreateDirectory(sPath);
                return sPath;
            }
        }

        public static string Hash(string sId)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(sId ?? string.Empty)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        /// <summary>The EML file of a message for the current user.</summary>
        public string UserEmlFileName(string sId)
        {
            return FILE_PREFIX + DornenoGlobal.StripIlligalDirChars(m_App.User.UserName) + "_" + Hash(sId) + ".eml";
        }

        /// <summary>Deletes the add-in's files in the common folder older than a day.</summary>
        public void CleanupOldEmailData()
        {
            foreach (string sFile in Directory.GetFiles(CommonPath, FILE_PREFIX + "*"))
            {
                if (DateTime.Now.Subtract(File.GetLastWriteTime(sFile)).TotalHours > MAX_FILE_AGE_HOURS)
                    File.Delete(sFile);
            }
        }

        private static string MailRequestVarName(string sId)
        {
            return "MAILREQUEST_" + Hash(sId);
        }

        private static string EmailMetaDataMemoName(string sId)
        {
            return "EMAILMETADATA_" + Hash(sId);
        }

        private MailRequestGlobalVarData GetMailRequestData(MailRequest mr)
        {
            string sJson = m_App.Config.GetGlobalVar(MailRequestVarName(mr.Id), true);
            return string.IsNullOrEmpty(sJson) ? new MailRequestGlobalVarData() : JsonConvert.DeserializeObject<MailRequestGlobalVarData>(sJson);
        }

        private void SetMailRequestData(MailRequest mr, MailRequestGlobalVarData data)
        {
            m_App.Config.SetGlobalVar(MailRequestVarName(mr.Id), JsonConvert.SerializeObject(data));
        }

        /// <summary>Keeps the request's token for the later calls of this message.</summary>
        public void SaveMailRequestToken(MailRequest mr)
        {
            MailRequestGlobalVarData data = GetMailRequestData(mr);
            if (data.TokenId == Guid.Empty)
                data.TokenId = Guid.NewGuid();
            m_App.Config.SetGlobalMemo("MAILREQUESTTOKEN_" + data.TokenId, mr.Token ?? string.Empty);
            SetMailRequestData(mr, data);
        }

        /// <summary>The item created for the message (the join item); "" when none.</summary>
        public string GetMailRequestJoinItemKey(MailRequest mr)
        {
            return GetMailRequestData(mr).ItemKey ?? string.Empty;
        }

        public void SetMailRequestJoinItemKey(MailRequest mr, string sItemKey)
        {
            MailRequestGlobalVarData data = GetMailRequestData(mr);
            data.ItemKey = sItemKey;
            SetMailRequestData(mr, data);
        }

        public void RemoveEmailMetaDataFromGlobalMemo(string sId)
        {
            m_App.Config.DeleteGlobalMemo(EmailMetaDataMemoName(sId));
        }

        public void SaveEmailMetadataToJson(EmailMetaData emd)
        {
            m_App.Config.SetGlobalMemo(EmailMetaDataMemoName(emd.Id), JsonConvert.SerializeObject(emd), true);
        }
    }
}
