/*
 * Sets up the user editing screen: the main tab strip, user-type checkbox captions and visibility,
 * email labels, and an email sub tab strip. All of this is skipped when the membership user isn't
 * approved. Several tabs depend on configuration or on the current user's admin level.
 * MayDeleteUser separately returns 1 or 0 for whether the user item with a given key may be
 * deleted.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using Dorneno.GaltaNia;
using System.Web.Security;

public partial class UserControl : System.Web.UI.UserControl
{
  protected void Page_Load(object sender, EventArgs e)
  {
    LoadStrings();
  }

  protected void LoadStrings()
  {
    try
    {
      if (!Membership.GetUser().IsApproved)
      {
        return;
      }
      //get text
      string[] saTabTexts = Resources.LoadString("USER_TABS").Split('|');

      //set properties
      Tab1.TabClickFunction = "MyTabClick";
      Tab1.SelectedIndex = 0;

      //add tabs
      Tab1.AddTab(saTabTexts[0], "divUserPersonal", "divUserPersonal");
      Tab1.AddTab(saTabTexts[1], "divUserRights", "divUserRights");
      Tab1.AddTab(saTabTexts[2], "divUserLabels", "divUserLabels");

      Dorneno.DornenoApp.App app = QuanoBexGlobal.Application;

      // Captions are picked by fixed index, so when email is off saTabTexts[3] goes unused and the
      // later tabs still get texts 4 to 6.
      if (app.Config.EmailEnabled)
      {
        Tab1.AddTab(saTabTexts[3], "divUserEmail", "divUserEmail");
      }

      Tab1.AddTab(saTabTexts[4], "divUserProfiles", "divUserProfiles");
      Tab1.AddTab(saTabTexts[5], "divUserUserRoles", "divUserUserRoles");
      //add subtabs for use restrictions only for superadminlevel
      if (app.User.AdminLevel == "SUPERADMINLEVEL")
      {
        Tab1.AddTab(saTabTexts[6], "divUserAdminLevels", "divUserAdminLevels");
      }

      //create user rights checkbox
      saTabTexts = Resources.LoadString("USER_TYPES").Split('|');
      lblUserType.Text = DornenoGlobal.HtmlEncode(saTabTexts[0]);
      // USER_TYPES holds the label text at index 0, and the caption for checkbox chkUserTypeN at
      // index N, starting at 1.
      for (int i = 1; i < saTabTexts.Length; i++)
      {
        CheckBox chk = (CheckBox)this.FindControl("chkUserType" + i.ToString());
        // Entries with no matching checkbox are skipped, so the resource may hold more parts than
        // there are controls.
        if (chk != null)
        {
          //set text
          chk.Text = DornenoGlobal.HtmlEncode(saTabTexts[i]);

          //layout below the text
          chk.LabelAttributes.CssStyle.Add("padding-left", "3px");
          chk.LabelAttributes.CssStyle.Add("noWrap", "true");

          //LDAP and Database LDAP depend on each other
          if (i == 5)
          {
            Label lblUserCount = (Label)this.FindControl("lblUserCount5");
            // The checkbox and its count label are shown only when LDAP authorization or
            // ADFS/SAML/OIDC is configured.
            chk.Visible = lblUserCount.Visible = (app.Config.UseLDAPAuthorization || app.Config.UseAdfsOrSamlOrOidc);
          }

          //Multifactor authentication
          if (i == 10)
          {
            Label lblUserCount = (Label)this.FindControl("lbluserCount" + i.ToString());
            DornenoUser loggedOnUser = new DornenoUser(app);
            // Loads the user identified by the ITEM_KEY query value.
            loggedOnUser.LoadUserDataWithUserKey(Request.QueryString["ITEM_KEY"]);
            chk.Enabled = lblUserCount.Enabled = app.Config.MultifactorAuthEnabled;
            // In a container, when that user is a super admin, the checkbox mirrors the
            // multifactor feature flag and is locked, overriding the config-based enabling above.
            if(DornenoGlobal.RunningInContainer() && loggedOnUser != null && loggedOnUser.IsSuperAdmin())
            {
              chk.Checked = app.Config.FeatureEnabled(Dorneno.DornenoApp.Feature.FEATURE_MULTIFACTORAUTH, null);
              chk.Enabled = lblUserCount.Enabled = false;
            }
          }

        }
      }

      //set text for email tab
      lblEmailAddress.Text = Resources.LoadString("EMAIL_ADDRESS");
      lblRegister.Text = Resources.LoadString("REGISTER_EMAIL");
      lblRegisterSentEmail.Text = Resources.LoadString("REGISTER_SENT_EMAIL");
      lblSendNotification.Text = Resources.LoadString("SEND_NOTIFICATION");
      lblEmailSignature.Text = Resources.LoadString("EMAIL_SIGNATURE");

      //set text for others
      chkAccountDisabled.Text = Resources.LoadString("ACCOUNT_DISABLED");
      // The DSP user type is offered only when the license allows more than zero DSP users.
      if (app.Config.License.DSPUsers > 0)
      {
        chkUserType4.Visible = true;
      }
      else
      {
        chkUserType4.Visible = false;
      }

      //layout below the text
      chkAccountDisabled.LabelAttributes.CssStyle.Add("padding-left", "3px");



      //add sub tabs for email configuration
      SubTabEmail.RightAlign = true;
      SubTabEmail.TabClickFunction = "SubTabClick";
      SubTabEmail.TabSelectedClass = "TabControlSubTabCellS";
      SubTabEmail.TabUnselectedClass = "TabControlSubTabCell";
      SubTabEmail.AddTab(Resources.LoadString("USER_EMAIL_SUBTABMAIN"), "divEmailMain", "divEmailMain");
      SubTabEmail.AddTab(Resources.LoadString("USER_EMAIL_SUBTABHANDLER"), "divEmailHandler", "divEmailHandler");
    }
    catch (Exception ex)
    {
      System.Diagnostics.Trace.WriteLine(ex);
    }
  }

  /// <summary>
  /// Is the user allowed to delete this (logged in) user
  /// </summary>
  /// <param name="sUserItemKey">Userinfo to check</param>
  /// <returns>1 if yes, 0 if no, 0 and error if no user logged in or exception</returns>
  public int MayDeleteUser(string sUserItemKey)
  {
    // Stays 0 when the membership user isn't approved or when any step throws, including a null
    // membership user.
    int iResult = 0;
    try
    {
      if (Membership.GetUser().IsApproved)
      {
        GaltaNiaUser ditemUserFirst = new GaltaNiaUser(sUserItemKey, QuanoBexGlobal.Application);
        // Rights is read through the GaltaNia view of the user item; MayDelete maps true to 1 and
        // false to 0.
        iResult = ((GaltaNia)ditemUserFirst).Rights.MayDelete ? 1 : 0;
      }
    }
    catch (Exception ex)
    {
      System.Diagnostics.Trace.WriteLine(ex);
    }
    return iResult;
  }
}
