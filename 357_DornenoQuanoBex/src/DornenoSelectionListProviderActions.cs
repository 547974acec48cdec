/*
 * Provides the selectable list of ACTION items for an item and links or unlinks them by writing
 * that item's key into each action's ITEMPROFILE_KEY. GetQuery is the single query builder.
 * GetData, CountChildren and GetLinkedCount differ only in the columns they select and the two
 * flags they pass. One flag chooses between all actions under the parent and the subset for the
 * current container. The other decides whether filter and sort clauses are added. HandleLinkUnlink
 * records each selected key in an audit transaction before it issues the update.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Data;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
	/// <summary>
	/// Summary description for DornenoSelectionListProviderActions.
	/// </summary>
	internal class DornenoSelectionListProviderActions : DornenoListProvider
	{
		/// <summary>
		/// sFields goes verbatim after SELECT. bAll skips the container-specific ITEMPROFILE_KEY
		/// conditions, and bIsCount skips the filter, sort and container step for count queries.
		/// </summary>
		private StringBuilder GetQuery(string sFields, bool bAll, bool bIsCount)
		{
			StringBuilder sbQuery;
			bool bAdminLevelHandled = false;

			string sParentKey = GetParameter(0);
			// Actions live under a parent key made of the first parameter plus "ACTION", e.g. "X"
			// gives "XACTION".
			sbQuery = new StringBuilder(
						@"SELECT " + sFields +
						@" FROM ITEM" + 
						@" WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sParentKey + "ACTION") + 
						@" AND ITEMTYPE_KEY = 'ACTION' " +
						@" AND ITEM_DELETED IS NULL ");

			if(!bAll)
			{
				// Pipe-delimited membership test that matches only an ItemKey of exactly
				// ACTIVITYDEF or WORKFLOWLINKINSTANCE. A partial key such as ACTIVITY fails
				// because pipes must enclose it on both sides.
				if("|ACTIVITYDEF|WORKFLOWLINKINSTANCE|".IndexOf("|" + ItemKey + "|")>= 0)
				{
					// For these two keys, the available list shows actions bound to some profile
					// other than WORKFLOWLINKINSTANCE. Every other container shows unbound actions
					// plus those bound to WORKFLOWLINKINSTANCE.
					if(string.Compare(AdminContainer, AVAILABLE_ITEMS)==0)
					{
						sbQuery.Append(" AND (ITEMPROFILE_KEY IS NOT NULL" +
							" AND ITEMPROFILE_KEY <> 'WORKFLOWLINKINSTANCE')");
					}
					else
					{
						sbQuery.Append(" AND (ITEMPROFILE_KEY IS NULL" +
							" OR ITEMPROFILE_KEY = 'WORKFLOWLINKINSTANCE')");
					}
				}
				else if(string.Compare(AdminContainer, AVAILABLE_ITEMS)!=0)
				{
					sbQuery.Append(" AND ITEMPROFILE_KEY=" + 
						m_App.DataConn.SqlEncode(ItemKey));
				}
			}

            // The admin-level restriction is added only when the connection supports sub-selects.
            if (m_App.DataConn.SupportsSubSelects)
            {
                HandleAdminLevel(sbQuery, ITEMKEYFIELD, m_App.User.AdminLevel, ref bAdminLevelHandled);
            }

			if(!bIsCount)
			{
				HandleFilterSortAndContainer(sbQuery, true);
			}

			return(sbQuery);
		}
		
		public override DataTable GetData()
		{
			StringBuilder sbQuery = GetQuery("ITEM_KEY, SUBJECT1", false, false);

			DataSet dsResult = new DataSet();
			m_App.DataConn.SqlQuery(sbQuery.ToString(), dsResult, USERPROFILETABLE, Index.idx_itemtype_act_parentkey);
		
			if ( dsResult.Tables.Count > 0 ) 
			{
				return(dsResult.Tables[0]);
			}			
			else
			{
				return(null);
			}
		}



		public override int CountChildren(string sAdminContainerKey)
		{
			// bAll is true, so the count covers every action under the parent whatever the
			// container. The container key argument is not used.
			StringBuilder sbQuery = GetQuery("COUNT(*) CNT ", true, true);
			return(DornenoGlobal.ConvertNullToInt32(m_App.DataConn.SqlFirstString(sbQuery.ToString(), Index.idx_itemtype_act_parentkey)));
		}

		public override int GetLinkedCount()
		{
			// Container conditions apply here, so the result depends on the current
			// AdminContainer.
			StringBuilder sbQuery = GetQuery("COUNT(*) CNT ", false, true);
			return(DornenoGlobal.ConvertNullToInt32(m_App.DataConn.SqlFirstString(sbQuery.ToString(), Index.idx_itemtype_act_parentkey)));
		}
		
		/// <summary>
		/// Sets ITEMPROFILE_KEY on every selected action to this item when linking, or to NULL when
		/// unlinking, in one UPDATE. An empty selection yields "IN ()". Any exception is
		/// traced and rethrown, so the audit transaction is not committed.
		/// </summary>
		public override void HandleLinkUnlink(XmlNode xn, bool bLink)
		{
			try
			{
				m_App.Audit.Data.StartAuditTransaction(ItemKey, "ITEMPROFILE");
							
				string sItemKeys = string.Empty;
				string sSql=string.Empty;
				foreach (XmlNode xnItem in xn.ChildNodes)
				{
					string sItem = xnItem.Attributes.GetNamedItem("key").Value;
					sItem = DornenoGlobal.ConvertNullAndTrim(sItem);
					m_App.Audit.Data.AddAuditData(bLink ? "LinkActionType":"UnlinkActionType", sItem, null, null);
					// The audit entry takes the raw key; only the copy added to the IN list is
					// encoded.
					sItem=m_App.DataConn.SqlEncode(sItem);
					DornenoGlobal.AddFieldToFieldList(ref sItemKeys,sItem);
				}

				string sItemKey;
				if(bLink)
				{				
					sItemKey = m_App.DataConn.SqlEncode(ItemKey);
				}
				else
				{
					// reset by setting to NULL
					sItemKey = "NULL";
				}

				sSql =	@"UPDATE ITEM" +
					@" SET ITEMPROFILE_KEY=" + sItemKey +
					@" WHERE ITEM_KEY IN " + 
					@"(" + sItemKeys + @")";
			
				m_App.DataConn.SqlExec(sSql);

				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);					
				throw;
			}
		}

		internal override FieldInfo[] GetProfile()
		{
			return(new FieldInfo[] { 
									new FieldInfo(FIELDNAMESUBJECT1, Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DESCRIPTION"), "", FIELDNAMESUBJECT1, SIZESUBJECT1, LISTCHARWIDTH),
								   }
			);
		}


		public override string SortField
		{
			get
			{
				m_sSortField = base.SortField;
				// An empty base sort falls back to the subject column.
				if (m_sSortField.Length <= 0)
				{
					m_sSortField = FIELDNAMESUBJECT1;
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
