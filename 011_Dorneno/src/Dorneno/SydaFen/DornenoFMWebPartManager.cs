using System;
using System.Diagnostics;

using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;
using WelteRia;
using System.Web.UI.WebControls.WebParts;

namespace Dorneno.SydaFen {
/// <summary>
/// A WebPartManager that takes care of resetting
/// the persisted layout to the default layout.
/// Provides method to save the current layout as the default layout.
/// </summary>
public class DornenoFMWebPartManager : WebPartManager
{
    /// <summary>
    /// Save the current layout as default for the design that this
    /// WebPartManager is using.
    /// </summary>
    public void SaveDefaultLayout ()
    {
        try
        {
            // The flag is raised only around SetPersonalizationDirty so the provider can treat
            // this save as a reset of the default layout; it is lowered again whether or not the
            // save succeeds.
            DornenoPersonalizationProvider.ResettingPersonalization = true;
            SetPersonalizationDirty ();
        }
        catch ( Exception ex ) { Trace.Write ( ex ) ; }
        finally
        {
            DornenoPersonalizationProvider.ResettingPersonalization = false;
        }
    }

    protected override bool CheckRenderClientScript ()
    {
      // Client script rendering is enabled only when the configured IE major version is above
      // zero.
      return DornenoApp.Config.IEMajorVersion>0;
    }

    protected override void TrackViewState()
    {
        try
        {
            // Exceptions from the base view state tracking are written to trace and swallowed, so
            // the page keeps loading.
            base.TrackViewState ();
        }
        catch ( Exception ex ) { Trace.Write ( ex ) ; }
    }

}
}
