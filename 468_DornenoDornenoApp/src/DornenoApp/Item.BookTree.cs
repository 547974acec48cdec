// The tree of books below a book, as the object model (304) reads it (lines "level|key|type|name", or BOOK elements), the
// names of the cached book texts (a name with "-" and the root it depends on, see AppCache.CacheDepends), and the
// resets that keep those texts current when an item moves into a user's action book or a role's books change.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	/// <summary>The names of the cached book texts.</summary>
	public static class DornenoCache
	{
		public const string BookCache = "BOOK";
		public const string BookFavoritesCache = "BOOKFAVORITES";
		public const string BookHierarchicalCache = "BOOKHIERARCHICAL";
	}

	public partial class Item
	{
		/// <summary>What the XML of the tree is for (all give the same BOOK elements).</summary>
		public enum BooksXmlStyle
		{
			AllBooks,
			Menu,
			HierarchicalList,
			FloatingValues,
			AddableBooks,
			Complete,
			Default,
			Normal,
			ReadFastStrict,
			SubBooks,
			ShowSudentFolder
		}

		/// <summary>Adds a line "level|key|type|name" (separated by CR) for each book below the root that the user may see,
		/// depth first in their sequence; sNeededRights (letters: R view, A add, W or E edit, D delete) limits them to the
		/// books on which the user holds those rights.</summary>
		public void GetBooksAsText(string sRootKey, string sUserName, string sNeededRights, bool bUnused, ref StringBuilder sb)
		{
			foreach (BookNode node in BookTree(sRootKey, sUserName, sNeededRights))
			{
				if (sb.Length > 0)
					sb.Append(SpecialChar.CR_CHAR);
				sb.Append(node.Level).Append(SpecialChar.PIP_CHAR).Append(node.Key).Append(SpecialChar.PIP_CHAR).Append(node.Type).Append(SpecialChar.PIP_CHAR).Append(node.Name);
			}
		}

		/// <summary>Adds a BOOK element (ITEM_KEY, TEXT1: its name, CHILD_TYPE: what it holds, HASCHILDREN: 1 when sub-books
		/// follow, as every style's callers read them) for each book below the root that the user may see, sub-books inside
		/// their book; no BOOKS element around them.</summary>
		public void GetBooksAsXML(string sRootKey, string sUserName, string sNeededRights, ref StringBuilder sb, BooksXmlStyle eStyle, bool bUnused)
		{
			int iOpen = 0;
			List<BookNode> lst = BookTree(sRootKey, sUserName, sNeededRights);
			for (int i = 0; i < lst.Count; i++)
			{
				BookNode node = lst[i];
				for (; iOpen >= node.Level; iOpen--)
					sb.Append("</BOOK>");
				sb.AppendFormat("<BOOK ITEM_KEY=\"{0}\" TEXT1=\"{1}\" CHILD_TYPE=\"{2}\" HASCHILDREN=\"{3}\">", DornenoGlobal.XmlEncode(node.Key), DornenoGlobal.XmlEncode(node.Name),
					DornenoGlobal.XmlEncode(node.Type), i + 1 < lst.Count && lst[i + 1].Level > node.Level ? 1 : 0);
				iOpen = node.Level;
			}
			for (; iOpen > 0; iOpen--)
				sb.Append("</BOOK>");
		}

		private class BookNode
		{
			public int Level;
			public string Key, Name, Type;
		}

		private List<BookNode> BookTree(string sRootKey, string sUserName, string sNeededRights)
		{
			List<BookNode> lst = new List<BookNode>();
			DornenoUser user = new DornenoUser(m_App, string.IsNullOrEmpty(sUserName) ? m_App.User.UserName : sUserName);
			AddBooks(lst, sRootKey, 1, user, (sNeededRights ?? string.Empty).ToUpperInvariant(), new HashSet<string>(StringComparer.OrdinalIgnoreCase) { sRootKey ?? string.Empty });
			return lst;
		}

		private void AddBooks(List<BookNode> lst, string sParentKey, int iLevel, DornenoUser user, string sNeededRights, HashSet<string> seen)
		{
			DataSet ds = new DataSet();
			// A root that is no item but a type that books hold (DOCUMENT, ADDRESS, FOLDER) stands for the top books of that type.
			bool bType = iLevel == 1 && GetItemType(sParentKey).Length == 0 && RootItemTypes.IndexOf("|" + (sParentKey ?? string.Empty).ToUpperInvariant() + "|") >= 0;
			IDbCommand cmd = Command("SELECT ITEM_KEY, TEXT1, ITEMTYPE_KEY2 FROM ITEM WHERE " + (bType ? "IT_PARENT_KEY = 'ROOT' AND ITEMTYPE_KEY2" : "IT_PARENT_KEY") + " = {0} AND ITEMTYPE_KEY = 'CONTAINER' AND ITEM_DELETED IS NULL ORDER BY IT_SEQUENCE, TEXT1", bType ? sParentKey.ToUpperInvariant() : sParentKey);
			m_App.DataConn.SqlQuery(cmd, ds, "ITEM");
			foreach (DataRow dr in ds.Tables["ITEM"].Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				if (!seen.Add(sKey))
					continue;
				DornenoRights rights = new DornenoRights(m_App, sKey, "CONTAINER", user, null);
				if (!rights.MayView || (sNeededRights.IndexOf('A') >= 0 && !rights.MayAdd) || ((sNeededRights.IndexOf('W') >= 0 || sNeededRights.IndexOf('E') >= 0) && !rights.MayEdit)
					|| (sNeededRights.IndexOf('D') >= 0 && !rights.MayDelete))
					continue;
				lst.Add(new BookNode { Level = iLevel, Key = sKey, Name = DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]), Type = DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]) });
				AddBooks(lst, sKey, iLevel + 1, user, sNeededRights, seen);
			}
		}

		public void GetBooksAsXML(string sRootKey, string sUserName, string sNeededRights, ref StringBuilder sb, BooksXmlStyle eStyle)
		{
			GetBooksAsXML(sRootKey, sUserName, sNeededRights, ref sb, eStyle, false);
		}

		/// <summary>As above, below the sub-book sSubBookKey of the root when one is given.</summary>
		public void GetBooksAsXML(string sRootKey, string sUserName, string sNeededRights, ref StringBuilder sb, BooksXmlStyle eStyle, bool bUnused,
			string sUnused, bool bUnused2, string sSubBookKey)
		{
			GetBooksAsXML(string.IsNullOrEmpty(sSubBookKey) ? sRootKey : sSubBookKey, sUserName, sNeededRights, ref sb, eStyle, bUnused);
		}

		/// <summary>Drops the cached book texts of the user whose action book (TEXT7 of the book) took the step.</summary>
		public void UpdateActivityParentBooksCache(string sActionBookKey, Dorneno.GaltaNia.IGaltaNiaWFLinkInstance diLinkInstance)
		{
			string sUser = QueryField("TEXT7", sActionBookKey);
			if (sUser.Length > 0)
				m_App.Cache.CacheReset(DornenoCache.BookCache, sUser, m_App.Cache.CacheDependsItemType(sActionBookKey));
		}

		/// <summary>A user role's action books after the role was renamed or its books chosen again (|-lists of states):
		/// the books of states no longer chosen are deleted, the chosen ones made (or given back) for the role's name.</summary>
		public void UpdateActionBooks(string sNewActionBooks, string sOldActionBooks, string sUserRoleName)
		{
			string sKey18 = m_App.UserRole.ToUserRoleKey18(sUserRoleName);
			HashSet<string> newStates = new HashSet<string>((sNewActionBooks ?? string.Empty).ToUpperInvariant().Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
			foreach (string sOld in (sOldActionBooks ?? string.Empty).ToUpperInvariant().Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				if (!newStates.Contains(sOld))
					m_App.DataConn.SqlExec(Command("UPDATE ITEM SET ITEM_DELETED = {0} WHERE ITEM_KEY = {1} AND ITEM_DELETED IS NULL", DateTime.Now.TimestampString(), "AB_" + sOld.Trim() + "_" + sKey18));
			InitActionBook("ROOT", sUserRoleName, sUserRoleName, true);
			foreach (string sState in newStates)
				InitActionBook(sState.Trim(), m_App.LoadString("AB_" + sState.Trim()), sUserRoleName, true);
			m_App.Cache.CacheReset(DornenoCache.BookCache, string.Empty, "AB_ROOT");
		}
	}
}
