using System;
using System.Threading;
using Dorneno.EvdaBex;

namespace Dorneno.Office.AddIn
{
    // Written from the TorraDex site's edit-form service (WebSvcGetEmailMetaData, WebSvcSaveAddInUserData,
    // WebSvcLoadAddInUserData) and 011's add-in attachments page.
    public partial class Config
    {
        private const string ADDINUSERDATA_PREFIX = "ADDINUSERDATA_";

        /// <summary>
        /// The saved mail's metadata (JSON, as SaveEmailMetadataToJson keeps it), waiting up to iWaitSeconds for it
        /// to arrive; metadata saved more than iMaxAgeHours ago counts as gone. "" when there is none.
        /// </summary>
        public string WaitForEmailMetaData(string sId, int iWaitSeconds, int iMaxAgeHours)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(iWaitSeconds);
            while (true)
            {
                string sJson = m_App.Config.GetGlobalMemo(EmailMetaDataMemoName(sId), true);
                if (!string.IsNullOrEmpty(sJson))
                {
                    Model.EmailMetaData emd = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.EmailMetaData>(sJson);
                    if (emd.LastModified == DateTime.MinValue || DateTime.Now.Subtract(emd.LastModified).TotalHours <= iMaxAgeHours)
                        return sJson;
                    return string.Empty;
                }
                if (DateTime.Now >= dtEnd)
                    return string.Empty;
                Thread.Sleep(250);
            }
        }

        /// <summary>Keeps the add-in's data of the given name for the user (user variable ADDINUSERDATA_&lt;name&gt;).</summary>
        public string SaveAddInUserData(string sJsonName, string sJsonData)
        {
            return m_App.User.SetUserVar(ADDINUSERDATA_PREFIX + sJsonName.ToUpperInvariant(), sJsonData ?? string.Empty) ? "OK" : string.Empty;
        }

        /// <summary>The add-in's data of the given name for the user of the request (sAddInUserDataKey: the add-in's token).</summary>
        public string LoadAddInUserData(string sJsonName, string sAddInUserDataKey)
        {
            return m_App.User.GetUserVar(m_App.User.UserName, ADDINUSERDATA_PREFIX + sJsonName.ToUpperInvariant(), string.Empty, true);
        }
    }
}
