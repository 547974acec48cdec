/*
 * Builds the control tree for the page at ~/NewMapLayers.aspx, on top of NewMapLayers. The
 * constructor fills a static file-dependency list once, and FrameworkInitialize registers it after
 * building the tree. The head gets a title whose text is looked up by resource key at render time,
 * two stylesheets and an inline event-registration script. The form holds a script manager with
 * two web service references and a two-column table: the new-map-layers user control on the left
 * and a map preview on the right.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// newmaplayers_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class newmaplayers_aspx : global::Dorneno.SydaFen.NewMapLayers, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global_asax ApplicationInstance {
            get {
                // Throws InvalidCastException if the running application object is not a
                // global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // A profile that is not a DefaultProfile makes this cast throw.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// BuildControl__control3 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                __ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            // The title gets a render delegate instead of child controls, so its text is produced
            // when the page renders, not when the tree is built.
            System.Web.UI.RenderMethod renderMethod = new System.Web.UI.RenderMethod(this.__Render__control3);
            __ctrl.SetRenderMethodDelegate(renderMethod);
            return __ctrl;
        }
        
        /// <summary>
        /// __Render__control3 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __Render__control3(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Looks up the title text under the key EDITFORMBUTTON_NEWMAPLAYERS and writes it to
            // the output exactly as returned, on every render.
            __w.Write(global::Dorneno.TorraDex.Common.DornenoApp.LoadString("EDITFORMBUTTON_NEWMAPLAYERS"));
        }
        
        /// <summary>
        /// BuildControl__control4 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                __ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            // The href is relative to the page's folder; the query string is part of the URL as
            // written.
            __ctrl.Href = "editform.css?v=24.11.632.37598";
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control5 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                __ctrl = ((global::System.Web.UI.HtmlControls.HtmlLink)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlLink))));
            }
            else {
                __ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            }
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("rel", "Stylesheet");
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("type", "text/css");
            // This sheet is linked after editform.css, so where rules of equal specificity clash,
            // the rules here win.
            __ctrl.Href = "scanviewer.css?v=24.11.632.37598";
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control2 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            // The head's children render in the order they are added: title, editform.css,
            // scanviewer.css, then the script block.
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControl__control3();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl2 = this.__BuildControl__control4();
            __parser.AddParsedSubObject(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink __ctrl3 = this.__BuildControl__control5();
            __parser.AddParsedSubObject(__ctrl3);
            // The event script must load before DornenoEventInit runs, because the init function
            // calls DornenoEventRegisterWindow from that script. The window is registered under
            // the id "newmaplayers", and DornenoEvent ignores every incoming event.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  <script type=""text/javascript"" language=""javascript"" src=""Dorneno.TorraDex.Event.axd""></script>
  <script type=""text/javascript"" language=""javascript"">
    function DornenoEventInit() {
      DornenoEventRegisterWindow(""newmaplayers"", null, null);
    }
    function DornenoEvent(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsForeign) {
    }
  </script>
"));
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control7 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.ServiceReference __BuildControl__control7() {
            global::System.Web.UI.ServiceReference __ctrl = new global::System.Web.UI.ServiceReference();
            // App-relative path to the scan web service; the script manager emits a client proxy
            // for each reference it holds.
            @__ctrl.Path = "~/WebServices/ScanServices.asmx";
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control8 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.ServiceReference __BuildControl__control8() {
            global::System.Web.UI.ServiceReference __ctrl = new global::System.Web.UI.ServiceReference();
            // A second reference, for the BAG web service, resolved the same way.
            @__ctrl.Path = "~/WebServices/BAGServices.asmx";
            return __ctrl;
        }
        
        /// <summary>
        /// BuildControl__control6 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControl__control6(global::System.Web.UI.ServiceReferenceCollection __ctrl) {
            // Both references go into the collection passed in, scan services first.
            global::System.Web.UI.ServiceReference __ctrl1 = this.__BuildControl__control7();
            __ctrl.Add(__ctrl1);
            global::System.Web.UI.ServiceReference __ctrl2 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// __BuildControlScriptManager1 method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlScriptManager1() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            // The field is assigned before skin, ID and services are applied, so it refers to the
            // configured instance.
            this.ScriptManager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScriptManager1";
            // Adds the two service references into this manager's own Services collection.
            this.__BuildControl__control6(@__ctrl.Services);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlNewMapLayersCtl method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::ASP.NewMapLayersControl __BuildControlNewMapLayersCtl() {
            global::ASP.NewMapLayersControl @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.NewMapLayersControl)(((System.IServiceProvider)null).GetService(typeof(global::ASP.NewMapLayersControl))));
            }
            else {
                @__ctrl = new global::ASP.NewMapLayersControl();
            }
            // Stored in NewMapLayersCtl, then bound to the page through InitializeAsUserControl
            // before its ID is assigned.
            this.NewMapLayersCtl = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "NewMapLayersCtl";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlMapPreview method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::ASP.MapView __BuildControlMapPreview() {
            global::ASP.MapView @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.MapView)(((System.IServiceProvider)null).GetService(typeof(global::ASP.MapView))));
            }
            else {
                @__ctrl = new global::ASP.MapView();
            }
            this.MapPreview = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "MapPreview";
            // ItemType is the only property set on the preview beyond its ID, with the value
            // GEOMAPLAYER.
            @__ctrl.ItemType = "GEOMAPLAYER";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlNewMapLayersForm method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlNewMapLayersForm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The form is stored in NewMapLayersForm; unlike the report page, it gets no height
            // style.
            this.NewMapLayersForm = @__ctrl;
            @__ctrl.ID = "NewMapLayersForm";
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            // The script manager is placed first in the form, ahead of the table, so it precedes
            // the user controls that may call its services.
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlScriptManager1();
            __parser.AddParsedSubObject(__ctrl1);
            // A plain-markup table splits the form into two 50% columns. The left cell wraps the
            // user control in a div with overflow hidden, so content wider than the column is
            // clipped.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    <table width=""100%"" id=""tblNewMapLayers"">
      <tr>
        <td valign=""top"" width=""50%"">
          <div id=""divNewMapLayersControl"" style=""overflow: hidden"">
            "));
            global::ASP.NewMapLayersControl __ctrl2 = this.__BuildControlNewMapLayersCtl();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
          </div>
        </td>
        <td valign=""top"" width=""50%"">
          "));
            // The map preview sits directly in the right cell, with no wrapper div.
            global::ASP.MapView __ctrl3 = this.__BuildControlMapPreview();
            __parser.AddParsedSubObject(__ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        </td>
      </tr>
    </table>
  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        private void __BuildControlTree(newmaplayers_aspx __ctrl) {
            // View state is switched off for the whole page, while the view state MAC setting
            // stays on.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            // The theme is set here, early enough for Page.Theme's PreInit limit.
            @__ctrl.Theme = "Dorneno";
            // Any culture set here is in effect before the controls below are created.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
"));
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
            __parser.AddParsedSubObject(__ctrl1);
            // The body's onload and onresize attributes call the client functions
            // FullImageViewOnLoad and FullImageViewOnResize by name. Those functions must exist in
            // the browser when the events fire; onunload is left empty.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<body class=""editformbody"" onresize=""FullImageViewOnResize()"" onload=""FullImageViewOnLoad()"" onunload="""">
  "));
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlNewMapLayersForm();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
</body>
</html>
"));
        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        protected override void FrameworkInitialize() {
            // Runs base initialisation, then builds the tree, then registers the dependency list
            // the constructor stored.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // The property is looked up by name; the null-conditional skips the call where Control
            // has no ValidateRequestMode.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }

        /// <summary>
        /// Whether the statics have been initialized.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// The list of files this file depends on.
        /// </summary>
        private static object __fileDependencies;
        /// <summary>
        /// Constructor ( initializes the file dependencies once ).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public newmaplayers_aspx() {
            this.AppRelativeVirtualPath = "~/NewMapLayers.aspx";
            // Only the first instance builds the list; later ones reuse the static value.
            if ((newmaplayers_aspx.__initialized == false)) {
                // The array holds five entries. DornenoButtonBar.ascx and MiraTixDropDown.ascx are
                // listed even though no control of those types is built in this class.
                string[] dependencies = new string[5];
                dependencies[0] = "~/NewMapLayers.aspx";
                dependencies[1] = "~/NewMapLayersControl.ascx";
                dependencies[2] = "~/DornenoButtonBar.ascx";
                dependencies[3] = "~/MiraTixDropDown.ascx";
                dependencies[4] = "~/MapView.ascx";
                newmaplayers_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the list is stored, so later constructions skip this
                // block.
                newmaplayers_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Gets a unique identifier for this page type.
        /// </summary>
        public override int GetTypeHashCode() {
            // A fixed constant for this page type, distinct from the report page's value.
            return -1190058737;
        }
        
        /// <summary>
        /// ProcessRequest method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Only forwards the request to the base page's handling.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
