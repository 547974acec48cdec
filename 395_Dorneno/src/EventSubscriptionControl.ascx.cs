/*
 * Builds the event subscription tabs for approved members, and only when an ITEM_KEY is given. The
 * info tab always appears, and the admin level tab only for super admins.
 */
using System;
using System.Web.Security;

using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;

public partial class EventSubscriptionControl : System.Web.UI.UserControl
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
         // Label 0 is for the info tab and label 1 for the admin level tab. A missing second label
         // for a super admin is traced after the info tab was added.
         string[] aTabs = Resources.LoadString("EVENTSUBSCRIPTION_TABS").Split(new char[] { '|' });

         this.tbEventSubscription.TabClickFunction = "tabClick";
         this.tbEventSubscription.SelectedIndex = 0;

         this.tbEventSubscription.AddTab(aTabs[0], "divEventSubscriptionInfo", "divEventSubscriptionInfo");
         if (QuanoBexGlobal.Application.User.IsSuperAdmin())
         {
            this.tbEventSubscription.AddTab(aTabs[1], "divEventSubscriptionAdminLevel", "divEventSubscriptionAdminLevel");
         }
      }
      catch (Exception Ex)
      {
         System.Diagnostics.Trace.WriteLine(Ex);
      }
   }
}
