/*
 * Builds the EDI subscription tabs for approved members, and only when an ITEM_KEY is given. The
 * info tab always appears, and the admin level tab only for super admins.
 */
using System;
using System.Web.Security;

using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

public partial class EDISubscriptionControl : System.Web.UI.UserControl
{
   protected void Page_Load(object sender, EventArgs e)
   {
      if (!System.Web.Security.Membership.GetUser().IsApproved)
      {
         return;
      }
      if (Request.QueryString.Get("ITEM_KEY") != null)
      {
         LoadTabs();
      }
   }

   private void LoadTabs()
   {
      try
      {
         // Label 0 is for the info tab and label 1 for the admin level tab. If a super admin meets
         // a single-label resource, the trace records the error after the info tab was already
         // added.
         string[] aTabs = Resources.LoadString("EDISUBSCRIPTION_TABS").Split(new char[] { '|' });

         this.tbEDISubscription.TabClickFunction = "tabClick";
         this.tbEDISubscription.SelectedIndex = 0;

         this.tbEDISubscription.AddTab(aTabs[0], "divEDISubscriptionInfo", "divEDISubscriptionInfo");
         
         if (QuanoBexGlobal.Application.User.IsSuperAdmin())
         {
            this.tbEDISubscription.AddTab(aTabs[1], "divEDISubscriptionAdminLevel", "divEDISubscriptionAdminLevel");
         }
      }
      catch (Exception Ex)
      {
         System.Diagnostics.Trace.WriteLine(Ex);
      }
   }
}
