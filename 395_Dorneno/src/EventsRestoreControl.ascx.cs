/*
 * Events restore control exposing two configuration flags, library and DSP. Each one is read from
 * the application configuration on every call.
 */
using System;
using System.Web.Security;

using Dorneno.QuanoBex;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using System.Web.UI.WebControls;

public partial class EventsRestoreControl : System.Web.UI.UserControl
{
   protected void Page_Load(object sender, EventArgs e)
   {
   }

   public bool LibraryEnabled()
   {
      return QuanoBexGlobal.Application.Config.LibraryEnabled;
   }

   public bool DSPEnabled()
   {
      return QuanoBexGlobal.Application.Config.DSPEnabled;
   }
}
