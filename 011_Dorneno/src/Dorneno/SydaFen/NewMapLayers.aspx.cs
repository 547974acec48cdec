/*
 * Builds a page that adds web fonts and a fixed set of script files during Init, then on every
 * load, postbacks included, emits a script block built by Geo.MapLayer.GetJsNewMapLayers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Page for the new map layers
    /// </summary>
    public class NewMapLayers : DornenoBasePage
    {
        protected HtmlForm NewMapLayersForm;
        protected DornenoScriptManager ScriptManager1;
        protected NewMapLayersControl NewMapLayersCtl;
        protected MapView MapPreview;

        protected void Page_Init(Object sender, EventArgs e)
        {
            // Add web fonts
            Common.AddWebFonts(Header);

            // Add Core and jQuery javascript functions
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "scanviewer.js");
            Common.IncludeJSFile(Page, "mapviewer.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            // NewMapLayersCtl must already exist when Load runs, because its DornenoApp feeds the
            // script. A second registration with the same type and key in one request is ignored.
            Page.ClientScript.RegisterClientScriptBlock(typeof(TorraDex.NewMapLayersControl), "NewMapLayers", Geo.MapLayer.GetJsNewMapLayers(NewMapLayersCtl.DornenoApp), true);
        }
    }
}
