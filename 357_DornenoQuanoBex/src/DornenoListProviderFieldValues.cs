using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;
using System.Text.RegularExpressions;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Lists distinct values of one ITEM column under a parent, or the full names of all users when
    /// the parent is USERMENU.
    /// </summary>
    class DornenoListProviderFieldValues : DornenoListProvider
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
                new FieldInfo("DESCRIPTION", Resources.LoadString("LIST_COLUMNHEADER_ADMINLEVELS_TEXT1"), "", "DESCRIPTION", 255, 50)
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
                // Parameter 0 is the parent key and parameter 1 the column name whose values are
                // listed.
                string sParent = GetParameter(0);
                string sKeyName = GetParameter(1);

                DataSet oDataSet = new DataSet();

                StringBuilder sbSelect = new StringBuilder();

                // in this case need to get ALL users and get their full name as distinct, not via the field provider
                if (string.Compare(sParent, "USERMENU", true) == 0)
                {
                    // concatenate all fields
                    // Prepare the select statementS
                    sbSelect.Append("SELECT FIRSTNAME, PREFIX, SURNAME, '' AS FULLNAME FROM ITEM WHERE IT_PARENT_KEY='USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND (BOL6 <> '1' OR BOL6 IS NULL) ");
                    // atention! we need to exclude the users that are not logged on to this profile (BOL6 = '1')

                    sbSelect.Append(" ORDER BY " + m_App.DataConn.UpperWhenNeeded(m_App.Config.UserSortOrder));

                    // The compare is case-insensitive, so "usermenu" takes this path too.
                    m_App.DataConn.SqlQuery(sbSelect.ToString(), oDataSet, "ITEM", Db.Index.SEARCH);

                    if (oDataSet != null && oDataSet.Tables.Count > 0)
                    {
                        DataTable dtTable = oDataSet.Tables[0];

                        for (int i = 0; i < dtTable.Rows.Count; i++)
                        {
                            DataRow drDataRow = dtTable.Rows[i];

                            // fill the fullname
                            drDataRow["FULLNAME"] = DornenoUser.GetFullNameFromDataRow(m_App, drDataRow);
                        }

                        // After the full names are built, the name parts are dropped so only one
                        // column is left, renamed to the requested key name.
                        oDataSet.Tables[0].Columns.Remove("FIRSTNAME");
                        oDataSet.Tables[0].Columns.Remove("PREFIX");
                        oDataSet.Tables[0].Columns.Remove("SURNAME");

                        oDataSet.Tables[0].Columns["FULLNAME"].ColumnName = sKeyName;
                        // Accepting changes marks the filled names as unchanged, so they are not
                        // treated as edits later.
                        oDataSet.Tables[0].AcceptChanges();

                        return oDataSet.Tables[0];
                    }

                    return null;
                }

                // Only plain column names may be used in the select statement
                if (sKeyName == null || !Regex.IsMatch(sKeyName, "^[A-Za-z0-9_]+$"))
                {
                    // The column name is put straight into the SQL text, so anything other than
                    // letters, digits and underscores returns null instead of querying.
                    return null;
                }

                // Prepare the select statement
                sbSelect.Append("SELECT DISTINCT " + sKeyName + " FROM ITEM WHERE IT_PARENT_KEY = " + m_App.DataConn.SqlEncode(sParent)
                    + " AND ITEM_DELETED IS NULL AND (BOL1 = '0' OR BOL1 IS NULL)");

                // Items with BOL1 set to '1' are left out of the distinct values.
                HandleFilterSortAndContainer(sbSelect, true);

                m_App.DataConn.SqlQuery(sbSelect.ToString(), oDataSet, "ITEM", Db.Index.SEARCH);

                if (oDataSet.Tables.Count > 0)
                {
                    return oDataSet.Tables[0];
                }
              
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// Gets the default sort field
        /// </summary>
        public override string SortField
        {
            get
            {
                m_sSortField = base.SortField;

                if (m_sSortField.Length <= 0)
                {
                    m_sSortField = "DESCRIPTION";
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
