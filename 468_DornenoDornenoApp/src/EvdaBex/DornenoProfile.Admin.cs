// Making, naming, finding and deleting profiles (ITEMPROFILE rows with their ITEMFIELD rows), as the case type
// synchronisation (414) administers its case type, document and formula profiles: declared in no file, written from it.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoProfile
	{
		private string m_sProfileName;
		private string m_sNewItemType;

		/// <summary>A profile that is yet to be made (NewProfile) or named (ProfileKey).</summary>
		public DornenoProfile(App app, ProfileType ptType) : this(app, string.Empty, ptType)
		{
		}

		/// <summary>Book fields may be added to the profile.</summary>
		public bool AllowBookFields { get; set; }

		public string ProfileName
		{
			get
			{
				if (m_sProfileName == null)
					m_sProfileName = ProfileKey.Length == 0 ? string.Empty : m_App.DataConn.SqlFirstString(m_App.ParamCommand(
						"SELECT PROFILE_NAME FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = {0}", ProfileKey)).ConvertNullAndTrim();
				return m_sProfileName;
			}
			set { m_sProfileName = value; }
		}

		/// <summary>Starts a new profile of the item type (a new key when none is given); Commit stores it.</summary>
		public void NewProfile(string sItemType, string sProfileKey = null, string sProfileName = null)
		{
			m_sNewItemType = sItemType ?? string.Empty;
			ProfileKey = string.IsNullOrEmpty(sProfileKey) ? DornenoGlobal.DornenoGetUID() : sProfileKey;
			m_sProfileName = sProfileName ?? string.Empty;
			m_dtFields = null;
			m_lstFields.Clear();
		}

		/// <summary>Stores the profile (its ITEMPROFILE row, made when new, and its name) and its added or changed fields.</summary>
		public void Commit()
		{
			if (ProfileKey.Length == 0)
				return;
			if (m_sNewItemType != null && !Exists(ProfileKey))
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMPROFILE (ITEMPROFILE_KEY, ITEMTYPE_KEY, PROFILE_NAME) VALUES ({0}, {1}, {2})",
					ProfileKey, m_sNewItemType, m_sProfileName ?? string.Empty));
			else if (m_sProfileName != null)
				m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMPROFILE SET PROFILE_NAME = {0} WHERE ITEMPROFILE_KEY = {1}", m_sProfileName, ProfileKey));
			m_sNewItemType = null;
			CommitFields();
		}

		/// <summary>Whether the profile of that key exists.</summary>
		public bool Exists(string sProfileKey)
		{
			return !string.IsNullOrEmpty(sProfileKey) && m_App.DataConn.SqlFirstString(m_App.ParamCommand(
				"SELECT ITEMPROFILE_KEY FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = {0}", sProfileKey)).ConvertNullAndTrim().Length > 0;
		}

		/// <summary>Deletes the profile of that key (this profile when none is given) with its fields; true when it was there.</summary>
		public bool DeleteItemProfile(string sProfileKey)
		{
			string sKey = string.IsNullOrEmpty(sProfileKey) ? ProfileKey : sProfileKey;
			if (!Exists(sKey))
				return false;
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEMFIELD WHERE ITEMPROFILE_KEY = {0}", sKey));
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = {0}", sKey));
			return true;
		}

		/// <summary>The key of the profile of that name; false when there is none.</summary>
		public static bool FindByName(App app, string sProfileName, out string sProfileKey)
		{
			sProfileKey = app.DataConn.SqlFirstString(app.ParamCommand("SELECT ITEMPROFILE_KEY FROM ITEMPROFILE WHERE PROFILE_NAME = {0}", sProfileName ?? string.Empty)).ConvertNullAndTrim();
			return sProfileKey.Length > 0;
		}
	}
}
