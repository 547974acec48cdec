using System;
using System.Text;
using System.Diagnostics;
using System.Data;
using Dorneno.DornenoApp;
using System.Xml;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.Db;
using System.Collections.Generic;
using System.Linq;
using GaltaNiaUser = Dorneno.GaltaNias.OGaltaNiaUser;

namespace Dorneno.QuanoBex
{
	/// <summary>
	/// Summary description for DornenoSelectionListProviderUserProfiles.
	/// </summary>
	internal class DornenoSelectionListProviderUserProfiles : DornenoListProviderUserProfiles
	{
		/// <summary>
		/// The linked list is limited to the keys linked to the item, with "DUMMY" giving no rows
		/// when none are linked. PROFILE1 is always excluded. Returns an empty table if the query
		/// throws.
		/// </summary>
		public override DataTable GetData()
		{            
			StringBuilder sbQuery = new StringBuilder();
			bool bAdminLevelHandled = true;
			String sUserProfileKeys = "";
			DataTable dtResult = new DataTable();
			
			try
			{
				if (AdminContainer == LINKED_ITEMS) 
				{
					sUserProfileKeys = m_App.User.GetLinkedUserProfileKeys(ItemKey);

					// NEVER get all available, if it is NOT SUPERADMINS
					// - otherwise, the app may hang, as ALL adminlevels will be selected
					// 'DUMMY' is not in the table, therefore NO results 
					if (sUserProfileKeys.Length==0)
					{
						sUserProfileKeys = "DUMMY";
					}
					// Build the quoted key list for the IN clause
					string[] arKeys = sUserProfileKeys.Split('|');
					for (int i = 0; i < arKeys.Length; i++)
					{
						arKeys[i] = m_App.DataConn.SqlEncode(arKeys[i]);
					}
					sUserProfileKeys = string.Join(",", arKeys); 
				}
				
				DataSet dsResult = new DataSet();

				sbQuery.Append(@"SELECT USERPROFILE_KEY" + 
					@", PROFILE_NAME" + 
					@", USERPROFILE_KEY AS ITEM_KEY" +  
					@" FROM USERPROFILE" + 
					@" WHERE USERPROFILE_KEY <> 'PROFILE1'");

				// The flag starts true but is reset here, so the admin-level restriction runs
				// whenever sub-selects are supported.
				bAdminLevelHandled = false;

				if (sUserProfileKeys.Length > 0) 
				{
					// Add the "subset" lookup for LINKED_ITEMS
					sbQuery.Append(@" AND USERPROFILE_KEY IN (" + sUserProfileKeys + @")");
					bAdminLevelHandled = false;
				}

				if (m_App.DataConn.SupportsSubSelects)
				{
					HandleAdminLevel(sbQuery, "USERPROFILE_KEY", m_App.User.AdminLevel, ref bAdminLevelHandled);
				}
				HandleFilterSortAndContainer(sbQuery,true);

				m_App.DataConn.SqlQuery(sbQuery.ToString(), dsResult, USERPROFILETABLE);

				if (dsResult.Tables.Count > 0) 
				{
					dtResult = dsResult.Tables[0];
				}					
				else
				{
					dtResult = null;
				}
			}
			catch (Exception ex) 
			{
				Trace.Write(ex);
			}
			return(dtResult);
		}

		public override int GetLinkedCount()
		{
			int iReturnValue = 0;
			try 
			{
				// The count is taken only for USRINFO items. Other item types give 0.
				if((m_App.Item.GetItemType(ItemKey) == "USRINFO"))
				{
					return (m_App.User.UserProfileProvider.GetLinkedUserProfileKeys(ItemKey,false).Count);
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return(iReturnValue);
		}

		public override void HandleLinkUnlink(XmlNode xn, bool bLink)
		{
			try
			{
				GaltaNiaUser diUser = new GaltaNiaUser(this.ItemKey);
				diUser.Application = m_App;

				// The TEXT6 profile string is read and, when linking, has PROFILE1 removed. It is
				// not passed on later in this method.
				string sProfiles = DornenoGlobal.ConvertNullAndTrim(diUser.ItemDataRow[FIELDNAMETEXT6]);
				
				// List to collect all the userprofiles, that were linked down to the user
				List<string> updatedUserProfiles = new List<string>();

				// Log this action to audit
				m_App.Audit.Data.StartAuditTransaction(this.ItemKey, ITEMTABLE);
				
				// When linking, drop the default profile (PROFILE1) from the list
				if (bLink)
				{
					sProfiles = Dorneno.EvdaBex.DornenoUserProfile.RemoveProfile1(sProfiles);
				}

				foreach (XmlNode xnItem in xn.ChildNodes)
				{
					string sProfileKey = xnItem.Attributes.GetNamedItem("key").Value;
					sProfileKey = DornenoGlobal.ConvertNullAndTrim(sProfileKey);

					if (bLink)
					{
						// Link only if not linked yet
                        if (m_App.User.UserProfileProvider.LinkUserWithUserProfile(this.ItemKey, sProfileKey))
                            updatedUserProfiles.Add(sProfileKey);
                    }
					else
					{
						// UnLink which exist (method also retrieves the item)
                        m_App.User.UserProfileProvider.UnlinkUserFromUserProfile(this.ItemKey, sProfileKey);
                    }
					// Log this link / remove 
					DornenoUserProfile dup = new DornenoUserProfile(sProfileKey, m_App);
					m_App.Audit.Data.AddAuditData("ProfileName", dup.ProfileName, 
						bLink ? "LinkUserProfile" : "UnlinkUserProfile", sProfileKey);
				}
				m_App.Audit.Data.CommitAuditTransaction(null);

				// If any userprofiles were added to the user, update its rights item, if needed
				if (bLink && updatedUserProfiles.Count > 0)
				{
					QuanoBexGlobal.UpdateUserRightsFromUserProfile(
                        diUser, updatedUserProfiles.First());
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}
	}
}
