/*
 * Shows the Team Sync setup instructions and streams the setup zip to the browser. On the first
 * request, DivLoad builds the instruction list. Its download button posts back with
 * btn=btnDownload, and Page_Load then calls DownloadTeamSyncSetupZip. That method repeats the
 * DivLoad configuration check, creates the zip if it is missing, and writes it as an attachment.
 * If sync is disabled, or its application or customer id is empty, only a failure message is shown
 * and nothing is downloaded.
 */
using System;
using Dorneno.DornenoApp;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System.Text;
using Dorneno.TorraDex;

namespace QuanoBex
{
	public partial class TeamSyncZip : DornenoBasePage
	{
		protected HtmlForm form1;
		protected HtmlGenericControl divMessage;
		protected HtmlGenericControl divFailMessage;

		protected override void OnPreInit(EventArgs e)
		{
			NeedsAuthentication = true;
			base.OnPreInit(e);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
				DivLoad();

			if (Request.Form["btn"] != null && Request.Form["btn"] == "btnDownload")
			{
				DownloadTeamSyncSetupZip();
			}
		}

		/// <summary>
		/// Returns true only when sync is enabled and both ids are set. It also sets which of the
		/// two message divs is visible, so calling it again on the download postback rebuilds the
		/// page state.
		/// </summary>
		protected bool DivLoad()
		{
			bool returnVal = false;
			if (DornenoApp.Config.TeamsSyncEnabled)
			{
				if (string.IsNullOrEmpty(DornenoApp.Config.TeamSyncApplicationId) || string.IsNullOrEmpty(DornenoApp.Config.TeamsAppCustomerId)) { 
					divFailMessage.InnerText = Resources.LoadString("TEAMSYNCZIP_FAILEDCONFIG");
					divFailMessage.Visible = true;
					return false;
				}
				divMessage.Visible = true;
				divFailMessage.Visible = false;
				StringBuilder sb = new StringBuilder();
				sb.Append("<h2><span>\r\n <center>JOIN Team Sync Setup</center>\r\n </span></h2> \r\n <ol>");
				// Builds five list items from the resource keys TEAMSYNCZIP_TEXT1 to
				// TEAMSYNCZIP_TEXT5. Only the first item gets the submit button whose name and
				// value Page_Load checks.
				for (int i = 1; i <= 5; i++)
				{
					sb.Append("<li><span> " + Resources.LoadString("TEAMSYNCZIP_TEXT" + i.ToString()) + "</span> ");
					if (i == 1)
					{
						sb.Append("\r \r<button name=\"btn\" type=\"submit\" class=\"btn\" value=\"btnDownload\">" + Resources.LoadString("DOWNLOADFILEPOPUPTITLE") + "</button> \r\n </span> </li> \r\n");
					}
					else
						sb.Append("</li> \r\n");
				}
				sb.Append("</ol> \r\n");
				sb.Append("<label id=\"lblNote\" class=\"blink_me\">" + Resources.LoadString("TEAMSYNCZIP_NOTE") + "</label>");
				divMessage.InnerHtml = sb.ToString();
				returnVal = true;
			}
			else
			{
				divFailMessage.InnerText = Resources.LoadString("TEAMSYNCZIP_FAILEDMESSAGE");
				divFailMessage.Visible = true;
			}
			return returnVal;
		}

		protected void DownloadTeamSyncSetupZip()
		{
			if (DivLoad())
			{
				TeamSyncZipContent tsc = new TeamSyncZipContent(DornenoApp);
				tsc.RootPath = MapPath("TeamSync");
				// The zip is generated only when it does not exist yet, so later downloads reuse
				// the stored file.
				if (!tsc.FileExists())
					tsc.ProcessRequest(HttpContext.Current);
				DownloadFile(tsc);
			}
        }

        public void DownloadFile(TeamSyncZipContent tsc)
        {
            if (tsc != null)
            {
                Response.Clear();
                Response.Charset = "";
                Response.ContentType = "application/zip";
                Response.AppendHeader("Content-Disposition", "attachment; filename=" + tsc.TeamSyncSetupFileName);
                // The file is read from the TeamSync folder under Config.CommonPath, using the
                // same file name sent in the Content-Disposition header.
                Response.WriteFile(DornenoGlobal.AssemblePath(DornenoApp.Config.CommonPath, DornenoGlobal.AssemblePath("TeamSync", tsc.TeamSyncSetupFileName)));
                Response.Flush();
                // Response.End stops the page here, so no page markup is appended after the zip
                // bytes.
                Response.End();
            }
        }
    }
}
