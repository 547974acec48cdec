// Where report output is written: the REPORTROOT setting, one folder a user under it (the management reports, 207,
// and the report service write there).
using System;
using System.IO;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		public string ReportRoot { get { return S("REPORTROOT"); } }
	}

	public partial class App
	{
		/// <summary>Creates, when missing, the user's folder under ReportRoot (the current user's without a name) and
		/// returns it.</summary>
		public string CreateUserReportRoot(string sUserName = null)
		{
			string sRoot = DornenoGlobal.AssemblePath(Config.ReportRoot, String.IsNullOrEmpty(sUserName) ? User.UserName : sUserName);
			Directory.CreateDirectory(sRoot);
			return sRoot;
		}

		/// <summary>Deletes the files of that extension in the folder (only those whose name starts with sKey when
		/// bOnlyKey) that are older than iDays days; the report jobs clean a user's old overviews so. The age is in
		/// days (a guess: no file names the unit).</summary>
		public void CleanUpDir(string sDir, string sExtension, bool bOnlyKey, string sKey, int iDays)
		{
			if (String.IsNullOrEmpty(sDir) || !Directory.Exists(sDir))
				return;
			DateTime dtBefore = DateTime.Now.AddDays(-iDays);
			foreach (string sFile in Directory.GetFiles(sDir, "*" + sExtension))
			{
				if (bOnlyKey && !Path.GetFileName(sFile).StartsWith(sKey ?? String.Empty, StringComparison.OrdinalIgnoreCase))
					continue;
				if (File.GetLastWriteTime(sFile) < dtBefore)
					File.Delete(sFile);
			}
		}
	}
}
