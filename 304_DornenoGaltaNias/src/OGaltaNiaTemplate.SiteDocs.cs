// The template lists of the TorraDex site (012's new-file, answer and merge controls, 458's button bar), declared in no
// file: the document templates (BLOB items in DOCUMENTTEMPLATE) of an item type (their ITEMTYPE_KEY2; "" or "ALL": any)
// and name, that the book, item profile or workflow action given may use (ITEMPROFILEREL rows, CONTAINER_KEY the book,
// profile or action code; with bIncludeUnlinked also those linked to none; with bAllBooks whatever they are linked to),
// only those that make their items in a book (LinkedBook) when asked, and those whose file has one of the extensions (a
// |-list such as ".DOT|.MSG"; ".DOT" also takes ".dotx"). Rows: ITEM_KEY, TEXT1 (name), SUBJECT1/SUBJECT2 (folder and
// file), TEXT6 (linked book), ITEMTYPE_KEY2, TEMPLATELOCATION (the file's path).
namespace Dorneno.GaltaNias
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.Linq;
	using Dorneno.EvdaBex;

	public partial class OGaltaNiaTemplate
	{
		public DataSet GetTemplates(string sBookKey, string sItemProfileKey, string sItemType, string sTemplateName, bool bIncludeUnlinked, bool bAllBooks)
		{
			return GetTemplates(sBookKey, sItemProfileKey, sItemType, sTemplateName, bIncludeUnlinked, bAllBooks, false, string.Empty, string.Empty);
		}

		public DataSet GetTemplates(string sBookKey, string sItemProfileKey, string sItemType, string sTemplateName, bool bIncludeUnlinked, bool bAllBooks, string sExtensions)
		{
			return GetTemplates(sBookKey, sItemProfileKey, sItemType, sTemplateName, bIncludeUnlinked, bAllBooks, false, sExtensions, string.Empty);
		}

		public DataSet GetTemplates(string sBookKey, string sItemProfileKey, string sItemType, string sTemplateName, bool bIncludeUnlinked, bool bAllBooks, bool bOnlyLinkedToBook)
		{
			return GetTemplates(sBookKey, sItemProfileKey, sItemType, sTemplateName, bIncludeUnlinked, bAllBooks, bOnlyLinkedToBook, string.Empty, string.Empty);
		}

		public DataSet GetTemplates(string sBookKey, string sItemProfileKey, string sItemType, string sTemplateName, bool bIncludeUnlinked, bool bAllBooks,
			bool bOnlyLinkedToBook, string sExtensions, string sActionCode)
		{
			DataTable dt = ParamSql.Query(Application, "TEMPLATES", "SELECT ITEM_KEY, TEXT1, SUBJECT1, SUBJECT2, TEXT6, ITEMTYPE_KEY2 FROM ITEM WHERE IT_PARENT_KEY = 'DOCUMENTTEMPLATE' AND ITEMTYPE_KEY = 'BLOB' AND ITEM_DELETED IS NULL ORDER BY TEXT1");
			dt.Columns.Add("TEMPLATELOCATION", typeof(string));

			// The books, profiles and actions each template is linked to.
			var dicLinks = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow dr in ParamSql.Query(Application, "ITEMPROFILEREL", "SELECT CONTAINER_KEY, CHILD_KEY FROM ITEMPROFILEREL").Rows)
			{
				string sChild = DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]);
				HashSet<string> hs;
				if (!dicLinks.TryGetValue(sChild, out hs))
					dicLinks.Add(sChild, hs = new HashSet<string>(StringComparer.OrdinalIgnoreCase));
				hs.Add(DornenoGlobal.ConvertNullAndTrim(dr["CONTAINER_KEY"]));
			}
			string[] asUsers = new[] { sBookKey, sItemProfileKey, sActionCode }.Where(s => !string.IsNullOrEmpty(s)).Select(s => s.Trim()).ToArray();
			string[] asExt = (sExtensions ?? string.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
			bool bAnyType = string.IsNullOrEmpty(sItemType) || string.Equals(sItemType, "ALL", StringComparison.OrdinalIgnoreCase);

			foreach (DataRow dr in dt.Rows.Cast<DataRow>().ToList())
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]);
				string sFile = DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT2"]);
				HashSet<string> hsLinks;
				dicLinks.TryGetValue(sKey, out hsLinks);
				bool bKeep = bAnyType || string.Equals(DornenoGlobal.ConvertNullAndTrim(dr["ITEMTYPE_KEY2"]), sItemType, StringComparison.OrdinalIgnoreCase);
				if (bKeep && !string.IsNullOrEmpty(sTemplateName))
					bKeep = string.Equals(DornenoGlobal.ConvertNullAndTrim(dr["TEXT1"]), sTemplateName.Trim(), StringComparison.OrdinalIgnoreCase);
				if (bKeep && !bAllBooks && asUsers.Length > 0)
					bKeep = (hsLinks != null && asUsers.Any(hsLinks.Contains)) || (bIncludeUnlinked && (hsLinks == null || hsLinks.Count == 0));
				if (bKeep && bOnlyLinkedToBook)
					bKeep = DornenoGlobal.ConvertNullAndTrim(dr["TEXT6"]).Length > 0;
				if (bKeep && asExt.Length > 0)
				{
					string sExt = Path.GetExtension(sFile);
					bKeep = sExt.Length > 0 && asExt.Any(s => sExt.StartsWith(s, StringComparison.OrdinalIgnoreCase));
				}
				if (bKeep)
					dr["TEMPLATELOCATION"] = DornenoGlobal.AssemblePath(DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]), sFile);
				else
					dt.Rows.Remove(dr);
			}
			return dt.DataSet;
		}
	}
}
