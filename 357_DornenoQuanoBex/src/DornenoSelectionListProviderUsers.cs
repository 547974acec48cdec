/*
 * Selection list of users linked to an item through a configurable relation, with columns for the
 * username and name parts. GetQuery builds one ITEM/ITEMREL join that returns either rows or a
 * count, matching the item as the relation parent or as the child. CountLinkedUsers and
 * GetLinkedUsers run that query with the index hint for the chosen direction. GetData picks
 * between the item's own relation and all users under USERMENU. HandleLinkUnlink links or unlinks
 * each selected user inside an audit transaction and resets cached pending-item results when user
 * roles change.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Data;
using System.Xml;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.QuanoBex
{
	/// <summary>
	/// Summary description for DornenoSelectionListProviderUsers.
	/// </summary>
	internal class DornenoSelectionListProviderUsers : DornenoListProviderUsers
	{
		
		internal override FieldInfo[] GetProfile()
		{
			return(new FieldInfo[] 
					{ 
							new FieldInfo(FIELDNAMEUSERNAME , Resources.LoadString("LIST_COLUMNHEADER_USERS_TEXT7"), "", FIELDNAMETEXT7, 100, 17),
							new FieldInfo(FIELDNAMESURNAME , Resources.LoadString("LIST_COLUMNHEADER_USERS_SURNAME"), "", FIELDNAMESURNAME, 100, 17),
							new FieldInfo(FIELDNAMEPREFIX , Resources.LoadString("LIST_COLUMNHEADER_USERS_PREFIX"), "", FIELDNAMEPREFIX, 100, 17),
							new FieldInfo(FIELDNAMEFIRSTNAME , Resources.LoadString("LIST_COLUMNHEADER_USERS_FIRSTNAME"), "", FIELDNAMEFIRSTNAME, 100, 17),
			}
			);
		}

		/// <summary>
		/// Returns the first cell of the COUNT query's result, or 0 when no table comes back or
		/// anything throws.
		/// </summary>
		internal int CountLinkedUsers(string sItemKey, string sRelType, bool bIsParent)
		{
			try
			{
				DataSet dsResult = new DataSet();
				string sSql = GetQuery("COUNT", sItemKey, sRelType, bIsParent);
				// A parent item uses the parent-first index, and a child item uses the child-first
				// index.
				if (bIsParent)
				{
					m_App.DataConn.SqlQuery(sSql, dsResult, ITEMTABLE, Index.idx_parent_child_reltype); //PARENT
				}
				else
				{
					m_App.DataConn.SqlQuery(sSql, dsResult, ITEMTABLE, Index.idx_child_parent_reltype); //CHILD
				}
				if ( dsResult.Tables.Count > 0 ) 
				{
					// An aggregate COUNT without GROUP BY always returns one row, and a null cell
					// converts to 0.
					return(DornenoGlobal.ConvertNullToInt32(dsResult.Tables[0].Rows[0][0]));
				}
				return(0);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return(0);
		}
	
		internal DataTable GetLinkedUsers(string sItemKey, string sRelType, bool bIsParent) 
		{
			try 
			{
				DataSet dsResult = new DataSet();
                string sSql = GetQuery("DATA", sItemKey, sRelType, bIsParent);
                
                if (bIsParent)
				{
					// Unlike the count query, the data query also passes the relation alias along
					// with the hint.
					m_App.DataConn.SqlQuery(sSql, dsResult, ITEMTABLE, Index.idx_parent_child_reltype, RELTABLEALIAS); //PARENT
				}
				else
				{
					m_App.DataConn.SqlQuery(sSql, dsResult, ITEMTABLE, Index.idx_child_parent_reltype, RELTABLEALIAS); //CHILD
				}

				if ( dsResult.Tables.Count > 0 ) 
				{
					return(dsResult.Tables[0]);
				}
			} 
			catch (Exception ex) 
			{
				Trace.Write(ex);
			}
			return(null);
		}

		/// <summary>
		/// A sQueryType of "DATA" selects user columns, and any other value selects
		/// COUNT(ITEM_KEY). For example, bIsParent true with key USERMENU and relation USRINFO
		/// finds users that are children of USERMENU.
		/// </summary>
		private string GetQuery(string sQueryType, string sItemKey, string sRelType, bool bIsParent) 
		{
			StringBuilder sbQuery = new StringBuilder();
			try
			{
				bool bAdminLevelHandled = false;
				string sFields = String.Empty;
				if (sQueryType == "DATA")
				{
					sFields = "ITEM_KEY, " + 
						"SURNAME, " + 
						"PREFIX, " + 
						"FIRSTNAME, " + 
						"TEXT7 AS USERNAME";
				}
				else
				{
					sFields = "COUNT(ITEM_KEY)";
				}
				sbQuery.Append(@"SELECT " + sFields + @" FROM ITEM I, ITEMREL R WHERE ");
				// When the item is the parent, the users are its USRINFO children; when it is the
				// child, they are its USRINFO parents.
				if(bIsParent)
				{
					sbQuery.Append(@"PARENT_KEY=" + m_App.DataConn.SqlEncode(sItemKey) +
						@" AND CHILD_TYPE='USRINFO' AND "
						+ @"ITEM_KEY=CHILD_KEY ");
				}
				else
				{
					sbQuery.Append(@"CHILD_KEY=" + m_App.DataConn.SqlEncode(sItemKey) +
						@" AND PARENT_TYPE='USRINFO' AND "
						+ @"ITEM_KEY=PARENT_KEY ");
				}
				sbQuery.Append(@" AND RELTYPE_KEY=" + m_App.DataConn.SqlEncode(sRelType) +
					@" AND ITEM_DELETED IS NULL AND ITEMREL_DELETED IS NULL");

                if (m_App.DataConn.SupportsSubSelects)
                {
                    HandleAdminLevel(sbQuery, ITEMKEYFIELD, m_App.User.AdminLevel, ref bAdminLevelHandled);
                }
				// Case-insensitive check; counts use the three-argument overload.
				if (string.Compare(sQueryType, "COUNT", true) == 0)
				{
					HandleFilterSortAndContainer(sbQuery,true, true);
				}
				else
				{
					HandleFilterSortAndContainer(sbQuery,true);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return sbQuery.ToString();
		
		}
		
		public override DataTable GetData()
		{
			try
			{
				if (AdminContainer == LINKED_ITEMS) 
				{
					return (GetLinkedUsers(ItemKey, RelType, IsParent));
				}
				// Every container other than the linked one lists all users under USERMENU.
				return (GetLinkedUsers("USERMENU", "USRINFO", true));
			} 
			catch (Exception ex) 
			{
				Trace.WriteLine(ex);
				return(null);
			}
		}

		public override void HandleLinkUnlink(XmlNode xn, bool bLink)
		{
			string sChildKey = string.Empty;
			IGaltaNia diSelectItem = null;
			bool bAuditStarted = false;
			try
			{
				// An empty selection returns before the item is loaded or an audit is started.
				if (xn.ChildNodes.Count > 0)
				{
					diSelectItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, m_App);
					// If the selected item does not exist, nothing is linked or audited.
					if (diSelectItem.Exists)
					{
						m_App.Audit.Data.StartAuditTransaction(ItemKey, ITEMTABLE);
						bAuditStarted = true;
						string sPendingItems = string.Empty;

                        foreach (XmlNode xnItem in xn.ChildNodes)
						{
							sChildKey = xnItem.Attributes["key"].Value;
							sChildKey = DornenoGlobal.ConvertNullAndTrim(sChildKey);

                            if (bLink)
                            {
                                // Linking is skipped when ItemRelExists reports a relation between
                                // the two keys, so a repeated selection adds no second relation.
                                if (!m_App.Item.ItemRelExists(this.ItemKey, sChildKey))
                                    diSelectItem.LinkItemByKey(sChildKey, RelType, IsParent);
                            }
                            else
                            {
                                diSelectItem.UnlinkItemByKey(sChildKey, RelType, IsParent);
                            }
							// Detect if the relation will result in a possible new pending item
							// User to menu / app level
							if (RelType == "USERROLE")
							{
								// The out parameter receives pending-item keys that scope the
								// cache reset. It is cleared after each use so one user's keys do
								// not carry over to the next.
								DornenoUser.FindUserByItemKey(m_App, sChildKey, out sPendingItems);
								// Reset No Search results, as this action affects who sees what
								m_App.Cache.CacheReset("PENDINGITEM_MENU_AB_ROOT", sPendingItems, true);
								sPendingItems = string.Empty;
							}

							// Log this link / remove
							m_App.Audit.Data.AddAuditData(bLink ? "LinkItem" : "UnLinkItem", sChildKey, null, null);
						}
						// The flag is cleared before committing, so a failure inside this commit
						// does not lead to a second commit in the catch block.
						bAuditStarted = false;
						m_App.Audit.Data.CommitAuditTransaction(null);
					}
				}
			}
			catch (Exception e)
			{
				if (bAuditStarted)
				{
					// Record the links and unlinks that were applied before the failure.
					try { m_App.Audit.Data.CommitAuditTransaction(null); }
					catch (Exception exAudit) { Trace.WriteLine(exAudit); }
				}
				Trace.WriteLine(e);					
			}
		}

		public override string SortField
		{
			get
			{
				m_sSortField = base.SortField;
				// An empty base sort falls back to surname.
				if (m_sSortField.Length <= 0)
				{
					m_sSortField = FIELDNAMESURNAME;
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
