/*
 * Selection list of ACTION items for an item template, where a link is stored as an
 * ITEMTEMPLATEACTION relation in ITEMREL rather than as a field on the action. GetQuery builds
 * either a plain ITEM query over all actions under the parent or, for linked lists, a join with
 * ITEMREL. It also records which index hint and table alias that query needs in two fields.
 * GetData and the count methods therefore must call GetQuery before they read those fields. The
 * template item is loaded lazily from ItemKey and used to link and unlink each selected action
 * within an audit transaction.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.QuanoBex
{
    /// <summary>
    /// Summary description for DornenoSelectionListProviderItemTemplateActions.
    /// </summary>
    internal class DornenoSelectionListProviderItemTemplateActions : DornenoListProvider
    {
        /// <summary>
        /// Table alias that goes with m_eIndexHint: empty for the single-table query and
        /// RELTABLEALIAS for the join.
        /// </summary>
        private string m_sIndexHintTableAlias = string.Empty;
        /// <summary>
        /// Cached template item, null until first requested through Item.
        /// </summary>
        private IGaltaNia m_diItem;
        /// <summary>
        /// Index hint set by the most recent GetQuery call and read right after it by the query
        /// methods.
        /// </summary>
        private Index m_eIndexHint;

        /// <summary>
        /// Return the current Item
        /// </summary>
        private IGaltaNia Item
        {
            get
            {
                // Loads only once, and only when a key and an application are present. Otherwise
                // null is returned and HandleLinkUnlink skips the relation change.
                if (m_diItem == null && ItemKey.Length > 0 && m_App != null)
                {
                    m_diItem = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(ItemKey, m_App);
                }
                return (m_diItem);
            }
        }

        private StringBuilder GetQuery(string sFields, bool bAll, bool bIsCount)
        {
            StringBuilder sbQuery = null;
            bool bAdminLevelHandled = false;
            
            string sParentKey = GetParameter(0);

            try
            {
                // Selection from all from the ACTION parent (item as parent for all ACTION's)
                sbQuery = new StringBuilder(@"SELECT " + sFields +
                    @" FROM ITEM" +
                    @" WHERE IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sParentKey + "ACTION") +
                    @" AND ITEMTYPE_KEY = 'ACTION' " +
                    @" AND ITEM_DELETED IS NULL ");

                // Defaults for the plain query; the join branch below replaces both.
                m_eIndexHint = Index.idx_itemtype_act_parentkey;
                m_sIndexHintTableAlias = string.Empty;

                // In the other case, selection of JUST ITEMTEMPLATEACTION relations from ACTION item as parent
                // to the Item against which we will search 
                if (!bAll && string.Compare(AdminContainer, AVAILABLE_ITEMS) != 0)
                {
                    // The join is driven from ITEMREL by parent, child and relation type, so the
                    // hint names that index together with the relation alias.
                    m_eIndexHint = Index.idx_parent_child_reltype;
                    m_sIndexHintTableAlias = RELTABLEALIAS;

                    // PREPEND the PARENT action itemlink(reltype) condition for ACTION items
                    sbQuery = new StringBuilder(@"SELECT " + sFields + @" FROM " +
                        @"ITEM I, ITEMREL R" + 
                        @" WHERE R.RELTYPE_KEY='ITEMTEMPLATEACTION'" +
						@" AND R.PARENT_KEY =" +
                        m_App.DataConn.SqlEncode(ItemKey) +
                        @" AND I.ITEM_KEY = R.CHILD_KEY" +  
                        @" AND R.CHILD_TYPE='ACTION' AND I.IT_PARENT_KEY=" + m_App.DataConn.SqlEncode(sParentKey + "ACTION") +
                        @" AND I.ITEMTYPE_KEY = 'ACTION' " +
                        @" AND I.ITEM_DELETED IS NULL AND R.ITEMREL_DELETED IS NULL ");
                }

                // The admin-level restriction applies to whichever query was built, and only when
                // sub-selects are supported.
                if (m_App.DataConn.SupportsSubSelects)
                {
                    HandleAdminLevel(sbQuery, ITEMKEYFIELD, m_App.User.AdminLevel, ref bAdminLevelHandled);
                }

                if (!bIsCount)
                {
                    HandleFilterSortAndContainer(sbQuery, true);
                }
            }
            catch (Exception ex)
            {
                // On failure the builder is returned as it stands, possibly null. Every caller
                // tests for null before running it.
                Trace.WriteLine(ex);
            }
            return (sbQuery);
        }

        public override string SortField
        {
            get
            {
                m_sSortField = base.SortField;
                if (m_sSortField.Length <= 0)
                {
                    m_sSortField = FIELDNAMESUBJECT1;
                }
                return (m_sSortField);
            }
            set
            {
                base.SortField = value;
            }
        }

        public override DataTable GetData()
        {
            DataTable dtResult = null;
            
            try 
            {
                DataSet dsResult = new DataSet();
                StringBuilder sbQuery = GetQuery("ITEM_KEY, SUBJECT1", false, false);
                
                // The query runs only when it was built and a hint is set. Otherwise the empty
                // DataSet leads to a null result.
                if (sbQuery != null && m_eIndexHint != Index.idx_none)
                {
                    m_App.DataConn.SqlQuery(sbQuery.ToString(), dsResult, "TEMPLATEACTIONS", m_eIndexHint, m_sIndexHintTableAlias);
                }

                if (dsResult.Tables.Count > 0)
                {
                    dtResult = dsResult.Tables[0];
                }                
            } 
            catch (Exception ex) 
            {
                Trace.WriteLine(ex);
            }
            return (dtResult);
         }


        public override int CountChildren(string sAdminContainerKey)
        {
            int iResult = 0;

            try 
            {
                // bAll true selects the plain query over every action under the parent, whatever
                // the container.
                StringBuilder sbQuery = GetQuery("COUNT(*) CNT ", true, true);

                if (sbQuery != null && m_eIndexHint != Index.idx_none)
                {
                    iResult = DornenoGlobal.ConvertNullToInt32(m_App.DataConn.SqlFirstString(sbQuery.ToString(), m_eIndexHint, m_sIndexHintTableAlias));
                }
            } 
            catch (Exception ex) 
            {
                Trace.WriteLine(ex);
            }
            return (iResult);
        }

        public override int GetLinkedCount() 
        {
            int iResult = 0;
            
            try 
            {
                // Outside the available container this uses the relation join and counts the
                // actions linked to this template. Inside the available container it counts all
                // actions, just as CountChildren does.
                StringBuilder sbQuery = GetQuery("COUNT(*) CNT ", false, true);

                if (sbQuery != null && m_eIndexHint != Index.idx_none)
                {
                    iResult = DornenoGlobal.ConvertNullToInt32(m_App.DataConn.SqlFirstString(sbQuery.ToString(), m_eIndexHint, m_sIndexHintTableAlias));
                }
            } 
            catch (Exception ex) 
            {
                Trace.WriteLine(ex);
            }
            return (iResult);
        }

        public override void HandleLinkUnlink(XmlNode xnAction, bool bLink)
        {
            string sChildKey = string.Empty;
            
            try
            {
                // Without an application or a selection nothing happens, not even an audit
                // transaction.
                if (m_App != null && xnAction != null)
                {
                    m_App.Audit.Data.StartAuditTransaction(this.ItemKey, "ITEMTEMPLATE");
                    foreach (XmlNode xnItem in xnAction.ChildNodes)
                    {
		                sChildKey = xnItem.Attributes.GetNamedItem("key").Value;
                        sChildKey = DornenoGlobal.ConvertNullAndTrim(sChildKey);
                        // Every key is audited, including empty ones that are skipped below.
                        m_App.Audit.Data.AddAuditData(bLink ? "LinkActionType" : "UnlinkActionType", sChildKey, null, null);

                        // An empty key or a missing template item skips the relation change for
                        // that entry.
                        if (sChildKey.Length > 0 && Item != null)
                        {
                            if (bLink)
                            {
                                // Uses the same relation type that the linked-list join reads, so
                                // a newly linked action shows up there.
                                Item.LinkItemByKey(sChildKey, "ITEMTEMPLATEACTION", false);
                            }
                            else
                            {
                                Item.UnlinkItemByKey(sChildKey, "ITEMTEMPLATEACTION", false);
                            }
                        }
                    }
                    m_App.Audit.Data.CommitAuditTransaction(null);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only traced, and the audit transaction is then left uncommitted.
                Trace.WriteLine(ex);
            }
        }

        internal override FieldInfo[] GetProfile()
        {
            return(new FieldInfo[] { 
									   new FieldInfo(FIELDNAMESUBJECT1, 
									   Resources.LoadString("LIST_COLUMNHEADER_ITEMFIELDS_DESCRIPTION"), 
										"", FIELDNAMESUBJECT1, SIZESUBJECT1, 
										LISTCHARWIDTH),
								   }
			);
        }
    }
}
