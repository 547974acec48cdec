/*
 * Exposes selection lists as script-callable web methods: each call checks the token with
 * InitAndAuthorizeApp, which fills m_App, then builds a DornenoListProvider for the given list
 * type and sets its item key, relation type and parent flag. GetAdminContainers returns XML with
 * two rows, linked and available, each with a localized name and a count. GetData returns the
 * linked rows, or the available rows minus any whose ITEM_KEY is already linked.
 * AddItemsToAdminContainer links or unlinks the items in an XML payload. Exceptions are written to
 * Trace and become an empty string or null.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Diagnostics;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    [WebService(Namespace = "http://admin.example/QuanoBex/WebServices")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class SelectionListService : System.Web.Services.WebService
    {
        #region Web Methods

        /// <summary>
        /// Set by InitAndAuthorizeApp; a method must authorize successfully before it touches this
        /// field.
        /// </summary>
        private Dorneno.DornenoApp.App m_App;

        public SelectionListService()
        {
        }

        [System.Web.Services.WebMethod]
        public string GetToken()
        {
            string remotIp = DornenoGlobal.GetRemoteIP(this.Context);
            // The token depends only on the caller's remote IP as read from the request context.
            return QuanoBexGlobal.GetTokenFromIP(remotIp);
        }

        private bool InitAndAuthorizeApp(string sToken)
        {
            // m_App goes by ref so the shared helper can set up the application instance for this
            // request; a false result means the token was rejected.
            return QuanoBexGlobal.InitAndAuthorizeApp(ref m_App, sToken, Context);
        }

        [System.Web.Services.WebMethod]
        public string GetAdminContainers(string sToken, string sItemKey, string sRelItemType, string sRelType, bool bIsParent, string sListType)
        {
            try
            {
                // A rejected token returns null, while an exception returns String.Empty, so a
                // caller can tell the two apart.
                if (!InitAndAuthorizeApp(sToken)) return null;

                DornenoListProvider ListProvider = DornenoListProvider.CreateSelectionListProvider(sListType, m_App);
                ListProvider.ItemKey = sItemKey;
                ListProvider.RelItemType = sRelItemType;
                ListProvider.RelType = sRelType;
                ListProvider.IsParent = bIsParent;

                int iCount = ListProvider.GetLinkedCount();
                // The linked count is kept because iCount is reused below for the available count.
                int iLinkedCount = iCount;

                DataSet ds = new DataSet();
                DataTable dtCount = new DataTable();
                dtCount.Columns.Add(new DataColumn("KEY"));
                dtCount.Columns.Add(new DataColumn("NAME"));
                dtCount.Columns.Add(new DataColumn("COUNT"));

                DataRow dr = dtCount.NewRow();
                String strListType = String.Empty;
                String formatProfileAction = String.Empty;
                // The original list type is kept for the KEY column, because sListType may be
                // rewritten for resource lookup; for example "TEMPLATEACTIONS|X" is looked up as
                // "ITEMPROFILEACTIONS|X" but the key stays "LINKED_TEMPLATEACTIONS|X".
                String listTypeKey = sListType;
                if (sListType.Length > 0)
                {
                    if (sListType.IndexOf("TEMPLATEACTIONS") >= 0) { sListType = sListType.Replace("TEMPLATE", "ITEMPROFILE"); }
                }
                // Resource keys use underscores for pipes, so "ITEMPROFILEACTIONS|X" is looked up
                // as "LINKED_ITEMPROFILEACTIONS_X".
                strListType = Resources.LoadString("LINKED_" + sListType.Replace("|", "_"));
                if (String.IsNullOrEmpty(strListType))
                {
                    // Fallback: the generic item-profile text has %1 replaced by the localized,
                    // first-uppercased name built from the second pipe-separated part. A list type
                    // with no pipe throws here, and the method returns String.Empty.
                    if (sListType.StartsWith("ITEMPROFILEACTIONS"))
                    {
                        String[] wKeyParts = sListType.Split('|');
                        formatProfileAction = DornenoGlobal.FirstUpper(QuanoBexGlobal.Application.GetDornenoString("STR_M_" + wKeyParts[1] + "ACTIONS"));
                        strListType = Resources.LoadString("LINKED_ITEMPROFILEACTIONS").Replace("%1", formatProfileAction);
                    }
                }

                dr["KEY"] = "LINKED_" + listTypeKey;
                dr["NAME"] = strListType;
                dr["COUNT"] = iCount;
                dtCount.Rows.Add(dr);

                dr = dtCount.NewRow();
                dr["KEY"] = "AVAILABLE_" + listTypeKey;
                strListType = Resources.LoadString("AVAILABLE_" + sListType.Replace("|", "_"));
                if (String.IsNullOrEmpty(strListType))
                {
                    if (sListType.StartsWith("ITEMPROFILEACTIONS"))
                    {
                        // Uses the action name worked out for the linked row.
                        strListType = Resources.LoadString("AVAILABLE_ITEMPROFILEACTIONS").Replace("%1", formatProfileAction);
                    }
                }
                dr["NAME"] = strListType;
                // Available is total children minus linked, clamped at zero: 10 children with 3
                // linked gives 7, and 4 children with 5 linked gives 0.
                iCount = Convert.ToInt32(ListProvider.CountChildren());
                iCount = iCount - iLinkedCount;
                iCount = iCount > 0 ? iCount : 0;
                dr["COUNT"] = iCount;
                dtCount.Rows.Add(dr);

                return QuanoBexGlobal.DataTableToXml(dtCount);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return String.Empty;
        }

        [System.Web.Services.WebMethod]
        public string GetListProfile(string sToken, string sListType)
        {
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return null;

                DornenoListProvider ListProvider = DornenoListProvider.CreateSelectionListProvider(sListType, m_App);
                DataTable dt = ListProvider.GetListProfile();
                return QuanoBexGlobal.DataTableToXml(dt);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return String.Empty;
        }

        [System.Web.Services.WebMethod]
        public string[] GetData(string sToken, string sItemKey, string sRelItemType, string sRelType, bool bIsParent, string sListType, string sAdminContainer, string sFilter, string sSortColumn, string sSortDirection)
        {
            // Authorization runs outside the try, so an exception it throws is not caught here.
            if (!InitAndAuthorizeApp(sToken)) return null;

            try
            {
                String[] ret = null;
                DataTable dtLinkDataTable = null;
                DataTable dtAvailableDataTable = null;

                DornenoListProvider ListProvider = DornenoListProvider.CreateSelectionListProvider(sListType, m_App, sItemKey, sRelItemType, sRelType, bIsParent, sSortColumn, sSortDirection, sFilter);
                // The linked rows are always fetched, even for an available request, because they
                // are needed to filter the available set.
                ListProvider.AdminContainer = "LINKEDITEMS";
                dtLinkDataTable = ListProvider.GetData();

                if (sAdminContainer.StartsWith("AVAILABLE_"))
                {
                    String strItemKeyField = "ITEM_KEY";

                    ListProvider.AdminContainer = "AVAILITEMS";
                    dtAvailableDataTable = ListProvider.GetData();

                    //Remove the rows of which the item key is in the Linked Table
                    DataView dvLinkedItemKey = new DataView(dtLinkDataTable, "", strItemKeyField, DataViewRowState.CurrentRows);
                    DateTime st = DateTime.Now;

                    // The loop runs backwards so removing a row cannot shift rows that have not
                    // been visited yet. The view is sorted on ITEM_KEY, which is what lets Find
                    // search by that key.
                    for (int i = dtAvailableDataTable.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dvLinkedItemKey.Find(DornenoGlobal.ConvertNullAndTrim(dtAvailableDataTable.Rows[i][strItemKeyField])) > -1)
                        {
                            dtAvailableDataTable.Rows[i].Delete();
                        }
                    }
                    // Rows marked deleted are only removed from the table here, before it is
                    // serialized.
                    dtAvailableDataTable.AcceptChanges();
                }

                if (sAdminContainer.StartsWith("AVAILABLE_"))
                {
                    // The first element echoes the requested container name and the second holds
                    // its XML.
                    ret = new String[2] { sAdminContainer, QuanoBexGlobal.DataTableToXml(dtAvailableDataTable) };
                }
                else
                {
                    ret = new String[2] { sAdminContainer, QuanoBexGlobal.DataTableToXml(dtLinkDataTable) };
                }
                return ret;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // An exception gives null, the same as a rejected token.
            return null;
        }

        [System.Web.Services.WebMethod]
        public String AddItemsToAdminContainer(string sToken, string sItemKey, string sRelItemType, string sRelType, bool bIsParent, string sAdminContainer, string sItems, string sListType)
        {
            // Returned for every outcome; it only gets content for the PROFILEUSERS list type.
            String failedLinkingList = String.Empty;
            try
            {
                if (!InitAndAuthorizeApp(sToken)) return failedLinkingList;

                XmlDocument xd = DornenoGlobal.CreateXmlDocument(sItems, true, true);
                DornenoListProvider ListProvider = DornenoListProvider.CreateSelectionListProvider(sListType, m_App, sItemKey, sRelType, sRelType, true);

                // For user roles the link is made with IsParent false; this is set back to true
                // below, before the count query.
                if (sRelType == "USERROLE")
                {
                    ListProvider.IsParent = false;
                }

                bool isLinked = false;
                // A LINKED_ container sets the flag passed to HandleLinkUnlink; any other
                // container name clears it.
                isLinked = sAdminContainer.StartsWith("LINKED_");
                ListProvider.HandleLinkUnlink(xd.DocumentElement, isLinked);
                if (String.Compare(sListType, "PROFILEUSERS") == 0)
                {
                    failedLinkingList = ListProvider.FailedLinkingList;
                }
                if (String.Compare(sRelType, "USERROLE") == 0)
                {
                    ListProvider.IsParent = true;
                    ListProvider.AdminContainer = "LINKEDITEMS";
                    DataTable tmp = ListProvider.GetData();
                    if (tmp != null)
                    {
                        int linkedCount = tmp.Rows.Count;
                        // && binds tighter than ||, so the roles timestamp is set when exactly one
                        // link remains after a LINKED_ call, or none remains after an AVAILABLE_
                        // call.
                        if (sAdminContainer.StartsWith("LINKED_") && linkedCount == 1 || sAdminContainer.StartsWith("AVAILABLE_") && linkedCount == 0)
                        {
                            m_App.Item.SetItemTimeStamp("ROLES");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return failedLinkingList;
        }
        #endregion
    }
}
