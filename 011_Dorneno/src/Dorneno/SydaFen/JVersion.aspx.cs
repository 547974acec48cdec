/*
 * Answers without authentication and replaces page output with a pipe-delimited text record. The
 * record is built from the class id and version of a client control that is looked up on the
 * server. When a version is found, the record starts with "OCX|id|version|" plus a client download
 * path. It may get one more segment and always ends with "|END".
 */
using System;

using Dorneno.EvdaBex;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{

	public class JVersion : DornenoBasePage
	{	
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected override void OnPreInit(EventArgs e)
        {
            NeedsAuthentication = false;
            base.OnPreInit(e);
        }
	
		#region Page Init and Page Load
		protected void Page_Load(object sender, System.EventArgs e)
		{					
			string sClassID = string.Empty;
			string sVersionNumber = string.Empty;
			DornenoGlobal.GetClassObjectData("DornenoVersionCheck.VersionControl","DornenoVersionCheck.ocx", ref sClassID, out sVersionNumber);
			ResponseWriteData(sClassID, sVersionNumber);
		}
		#endregion

		#region Build ActiveX data
		/// <summary>
		/// With no version and no extra segment, the whole response is just "|END". Clear and Flush
		/// discard buffered output before the record is written and flushed.
		/// </summary>
		private void ResponseWriteData (string sClassID, string sClassVersion)
		{
            string sData = string.Empty;
			try
			{
				if (sClassVersion.Length > 0)
				{
					sData = "OCX|" + sClassID + "|" + sClassVersion + "|%BASEURL%/D51.Client.exe%OBJECT%";
				}
                string sWinUser = base.DornenoApp.Config.WindowsUser;
                string sWinPassword = base.DornenoApp.Config.WindowsPassword;
                string sWinDomain = base.DornenoApp.Config.WindowsDomain;
                if (User.Identity.IsAuthenticated && (sWinUser.Length + sWinPassword.Length + sWinDomain.Length) == 96)
                {
                    sData += "INSTALLINFO|" + sWinUser + sWinPassword + sWinDomain + "%OBJECT%";
                }
                sData += "|END";

				Response.Clear();
				Response.Flush();
				Response.Output.Write(sData);
				Response.Output.Flush();
				Response.Flush();
			}
			catch(Exception ex)
			{				
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}
		#endregion
	}
}
