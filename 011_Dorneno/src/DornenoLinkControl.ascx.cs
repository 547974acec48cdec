/*
 * Builds a quick-links panel for a signed-in user: for each link type it creates a
 * DornenoSingleLinkControl, fills in its URL, text and icon, and adds it to divPanel. Page_Load
 * picks which types apply from the tablet UI setting and the user's workflow mode.
 * ShowLinkFromType fills in each type and drops any that end without a URL. LoadCustomLinks adds
 * one extra link read from XML, and SetTitle puts the user's name in the title. Nothing is shown
 * when the user name is null or empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;

using System.Xml;
using Dorneno.SydaFen;

public partial class DornenoLinkControl : MideTecPartBase
{
	public DornenoLinkControl() { }

	/////////
	//events
	protected void Page_Load(object sender, EventArgs e)
	{
		var app = Common.DornenoApp;

		var UserName = app.User.UserName;
		if ((UserName != null) && (UserName.Length > 0))
		{
			ShowLinkFromType(app, "APPLICATION");
			// Als de applicatie in tablet modus draait, wordt "MANAGEMENT" niet getoond.
			// Deze wordt vervangen door een menu in screen background als een user de juiste rechten heeft
			if (!Common.DornenoApp.User.CanViewTabletUI)
			{
				ShowLinkFromType(app, "MANAGEMENT");
			}
			if (app.User.Mode != DornenoUser.UserMode.NoWorkflow)
			{
				ShowLinkFromType(app, "PENDINGITEMS");
				ShowLinkFromType(app, "PENDINGITEMSFORROLES");
			}
			// Als de applicatie in tablet modus draait, wordt "Brief aanmaken" niet getoond.
			if (!Common.DornenoApp.User.CanViewTabletUI)
			{
				ShowLinkFromType(app, "CREATELETTER");
			}
			ShowLinkFromType(app, "EMAIL");
			ShowLinkFromType(app, "PERSONAL");
			LoadCustomLinks();
			SetTitle(app.User);
		}
	}

	private void ShowLinkFromType(Dorneno.DornenoApp.App app, string sLinkType)
	{
		try
		{
			DornenoSingleLinkControl sl;
			// An empty URL at the end means the link is not added, so any case whose conditions
			// fail simply leaves it empty.
			string sLinkUrl = string.Empty;
			sl = CommonShared.InitWaplUserControl<DornenoSingleLinkControl>(Page);

			switch (sLinkType)
			{
				case "APPLICATION":
					sLinkUrl = "FrameSet.aspx";
					break;
				case "MANAGEMENT":
					// Non-admins get no URL, so the management link is dropped for them even
					// though its target is set.
					if (app.User.IsAdminUser(false))
					{
						sLinkUrl = DornenoGlobal.AssembleURL(Common.MideTecURL, "admin");
					}
					sl.LinkTarget = "_blank";
					break;
				case "PENDINGITEMS":
					sLinkUrl = "FrameSet.aspx?MENUCAT=AB_ROOT&PARENTKEY=AB_ACTIVE_" + app.User.UserKey18 +"&FASTMENU=1";

					int iCount;
					// The count comes from WORKFLOWLINKINSTANCE children when workflow is on and
					// from ACTIVITY children otherwise, under AB_ACTIVE_ plus the user key. For
					// example, 3 children give text ending in " (3)".
					if (app.Config.UseWorkflow)
					{
						iCount = app.Item.CountChildren("AB_ACTIVE_" + app.User.UserKey18, "WORKFLOWLINKINSTANCE");
					}
					else
					{
						iCount = app.Item.CountChildren("AB_ACTIVE_" + app.User.UserKey18, "ACTIVITY");
					}
					sl.LinkText = GetLocalResource("PendingItems.Text") + " (" + iCount.ToString() + ")";
					break;
				case "PENDINGITEMSFORROLES":
                    string[] UserRoles;
                    int[] Count;
                    iCount = app.UserRole.GetUserRolesPendingActivityCount(out UserRoles, out Count);
					// A count of -1, or no roles, means no link. Otherwise the link opens the
					// first role returned and shows the count.
					if ((iCount == -1) || (UserRoles == null) || (UserRoles.Length == 0))
					{
						break;
					}
					sLinkUrl = "FrameSet.aspx?MENUCAT=AB_ROOT&PARENTKEY=" + UserRoles[0] + "&FASTMENU=1";
					sl.LinkText = GetLocalResource("PENDINGITEMSFORROLES.Text") + " (" + iCount.ToString() + ")";
					break;
				case "CREATELETTER":
					// The letter link needs the config flag and the CreateLetter action right, and
					// the user must not be a view client.
					if (!app.Config.ShowCreateLetterInFastmenu || !app.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.CreateLetter) || app.User.IsViewclient())
					{
						break;
					}
                    // The 2/3 values sit inside the script and are evaluated by the browser as
                    // fractions.
                    sLinkUrl = "javascript:showPopupAndRegisterForEvent('Answer.aspx?WINDOW=CREATELETTER', 'AnswerWizard', 2/3, 2/3, 'scrollbars=1,scrolling=auto' ,true); return false;";
					break;
				case "EMAIL":
					sLinkUrl = app.User.UserItem.EmailItemKey;
					if ((sLinkUrl == null) || (sLinkUrl.Length <= 0))
					{
						break;
					}
					sLinkUrl = "FrameSet.aspx?MENUCAT=EMAIL&PARENTKEY=" + sLinkUrl +"&FASTMENU=1";
					break;
				case "PERSONAL":
					if (app.Config.HasPersonalDocumentBooks)
					{
						sLinkUrl = "FrameSet.aspx?MENUCAT=ONDERHOUDMENU&PARENTKEY=" + app.User.PersonalBookKey()  + "&FASTMENU=1";
					}
					break;
			}
			if (sLinkUrl.Length > 0)
			{
				// Text set in the switch, such as a pending count, is kept; otherwise the resource
				// <type>.Text is used.
				if (sl.LinkText.Length == 0)
				{
					sl.LinkText = GetLocalResource(sLinkType + ".Text");
				}
				sl.IconUrl = GetLocalResource(sLinkType + ".ImageUrl");
				// Script links run from OnClientClick with "#" as the URL, so the script runs in
				// place of navigation.
				if (sLinkUrl.StartsWith("javascript:"))
				{
					sl.OnClientClick = sLinkUrl;
					sl.LinkUrl = "#";
				}
				else
				{
					if (Common.DornenoApp.User.CanViewTabletUI)
					{
						// De linkURL's verwijzen naar openening in frameset. Inframe mode moet dit aangepast worden naar tree.aspx
						// zodat de portal/folder tree wordt geopend ipv frameset
						sLinkUrl = sLinkUrl.Replace("FrameSet.aspx", "TreeMenu.aspx");
						// The return value of parent.ShowWebPage decides whether the click goes on
						// to "#".
						sl.OnClientClick = "return parent.ShowWebPage('" + sLinkUrl + "');";
						sl.LinkUrl = "#";
					}
					else
					{
						// Only URLs without :// are made absolute. They are resolved against
						// Common.BaseUrl, or else under aspx/ of Common.MideTecURL.
						if (sLinkUrl.IndexOf("://") < 0)
						{
							if (Common.IsSydaFen)
							{
								sLinkUrl = DornenoGlobal.AssembleURL(Common.BaseUrl, sLinkUrl);
							}
							else
							{
								sLinkUrl = DornenoGlobal.AssembleURL(Common.MideTecURL, "aspx/" + sLinkUrl);
							}
						}
						sl.LinkUrl = sLinkUrl;
						// A target set earlier, such as _blank for management, wins over the
						// OpenInNewWindow setting.
						if (sl.LinkTarget.Length == 0)
						{
							if (Common.OpenInNewWindow)
							{
								sl.LinkTarget = "_blank";
							}
							else
							{
								sl.LinkTarget = "_self";
							}
						}
					}
				}
				sl.LinkCssClass = "DornenoLinkControlD53";
				divPanel.Controls.Add(sl);
			}
		}
		catch (Exception ex)
		{
			// A failure in one link is traced and only that link is left out; the remaining types
			// are still tried.
			System.Diagnostics.Trace.TraceError("DornenoLinkControl: link '" + sLinkType + "' could not be shown: " + ex);
		}
	}

	/////////
	//private methods
	private void LoadCustomLinks()
	{
		// One link control collects values from the children of the first child node, so the XML
		// gives at most one custom link and a repeated element overwrites the earlier value.
		var sl = CommonShared.InitWaplUserControl<DornenoSingleLinkControl>(Page);
		var bOnlyAdmin = false;
		var xmldoc = Common.GetCustomLink();
		if ((xmldoc != null) && (xmldoc.ChildNodes.Count > 0))
		{
			try
			{
				foreach (XmlNode xn in xmldoc.ChildNodes[0].ChildNodes)
				{
					// Empty elements are skipped, and element names match in any case.
					if (xn.InnerText.Length > 0)
					{
						switch (xn.Name.ToUpper())
						{
							case "IMAGEURL":
								sl.IconUrl = xn.InnerText;
								break;
							case "LINK":
								sl.LinkUrl = xn.InnerText;
								break;
							case "TEXT":
								sl.LinkText = xn.InnerText;
								break;
							case "CSSCLASS":
								sl.LinkCssClass = xn.InnerText;
								break;
							case "TARGET":
								sl.LinkTarget = xn.InnerText;
								break;
							case "ONLYADMIN":
								bOnlyAdmin = DornenoGlobal.ConvertNullToBool(xn.InnerText);
								break;
						}
					}
				}
			}
			catch{}
			// The link needs both a URL and a text, and when ONLYADMIN is set it is shown only to
			// admin users. Values read before a parse failure still count.
			if ((sl.LinkUrl.Length > 0)  && (sl.LinkText.Length > 0))
			{
				if (!bOnlyAdmin || Common.DornenoApp.User.IsAdminUser(false))
				{
					divPanel.Controls.Add(sl);
				}
			}
		}
	}

	private void SetTitle(DornenoUser du)
	{
		// Errors are ignored, which leaves whatever title was set up to that point.
		try
		{
			Title = du.FullName;
			if (du.IsViewclient())
			{
				Title += " (" + GetLocalResource("VIEWCLIENT_STRING") + ")";
			}
		}
		catch
		{
		}
	}
}
