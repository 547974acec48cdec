/*
 * Sets up the form for adding map layers from a WFS service on the new item page. Page_Load only
 * localizes labels and button texts and wires client event handlers by name. Checking the URL,
 * validating, importing and aborting are all handled by the client functions it names. Any
 * exception during setup is written to the trace.
 */
using System;
using System.Diagnostics;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.Utils;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Control used in New Item page to add map layers from a wfs service
    /// </summary>
    public partial class NewMapLayersControl : System.Web.UI.UserControl
    {
        #region Private Member Variables

        private App m_App;

        #endregion

        #region App

        /// <summary>
        /// Returns the App used.
        /// </summary>
        public App DornenoApp
        {
            get
            {
                // Resolves Common.DornenoApp once. If that throws, the error is traced and the
                // property returns the still-null field.
                try
                {
                    if (m_App == null)
                        m_App = Common.DornenoApp;
                }
                catch(Exception exc)
                {
                    System.Diagnostics.Trace.Write(exc);
                }
                return m_App;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Page Load listener.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Buttons
                string sBusy = Dorneno.EvdaBex.DornenoGlobal.JSEncodeQuoted(this.DornenoApp.LoadString("BUSY"));
                this.btnCheck.OnClientClick = string.Format("return mapCheckWfsUrl(this,{0})", sBusy);
                // The check and validate buttons call the same client function. The validate
                // button starts hidden through its display style.
                this.btnValidate.OnClientClick = string.Format("return mapCheckWfsUrl(this,{0})", sBusy);
                this.btnImport.OnClientClick = string.Format("return mapImportWfsLayers(this,{0})", sBusy);
                this.btnAbort.OnClientClick = string.Format("return mapStopImportWfsLayers(this)");

                // To be initialized
                this.lblServer.InnerText = this.DornenoApp.LoadString("NML_WFSSERVER");
                this.lblUrl.Text = this.DornenoApp.LoadString("NML_URL") + ":";
                // Every kind of edit to the URL box, including key presses and paste, calls
                // mapOnUrlChanged.
                this.txtUrl.Attributes["onchange"] = "mapOnUrlChanged(this)";
                this.txtUrl.Attributes["onkeydown"] = "mapOnUrlChanged(this)";
                this.txtUrl.Attributes["onkeyup"] = "mapOnUrlChanged(this)";
                this.txtUrl.Attributes["onpaste"] = "mapOnUrlChanged(this)";
                this.chkBypassProxy.Text = this.DornenoApp.LoadString("NML_BYPASSPROXY");
                // The proxy bypass option is shown only when a proxy is configured and the
                // USEPROXY app setting converts to true.
                this.chkBypassProxy.Visible = !string.IsNullOrEmpty(this.DornenoApp.Config.Proxy) && Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(WebConfigurationManager.AppSettings["USEPROXY"]);
                this.lblAuth.Text = this.DornenoApp.LoadString("NML_REQAUTH") + ":";
                this.lblUser.Text = this.DornenoApp.LoadString("NML_USER") + ":";
                this.lblPassword.Text = this.DornenoApp.LoadString("NML_PWD") + ":";
                this.btnCheck.Text = this.DornenoApp.LoadString("NML_CHECK");
                this.btnValidate.Text = this.DornenoApp.LoadString("NML_VALIDATE");
                this.btnValidate.Style[HtmlTextWriterStyle.Display] = "none";
                this.btnImport.Text = this.DornenoApp.LoadString("NML_IMPORT");
                this.btnAbort.Text = this.DornenoApp.LoadString("NML_ABORT");
                this.lblLayers.InnerText = this.DornenoApp.LoadString("NML_AVAILABLELAYERS");

                // NML_SELECT holds both checkbox captions separated by '|'. The first part is the
                // initial text, and the full string goes into the dorneno_strings attribute so
                // both states reach the client.
                string[] arrStrings = this.DornenoApp.LoadString("NML_SELECT").Split('|');
                
                // Checkbox has '*dorneno_strings' attribute containing both states
                this.chkSelect.Attributes["dorneno_strings"] = this.DornenoApp.LoadString("NML_SELECT");
                this.chkSelect.Text = arrStrings[0];

                // Filter textbox
                txtWtrMrk.WatermarkText = this.DornenoApp.LoadString("NML_FILTER");
                // The filter box calls mapFilterLayers, passing the event, on change, input, key
                // and paste events.
                txtFilter.Attributes["onchange"] = "mapFilterLayers(this,event)";
                txtFilter.Attributes["oninput"] = "mapFilterLayers(this,event)";
                txtFilter.Attributes["onkeydown"] = "mapFilterLayers(this,event)";
                txtFilter.Attributes["onkeyup"] = "mapFilterLayers(this,event)";
                txtFilter.Attributes["onpaste"] = "mapFilterLayers(this,event)";
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
        }

        #endregion
    }
}
