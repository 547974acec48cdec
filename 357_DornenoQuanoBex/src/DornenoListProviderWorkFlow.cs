/*
 * Lists workflow items that sit under a parent key built from a parameter, with a single subject
 * column. GetData builds a SELECT on ITEM filtered by ParentKey and item type. It lets the base
 * class append admin-level, filter, sort and container clauses, then runs the query. CountChildren
 * counts either by the same parent key or by an admin container. SortField falls back to the
 * subject column and forces ascending order when the list is deduplicated.
 */
using System;
using Dorneno.DornenoApp;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.DornenoApp.Db;

namespace Dorneno.QuanoBex
{
	/// <summary>
	/// Summary description for DornenoListProviderWorkFlow.
	/// </summary>
	internal class DornenoListProviderWorkFlow : DornenoListProvider
	{
		internal override FieldInfo[] GetProfile()
		{
			return(new FieldInfo[] { 
									   new FieldInfo(FIELDNAMESUBJECT1, Resources.LoadString("WORKFLOW_NAME"), "", FIELDNAMESUBJECT1, SIZESUBJECT1, LISTCHARWIDTH),
								   }
			);
		}
		public override DataTable GetData()
		{
			try
			{
				StringBuilder sbQuery = new StringBuilder();
				bool bAdminLevelHandled = false;
				// The BOL1 IS NULL and ITEM_DELETED IS NULL conditions keep flagged and deleted
				// rows out. ParentKey is passed through SqlEncode before it is concatenated.
				sbQuery.Append(@"SELECT ITEM_KEY, SUBJECT1,TITLE,DEPARTMENT,IT_PARENT_KEY FROM ITEM WHERE IT_PARENT_KEY=" + 
					base.m_App.DataConn.SqlEncode(ParentKey) + 
					@" AND ITEMTYPE_KEY='WORKFLOW' AND BOL1 IS NULL AND ITEM_DELETED IS NULL");	

				HandleAdminLevel(sbQuery, ITEMKEYFIELD, m_App.User.AdminLevel, ref bAdminLevelHandled);
                
				HandleFilterSortAndContainer(sbQuery, true);

                DataSet dsResult = new DataSet();
                m_App.DataConn.SqlQuery(sbQuery.ToString(), dsResult, "WORKFLOWS", Index.idx_itemtype_act_parentkey);
        
				if (dsResult.Tables.Count > 0)
				{
					return(dsResult.Tables[0]);
				}			
				else
				{
					// Callers get null both when no table comes back and when the query throws.
					return(null);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return(null);
		}

		public override string ParentKey 
		{
			get
			{
				// The first parameter with a fixed suffix, e.g. parameter "ABC" gives
				// "ABCWORKFLOWS".
				return(GetParameter(0) + "WORKFLOWS");
			}
		}

		public override int CountChildren(string sAdminContainerKey)
		{
			// A key that is blank after trimming counts every workflow under ParentKey. Any other
			// key counts the named admin container.
			if (sAdminContainerKey.Trim().Length == 0)
			{
				return(base.m_App.Item.CountChildren(ParentKey, "WORKFLOW"));
			}
			else
			{
				return(base.m_App.Item.CountChildrenOfAdminContainer(sAdminContainerKey, true));
			}
		}

		public override string SortField
		{
			get
			{
				m_sSortField = base.SortField;
				// A deduplicated list always sorts by subject in ascending order, overriding any
				// sort already set.
				if (string.IsNullOrEmpty(m_sSortField) || DeduplicateList)
				{
					m_sSortField = FIELDNAMESUBJECT1;
					if (DeduplicateList)
					{
						SortDescending = false;
					}
				}
				return(m_sSortField);
			}
			set
			{
				base.SortField = value;
			}
		}
	}
}
