using System;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Lists the Excel overview reports kept under the RPTEXCEL parent, one row per report with its
    /// key and title.
    /// </summary>
    class DornenoListProviderExcelOverviews : DornenoListProvider
    {
        #region DornenoListProvider_Overrides

        /// <summary>
        /// Returns the profile for this list provider
        /// </summary>
        /// <returns></returns>
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] aProfile = new FieldInfo[]
            {
                new FieldInfo("TEXT1", Resources.LoadString("LIST_COLUMNHEADER_EXCELOVERVIEWS_TEXT1"), "", "TEXT1", 255, 50)
            };
            return aProfile;
        }

        /// <summary>
        /// Gets the data for this list provider
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            try
            {
                StringBuilder sbSelect = new StringBuilder();
                bool bHasAdminContainerFilter = false;

                // Prepare the select statement
                sbSelect.Append("SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE IT_PARENT_KEY='RPTEXCEL' AND ITEMTYPE_KEY='EXCELREPORT' AND ITEM_DELETED IS NULL");
                // Only reports whose SUBJECT1 ends in .xlsx are listed; the upper-casing lets the
                // uppercase pattern match any casing where the database compares case-sensitively.
                sbSelect.Append(" AND " + m_App.DataConn.UpperWhenNeeded("SUBJECT1") + " LIKE '%.XLSX'");

                // Admin Level diversions
                HandleAdminLevel(sbSelect, "ITEM_KEY", m_App.User.AdminLevel, ref bHasAdminContainerFilter);

                // Handle the filter, sort and container
                HandleFilterSortAndContainer(sbSelect, true);

                // Query the database
                DataSet oDataSet = new DataSet();
                // Any failure in building or running the query is only traced, and the caller then
                // gets null instead of an exception.
                m_App.DataConn.SqlQuery(sbSelect.ToString(), oDataSet, "ExcelOverview", Db.Index.SEARCH);

                // Return the data
                if (oDataSet.Tables.Count > 0)
                {
                    return oDataSet.Tables[0];
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// Returns the number children for this list provider
        /// </summary>
        /// <returns></returns>
        public override int CountChildren(string sAdminContainerKey)
        {
            // A blank or whitespace-only key counts all reports under RPTEXCEL; a null key throws
            // here, since Trim is called on it.
            if (sAdminContainerKey.Trim().Length == 0)
            {
                return m_App.Item.CountChildren("RPTEXCEL", "EXCELREPORT", false);
            }
            else
            {
                return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
            }
        }

        /// <summary>
        /// Gets the parent key
        /// </summary>
        public override string ParentKey
        {
            get
            {
                return "RPTEXCEL";
            }
        }

        /// <summary>
        /// Gets the default sort field
        /// </summary>
        public override string SortField
        {
            get
            {
                // Falls back to TEXT1 when no sort field has been set, so the query always has a
                // column to sort on.
                m_sSortField = base.SortField;

                if (m_sSortField.Length <= 0)
                {
                    m_sSortField = "TEXT1";
                }

                return m_sSortField;

            }
            set
            {
                base.SortField = value;
            }
        }
        #endregion
    }
}
