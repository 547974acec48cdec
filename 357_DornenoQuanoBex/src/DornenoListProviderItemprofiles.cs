/*
 * Builds the admin list of item profiles for one item type, taken from the provider's first
 * parameter. GetProfile sets the single PROFILE_NAME column, and GetData assembles the SQL text,
 * has the base class add admin-level and sort/paging filters, runs the query, then drops one
 * workflow-related row depending on configuration. The value DEFAULT switches every member to the
 * fixed-profile set. CountChildren gives the node count for the tree, and ParentKey maps the same
 * parameter to the parent node key.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    // ==============================================================================
    //
    // ITEMPROFILE details of provider 
    //
    // ==============================================================================
    internal class DornenoListProviderItemprofiles : DornenoListProvider
    {
        /// <summary>
        /// Exactly one column, PROFILE_NAME. Its header resource key embeds the raw first
        /// parameter, so DOCUMENT looks up LIST_COLUMNHEADER_ITEMPROFILES_DOCUMENT_PROFILE_NAME.
        /// </summary>
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] fields = new FieldInfo[1] {
                new FieldInfo(
                    "PROFILE_NAME", 
					Resources.LoadString("LIST_COLUMNHEADER_ITEMPROFILES_" + GetParameter(0) + "_PROFILE_NAME"), 
					"", 
					"PROFILE_NAME", 
					100, 
					50)
			};
			return fields;
        }

		
		/// <summary>
		/// Get the data associated with the current item profiles list.  
		/// </summary>
		/// <returns></returns>
		public override DataTable GetData() 
		{							
			try
			{
				StringBuilder sbSql = new StringBuilder();
				bool bWhereClauseAdded = false;
				// Upper-cased here so the SqlEncode call below always receives an upper-case type
				// key.
				string sItemType = GetParameter(0).ToUpper();


                // DEFAULT (any case) lists named fixed profiles plus the EMAILDOC profile,
                // whatever its FIXED value.
                if (string.Compare(sItemType, "DEFAULT", true) == 0)
                {
                    sbSql.Append("SELECT ITEMPROFILE_KEY AS ITEM_KEY, PROFILE_NAME FROM ITEMPROFILE WHERE PROFILE_NAME IS NOT NULL AND (FIXED=1 OR ITEMPROFILE_KEY = 'EMAILDOC')");
                }
                else
                {
                    string sfilter = GetParameter(1);

                    // Only fixed-free rows (FIXED=0) are kept unless the second parameter is
                    // AUTOMATICDECISIONS (any case). For example, type "document" with an empty
                    // filter gives ITEMTYPE_KEY= plus the SqlEncode output of DOCUMENT, followed
                    // by " AND FIXED=0".
                    string sSql = "SELECT ITEMPROFILE_KEY AS ITEM_KEY, PROFILE_NAME FROM ITEMPROFILE WHERE ITEMTYPE_KEY=" + m_App.DataConn.SqlEncode(sItemType) + ((string.Compare(sfilter, "AUTOMATICDECISIONS", true) == 0) ? string.Empty : " AND FIXED=0");                    
                    sbSql.Append(sSql);
                }

                // The flag is passed by reference to HandleAdminLevel, which decides from it how
                // to join its extra condition to this text.
                if (sbSql.ToString().IndexOf("WHERE") == -1)
					bWhereClauseAdded=true;
			

				// Apply extra filters based on admin level?
				HandleAdminLevel(sbSql,  "ITEMPROFILE_KEY", m_App.User.AdminLevel, ref bWhereClauseAdded);
				
				// Process sort order, records from previous pages and item with templates filter
				HandleFilterSortAndContainer(sbSql, false, "ITEMPROFILE");

				DataSet dtSet = new DataSet();
                DataRow[] rows = new DataRow[5];
                
				// The DEFAULT list is queried without an index argument, and other types pass
				// FROMDATABASE.
				if (string.Compare(sItemType, "DEFAULT", true) == 0)
					m_App.DataConn.SqlQuery( sbSql.ToString(), dtSet, "ITEMPROFILE");
				else
                    m_App.DataConn.SqlQuery(sbSql.ToString(), dtSet, "ITEMPROFILE", Dorneno.DornenoApp.Db.Index.FROMDATABASE);

				if (dtSet.Tables.Count > 0)
				{
                    // Only one of ACTIVITYDEF and WORKFLOWLINKINSTANCE is hidden, depending on
                    // UseWorkflow. LIKE without wildcards matches the exact key, and just the
                    // first match is removed.
                    if (m_App.Config.UseWorkflow)
                    {
                        rows = dtSet.Tables[0].Select("ITEM_KEY LIKE 'ACTIVITYDEF'");
                        // Remove Activitydef
                        if (rows.Length > 0)
                            dtSet.Tables[0].Rows.Remove(rows[0]);
                    }
                    else
                    {
                        rows = dtSet.Tables[0].Select("ITEM_KEY LIKE 'WORKFLOWLINKINSTANCE'");
                        // Remove WorkflowLinkInstance
                        if (rows.Length > 0)
                            dtSet.Tables[0].Rows.Remove(rows[0]);
                    }
                    

					return dtSet.Tables[0];
				}

				return null;
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex);
			}

			return null;
		}

        public override int CountChildren(string sAdminContainerKey)
        {
            int nCount = 0;
            try
            {
                // A null key throws here, and the catch then returns 0.
                if (sAdminContainerKey.Length > 0)
                    nCount = m_App.Item.CountChildrenOfAdminContainer("ITEMPROFILE", sAdminContainerKey, false);
                else
                {
                    string sItemType = GetParameter(0);
                    // Unlike GetData, this comparison is case-sensitive, and the DEFAULT count
                    // covers only named FIXED=1 rows.
                    if (string.Compare(sItemType, "DEFAULT") == 0)
                        nCount = m_App.DataConn.SqlFirstNum("SELECT COUNT(*) FROM ITEMPROFILE WHERE FIXED=1 AND PROFILE_NAME IS NOT NULL");
                    else
                        nCount = m_App.DataConn.SqlFirstNum("SELECT COUNT(*) FROM ITEMPROFILE WHERE ITEMTYPE_KEY=" + m_App.DataConn.SqlEncode(sItemType) + " AND FIXED=0", Dorneno.DornenoApp.Db.Index.FROMDATABASE);

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return nCount;

        }

        public override string ParentKey
		{
			get
			{
				// The match is case-sensitive. Any unlisted type builds its key, so TASK gives
				// _TASKITEMPROFILES.
				switch(GetParameter(0))
				{
					case "DOCUMENT":
						return "_DOCPROFILES";
					case "CONTACT":
						return "_CNTPROFILES";
					case "ADDRESS":
						return "_ADRPROFILES";
					case "FOLDER":
						return "_FLDPROFILES";
					case "DSPITEM":
						return "_DSPPROFILES";
                    case "DEFAULT":
                        return "_DEFPROFILES";
                    case "WORKFLOWLINKINSTANCE":
                        return "_WFPROFILES";
                    case "ACTIVITY":
                        return "_ACTPROFILES";
                    case "LBCATALOG":
                        return "_CATALOGPROFILES";
                    default:
                        return "_"+GetParameter(0)+"ITEMPROFILES";
				}
			}
		}
		
		/// <summary>
		/// Get/Set the sortfield that is used in the DataTable and list display
		/// </summary>
		public override string SortField
		{
			get 
			{
				// The base value is copied into the shared field, so the field holds whatever the
				// getter last returned.
				m_sSortField = base.SortField;
				if (m_sSortField.Length <= 0)
					m_sSortField = "PROFILE_NAME"; // Default sortfield
				return m_sSortField;
			}

			set 
			{
				base.SortField = value;
			}
		}
		

    }
}
