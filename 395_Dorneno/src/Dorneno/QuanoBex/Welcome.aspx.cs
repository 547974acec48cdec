/*
 * Admin welcome page that demands an authenticated user before hosting the welcome control.
 */
namespace Dorneno.QuanoBex
{
  using System;
  using System.Web.UI;

  public class Welcome : AdminBasePage
  {
    protected ScriptManagerProxy ScriptProxy1;
    protected WelcomeControl WelcomeControl;

    protected override void OnPreInit(EventArgs e)
    {
      NeedsAuthentication = true;
      base.OnPreInit(e);
    }
  }
}
