/*
 * Supplies the data tables and link operations behind admin selection lists. Two list providers
 * override GetData and HandleLinkUnlink: one lists user roles, the other lists users of a user
 * profile, and both link or unlink users sent as XML child nodes inside one audit transaction per
 * batch. DornenoTableValues builds SQL over ITEM rows whose IT_PARENT_KEY names a lookup table,
 * returning either the level headings of a TABLEMENU entry or the values at one level filtered by
 * the chosen higher levels. EvtaDorlate reads and saves the relations between a template and item
 * profiles or containers, marking rows CHECKED where the template is available. Most public
 * methods catch and trace exceptions and then return null, false or partial results instead of
 * throwing.
 */
using System;
using System.Text;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using GaltaNiaUser = Dorneno.GaltaNias.OGaltaNiaUser;
using Db = Dorneno.DornenoApp.Db;
using GaltaNiaContainer = Dorneno.GaltaNias.OGaltaNiaContainer;
using GaltaNiaTemplate = Dorneno.GaltaNias.OGaltaNiaTemplate;

namespace Dorneno.QuanoBex
{
	#region DornenoSelectionListProviderUserUserRoles
	/// <summary>
	/// Lists the USRROLE items stored under the ROLES parent and links or unlinks users to the role
	/// held in ItemKey through the USERROLE relation.
	/// </summary>
	internal class DornenoSelectionListProviderUserUserRoles : DornenoListProviderUserRoles
	{
		/// <summary>
		/// Item on which the "new" or "edit" admin call was started
		/// </summary>
		private Dorneno.GaltaNia.IGaltaNia m_diItem;
		/// <summary>
		/// Loads the item lazily from ItemKey, and only when ItemKey is non-empty and m_App is set;
		/// until then it returns null, and because only a non-null result is cached, a failed load
		/// is retried on the next read.
		/// </summary>
		private GaltaNia.IGaltaNia Item
		{
			get
			{
				if (m_diItem == null && ItemKey.Length > 0 && this.m_App != null)
				{
					m_diItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, this.m_App);
				}
				return m_diItem;
			}
		}
		
		/// <summary>
		/// Set a filter to be able to start a search inside a datagrid 
		/// </summary>
		/// <returns></returns>
		public override System.Data.DataTable GetData()
		{
			// In the linked-items view the query is limited to the role keys related to Item; in
			// any other view no key limit is added, so every non-deleted role under ROLES is
			// listed. If the query yields no table the result is null, and if an exception is
			// thrown the empty DataTable created here is returned.
			StringBuilder sbSql = new StringBuilder();
			string LinkKeys = string.Empty;
			System.Data.DataTable dt = new System.Data.DataTable();
			try
			{
				//Start filter
				if (AdminContainer == LINKED_ITEMS)
				{
					string[] strLinkedUserRoleKeys = Item.GetRelItemKeys("USRROLE", "USERROLE", false);
					if (strLinkedUserRoleKeys != null && strLinkedUserRoleKeys.Length > 0)
					{
						// Single quotes inside keys are doubled and the keys are joined with
						// "','"; for keys A and B'C this gives A','B''C, which the IN (' … ')
						// wrapper below turns into IN ('A','B''C').
						LinkKeys = string.Join("','", strLinkedUserRoleKeys.Select(k => k == null ? k : k.Replace("'", "''")));
					}
					if (LinkKeys.Length == 0)
					{
						LinkKeys = "DUMMY"; //prevent selection of every item!
					}
				}              
              
				DataSet dsRoles = new System.Data.DataSet();

				sbSql.Append("SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE IT_PARENT_KEY = 'ROLES' AND ITEMTYPE_KEY = 'USRROLE' AND ITEM_DELETED IS NULL");
				// After the branch above LinkKeys is non-empty exactly in the linked-items view,
				// so the IN clause is added only there.
				if (LinkKeys.Length > 0)
				{
					sbSql.Append(" AND ITEM_KEY IN ('");
					sbSql.Append(LinkKeys);
					sbSql.Append("')");
				}

				// Runs after all fixed WHERE conditions are in place, so whatever it appends comes
				// after them.
				HandleFilterSortAndContainer(sbSql, true);

				m_App.DataConn.SqlQuery(sbSql.ToString(), dsRoles, "USERROLES", DornenoApp.Db.Index.ITEM_I01);

				if (dsRoles.Tables.Count > 0)
				{
					dt = dsRoles.Tables[0];
				}
				else
				{
					dt = null;
				}
			}
			catch (System.Exception Syex)
			{
				System.Diagnostics.Trace.Write(Syex);
			}

			return dt;
		}
		/// <summary>
		/// Handle link/unlink from one side to another
		/// </summary>
		/// <param name="xn"></param>
		/// <param name="bLink"></param>
		public override void HandleLinkUnlink(XmlNode xn, bool bLink)
		{
			try
			{
				string sUserKey = string.Empty;
				// The audit transaction is opened before any link change so every change in the
				// loop lands in one audit record; if a link throws, the catch commits the changes
				// made so far.
				m_App.Audit.Data.StartAuditTransaction(ItemKey, "USERROLE");
				// Each child node must carry a "key" attribute holding a user key; a node without
				// one throws out of the loop, so later nodes are not processed.
				foreach (XmlNode xnWebUser in xn.ChildNodes)
				{
					sUserKey = DornenoGlobal.ConvertNullAndTrim(xnWebUser.Attributes.GetNamedItem("key").Value);

					// Every node produces one audit entry after its link or unlink, recording the
					// role's TEXT7 value, the action name and the user key.
					if (bLink)
					{
						Item.LinkItemByKey(sUserKey, "USERROLE", true);
					}
					else
					{
						Item.UnlinkItemByKey(sUserKey, "USERROLE", true);
					}

					//audit
					m_App.Audit.Data.AddAuditData("UserRole", DornenoGlobal.ConvertNullAndTrim(Item.ItemDataRow["TEXT7"]), (bLink == true ? "LinkUser" : "UnlinkUser"), sUserKey);
				}

				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch (System.Exception Syex)
			{
				System.Diagnostics.Trace.WriteLine(Syex);
				// The inner try swallows a failed commit as well, so the method does not rethrow.
				try { m_App.Audit.Data.CommitAuditTransaction(null); } catch (System.Exception) { }
			}
		}
		public DornenoSelectionListProviderUserUserRoles() { }
	}
	#endregion /-----------------------------------------------------------------=( DornenoSelectionListProviderUserUserRoles listprovider )=----
	
