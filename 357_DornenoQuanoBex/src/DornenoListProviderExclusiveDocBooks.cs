/*
 * Lists the document-type containers linked to an admin container through active FOLDEXCLDOCBOOK
 * relations, for an editable grid. GetData takes the container key from the first parameter and
 * joins ITEMREL, ITEM and ITEMPROFILE. It then rewrites each row's profile columns into one
 * key/value XML pair and adds a LOCKED flag. GetProfile's field names match the columns the query
 * returns.
 */
using System;
using Dorneno.GaltaNia;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
    class DornenoListProviderExclusiveDocBooks : DornenoListProvider
    {
        #region DornenoListProvider_Overrides

        /// <summary>
        /// Returns the profile for this list provider
        /// </summary>
        /// <returns></returns>
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] aProfile = null;
            try
            {
                // Three columns: a delete marker, the editable type name, and the profile name,
                // which is editable as a dropdown and link.
                aProfile = new FieldInfo[3];
                aProfile[0] = new FieldInfo("DELETE", "", "[DELETE]", "", 10, 2);
                aProfile[1] = new FieldInfo("TEXT1", Resources.LoadString("DOCUMENT_TYPES"), "[EDIT]", "TEXT1", 255, 40);
                aProfile[2] = new FieldInfo("PROFILE_NAME", Resources.LoadString("MENU_APP_MANAGEMENT_ITEMPROFILES"), "[EDIT][DROPDOWN][LINK][BOOKLINK]", "PROFILE_NAME", 255, 60);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return aProfile;
        }

        /// <summary>
        /// Gets the data for this list provider
        /// </summary>
        /// <returns></returns>
        public override DataTable GetData()
        {
            DataTable oDataTable = null;
            try
            {
                // our own parameter
                string sAdminContainerKey = GetParameter(0);


                // With no container key, no query runs and oDataTable stays null, which is still
                // handed to GetDataTableWithChangesToBePreserved.
                if (!string.IsNullOrEmpty(sAdminContainerKey))
                {

                    // Prepare the select statementS
                    StringBuilder sbSelect = new StringBuilder();
                    // Placeholder shown when a row's profile name is null: the loaded "NONE"
                    // string with its first letter upper-cased, inside angle brackets.
                    string sValue = "<" + DornenoGlobal.FirstUpper(m_App.LoadString("NONE")) + ">";

                    //get profile name and key for each document type
                    sbSelect.Append("SELECT I.ITEM_KEY, I.TEXT1, " + m_App.DataConn.IsNull("P.PROFILE_NAME", sValue, true) + " AS PROFILE_NAME ,P.ITEMPROFILE_KEY AS PROFILE_KEY");
                    sbSelect.Append(" FROM ITEMREL R, ITEM I, ITEMPROFILE P");
                    sbSelect.Append(" WHERE R.PARENT_KEY=" + m_App.DataConn.SqlEncode(sAdminContainerKey) + " AND R.CHILD_TYPE='CONTAINER'");
                    sbSelect.Append(" AND R.CHILD_KEY = I.ITEM_KEY");
                    sbSelect.Append(" AND R.RELTYPE_KEY = 'FOLDEXCLDOCBOOK' AND R.ITEMREL_DELETED IS NULL");
                    // This is an inner join, so items whose ITEMPROFILE_KEY2 matches no profile
                    // row are left out entirely rather than shown with the placeholder.
                    sbSelect.Append(" AND I.ITEMPROFILE_KEY2 = P.ITEMPROFILE_KEY");
                    sbSelect.Append(" AND I.ITEM_DELETED IS NULL ORDER BY I.TEXT1");

                    // Query the database
                    DataSet oDataSet = new DataSet("ITEM");

                    m_App.DataConn.SqlQuery(sbSelect.ToString(), oDataSet, "ITEM", Db.Index.ADMINISTRATION);

                    if (oDataSet.Tables.Count > 0)
                    {
                        oDataTable = oDataSet.Tables["ITEM"];
                        // The column is added before the loop because every row gets a LOCKED
                        // value assigned below.
                        oDataTable.Columns.Add("LOCKED", typeof(string));
                        foreach (DataRow oRow in oDataTable.Rows)
                        {
                            // For PROFILE_KEY "K1" and PROFILE_NAME "Invoice" this yields
                            // <KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='K1'  VALUE='Invoice'
                            // /></KEY_VALUE_PAIRS>, and only the value is XML-encoded.
                            string sProfileValue = "<KEY_VALUE_PAIRS><KEY_VALUE_PAIR KEY='" + DornenoGlobal.ConvertNullAndTrim( oRow["PROFILE_KEY"]) +
                                "'  VALUE='" + DornenoGlobal.XmlEncode(DornenoGlobal.ConvertNullAndTrim(oRow["PROFILE_NAME"])) + "' /></KEY_VALUE_PAIRS>";

                            // The "as" cast gives null when the cached object is not an
                            // IGaltaNiaContainer, and that null is passed on to the mapping check.
                            IGaltaNiaContainer oItemFiled = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(oRow["ITEM_KEY"]),
                                m_App, "CONTAINER") as IGaltaNiaContainer;

                            // PROFILE_NAME is overwritten only after PROFILE_KEY and the original
                            // name have been read for the XML pair.
                            oRow["PROFILE_NAME"] = sProfileValue;
                            // LOCKED is "1" when the item key is mapped in the ZTC data set,
                            // otherwise "0".
                            oRow["LOCKED"] = m_App.Item.MappedInZtcDataSet("document", "itemkey", DornenoGlobal.ConvertNullAndTrim(oRow["ITEM_KEY"]), oItemFiled, true) ? "1" : "0";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // After a failure mid-loop, rows already rewritten stay rewritten in the returned
                // table.
                Trace.WriteLine(e);
            }
            return GetDataTableWithChangesToBePreserved(oDataTable);
        }

        /// <summary>
        /// Gets the default sort field
        /// </summary>
        public override string SortField
        {
            get
            {
                m_sSortField = base.SortField;

                if (string.IsNullOrEmpty(m_sSortField))
                {
                    m_sSortField = "TEXT1";
                }
                // The fallback to TEXT1 is stored in the field, and the field is what gets
                // returned, so an empty sort field becomes TEXT1.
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
