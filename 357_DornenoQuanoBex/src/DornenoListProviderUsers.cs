/*
 * Lists user accounts, which are the USRINFO items under USERMENU. GetData first deletes the users
 * created by the current user that still have no user name (TEXT7). It then selects the users with
 * flag columns that SqlBit derives from BOL6 and NUM5, and can filter by profile through the
 * USERPROFILE_USER link table, restrict by admin level and apply the shared filter, sort and
 * container handling. Finally it fills PROFILE_NAME in each row from the linked profile keys and
 * the cached UserProfiles map. When the sort field is PROFILE_NAME, it sorts in memory.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;


namespace Dorneno.QuanoBex
{
    class DornenoListProviderUsers : DornenoListProvider
    {
    
        internal override FieldInfo[] GetProfile()
        {
            return new FieldInfo[] 
                { 
                    new FieldInfo("USERNAME", Resources.LoadString("LIST_COLUMNHEADER_USERS_TEXT7"), "", "TEXT7", 255, 26), 
                    new FieldInfo("SURNAME", Resources.LoadString("LIST_COLUMNHEADER_USERS_SURNAME"), "", "SURNAME", 255, 35), 
                    new FieldInfo("PREFIX", Resources.LoadString("LIST_COLUMNHEADER_USERS_PREFIX"), "", "PREFIX", 50, 10), 
                    new FieldInfo("FIRSTNAME", Resources.LoadString("LIST_COLUMNHEADER_USERS_FIRSTNAME"), "", "FIRSTNAME", 255, 25),
                    new FieldInfo("ENABLED", Resources.LoadString("LIST_COLUMNHEADER_USERS_ENABLED"), "[BF:1]", m_App.DataConn.SqlBit("BOL6", (int)DornenoGlobal.ItemBol6.Enabled, true), 3, 12),
                    new FieldInfo("DDWEUSER", Resources.LoadString("LIST_COLUMNHEADER_USERS_DDWEUSER"), "[BF:1]", m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.Dossierbuilder), 3, 12),
                    new FieldInfo("DDWEVIEWCLIENT", Resources.LoadString("LIST_COLUMNHEADER_USERS_DDWEVIEWCLIENT"), "[BF:2]", m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.MideTecViewer), 3, 12),
                    new FieldInfo("DECOSDIRECT", Resources.LoadString("LIST_COLUMNHEADER_USERS_DECOSDIRECT"), "[BF:4]", m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.DornenoDirect), 3, 12),
                    new FieldInfo("DDWEBULKSCANUSER", Resources.LoadString("LIST_COLUMNHEADER_USERS_DDWEBULKSCANUSER"), "[BF:32]", m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.MideTecBulkScanner), 3, 12),
                    new FieldInfo("PROFILE_NAME", Resources.LoadString("LIST_COLUMNHEADER_USERS_PROFILE_NAME"), "[FILTERDROPDOWN]", "TEXT6", 255, 45)
                };
        }

        public override DataTable GetData()
        {
            DataSet ds = new DataSet();
            try
            {
                //Remove users created by the current user that never got a user name
                m_App.DataConn.SqlQuery("SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY='USERMENU' AND ITEMTYPE_KEY='USRINFO' AND TEXT7 IS NULL AND ITEM_DELETED IS NULL AND ITEM_CREATED_BY=" + m_App.DataConn.SqlEncode(m_App.User.UserName), ds, "USERS", Dorneno.DornenoApp.Db.Index.Filtering);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Only keys that resolve to an IGaltaNiaUser are deleted. Other keys are
                        // skipped.
                        IGaltaNiaUser user = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(DornenoGlobal.ConvertNullAndTrim(dr[0]), m_App, "USRINFO") as IGaltaNiaUser;
                        if (user != null)
                        {
                            user.DeleteItem();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex); 
            }

            try
            {

                StringBuilder sbSql = new StringBuilder();
                bool bInit = false;

                // PROFILE_NAME is selected as an empty literal and filled row by row after the
                // query runs. DSPUSER and EMAIL1 are selected although GetProfile has no column
                // for them.
                sbSql.Append("SELECT ITEM_KEY, TEXT7 AS USERNAME, SURNAME, PREFIX, FIRSTNAME, " +
                            m_App.DataConn.SqlBit("BOL6", (int)DornenoGlobal.ItemBol6.Enabled, true) + " AS ENABLED, " +
                            m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.Dossierbuilder) + " AS DDWEUSER, " +
                            m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.MideTecViewer) + " AS DDWEVIEWCLIENT, " +
                            m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.DornenoDirect) + " AS DECOSDIRECT, " +
                            m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.DocumentScanning) + " AS DSPUSER , " +
                            m_App.DataConn.SqlBit("NUM5", (int)DornenoGlobal.UserType.MideTecBulkScanner) + " AS DDWEBULKSCANUSER, " +
                            "'' AS PROFILE_NAME, EMAIL1 FROM ITEM ");
                //Check for profile as filter argument and the necessary conditions
                bool filterOnProfile = String.Compare(ListType, "USERS", true) == 0 && m_App.Config.UseUserProfileUserTable && Filter.FilterSql.Contains("TEXT6");
                
                // The profile filter uses the link table only when the list type is USERS,
                // UseUserProfileUserTable is set, and the filter SQL mentions TEXT6. In that case
                // the join replaces the TEXT6 condition.
                if (filterOnProfile) 
                {
                    sbSql.Append(", USERPROFILE_USER ");
                }

                sbSql.Append("WHERE IT_PARENT_KEY='USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL");

                if (filterOnProfile)
                {
                    // The profile key is read from FilterValues at the index that TEXT6 has in
                    // FilterFields. TEXT6 is then removed so that HandleFilterSortAndContainer
                    // does not also apply it, so the removal must happen before that call.
                    string sPfFilter = Filter.FilterValues[Array.IndexOf(Filter.FilterFields, "TEXT6")];
                    sbSql.Append(" AND USERPROFILE_USER.USERPROFILE_KEY=" + m_App.DataConn.SqlEncode(sPfFilter) + " AND ITEM.ITEM_KEY=USERPROFILE_USER.USER_KEY");
                    Filter.RemoveFilter("TEXT6");
                }

                HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bInit);
                HandleFilterSortAndContainer(sbSql, true);
                
                ds = new DataSet();
                m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "USERS", Dorneno.DornenoApp.Db.Index.Filtering);
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each row calls GetLinkedUserProfileKeys once, and ResolveUserProfiles
                        // turns the returned keys into names.
                        dr["PROFILE_NAME"] = ResolveUserProfiles(m_App.User.GetLinkedUserProfileKeys(DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])));
                    }
                    // PROFILE_NAME has no value in SQL, so sorting on it happens here through the
                    // DataView, which returns a new sorted table.
                    if (String.Compare(SortField, "PROFILE_NAME", true) == 0)
                    {
                        dt.DefaultView.Sort = "PROFILE_NAME" + (SortDescending ? " DESC" : "");
                        return dt.DefaultView.ToTable();
                    }
                    return dt;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// Derive the parent key of SubLevel(mandatory) provider class against which filters to be applied
        /// </summary>
        public override string ParentKey
        {
            get { return "USERMENU"; }
        }

        /// <summary>
        /// Count the total number of datarows that is supposed to come under the given admincontaianer.
        /// </summary>
        /// <param name="sAdminContainerKey">AdminKey/Empty.</param>
        /// <returns></returns>
        public override int CountChildren(string sAdminContainerKey)
        {
            // A blank or whitespace-only key counts every USRINFO child of USERMENU.
            if (sAdminContainerKey.Trim().Length == 0)
            {
                return m_App.Item.CountChildren("USERMENU", "USRINFO");
            }
            else
            {
                return m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, false);
            }
        }

        /// <summary>
        /// An empty key list gives the default profile name. A pipe-separated list gives the known
        /// names joined by "; ", so "P1|P2" with names A and B gives "A; B". Keys not found in the
        /// map add no name. Any exception returns an empty string.
        /// </summary>
        private string ResolveUserProfiles(String sProfileKeys)
        {
            try
            {
                if (sProfileKeys.Length == 0)
                {
                    return m_App.LoadString("DEFAULTUSERPROFILE");
                }
                if (sProfileKeys.IndexOf("|") != -1)
                {
                    string sName = "";
                    string[] sProKeys = sProfileKeys.Split('|');

                    for (int i = 0; i < sProKeys.Length; i++)
                    {
                        if (sName.Length > 0)
                        {
                            sName = sName + "; ";
                        }
                        if (UserProfiles[sProKeys[i]] != null)
                        {
                            sName = sName + UserProfiles[sProKeys[i]].ToString();
                        }

                    }
                    return sName;
                }
                else
                {
                    if (UserProfiles[sProfileKeys] != null)
                    {
                        return UserProfiles[sProfileKeys].ToString();
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        private Hashtable m_htUserProfiles;
        /// <summary>
        /// The map is built once for each provider instance, from every USERPROFILE row, with
        /// PROFILE1 mapped to the localized default profile name. If building it fails, for example
        /// on a repeated key, the error is traced and whatever was added stays cached without a
        /// retry.
        /// </summary>
        private Hashtable UserProfiles
        {
            get
            {
                if (m_htUserProfiles == null)
                {
                    m_htUserProfiles = new Hashtable();
                    try
                    {
                        DataSet ds = new DataSet();
                        m_App.DataConn.SqlQuery("SELECT USERPROFILE_KEY, PROFILE_NAME FROM USERPROFILE", ds, "USERPROFILE");
                        if (ds.Tables.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                if (DornenoGlobal.ConvertNullAndTrim(dr["USERPROFILE_KEY"]) == "PROFILE1")
                                {
                                    m_htUserProfiles.Add("PROFILE1", m_App.LoadString("DEFAULTUSERPROFILE"));
                                }
                                else
                                {
                                    m_htUserProfiles.Add(DornenoGlobal.ConvertNullAndTrim(dr["USERPROFILE_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["PROFILE_NAME"]));
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }

                }
                return m_htUserProfiles;
            }
        }
        public override string SortField
        {
            get
            {
                // The base value is copied into m_sSortField, and an empty value becomes SURNAME.
                m_sSortField = base.SortField;
                if (m_sSortField.Length <= 0)
                    m_sSortField = "SURNAME";
                return m_sSortField;
            }
            set
            {
                base.SortField = value;
            }
        }
 	
    }
}