	/// <summary>
	/// Reads lookup-table values stored as ITEM rows whose IT_PARENT_KEY is the table key; it holds
	/// only the App connection it is given.
	/// </summary>
	public class DornenoTableValues
    {
        Dorneno.DornenoApp.App m_App;
        public DornenoTableValues(Dorneno.DornenoApp.App mApp)
        {
            m_App = mApp;

        }

        /// <summary>
        /// Uses level 1 with no chosen higher levels, which returns the TEXT1 values of the table
        /// ordered by TEXT1.
        /// </summary>
        public System.Data.DataTable GetTableValues(string sTableKey)
        {
            return GetTableValues(sTableKey, 1, string.Empty);
        }

        /// <summary>
        /// sLevelList is a pipe-separated list of the values already chosen for the levels above
        /// iLevel; for the TABLEMENU key its first entry instead names the menu row whose headings
        /// are wanted.
        /// </summary>
        public System.Data.DataTable GetTableValues(string sTableKey, int iLevel, string sLevelList)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                System.Data.DataSet ds = new System.Data.DataSet();
                // Splitting an empty string gives one empty element, so arrLevels[0] exists even
                // when no levels are chosen.
                string[] arrLevels = sLevelList.Split('|');


                // The comparison ignores case. For TABLEMENU, each non-empty TEXTi column (i from
                // 1 to 9) of the matching row becomes one row with LEVEL_NUM i and LEVEL_DESC "i -
                // value"; TEXT1 "Country" and TEXT2 "City" give "1 - Country" and "2 - City".
                if(string.Compare(sTableKey, "TABLEMENU", true) == 0)
                {
                    sb.Append("SELECT ITEM_KEY, NUM1, TEXT1, TEXT2, TEXT3, TEXT4, TEXT5, TEXT6, TEXT7, TEXT8, TEXT9 ");
                    sb.Append(" FROM ITEM WHERE IT_PARENT_KEY = 'TABLEMENU' AND TEXT1 = " + m_App.DataConn.SqlEncode(arrLevels[0]));
                    // Rows whose BOL1 is set to anything but '0' are left out; the value branch
                    // below applies the same filter.
                    sb.Append(" AND ITEM_DELETED IS NULL AND (BOL1 IS NULL OR BOL1='0' )");

                    // Only the first matching row is used.
                    System.Data.DataRow drLevel = m_App.DataConn.SqlFirstRow(sb.ToString(), Dorneno.DornenoApp.Db.Index.ITEM_I01);
                    System.Data.DataTable dtLevels = new System.Data.DataTable();
                    dtLevels.Columns.Add("LEVEL_NUM", typeof(string));
                    dtLevels.Columns.Add("LEVEL_DESC", typeof(string));
                    for (int i = 1; i < 10; i++)
                    {
                        if (DornenoGlobal.ConvertNullAndTrim(drLevel["TEXT" + i.ToString()]).Length > 0)
                        {
                            System.Data.DataRow dr = dtLevels.NewRow();

                            dr["LEVEL_NUM"] = i; 
                            dr["LEVEL_DESC"] = i.ToString() + " - " + DornenoGlobal.ConvertNullAndTrim(drLevel["TEXT" + i.ToString()]);

                            dtLevels.Rows.Add(dr);

                        }

                    }
                    // With a single heading the table is returned empty, so the caller gets no
                    // level choice when only one level exists.
                    if(dtLevels.Rows.Count == 1)
                    {
                        dtLevels.Rows[0].Delete();
                    }
                    // AcceptChanges is what removes the deleted row from Rows; without it the row
                    // would stay in the table with RowState Deleted.
                    dtLevels.AcceptChanges();

                    return dtLevels;

                    
                }
                else
                {
                    // For key T, iLevel 3 and sLevelList "A|B", the statement becomes SELECT
                    // ITEM_KEY, NUM1, TEXT3 … WHERE IT_PARENT_KEY = 'T' AND NUM1 <= 3 AND TEXT1 =
                    // 'A' AND TEXT2 = 'B' … ORDER BY TEXT1,TEXT2,TEXT3; iLevel 0 selects SUBJECT1,
                    // adds no level filters and orders by SUBJECT1.
                    string strOrder = string.Empty;
                    //if fixed table or first level of table
                    if (iLevel > 0)
                    {
                        sb.Append("SELECT ITEM_KEY, NUM1, TEXT" + iLevel.ToString());
                    }
                    else
                    {
                        sb.Append("SELECT ITEM_KEY, NUM1, SUBJECT1");
                    }

                    sb.Append(" FROM ITEM WHERE IT_PARENT_KEY = " + m_App.DataConn.SqlEncode(sTableKey));


                    if (iLevel > 0)
                    {
                        // Keeps only rows whose NUM1 is at most the requested level.
                        sb.Append(" AND NUM1 <= " + iLevel.ToString());
                    }

                    // One equality filter is added per higher level, capped at TEXT9, so
                    // sLevelList must hold at least iLevel - 1 entries.
                    for (int i = 1; i < iLevel && i < 10; i++)
                    {
                        sb.Append(" AND TEXT" + i.ToString() + " = " + m_App.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(arrLevels[i - 1])));
                    }
                    if (iLevel == 0)
                    {
                        strOrder = "SUBJECT1";
                    }
                    for (int i = 1; i <= iLevel; i++)
                    {
                        if (strOrder.Length > 0)
                        {
                            strOrder = strOrder + ",TEXT" + i.ToString();
                        }
                        else
                        {
                            strOrder = " TEXT" + i.ToString();
                        }
                    }

