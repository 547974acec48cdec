using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// This page can be used to compile user controls that haven't been loaded yet on the production environment
	/// Use the 'cnt' querystring parameter to select one particular control or 'all' to compile them all.
	/// </summary>
	public partial class PrecompileAscx : DornenoBasePage
	{
		protected override void OnPreInit(EventArgs e)
		{
			// Anonymous only for the server's own warm-up requests.
			this.NeedsAuthentication = !Request.IsLocal;
			Page.EnableViewState = false;
			base.OnPreInit(e);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			List<string> lstCompiledControls = new List<string>();

			string sRequestedUserControl = Request.QueryString["cnt"];
			if (string.IsNullOrEmpty(sRequestedUserControl))
			{
				throw new HttpResponseException(HttpStatusCode.BadRequest);
			}
			if (String.Compare(sRequestedUserControl, "all", true) == 0)
			{
				CompileAllUserControls(lstCompiledControls);
			}
			else
			{
				CompileSingleUserControl(lstCompiledControls, sRequestedUserControl);
			}

			lstPrecompiledControls.DataSource = lstCompiledControls;
			lstPrecompiledControls.DataBind();
		}

		private void CompileSingleUserControl(List<string> lstCompiledControls, string sRequestedUserControl)
		{
			this.LoadControl("~/" + sRequestedUserControl + ".ascx");
			lstCompiledControls.Add(sRequestedUserControl);
		}

		/// <summary>
		/// Finds and loads all ascx files recursively under the current working directory. 
		/// The idea is to compile these pages so they will stick around in the runtime while the app pool is alive.
		/// </summary>
		/// <param name="lstCompiledControls"></param>
		private void CompileAllUserControls(List<string> lstCompiledControls)
		{
			// find all ascx files in the working folder.
			string sWorkingFolder = Page.Server.MapPath(string.Empty);
			string[] asControlFiles = Directory.GetFiles(sWorkingFolder, "*.ascx", SearchOption.AllDirectories);

			// Our initial compilation of .ascx user controls takes about 11 seconds (4 seconds on new hardware) so make sure the script execution time doesn't time out
			Page.Server.ScriptTimeout = (asControlFiles.Length * 20) + 60;

			foreach (string sControlPath in asControlFiles)
			{
				try
				{
					string sVirtualControlPath = sControlPath.Substring(sWorkingFolder.Length);

					this.LoadControl("~" + sVirtualControlPath.Replace('\\', '/'));
					lstCompiledControls.Add(sVirtualControlPath);
				}
				catch
				{
					//Gracefully ignore all errors, since *.ascx files won't compile without a corresponding *.cs.
				}
			}
		}
	}
}
