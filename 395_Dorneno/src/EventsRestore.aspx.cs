/*
 * Events restore admin page with an empty Load handler and a field for its restore control.
 */
using System;
using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using System.Web.UI.WebControls;

public partial class EventsRestore : AdminBasePage
{
   protected EventsRestoreControl EventsRestoreControl1;

   protected void Page_Load(object sender, EventArgs e)
   {
   }

}
