/*
 * Builds the server-control tree for the pending-items page on top of its base page class, which
 * owns the fields and menu handlers wired up here. FrameworkInitialize starts the chain. The tree
 * builder sets page-wide options and registers one content template. That template creates the
 * script manager and an update panel, and the panel's own template builds the filter column, the
 * user popup menu and the list table. Each builder creates a control, stores it in a field, sets
 * its properties and nests its children in markup order. A render delegate then writes the
 * surrounding HTML and a script holding three client-side identifiers.
 */
namespace ASP {
    
    
    /// <summary>
    /// IRequiresSessionState gives each request read-write access to session state, and
    /// IHttpHandler lets the runtime call ProcessRequest on this class directly; the base page
    /// class supplies the fields, Menu handlers and other members that the builders below assign or
    /// reference.
    /// </summary>
    public class pendingitems_aspx : Dorneno.SydaFen.PendingItems, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; it stays false only
        /// until the first page instance has been constructed.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency list computed once in the constructor and handed to
        /// AddWrappedFileDependencies on every request; it is null until the first constructor run
        /// completes.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public pendingitems_aspx() {
            // Eight app-relative paths: the page markup itself followed by the seven user-control
            // files it uses; if any of these files changes, the registered dependencies let the
            // runtime discard this compiled page.
            string[] fileDependencies = new string[8];
            fileDependencies[0] = "~/PendingItems.aspx";
            fileDependencies[1] = "~/DornenoModalPopup.ascx";
            fileDependencies[2] = "~/DornenoUserImage.ascx";
            fileDependencies[3] = "~/DornenoBookTable.ascx";
            fileDependencies[4] = "~/DornenoButtonBar.ascx";
            fileDependencies[5] = "~/MiraTixDropDown.ascx";
            fileDependencies[6] = "~/DornenoPaginationControl.ascx";
            fileDependencies[7] = "~/DornenoThumbnailViewer.ascx";
            // Set in the constructor so the page knows its own app-relative location before
            // FrameworkInitialize runs, which matters for resolving the "~/" and relative URLs
            // used by the builders below.
            this.AppRelativeVirtualPath = "~/PendingItems.aspx";
            // Only the first instance wraps the dependency array; later instances still allocate
            // the local array above but skip this block and reuse the static result.
            if ((pendingitems_aspx.@__initialized == false)) {
                pendingitems_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                pendingitems_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile to DefaultProfile; if the configured profile object is of
        /// another type the cast throws InvalidCastException, so changing the profile configuration
        /// affects this property.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed access to the current HttpApplication as global_asax; the cast throws if the
        /// application instance is of a different class.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the script-service reference for the edit-form web service; the "~/" path is
        /// resolved against the application root, so it is independent of where this page sits.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control3() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/EditFormServices.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second service reference, for the list web service; it is added to the script manager
        /// after the edit-form reference.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control4() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/ListServices.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// Third service reference, for the background web service; note that the path is spelled
        /// with a lower-case "s" in "Webservices", unlike the other two.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.ServiceReference @__BuildControl__control5() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the script manager's Services collection, which the manager uses to emit
        /// client-side proxy scripts so page JavaScript can call the three web services.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            
            #line 7 "..\..\PendingItems.aspx"
            
            #line default
            #line hidden
            
            #line 7 "..\..\PendingItems.aspx"
            System.Web.UI.ServiceReference __ctrl1 = this.@__BuildControl__control3();
            
            #line default
            #line hidden
            // Add order follows markup order: edit-form first, then list, then background service;
            // each Add takes the reference object just built.
            @__ctrl.Add(@__ctrl1);
            
            #line 8 "..\..\PendingItems.aspx"
            System.Web.UI.ServiceReference __ctrl2 = this.@__BuildControl__control4();
            
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl2);
            
