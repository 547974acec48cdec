/*
 * Builds the signed-in user's personal settings page. The page picks a single-page or popup master
 * by the same per-user IsSpaAllowed test that Page_Init and the save handler repeat. Page_Load
 * shows the user's picture and name, builds a client-side tab strip from psc.TabNames unless the
 * join-now flag is set, and decides which view and password-button label to show from a hidden
 * window-mode field. Saving is delegated to psc.SavePersonalSettings, after which a registered
 * script tells the parent window what changed. m_bJoinNow is filled in Page_Load and read in
 * btnSave_OnClick, which works because ASP.NET runs Page_Load before postback event handlers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;

/// <summary>
/// Summary description for PersonalSettings
/// </summary>
public class PersonalSettings : DornenoBasePage
{
    /// <summary>
    /// Not kept across requests, so it is recomputed from the JN query value on every load,
    /// postbacks included.
    /// </summary>
    private bool m_bJoinNow = false;

    protected DornenoScriptManager smUserSettings;
    protected Panel pnlTabStrip;
    protected HtmlGenericControl ulTabs;
    protected HtmlGenericControl divPersonalSetting;
    protected Panel pnlUserSettings;
    protected HtmlGenericControl divUserSettingHeader;
    protected HtmlGenericControl divUserName;
    protected DornenoUserImage duiCurUsr;
    protected Label lblUserName;
    protected Button btnChangePassword;
    protected PersonalSettingsControl psc;
    protected Panel pnlButtons;
    protected Button btnSave;
    protected HtmlGenericControl divDornenoMember;
    protected Panel pnlChangePasswordItemHeader;
    protected HtmlGenericControl lblChangePassWord;
    protected Panel pnlDornenoMember;
    protected DornenoMember dornenoMemberControl;
    protected HiddenField hdfPersonalSettingWindowMode;

    /// <summary>
    /// The master page must be chosen here, because ASP.NET accepts a master page change only up to
    /// PreInit.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
        Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");

        if(Common.DornenoApp.Config.IsSpaAllowed(Common.DornenoApp.User.UserName))
        {
            Common.SetWaplMasterPage(this, typeof(DornenoSpaMaster));
        }
        else
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
        }

        base.OnPreInit(e);
    }

    protected void Page_Init(Object sender, EventArgs e)
    {
        // Standard header tags are added only in popup mode, since the single-page master is used
        // otherwise.
        if(!Common.DornenoApp.Config.IsSpaAllowed(Common.DornenoApp.User.UserName))
        {
            Common.AddStandardPageHeaderTags(Master.Page);
        }

        // image item
        duiCurUsr.Identifier = DornenoApp.User.UserName;

        // name
        lblUserName.Text = DornenoGlobal.HtmlEncode(DornenoApp.User.FullName);
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // A JN value that converts to true marks the join-now flow. That flow hides the tab strip,
        // adds an extra CSS class to the settings panel and changes the script sent after saving.
        m_bJoinNow = DornenoGlobal.ConvertNullToBool(Request.QueryString["JN"]);

        Dorneno.DornenoApp.App i_App = DornenoApp;

        btnSave.Text = i_App.LoadString("EDITFORMBUTTON_SAVE");
        divUserName.Attributes["title"] = i_App.LoadString("PERSONALSETTINGS_TOOLTIP");

        if (m_bJoinNow)
        {
            pnlTabStrip.Visible = false;
        }
        else
        {
            // Runs on every request, postbacks included, because dynamically added controls are
            // not recreated by ASP.NET. For the third tab name this gives ids liTab_2 and aTab_2
            // and href "#tabs-2", and passes 2 to PersonalSettingsTabClick. Only index 0 starts
            // with the active class. The value returned by the onclick handler decides whether the
            // browser follows the href.
            for (int iTabLoop = 0; iTabLoop < psc.TabNames.Length; iTabLoop++)
            {
                HtmlGenericControl li = new HtmlGenericControl("li");
                li.ID = "liTab_" + iTabLoop.ToString();

                if (iTabLoop == 0)
                {
                    li.Attributes["class"] = "personalSettingsActiveTab";
                }


                HtmlGenericControl anchor = new HtmlGenericControl("a");
                anchor.ID = "aTab_" + iTabLoop.ToString();
                anchor.InnerText = psc.TabNames[iTabLoop];
                anchor.Attributes["href"] = "#tabs-" + iTabLoop.ToString();
                anchor.Attributes["onclick"] = String.Format("return PersonalSettingsTabClick({0},{1},{2});", DornenoGlobal.JSEncodeQuoted(ulTabs.ClientID), DornenoGlobal.JSEncodeQuoted(pnlUserSettings.ClientID), iTabLoop);

                li.Controls.Add(anchor);
                ulTabs.Controls.Add(li);
            }
        }

        lblChangePassWord.InnerText = i_App.LoadString("EDITFORMBUTTON_PASSWORD");

        // check is passwrod button should be shown or not
        bool bAllowChangingPasswords = (i_App.Config.AllowToChangePassword && i_App.User.UseDDWEAuthentication(i_App.User.UserItemKey, true));
        // The button is hidden unless the config allows password changes and the user passes the
        // UseDDWEAuthentication check. Its text is still set below.
        if (bAllowChangingPasswords == false)
        {
            btnChangePassword.Visible = false;
        }

        // Compared case-insensitively. Only "PersonalSetting" shows the settings block. Any other
        // value, including an empty field on first load, shows the member block and gives the
        // button the settings-header text instead.
        if (String.Compare(hdfPersonalSettingWindowMode.Value, "PersonalSetting", true) == 0)
        {
            divPersonalSetting.Style[HtmlTextWriterStyle.Display] = "block";
            btnChangePassword.Text = i_App.LoadString("EDITFORMBUTTON_PASSWORD");
        }
        else
        {
            divDornenoMember.Style[HtmlTextWriterStyle.Display] = "block";
            btnChangePassword.Text = i_App.LoadString("EDITFORMBUTTON_SETTINGS_HEADER");
        }
        pnlUserSettings.Attributes.Add("class", ((m_bJoinNow == true) ? "row personalSettingsWindow userpersonalsettingswindow" : "row personalSettingsWindow"));
    }


    /// <summary>
    /// The frame-mode flag is read before saving so it can be compared with its value afterwards.
    /// </summary>
    protected void btnSave_OnClick(object sender, EventArgs e)
    {
        Dorneno.DornenoApp.App i_App = DornenoApp;
        bool IsPendingItemViewerFlagChanged = i_App.User.ShowPendingTaskInFrameMode;
        psc.SavePersonalSettings();

        if(m_bJoinNow)
        {
            Session["FirstRedirect"] = true;
        }

        // "null" is a JavaScript literal. When the flag changed, it becomes an object literal
        // carrying the pending-items URL: Main.aspx with a parent key built from UserKey18 in
        // frame mode, otherwise PendingItems.aspx.
        string Options = "null";
        if (IsPendingItemViewerFlagChanged != i_App.User.ShowPendingTaskInFrameMode)
        {
            string i_PendingItemsUrl = "PendingItems.aspx";
            if (i_App.User.ShowPendingTaskInFrameMode)
            {
                i_PendingItemsUrl = "Main.aspx?MENUCAT=AB_ROOT&PARENTKEY=AB_ACTIVE_" + i_App.User.UserKey18 + "&FASTMENU=1";
            }
            Options = "{ RedirectUrl : '" + i_PendingItemsUrl + "', PendingItemViewerChanged : true}";
        }

        string sScript;
        // In join-now with a non-empty JoinNowNewItemKey session value, the parent's finish button
        // is enabled and an alert follows after 500 ms. Otherwise the parent receives a
        // PersonalSettingsChanged event with Options.
        if (m_bJoinNow && DornenoGlobal.ConvertNullAndTrim(Session["JoinNowNewItemKey"]).Length > 0)
        {
            sScript = String.Format("parent.EnableFinishWizardButton('ctl00_btnSave');top.setTimeout(\"alert({0})\", 500);", DornenoGlobal.JSEncodeQuoted(i_App.LoadString("JOINNOWPERSONALSETTINGSAPPLIEDLATER")));
        }
        else
        {
            sScript = "parent.DornenoEventSend(null, '_decostop', 'PersonalSettingsChanged'," + Options + ");";
        }

        if (!(i_App.Config.IsSpaAllowed(Common.DornenoApp.User.UserName)))
        {
            sScript += "HideSelectionFrame();";
        }

        // The last argument makes ASP.NET wrap the text in script tags. The key keeps it
        // registered only once per request.
        ClientScript.RegisterClientScriptBlock(Page.GetType(), "PersonalSettingsAfterSave", sScript, true);
    }
}
