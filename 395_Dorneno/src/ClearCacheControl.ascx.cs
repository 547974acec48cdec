/*
 * Sets up the cache-clearing control. For an approved member it adds a single tab whose caption is
 * the first pipe-separated part of the CLEAR_CACHE resource. RunningInContainer passes
 * DornenoGlobal.RunningInContainer() through to the markup each time it is read, with no caching.
 */
using System;
using System.Diagnostics;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using System.Web.Security;

/// <summary>
/// ClearCache Control
/// </summary>
public partial class ClearCacheControl : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadStrings();
    }

    public bool RunningInContainer
    {
        get
        {
            return DornenoGlobal.RunningInContainer();
        }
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
             
            // Only part 0 is used, so a resource with no pipe still works as a single caption.
            string[] saTabs = Resources.LoadString("CLEAR_CACHE").Split(new char[] { '|' }); // Clearen van Cache

            Tab1.TabClickFunction = "MyTabClick";
            Tab1.SelectedIndex = 0;
            Tab1.AddTab(saTabs[0], "divClearCache", "divClearCache");
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }
    #endregion Protected methods
}
