/*
 * Lists the mailbox containers for administration. These are ITEM rows of type CONTAINER with
 * profile EMAILADDR that are not deleted, with the EMAIL_.DORNENO item excluded. GetData has the
 * base class add admin-level and sort/paging clauses before running the query with an index hint.
 * CountChildren counts the same set, or delegates to the admin-container count when a container
 * key is given. Columns are TEXT1 and SURNAME, and TEXT1 is the fallback sort.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Dorneno.QuanoBex
{
    // ==============================================================================
    //
    // Mailboxes details provider
    //
    // ==============================================================================
    internal class DornenoListProviderMailboxes : DornenoListProvider
    {
        /// <summary>
        /// Two columns, TEXT1 and SURNAME, each with a width of 255 and a value of 50.
        /// </summary>
        internal override FieldInfo[] GetProfile()
        {
            FieldInfo[] fields = new FieldInfo[2] {
                new FieldInfo(
                    "TEXT1", 
					Resources.LoadString("LIST_COLUMNHEADER_MAILBOXES_TEXT1"), 
					"", 
					"TEXT1", 
					255, 
					50),
				new FieldInfo(
					"SURNAME",
					Resources.LoadString("LIST_COLUMNHEADER_MAILBOXES_SURNAME"), 
					"", 
					"SURNAME", 
					255, 
					50)
            };
            return fields;
        }


		/// <summary>
		/// Get the data associated with the current mailboxes list.  
		/// </summary>
		/// <returns></returns>
		public override DataTable GetData()
		{
			try 
			{
				StringBuilder sbSql = new StringBuilder();
				bool bWhereClauseAdded = false;

				// Mailboxes are EMAILADDR containers that are not deleted; the EMAIL_.DORNENO item
				// is always left out.
				sbSql.Append("SELECT ITEM_KEY, TEXT1, SURNAME FROM ITEM WHERE ITEMTYPE_KEY='CONTAINER' AND ITEMPROFILE_KEY='EMAILADDR' AND NOT(ITEM_KEY='EMAIL_.DORNENO') "
                    + " AND ITEM_DELETED IS NULL");


				// Apply extra filters based on admin level?
				HandleAdminLevel(sbSql, "ITEM_KEY", m_App.User.AdminLevel, ref bWhereClauseAdded);
				
				// Process sort order, records from previous pages and
				// item with templates filter
				HandleFilterSortAndContainer(sbSql, true);

				DataSet dtSet = new DataSet();
				// The ITEM_ITEMPROFILE index is passed because the query filters on item type and
				// profile.
				m_App.DataConn.SqlQuery(sbSql.ToString(), dtSet, "ITEM", Dorneno.DornenoApp.Db.Index.ITEM_ITEMPROFILE);

				if (dtSet.Tables.Count > 0)
				{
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
                // A non-empty key counts children of that admin container instead of the fixed
                // mailbox set.
                if (sAdminContainerKey.Length > 0)
                    nCount = m_App.Item.CountChildrenOfAdminContainer("ITEM", sAdminContainerKey, false);
                else
                {
                    // The same condition as GetData, with <> in place of NOT(...). It carries no
                    // admin-level filter.
                    string sSql = "SELECT COUNT(*) FROM ITEM WHERE ITEMTYPE_KEY='CONTAINER' AND ITEMPROFILE_KEY='EMAILADDR' AND ITEM_KEY<>'EMAIL_.DORNENO' AND ITEM_DELETED IS NULL";
                    sSql = m_App.DataConn.AddIndexHint(sSql, Dorneno.DornenoApp.Db.Index.ITEM_ITEMPROFILE);
                    // The count comes back as a string. Convert.ToInt32 turns null into 0, and a
                    // non-numeric value throws, is swallowed, and leaves 0.
                    string sCount = m_App.DataConn.SqlFirstString(sSql);
                    try
                    {
                        nCount = Convert.ToInt32(sCount);
                    }
                    catch { }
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
                return "_MAILBOXES";
            }
        }

		/// <summary>
		/// Get/Set the sortfield that is used in the DataTable and list display
		/// </summary>
		public override string SortField
		{
			get 
			{
				// An empty base sort falls back to TEXT1.
				m_sSortField = base.SortField;
				if (m_sSortField.Length <= 0)
					m_sSortField = "TEXT1"; // Default sortfield
				return m_sSortField;
			}

			set 
			{
				base.SortField = value;
			}
		}
	}
}
