/*
 * Adds the info and values tabs to the formula control for an approved member, with captions from
 * the first two parts of the FORMULA_TABS resource.
 */
using System;
using System.Diagnostics;
using System.Web.Security;
using Dorneno.QuanoBex;

/// <summary>
/// Formula Control
/// </summary>
public partial class FormulaControl : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadStrings();
    }

    protected void LoadStrings()
    {
        try
        {
            // Unapproved members get no tabs.
            if (!Membership.GetUser().IsApproved)
            {
                return;
            }

            string[] saTabs = Resources.LoadString("FORMULA_TABS").  // "Gegevens|Waarden"
                      Split(new char[] { '|' });

            Tab1.TabClickFunction = "MyTabClick";
            Tab1.SelectedIndex = 0;
            Tab1.AddTab(saTabs[0], "divFormulaInfo", "divFormulaInfo");
            Tab1.AddTab(saTabs[1], "divFormulaValues", "divFormulaValues");
        }
        catch (Exception ex)
        {
            // Failures, such as a resource with only one part, are only traced; a tab added before
            // the failure remains.
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }
}
