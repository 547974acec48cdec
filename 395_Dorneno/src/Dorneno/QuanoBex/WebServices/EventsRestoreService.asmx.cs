/*
 * ASMX service that moves failed item events back into the live event table and reads single
 * failed events. Restore reads a row from ITEMEVENTFAILED for the ITEMEVENT_KEY attribute of each
 * child element of the posted XML. It inserts that row into ITEMEVENT with the same columns,
 * copies the EVENT_DATA blob separately, and then deletes the failed row, all within one audit
 * transaction. GetFailedEventByEventKey hands the lookup to the EVENTSRESTORE list provider. Both
 * methods authorize the token into m_App first.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Script.Serialization;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System.Xml;
using Dorneno.GaltaNia;
using System.Data;


namespace Dorneno.QuanoBex.WebServices
{
    [WebService (Namespace = "http://www.admin-services.example/QuanoBex/WebServices")]
    [System.Web.Script.Services.ScriptService]
    public class EventsRestoreService : System.Web.Services.WebService
    {
        #region member variables

        private App m_App;

        #endregion

        #region construction/destruction
        public EventsRestoreService()
        {
        }
        #endregion

        #region web callable functions

        /// <summary>
        /// Get token for the session.
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        public string GetToken()
        {
            return QuanoBexGlobal.GetTokenFromIP(DornenoGlobal.GetRemoteIP(Context));
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // Fills the shared m_App by ref; both web methods rely on it.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        [WebMethod]
        public bool Restore(string sToken, string sXML)
        {
            bool b = false;
            try
            {
                if (InitAndAuthorizeApp(sToken) == false)
                    return b;

                // A null sXML throws here; the exception is caught and false is returned.
                if (sXML.Length > 0)
                {
                    XmlDocument xd = DornenoGlobal.CreateXmlDocument(sXML, true, true);
                    if (xd == null)
                    {
                        Trace.WriteLine("Restore:XML is null.");
                        return false;
                    }

                    m_App.Audit.Data.StartAuditTransaction("EVENTSRESTORE", "ITEMEVENTFAILED");

                    string sEventKey = string.Empty;
                    DataRow dr;
                    // bAll records whether every event that was found was fully restored.
                    bool bAll = true;

                    // The foreach casts every child node to XmlElement, and a child without the
                    // ITEMEVENT_KEY attribute makes the Value access throw; either exception is
                    // caught, the method returns false, and the audit transaction is not
                    // committed.
                    foreach (XmlElement xnode in xd.DocumentElement.ChildNodes)
                    {

                        sEventKey = DornenoGlobal.ConvertNullAndTrim(xnode.Attributes["ITEMEVENT_KEY"].Value);
                        string sql = "SELECT ITEMEVENT_KEY, EVENTTYPE_KEY, APPLICATION_KEY, USER_NAME, ITEMTYPE_KEY, ITEM_KEY, EVENT_TIMESTAMP FROM ITEMEVENTFAILED WHERE ITEMEVENT_KEY = " + m_App.DataConn.SqlEncode(sEventKey);

                        // A key with no failed row is skipped and changes neither b nor bAll.
                        dr = m_App.DataConn.SqlFirstRow(sql);
                        if (dr != null)
                        {
                            sql = "INSERT INTO ITEMEVENT(ITEMEVENT_KEY, EVENTTYPE_KEY, APPLICATION_KEY, USER_NAME, ITEMTYPE_KEY, ITEM_KEY,EVENT_TIMESTAMP) VALUES (" ;
                            sql += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["ITEMEVENT_KEY"])) + ", ";
                            sql += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["EVENTTYPE_KEY"])) + ", ";
                            sql += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["APPLICATION_KEY"])) + ", ";
                            sql += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["USER_NAME"])) + ", ";
                            sql += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY"])) + ", " ;
                            sql += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])) + ", ";
                            // Each value, including the timestamp, is converted to trimmed text
                            // before SqlEncode adds it to the statement.
                            sql += m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(dr["EVENT_TIMESTAMP"])) + ")";

                            // Blob copy 
                            string data = m_App.DataConn.GetBlobColumn("ITEMEVENTFAILED", "ITEMEVENT_KEY", sEventKey, "EVENT_DATA");
                            // Success means the statement affected at least one row.
                            b = (m_App.DataConn.SqlExec(sql) > 0);

                            if (b)
                            {
                                m_App.DataConn.UpdateBlobColumn("ITEMEVENT", "ITEMEVENT_KEY", sEventKey, data, "EVENT_DATA");

                                // The failed row is deleted only after the insert and the blob
                                // copy, so it is kept if the insert fails.
                                sql = "DELETE FROM ITEMEVENTFAILED WHERE ITEMEVENT_KEY= " + m_App.DataConn.SqlEncode(sEventKey);
                                // The result of each event handled is combined into the overall result.
                                b = (m_App.DataConn.SqlExec(sql) > 0);
                            }
                            // A single failure leaves bAll false for the rest of the loop.
                            bAll = bAll && b;

                        }

                    }
                    // For example, three events that are all restored give true, while an empty
                    // list, or keys none of which are found, leave b at its initial false.
                    b = b && bAll;
                    m_App.Audit.Data.CommitAuditTransaction();
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return b;
        }

        [WebMethod]
        public string GetFailedEventByEventKey(string sToken, string sItemEventKey)
        {
            string s = string.Empty;

            try
            {
                if (InitAndAuthorizeApp(sToken) == true)
                {
                    // The direct cast throws if the provider is of another type, which is caught
                    // and leaves the result empty; the null check covers a null provider.
                    DornenoListProviderEventsRestore dlp = (DornenoListProviderEventsRestore)DornenoListProvider.CreateListProvider("EVENTSRESTORE", m_App);
                    if (dlp != null)
                    {
                        s = dlp.GetFailedEventByEventKey(sItemEventKey);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return s;
        }

        #endregion
    }
}
