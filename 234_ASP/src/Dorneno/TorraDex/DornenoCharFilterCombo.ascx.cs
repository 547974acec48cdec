/*
 * Builds in code a user control holding one drop-down list. The list is created in
 * FrameworkInitialize, so it is already in the control tree before Init and every later lifecycle
 * stage.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using WAPLCommon;
using WAPLService;
using System.Data.SqlClient;

namespace Dorneno.TorraDex
{
  public class DornenoCharFilterCombo : System.Web.UI.UserControl
  {
    protected DornenoDropDownList ddlRanges;

    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      EnableViewState = false;

      ddlRanges = new DornenoDropDownList();
      ddlRanges.InitializeAsUserControl(Page);
      ddlRanges.ID = "ddlRanges";
      ddlRanges.CssClass = "ddlranges";
      // AutoPostBack makes the browser submit the form whenever the selected range changes.
      ddlRanges.AutoPostBack = true;
      Controls.Add(ddlRanges);

      Controls.Add(new LiteralControl("\r\n\r\n \r\n"));
    }
  }
}
