/*
 * Hosts an RSS control inside an iframe page. Page_Init ends the response when a U query value is
 * present but not whitelisted, and otherwise configures drc and sets the form height to its
 * content height. PreRender copies the channel title and parent title element id into hidden
 * fields.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using RssData = Dorneno.TorraDex.RssData;

namespace Dorneno.SydaFen {

  public class RssIFrame : DornenoBasePage {
    protected HtmlForm RssIFrameForm;
    protected DornenoRssControl drc;
    protected HiddenField hdnParentTitleElementId;
    protected HiddenField hdnChannelTitle;

    protected void Page_Init( object sender, EventArgs e )
    {
      Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
      // Only a U value that is present is checked, so a request without U continues to configure
      // the control.
      if(HttpContext.Current.Request.QueryString["U"] != null && !RssData.IsURLWhitelisted(HttpContext.Current.Request.QueryString["U"])) {
        Response.End();
      }
      Dorneno.TorraDex.RssData.SetIFrameControlProperties(drc);
      RssIFrameForm.Style.Add("height", drc.ContentHeight.ToString()+"px");
    }

    /// <summary>
    /// Runs after the control has been configured, so the hidden fields get its final title values.
    /// </summary>
    protected void Page_PreRender( object sender, EventArgs e ) {
      this.hdnChannelTitle.Value = drc.Title;
      this.hdnParentTitleElementId.Value = drc.ParentTitleElementId;
    }
  }
}
