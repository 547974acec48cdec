/*
 * Configures the attachment page with theming, view state, event validation and request validation
 * switched off.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dorneno.TorraDex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.TorraDex.Util;
using Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
  /// <summary>
  /// Show attachment
  /// </summary>
  public class ShowAttachment : System.Web.UI.Page
  {
    /// <summary>
    /// Page settings: no theme, no view state
    /// </summary>
    protected override void FrameworkInitialize()
    {
      base.FrameworkInitialize();
      EnableTheming = false;
      Theme = "";
      EnableViewState = false;
      EnableEventValidation = false;
      // With view state disabled, the view state integrity check is also turned off.
      EnableViewStateMac = false;
      InitializeCulture();
      ValidateRequestMode = ValidateRequestMode.Disabled;
    }
  }
}
