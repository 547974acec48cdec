// Which files may be stored, which the object model (304) and the upload pages ask and the first commit declares
// nowhere: every extension but those NortaLia always refuses and those of the setting DISALLOWEDFILEEXTENSIONS (a pipe list);
// and a stored file's path under the document root (DOCROOT) made full.
using System;
using System.IO;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>True when a file of that name (or that extension, with or without its dot) may be stored; the second
		/// argument is not used for the check.</summary>
		public bool FileTypeIsAllowed(string sFileOrExtension, bool bUnused = false)
		{
			string s = (sFileOrExtension ?? String.Empty).Trim();
			string sExtension = (s.IndexOf('.') > 0 ? Path.GetExtension(s) : s).TrimStart('.').ToLowerInvariant();
			if (sExtension.Length == 0)
				return true;
			string sDisallowed = "|" + Dorneno.NortaLia.ALWAYS_DISALLOWEDFILEEXTENSIONS + "|" + S("DISALLOWEDFILEEXTENSIONS").Replace(".", String.Empty) + "|";
			return sDisallowed.ToLowerInvariant().IndexOf("|" + sExtension + "|", StringComparison.Ordinal) < 0;
		}

		/// <summary>True when a file of that MIME type may be stored: its extension is allowed (see FileTypeIsAllowed).</summary>
		public bool MimeTypeIsAllowed(string sMimeType)
		{
			return FileTypeIsAllowed(Dorneno.EvdaBex.DornenoGlobal.GetExtensionFromContentType(sMimeType));
		}
	}
}
