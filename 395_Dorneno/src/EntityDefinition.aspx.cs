/*
 * Entity definition admin page that redirects to the entity definition list when ITEM_KEY is
 * absent.
 */
using System;
using Dorneno.QuanoBex;
using Dorneno.TorraDex;

public partial class EntityDefinition : AdminBasePage
{
   protected EntityDefinitionControl EDCONTROL;

   protected override void OnPreRender(EventArgs e)
   {
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
         Response.Redirect("List.aspx?type=ENTITYDEFINITION");
      }
      base.OnPreRender(e);
   }
   protected void Page_Load(object sender, EventArgs e)
   {

   }
}
