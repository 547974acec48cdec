/*
 * Builds the item-profile tab strip for an approved member, choosing between two layouts from the
 * list the profile was opened from. When that list type, or the item key for the default
 * item-profile list, names workflow link instances or activities, it adds an action-codes tab with
 * a right-aligned sub-tab strip that holds one sub-tab per workflow main item type. Otherwise,
 * four tabs for books, rights and options follow. In both layouts the field tab comes first, and a
 * super administrator also gets the administrator-level tab; LibraryEnabled and DSPEnabled hand
 * configuration flags to the markup as true or false strings.
 */
using System;
using System.Diagnostics;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using System.Web.Security;
using Microsoft.Security.Application;

/// <summary>
/// Item profile Control
/// </summary>
public partial class ItemprofileControl : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadStrings();
    }

    #region Private methods

    private void LoadStrings()
    {
        try
        {
            if (!Membership.GetUser().IsApproved)
            {
                return;
            }

            // Captions come from USERPROFILE_TABS. The action layout skips parts 1 to 4 and takes
            // its own caption from a separate resource, but part 5 is still needed for super
            // administrators.
            string[] saTabs = Resources.LoadString("USERPROFILE_TABS")
                            .Split(new char[] { '|' });

            Tab1.TabClickFunction = "MyTabClick";
            Tab1.SelectedIndex = 0;

            Tab1.AddTab(saTabs[0], "divItemProfileFields", "divItemProfileFields");

            string sFromListType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["FROMLISTTYPE"]);
            // Case-insensitive; when the profile is opened from ITEMPROFILES|DEFAULT, the decision
            // uses ITEM_KEY instead of the list type.
            if (string.Compare(sFromListType, "ITEMPROFILES|DEFAULT", true) == 0)
                sFromListType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEM_KEY"]);
            // If FROMLISTTYPE is missing, the sanitized value can be null. It is then treated as
            // empty, so the non-action tabs are shown.
            sFromListType = sFromListType ?? string.Empty;
            // Contains is case-sensitive and matches anywhere in the value, so any key or type
            // containing WORKFLOWLINKINSTANCE or ACTIVITY selects the action layout.
            if (sFromListType.Contains("WORKFLOWLINKINSTANCE") || sFromListType.Contains("ACTIVITY")) // Action types
            {
                Tab1.AddTab(Resources.LoadString("USERPROFILE_TABS_ACTIONTYPES"), "divItemProfileActionCodes", "divItemProfileActionCodes");
                SubTabActionCodes.RightAlign = true;
                // Sub-tab clicks go to the client function SubTabClick, and sub-tabs use their own
                // selected and unselected CSS classes, separate from the main tab strip.
                SubTabActionCodes.TabClickFunction = "SubTabClick";
                SubTabActionCodes.TabSelectedClass = "TabControlSubTabCellS";
                SubTabActionCodes.TabUnselectedClass = "TabControlSubTabCell";

                string sTabId = string.Empty;
                string sRes = string.Empty;
                // Empty parts of the pipe-separated main item types are skipped. Each type T gets
                // the tab id divItemProfileTActions and a caption from resource STR_T with its
                // first letter upper-cased, except DOCUMENT, which reads STR_DOC; the type itself
                // is passed as the third AddTab argument.
                foreach (string sMainItemType in QuanoBexGlobal.Application.WorkflowMainItemTypes.Split(new char[] { '|' }))
                {
                    if (!string.IsNullOrEmpty(sMainItemType))
                    {
                        sTabId = "divItemProfile" + sMainItemType + "Actions";
                        if (string.Compare(sMainItemType, "DOCUMENT") == 0)
                            sRes = "STR_DOC";
                        else
                            sRes = "STR_" + sMainItemType;
                        SubTabActionCodes.AddTab(DornenoGlobal.FirstUpper(QuanoBexGlobal.Application.GetDornenoString(sRes)), sTabId, sMainItemType);
                    }
                }
            }
            else
            {
                Tab1.AddTab(saTabs[1], "divItemProfileBooks", "divItemProfileBooks");
                Tab1.AddTab(saTabs[2], "divItemProfileUPRights", "divItemProfileUPRights");
                Tab1.AddTab(saTabs[3], "divItemProfileUserRights", "divItemProfileUserRights");
                Tab1.AddTab(saTabs[4], "divItemProfileOptions", "divItemProfileOptions");
            }

            // Exact, case-sensitive check, added after either layout, so this is the last tab.
            if (QuanoBexGlobal.Application.User.AdminLevel == "SUPERADMINLEVEL")
                Tab1.AddTab(saTabs[5], "divItemProfileAdminLevels", "divItemProfileAdminLevels");
        }
        catch (Exception ex)
        {
            // A caption index beyond the resource's parts ends up here, and the tabs already added
            // remain.
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    public string LibraryEnabled()
    {
        if (QuanoBexGlobal.Application.Config.LibraryEnabled)
        {
            return ("true");
        }

        return ("false");
    }

    public string DSPEnabled()
    {
        if (QuanoBexGlobal.Application.Config.DSPEnabled)
        {
            return ("true");
        }

        return ("false");
    }
    #endregion Private methods
}
