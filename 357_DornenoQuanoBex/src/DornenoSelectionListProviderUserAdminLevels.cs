using System;
using Dorneno.DornenoApp;
using System.Text;
using System.Diagnostics;
using System.Data;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.Db;
using System.Reflection;
using GaltaNiaAdminLevel = Dorneno.GaltaNias.OGaltaNiaAdminLevel;

namespace Dorneno.QuanoBex
{
	/// <summary>
	/// Summary description for DornenoSelectionListProviderUserAdminLevels.
	/// </summary>
	internal class DornenoSelectionListProviderUserAdminLevels : DornenoListProviderAdminlevels
	{
		/// <summary>
		/// For the linked container, lists only the admin levels recorded for the item. For any
		/// other container, lists every admin level except SUPERADMINLEVEL.
		/// </summary>
		public override DataTable GetData()
		{            
			try
			{
				StringBuilder sbQuery = new StringBuilder();
				// Set the default to an empty string for NO lookup conditions
				string sAdminLevelKeys = string.Empty;
				if (AdminContainer == LINKED_ITEMS) 
				{
					// Are there any ADMINLEVEL keys to lookup in the LINKED_ITEMS parent?
					sAdminLevelKeys = m_App.Item.GetAdminLevelsForItem(ItemKey);

					// NEVER get all available, if it is NOT SUPERADMINS - otherwise, the app may hang, as ALL adminlevels will be selected
					if (sAdminLevelKeys.Length==0)
					{
						// "DUMMY" matches no key, so an item with no levels returns an empty list
						// and not every level.
						sAdminLevelKeys = "DUMMY";
					}
					// Build the quoted key list for the IN clause
					string[] arKeys = sAdminLevelKeys.Split('|');
					for (int i = 0; i < arKeys.Length; i++)
					{
						arKeys[i] = m_App.DataConn.SqlEncode(arKeys[i]);
					}
					sAdminLevelKeys = string.Join(",", arKeys); 
				}

				DataSet dsResult = new DataSet();				
				sbQuery.Append(@"SELECT ITEM_KEY, TEXT1 FROM ITEM WHERE " +
					@"IT_PARENT_KEY='ADMINLEVELCONTAINER' AND " +
					@"ITEMTYPE_KEY='ADMINLEVEL' AND " +
					@"ITEM_DELETED IS NULL AND NOT (" +
					@"ITEM_KEY = 'SUPERADMINLEVEL')");

				if (sAdminLevelKeys.Length > 0) 
				{
					// Add the "subset" lookup for LINKED_ITEMS
					sbQuery.Append(@" AND ITEM_KEY IN (" + sAdminLevelKeys + @")");
				}

				HandleFilterSortAndContainer(sbQuery,true);

				m_App.DataConn.SqlQuery(sbQuery.ToString(), dsResult, ITEMTABLE, Index.idx_itemtype_act_parentkey);

				if (dsResult.Tables.Count > 0) 
				{
					return(dsResult.Tables[0]);
				}					
				else
				{
					return(null);
				}
			}
			catch (Exception ex) 
			{
				Trace.WriteLine(ex);
			}
			return(null);
		}

		/// <summary>
		/// Returns the number of '|' separated keys, so "A|B" gives 2. Empty or failing input gives
		/// 0.
		/// </summary>
		public override int GetLinkedCount()
		{
			try 
			{
				string sAdminLevelKeys = m_App.Item.GetAdminLevelsForItem(ItemKey);
				if (sAdminLevelKeys.Length > 0)
				{
					string[] arLinkedAdminLevelKeys = sAdminLevelKeys.Split('|');
					return(arLinkedAdminLevelKeys.Length);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
			return(0);
		}
		
		/// <summary>
		/// Each selected level is passed to the rights processing with the menu XML from the
		/// calling assembly, all inside one audit transaction.
		/// </summary>
		public override void HandleLinkUnlink(XmlNode xn, bool bLink)
		{
			try
			{
				GaltaNiaAdminLevel diAdminLevel = new GaltaNiaAdminLevel();
				diAdminLevel.Application = m_App;
				QuanoBexItemRights rightProvider = new QuanoBexItemRights();
				XmlDocument xmlAppMenu = QuanoBexGlobal.GetAppMenuXmlDocumentObject(Assembly.GetCallingAssembly());
				m_App.Audit.Data.StartAuditTransaction(ItemKey, ITEMTABLE);
				foreach (XmlNode xnItem in xn.ChildNodes)
				{
					string sChildKey = xnItem.Attributes.GetNamedItem("key").Value;
					sChildKey = DornenoGlobal.ConvertNullAndTrim(sChildKey);
					rightProvider.ProcessAdminRightsChange(ItemKey, sChildKey, bLink, xmlAppMenu, false);
				}
				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);					
			}
		}
	}
}
