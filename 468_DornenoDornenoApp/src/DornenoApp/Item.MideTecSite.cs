// What the MideTec site (011) asks of the items: the current user's organisational units (those whose secretary or
// decision-outcome role the user is in), a unit's name, whether a book has sub-books the user may use, a link's
// sequence and extension item by its ITEMREL key, a table's levels, whether files are linked to an item, and whether the user already has a favorite of that name.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The codes of the live units whose secretary or decision-outcome role the current user is in, as "|A|B|";
		/// "" when none.</summary>
		public string GetCurrentUserOrganizationalUnitCodes()
		{
			string sUserItemKey = m_App.User == null ? string.Empty : m_App.User.UserItemKey;
			DornenoUserRole roles = new DornenoUserRole(m_App);
			List<string> codes = new List<string>();
			foreach (DataRow dr in GetOrganizationalUnitTable(false, true).Rows)
			{
				if (roles.LinkedWithUserRole(sUserItemKey, dr["SECRETARYROLE_KEY"].ConvertNullAndTrim())
					|| roles.LinkedWithUserRole(sUserItemKey, dr["PROCESSDECISIONOUTCOMEROLE_KEY"].ConvertNullAndTrim()))
					codes.Add(dr["OU_CODE"].ConvertNullAndTrim());
			}
			return codes.Count == 0 ? string.Empty : "|" + String.Join("|", codes) + "|";
		}

		/// <summary>The name of the unit with that code (the deleted ones too); the code itself when there is none.</summary>
		public string GetOrganizationalUnitNameFromCode(string sCode)
		{
			DataRowView drv = GetOrganisationalUnitRowFromCode(sCode, "OU_CODE", true, true);
			return drv == null ? sCode : drv["OU_NAME"].ConvertNullAndTrim();
		}

		/// <summary>Whether a book below sParentKey (directly, or at any depth with bRecursive) gives the current user the
		/// rights asked (view, add, edit, delete).</summary>
		public bool HasAccessibleChildContainers(string sParentKey, DornenoRights.Rights rights, bool bRecursive, bool bUnused)
		{
			string sNeeded = ((rights & DornenoRights.Rights.Add) != 0 ? "A" : string.Empty) + ((rights & DornenoRights.Rights.Edit) != 0 ? "W" : string.Empty)
				+ ((rights & DornenoRights.Rights.Delete) != 0 ? "D" : string.Empty);
			foreach (BookNode node in BookTree(sParentKey, null, sNeeded))
				if (bRecursive || node.Level == 1)
					return true;
			return false;
		}

		/// <summary>Sets the sequence of the live link with that ITEMREL key.</summary>
		public bool UpdateItemRelSequence(string sItemRelKey, long lSequence)
		{
			return m_App.DataConn.SqlExec(Command("UPDATE ITEMREL SET SEQUENCE = {0} WHERE ITEMREL_KEY = {1} AND ITEMREL_DELETED IS NULL", lSequence, sItemRelKey)) > 0;
		}

		/// <summary>Whether the current user has a live favorite of that name; then sMessage is "RETRY|title|name", a
		/// title (FAVORITE_ALREADYEXISTS) and the name the favorite would get instead ("name [n]", numbered as favorites are).</summary>
		public bool FavoriteAlreadyExists(string sFavoriteName, out string sMessage)
		{
			sMessage = string.Empty;
			string sName = (sFavoriteName ?? string.Empty).Trim();
			string sBook = m_App.User.FavoritesBookKey();
			if (sName.Length == 0 || m_App.ParamQuery("ITEM", "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEMTYPE_KEY = 'FAVORITES' AND TEXT1 = {1} AND ITEM_DELETED IS NULL",
				sBook, sName).Rows.Count == 0)
				return false;
			int iMax = DornenoGlobal.ConvertNullToInt32(m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT MAX(NUM1) FROM ITEM WHERE IT_PARENT_KEY = {0} AND ITEM_DELETED IS NULL AND (TEXT1 = {1} OR TEXT1 LIKE {2})",
				sBook, sName, sName.Replace("[", "[[]") + " [%]")));
			sMessage = "RETRY|" + m_App.LoadString("FAVORITE_ALREADYEXISTS") + "|" + sName + " [" + Math.Max(1, iMax) + "]";
			return true;
		}

		/// <summary>The extension item of the link with that ITEMREL key (ITEMREL_EXTENSION_KEY, a RELEXTENSION item), made
		/// with bCreate when the link has none; null while links carry no extensions (ItemRelExtensionExist).</summary>
		public Dorneno.GaltaNia.GaltaNia GetItemRelExtension(string sItemRelKey, bool bCreate)
		{
			if (String.IsNullOrEmpty(sItemRelKey) || !m_App.Config.ItemRelExtensionExist)
				return null;
			string sExtensionKey = m_App.DataConn.SqlFirstString(Command("SELECT ITEMREL_EXTENSION_KEY FROM ITEMREL WHERE ITEMREL_KEY = {0}", sItemRelKey)).ConvertNullAndTrim();
			Dorneno.GaltaNia.IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sExtensionKey, m_App, "RELEXTENSION");
			if (bCreate && (di == null || !di.Exists))
			{
				var ext = di as Dorneno.GaltaNia.IGaltaNiaRelExtension;
				if (ext == null || !ext.CreateItemRelExtension(sItemRelKey, true))
					return null;
			}
			return di as Dorneno.GaltaNia.GaltaNia;
		}

		/// <summary>The level names of a multi-level table (its TABLE item's TEXT1 to TEXT9, up to the first empty one, as
		/// OGaltaNiaTable.NewSubItem stores them).</summary>
		public string[] GetTableLevels(string sTableKey)
		{
			List<string> levels = new List<string>();
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0}", sTableKey ?? string.Empty);
			if (dt.Rows.Count == 0)
				return levels.ToArray();
			for (int i = 1; i <= 9 && dt.Columns.Contains("TEXT" + i); i++)
			{
				string sName = dt.Rows[0]["TEXT" + i].ConvertNullAndTrim();
				if (sName.Length == 0)
					break;
				levels.Add(sName);
			}
			return levels.ToArray();
		}

		/// <summary>Whether files are linked to the item: a live file (BLOB) below it, or below a live document linked to it.</summary>
		public bool HasLinkDocFiles(string sItemKey)
		{
			if (String.IsNullOrEmpty(sItemKey))
				return false;
			return m_App.ParamQuery("ITEMREL", "SELECT R.CHILD_KEY FROM ITEMREL R INNER JOIN ITEM I ON I.ITEM_KEY = R.CHILD_KEY WHERE R.PARENT_KEY = {0} AND R.CHILD_TYPE = 'BLOB'"
				+ " AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL UNION SELECT B.CHILD_KEY FROM ITEMREL D INNER JOIN ITEMREL B ON B.PARENT_KEY = D.CHILD_KEY"
				+ " INNER JOIN ITEM I ON I.ITEM_KEY = B.CHILD_KEY WHERE D.PARENT_KEY = {0} AND D.CHILD_TYPE = 'DOCUMENT' AND D.ITEMREL_DELETED IS NULL AND B.CHILD_TYPE = 'BLOB'"
				+ " AND B.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL", sItemKey).Rows.Count > 0;
		}
	}
}
