/*
 * Builds the checklist editor's tabs for approved members. Labels come from the pipe-separated
 * TABS_CHECKLIST resource. The main and checks tabs are always added, and the admin levels tab
 * only for super admins.
 */
using System;
using System.Web.UI.WebControls;
using Dorneno.QuanoBex;
using System.Diagnostics;
using System.Web.Security;

public partial class ChecklistControl : System.Web.UI.UserControl
{
   protected System.Web.UI.ScriptManagerProxy ScriptProxy1;
   protected Literal litScript;
   protected TabControl Tab1;
   
   protected void Page_Load(object sender, EventArgs e)
   {
      LoadStrings();
   }

   protected void LoadStrings()
   {
      try
      {
         if (!System.Web.Security.Membership.GetUser().IsApproved)
         {
            return;
         }

         string[] aTabStrings = Resources.LoadString("TABS_CHECKLIST").Split(new char[] { '|' });

         // At least three labels are required, because index 2 may be read. With fewer, no tabs
         // are built at all.
         if (aTabStrings != null && aTabStrings.Length >= 3)
         {
            this.Tab1.TabClickFunction = "CheckListTabClick";
            this.Tab1.SelectedIndex = 0;

            this.Tab1.AddTab(aTabStrings[0], "divChecklistInfo", "MAIN");
            this.Tab1.AddTab(aTabStrings[1], "divChecks", "CHECKS");

            if (QuanoBexGlobal.Application.User.IsSuperAdmin())
            {
               this.Tab1.AddTab(aTabStrings[2], "divAdminlevels", "ADMINLEVELS");
            }
         }
      }
      catch (Exception ex)
      {
         // Failures are traced, and the control renders without the tabs that were not added.
         System.Diagnostics.Trace.WriteLine(ex);
      }
   }
}
