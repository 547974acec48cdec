/*
 * Admin page that turns NeedsAuthentication off in pre-init, without calling the base pre-init,
 * and has no load logic.
 */
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using System;

namespace QuanoBex
{
  public partial class NoAccess: AdminBasePage
  {

    protected override void OnPreInit(EventArgs e)
    {
      NeedsAuthentication = false;
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

  }
}