                    sb.Append(" AND ITEM_DELETED IS NULL AND (BOL1 IS NULL OR BOL1='0' )");
                    sb.Append(" ORDER BY " + strOrder);


                    // If no table comes back, the code falls through to the final return null.
                    m_App.DataConn.SqlQuery(sb.ToString(), ds, "ITEM", Dorneno.DornenoApp.Db.Index.ITEM_I01);

                    if (ds.Tables.Count > 0)
                    {
                        return ds.Tables[0];
                    }
                }
            }
            catch (System.Exception Syex)
            {
                System.Diagnostics.Trace.Write(Syex);
            }

            return null;
        }
    }

    #region DornenoSelectionListProviderUserProfileUsers
    /// <summary>
    /// Lists users linked to the user profile held in ItemKey. The linked view draws its keys from
    /// the profile provider, and the available view draws its rows from the base GetLinkedUsers.
    /// </summary>
    internal class DornenoSelectionListProviderUserProfileUsers : DornenoSelectionListProviderUsers
    {
	    /// <summary>
	    /// Counts the pipe-separated keys from FindLinkedUsers, so "U1|U2|U3" gives 3; an empty
	    /// string or an exception gives 0.
	    /// </summary>
	    public override int GetLinkedCount()
	    {
		    try
		    {
				string strLinkedUsers = DornenoUserProfile.FindLinkedUsers(m_App, ItemKey);
				if (strLinkedUsers.Length > 0)
			    {
					return strLinkedUsers.Split('|').Length;
			    }
		    }
		    catch (System.Exception Syex)
		    {
			    System.Diagnostics.Trace.WriteLine(Syex);
		    }

		    return 0;
	    }
	    /// <summary>
	    /// Ignores its argument and counts with the same arguments the available view uses.
	    /// </summary>
	    public override int CountChildren(string sAdminContainerKey)
	    {
		    return CountLinkedUsers("USERMENU", "USRINFO", true);
	    }
	    public override DataTable GetData()
	    {
		    // Views other than linked and available return null.
		    if (AdminContainer == LINKED_ITEMS)
		    {
			    return GetUsersLinkedToProfile(ItemKey);
		    }
		    else if (AdminContainer == AVAILABLE_ITEMS)
		    {
			    return GetLinkedUsers("USERMENU", "USRINFO", true);
		    }
		    return null;
	    }
	    private DataTable GetUsersLinkedToProfile(string sProfileItemKey)
	    {
		    try
		    {
			    // Selects USRINFO users under USERMENU whose keys are among the profile's linked
			    // user keys, exposing TEXT7 as USERNAME.
			    StringBuilder sbSql = new StringBuilder();
			    bool bSubSelectExists = false;
			    DataSet ds = new System.Data.DataSet();
			  
			    sbSql.Append("SELECT ITEM_KEY, SURNAME, FIRSTNAME, PREFIX, TEXT7 AS USERNAME FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY= 'USRINFO'");
				// The linked keys are turned into an ITEM_KEY condition, combined with the OR
				// operator and placed after " AND ".
				sbSql.Append(DornenoGlobal.GetFilterQueryFromKeyBatch(m_App.User.UserProfileProvider.GetLinkedUserItemKeys(sProfileItemKey), m_App.DataConn.DbType, true, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.BinaryOR, " AND "));
			    sbSql.Append(" AND ITEM_DELETED IS NULL");

			    // The admin-level restriction is applied only when the database supports
			    // subselects.
			    if (m_App.DataConn.SupportsSubSelects)
			    {
				    HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bSubSelectExists);
			    }
			    HandleFilterSortAndContainer(sbSql, true);

			    // The result table is named "ITEM_KEY"; only Tables[0] is used.
			    m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "ITEM_KEY", DornenoApp.Db.Index.ITEM_I01);

			    if (ds.Tables.Count > 0)
			    {
				    return ds.Tables[0];
			    }           
		    }
		    catch (System.Exception Syex)
		    {
			    System.Diagnostics.Trace.Write(Syex);
		    }
		    return null;
	    }
		/// <summary>
		/// Handle link/unlink from one side to another
		/// </summary>
		/// <param name="xn"></param>
		/// <param name="bLink"></param>
		public override void HandleLinkUnlink(XmlNode xn, bool bLink)
		{
			try
			{
				m_App.Audit.Data.StartAuditTransaction(ItemKey, "USERPROFILE");
				// One user object is reused for all nodes, and its ItemKey is reset each time so
				// that UserName reads the current user.
				GaltaNiaUser Item = new GaltaNiaUser();
				Item.Application = m_App;
				// The list starts with a marker prefix and collects the names of users whose link
				// returned false. With failures for Ann and Bob it ends as
				// "PROFILEUSERS_FAILEDLIST|Ann,Bob"; with none it is just
				// "PROFILEUSERS_FAILEDLIST|".
				FailedLinkingList = "PROFILEUSERS_FAILEDLIST|";
				foreach (XmlNode xnWebUser in xn.ChildNodes)
				{
					string sUserKey = DornenoGlobal.ConvertNullAndTrim(xnWebUser.Attributes.GetNamedItem("key").Value);
					Item.ItemKey = sUserKey;
					if (bLink)
					{
						// User rights are updated from the profile only after a successful link,
						// and unlinking leaves rights alone; an audit entry is still written for
						// every node, whether or not its link succeeded.
						if (m_App.User.UserProfileProvider.LinkUserWithUserProfile(sUserKey, ItemKey))
						{
							// Update rights on user
							QuanoBexGlobal.UpdateUserRightsFromUserProfile(Item, ItemKey);
						}
						else
						{
							FailedLinkingList = FailedLinkingList + Item.UserName + ",";
						}
					}
					else
					{
						m_App.User.UserProfileProvider.UnlinkUserFromUserProfile(sUserKey, ItemKey);
					}
					//audit
					m_App.Audit.Data.AddAuditData("UserName", Item.UserName, (bLink == true ? "LinkUser" : "UnlinkUser"), Item.ItemKey);
				}
				// Drops the comma left after the last failed name.
				FailedLinkingList = FailedLinkingList.TrimEnd(',');
				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch (System.Exception Syex)
			{
				System.Diagnostics.Trace.WriteLine(Syex);
				// A failed commit here is swallowed as well.
				try { m_App.Audit.Data.CommitAuditTransaction(null); } catch (System.Exception) { }
			}
		}

        public DornenoSelectionListProviderUserProfileUsers() { }
    }

    #endregion /-----------------------------------------------------------------=( DornenoSelectionListProviderUserProfileUsers listprovider )=----

    /// <summary>
    /// Reads and saves which item profiles and containers a template is related to, producing tree
    /// rows with a CHECKED state for each.
    /// </summary>
    public class EvtaDorlate
    {
        DornenoApp.App m_App;

        public EvtaDorlate(DornenoApp.App m_Application)
        {
            m_App = m_Application;
        }
        /// <summary>
        /// Gets the item profiles.
        /// </summary>
        /// <param name="sTemplateItemKey">The s template item key.</param>
        /// <param name="sTemplateItemType">Type of the s template item.</param>
        /// <returns>System.Data.DataTable.</returns>
        public System.Data.DataTable GetItemProfiles(string sTemplateItemKey, string sTemplateItemType)
        {
            // Puts the default profile rows first, adds the list provider's profiles and then adds
            // tree columns. CHECKED is true for every row when the template is available in all
            // profiles of its type; otherwise each profile is checked on its own.
            bool bIsKeyMode = false;
            try
            {

                DataTable dt;
                GaltaNiaTemplate Template = new GaltaNiaTemplate(sTemplateItemKey);
                Template.Application = m_App;
                DornenoListProvider dl = DornenoListProvider.CreateListProvider("ITEMPROFILES" + "|" + sTemplateItemType, m_App);

                bool bChildrenExists = false;

                // Sorting
                dl.SortField = "PROFILE_NAME";

                dt = dl.GetData();
                // AddDefaultProfile places the default profile rows ahead of the provider's rows.
                dt = AddDefaultProfile(dl.GetData(), sTemplateItemType);
                dt.Columns.Add("HASCHILDREN", typeof(bool));
                dt.Columns.Add("CHECKED", typeof(bool));
                dt.Columns.Add("TEXT1", typeof(string));
                // An expression column gives every row the same computed, read-only image path.
                dt.Columns.Add("IMAGEURL", typeof(string), "'Images/Tree/itemprofiles.png'");
                bIsKeyMode = Template.IsAvailableInAllProfiles(sTemplateItemType);

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // Each row costs one COUNT query to decide whether it shows children.
                    bChildrenExists = HasChildContainers(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));

                    dr["TEXT1"] = dr["PROFILE_NAME"];
                    dr["HASCHILDREN"] = bChildrenExists;
                    if (bIsKeyMode)
                    {
                        dr["CHECKED"] = true;
                    }
                    else
                    {
                        dr["CHECKED"] = Template.IsAvailableInProfile(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]));
                    }
                }
                return dt;
            }
            catch (System.Exception Syex)
            {
                System.Diagnostics.Trace.Write(Syex);
            }

            return null;
        }

        /// <summary>
        /// For type X this selects the profile keyed XDEF; for DOCUMENT, compared without regard to
        /// case, it selects both DOCUMENTDEF and PERSONALDOCUMENTBOOKPROFILE. ITEMPROFILE_KEY is
        /// aliased to ITEM_KEY so its rows share column names with the provider's rows.
        /// </summary>
        private System.Data.DataTable AddDefaultProfile(DataTable dt, string sTemplateItemType)
        {
            StringBuilder sbSql = new StringBuilder();
            DataSet ds = new System.Data.DataSet();
            DataTable dtProfile = null;

            // add default profile
            sbSql.Append("SELECT ITEMPROFILE_KEY AS ITEM_KEY, PROFILE_NAME FROM ITEMPROFILE WHERE ITEMPROFILE_KEY ");
            if (string.Compare(sTemplateItemType, "DOCUMENT", true)==0)
            {
                sbSql.Append("IN (");
            }
            else
            {
                sbSql.Append("=");
            }
            sbSql.Append(m_App.DataConn.SqlEncode(sTemplateItemType + "DEF"));
            if (string.Compare(sTemplateItemType, "DOCUMENT", true)==0)
            {
                sbSql.Append(", ");
                sbSql.Append("'PERSONALDOCUMENTBOOKPROFILE'");
                sbSql.Append(" ) ");
            }
            m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "ITEMPROFILE");
            if (ds.Tables.Count > 0)
            {
                dtProfile =ds.Tables[0];
            }
            
            // add custom profile
            if (dt != null)
            {
                // Merge appends the provider's rows after the default rows, matching columns by
                // name.
                dtProfile.Merge(dt);
            }

            return dtProfile;
        }

        /// <summary>
        /// Returns true when at least one non-deleted CONTAINER item with a null STRING_KEY belongs
        /// to the profile through ITEMPROFILE_KEY2; on error it returns false.
        /// </summary>
        private bool HasChildContainers(string sItemProfileKey)
        {
            try
            {
                string sSql = "SELECT COUNT(*) FROM ITEM WHERE ITEMPROFILE_KEY2=" + m_App.DataConn.SqlEncode(sItemProfileKey) + " AND ITEMTYPE_KEY ='CONTAINER' AND ITEM_DELETED IS NULL AND STRING_KEY IS NULL";
                return m_App.DataConn.SqlFirstNum(sSql, Db.Index.ITEM_I02) > 0;
            }
            catch (System.Exception Syex)
            {
                System.Diagnostics.Trace.Write(Syex);
            }
            return false;
        }

        /// <summary>
        /// Same listing without building full book paths.
        /// </summary>
        public System.Data.DataTable GetBooks(string sTemplateItemKey, string sParentKey, string sChildType, string sSortField, string sTemplateItemType)
        {
            return GetBooks(sTemplateItemKey, sParentKey, sChildType, sSortField, sTemplateItemType, false);
        }

        public System.Data.DataTable GetBooks(string sTemplateItemKey, string sParentKey, string sChildType, string sSortField, string sTemplateItemType, bool bShowFullPath)
        {
            try
            {

                // Lists the containers of profile sParentKey. Key mode applies when the template
                // is available in all profiles of its type or in this profile, and it checks every
                // row; otherwise a row is checked when an ITEMPROFILEREL row links that container
                // to the template.
                GaltaNiaTemplate Template = new GaltaNiaTemplate(sTemplateItemKey);
                Template.Application = m_App;
                GaltaNiaContainer GaltaNiaContainer = null;
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Data.DataSet dsRelBooks = new System.Data.DataSet();
                StringBuilder sbSql = new StringBuilder();
                bool bIsKeyMode = Template.IsAvailableInAllProfiles(sTemplateItemType) || Template.IsAvailableInProfile(sParentKey);

                sbSql.Append("SELECT I.ITEM_KEY, I.ITEMTYPE_KEY, I.TEXT1, I.ITEMTYPE_KEY2, I.IT_PARENT_KEY, I.IT_SEQUENCE, I.ITEMPROFILE_KEY2");
                sbSql.Append(" FROM ITEM I WHERE I.ITEMPROFILE_KEY2 = " + m_App.DataConn.SqlEncode(sParentKey) + "AND I.ITEMTYPE_KEY = 'CONTAINER' AND (I.ITEM_DELETED IS NULL)");
                sbSql.Append("AND (I.STRING_KEY IS NULL) ORDER BY I.TEXT1");
                m_App.DataConn.SqlQuery(sbSql.ToString(), ds, "ItemProfileBooks", Db.Index.ITEM_I02);

              
                
                // Fetch direct relations 
                if (!bIsKeyMode)
                {
                    sbSql = new StringBuilder();
			        sbSql.Append("SELECT I.ITEM_KEY, I.ITEMTYPE_KEY, I.TEXT1, I.ITEMTYPE_KEY2, I.IT_PARENT_KEY, I.IT_SEQUENCE");
                    sbSql.Append(", I.ITEMPROFILE_KEY2, R.RELTYPE_KEY FROM ITEM I, ITEMPROFILEREL R WHERE I.ITEM_KEY = R.CONTAINER_KEY ");
                    sbSql.Append("AND I.ITEMPROFILE_KEY2 = " + m_App.DataConn.SqlEncode(sParentKey) + " AND I.ITEMTYPE_KEY = " + m_App.DataConn.SqlEncode(sChildType) + "");
                    sbSql.Append(" AND (I.ITEM_DELETED IS NULL) AND (I.STRING_KEY IS NULL) ");
                    sbSql.Append(" AND R.CHILD_KEY = " + m_App.DataConn.SqlEncode(sTemplateItemKey) + " ");
                    sbSql.Append(" ORDER BY I.TEXT1");
                    m_App.DataConn.SqlQuery(sbSql.ToString(), dsRelBooks, "ItemProfileBooks", Db.Index.ITEM_I02);
                }

                if (ds.Tables.Count > 0)
			    {
				    ds.Tables[0].Columns.Add("CHECKED", typeof(bool));
                    if (bShowFullPath)
                    {
                        GaltaNiaContainer = new GaltaNiaContainer();
                        GaltaNiaContainer.Application = m_App;
                    }
                    //Check for duplicates!
                    if (dsRelBooks != null && dsRelBooks.Tables.Count > 0 && dsRelBooks.Tables["ItemProfileBooks"].Rows.Count > 0)
                    {
					    // no duplicates allowed
					    dsRelBooks.Tables["ItemProfileBooks"].Constraints.Add("PK_ITEM_KEY", dsRelBooks.Tables[0].Columns["ITEM_KEY"], true);
                    }
                    // When the relation query returns no rows, CHECKED stays DBNull for rows
                    // outside key mode.
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                    {
                        if (bIsKeyMode)
                        {
                            dr["CHECKED"] = true;
                        }
                        else
					    {
						    if (dsRelBooks != null && dsRelBooks.Tables.Count > 0 && dsRelBooks.Tables["ItemProfileBooks"].Rows.Count > 0)
						    {
							    // Rows.Contains works only because the constraint added above
							    // makes ITEM_KEY the primary key of the relation table.
							    dr["CHECKED"] = dsRelBooks.Tables["ItemProfileBooks"].Rows.Contains(dr["ITEM_KEY"]);
						    }
                        }
                        if (bShowFullPath)
                        {
                            // A single container object is reused, and its ItemKey is reset for
                            // each row.
                            GaltaNiaContainer.ItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
                            string sBookFolder = string.Empty;
                            // With FullBookName "Lib\Manuals", parent folder title "Folder" and
                            // title "Ch1", an exclusive book gives "Folder\Manuals\Ch1" and any
                            // other container gives "Lib\Manuals\Ch1"; a FullBookName without a
                            // backslash is used whole.
                            if (GaltaNiaContainer.IsExclusiveDocumentBook)
                            {
                                sBookFolder = GaltaNiaContainer.ExclusiveParentFolderBook != null ? GaltaNiaContainer.ExclusiveParentFolderBook.Title : string.Empty;
                                sBookFolder = sBookFolder + @"\" + (GaltaNiaContainer.FullBookName.IndexOf('\\') >= 0 ? GaltaNiaContainer.FullBookName.Split('\\')[1] : GaltaNiaContainer.FullBookName);
                                sBookFolder = sBookFolder + @"\" + GaltaNiaContainer.Title;
                            }
                            else
                            {
                                sBookFolder = GaltaNiaContainer.FullBookName + @"\" + GaltaNiaContainer.Title;
                            }
                            dr["TEXT1"] = sBookFolder;
                        }
                    }
                    return ds.Tables[0];
                }
            }
            catch (System.Exception Syex)
            {
                System.Diagnostics.Trace.Write(Syex);
            }
            return null;
        }


        /// <summary>
        /// Saves the item profiles.
        /// </summary>
        /// <param name="sTemplateItemKey">The s template item key.</param>
        /// <param name="node">The node.</param>
        /// <returns>System.Object.</returns>
        public bool SaveItemProfiles(string sTemplateItemKey, System.Xml.XmlNode node)
        {
            try
            {
                string sSql;
                string[] sArr;
                string sRelType = string.Empty;
                string sItemKey = string.Empty;
                
                // All existing relations of the template are deleted first, even when node is
                // null, so the saved set fully replaces the old one.
                sSql = "DELETE FROM ITEMPROFILEREL WHERE CHILD_KEY =" + m_App.DataConn.SqlEncode(sTemplateItemKey);
                // Uses the ITEMPROFILEREL index only when it exists, and the default index
                // otherwise.
                m_App.DataConn.SqlExec(sSql, m_App.DataConn.IndexExists(Db.Index.ITEMPROFILEREL_I01) ? Db.Index.ITEMPROFILEREL_I01 : Db.Index.DEFAULT);

                if (node != null && node.ChildNodes.Count > 0)
                {
                    // The first child node holds a comma-separated key list with spaces and quotes
                    // stripped, so "P1, 'C_K9'" becomes P1 and C_K9.
                    sArr = node.ChildNodes[0].InnerText.Replace(" ", "").Replace("'", "").Split(',');
                    IGaltaNiaTemplate tempItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTemplateItemKey, m_App, "TEMPLATE") as IGaltaNiaTemplate;
                    if (tempItem != null)
                    {
                        foreach (string sKey in sArr)
                        {
                            // Empty entries, such as those from a trailing comma, are skipped.
                            if (string.IsNullOrEmpty(sKey))
                                continue;
                            sItemKey = sKey;
                            // A key starting with "C_" names a container and has its first two
                            // characters dropped; other keys name item profiles.
                            if (sKey.StartsWith("C_", StringComparison.Ordinal))
                            {
                                sItemKey = sItemKey.Substring(2, sItemKey.Length - 2);
                                sRelType = "CONTAINER_KEY";
                            }
                            else
                            {
                                sRelType = "ITEMPROFILE_KEY";
                            }
                            tempItem.InsertTemplateRelation(sRelType, sItemKey);
                        }
                    }
                }
                // Returns true even when the template cannot be loaded, in which case the
                // relations have only been deleted; an exception returns false after any deletes
                // already run.
                return true;
            }
            catch (System.Exception Syex)
            {
                System.Diagnostics.Trace.Write(Syex);
            }
            return false;
        }

        /// <summary>
        /// Returns a list with exactly two entries: a comma-separated string of quoted profile
        /// keys, and a DataTable of the containers in those profiles, which is empty when nothing
        /// is found.
        /// </summary>
        public System.Collections.ArrayList GetTemplateLinkedProfiles(string sTemplateItemKey)
	    {
		    System.Collections.ArrayList al = new System.Collections.ArrayList();
		    System.Collections.ArrayList keyContainers = new System.Collections.ArrayList();
		    System.Collections.ArrayList keyProfiles = new System.Collections.ArrayList();
		    System.Data.DataTable dtContainersProfiles = new DataTable();
		    string sSql = "";
		    string sKeyProfilesToLoad = "";
		    DataSet ds = new System.Data.DataSet();

		    // get the related purpose
		    try
		    {
			    DataTable dtLinks = new DataTable();
			    GaltaNiaTemplate Template = new GaltaNiaTemplate(sTemplateItemKey);
			    Template.Application = m_App;
			    dtLinks = Template.GetTemplateBooksOrProfiles(true, true);
			    if (dtLinks != null && dtLinks.Rows.Count > 0)
			    {

				    foreach (System.Data.DataRow dr in dtLinks.Rows)
				    {
					    // A relation without ITEMPROFILE_KEY is a container relation; the others
					    // are direct profile relations, and their quoted keys go straight into the
					    // load list.
					    if (Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY"]).Length == 0)
					    {
						    keyContainers.Add(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["CONTAINER_KEY"]));
					    }
					    else
					    {
						    if (sKeyProfilesToLoad.Length == 0)
						    {
							    sKeyProfilesToLoad = "'" + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY"]) + "'";
						    }
						    else
						    {
							    sKeyProfilesToLoad += ("," +"'" + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY"]) + "'");
						    }
						    keyProfiles.Add(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY"]));
					    }
				    }
				    // Get the profiles where those containers are in
				    if (keyContainers.Count > 0)
				    {
					    // Container keys are split on tabs and flattened, so a single value
					    // holding two tab-separated keys adds both.
					    string sWhere = Dorneno.EvdaBex.DornenoGlobal.GetFilterQueryFromKeyBatch(keyContainers.Cast<string>().Select(s => s.Split('\t')).SelectMany(s => s).ToList(), m_App.DataConn.DbType, true, "ITEM_KEY");
					    // The profiles that hold the related containers are added to the load list
					    // as well; a direct profile P1 plus a container in profile P2 gives
					    // "'P1','P2'".
					    sSql = @"SELECT DISTINCT ITEMPROFILE_KEY2 FROM ITEM WHERE " + sWhere;
					    m_App.DataConn.SqlQuery(sSql, ds);
					    if (ds != null && ds.Tables.Count > 0)
					    {
						    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
						    {
							    if (sKeyProfilesToLoad.Length == 0)
							    {
								    sKeyProfilesToLoad = "'" + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY2"]) + "'";
							    }
							    else
							    {
								    sKeyProfilesToLoad += (",'" + Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY2"])+ "'");
							    }
						    }
					    }
				    }

				    // get data that need to be shown in the treeview
				    ds = null;
				    ds = new System.Data.DataSet();
				    // Each entry keeps its quotes; an empty load list yields one empty entry.
				    List<string> sKeys = sKeyProfilesToLoad.Split(',').ToList();
				    sSql = "SELECT I.ITEM_KEY, I.TEXT1, I.ITEMPROFILE_KEY2";
				    sSql = sSql + " FROM ITEM I ";
				    sSql = sSql + " WHERE "+ Dorneno.EvdaBex.DornenoGlobal.GetFilterQueryFromKeyBatch(sKeys, m_App.DataConn.DbType, false, "ITEMPROFILE_KEY2", Dorneno.EvdaBex.DornenoGlobal.FilterQueryOperator.BinaryOR,"I.");
				    sSql = sSql + " AND I.ITEMTYPE_KEY = 'CONTAINER' AND (I.ITEM_DELETED IS NULL AND (I.STRING_KEY IS NULL) )";
				    sSql = sSql + " ORDER BY I.TEXT1";
				    m_App.DataConn.SqlQuery(sSql, ds, "DS", Db.Index.ITEM_I02);
				    if (ds != null && ds.Tables.Count > 0)
				    {
					    ds.Tables[0].Columns.Add("CHILDREN");
					    foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
					    {
						    // CHILDREN is 1 for a container that is related directly or whose
						    // profile is related directly, and 0 for all others.
						    if (keyContainers.IndexOf(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"])) >= 0)
						    {
							    dr["CHILDREN"] = 1;
						    }
						    else if (keyProfiles.IndexOf(Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY2"])) >= 0)
						    {
							    dr["CHILDREN"] = 1;
						    }
						    else
						    {
							    dr["CHILDREN"] = 0;
						    }
					    }
					    // Marks the CHILDREN edits as unchanged, so the returned rows carry no
					    // pending changes.
					    ds.Tables[0].AcceptChanges();
					    dtContainersProfiles = ds.Tables[0];
				    }
			    }
		    }
		    catch (Exception ex)
		    {
			    System.Diagnostics.Trace.Write(ex);
		    }
		    // Both entries are added even after an exception, so the caller always receives two
		    // items.
		    al.Add(sKeyProfilesToLoad);
		    al.Add(dtContainersProfiles);
		    return al;
	    }
    }

    #region ENUMS

    /// <summary>
    /// New and deleted states have negative values, no change is zero, and added and modified
    /// states are positive. The lower-case names are aliases that share these values, so parsing an
    /// alias yields the same value as its main name.
    /// </summary>
    public enum ListRowState
    {
        NewRow = -2,
        Deleted = -1,
        NoChange = 0,
        Added = 1,
        Modified = 2,
        // the names BookService's exclusive-book list sends (its ROWSTATE); "unchanged" rows of that list are
        // pairs added to it, a guess, as no file numbers them
        none = NoChange,
        rownew = NewRow,
        rowdeleted = Deleted,
        rowunchanged = Added,
        rowchanged = Modified
    }



    #endregion 
}
