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
	}
}
