// The rights lists of the management site (DornenoListProviderRights) and the bulk-action rights an administrator
// may hand on (QuanoBexGlobal's user editing): written from those callers on the rights table ITEMPROFILE_USER
// (468's DornenoRights). Users are the USRINFO items (TEXT7 the user name), user profiles the USERPROFILE rows.
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
	public partial class QuanoBexRights
	{
		/// <summary>The items of one type (key and description), for the rights lists.</summary>
		public DataTable GetRightItems(string sRightsChildType)
		{
			return m_App.ParamQuery("ITEM", "SELECT ITEM_KEY, SUBJECT1 AS ITEM_DESC FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL", (sRightsChildType ?? string.Empty).Trim());
		}

		/// <summary>The users: user name (ITEM_KEY and ITEM_DESC) and full name.</summary>
		public DataTable GetRightUserItems()
		{
			return m_App.ParamQuery("ITEM", "SELECT TEXT7 AS ITEM_KEY, TEXT7 AS ITEM_DESC, TRIM(CONCAT(COALESCE(FIRSTNAME, ''), ' ', COALESCE(PREFIX, ''), ' ', COALESCE(SURNAME, ''))) AS ITEM_FULL_DESC FROM ITEM WHERE ITEMTYPE_KEY = {0} AND ITEM_DELETED IS NULL", "USRINFO");
		}

		/// <summary>The user profiles: key (ITEM_KEY) and name (ITEM_DESC).</summary>
		public DataTable GetRightUserProfileItems()
		{
			return m_App.ParamQuery("USERPROFILE", "SELECT USERPROFILE_KEY AS ITEM_KEY, PROFILE_NAME AS ITEM_DESC FROM USERPROFILE WHERE USERPROFILE_KEY IS NOT NULL");
		}

		/// <summary>One row a user (sListType USER) or user profile with its rights on the item (sParentType ITEM) or item
		/// profile: ITEMRIGHT_USEPROFILE is 1 where it has no row of its own (a user then takes the profiles' rights, a
		/// profile the default), the other columns the flags of its rights key; on an item, unless the book handlers are set
		/// from the user rights, ITEMRIGHT_HANDLE is 1 for a handler of the book (its handlers loaded into the cache, as the
		/// rights service changes them there). Sorted on sSortField where the table has it.</summary>
		public DataTable GetUserRightsForPrint(string sParentKey, string sParentType, string sListType, string sAdminContainerKey, string sSortField)
		{
			bool bUsers = string.Compare(sListType, "USER", true) == 0;
			DataTable dt = bUsers ? GetRightUserItems() : GetRightUserProfileItems();
			string sKeyField = string.Compare(sParentType, "ITEMPROFILE", true) == 0 ? "ITEMPROFILE_KEY" : "ITEM_KEY";
			DataTable dtRights = m_App.ParamQuery("ITEMPROFILE_USER", "SELECT ITEMRIGHT_KEY, USER_KEY, USERPROFILE_KEY FROM ITEMPROFILE_USER WHERE " + sKeyField + " = {0}", (sParentKey ?? string.Empty).Trim());
			foreach (string s in new[] { "ITEMRIGHT_USEPROFILE", "ITEMRIGHT_NOACCESS", "ITEMRIGHT_READ", "ITEMRIGHT_CHANGE", "ITEMRIGHT_ADD", "ITEMRIGHT_DELETE" })
				dt.Columns.Add(s, typeof(int));
			DornenoBookHandlerRightsCache handlers = null;
			if (sKeyField == "ITEM_KEY" && !m_App.Config.SetBookHandlersFromUserRights)
			{
				m_App.Cache.Rights.CacheAllBookHandlerRights((sParentKey ?? string.Empty).Trim());
				handlers = m_App.Cache.Rights.BookHandlerRights;
				dt.Columns.Add("ITEMRIGHT_HANDLE", typeof(int));
			}
			foreach (DataRow dr in dt.Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				string sRightKey = null;
				foreach (DataRow drRight in dtRights.Rows)
					if (string.Compare(DornenoGlobal.ConvertNullAndTrim(drRight[bUsers ? "USER_KEY" : "USERPROFILE_KEY"]), sKey, true) == 0)
						sRightKey = DornenoGlobal.ConvertNullAndTrim(drRight["ITEMRIGHT_KEY"]);
				int iRights = sRightKey == null ? 0 : RightsFromKey(sRightKey);
				dr["ITEMRIGHT_USEPROFILE"] = sRightKey == null ? 1 : 0;
				dr["ITEMRIGHT_NOACCESS"] = sRightKey != null && iRights == (int)Rights.NoView ? 1 : 0;
				dr["ITEMRIGHT_READ"] = sRightKey != null && (iRights & (int)Rights.View) != 0 ? 1 : 0;
				dr["ITEMRIGHT_CHANGE"] = sRightKey != null && (iRights & (int)Rights.Edit) != 0 ? 1 : 0;
				dr["ITEMRIGHT_ADD"] = sRightKey != null && (iRights & (int)Rights.Add) != 0 ? 1 : 0;
				dr["ITEMRIGHT_DELETE"] = sRightKey != null && (iRights & (int)Rights.Delete) != 0 ? 1 : 0;
				string sUserItemKey;
				if (handlers != null)
					dr["ITEMRIGHT_HANDLE"] = ((bUsers ? (DornenoUser.FindUserByName(m_App, sKey, out sUserItemKey) ? handlers[sUserItemKey] : DornenoRights.HandleRights.None)
						: handlers[sKey, true]) & DornenoRights.HandleRights.galtaNiaHandlerYes) != 0 ? 1 : 0;
			}
			if (!string.IsNullOrEmpty(sSortField) && dt.Columns.Contains(sSortField))
			{
				dt.DefaultView.Sort = sSortField;
				dt = dt.DefaultView.ToTable();
			}
			return dt;
		}

		/// <summary>Whether the administrator who edits a user may give that user the bulk action: only a right
		/// the administrator holds.</summary>
		public bool MayAddBulkActionRight(DornenoUser.PritaNorRights eRight)
		{
			return m_App.User != null && m_App.User.CheckBulkActionRight(eRight);
		}
	}
}
