/*
 * Field mappings admin page. On every load it copies five header and tooltip strings from
 * resources into the dfm1 mapping control.
 */
using System;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using VelviVia.Mapping;
using WelteRia;

public partial class FieldMappings : AdminBasePage
{
   protected void Page_PreInit(object sender, EventArgs e)
   {
   }

   protected void Page_Load(object sender, EventArgs e)
   {
      LoadFieldMappingControl();
   }

   private void LoadFieldMappingControl()
   {
      dfm1.PropertyHeader = Resources.LoadString("FIELDMAPPING_PROPERTY_HEADER");
      dfm1.FieldHeader = Resources.LoadString("FIELDMAPPING_FIELD_HEADER");
      dfm1.DataTypeHeader = Resources.LoadString("FIELDMAPPING_DATATYPE_HEADER");
      dfm1.ToolTipForAddExtendedProperty = Resources.LoadString("FIELDMAPPING_TOOLTIP_ADDEXTENDED_PROPERTY");
      dfm1.ToolTipForRemoveExtendedProperty =  Resources.LoadString("FIELDMAPPING_TOOLTIP_REMOVEEXTENDED_PROPERTY");
   }
}
