/*
 * Selection list of users for an admin-level item. It reuses the general user provider's
 * linked-user queries and adds a BOL1=1 filter before each one. Linked users are those related to
 * the current item through USERADMINLEVEL, and available users are every USRINFO linked under
 * USERMENU. Linking gives each selected user this admin level, and unlinking resets it to
 * STANDARDADMINLEVEL, all inside one audit transaction.
 */
using System;
using System.Xml;
using System.Data;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using GaltaNiaUser = Dorneno.GaltaNias.OGaltaNiaUser;

namespace Dorneno.QuanoBex
{
	/// <summary>
	/// Summary description for DornenoSelectionListProviderAdminlevelUsers.
	/// </summary>
	internal class DornenoSelectionListProviderAdminlevelUsers : DornenoSelectionListProviderUsers
	{		
		public override int GetLinkedCount()
		{
			// The filter is added on every call, before the base query builder reads it.
			Filter.AddFilter(FIELDNAMEBOL1,"=1");
			return (CountLinkedUsers(ItemKey, "USERADMINLEVEL", true));
		}
		
		public override int CountChildren(string sAdminContainerKey)
		{
			Filter.AddFilter(FIELDNAMEBOL1,"=1");
			return (CountLinkedUsers("USERMENU", "USRINFO", true));
		}

		public override DataTable GetData()
		{
			Filter.AddFilter(FIELDNAMEBOL1,"=1");
			if (AdminContainer == LINKED_ITEMS)
			{
				return (GetLinkedUsers(ItemKey, "USERADMINLEVEL", true));
			}
			else if (AdminContainer == AVAILABLE_ITEMS)
			{
				return (GetLinkedUsers("USERMENU", "USRINFO", true));
			}
			// Any container other than the linked or available one gives null.
			return(null);
		}
		
		public override void HandleLinkUnlink(XmlNode xn, bool bLink)
		{
			try
			{
				m_App.Audit.Data.StartAuditTransaction(ItemKey, ITEMTABLE);
				GaltaNiaUser diUser = new GaltaNiaUser();
				diUser.Application = m_App;
				foreach (XmlNode xnItem in xn.ChildNodes)
				{
					string sItemKey = xnItem.Attributes.GetNamedItem("key").Value;
					sItemKey = DornenoGlobal.ConvertNullAndTrim(sItemKey);
					diUser.ItemKey = sItemKey;
					// The user's name is read after ItemKey is set, so the audit entry names the
					// user about to change.
					m_App.Audit.Data.AddAuditData("UserName", diUser.UserName, bLink ? "LinkUser" : "UnlinkUser", diUser.ItemKey);
					if(bLink)
					{
						diUser.SetAdminLevel(ItemKey);
					}
					else
					{
						diUser.SetAdminLevel("STANDARDADMINLEVEL");
					}			
				}
				m_App.Audit.Data.CommitAuditTransaction(null);
			}
			catch (Exception e)
			{
				// Exceptions are only traced, and the audit transaction is then left uncommitted.
				Trace.WriteLine(e);					
			}
		}
	}
}
