/*
 * Entity definition info admin page whose PreInit and Load handlers do nothing.
 */
using System;
using System.Web.UI.HtmlControls;
using Dorneno.QuanoBex;

public partial class EntityDefinitionInfo : AdminBasePage
{
   protected void Page_PreInit(object sender, EventArgs e)
   {
   }
   protected void Page_Load(object sender, EventArgs e)
   {
   }
}