            #line 9 "..\..\PendingItems.aspx"
            System.Web.UI.ServiceReference __ctrl3 = this.@__BuildControl__control5();
            
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl3);
            
            #line 10 "..\..\PendingItems.aspx"
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the page's script manager, the control that every AJAX feature on the page
        /// depends on, including the update panel and both toolkit extenders; it must be created
        /// and added before them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager1() {
            Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 13 "..\..\PendingItems.aspx"
            // The field is assigned before any other property so code elsewhere can reach the
            // control as soon as it exists, even before its ID is set.
            this.ScriptManager1 = @__ctrl;
            
            #line default
            #line hidden
            
            #line 13 "..\..\PendingItems.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 13 "..\..\PendingItems.aspx"
            // Style-sheet-theme skins are applied first, so every property set after this line
            // (the ID and anything later) wins over a skin value for the same property.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 13 "..\..\PendingItems.aspx"
            @__ctrl.ID = "ScriptManager1";
            
            #line default
            #line hidden
            
            #line 14 "..\..\PendingItems.aspx"
            // Passes the manager's own Services collection to the helper above, so the three
            // service references belong to this script manager instance.
            this.@__BuildControl__control2(@__ctrl.Services);
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the image button that sits inside the expand strip; it uses the same toggle-menu
        /// image and CSS class as btnCollapse.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlbtnExpand() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.ImageButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.ImageButton))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.ImageButton();
            }
            
            #line 19 "..\..\PendingItems.aspx"
            this.btnExpand = @__ctrl;
            
            #line default
            #line hidden
            
            #line 19 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 19 "..\..\PendingItems.aspx"
            @__ctrl.ID = "btnExpand";
            
            #line default
            #line hidden
            
            #line 19 "..\..\PendingItems.aspx"
            // An empty OnClientClick adds no client script of its own, so a click bubbles to the
            // enclosing divExpand, whose onclick calls TogglePendingItemExplorer; whether the form
            // then submits depends on what that function returns.
            @__ctrl.OnClientClick = "";
            
            #line default
            #line hidden
            
            #line 19 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "PendingItemExplorerImage left");
            
            #line default
            #line hidden
            
            #line 19 "..\..\PendingItems.aspx"
            @__ctrl.ImageUrl = "images/tlbbtn_togglemenu.png";
            
            #line default
            #line hidden
            
            #line 19 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-top:5px;");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds an empty div, holding only whitespace, nested inside divExpand; its field gives
        /// server code a handle for adding content. Unlike divExpand its ClientIDMode is not set to
        /// Static here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivPendingItemExplorer() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 21 "..\..\PendingItems.aspx"
            this.divPendingItemExplorer = @__ctrl;
            
            #line default
            #line hidden
            
            #line 21 "..\..\PendingItems.aspx"
            @__ctrl.ID = "divPendingItemExplorer";
            
            #line default
            #line hidden
            
            #line 21 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "PendingItemExplorerAreaDiv");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 22 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("            \r\n              "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the narrow expand strip that appears before the left column; clicking anywhere in
        /// it calls TogglePendingItemExplorer and returns that function's result, which controls
        /// the click's default action.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivExpand() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 16 "..\..\PendingItems.aspx"
            this.divExpand = @__ctrl;
            
            #line default
            #line hidden
            
            #line 16 "..\..\PendingItems.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 16 "..\..\PendingItems.aspx"
            @__ctrl.ID = "divExpand";
            
            #line default
            #line hidden
            
            #line 16 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "return TogglePendingItemExplorer();");
            
            #line default
            #line hidden
            
            #line 16 "..\..\PendingItems.aspx"
            // Static client ID mode makes the rendered id exactly "divExpand", so client script
            // can find it without knowing naming-container prefixes.
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            
            #line default
            #line hidden
            
            #line 16 "..\..\PendingItems.aspx"
            // Starts hidden; a server control with Visible false renders nothing at all, so client
            // script cannot show it until server code sets Visible to true on a later request.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 16 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:30px;float:left;display:block");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 17 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div style=\"padding-top:12px;\">\r\n        "));
            
            #line default
            #line hidden
            
            #line 18 "..\..\PendingItems.aspx"
            // Children are added in markup order: a literal opening an inner padding div, then
            // btnExpand, a literal closing that div, then divPendingItemExplorer, so the literals
            // must stay paired around the button.
            @__parser.AddParsedSubObject(this.@__BuildControlbtnExpand());
            
            #line default
            #line hidden
            
            #line 20 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("       \r\n              </div>\r\n            "));
            
            #line default
            #line hidden
            
            #line 21 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControldivPendingItemExplorer());
            
            #line default
            #line hidden
            
            #line 23 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden field whose client ID is written into the page script; because
        /// HiddenField reads its value from posted form data, the value survives postbacks even
        /// with view state turned off on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhdnParentKey() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            
            #line 29 "..\..\PendingItems.aspx"
            this.hdnParentKey = @__ctrl;
            
            #line default
            #line hidden
            
            #line 29 "..\..\PendingItems.aspx"
            @__ctrl.ID = "hdnParentKey";
            
            #line default
            #line hidden
            return @__ctrl;
        }

        /// <summary>
        /// Builds the collapse button placed in the user popup area; its client click returns the
        /// result of TogglePendingItemExplorer, so that function decides whether the image button's
        /// form submission goes ahead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlbtnCollapse() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.ImageButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.ImageButton))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.ImageButton();
            }
            
            #line 33 "..\..\PendingItems.aspx"
            this.btnCollapse = @__ctrl;
            
            #line default
            #line hidden
            
            #line 33 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 33 "..\..\PendingItems.aspx"
            @__ctrl.ID = "btnCollapse";
            
            #line default
            #line hidden
            
            #line 33 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "PendingItemExplorerImage left");
            
            #line default
            #line hidden
            
            #line 33 "..\..\PendingItems.aspx"
            // Returning the function's result is what allows a false return to stop the image
            // button from posting the form.
            @__ctrl.OnClientClick = "return TogglePendingItemExplorer();";
            
            #line default
            #line hidden
            
            #line 33 "..\..\PendingItems.aspx"
            @__ctrl.ImageUrl = "images/tlbbtn_togglemenu.png";
            
            #line default
            #line hidden
            
            #line 33 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-top:5px;");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the hidden wrapper for btnCollapse, mirroring divExpand: Static client ID and
        /// Visible false, so neither the div nor the button inside it renders until server code
        /// makes it visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivCollapse() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 31 "..\..\PendingItems.aspx"
            this.divCollapse = @__ctrl;
            
            #line default
            #line hidden
            
            #line 31 "..\..\PendingItems.aspx"
            @__ctrl.ID = "divCollapse";
            
            #line default
            #line hidden
            
            #line 31 "..\..\PendingItems.aspx"
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            
            #line default
            #line hidden
            
            #line 31 "..\..\PendingItems.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 32 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            
            #line 37 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlbtnCollapse());
            
            #line default
            #line hidden
            
            #line 38 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the user-image user control stored in dui and placed inside popupPlaceHolder
        /// after divCollapse.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoUserImage @__BuildControldui() {
            DornenoUserImage @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((DornenoUserImage)(((System.IServiceProvider)null).GetService(typeof(DornenoUserImage))));
            }
            else {
                @__ctrl = new DornenoUserImage();
            }
            
            #line 39 "..\..\PendingItems.aspx"
            this.dui = @__ctrl;
            
            #line default
            #line hidden
            
            #line 39 "..\..\PendingItems.aspx"
            // A user control created with new has not yet processed its own markup; this call
            // initializes it against the page so its child controls exist before the page's later
            // lifecycle stages reach it.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 39 "..\..\PendingItems.aspx"
            @__ctrl.ID = "dui";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label that shows the current user, placed inside divCurrentUser; both carry
        /// the "currentuser" CSS class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblUser() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            
            #line 42 "..\..\PendingItems.aspx"
            this.lblUser = @__ctrl;
            
            #line default
            #line hidden
            
            #line 42 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 42 "..\..\PendingItems.aspx"
            @__ctrl.ID = "lblUser";
            
            #line default
            #line hidden
            
            #line 42 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "currentuser";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the wrapper div around lblUser; the class is set as a raw HTML attribute because
        /// HtmlGenericControl has no CssClass property.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivCurrentUser() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 40 "..\..\PendingItems.aspx"
            this.divCurrentUser = @__ctrl;
            
            #line default
            #line hidden
            
            #line 40 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "currentuser");
            
            #line default
            #line hidden
            
            #line 40 "..\..\PendingItems.aspx"
            @__ctrl.ID = "divCurrentUser";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 41 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 42 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControllblUser());
            
            #line default
            #line hidden
            
            #line 42 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the dropdown-arrow panel at the end of the user popup area; clicking it calls
        /// HideUserMenuPopup. Its content is a literal div with a static id, so only one copy of
        /// this panel can be on the page without duplicate ids.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlNewDropDown() {
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            
            #line 44 "..\..\PendingItems.aspx"
            this.pnlNewDropDown = @__ctrl;
            
            #line default
            #line hidden
            
            #line 44 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 44 "..\..\PendingItems.aspx"
            @__ctrl.ID = "pnlNewDropDown";
            
            #line default
            #line hidden
            
            #line 44 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "newbuttondropdown";
            
            #line default
            #line hidden
            
            #line 44 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "HideUserMenuPopup();");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 45 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n              <div id=\"divDropDownArrow\" class=\"downarrow downarrowforpendingitemuserdropdo" +
                        "wn\"></div>\r\n              \r\n            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the panel that is the target of mnuUserMenu, so clicking this area opens the user
        /// menu popup. Children in order: divCollapse, dui, divCurrentUser, pnlNewDropDown, with
        /// whitespace literals between them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpopupPlaceHolder() {
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            
            #line 35 "..\..\PendingItems.aspx"
            this.popupPlaceHolder = @__ctrl;
            
            #line default
            #line hidden
            
            #line 35 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 35 "..\..\PendingItems.aspx"
            @__ctrl.ID = "popupPlaceHolder";
            
            #line default
            #line hidden
            
            #line 35 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "UserDropDown";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 36 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            
            #line 38 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControldivCollapse());
            
            #line default
            #line hidden
            
            #line 39 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n            "));
            
            #line default
            #line hidden
            
            #line 40 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControldui());
            
            #line default
            #line hidden
            
            #line 40 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n            "));
            
            #line default
            #line hidden
            
            #line 41 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControldivCurrentUser());
            
            #line default
            #line hidden
            
            #line 43 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          \r\n            "));
            
            #line default
            #line hidden
            
            #line 44 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlpnlNewDropDown());
            
            #line default
            #line hidden
            
            #line 46 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toolkit popup extender that attaches pnlUserMenu as a popup to
        /// popupPlaceHolder, showing it below the target.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.PopupControlExtender @__BuildControlmnuUserMenu() {
            AjaxControlToolkit.PopupControlExtender @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((AjaxControlToolkit.PopupControlExtender)(((System.IServiceProvider)null).GetService(typeof(AjaxControlToolkit.PopupControlExtender))));
            }
            else {
                @__ctrl = new AjaxControlToolkit.PopupControlExtender();
            }
            
            #line 48 "..\..\PendingItems.aspx"
            this.mnuUserMenu = @__ctrl;
            
            #line default
            #line hidden
            
            #line 48 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 48 "..\..\PendingItems.aspx"
            @__ctrl.ID = "mnuUserMenu";
            
            #line default
            #line hidden
            
            #line 48 "..\..\PendingItems.aspx"
            // TargetControlID and PopupControlID are server IDs looked up by string, not object
            // references, so renaming either panel's ID without updating them here breaks the
            // popup.
            @__ctrl.TargetControlID = "popupPlaceHolder";
            
            #line default
            #line hidden
            
            #line 48 "..\..\PendingItems.aspx"
            @__ctrl.PopupControlID = "pnlUserMenu";
            
            #line default
            #line hidden
            
            #line 48 "..\..\PendingItems.aspx"
            // A fixed BehaviorID gives client script a stable name for this behavior;
            // RenderContent1 writes this value, "popupBehavior", into the page variable
            // m_mnuUserMenuBehvid.
            @__ctrl.BehaviorID = "popupBehavior";
            
            #line default
            #line hidden
            
            #line 48 "..\..\PendingItems.aspx"
            @__ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the popup panel that mnuUserMenu shows; the shown code gives it only a whitespace
        /// literal, and its class and align are set as raw attributes rather than through CssClass.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlUserMenu() {
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            
            #line 49 "..\..\PendingItems.aspx"
            this.pnlUserMenu = @__ctrl;
            
            #line default
            #line hidden
            
            #line 49 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 49 "..\..\PendingItems.aspx"
            @__ctrl.ID = "pnlUserMenu";
            
            #line default
            #line hidden
            
            #line 49 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "newbuttonmenu");
            
            #line default
            #line hidden
            
            #line 49 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("align", "left");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 49 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the CSS class for unselected static items of mnuFilter; __control8 below sets the
        /// class for the selected item, and mnuMoreFilter uses the same pair through __control9 and
        /// __control10.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control7(System.Web.UI.WebControls.MenuItemStyle @__ctrl) {
            
            #line 79 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "filterlistbutton";
            
            #line default
            #line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control8(System.Web.UI.WebControls.MenuItemStyle @__ctrl) {
            
            #line 80 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "filterlistbuttonselected";
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the main filter menu inside the pnlFilter div of the left column; item clicks
        /// post back to mnuFilter_MenuItemClick.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Menu @__BuildControlmnuFilter() {
            System.Web.UI.WebControls.Menu @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Menu)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Menu))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Menu();
            }
            
            #line 77 "..\..\PendingItems.aspx"
            this.mnuFilter = @__ctrl;
            
            #line default
            #line hidden
            
            #line 77 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 77 "..\..\PendingItems.aspx"
            @__ctrl.ID = "mnuFilter";
            
            #line default
            #line hidden
            
            #line 77 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "menufilter";
            
            #line default
            #line hidden
            
            #line 79 "..\..\PendingItems.aspx"
            this.@__BuildControl__control7(@__ctrl.StaticMenuItemStyle);
            
            #line default
            #line hidden
            
            #line 80 "..\..\PendingItems.aspx"
            this.@__BuildControl__control8(@__ctrl.StaticSelectedStyle);
            
            #line default
            #line hidden
            
            #line 77 "..\..\PendingItems.aspx"
            // Removing the handler before adding it keeps mnuFilter_MenuItemClick attached only
            // once even if this block ran twice on the same control; on a fresh Menu the removal
            // does nothing.
            @__ctrl.MenuItemClick -= (new System.Web.UI.WebControls.MenuEventHandler(this.mnuFilter_MenuItemClick));
            
            #line default
            #line hidden
            
            #line 77 "..\..\PendingItems.aspx"
            @__ctrl.MenuItemClick += (new System.Web.UI.WebControls.MenuEventHandler(this.mnuFilter_MenuItemClick));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the toolkit collapsible-panel extender that folds pnlMoreFilter open and shut
        /// when its header panel is clicked, swapping the header arrow image to match.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.CollapsiblePanelExtender @__BuildControlcpHeader() {
            AjaxControlToolkit.CollapsiblePanelExtender @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((AjaxControlToolkit.CollapsiblePanelExtender)(((System.IServiceProvider)null).GetService(typeof(AjaxControlToolkit.CollapsiblePanelExtender))));
            }
            else {
                @__ctrl = new AjaxControlToolkit.CollapsiblePanelExtender();
            }
            
            #line 66 "..\..\PendingItems.aspx"
            this.cpHeader = @__ctrl;
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.ID = "cpHeader";
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            // Collapsed true with CollapsedSize 0 means pnlMoreFilter starts fully closed at zero
            // height and opens vertically when the header is clicked.
            @__ctrl.Collapsed = true;
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.CollapsedSize = 0;
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.ExpandDirection = AjaxControlToolkit.CollapsiblePanelExpandDirection.Vertical;
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.TargetControlID = "pnlMoreFilter";
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            // Using the same header panel for both expand and collapse makes a click toggle: one
            // click opens pnlMoreFilter, the next closes it.
            @__ctrl.ExpandControlID = "pnlMoreFilterHeader";
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.CollapseControlID = "pnlMoreFilterHeader";
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            // SuppressPostBack stops a header click from also submitting the form, so opening and
            // closing stays purely on the client.
            @__ctrl.SuppressPostBack = true;
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            // The extender swaps imgExpandCollapse between the two images below: the asc image
            // while expanded and the desc image while collapsed.
            @__ctrl.ImageControlID = "imgExpandCollapse";
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.ExpandedImage = "images/HandlerUI/asc@2x.png";
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.CollapsedImage = "images/HandlerUI/desc@2x.png";
            
            #line default
            #line hidden
            
            #line 66 "..\..\PendingItems.aspx"
            @__ctrl.BehaviorID = "collapsibleBehavior";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the colored span shown as header text in pnlMoreFilterHeader; its text is not set
        /// here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblDescription() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            
            #line 71 "..\..\PendingItems.aspx"
            this.lblDescription = @__ctrl;
            
            #line default
            #line hidden
            
            #line 71 "..\..\PendingItems.aspx"
            @__ctrl.ID = "lblDescription";
            
            #line default
            #line hidden
            
            #line 71 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "color:#0AA5C3");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the header arrow image; its initial URL equals the extender's CollapsedImage,
        /// matching the starting state Collapsed true, so the first render shows the right arrow
        /// before any script runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image @__BuildControlimgExpandCollapse() {
            System.Web.UI.WebControls.Image @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Image();
            }
            
            #line 70 "..\..\PendingItems.aspx"
            this.imgExpandCollapse = @__ctrl;
            
            #line default
            #line hidden
            
            #line 70 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 70 "..\..\PendingItems.aspx"
            @__ctrl.ID = "imgExpandCollapse";
            
            #line default
            #line hidden
            
            #line 70 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "imgexpandcollapseheader";
            
            #line default
            #line hidden
            
            #line 70 "..\..\PendingItems.aspx"
            @__ctrl.ImageUrl = "images/HandlerUI/desc@2x.png";
            
            #line default
            #line hidden
            
            #line 70 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "padding-top:5px");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the clickable header row for the extra filters, holding lblDescription and then
        /// imgExpandCollapse; cpHeader uses its ID as both expand and collapse control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlMoreFilterHeader() {
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            
            #line 68 "..\..\PendingItems.aspx"
            this.pnlMoreFilterHeader = @__ctrl;
            
            #line default
            #line hidden
            
            #line 68 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 68 "..\..\PendingItems.aspx"
            @__ctrl.ID = "pnlMoreFilterHeader";
            
            #line default
            #line hidden
            
            #line 68 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "row morefilterheader filterdiv";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 69 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 71 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControllblDescription());
            
            #line default
            #line hidden
            
            #line 71 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 72 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlimgExpandCollapse());
            
            #line default
            #line hidden
            
            #line 72 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Same two style classes as mnuFilter, applied to mnuMoreFilter so both menus look alike.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.MenuItemStyle @__ctrl) {
            
            #line 97 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "filterlistbutton";
            
            #line default
            #line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control10(System.Web.UI.WebControls.MenuItemStyle @__ctrl) {
            
            #line 98 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "filterlistbuttonselected";
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Builds the secondary filter menu inside pnlMoreFilter; like mnuFilter it removes then
        /// adds its click handler, here mnuMoreFilter_MenuItemClick.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Menu @__BuildControlmnuMoreFilter() {
            System.Web.UI.WebControls.Menu @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Menu)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Menu))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Menu();
            }
            
            #line 95 "..\..\PendingItems.aspx"
            this.mnuMoreFilter = @__ctrl;
            
            #line default
            #line hidden
            
            #line 95 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 95 "..\..\PendingItems.aspx"
            @__ctrl.ID = "mnuMoreFilter";
            
            #line default
            #line hidden
            
            #line 95 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "menufilter";
            
            #line default
            #line hidden
            
            #line 97 "..\..\PendingItems.aspx"
            this.@__BuildControl__control9(@__ctrl.StaticMenuItemStyle);
            
            #line default
            #line hidden
            
            #line 98 "..\..\PendingItems.aspx"
            this.@__BuildControl__control10(@__ctrl.StaticSelectedStyle);
            
            #line default
            #line hidden
            
            #line 95 "..\..\PendingItems.aspx"
            @__ctrl.MenuItemClick -= (new System.Web.UI.WebControls.MenuEventHandler(this.mnuMoreFilter_MenuItemClick));
            
            #line default
            #line hidden
            
            #line 95 "..\..\PendingItems.aspx"
            @__ctrl.MenuItemClick += (new System.Web.UI.WebControls.MenuEventHandler(this.mnuMoreFilter_MenuItemClick));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the panel that cpHeader opens and closes; it holds only mnuMoreFilter between
        /// whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlMoreFilter() {
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            
            #line 94 "..\..\PendingItems.aspx"
            this.pnlMoreFilter = @__ctrl;
            
            #line default
            #line hidden
            
            #line 94 "..\..\PendingItems.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 94 "..\..\PendingItems.aspx"
            @__ctrl.ID = "pnlMoreFilter";
            
            #line default
            #line hidden
            
            #line 94 "..\..\PendingItems.aspx"
            @__ctrl.CssClass = "leftcolumnscroll";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 95 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            
            #line default
            #line hidden
            
            #line 99 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlmnuMoreFilter());
            
            #line default
            #line hidden
            
            #line 99 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the left column with a Static id of "leftcol". Children in order: hdnParentKey,
        /// popupPlaceHolder, mnuUserMenu, pnlUserMenu, then a plain-HTML pnlFilter div holding
        /// mnuFilter, cpHeader, pnlMoreFilterHeader and pnlMoreFilter.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlleftcol() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 51 "..\..\PendingItems.aspx"
            this.leftcol = @__ctrl;
            
            #line default
            #line hidden
            
            #line 51 "..\..\PendingItems.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 51 "..\..\PendingItems.aspx"
            @__ctrl.ID = "leftcol";
            
            #line default
            #line hidden
            
            #line 51 "..\..\PendingItems.aspx"
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            
            #line default
            #line hidden
            
            #line 51 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "defaultleftcol");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 52 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("          \r\n          "));
            
            #line default
            #line hidden
            
            #line 53 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlhdnParentKey());
            
            #line default
            #line hidden
            
            #line 54 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 55 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlpopupPlaceHolder());
            
            #line default
            #line hidden
            
            #line 55 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("        \r\n          "));
            
            #line default
            #line hidden
            
            #line 56 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlmnuUserMenu());
            
            #line default
            #line hidden
            
            #line 57 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            
            #line default
            #line hidden
            
            #line 58 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlpnlUserMenu());
            
            #line default
            #line hidden
            
            #line 60 "..\..\PendingItems.aspx"
            // This literal opens the pnlFilter div, which is plain HTML rather than a server
            // control, so server code cannot reach it; the closing tag comes in the last literal
            // of this method and the two must stay matched.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          <div id=\"pnlFilter\" class=\"leftcolumnscroll\"> \r\n            "));
            
            #line default
            #line hidden
            
            #line 61 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlmnuFilter());
            
            #line default
            #line hidden
            
            #line 64 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            \r\n            <div  class=\"singlemargin\"></div>\r\n            "));
            
            #line default
            #line hidden
            
            #line 67 "..\..\PendingItems.aspx"
            // The extender is added before the panels it names; that works because it refers to
            // them by ID string rather than by object reference.
            @__parser.AddParsedSubObject(this.@__BuildControlcpHeader());
            
            #line default
            #line hidden
            
            #line 67 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            
            #line 68 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlpnlMoreFilterHeader());
            
            #line default
            #line hidden
            
            #line 73 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            
            #line default
            #line hidden
            
            #line 94 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlpnlMoreFilter());
            
            #line default
            #line hidden
            
            #line 100 "..\..\PendingItems.aspx"
            // Closes the pnlFilter div opened earlier in this method.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("   \r\n                     \r\n          </div>\r\n        "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the list user control in the right column. All settings are plain property
        /// assignments, except EnableGlobalSearchOption, which is set through IAttributeAccessor
        /// and so arrives as the string "true" in the control's attribute collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoBookTable @__BuildControldbtList() {
            DornenoBookTable @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((DornenoBookTable)(((System.IServiceProvider)null).GetService(typeof(DornenoBookTable))));
            }
            else {
                @__ctrl = new DornenoBookTable();
            }
            
            #line 103 "..\..\PendingItems.aspx"
            this.dbtList = @__ctrl;
            
            #line default
            #line hidden
            
            #line 103 "..\..\PendingItems.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 103 "..\..\PendingItems.aspx"
            @__ctrl.ID = "dbtList";
            
            #line default
            #line hidden
            
            #line 103 "..\..\PendingItems.aspx"
            // The value is kept exactly as written; how the control expands the %1 token is
            // decided inside the control.
            @__ctrl.GaltaNiaUrl = "%1";
            
            #line default
            #line hidden
            
            #line 28 "..\..\PendingItems.aspx"
            @__ctrl.ShowFilterBar = true;
            
            #line default
            #line hidden
            
            #line 29 "..\..\PendingItems.aspx"
            @__ctrl.ShowCurrentRecord = false;
            
            #line default
            #line hidden
            
            #line 30 "..\..\PendingItems.aspx"
            @__ctrl.ResizeColumns = true;
            
            #line default
            #line hidden
            
            #line 31 "..\..\PendingItems.aspx"
            @__ctrl.PaginationAboveList = true;
            
            #line default
            #line hidden
            
            #line 32 "..\..\PendingItems.aspx"
            @__ctrl.NonScrollingHeader = false;
            
            #line default
            #line hidden
            
            #line 33 "..\..\PendingItems.aspx"
            // MaxColumns 5, with both widths at "100%", sizes the table to its container.
            @__ctrl.MaxColumns = 5;
            
            #line default
            #line hidden
            
            #line 34 "..\..\PendingItems.aspx"
            @__ctrl.PanelWidth = "100%";
            
            #line default
            #line hidden
            
            #line 35 "..\..\PendingItems.aspx"
            @__ctrl.TableWidth = "100%";
            
            #line default
            #line hidden
            
            #line 36 "..\..\PendingItems.aspx"
            @__ctrl.IncludeCharFilter = true;
            
            #line default
            #line hidden
            
            #line 37 "..\..\PendingItems.aspx"
            // A client-side template for row clicks; the %1, %2 and %4 tokens are filled by the
            // list control before onRowClick is called, and %3 is not passed.
            @__ctrl.OnRowClick = "onRowClick(%1, %2, %4);";
            
            #line default
            #line hidden
            
            #line 38 "..\..\PendingItems.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("EnableGlobalSearchOption", "true");
            
            #line default
            #line hidden
            
            #line 40 "..\..\PendingItems.aspx"
            @__ctrl.ShowActionsDropdown = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the update panel's content: an inline script block, then divExpand, leftcol, and
        /// a plain-HTML rightcol div wrapping dbtList. The update panel runs this once to fill its
        /// content container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 86 "..\..\PendingItems.aspx"
            // DornenoEvent forwards every event to PendingItemsDornenoEventHandler with the same
            // six arguments. Both load handlers are registered with the ASP.NET AJAX client
            // application.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n         <script type=\"text/javascript\">\r\n         \tDornenoEventInit(); //Jordan/D5UI/739\r\n         \t//Issue/1382 - Morgan - Removed Code\r\n         \tSys.Application.add_load(function () {\r\n         \t\tOnLoadMasterPage();\r\n         \t});\r\n         \tfunction DornenoEvent(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsForeign) {\r\n         \t  PendingItemsDornenoEventHandler(oSender, sFromWindowId, sToWindowId, sEventName, oEventData, bIsForeign); \r\n         \t}\r\n         \t\r\n         \tSys.Application.add_load(ApplicationLoadHandler);\r\n         \t\r\n         \t\r\n        </script>\r\n        \r\n          "));
            
            #line default
            #line hidden
            
            #line 93 "..\..\PendingItems.aspx"
            // divExpand comes before leftcol so that, when made visible, the expand strip floats
            // to the left of the column.
            @__parser.AddParsedSubObject(this.@__BuildControldivExpand());
            
            #line default
            #line hidden
            
            #line 94 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line default
            #line hidden
            
            #line 95 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlleftcol());
            
            #line default
            #line hidden
            
            #line 101 "..\..\PendingItems.aspx"
            // Opens the plain-HTML rightcol div; its closing tag is in the literal after dbtList.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("        \r\n          <div id=\"rightcol\" class = \"defaultrightcol\">\r\n          "));
            
            #line default
            #line hidden
            
            #line 102 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControldbtList());
            
            #line default
            #line hidden
            
            #line 104 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("   \r\n          </div>        \r\n        \r\n      "));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the update panel that wraps all page content below the script manager;
        /// partial-page refreshes replace only what this panel renders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel @__BuildControlupMain() {
            System.Web.UI.UpdatePanel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.UpdatePanel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.UpdatePanel))));
            }
            else {
                @__ctrl = new System.Web.UI.UpdatePanel();
            }
            
            #line 9 "..\..\PendingItems.aspx"
            this.upMain = @__ctrl;
            
            #line default
            #line hidden
            
            #line 9 "..\..\PendingItems.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 9 "..\..\PendingItems.aspx"
            // The template is not built here; the builder delegate lets the panel create its
            // children from __BuildControl__control6 at the right point in its own lifecycle.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));
            
            #line default
            #line hidden
            
            #line 9 "..\..\PendingItems.aspx"
            // With Conditional mode and ChildrenAsTriggers false, postbacks from controls inside
            // the panel, such as the menus, do not refresh it automatically; server code must call
            // Update on upMain. Setting ChildrenAsTriggers false with UpdateMode Always throws
            // InvalidOperationException, so these two settings must be changed together.
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Conditional;
            
            #line default
            #line hidden
            
            #line 9 "..\..\PendingItems.aspx"
            @__ctrl.ChildrenAsTriggers = false;
            
            #line default
            #line hidden
            
            #line 9 "..\..\PendingItems.aspx"
            @__ctrl.ID = "upMain";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the "MainContent" region with exactly two controls, the script manager at index 0
        /// and upMain at index 1, and hands rendering to __RenderContent1, which relies on those
        /// indexes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            Dorneno.TorraDex.DornenoScriptManager @__ctrl1 = this.@__BuildControlScriptManager1();
            
            #line 14 "..\..\PendingItems.aspx"
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line default
            #line hidden
            
            #line 12 "..\..\PendingItems.aspx"
            // The script manager must come before the update panel in the tree, because the panel
            // looks up the current script manager when it initializes and fails if none has been
            // added yet.
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 85 "..\..\PendingItems.aspx"
            System.Web.UI.UpdatePanel @__ctrl2 = this.@__BuildControlupMain();
            
            #line default
            #line hidden
            
            #line 85 "..\..\PendingItems.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            // With a render delegate set, the surrounding HTML is written by __RenderContent1
            // instead of being stored as literal controls, which keeps the container's Controls
            // collection at exactly two entries.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        /// <summary>
        /// Writes the content region's HTML, rendering the two child controls by index in between.
        /// Adding or reordering children in __BuildControlContent1 shifts these indexes and renders
        /// the wrong control or throws ArgumentOutOfRangeException.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 5 "..\..\PendingItems.aspx"
            __w.Write("\r\n  ");
            
            #line default
            #line hidden
            
            #line 12 "..\..\PendingItems.aspx"
            // Index 0 is ScriptManager1, added first in __BuildControlContent1.
            parameterContainer.Controls[0].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 12 "..\..\PendingItems.aspx"
            __w.Write("\r\n  <div id=\"divPendingItem\" class =\"col_12 last\">  \r\n    ");
            
            #line default
            #line hidden
            
            #line 85 "..\..\PendingItems.aspx"
            // Index 1 is upMain; it renders inside the divPendingItem wrapper written just before.
            parameterContainer.Controls[1].RenderControl(__w);
            
            #line default
            #line hidden
            
            #line 85 "..\..\PendingItems.aspx"
            // The script is written after upMain, so the hidden field it reads is already in the
            // document when it runs; being outside the update panel, it is not sent again on
            // partial updates and runs once per full page load.
            __w.Write("\r\n  </div>\r\n\t\t\r\n\t\t<script type=\"text/javascript\">\r\n\t\t\tvar m_Upmainclientid = \"");
            
            #line default
            #line hidden
            
            #line 88 "..\..\PendingItems.aspx"
            // ClientID is read at render time, so it includes any naming-container prefix; the
            // value goes into a JavaScript string unescaped.
            __w.Write(this.upMain.ClientID);
            
            #line default
            #line hidden
            
            #line 88 "..\..\PendingItems.aspx"
            __w.Write("\";\r\n\t\t\tvar m_mnuUserMenuBehvid = \"");
            
            #line default
            #line hidden
            
            #line 89 "..\..\PendingItems.aspx"
            // BehaviorID is read through the toolkit's extender base class; with the value set in
            // __BuildControlmnuUserMenu this writes "popupBehavior".
            __w.Write(((AjaxControlToolkit.ExtenderControlBase)(this.mnuUserMenu)).BehaviorID);
            
            #line default
            #line hidden
            
            #line 89 "..\..\PendingItems.aspx"
            // GetElementValue runs once when this script executes, so m_hdnParentKey holds the
            // hidden field's value at page load, not later changes to the field.
            __w.Write("\";\r\n\t\t\tvar m_hdnParentKey = GetElementValue(\'");
            
            #line default
            #line hidden
            
            #line 90 "..\..\PendingItems.aspx"
            __w.Write(this.hdnParentKey.ClientID);
            
            #line default
            #line hidden
            
            #line 90 "..\..\PendingItems.aspx"
            __w.Write("\');\r\n\t</script>\r\n\t\r\n  \r\n");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Sets page-level options, registers the single content template and adds the page's only
        /// direct child; the page layout itself comes from the master page that owns the
        /// "MainContent" placeholder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(pendingitems_aspx @__ctrl) {
            
            #line 1 "..\..\PendingItems.aspx"
            
            #line default
            #line hidden
            
            #line 1 "..\..\PendingItems.aspx"
            // With view state off, property values that server code changes on one request are not
            // kept for the next, so code must set them again each time; form-posted values such as
            // hdnParentKey still arrive.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "..\..\PendingItems.aspx"
            // Event validation is off, so the server does not check posted event arguments against
            // the values it rendered; client script may raise postbacks for menu items or values
            // the server did not emit.
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "..\..\PendingItems.aspx"
            // Any view state that is still sent, such as control state, keeps its integrity check.
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 1 "..\..\PendingItems.aspx"
            // The theme must be set before the page's PreInit stage ends; doing it during tree
            // building satisfies that, and skins from this theme apply to controls by their
            // SkinID.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 1 "..\..\PendingItems.aspx"
            // Sets the request culture before the content template is registered, so
            // culture-sensitive work later in the request uses it.
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 1 "..\..\PendingItems.aspx"
            // "MainContent" must match a ContentPlaceHolder ID in the master page; the master
            // instantiates this builder into that placeholder.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 5 "..\..\PendingItems.aspx"
            // The page's own child is only a newline; a content page may hold nothing but
            // whitespace and Content regions at its top level.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Order matters: the base initialization first, then the control tree, then the shared
        /// file dependencies, then request validation mode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Every request registers the same wrapped list computed once in the constructor.
            this.AddWrappedFileDependencies(pendingitems_aspx.@__fileDependencies);
            // Looked up by reflection so the call is skipped, through the null-conditional, when
            // the running framework has no ValidateRequestMode property; the value is passed as a
            // plain int.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        /// <summary>
        /// A fixed value that the page framework uses to tie view state to this page type; it has
        /// to stay the same across requests for posted state to be accepted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -824733558;
        }
        
        /// <summary>
        /// Only forwards to the base page, which runs the full page lifecycle for the request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
