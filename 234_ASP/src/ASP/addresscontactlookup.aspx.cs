/*
 * Builds the address and contact lookup page's control tree: a head with a title, a form holding a
 * script manager, an update panel with four hidden fields and a paged list table, and a progress
 * indicator that shows a wait image with progress text. FrameworkInitialize drives the build by
 * calling __BuildControlTree, which calls each builder depth-first. Each builder stores its
 * control in an inherited field before configuring it, so page logic and rendering share one
 * instance. Literal controls carry the fixed markup between server controls, so the order of
 * AddParsedSubObject calls is the order of the rendered HTML. The first constructed instance
 * computes the file dependency list into static fields, and every instance then attaches it.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Profile;
    using System.Web.UI.WebControls.Expressions;
    using System.Web.Script.Serialization;
    using System.Web.Handlers;
    using System.Web.Routing;
    using Dorneno.TorraDex;
    
    
    #line 1 "addresscontactlookup.aspx"
    
    /// <summary>
    /// Request handler for the lookup page; it inherits its fields and page logic from
    /// MideTec.AddressContactLookUp, and IRequiresSessionState gives it read-write access to
    /// session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class addresscontactlookup_aspx : MideTec.AddressContactLookUp, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time dependency setup in the constructor; it is set to true only after
        /// __fileDependencies has been filled, so later instances skip the setup.
        /// </summary>
        static bool __initialized = false;

        /// <summary>
        /// Typed as object and cast back to object[] in FrameworkInitialize; it stays null until
        /// the first constructor finishes the setup.
        /// </summary>
        static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public addresscontactlookup_aspx() {
            string[] dependencies;
            // Set on every instance rather than inside the guard, because each page object needs
            // its own path while only the dependency list is shared.
            this.AppRelativeVirtualPath = "~/AddressContactLookUp.aspx";
            if ((global::ASP.addresscontactlookup_aspx.__initialized == false)) {
                // Six slots hold the page plus five .ascx files; resize the array when entries are
                // added or removed, or an index assignment throws or leaves a null slot.
                dependencies = new string[6];
                dependencies[0] = "~/AddressContactLookUp.aspx";
                dependencies[1] = "~/DornenoBookTable.ascx";
                dependencies[2] = "~/DornenoButtonBar.ascx";
                dependencies[3] = "~/MiraTixDropDown.ascx";
                dependencies[4] = "~/DornenoPaginationControl.ascx";
                dependencies[5] = "~/DornenoThumbnailViewer.ascx";
                // Converts the virtual paths once into the form that AddWrappedFileDependencies
                // later takes, so edits to any of these files count as changes to this page.
                global::ASP.addresscontactlookup_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.addresscontactlookup_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed view of Context.Profile; the cast throws InvalidCastException if the configured
        /// profile is not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed view of the running application object; the cast throws if the application
        /// instance is not ASP.global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControllblTitle() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            #line 11 "AddressContactLookUp.aspx"
            // The service provider tested here is a null constant, so the condition is always
            // false and a new HtmlTitle is always constructed; every builder below repeats this
            // pattern.
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTitle)))) : new global::System.Web.UI.HtmlControls.HtmlTitle();
            
            #line default
            #line hidden
            #line 11 "AddressContactLookUp.aspx"
            // The inherited field is filled before the ID is set, so page code and the head share
            // this exact object.
            this.lblTitle = @__ctrl;
            
            #line default
            #line hidden
            #line 11 "AddressContactLookUp.aspx"
            @__ctrl.ID = "lblTitle";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            // Constructed with the tag name "head", which is the element the control renders.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead(@"head");
            
            #line 11 "AddressContactLookUp.aspx"
            global::System.Web.UI.HtmlControls.HtmlTitle __ctrl1 = this.__BuildControllblTitle();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 11 "AddressContactLookUp.aspx"
            // Adding the title through IParserAccessor nests it inside the head, just as markup
            // nesting would.
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the single web service reference the script manager registers; the Path is
        /// app-relative and resolved against the application root.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference __BuildControl__control4() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new global::System.Web.UI.ServiceReference();
            
            #line 16 "AddressContactLookUp.aspx"
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the collection passed in rather than returning a control, because service
        /// references live in the script manager's Services collection and not in the control tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(System.Web.UI.ServiceReferenceCollection __ctrl) {
            
            #line 16 "AddressContactLookUp.aspx"
            global::System.Web.UI.ServiceReference __ctrl1 = this.__BuildControl__control4();
            
            #line default
            #line hidden
            
            #line 16 "AddressContactLookUp.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager __BuildControlsmAddrContSearch() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager)))) : new global::Dorneno.TorraDex.DornenoScriptManager();
            
            #line 13 "AddressContactLookUp.aspx"
            this.smAddrContSearch = @__ctrl;
            
            #line default
            #line hidden
            
            #line 13 "AddressContactLookUp.aspx"
            // The theme skin is applied before the properties below, so each explicit setting here
            // overrides any skin value for the same property.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 13 "AddressContactLookUp.aspx"
            @__ctrl.ID = "smAddrContSearch";
            
            #line default
            #line hidden
            
            #line 13 "AddressContactLookUp.aspx"
            // Lets client script format dates and numbers according to the current culture, which
            // InitializeCulture sets during the tree build.
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            
            #line 13 "AddressContactLookUp.aspx"
            // Lets client script call static web methods declared on the page.
            @__ctrl.EnablePageMethods = true;
            
            #line default
            #line hidden
            
            #line 16 "AddressContactLookUp.aspx"
            // Passes the manager's own Services collection to the helper, so the list service is
            // registered on this manager instance.
            this.__BuildControl__control3(@__ctrl.Services);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnParentKey() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            // Hidden field that sits inside the update panel's template; the builders for the
            // other three hidden fields follow the same steps.
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField)))) : new global::System.Web.UI.WebControls.HiddenField();
            
            #line 21 "AddressContactLookUp.aspx"
            this.hdnParentKey = @__ctrl;
            
            #line default
            #line hidden
            
            #line 21 "AddressContactLookUp.aspx"
            // These fields are built inside a template, so TemplateControl is pointed at this page
            // explicitly.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 21 "AddressContactLookUp.aspx"
            @__ctrl.ID = "hdnParentKey";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnChildType() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField)))) : new global::System.Web.UI.WebControls.HiddenField();
            
            #line 22 "AddressContactLookUp.aspx"
            // Same steps as hdnParentKey: construct, store in the inherited field, point
            // TemplateControl at the page, set the ID.
            this.hdnChildType = @__ctrl;
            
            #line default
            #line hidden
            
            #line 22 "AddressContactLookUp.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 22 "AddressContactLookUp.aspx"
            @__ctrl.ID = "hdnChildType";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnCurrentItemKey() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField)))) : new global::System.Web.UI.WebControls.HiddenField();
            
            #line 23 "AddressContactLookUp.aspx"
            // Same construction steps as the other hidden fields; only the field and ID differ.
            this.hdnCurrentItemKey = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 "AddressContactLookUp.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 23 "AddressContactLookUp.aspx"
            @__ctrl.ID = "hdnCurrentItemKey";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControlhdnEvent() {
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField)))) : new global::System.Web.UI.WebControls.HiddenField();
            
            #line 24 "AddressContactLookUp.aspx"
            // Last of the four hidden fields; the steps match those above.
            this.hdnEvent = @__ctrl;
            
            #line default
            #line hidden
            
            #line 24 "AddressContactLookUp.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 24 "AddressContactLookUp.aspx"
            @__ctrl.ID = "hdnEvent";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoBookTable __BuildControldbtAdrConList() {
            global::ASP.DornenoBookTable @__ctrl;
            // The list table is a user control, so it is constructed directly and then initialised
            // against the page below.
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::ASP.DornenoBookTable)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoBookTable)))) : new global::ASP.DornenoBookTable();
            
            #line 25 "AddressContactLookUp.aspx"
            this.dbtAdrConList = @__ctrl;
            
            #line default
            #line hidden
            
            #line 25 "AddressContactLookUp.aspx"
            // Initialises the user control against this page so its own child controls exist
            // before the properties below are applied.
            @__ctrl.InitializeAsUserControl(Page);
            
            #line default
            #line hidden
            
            #line 25 "AddressContactLookUp.aspx"
            @__ctrl.ID = "dbtAdrConList";
            
            #line default
            #line hidden
            
            #line 25 "AddressContactLookUp.aspx"
            @__ctrl.GaltaNiaUrl = "%1";
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            @__ctrl.ShowFilterBar = true;
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            @__ctrl.ResizeColumns = true;
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            @__ctrl.MaxColumns = 100;
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            @__ctrl.PaginationAboveList = true;
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            // The client click handler returns OnPaginationClick's result, so that script can
            // cancel the pagination postback by returning false.
            @__ctrl.OnPaginationClientClick = "return OnPaginationClick(this)";
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            @__ctrl.NonScrollingHeader = true;
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            // Width is passed as a CSS string, here a percentage of the containing element.
            @__ctrl.PanelWidth = "100%";
            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            @__ctrl.OnRowClick = "onRowClick(%1,%2);";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));

            
            #line 20 "AddressContactLookUp.aspx"
            // Whitespace literals reproduce the markup's line breaks and indentation between the
            // server controls.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\r\n\t\t\t\t"));

            
            // The hidden fields are added in this order, which is also the order in which they
            // render.
            global::System.Web.UI.WebControls.HiddenField __ctrl1 = this.__BuildControlhdnParentKey();

            
            #line default
            #line hidden
            
            #line 29 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl1);

            
            #line default
            #line hidden
            
            #line 29 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            
            global::System.Web.UI.WebControls.HiddenField __ctrl2 = this.__BuildControlhdnChildType();

            
            #line default
            #line hidden
            
            #line 30 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl2);

            
            #line default
            #line hidden
            
            #line 30 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            
            global::System.Web.UI.WebControls.HiddenField __ctrl3 = this.__BuildControlhdnCurrentItemKey();

            
            #line default
            #line hidden
            
            #line 31 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl3);

            
            #line default
            #line hidden
            
            #line 31 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            
            global::System.Web.UI.WebControls.HiddenField __ctrl4 = this.__BuildControlhdnEvent();

            
            #line default
            #line hidden
            
            #line 32 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl4);

            
            #line default
            #line hidden
            
            #line 32 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t"));

            
            // The list table is added last, after all four hidden fields.
            global::ASP.DornenoBookTable __ctrl5 = this.__BuildControldbtAdrConList();

            
            #line default
            #line hidden
            
            #line 33 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl5);

            
            #line default
            #line hidden
            
            #line 27 "AddressContactLookUp.aspx"
            // Closing whitespace after the table, completing the template's content.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t\t\r\n\t\t\t"));

        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel __BuildControlupdAddressContact() {
            global::System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.UpdatePanel)))) : new global::System.Web.UI.UpdatePanel();
            
            #line 17 "AddressContactLookUp.aspx"
            this.updAddressContact = @__ctrl;
            
            #line default
            #line hidden
            
            #line 20 "AddressContactLookUp.aspx"
            // Wrapping __BuildControl__control5 in a delegate defers the panel's contents until
            // the panel instantiates the template.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control5));
            
            #line default
            #line hidden
            
            #line 17 "AddressContactLookUp.aspx"
            @__ctrl.ID = "updAddressContact";
            
            #line default
            #line hidden
            
            #line 17 "AddressContactLookUp.aspx"
            // Always mode makes this panel refresh on every asynchronous postback from the page,
            // not only on postbacks from its own controls or triggers.
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Always;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control6(System.Web.UI.Control __ctrl) {

        #line 34 "AddressContactLookUp.aspx"
         // From here on the container renders by calling __Render__control6 instead of rendering
         // child controls.
         __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control6));

        #line default
        #line hidden
        }

        /// <summary>
        /// Writes the wait image, then ProgressText, then trailing whitespace; ProgressText is
        /// inherited and is read at render time, so a value set earlier in the request appears in
        /// the output.
        /// </summary>
        private void __Render__control6(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\t\t\t\t<img src=\"images/wait16trans.gif\" border=\"0\" alt=\"Processing\" />&nbsp;");
            
            #line 37 "AddressContactLookUp.aspx"
            __w.Write(this.ProgressText);
            
            #line default
            #line hidden
            __w.Write("\r\n\t\t\t");
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdateProgress __BuildControlupProgress() {
            global::System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.UpdateProgress)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.UpdateProgress)))) : new global::System.Web.UI.UpdateProgress();
            
            #line 35 "AddressContactLookUp.aspx"
            this.upProgress = @__ctrl;
            
            #line default
            #line hidden
            
            #line 34 "AddressContactLookUp.aspx"
            // As with the update panel, the template delegate defers building the progress content
            // until the control instantiates it.
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control6));
            
            #line default
            #line hidden
            
            #line 35 "AddressContactLookUp.aspx"
            @__ctrl.ID = "upProgress";
            
            #line default
            #line hidden
            
            #line 35 "AddressContactLookUp.aspx"
            // A delay of zero milliseconds shows the progress content as soon as an asynchronous
            // postback starts.
            @__ctrl.DisplayAfter = 0;
            
            #line default
            #line hidden
            
            #line 35 "AddressContactLookUp.aspx"
            // The control is set visible explicitly; it still shows its template only while an
            // asynchronous postback is running.
            @__ctrl.Visible = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlAddrContSearchForm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = (((System.IServiceProvider)null) != null) ? ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm)))) : new global::System.Web.UI.HtmlControls.HtmlForm();
            
            #line 12 "AddressContactLookUp.aspx"
            // The form is stored in the inherited field first; its ID and attributes are applied
            // afterwards.
            this.AddrContSearchForm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 41 "AddressContactLookUp.aspx"
            @__ctrl.ID = "AddrContSearchForm";
            
            #line default
            #line hidden
            
            #line 40 "AddressContactLookUp.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", @"border: 0px; margin: 0px; padding: 0px");
            
            #line default
            #line hidden
            
            #line 40 "AddressContactLookUp.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", @"listbody");
            
            #line default
            #line hidden
            // Children added through this accessor become the form's contents in render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 12 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t"));
            
            #line default
            #line hidden
            
            #line 13 "AddressContactLookUp.aspx"
            // The script manager is built and added before the update panel and update progress,
            // because those controls need a script manager that comes earlier in the tree.
            global::Dorneno.TorraDex.DornenoScriptManager __ctrl1 = this.__BuildControlsmAddrContSearch();

            
            #line default
            #line hidden
            
            #line 12 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 12 "AddressContactLookUp.aspx"
            // Opens the div that wraps the update panel; the matching close tag is in a later
            // literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\r\n\t<div id=\"divUpdPanel\">\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line 17 "AddressContactLookUp.aspx"
            // Building the panel only attaches its template; its contents are built when the panel
            // instantiates that template.
            global::System.Web.UI.UpdatePanel __ctrl2 = this.__BuildControlupdAddressContact();

            
            #line default
            #line hidden
            
            #line 19 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 19 "AddressContactLookUp.aspx"
            // Closes the panel's div and opens the div that wraps the progress indicator.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n\t<div id=\"divUpdProgress\">\r\n\t\t"));
            
            #line default
            #line hidden
            
            #line 34 "AddressContactLookUp.aspx"
            global::System.Web.UI.UpdateProgress __ctrl3 = this.__BuildControlupProgress();

            
            #line default
            #line hidden
            
            #line 37 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl3);
            
            #line default
            #line hidden
            
            #line 37 "AddressContactLookUp.aspx"
            // Closes the progress div before the form ends.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n\t\r\n\t"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.addresscontactlookup_aspx __ctrl) {
            
            #line 8 "AddressContactLookUp.aspx"
            __ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 7 "AddressContactLookUp.aspx"
            __ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 8 "AddressContactLookUp.aspx"
            __ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 8 "AddressContactLookUp.aspx"
            // The theme is set during tree construction, before any child is built, so skins are
            // available when the script manager applies its skin.
            __ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 8 "AddressContactLookUp.aspx"
            // Called before any child control is built, so culture-dependent settings are in place
            // for the rest of the build.
            __ctrl.InitializeCulture();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 8 "AddressContactLookUp.aspx"
            // Doctype and the opening html tag are emitted as one literal ahead of the head.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www" +
                    ".w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w" +
                    "3.org/1999/xhtml\">\r\n"));
            
            #line default
            #line hidden
            
            #line 9 "AddressContactLookUp.aspx"
            // Builds the head, which already holds the title.
            global::System.Web.UI.HtmlControls.HtmlHead __ctrl1 = this.__BuildControl__control2();
            
            #line default
            #line hidden
            
            #line 9 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 9 "AddressContactLookUp.aspx"
            // The body's keydown handler returns BookTableKeyDown's result, so that script can
            // cancel a key's default action by returning false.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body class=\"listbody\" onkeydown=\"return BookTableKeyDown(event)\">\r\n\t"));
            
            #line default
            #line hidden
            
            #line 12 "AddressContactLookUp.aspx"
            // The form holds every server control after the head, so it must be added between the
            // body-opening and body-closing literals.
            global::System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControlAddrContSearchForm();
            
            #line default
            #line hidden
            
            #line 12 "AddressContactLookUp.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 12 "AddressContactLookUp.aspx"
            // Closes body and html; nothing is added after this literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n\r\n"));
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call runs first; the tree build and the dependency attach follow it.
            base.FrameworkInitialize();
            // Builds the whole control tree on this instance, filling every inherited control
            // field.
            this.__BuildControlTree(this);
            // Attaches the shared dependency list; the cast relies on the constructor having
            // filled the static, and on the stored value being an object[].
            this.AddWrappedFileDependencies(((object[])(global::ASP.addresscontactlookup_aspx.__fileDependencies)));
            // Reflection sets ValidateRequestMode only when Control has that property; if
            // GetProperty returns null, the ?. operator skips the call.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 559841046;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
