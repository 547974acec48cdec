/*
 * Lets an admin mark each entry of a destruction list as selected or retained. Page_Load reads the
 * list's parent key, child type and relation type from the query string and configures the
 * dbtDestructionList book table with them. It then applies any pending check changes. The browser
 * reports checked and unchecked item keys in two hidden fields. UpdateDestructionList writes them
 * to the list item as SELECTED or RETAINED and then empties both fields.
 */
using System;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using System.Diagnostics;
using System.Web.UI.WebControls;
using System.Web.UI;
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex.Orm;

namespace QuanoBex
{
    public partial class DestructionAdjustments : AdminBasePage
    {
        /// <summary>
        /// Stay empty when the matching query value is missing or empty; GetDataFromQuerystring
        /// fills them on each load.
        /// </summary>
        private string m_sParentKey = string.Empty;
        private string m_sChildType = string.Empty;
        private string m_sRelType = string.Empty;

        string m_sCheckedItemKeys = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Sets the admin flag on the shared application object before the standard header tags
            // and scripts are written.
            Dorneno.TorraDex.CommonShared.DornenoApp.IsAdminApp = true;
            Common.WriteStandardHtmlHeaderTags();
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");

            // Must run before the table setup below, which copies the three fields it fills into
            // dbtDestructionList.
            GetDataFromQuerystring();

            dbtDestructionList.MaxRows = 30;
            dbtDestructionList.ShowTitle = false;
            // Names the session entry the table uses for its item keys.
            dbtDestructionList.ItemKeysSessionKey = "DestructionListItems";
            dbtDestructionList.AllowRowClickForCheckbox = true;

            dbtDestructionList.BookKey = m_sParentKey;
            dbtDestructionList.ItemType = m_sChildType;
            dbtDestructionList.ItemRelType = m_sRelType;

            // Runs on every load; when both hidden fields are empty, as on a plain first request,
            // nothing is written.
            UpdateDestructionList();
        }

        public void UpdateDestructionList()
        {
            // Each field holds its keys as one string, passed unchanged to the list item.
            string sCheckedItemKeys = hdnCheckedItemKeys.Value;
            string sUnCheckedItemKeys = hdnUnCheckedItemKeys.Value;
            
            // The list item is loaded only when at least one field has content; both updates then
            // run even if one string is empty.
            if (sCheckedItemKeys.Length > 0 || sUnCheckedItemKeys.Length > 0)
            {
                IGaltaNiaDestructionList destructionListItem = GaltaNia.GetIGaltaNiaFromKey(m_sParentKey, DornenoApp, "DESTRUCTIONLIST") as IGaltaNiaDestructionList;
                destructionListItem.UpdateDestructionList(sCheckedItemKeys, "SELECTED");
                destructionListItem.UpdateDestructionList(sUnCheckedItemKeys, "RETAINED");

                // Clear
                hdnCheckedItemKeys.Value = string.Empty;
                hdnUnCheckedItemKeys.Value = string.Empty;
            }
        }

        /// <summary>
        /// An exception is traced and swallowed, so any value not yet read stays at its empty
        /// default.
        /// </summary>
        private void GetDataFromQuerystring()
        {
            string sValue = string.Empty;
            try
            {
                // Get ParentKey from querystring

                sValue = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ParentKey"]);
                if (!string.IsNullOrEmpty(sValue))
                {
                    m_sParentKey = sValue;
                }

                // Get ChildType from querystring

                sValue = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ChildType"]);
                if (!string.IsNullOrEmpty(sValue))
                {
                    m_sChildType = sValue;
                }

                // Get RelType from querystring

                sValue = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["RelType"]);
                if (!string.IsNullOrEmpty(sValue))
                {
                    m_sRelType = sValue;
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
