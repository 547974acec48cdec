using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.GaltaNias
{
	/// <summary>
	/// OGaltaNiaUser adds local user information to the IGaltaNiaUser interface.
	/// </summary>
	public class OGaltaNiaUser : OGaltaNia, IGaltaNiaUser
	{
		/// <summary>The name without the characters that separate user names in the engine's lists ('|') and without control characters.</summary>
		public static string RemoveDisallowedCharacters(string sUserName)
		{
			var sb = new System.Text.StringBuilder();
			foreach (char c in sUserName ?? string.Empty)
			{
				if (c != '|' && !char.IsControl(c))
					sb.Append(c);
			}
			return sb.ToString();
		}

		#region private variables
		// The item and relation types of a user's own items (user info, its mailbox, admin level, custom functions).
		private const string TYPE_USRINFO = "USRINFO";
		private const string TYPE_CONTAINER = "CONTAINER";
		private const string TYPE_ADMINLEVEL = "ADMINLEVEL";
		private const string TYPE_CUSTOMFUNCTION = "CUSTOMFUNCTION";
		private const string REL_USREMAIL = "USREMAIL";
		private const string REL_USERADMINLEVEL = "USERADMINLEVEL";
		private const string REL_CFUSRINFO = "CFUSRINFO";
		private bool m_bNewUser = false;
		private string m_sUserName = string.Empty;
		private ChangePasswordResult m_cprPasswordChangeResult;
		private int m_iPasswordComplexityScore = -1;
		#endregion
		#region constructors

		public OGaltaNiaUser() : base()
		{
		}

        public OGaltaNiaUser(string sItemKey) : this(sItemKey, null)
        {
        }

        public OGaltaNiaUser(string sItemKey, App app) : base(sItemKey, app)
        {
        }

		#endregion
		#region IGaltaNiaUser Members
		
		/// <summary>
		/// Returns the item key if the user was found.
		/// </summary>
		public string UserName
		{
			get
			{
				// The name is resolved lazily from the item key and kept in the in-memory cache
				// under "UserName." plus the key; an empty lookup result is not cached, so it is
				// retried next time.
				if (m_sUserName.Length == 0 && ItemKey.Length > 0)
				{	// User Name not resolved yet
					string sCacheName = "UserName." + ItemKey;
					if (!Application.Cache.InMemoryCache.Contains(sCacheName))
					{
						DornenoUser.FindUserByItemKey(Application, ItemKey, out m_sUserName);
						if (m_sUserName!=null && m_sUserName.Length>0)
							Application.Cache.InMemoryCache[sCacheName] = m_sUserName;
					}
					else
					{
						m_sUserName = Application.Cache.InMemoryCache[sCacheName] as string;
					}
				}
				else if (ItemDataRow.RowState == DataRowState.Modified &&
					string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7", DataRowVersion.Original]),DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]),true)!=0 &&
					ItemKey.Length>0)
				{	// User name has been modified
					m_sUserName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]);
				}
				return m_sUserName;
			}
			set
			{
				// Names are stored upper-cased and trimmed with disallowed characters removed, so
				// lookups and comparisons elsewhere rely on this form.
				string sNewUserName = value.ToUpper().Trim();
				sNewUserName = OGaltaNiaUser.RemoveDisallowedCharacters(sNewUserName);
				if (string.Compare(m_sUserName,sNewUserName)!=0)
				{	// New user name != current name
					string sItemKey;
					// Setting a name re-points this object to whatever item key that name maps to;
					// for an unknown name the key comes back as FindUserByName leaves it.
					DornenoUser.FindUserByName(Application, sNewUserName, out sItemKey);
					ItemKey = sItemKey;
					m_sUserName = sNewUserName;
					Application.Cache.InMemoryCache["UserName."+ItemKey] = m_sUserName;
				}
			}
		}

		/// <summary>
		/// Gets/sets the user profile key. 
		/// </summary>
		public string UserProfileKey
		{
			get
			{
				if (Exists)
					return Application.User.GetLinkedUserProfileKeys(ItemKey);
				return string.Empty;
			}
			set
			{
				// Profile save failures are swallowed, so the setter never throws.
				try
				{
					Application.User.SaveUserProfileKeys(ItemKey, value);
				}
				catch {};
			}
		}
		
		/// <summary>
		/// Gets/sets the user profile name.
		/// </summary>
		public string UserProfileName
		{
			get
			{
				string sKey;
				DornenoUserProfile.FindByKey(Application, UserProfileKey, out sKey);
				return sKey;
			}
			set
			{
				string sKey;
				// An unknown profile name leaves the current profile unchanged.
				if (DornenoUserProfile.FindByName(Application, value, out sKey))
					DornenoUser.SetUserProfile(Application, UserName, sKey);
			}
		}

		/// <summary>
		/// Gets/sets whether the record is enabled even when the user is not a user.
		/// </summary>
		public bool Enabled
		{
			get
			{
				try
				{
					// True when the user item is enabled (no check for UserType)
					return !DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL6"]);
				}
				catch
				{
					return false;
				}
			}
			set
			{
				try
				{
					// BOL6 stores the disabled state, so the stored bool equals the new Enabled
					// value only when the value really changes; "0" means enabled and "1"
					// disabled.
					if (ItemDataRow!=null && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL6"]) == value)
					{
						// Value has changed
						ItemDataRow["BOL6"] = value ? "0" : "1";
						Application.User.UpdateUserCount((DornenoUser.DornenoUserType)UserType, value);
					}
				}
				catch {};
			}
		}

		/// <summary>
		/// Gets/sets whether the record is a valid user according to the UserType.
		/// </summary>
		public int UserType
		{
			get
			{
				try
				{
					// Only the low ten bits hold user type flags; 1023 masks off anything stored
					// above them in NUM5.
					return DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM5"]) & 1023;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					int iOldType = DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM5"]) & 1023;
					// The same ten-bit mask as the getter, so higher bits in the new value are
					// dropped before comparing and storing.
					int iNewType = value & 1023;
					if (iOldType != iNewType)
					{	// Value has changed
						ItemDataRow["NUM5"] = iNewType;
						int iMaxType = iNewType>iOldType ? iNewType : iOldType;
						// Walks each single-bit flag up to the highest set bit of either value, so
						// only bits that actually flipped adjust the count. Example: old 5 (1|4),
						// new 6 (2|4) gives bit 1 -1, bit 2 +1, bit 4 unchanged.
						for (int i=1; i<=iMaxType; i*=2)
						{
							if ((iOldType & i) != (iNewType & i))
							{	//This type has changed
								try
								{
									Application.User.UpdateUserCount((DornenoUser.DornenoUserType)i, (iNewType & i) != 0 ? 1 : -1);
								}
								catch {};
							}
						}
					}
				}
				catch {};
			}
		}


		/// <summary> 
		/// Returns whether the DORNENO user is a DORNENO Admin.
		/// </summary>
		public bool IsAdmin
		{
			get
			{
				// A disabled or missing user is never reported as admin, whatever BOL1 holds.
				if (ItemDataRow==null || !Exists || !Enabled)
					return false;
				return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]);
			}
		}

		/// <summary>
		/// Gets the item key of the email item of this user.
		/// </summary>
		public string EmailItemKey
		{
			get
			{
				string sResult = string.Empty;
				try
				{
					// The mailbox container is matched either on its URL equal to the user's
					// e-mail or on its surname equal to the user's full name, both upper-cased.
					string sQuery = "SELECT R.CHILD_KEY FROM ITEMREL R, ITEM I WHERE R.PARENT_KEY="+Application.DataConn.SqlEncode(ItemKey)+" AND R.CHILD_TYPE='CONTAINER' AND R.CHILD_KEY LIKE 'EMAIL%'";
					sQuery +=" AND R.ITEMREL_DELETED IS NULL AND I.ITEM_KEY=R.CHILD_KEY AND I.ITEM_DELETED IS NULL";
					sQuery +=" AND ("+Application.DataConn.UpperWhenNeeded("I.URL")+"="+Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"]).ToUpper());
					sQuery +=" OR " + Application.DataConn.UpperWhenNeeded("I.SURNAME")+"="+Application.DataConn.SqlEncode(FullName().ToUpper())+")";
					sResult = Application.DataConn.SqlFirstString(sQuery, Db.Index.LinkParentKey, "R");
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				
				return sResult;
			}
		}

		internal string DelegatedUsers
		{
			// TEXT2 stores delegated users separated by ';'; callers get them '|' separated.
			get { return DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]).Replace(';','|'); }
		}

		public ChangePasswordResult PasswordChangeResult
		{
			get { return m_cprPasswordChangeResult; }
		}

		public int PasswordComplexityScore
		{
			get { return m_iPasswordComplexityScore; }
		}

		#endregion
		#region IGaltaNia Members

		public bool NewItem(string sUserName)
		{
			try
			{	// Test whether the user name already exists
				// The user name is normalised the same way as the UserName setter before lookup
				// and storage.
				sUserName = sUserName.ToUpper().Trim();
				string sItemKey;
				if (sUserName.Length > 0 && DornenoUser.FindUserByName(Application, sUserName, out sItemKey))
				{	// Connect to existing user
					// A matching name with an empty item key cannot be linked to an item, so
					// creation is aborted.
					if (sItemKey.Length == 0)
						throw new Exception("User already exists and item key is invalid: " + sUserName);
				}
				else if (AllowDeleted)	// patch situation: orig id exists but deleted
					sItemKey = ItemKey;
				else
					sItemKey = DornenoGlobal.DornenoGetUID();
				ItemKey = sItemKey;

				// A previously deleted item is restored rather than recreated, keeping its key and
				// history.
				if (this.ExistsOrDeleted && !this.Exists)	// user was deleted before
					base.UndeleteItem();
				else if (!Exists)							// create un-initialized user item
					this.NewItem("USERMENU", "USRINFO", sItemKey, true);

				// Sync DORNENO_USER table, use SQL instead of data type
				string sSql;
				string dummy = string.Empty;
				// The DORNENO_USER row is only inserted when none exists for this item key; it
				// starts with profile PROFILE1 and an access code built from an empty password.
				if (Exists && DornenoUser.FindUserByItemKey(Application,sItemKey,out dummy)==false)
				{
					string sUserKey;
					string sUserKcv = string.Empty;
					string sItemKeyKey;
					string sItemKcv = string.Empty;
                    sUserKey = NortaLia.DornenoEncrypt(sUserName, ref sUserKcv);
                    sItemKeyKey = NortaLia.DornenoEncrypt(sItemKey, ref sItemKcv);
                    string sUserprofileKeyKey = NortaLia.DornenoEncrypt("PROFILE1");
                    string sAccessCode = NortaLia.DornenoSetUserPassword(sUserName, "");
					sSql = "INSERT INTO DORNENO_USER (USER_KEY, USER_KCV, ACCESS_CODE, USERPROFILE_KEY, ITEM_KEY, ITEM_KCV)"
						+" VALUES ('" + sUserKey + "', '" + sUserKcv + "', '" + sAccessCode + "', '" + sUserprofileKeyKey + "', '" + sItemKeyKey + "', '" + sItemKcv + "')";
					Application.DataConn.SqlExec(sSql);
				}
				else if (string.Compare(dummy, sUserName)!=0)
					Trace.WriteLine("Inconsistent user record " + sUserName + " <> " + dummy);

				if (Exists) // Item table update
				{
					// -1 means the licence has no free slot; NUM5 is then left untouched instead
					// of being set.
					int iUserType = (int)GetPossibleUserType();

					if (Application.Config.FeatureEnabled(Feature.OrmEnabled) == true)
					{
						var item = Application.DataConn.Orm.Item.GetById(sItemKey);
						if (item != null)
						{
							item.Text7 = sUserName;
							if (iUserType != -1)
								item.Num5 = (double)iUserType;
							// The ORM path sets Bol6 true while the SQL path writes BOL6 '1' and
							// also sets NUM1 to the default rights.
							item.Bol6 = true;
							Application.DataConn.Orm.Item.Update(item);
						}
					}
					else
					{
						sSql = "UPDATE ITEM SET TEXT7="+Application.DataConn.SqlEncode(sUserName)+", ";
						if (iUserType != -1)
							sSql += "NUM5="+iUserType+", ";
						// NUM1 receives the bit mask from GetDefaultUserRight, 4096 | 8192 =
						// 12288.
						sSql +=" BOL6='1', NUM1="+GetDefaultUserRight+" WHERE ITEM_KEY="+Application.DataConn.SqlEncode(sItemKey);
						Application.DataConn.SqlExec(sSql);
					}

					// Kept in step with TEXT7 written above, avoiding a lookup on the next
					// UserName read.
					m_sUserName = sUserName; // Assuming ITEM.TEXT7==m_sUserName
					return true;
				}
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
			// Reached on any exception or when no item exists afterwards.
			return false;
		}

		/// <summary> 
		/// Gives a bit mask with default access level for this user.
		/// </summary>
		private int GetDefaultUserRight
		{
			get
			{
				int iBitRights = 0;
				try
				{
					iBitRights |= 4096;
					iBitRights |= 8192;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex);
				}
				return iBitRights;
			}
		}


		/// <summary> 
		/// Gives the user type available for this client.
		/// </summary>
		/// <returns>DornenoUser.DornenoUserType.Unknown (-1) for no more users</returns>
		private DornenoUser.DornenoUserType GetPossibleUserType()
		{
			DornenoUser.DornenoUserType iType = DornenoUser.DornenoUserType.Unknown;
            try
            {
                if (Application.Config.License.CheckLicense())
                {
                    int iUsers = Application.User.GetUserCount(DornenoUser.DornenoUserType.User);
                    int iViewUsers = Application.User.GetUserCount(DornenoUser.DornenoUserType.ViewClient);
                    int iDornenoDirectUsers = Application.User.GetUserCount(DornenoUser.DornenoUserType.DornenoDirectUser);
                    int iDspUsers = Application.User.GetUserCount(DornenoUser.DornenoUserType.DspUser);
                    // Types are offered in order User, ViewClient, DornenoDirectUser, DspUser.
                    // ViewClient is also granted while the combined User plus ViewClient count is
                    // under the combined limit. Example: Users 10 of 10 and ViewClients 3 of 5
                    // gives ViewClient.
                    if (iUsers < Application.Config.License.Users) iType = DornenoUser.DornenoUserType.User;
                    else if (iViewUsers < Application.Config.License.ViewClients || (iUsers + iViewUsers) < Application.Config.License.Users+Application.Config.License.ViewClients) iType = DornenoUser.DornenoUserType.ViewClient;
                    else if (iDornenoDirectUsers < Application.Config.License.DornenoDirectUsers) iType = DornenoUser.DornenoUserType.DornenoDirectUser;
                    else if (Application.Config.DSPEnabled && iDspUsers < Application.Config.License.DSPUsers) iType = DornenoUser.DornenoUserType.DspUser;
                }
            }
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
			return iType;
		}

		public override void DeleteItem()
		{
            string sTimeStamp = Application.DataConn.DateToSql(DateTime.Now, true);
            DeleteItem(sTimeStamp);
		}

		[Obsolete("DeleteItem with a string parameter is obsolete, use the overload with a DateTime parameter instead", false)]
		public override void DeleteItem(string sTimeStamp)
		{
			string sUserName;
			string sEncUserName;
			string sEncUserKcv;
			// The encrypted name and check value are needed to delete the DORNENO_USER row, which
			// is keyed on those encrypted values.
			bool bDeleteDornenoUserRecord = DornenoUser.FindUserByItemKey(Application, ItemKey, out sUserName, out sEncUserName, out sEncUserKcv);

			// Without an DORNENO_USER row, the name is taken from TEXT7 so the per-user tables
			// below can still be cleared.
			if (!bDeleteDornenoUserRecord)
                sUserName = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]);


			// Clean-up runs only when the user row exists or deleted items are allowed; otherwise
			// only the trace is written, but the counts reset and the base delete still run.
			if (bDeleteDornenoUserRecord || AllowDeleted)
			{
				string sSql;

				if (bDeleteDornenoUserRecord)
				{	// Only if the user is in DORNENO_USER
                    sSql = "DELETE FROM DORNENO_USER WHERE USER_KEY=" + Application.DataConn.SqlEncode(sEncUserName) 
                        + " AND USER_KCV=" + Application.DataConn.SqlEncode(sEncUserKcv);
                    Application.DataConn.SqlExec(sSql);
				}

				// These tables key on the plain user name, not the item key.
				sSql = "DELETE FROM APP_STATUS WHERE USER_KEY=" + Application.DataConn.SqlEncode(sUserName);
				Application.DataConn.SqlExec(sSql);

				sSql = "DELETE FROM USER_VAR WHERE USER_KEY=" + Application.DataConn.SqlEncode(sUserName);
				Application.DataConn.SqlExec(sSql);

				sSql = "DELETE FROM ITEMFIELD WHERE USER_KEY=" + Application.DataConn.SqlEncode(sUserName);
				Application.DataConn.SqlExec(sSql);

				sSql = "DELETE FROM ITEMPROFILE_USER WHERE USER_KEY=" + Application.DataConn.SqlEncode(sUserName);
				Application.DataConn.SqlExec(sSql);

				sSql = "DELETE FROM COMMAND_USER WHERE USER_KEY=" + Application.DataConn.SqlEncode(sUserName); // COMMAND_USER is a deprecated table
				Application.DataConn.SqlExec(sSql);

				// Delete the user actionbook
				sSql = "DELETE FROM ITEM WHERE ITEM_KEY=" + Application.DataConn.SqlEncode("AB_ROOT_" + DornenoUser.ToUserKey18(sUserName));
				Application.DataConn.SqlExec(sSql);

				// USERPROFILE_USER keys on the item key, unlike the tables above.
				sSql = "DELETE FROM USERPROFILE_USER WHERE USER_KEY = " + Application.DataConn.SqlEncode(this.ItemKey);
				Application.DataConn.SqlExec(sSql);

				// DELETE ABFORWARDED links
				sSql = "UPDATE ITEMREL SET ITEMREL_DELETED="+sTimeStamp+" WHERE PARENT_KEY = 'AB_FORWARDED_" + DornenoUser.ToUserKey18(sUserName) + "' AND CHILD_TYPE ='WORKFLOWLINKINSTANCE' AND ITEMREL_DELETED IS NULL";
				Application.DataConn.SqlExec(sSql);

				// DELETE ABHANDLED links
				sSql = "UPDATE ITEMREL SET ITEMREL_DELETED="+sTimeStamp+" WHERE PARENT_KEY = 'AB_HANDLED_" + DornenoUser.ToUserKey18(sUserName) + "' AND CHILD_TYPE ='WORKFLOWLINKINSTANCE' AND ITEMREL_DELETED IS NULL";
				Application.DataConn.SqlExec(sSql);

                // DELETE the user mailbox book when it is linked to this user
                string sEmail = Dorneno.EvdaBex.DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"]);
                string sEmailKey = Application.Email.EmailAddressKey(sEmail);

                // The mailbox is only removed when it is linked to this user through the
                // user-email relation, so a mailbox shared by address alone is kept.
                if (Application.Item.ItemExists(sEmailKey) && Application.Item.ItemRelExists(ItemKey, sEmailKey, TYPE_USRINFO, TYPE_CONTAINER, REL_USREMAIL))
                {
                    sEmailKey = Application.DataConn.SqlEncode(sEmailKey);

					// Delete the mailbook, shouldnt have anything in it
					sSql = "UPDATE ITEM SET ITEM_DELETED="+sTimeStamp+" WHERE ITEM_KEY="+sEmailKey;
					Application.DataConn.SqlExec(sSql);

					sSql = "UPDATE ITEMREL SET ITEMREL_DELETED="+sTimeStamp+" WHERE PARENT_KEY="+ sEmailKey + " AND ITEMREL_DELETED IS NULL";
					Application.DataConn.SqlExec(sSql, Db.Index.LinkParentKey);

					sSql = "UPDATE ITEMREL SET ITEMREL_DELETED="+sTimeStamp+" WHERE CHILD_KEY="+ sEmailKey + " AND ITEMREL_DELETED IS NULL";
					Application.DataConn.SqlExec(sSql, Db.Index.LinkChildKey);
				}

				// Removes this user from every other user's delegated list before the record goes.
				UpdateDelegatedToField(sUserName, string.Empty, true);
				if (DelegatedUsers.Length > 0)
				{
					// Menu caches are reset for the users this user delegated to, since their
					// menus may show this user.
					Application.Cache.CacheReset("MENU_EN_AB_ROOT|MENU_NL_AB_ROOT|MENU_EN_DE_ROOT|MENU_FR_AB_ROOT|PENDINGITEM_MENU_AB_ROOT", DelegatedUsers);
					Application.User.ResetDelegatedUsers(DelegatedUsers.Replace(";", "|"));
				}
			}
			else
				Trace.WriteLine("Did not find DORNENO_USER record for user item key [" + ItemKey + "]");

            // Counts are rebuilt from the data rather than adjusted, so they stay correct
            // whichever branch ran.
            Application.User.ResetUserCounts();

			base.DeleteItem(sTimeStamp);
		}

		public override void UndeleteItem()
		{
			try
			{
				// Base restore errors are ignored; NewItem then recreates the DORNENO_USER row and
				// item fields if needed.
				base.UndeleteItem();
			}
			catch {};
			this.NewItem(this.UserName);
            Application.User.ResetUserCounts();
		}

		public override void Reset()
		{
			base.Reset();
			m_sUserName = string.Empty;
		}

		/// <summary>
		/// Changes all delegated fields originally referring to the old username with the new username.
		/// A user can have zero (empty string) or more delegated users. 
		/// </summary>
		/// <param name="sOldUserName">The old user name.</param>
		/// <param name="sNewUserName">The new user name. Should be an empty string when removing this user</param>
		/// <param name="bRemoveFromDelegatedTo">True to only remove the old user name without adding the new one.</param>
		public void UpdateDelegatedToField(string sOldUserName, string sNewUserName, bool bRemoveFromDelegatedTo)
		{
			try
			{
				// An empty old name would match every row through the LIKE pattern, so nothing is
				// done.
				if (sOldUserName.Length > 0)
				{
					// Make a list of all users that have the old user in the Delegated to field
					// e.g. a=username will be in b=username and in c=username1;d=other;username
					string sQuery = "SELECT TEXT2, ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL";
					// The LIKE is only a pre-filter; the exact, case-insensitive match is done per
					// entry after splitting on ';', so a substring of another name is not changed.
					sQuery += " AND " + Application.DataConn.UpperWhenNeeded("TEXT2") + " LIKE " + Application.DataConn.SqlEncode(Application.DataConn.SqlWildcard + sOldUserName + Application.DataConn.SqlWildcard);
					DataSet oDs = new DataSet();
					Application.DataConn.SqlQuery(sQuery, oDs, "USER", Db.Index.FrameViewDecky);
					if (oDs.Tables.Count > 0)
					{
						foreach (DataRow oDr in oDs.Tables[0].Rows)
						{
							string sDelUsers = DornenoGlobal.ConvertNullAndTrim(oDr["TEXT2"]);
							foreach (string sUser in sDelUsers.Split(';'))
							{
								if (string.Compare(sUser, sOldUserName, true) == 0)
								{	// found username
									DornenoGlobal.RemoveStringFromList(ref sDelUsers, sOldUserName, ";");
									if (!bRemoveFromDelegatedTo)
									{	// add the new username if the old one is available
										if (sNewUserName.Length > 0)
											DornenoGlobal.AddStringToList(ref sDelUsers, sNewUserName, ";");
									}
									OGaltaNiaUser oGaltaNia = new OGaltaNiaUser(DornenoGlobal.ConvertNullAndTrim(oDr["ITEM_KEY"]), Application);
									if (oGaltaNia == null)
										break;
									oGaltaNia.ItemDataRow["TEXT2"] = sDelUsers;
									oGaltaNia.Commit();
									// Each row is rewritten at most once, after the first matching
									// entry.
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		public bool CopyPropertiesFromOtherUser(string sOtherUser)
		{
			sOtherUser = sOtherUser.ToUpper().Trim();
			// Names are cut to 16 characters before comparing, the same length as stored user
			// keys.
			if (sOtherUser.Length > 16)
				sOtherUser = sOtherUser.Substring(0, 16);
			// Copying from oneself counts as success without touching data.
			if (sOtherUser == this.UserName)
				return true;
			if (sOtherUser.Length == 0 || this.UserName.Length == 0)
				return false;

			try
			{
				string sItemKey;
				string sUserProfileKey;
				if (DornenoUser.FindUserByName(Application, sOtherUser, out sItemKey, out sUserProfileKey))
				{
					DataSet oDs			= new DataSet("ITEM");
					string  sQuery   	= "SELECT BOL1, BOL2, BOL3, BOL7, NUM1, NUM2, NUM4, NUM5, DEPARTMENT, TEXT2 FROM ITEM WHERE ITEM_KEY="+Application.DataConn.SqlEncode(sItemKey);
					Application.DataConn.SqlQuery(sQuery, oDs, oDs.DataSetName);
					if (oDs.Tables[0].Rows.Count>0)
					{	// User is found
						DataRow oDr = oDs.Tables[0].Rows[0];
						foreach (DataColumn oDc in oDs.Tables[0].Columns)
						{
							try
							{
								// NUM5 goes through the UserType setter so licence counts follow
								// the change; other columns are copied as they are.
								if (oDc.ColumnName == "NUM5") UserType = DornenoGlobal.ConvertNullToInt32(oDr["NUM5"]) & 1023;
								else ItemDataRow[oDc.ColumnName] = oDr[oDc.ColumnName];
							}
							catch {};
						}

						// Delete the user default templates
						sQuery = "DELETE FROM USER_VAR WHERE SESSION_VARIABLE LIKE 'DEF%TEMPLATE' AND USER_KEY="+Application.DataConn.SqlEncode(this.UserName);
						Application.DataConn.SqlExec(sQuery);

						// Copy the default templates of the other user
						oDs = new DataSet("USER_VAR");
						sQuery = "SELECT SESSION_VARIABLE, SESSION_VALUE FROM USER_VAR WHERE SESSION_VARIABLE LIKE 'DEF%TEMPLATE' AND USER_KEY=" + Application.DataConn.SqlEncode(sOtherUser);
                        Application.DataConn.SqlQuery(sQuery, oDs, "USER_VAR");
						if (oDs.Tables[0].Rows.Count>0)
						{
							DornenoUser oUser = new DornenoUser(Application);
							foreach (DataRow oDrUVar in oDs.Tables[0].Rows)
							{
								oUser.SetUserVar(this.UserName, DornenoGlobal.ConvertNullAndTrim(oDrUVar["SESSION_VARIABLE"]), DornenoGlobal.ConvertNullAndTrim(oDrUVar["SESSION_VALUE"]));
							}
                        }

						// Delete the PUBLIC item profiles
						sQuery = "DELETE FROM ITEMPROFILE_USER WHERE USERPROFILE_KEY IS NULL AND USER_KEY=" + Application.DataConn.SqlEncode(this.UserName);
						Application.DataConn.SqlExec(sQuery);

						// First link personal item rights
						oDs = new DataSet("ITEMPROFILE_USER");
						sQuery = "SELECT ITEMPROFILE_KEY, ITEMRIGHT_KEY, ITEM_KEY FROM ITEMPROFILE_USER WHERE USERPROFILE_KEY IS NULL AND USER_KEY=" + Application.DataConn.SqlEncode(sOtherUser);
                        Application.DataConn.SqlQuery(sQuery, oDs, "ITEMPROFILE_USER");
						if (oDs.Tables[0].Rows.Count>0)
						{
							foreach (DataRow oDrItemProfileUser in oDs.Tables[0].Rows)
							{
								try
								{
								sQuery = "INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, ITEMRIGHT_KEY, USER_KEY, ITEM_KEY) VALUES (";
								sQuery += Application.DataConn.SqlEncode(DornenoGlobal.DornenoGetUID())+", ";
								sQuery += Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(oDrItemProfileUser["ITEMRIGHT_KEY"])) + ", "+Application.DataConn.SqlEncode(this.UserName) + ", ";
								string sItemKeyRow    = DornenoGlobal.ConvertNullAndTrim(oDrItemProfileUser["ITEM_KEY"]);
								string sProfileKeyRow = DornenoGlobal.ConvertNullAndTrim(oDrItemProfileUser["ITEMPROFILE_KEY"]);
								// Each row carries either an item key or an item profile key; when
								// both are set neither branch appends a value, and the check below
								// skips the unfinished statement.
								if (sItemKeyRow.Length>0 || sProfileKeyRow.Length>0)
								{	// Either field contains a value
									if (sItemKeyRow.Length>0 && sProfileKeyRow.Length==0)
										sQuery += Application.DataConn.SqlEncode(sItemKeyRow)+")";
									else if (sItemKeyRow.Length==0 && sProfileKeyRow.Length>0)
										sQuery = sQuery.Replace(", ITEM_KEY)", ", ITEMPROFILE_KEY)" ) + Application.DataConn.SqlEncode(sProfileKeyRow)+")";
									// Check for syntax
									if (sQuery.IndexOf("\')")>0)
										Application.DataConn.SqlExec(sQuery);
								}
								}
								catch {}
							}
						}

						// First link personal book handler rights
						sQuery = "DELETE FROM BOOKHANDLER WHERE HANDLER_KEY="+Application.DataConn.SqlEncode(this.ItemKey);
						Application.DataConn.SqlExec(sQuery);
						oDs = new DataSet("BOOKHANDLER");
						// Only book handler rights tied to the other user's profile are copied,
						// and they are stored under this user's profile key.
						sQuery = "SELECT BOOK_KEY FROM BOOKHANDLER WHERE HANDLER_KEY="+Application.DataConn.SqlEncode(sItemKey)+" AND HANDLERPROFILE_KEY="+Application.DataConn.SqlEncode(sUserProfileKey);
                        Application.DataConn.SqlQuery(sQuery, oDs, "BOOKHANDLER");
						if (oDs.Tables[0].Rows.Count>0)
						{
							foreach (DataRow oDrBookHandler in oDs.Tables[0].Rows)
							{
								sQuery  = "INSERT INTO BOOKHANDLER (BOOKHANDLER_KEY, BOOK_KEY, HANDLERPROFILE_KEY, HANDLER_KEY) VALUES (";
								sQuery += Application.DataConn.SqlEncode(DornenoGlobal.DornenoGetUID())+", ";
								sQuery += Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(oDrBookHandler["BOOK_KEY"]))+", ";
								sQuery += Application.DataConn.SqlEncode(this.UserProfileKey)+", ";
								sQuery += Application.DataConn.SqlEncode(this.ItemKey)+")";
								Application.DataConn.SqlExec(sQuery);
							}
						}
                        return true;
					}
				}
			}
			catch {}
			return false;
		}

		public string FullName()
		{
			return DornenoUser.GetFullNameFromDataRow(Application, ItemDataRow, null);
		}

		public bool InitActionBooks()
		{
			// Marks the user as new so Commit skips the existing-user updates and notifications
			// come on the action book transform.
			m_bNewUser = true;	// force notification on appbook transform

			Application.Item.InitActionBook("ROOT"       , FullName(),  UserName, false);
			Application.Item.InitActionBook("ACTIVE"     , "Actief"   , UserName, false);
			Application.Item.InitActionBook("HANDLED"    , "Afgehandeld", UserName, false);
			Application.Item.InitActionBook("INACTIVE"   , "Wacht"    , UserName, false);
			Application.Item.InitActionBook("WKDOCUMENT" , "Werkdocumenten", UserName, false);
			Application.Item.InitActionBook("WKFOLDER"   , "Werkdossiers", UserName, false);
			this.InitForwardActionBook();
			Application.Item.InitActionBook("ASSIGN"     , "Toewijzen", UserName, false);

			// Always false, whatever the action book calls did.
			return false;
		}

        public void InitForwardActionBook()
        {
            if (Application.Config.StoreForwardedActions)
            {
                // The forwarded book is created only when missing, so repeated calls are harmless.
                string sBookKey = "AB_FORWARDED_" + DornenoUser.ToUserKey18(this.UserName);
                if (!Application.Item.ItemExists(sBookKey))
                {
                    Application.Item.InitActionBook("FORWARDED", "Doorgestuurd", this.UserName, false);
                }
            }
        }

		public bool SetUserType(DornenoUser.DornenoUserType iUserType)
		{
			return SetUserType(iUserType, true);
		}

		public bool ClearUserType(DornenoUser.DornenoUserType iUserType)
		{
			return SetUserType(iUserType, false);
		}

		public bool SetUserType(DornenoUser.DornenoUserType iUserType, bool bSet)
		{
            try
			{
				if (bSet)
				{
					// Setting one type can clear another: User and ViewClient exclude each other,
					// ViewClient also clears DspUser, and Administrator and IsLdapAdmin exclude
					// each other.
					UserType |= (int)iUserType;

					// Special Consideration: Mutualy excluding flags
					switch (iUserType)
					{
						case DornenoUser.DornenoUserType.User: UserType &= ~((int)DornenoUser.DornenoUserType.ViewClient); break;
						case DornenoUser.DornenoUserType.ViewClient: UserType &= ~((int)DornenoUser.DornenoUserType.User | (int)DornenoUser.DornenoUserType.DspUser); break;
						case DornenoUser.DornenoUserType.DspUser: UserType &= ~((int)DornenoUser.DornenoUserType.ViewClient); break;
						case DornenoUser.DornenoUserType.IsLdapAdmin: UserType &= ~((int)DornenoUser.DornenoUserType.Administrator); break;
						case DornenoUser.DornenoUserType.Administrator: UserType &= ~((int)DornenoUser.DornenoUserType.IsLdapAdmin); break;
					}
				}
				else
				{
					// When using ADFS without the LDAP source, keep the local administrator indication
					if (iUserType == DornenoUser.DornenoUserType.Administrator && this.Application.IsAdminApp && this.Application.Config.UseAdfs && !this.Application.Config.UseLDAPAuthorization)
						UserType |= (int)DornenoUser.DornenoUserType.IsLdapAdmin;

					// Refuses to clear the only remaining type, returning false.
					if (UserType == (int)iUserType)
						return false;
					UserType &= ~((int)iUserType);
				}
				// Succesful assignment
				return true;
			}
			catch
			{
				return false;
			}
		}

		public bool IsUserType(DornenoUser.DornenoUserType iUserType)
		{
			
			bool bResult = (UserType & (int)iUserType) != 0;

			// The IsLdapAdmin flag is managed locally, from KF it is never set, therefor the check needs to be modified
			if (iUserType == DornenoUser.DornenoUserType.Administrator && !bResult && !Application.Config.UseLDAPAuthorization)
			{	// Not an administrator, still need to check the locally optional flag IsLdapAdmin
				if (this.Application.Config.UseAdfs && !this.IsUserType(DornenoUser.DornenoUserType.IsLdapAdmin))
					bResult = true;
			}
			return bResult;
		}


		public bool EmailRegistration
		{
			get
			{
				try
				{
					string sEmail = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"]);
					// Addresses without an '@' after the first character are treated as absent.
					if (sEmail.IndexOf("@") > 0)
					{
						string sEmailKey = Application.Email.EmailAddressKey(sEmail);
                        if (Application.Item.ItemExists(sEmailKey))
                        {
                            string sQuery = "SELECT ITEMREL_KEY FROM ITEMREL WHERE PARENT_KEY=" + Application.DataConn.SqlEncode(ItemKey);
							sQuery += " AND CHILD_KEY=" + Application.DataConn.SqlEncode(sEmailKey) + " AND RELTYPE_KEY='" + REL_USREMAIL + "' AND ITEMREL_DELETED IS NULL";
							return Application.DataConn.SqlFirstString(sQuery, Db.Index.LinkParentKey).Length > 0;
						}
					}
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				return false;
			}
			set
			{
				try
				{
					string sEmail = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"]);
					string sEmailKey = Application.Email.EmailAddressKey(sEmail);
					if (sEmail.IndexOf("@") > 0)
					{
						if (value)
						{
							if (!EmailRegistration)
							{
                                // Ensure all properties of the mailbook are set accordingly
                                string sNewEmailKey = Application.Email.CreateEmailBook(sEmail);
								LinkItemByKey(sNewEmailKey, REL_USREMAIL, false); 
							}
						}
						else if (Application.Item.ItemExists(sEmailKey))
						{
							string sQuery = "DELETE FROM ITEMREL WHERE PARENT_KEY=" + Application.DataConn.SqlEncode(ItemKey);
							sQuery += " AND CHILD_KEY=" + Application.DataConn.SqlEncode(sEmailKey) + " AND RELTYPE_KEY='" + REL_USREMAIL + "'";
							Application.DataConn.SqlExec(sQuery);
							// The mailbox item is removed only when NUM1 is "1" and no other user
							// item still links to it.
							if (string.Compare(Application.Item.QueryField("NUM1", sEmailKey), "1") == 0 && !Application.Item.HasParents(sEmailKey, TYPE_USRINFO))
							{
								sQuery = "DELETE FROM ITEM WHERE ITEM_KEY=" + Application.DataConn.SqlEncode(sEmailKey);
								Application.DataConn.SqlExec(sQuery);
								sQuery = "DELETE FROM ITEMREL WHERE CHILD_KEY=" + Application.DataConn.SqlEncode(sEmailKey);
								Application.DataConn.SqlExec(sQuery);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
			}
		}

		public bool SentEmailRegistration
		{
			get
			{
				try
				{
					string sEmail = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"]);
					if (sEmail.IndexOf("@") > 0)
					{
						return Application.Email.SaveSentMail(sEmail);
					}
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
				return false;
			}
			set
			{
				try
				{
					string sEmail = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"]);
					if (sEmail.IndexOf("@") > 0)
					{
						Application.Email.SetSaveSentMail(sEmail, value);
					}
				}
				catch (Exception ex)
				{
					Trace.Write(ex);
				}
			}
		}

		private bool SetAdminLevel(string sAdminLevelKey, bool bUnlinkLinkedLevel)
		{
			bool bRes = false;
			try
			{
				if (bUnlinkLinkedLevel)
				{
					string[] oItems = GetRelItemKeys(TYPE_ADMINLEVEL, REL_USERADMINLEVEL, false);
					if (oItems != null && oItems.Length > 0)
					{
						for (int i = 0; i < oItems.Length; i++)
						{
							string sKey = oItems[i].Trim();
							if (sKey.Length > 0)
							{
								// Unlink old link - Leave the item intact
								UnlinkItemByKey(sKey, REL_USERADMINLEVEL, true);
							}
						}
					}
				}

				// Create admin link
				LinkItemByKey(sAdminLevelKey, REL_USERADMINLEVEL, true);
				bRes = true;
			}
			catch (Exception oEx)
			{
				Trace.Write(oEx);
			}

			return bRes;
		}

		public bool SetAdminLevel(string sAdminLevelKey)
		{
			return SetAdminLevel(sAdminLevelKey, true);
		}


		/// <summary>
		/// Returns a dataset with all active users with the fullname field filled.
		/// All users are returned.
		/// </summary>
		public DataSet GetDataSetWithFullNames()
		{
			return GetDataSetWithFullNames(true, true);
		}

		/// <summary>
		/// Returns a dataset with users with the fullname field filled.
		/// </summary>
		/// <param name="bIncludeDisabledUsers">Include/exclude disabled users from the result set. All user types are included by design.</param>
		/// <param name="bIncludeUsersWithBlankNames">Include/exclude users that have no values in firstname, prefix or surname.</param>
		/// <returns></returns>
		public DataSet GetDataSetWithFullNames(bool bIncludeDisabledUsers, bool bIncludeUsersWithBlankNames)
		{
			try
			{
				string sQuery = "SELECT ITEM_KEY, TEXT7, FIRSTNAME, PREFIX, SURNAME, '' AS FULLNAME FROM ITEM WHERE " +
								"IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL";

				if (bIncludeDisabledUsers == false)
					sQuery += " AND (BOL6 <> '1' OR BOL6 IS NULL)";

				if (bIncludeUsersWithBlankNames == false)
					sQuery += " AND (FIRSTNAME IS NOT NULL OR SURNAME IS NOT NULL)";

				sQuery += " ORDER BY " + Application.DataConn.UpperWhenNeeded(Application.Config.UserSortOrder);

				DataSet oDs = new DataSet("USERMENU");
				Application.DataConn.SqlQuery(sQuery, oDs, "USERS", Db.Index.FrameViewDecky);

				// Secondary action in the data set
				if (oDs != null && oDs.Tables.Count > 0)
				{
					DataTable oTable = oDs.Tables[0];

					// WARNING: NO ITEM SECURITY HERE

					int iFirstname = oTable.Columns.IndexOf("FIRSTNAME");
					int iPrefix = oTable.Columns.IndexOf("PREFIX");
					int iSurname = oTable.Columns.IndexOf("SURNAME");
					int iFullname = oTable.Columns.IndexOf("FULLNAME");

					// Change the fullname fields
					for (int i = 0; i < oTable.Rows.Count; i++)
					{
						DataRow oDr = oTable.Rows[i];
						oDr[iFullname] = DornenoUser.GetFullNameFromDataRow(this.Application, oDr, null);
					}
				}

				return oDs;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return null;
		}

		public DataSet GetActiveUsers(string sApplicationId)
		{
			return GetActiveUsers(sApplicationId, new TimeSpan(8, 0, 0));
		}

		public DataSet GetActiveUsers(string sApplicationId, TimeSpan tsActivityPeriod)
		{
			try
			{
				// Fields for DataSet
				string sFields;
				sFields = Application.User.UserItem.SqlFieldList(DornenoProfile.ProfileType.NoProfile, "I", TYPE_USRINFO);
				DornenoGlobal.AddFieldToFieldList(ref sFields, "I.TEXT7");
				DornenoGlobal.AddFieldToFieldList(ref sFields, "I.FIRSTNAME");
				DornenoGlobal.AddFieldToFieldList(ref sFields, "I.PREFIX");
				DornenoGlobal.AddFieldToFieldList(ref sFields, "I.SURNAME");
				DornenoGlobal.AddFieldToFieldList(ref sFields, "'' AS FULLNAME");
				DornenoGlobal.AddFieldToFieldList(ref sFields, Application.DataConn.SqlSubstr("U.SESSION_VARIABLE", 11, 40, "APP_ID"));
				DornenoGlobal.AddFieldToFieldList(ref sFields, "U.SESSION_VALUE AS APP_DATA");

				// SQL from users that have timestamps within the activity period
				string sQuery = "SELECT " + sFields + " FROM ITEM I, USER_VAR U";
				if (Filter.JoinTables.Length > 0)
					sQuery += ", " + Filter.JoinTables;
				sQuery += " WHERE I.IT_PARENT_KEY = 'USERMENU' AND I.ITEMTYPE_KEY = 'USRINFO' AND I.ITEM_DELETED IS NULL";

				// Added trim for Oracle proof this will work
				if (Application.DataConn.DbType == Db.DbProvider.Oracle) 
					sQuery += " AND TRIM(U.USER_KEY)=TRIM(I.TEXT7)";
				else
					sQuery += " AND U.USER_KEY=I.TEXT7";
				sQuery += " AND U.SESSION_VARIABLE";

				if (sApplicationId != null && sApplicationId.Length > 0)
					sQuery += "=" + Application.DataConn.SqlEncode("APPACTIVE-" + sApplicationId);
				else
					sQuery += " LIKE 'APPACTIVE-%'";

				sQuery += " AND U.SESSION_VALUE >= " + Application.DataConn.SqlEncode(DornenoGlobal.TimestampString(DateTime.Now.Subtract(tsActivityPeriod)));


				string sFilter = SequenceToItSequence(Filter.GetFilterSQL());
				sFilter += Application.Item.ItemAppliesToCond(TYPE_USRINFO);
				if (sFilter.Length > 0)
				{
					if (!sFilter.StartsWith(" AND "))
						sFilter = " AND " + sFilter;
					sQuery += sFilter;
				}

				//sort user on KF sort field (name,firstname)
				string sUserSort = "I." + Application.Config.UserSortOrder;
				if (string.Compare(sUserSort, "I.FIRSTNAME") == 0)
					sUserSort += ",I.SURNAME";
				else
					sUserSort += ",I.FIRSTNAME";
                sQuery += " ORDER BY " + Application.DataConn.UpperWhenNeeded(sUserSort) + ", I.TEXT7, U.SESSION_VARIABLE";

				// Set the dataset and execute the query
				DataSet oDs = new DataSet("ACTIVEUSERS");
				Application.DataConn.SqlQuery(sQuery, oDs, "ACTIVEUSERS", Db.Index.FrameViewDecky, "I");

				// Secondary action in the data set
				if (oDs != null && oDs.Tables.Count > 0)
				{
					DataTable oTable = oDs.Tables[0];

					// WARNING: NO ITEM SECURITY HERE

					int iFirstname = oTable.Columns.IndexOf("FIRSTNAME");
					int iPrefix = oTable.Columns.IndexOf("PREFIX");
					int iSurname = oTable.Columns.IndexOf("SURNAME");
					int iFullname = oTable.Columns.IndexOf("FULLNAME");

					// Change the fullname fields
					for (int i = 0; i < oTable.Rows.Count; i++)
					{
						DataRow oDr = oTable.Rows[i];
						oDr[iFullname] = DornenoUser.GetFullNameFromDataRow(this.Application, oDr, null);
					}
				}

				return oDs;
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}

			return null;
		}

		public DataSet GetAllUserNames()
		{
			try
			{
				return GetAllUserNames(false);
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

	
		/// <summary> 
		/// Gets a list of users in alphabetic order ignoring uppercase or lowercase characters.
		/// </summary> 
		/// <param name="bOnlyActiveUser">True: select only active users, false: select all users.</param>
		public DataSet GetAllUserNames(bool bOnlyActiveUser)
		{
			try
			{
				string sQuery;
				if (bOnlyActiveUser)
					sQuery = "SELECT TEXT7 FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND (BOL6 <> '1' OR BOL6 IS NULL) ORDER BY TEXT7";
				else
					sQuery = "SELECT TEXT7 FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL ORDER BY TEXT7";
				DataSet oDs = new DataSet("USERMENU");
				Application.DataConn.SqlQuery(sQuery, oDs, "USERS", Db.Index.FrameViewDecky);
				return oDs;
			}
			catch  (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		public DataSet GetAllUsers(bool bOnlyActiveUser)
		{
			try
			{
				string sQuery;
				if (bOnlyActiveUser)
					sQuery = "SELECT ITEM_KEY, TEXT7, FIRSTNAME, PREFIX, SURNAME, EMAIL1, BOL6, ITEM_DELETED, ITEM_TIMESTAMP FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND (BOL6 <> '1' OR BOL6 IS NULL) ORDER BY TEXT7";
				else
					sQuery = "SELECT ITEM_KEY, TEXT7, FIRSTNAME, PREFIX, SURNAME, EMAIL1, BOL6, ITEM_DELETED, ITEM_TIMESTAMP FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' ORDER BY TEXT7";
				DataSet oDs = new DataSet("USERMENU");
				Application.DataConn.SqlQuery(sQuery, oDs, "USERS", Db.Index.FrameViewDecky);
				return oDs;
			}
			catch  (Exception ex)
			{
				Trace.Write(ex);
			}
			return null;
		}

		public override void Commit()
		{
			string sSql = string.Empty;
			string sDelegatedChanged = string.Empty;

			// Success is the default; the branches below overwrite it with the change result or
			// None.
			m_cprPasswordChangeResult = ChangePasswordResult.Success; // Default, gets overwritten when something is wrong

			try
			{
				if (Exists)
				{
					// Must run while the original EMAIL1 is still readable, before the base commit
					// accepts the row.
					UnlinkOldUserMailbox();

					// Admin Upgrade Case: Admin will have an administrator level
					if (DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1", DataRowVersion.Original]) == false && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]) == true && HasAdminLevel() == false)
						SetAdminLevel("STANDARDADMINLEVEL", false);

					bool bOldEnabled = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL6", DataRowVersion.Original]);
					bool bNewEnabled = DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL6"]);

					if (bOldEnabled != bNewEnabled)
					{
						// When another user is enabled/disabled invalidate the rights list caches
						Application.Item.SetItemTimeStamp("USERMENU");
					}

					if (!m_bNewUser)
					{	// Existing user
						string sFullName = FullName();
						// A change to any name part or to TEXT2 updates the action book title and
						// resets menu caches for this user and its delegated users.
						if (string.Compare(GetOrgVal("SURNAME"),GetVal("SURNAME"), true)!=0 ||
							string.Compare(GetOrgVal("FIRSTNAME"),GetVal("FIRSTNAME"), true)!=0 ||
							string.Compare(GetOrgVal("PREFIX"),GetVal("PREFIX"), true)!=0 ||
							string.Compare(GetOrgVal("TEXT2"),GetVal("TEXT2"), true)!=0)
						{	// Update FullName shortcut in the action book
							sSql = "UPDATE ITEM SET TEXT1 = " + Application.DataConn.SqlEncode(sFullName) + " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode("AB_ROOT_" + DornenoUser.ToUserKey18(UserName));
							Application.DataConn.SqlExec(sSql);

							sDelegatedChanged = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT2"]);
							if (sDelegatedChanged.Length > 0)
							{
								sDelegatedChanged = sDelegatedChanged.Replace(";", "|");
								sDelegatedChanged += "|" + this.UserName;
							}
							else
								sDelegatedChanged = this.UserName;

                        	Application.Cache.CacheReset("MENU_EN_AB_ROOT|MENU_NL_AB_ROOT|MENU_EN_DE_ROOT|MENU_FR_AB_ROOT|PENDINGITEM_MENU_AB_ROOT", sDelegatedChanged);
							// Touch ItemTimeStamp
							Application.Item.SetItemTimeStamp("USERMENU");
							Application.User.ResetDelegatedUsers(sDelegatedChanged);
						}
						UpdateDuplicateUserAbRootBooks(this.UserName, sFullName);

						if (string.Compare(GetOrgVal("TEXT7"),GetVal("TEXT7"), true)!=0 ||
							string.Compare(GetOrgVal("TEXT8"),GetVal("TEXT8"), true)!=0)
						{	// Update username or password
							string sUsr = GetVal("TEXT7").ToUpper();
							sUsr = sUsr.Replace(",", string.Empty);
							string sPwd = GetVal("TEXT8");
							// Sixteen asterisks is the masked placeholder, meaning the password is
							// kept.
							if (string.Compare(sPwd, "****************") == 0)
                                sPwd = string.Empty; // Dont change the password

                            DornenoUser user = new DornenoUser(this.Application, UserName);
                            m_cprPasswordChangeResult = user.ChangeUser(sUsr, sPwd, this);
                            m_iPasswordComplexityScore = user.PasswordComplexityScore;
							// The stored name is the upper-cased value with commas removed,
							// matching what ChangeUser received.
							ItemDataRow["TEXT7"] = sUsr;
						}
						else
							m_cprPasswordChangeResult = ChangePasswordResult.None;

						// Clear password fields used for changing password
                        if (ItemDataRow.Table.Columns.Contains("TEXT8")) 
                            ItemDataRow["TEXT8"] = string.Empty;
						if (ItemDataRow.Table.Columns.Contains("TEXT9")) 
                            ItemDataRow["TEXT9"] = string.Empty;
					}
					// Must stay after the name and password change, since it triggers the action
					// book transform and its notifications.
					base.Commit(); // triggers an appbooktransform, keep after username password change because of notification generation
				}
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
				throw;
			}
		}

		/// <summary>
		/// Deletes user email associations if this user once used one.
		/// </summary>
		private void UnlinkOldUserMailbox()
		{
			string sOldEmail = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1", DataRowVersion.Original]);
			string sNewEmail = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["EMAIL1"]);
			// Only a changed, previously non-empty address removes the old link; the comparison
			// ignores case.
			if (sOldEmail.Length > 0 && string.Compare(sOldEmail, sNewEmail, true) != 0)
			{	// Changing mailbox, delete old link for this user
                string sEmailKey = Application.Email.EmailAddressKey(sOldEmail);
                string sQuery = string.Format("DELETE FROM ITEMREL WHERE PARENT_KEY={0} AND CHILD_KEY={1} AND RELTYPE_KEY='" + REL_USREMAIL + "' AND ITEMREL_DELETED IS NULL", Application.DataConn.SqlEncode(ItemKey), Application.DataConn.SqlEncode(sEmailKey));
				Application.DataConn.SqlExec(sQuery, Db.Index.LinkParentKey);
			}
		}

		/// <summary>
		/// Searches for the user records that have the same FULLNAME as the specified user. 
		/// For the other users the method adds the generated name suffix to the full name of their action book.
		/// </summary>
		/// <param name="sUserName">The <c>UserName</c> of the user.</param>
		/// <param name="sFullName">The <c>FullName</c> of the user.</param>
		private void UpdateDuplicateUserAbRootBooks(string sUserName, string sFullName)
		{
			try
			{
				string sFullNameSuffix;

				// Only when the full name carries this user's name as its duplicate suffix are the
				// other users with that full name given their own suffix.
				if (Application.User.IsFullNameWithDuplicatePostfix(sFullName, out sFullNameSuffix) == true && string.Compare(sUserName, sFullNameSuffix, true) == 0)
				{	// The updated user was the first (primary) duplicate on fullname
					// Search for other users with the same full name
					DataRowCollection oDuplicateRows = Application.User.FindDuplicateFullNameUserRows(this.ItemDataRow);
					if (oDuplicateRows != null)
					{	// Found some users
						foreach (DataRow dr in oDuplicateRows)
						{	// Update the fullname for all other users
							string sFullNameItemKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
							string sOtherUserName = DornenoGlobal.ConvertNullAndTrim(dr["TEXT7"]).ToUpper();
							string sWhere = " WHERE ITEM_KEY = " + Application.DataConn.SqlEncode("AB_ROOT_" + DornenoUser.ToUserKey18(sOtherUserName));

							string sOtherUserFullName = Application.DataConn.SqlFirstString("SELECT TEXT1 FROM ITEM" + sWhere);
							if (!string.IsNullOrEmpty(sOtherUserFullName))
							{
								// Books that already carry a suffix are left as they are, so
								// repeated commits add nothing.
								if (Application.User.IsFullNameWithDuplicatePostfix(sOtherUserFullName, out sFullNameSuffix) == false)
								{	// User has not yet a duplicate suffix
									// Add a duplicate suffix
									sOtherUserFullName = sOtherUserFullName + " [" + sOtherUserName + "]";
									Application.DataConn.SqlExec("UPDATE ITEM SET TEXT1=" + Application.DataConn.SqlEncode(sOtherUserFullName) + sWhere);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.Write(ex);
			}
		}

		//Get the Original Values
		private string GetOrgVal(string sColumnName)
		{
			// Missing columns read as empty, so comparisons between the two versions see no
			// change.
			if (!ItemDataRow.Table.Columns.Contains(sColumnName))
				return string.Empty;
			return DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sColumnName, DataRowVersion.Original]);
		}

		private string GetVal(string sColumnName)
		{
			if (!ItemDataRow.Table.Columns.Contains(sColumnName))
				return string.Empty;
			return DornenoGlobal.ConvertNullAndTrim(ItemDataRow[sColumnName]);
		}

		private bool HasAdminLevel()
		{
			bool bRes = false;
			try
			{
				string[] sItems = GetRelItemKeys(TYPE_ADMINLEVEL, REL_USERADMINLEVEL, false);
				bRes = sItems != null && sItems.Length > 0;
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
			return bRes;
		}

		public bool UserNameAvailable(string sLogin)
		{
			bool bRes = false;
			string sSql = string.Empty;

			try
			{
				// An empty login is reported as not available.
				if (sLogin.Length > 0)
				{
					sSql = "SELECT COUNT(ITEM_KEY) AS CNT FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_KEY <> " + Application.DataConn.SqlEncode(ItemKey) + " AND IT_PARENT_KEY = 'USERMENU' AND ITEM_DELETED IS NULL AND " +  Application.DataConn.AllUpper("TEXT7") + " = " + Application.DataConn.SqlEncode(sLogin);
					bRes = DornenoGlobal.ConvertNullToInt32(Application.DataConn.SqlFirstString(sSql, Db.Index.FrameViewDecky)) == 0;
				}
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
			return bRes;
		}

		public DataTable GetConsistentUserAsDataTable()
		{
			return GetUserProfileUsersAsDataTable(Application.User.GetLinkedUserProfileKeys(ItemKey));
		}

		private DataTable GetUserProfileUsersAsDataTable(string sUserProfiles)
		{
			DataTable oDt = null;
			string sQuery = "SELECT ITEM_KEY,BOL1, BOL4, BOL7, NUM1, NUM2, NUM4, NUM5 FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND IT_PARENT_KEY = 'USERMENU' AND ITEM_DELETED IS NULL AND (BOL6 <> '1' OR BOL6 IS NULL) ";
			try
			{	// Sequentially combine all queries
				DataSet oDs = new DataSet("DSITEMS");
				string sUser;
				foreach (string sProfileKey in sUserProfiles.Split('|'))
				{
					// PROFILE1, the default profile given to every new user, is skipped.
					if (sProfileKey.Length > 0 && string.Compare("PROFILE1", sProfileKey) != 0)
					{
						List<string> uUserRow = Application.User.UserProfileProvider.GetLinkedUserItemKeys(sProfileKey);
						if (uUserRow != null)
						{	// Sucessfully queried the user profile
							// The DataSet is reused, so the ITEM table may hold rows from earlier
							// profiles; the primary key below drops duplicates on import.
							Application.DataConn.SqlQuery(sQuery + DornenoGlobal.GetFilterQueryFromKeyBatch(uUserRow, Application.DataConn.DbType, true, "ITEM_KEY", DornenoGlobal.FilterQueryOperator.Equal, " AND "), oDs, "ITEM", Db.Index.FrameViewDecky);
							if (oDs != null && oDs.Tables.Count > 0)
							{	// Found additional users
								if (oDt == null)
								{
									// First result set otherwise cloning is not neccessary
									oDt = oDs.Tables["ITEM"].Clone();
									// Add primary key so we can check
									oDt.Constraints.Add("PK_ITEM_KEY", oDt.Columns["ITEM_KEY"], true);
								}
								foreach (DataRow oDr in oDs.Tables["ITEM"].Rows)
								{
									sUser = DornenoGlobal.ConvertNullAndTrim(oDr["ITEM_KEY"]);
									// The current user and rows already taken are skipped.
									if (string.Compare(this.ItemKey, sUser) != 0 && !oDt.Rows.Contains(sUser))
									{	// Do not add current user or duplicates in resulting table
										oDt.ImportRow(oDr);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
			// Null when no profile returned users.
			return oDt;
		}

		public override void SetFormFieldProperties(System.Data.DataRow drField, string sFieldName)
		{
			// Password fields are hidden from lists and read-only unless the current user may
			// change this user's credentials.
			if ("|TEXT8|TEXT9|".IndexOf("|" + sFieldName + "|")>-1)
			{
                if (!Application.User.CanChangeUserCredentials(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]).ToUpper()))
					drField["READONLY"] = "1";
				drField["SHOW_IN_LIST"] = "0";
			}
            else if ("|TEXT7|PREFIX|FIRSTNAME|SURNAME|".IndexOf("|" + sFieldName + "|") > -1)
            {
                // Name fields become editable in the admin app except for records created by the
                // LDAP import.
                if (Application.IsAdminApp && (string.Compare(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["ITEM_CREATED_BY"]), "DECOSLDAPIMPORT", true) != 0))
                    drField["READONLY"] = "0";

                if (sFieldName == "TEXT7")
                    drField["USED_LEN"] = Math.Max(DornenoGlobal.ConvertNullToInt32(drField["USED_LEN"]), 48);
            }
			if (string.Compare(sFieldName, "TEXT2") == 0)
                drField["TABLE_KEY"] = "USERS";
		}

		#endregion
		#region Functions to support delete action

		/// <summary>
		/// Checks whether the user has no pending items left.
		/// </summary>
		/// <returns></returns>
		public bool CanDeleteUser()
		{
			bool bRes = false;
			string sUserName = string.Empty;
			try
			{
				DornenoUser.FindUserByItemKey(Application, ItemKey, out sUserName);
				// Deletion is allowed only when both the active and the waiting action books hold
				// no pending workflow items.
				if (Application.Item.CountChildren("AB_ACTIVE_" + DornenoUser.ToUserKey18(sUserName), "WORKFLOWLINKINSTANCE", "WFPENDINGITEM") > 0)
				{
					bRes = false;
				}
				else if (Application.Item.CountChildren("AB_INACTIVE_" + DornenoUser.ToUserKey18(sUserName), "WORKFLOWLINKINSTANCE", "WFPENDINGITEM") <= 0)
				{
					bRes = true;
				}
			}
			catch (Exception oEx)
			{
				Trace.WriteLine(oEx);
			}
			return bRes;
		}

		private bool DeletePendingItems(string sBookKey, string sChildType)
		{
            return Application.Item.DeletePendingItems(sBookKey, sChildType);
		}

		public override string DornenoString(string sLanguage, string sStringType)
		{
			return DornenoGlobal.FirstUpper(DornenoGlobal.ConvertNullAndTrim(ItemDataRow["TEXT7"]).ToLower());
		}

		#endregion

        public bool UpdateUserRightsFromUserProfiles(string sNewlyLinkedUserProfiles)
        {
            bool bResult = false;

            try
            {
                // First get the default rights from the newly linked profiles
                DataTable oDt = GetUserProfileUsersAsDataTable(sNewlyLinkedUserProfiles);

                //Update the user to the default rights
                DataRow drUserProfiles;
                ArrayList arCfLink = new ArrayList();

                // Holds whether BOL1 may be changed; it is false for the logged-in user.
                bool bIsAdmin = (string.Compare(ItemKey, Application.User.UserItemKey) != 0); // We dont want to change the logged in user from admin to no-admin, this will lock up the administrator

                // Do not take away the admin rights of a super administrator
                if (bIsAdmin && DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL1"]) && !Application.User.IsSuperAdmin())
                {
                    bIsAdmin = !Application.User.IsSuperAdmin(UserName);
                }

                if (oDt != null && oDt.Rows.Count > 0)
                {
                    // BOL1  User IsAdmin
                    // NUM1  WebAccess Rights
                    // BOL7  Monitor
                    drUserProfiles = oDt.Rows[0];
                    // Set the rights DB table
                    if (bIsAdmin) // Dont change the administrator
                        ItemDataRow["BOL1"] = DornenoGlobal.ConvertNullToInt32(drUserProfiles["BOL1"]);
                    ItemDataRow["BOL4"] = DornenoGlobal.ConvertNullToInt32(drUserProfiles["BOL4"]);
                    ItemDataRow["BOL7"] = DornenoGlobal.ConvertNullToInt32(drUserProfiles["BOL7"]);
                    ItemDataRow["NUM1"] = DornenoGlobal.ConvertNullToInt32(drUserProfiles["NUM1"]);
                    ItemDataRow["NUM2"] = DornenoGlobal.ConvertNullToInt32(drUserProfiles["NUM2"]);
                    ItemDataRow["NUM4"] = DornenoGlobal.ConvertNullToInt32(drUserProfiles["NUM4"]);

                    // Cumulative from all other profiles linked to this user
                    for (int i = 1; i < oDt.Rows.Count; i++)
                    {
                        drUserProfiles = oDt.Rows[i];
                        if (bIsAdmin) // Dont change the administrator
                            ItemDataRow["BOL1"] = DornenoGlobal.ConvertNullToInt32(ItemDataRow["BOL1"]) & DornenoGlobal.ConvertNullToInt32(drUserProfiles["BOL1"]);
                        ItemDataRow["BOL4"] = DornenoGlobal.ConvertNullToInt32(ItemDataRow["BOL4"]) & DornenoGlobal.ConvertNullToInt32(drUserProfiles["BOL4"]);
                        ItemDataRow["BOL7"] = DornenoGlobal.ConvertNullToInt32(ItemDataRow["BOL7"]) & DornenoGlobal.ConvertNullToInt32(drUserProfiles["BOL7"]);
                        ItemDataRow["NUM1"] = DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM1"]) & DornenoGlobal.ConvertNullToInt32(drUserProfiles["NUM1"]);
                        ItemDataRow["NUM2"] = DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM2"]) & DornenoGlobal.ConvertNullToInt32(drUserProfiles["NUM2"]);
                        ItemDataRow["NUM4"] = DornenoGlobal.ConvertNullToInt32(ItemDataRow["NUM4"]) & DornenoGlobal.ConvertNullToInt32(drUserProfiles["NUM4"]);
                    }

                    //Get all the linked customfunctions
                    for (int i = 0; i < oDt.Rows.Count; i++)
                    {
                        drUserProfiles = oDt.Rows[i];
                        string[] sItems = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(drUserProfiles["ITEM_KEY"].ToString(), this.Application).GetRelItemKeys(TYPE_CUSTOMFUNCTION, REL_CFUSRINFO, true);
                        if (sItems != null)
                        {
                            for (int j = 0; j < sItems.Length; j++)
                            {
                                if (!arCfLink.Contains(sItems[j]))
                                    arCfLink.Add(sItems[j]);
                            }
                        }
                    }

                    //Link all the others
                    string sUserItemKey = ItemKey;
                    bool bLink = false;
                    GaltaNia.IGaltaNia oGaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sUserItemKey, this.Application);
                    // The third argument is !bLink, that is true.
                    string[] arItemKeys = oGaltaNia.GetRelItemKeys(TYPE_CUSTOMFUNCTION, REL_CFUSRINFO, !bLink);
                    foreach (string item in arCfLink)
                    {
                        string sLinkInst = "CHILD_KEY = " + Application.DataConn.SqlEncode(item);
                        if (arItemKeys == null || Array.IndexOf(arItemKeys, item) < 0)
                        {
                            oGaltaNia.LinkItemByKey(item, REL_CFUSRINFO, bLink, TYPE_CUSTOMFUNCTION);
                        }
                    }
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// Both updates always run; the result is false if either fails.
        /// </summary>
        public bool UpdateHandlerOfActivities(string sOldFullName)
        {
            bool bRes = Application.Item.UpdateHandlerOfActivities(DornenoUser.ToUserKey18(this.UserName), sOldFullName, this.FullName(), true);
            if (Application.Item.UpdateHandlerOfActivities(DornenoUser.ToUserKey18(this.UserName), sOldFullName, this.FullName(), false) == false)
                bRes = false;

            return bRes;
        }
	}
}
