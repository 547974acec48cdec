/*
 * Shows the outcome of a destruction-list approval link. The base page does not require
 * authentication here, but nothing is done unless the user is authenticated and the auth and t
 * query values pass VerifyAdfsAuthToken. With email set, the page shows an info text naming the
 * list. With viewlist set, it streams the generated list as Excel or PDF, depending on
 * configuration, and ends the response, or shows a not-found message when the list has not been
 * generated.
 */
using System;
using System.Diagnostics;
using System.Web;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;

namespace QuanoBex
{
	public class ShowApproval : AdminBasePage
	{		
		protected override void OnPreInit(EventArgs e)
		{
			// Turns off the base page's authentication requirement; the handler below checks the
			// identity itself.
			NeedsAuthentication = false;
		}
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The close-window text is set outside the try block, so it is filled before any of
			// the checks run.
			this.closeWindow.Text	= Resources.LoadString("APPROVAL_CLOSE_WINDOW");
			try
			{
				if (this.User.Identity.IsAuthenticated)
				{
					string auth = Request.QueryString["auth"], t = Request.QueryString["t"];
					bool email	= DornenoGlobal.ConvertNullToBool(Request.QueryString["email"]);
					bool dlist  = DornenoGlobal.ConvertNullToBool(Request.QueryString["viewlist"]);

					if (CommonWeb.VerifyAdfsAuthToken(QuanoBexGlobal.Application, auth, t, false))
					{
						Dorneno.GaltaNia.IGaltaNiaDestructionList idl = Approval.DestructionList;
						if (idl != null)
						{
							// email takes precedence, so a link with both flags only shows the
							// info text.
							if (email) 
							{
								this.approvalInfo.Text = string.Format(Resources.LoadString("APPROVAL_INFO_EMAIL"), idl.ListName);
							} 
							else if (dlist) 
							{
								if (idl.ListIsGenerated())
								{
									bool bExcel = QuanoBexGlobal.Application.Config.GenerateExcelDisposalList;
									CommonWeb.StreamFile(HttpContext.Current, 
										bExcel ? idl.DestructionListExcel : idl.DestructionListPdf , idl.ItemKey, DornenoGlobal.StripIlligalDirChars(idl.ListName) + ( bExcel ? ".xlsx" : ".pdf" ), false, false);
									Response.End();
								}
								else
								{
									this.approvalInfo.Text = Resources.LoadString("DISPOSALLIST_NOT_FOUND");
								}
							}
						}
					}
				}
			}
			catch(Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}
		}

		
		#region Designer Controls

		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.Label approvalInfo;
		protected System.Web.UI.WebControls.Label closeWindow;
		
		#endregion
	}
}
