/*
 * Builds the entity definition editor's tabs for approved members: info, field mappings, and admin
 * level for super admins only. It also lets the page ask whether the current definition is bound
 * to a book or fixed.
 */
using System;
using Dorneno.QuanoBex;
using VelviVia.Mapping;

public partial class EntityDefinitionControl : System.Web.UI.UserControl
{
   protected void Page_Load(object sender, EventArgs e)
   {
      if (!System.Web.Security.Membership.GetUser().IsApproved)
      {
         return;
      }

      LoadTabs();
   }

   private void LoadTabs()
   {
      try
      {
         // Indexes 0 to 2 of ENTITYDEFINITION_TABS are used. A missing entry ends in the traced
         // catch below, keeping the tabs already added.
         string[] aTabs = Resources.LoadString("ENTITYDEFINITION_TABS").Split(new char[] { '|' });

         this.tbEntityDefinition.TabClickFunction = "tabClick";
         this.tbEntityDefinition.SelectedIndex = 0;

         this.tbEntityDefinition.AddTab(aTabs[0], "divEntityDefinitionInfo", "divEntityDefinitionInfo");
         this.tbEntityDefinition.AddTab(aTabs[1], "divFieldMappings", "divFieldMappings");
         if (QuanoBexGlobal.Application.User.IsSuperAdmin())
         {
            this.tbEntityDefinition.AddTab(aTabs[2], "divEntityDefinitionAdminLevel", "divEntityDefinitionAdminLevel");
         }
      }
      catch (Exception Ex)
      {
         System.Diagnostics.Trace.WriteLine(Ex);
      }
   }

   /// <summary>
   /// A new EntityDefinition is built from ITEM_KEY on every read. The result is true when it has a
   /// non-empty book key or is marked Fixed.
   /// </summary>
   public bool UniqueEntityDefinition
   {
      get
      {
         string sDefinitionName = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEM_KEY"]);
         VelviVia.Mapping.EntityDefinition cEntityDefinition = new VelviVia.Mapping.EntityDefinition(QuanoBexGlobal.Application, sDefinitionName, false, true);
         return (cEntityDefinition.DornenoBookKey.Length > 0 || cEntityDefinition.Fixed);
      }
   }
}
