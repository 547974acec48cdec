/*
 * Drives the tab layout and the page values of the disposal-list wizard. The list is looked up
 * from the ITEM_KEY query value, and its status decides the real list type; if the DlType in the
 * query string differs, the request is transferred to DestructionList.aspx with the correct type
 * before any tab is built. LoadStrings then adds tabs according to the type, and the protected
 * members give the markup lowercase true or false strings, tooltips and numbers derived from the
 * list, configuration and license. Each member that reads the list goes through the lazily loaded
 * DestructionList property.
 */
using System;
using System.Diagnostics;
using System.IO;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Web.Security;
using Microsoft.Security.Application;
using Dorneno.Join.Management;

/// <summary>
/// Destruction Wizard Control
/// </summary>
public partial class DestructionWizardControl : System.Web.UI.UserControl
{
    /// <summary>
    /// Cache for the looked-up list. It stays null when the key yields no existing list, so each
    /// read of DestructionList then repeats the lookup.
    /// </summary>
    private IGaltaNiaDestructionList m_diDestructionList = null;

    protected void Page_Load(object sender, EventArgs e)
    {
        LoadStrings();
    }

    #region Protected methods

    protected void LoadStrings()
    {
        try
        {
            if (!Membership.GetUser().IsApproved)
            {
                return;
            }

            // The type requested in DlType; a null or unknown value matches none of TEMPLATE,
            // ACTIVE or DESTROYED in the comparisons below.
            string sDlType = DestructionListType;

            // If there is a DL in query string, disallow to change the DlType
            if (DestructionList != null)
            {
                // A status above Approved gives DESTROYED; otherwise a status at or above Active
                // gives ACTIVE; anything lower keeps TEMPLATE.
                string sCorrectDlType = "TEMPLATE";
                // Override the DL type from query string with the real status
                if (DestructionList.Status > ListStatus.Approved)
                {
                    // no more approving for this disposal list
                    sCorrectDlType = "DESTROYED";
                }
                else if (DestructionList.Status >= ListStatus.Active)
                {
                    // active disposal lists can be opened and read and cancelled (but not changed)
                    sCorrectDlType = "ACTIVE";
                }

                // This comparison is case-sensitive, so DlType=active for an active list still
                // transfers to DlType=ACTIVE. Example: a list opened with no DlType is always
                // transferred, since null never equals the correct type.
                if (string.Compare(sDlType, sCorrectDlType) != 0)
                {
                    string sURL = string.Format("DestructionList.aspx?ITEM_KEY={0}&DlType={1}", DestructionList.ItemKey,
                        sCorrectDlType);
                    // Server.Transfer hands the request to the other page and ends this one, so
                    // the tabs below are built only when the requested type already matches.
                    Server.Transfer(sURL);
                }
            }

            // Captions are chosen by their position in the resource, not by display order: part 5
            // is shown before part 4, and part 3 is added last. The resource must have six parts.
            string[] LstrTabs = Resources.LoadString("TABS_DISPOSALLIST_OVERVIEW") //"Algemeen|Boek(delen)|Query|Beheerniveaus|Stuurrij(en)|Layout|Afwijkingen"
                    .Split(new char[] { '|' });
            Tab1.TabClickFunction = "MyTabClick";
            Tab1.SelectedIndex = 0;

            Tab1.AddTab(LstrTabs[0], "divDestructionListGeneral", "divDestructionListGeneral");
            // Example: with no list and no DlType, the tabs are general, layout and administrator
            // levels, because null matches neither TEMPLATE nor DESTROYED.
            if (string.Compare(sDlType, "TEMPLATE", true) == 0)
            {
                Tab1.AddTab(LstrTabs[1], "divDestructionListBooks", "divDestructionListBooks");
                Tab1.AddTab(LstrTabs[2], "divDestructionListQuery", "divDestructionListQuery");
            }
            if (string.Compare(sDlType, "DESTROYED", true) != 0)
            {
                Tab1.AddTab(LstrTabs[5], "divDestructionLayout", "divDestructionLayout");
            }
            AddDestructionAdjustmentTab(sDlType, LstrTabs[4]);
            Tab1.AddTab(LstrTabs[3], "divDestructionAdminLevels", "divDestructionAdminLevels");
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    private void AddDestructionAdjustmentTab(string sDestructionType, string sCaption)
    {
        // The adjustment tab needs all three conditions: type ACTIVE ignoring case, an existing
        // list, and a status other than Approved. An ACTIVE list that is already approved gets no
        // adjustment tab.
        if (string.Compare(sDestructionType, "ACTIVE", true) == 0 &&
            DestructionList != null && DestructionList.Status != ListStatus.Approved)
        {
            Tab1.AddTab(sCaption, "divDestructionAdjustment", "divDestructionAdjustment");
        }
    }

    #endregion Protected methods

    #region Private methods

    private IGaltaNiaDestructionList DestructionList
    {
        get
        {
            if (m_diDestructionList == null)
            {
                try
                {
                    // The key is sanitized before the lookup; a result that is not an
                    // IGaltaNiaDestructionList becomes null through the as cast.
                    IGaltaNiaDestructionList DestrList = GaltaNia.GetIGaltaNiaFromKey(
                                Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEM_KEY"]),
                                QuanoBexGlobal.Application,
                                "DESTRUCTIONLIST") as IGaltaNiaDestructionList;

                    // A list that does not exist is not cached, so callers see null, exactly as
                    // when the lookup fails.
                    if ((DestrList != null) && DestrList.Exists)
                        m_diDestructionList = DestrList;
                }
                catch (Exception ex)
                {
                    // Lookup errors are traced, and DestructionList then returns null.
                    Trace.Write(ex.ToString());
                }
            }
            return (m_diDestructionList);
        }
    }

    protected string AllowAnalogDestructionSignature()
    {
        string lstrRet = "false";
        try
        {
            // Only the global variable value 1 enables analog signatures; a missing variable falls
            // back to 0, which gives false.
            if (string.Compare(QuanoBexGlobal.Application.Config.GetGlobalVar("ALLOWANALOGDESTRUCTIONSIGNATURE",
                                "0"), "1", true) == 0)
                lstrRet = "true";
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }

        return (lstrRet);
    }

    protected string IsDestructionListApproved()
    {
        // Both a missing list and any status other than Approved give false.
        if (DestructionList == null || (DestructionList.Status != ListStatus.Approved))
        {
            return "false";
        }

        return "true";
    }

    // Disable PDF signing if the DL is generated in Excel
    protected string IsPDFSigningEnabled()
    {
        // The file check runs only when a list exists. It runs only when
        // signing is enabled and the list is not generated in Excel.
        if (!QuanoBexGlobal.Application.Config.DigitalSignatureEnabled ||
            QuanoBexGlobal.Application.Config.GenerateExcelDisposalList ||
            DestructionList == null ||
            !DornenoFSO.FileExists(DestructionList.DestructionListPdf))
        {
            return "false";
        }

        // Reached only when digital signatures are enabled, Excel disposal lists are not
        // generated, the list exists and its PDF file is present.
        return "true";
    }

    // Disable Excel export if the DL is not generated in Excel
    protected string IsGenerateExcelDisposalList()
    {
        if (!QuanoBexGlobal.Application.Config.GenerateExcelDisposalList)
        {
            return "false";
        }

        return "true";
    }

    protected string DestructionListButtonTooltip
    {
        get
        {
            string lstrRet = string.Empty;
            // The switch is case-sensitive; a lowercase DlType or a missing one matches no case
            // and gives an empty tooltip.
            switch (DestructionListType)
            {
                case "TEMPLATE":
                case "ACTIVE":
                    lstrRet = Resources.LoadString("DESTRUCTION_GENERATE_DISPOSALLIST");
                    break;

                case "DESTROYED":
                    // For a destroyed list, the tooltip depends on the saved file: no list or no
                    // saved file gives the not-destroyed text; otherwise the open text is
                    // formatted with the type name that FileTypeName returns for the file.
                    string sFile = DestructionList?.SavedDestructionList;
                    if (string.IsNullOrEmpty(sFile))
                    {
                        lstrRet = Resources.LoadString("DISPOSALLIST_NODESTROYED");
                    }
                    else
                    {
                        string sExt = FileTypeName(sFile);
                        lstrRet = string.Format(Resources.LoadString("DISPOSALLIST_OPENDESTROYED"), sExt);
                    }

                    break;
            }

            // The chosen text, including an empty one, is passed through
            // DornenoGlobal.JSEncodeQuoted before the markup uses it.
            return (DornenoGlobal.JSEncodeQuoted(lstrRet));
        }
    }

    protected string RetainedListButtonTooltip
    {
        get
        {
            string lstrRet = string.Empty;
            switch (DestructionListType)
            {
                case "TEMPLATE":
                case "ACTIVE":
                    lstrRet = Resources.LoadString("DISPOSALLIST_OPENRETAINEDEXCEL");
                    break;

                case "DESTROYED":
                    // Same rules as the disposal-list tooltip, applied to the saved retain-list
                    // file.
                    string sFile = DestructionList?.SavedRetainList;
                    if (string.IsNullOrEmpty(sFile))
                    {
                        lstrRet = Resources.LoadString("DISPOSALLIST_NORETAINED");
                    }
                    else
                    {
                        string sExt = FileTypeName(sFile);
                        lstrRet = string.Format(Resources.LoadString("DISPOSALLIST_OPENRETAINED"), sExt);
                    }

                    break;
            }

            return (DornenoGlobal.JSEncodeQuoted(lstrRet));
        }
    }

    protected string DisableDestructionListButton
    {
        get
        {
            // Returns true, meaning disabled, when there is no list or no saved disposal-list
            // file; the list type plays no part here.
            if (string.IsNullOrEmpty(DestructionList?.SavedDestructionList))
            {
                return "true";
            }
            return "false";
        }
    }

    protected string DisableRetainedListButton
    {
        get
        {
            if (string.IsNullOrEmpty(DestructionList?.SavedRetainList))
            {
                return "true";
            }
            return "false";
        }
    }

    private string DestructionListType
    {
        // Read from the query string on every access, so LoadStrings and both tooltips see the
        // same sanitized value.
        get { return Sanitizer.GetSafeHtmlFragment(Request.QueryString["DlType"]); }
    }

    private string FileTypeName(string sFileName)
    {
        // Callers pass only non-empty names. Example: report.XLSX and report.xls both give the
        // FILE_XLSX resource, report.pdf gives FILE_PDF, report.csv gives CSV, and a name with no
        // extension gives an empty string.
        string lstrExtension = Path.GetExtension(sFileName);
        if (lstrExtension.StartsWith(".xls", StringComparison.OrdinalIgnoreCase))
        {
            return (Resources.LoadString("FILE_XLSX"));
        }
        if (string.Compare(lstrExtension, ".pdf", true) == 0)
        {
            return (Resources.LoadString("FILE_PDF"));
        }

        return lstrExtension.TrimStart(new char[] { '.' }).ToUpper();
    }

    protected string HasXMLExportModuleLicense()
    {
        // True only when the ExportImportEnabled license option is on.
        if (!QuanoBexGlobal.Application.Config.License.LicenseOptionIsEnabled(
            ConfigLicense.LicenseOption.ExportImportEnabled))
        {
            return ("false");
        }

        return ("true");
    }

    protected string HasExportInCaseStructureLicense()
    {
        if (!QuanoBexGlobal.Application.Config.ExportInCaseStructureIsEnabled)
        {
            return ("false");
        }

        return ("true");
    }

    protected int CurrentApprovalMethod()
    {
        // A result of -1 means there is no list or reading its approval method failed; otherwise
        // the result is the ApproveMethod value cast to an integer.
        int intRet = -1;
        try
        {
            if (DestructionList != null)
                intRet = (int)DestructionList.ApproveMethod;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }

        return intRet;
    }

    protected string IsListAuthenticated()
    {
        // False when there is no list, without calling IsListAuthenticated.
        if (DestructionList == null || !DestructionList.IsListAuthenticated())
        {
            return "false";
        }

        return "true";
    }

    protected string ListIsGenerated()
    {
        if (DestructionList == null || !DestructionList.ListIsGenerated())
        {
            return "false";
        }
        else
        {
            return "true";
        }
    }

    protected string GetDestructionListTimestamp()
    {
        // Empty when there is no list; otherwise the list's Timestamp is returned as given.
        if (DestructionList == null)
            return string.Empty;

        return DestructionList.Timestamp;
    }

    protected string ApprovalWindowHeight
    {
        get
        {
            // The approval window gets the larger height only when ADFS, SAML or OIDC login is in
            // use.
            if (!QuanoBexGlobal.Application.Config.UseAdfsOrSamlOrOidc)
            {
                return "220";
            }

            return "300";
        }
    }

    #endregion Private methods
}
