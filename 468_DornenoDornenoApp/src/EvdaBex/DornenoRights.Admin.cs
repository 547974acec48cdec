// The rights rows the management site's rights form (395) writes and takes away: a user's or user profile's own
// ITEMPROFILE_USER row on an item (ITEM_KEY) or on an item profile (ITEMPROFILE_KEY), as 357's rights lists read
// them. Without its own row a user takes its profiles' rights and a profile the default. Declared in no file.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoRights
	{
		/// <summary>The rights as the rights form adds them up (the bits of <see cref="Rights"/>).</summary>
		[Flags]
		public enum ItemRights
		{
			Read = Rights.View,
			Change = Rights.Edit,
			Add = Rights.Add,
			Delete = Rights.Delete
		}

		/// <summary>Takes the user's own row on the item away.</summary>
		public void RemoveUserItemRights(string sUserName, string sItemKey)
		{
			RemoveRow("ITEM_KEY", sItemKey, "USER_KEY", NormalizeUser(sUserName));
		}

		/// <summary>Takes the user profile's own row on the item away.</summary>
		public void RemoveUserProfileItemRights(string sProfileKey, string sItemKey)
		{
			RemoveRow("ITEM_KEY", sItemKey, "USERPROFILE_KEY", (sProfileKey ?? string.Empty).Trim());
		}

		/// <summary>Gives the user these rights on the item profile, in place of the user's own row there.</summary>
		public void SetUserItemProfileRights(string sUserName, string sItemProfileKey, int iRights)
		{
			SetRow("ITEMPROFILE_KEY", sItemProfileKey, "USER_KEY", NormalizeUser(sUserName), iRights);
		}

		public void RemoveUserItemProfileRights(string sUserName, string sItemProfileKey)
		{
			RemoveRow("ITEMPROFILE_KEY", sItemProfileKey, "USER_KEY", NormalizeUser(sUserName));
		}

		/// <summary>Gives the user profile these rights on the item profile, in place of its own row there.</summary>
		public void SetUserProfileItemProfileRights(string sProfileKey, string sItemProfileKey, int iRights)
		{
			SetRow("ITEMPROFILE_KEY", sItemProfileKey, "USERPROFILE_KEY", (sProfileKey ?? string.Empty).Trim(), iRights);
		}

		public void RemoveUserProfileItemProfileRights(string sProfileKey, string sItemProfileKey)
		{
			RemoveRow("ITEMPROFILE_KEY", sItemProfileKey, "USERPROFILE_KEY", (sProfileKey ?? string.Empty).Trim());
		}

		private static string NormalizeUser(string sUserName)
		{
			return (sUserName ?? string.Empty).Trim().ToUpperInvariant();
		}

		private void SetRow(string sOnField, string sOnKey, string sWhoField, string sWho, int iRights)
		{
			string sRightKey = KeyFromRights(iRights);
			if (m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEMPROFILE_USER SET ITEMRIGHT_KEY = {0} WHERE " + sOnField + " = {1} AND " + sWhoField + " = {2}", sRightKey, sOnKey, sWho)) == 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEMPROFILE_USER (ITEMPROFILE_USER_KEY, " + sOnField + ", ITEMRIGHT_KEY, " + sWhoField + ") VALUES ({0}, {1}, {2}, {3})",
					Guid.NewGuid().ToString("N").ToUpperInvariant(), sOnKey, sRightKey, sWho));
			m_App.Cache.Rights.ResetRightsCache();
		}

		private void RemoveRow(string sOnField, string sOnKey, string sWhoField, string sWho)
		{
			m_App.DataConn.SqlExec(m_App.ParamCommand("DELETE FROM ITEMPROFILE_USER WHERE " + sOnField + " = {0} AND " + sWhoField + " = {1}", sOnKey, sWho));
			m_App.Cache.Rights.ResetRightsCache();
		}
	}
}
