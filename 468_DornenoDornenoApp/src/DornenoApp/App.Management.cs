// Members of the application that the management site (357's QuanoBexGlobal, 220's Resources) calls: the custom
// names of the word list, which item types have names of their own, and the user's cached query files.
using System;
using System.IO;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private WordList m_WordList;

		/// <summary>The text with the custom names of the language's word list (wordlist.&lt;language&gt;.xml in the
		/// application's directory) put in.</summary>
		public string ReplaceCustomNames(string sText, string sLanguage)
		{
			if (m_WordList == null)
				m_WordList = new WordList(AppDomain.CurrentDomain.BaseDirectory, WordList.GLOBALKEY);
			return m_WordList.ReplaceCustomNames(sText, sLanguage);
		}

		/// <summary>Whether the root item type is one of the engine's own item types, which have strings of their own
		/// (STR_DOC, STR_&lt;type&gt;); a custom type is shown by its key.</summary>
		public bool CanUseRootItemType(string sRootType)
		{
			string s = (sRootType ?? string.Empty).Trim().ToUpperInvariant();
			return s.Length > 0 && ("|" + WordList.ITEMTYPEKEYS + "|").IndexOf("|" + s + "|", StringComparison.Ordinal) >= 0;
		}

		/// <summary>Deletes the user's cached files of one kind (e.g. ".QRY" files of "FOLDER" queries): the files in
		/// the user's folder under the temporary path whose name holds the kind and ends with the extension.</summary>
		public void CleanUpCacheDir(string sUserName, string sExtension, string sKind)
		{
			string sDir = Path.Combine(Config.TempPath.Length > 0 ? Config.TempPath : Path.GetTempPath(), sUserName ?? string.Empty);
			if (!Directory.Exists(sDir))
				return;
			foreach (string sFile in Directory.GetFiles(sDir, "*" + sExtension))
			{
				if (Path.GetFileName(sFile).IndexOf(sKind ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0)
					File.Delete(sFile);
			}
		}
	}
}
