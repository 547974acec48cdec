/*
 * Defines two ASP.NET Web Forms classes: blank_aspx, a page handler for ~/blank.aspx that extends
 * Dorneno.SydaFen.blank, and DornenoSubTitle, a user control for ~/DornenoSubTitle.ascx that
 * extends Dorneno.TorraDex.DornenoSubTitle. The runtime calls FrameworkInitialize on each
 * instance, and that calls __BuildControlTree. For the page this only sets page options. For the
 * user control it calls one builder per child, adds the twelve results as children in a fixed
 * order and installs __Render__control1 as the render delegate. That delegate writes the
 * surrounding HTML and renders children by index, so the child order in the tree builder and the
 * indexes used in rendering must match, while static __initialized flags keep first-construction
 * work to once per type.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// blank_aspx 的引用
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class blank_aspx : global::Dorneno.SydaFen.blank, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        /// <summary>
        /// Set by the first constructor call, so the dependency array is built once per application
        /// domain and reused by every later instance.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Held as object because it is only handed back to AddWrappedFileDependencies in
        /// FrameworkInitialize, never read directly.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public blank_aspx() {
            string[] dependencies;
            // Assigned on every instance, before the static check, so each page object carries its
            // own virtual path even when the dependency work is skipped.
            base.AppRelativeVirtualPath = "~/blank.aspx";
            if ((ASP.blank_aspx.@__initialized == false)) {
                // The only dependency listed is the page's own markup path.
                dependencies = new string[1];
                dependencies[0] = "~/blank.aspx";
                // GetWrappedFileDependencies turns the virtual path array into the form that
                // AddWrappedFileDependencies takes later in FrameworkInitialize.
                ASP.blank_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.blank_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the context profile on each access. If the configured profile is not a
        /// DefaultProfile, the cast throws InvalidCastException.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// The application object is expected to be ASP.global_asax, and any other type makes this
        /// cast throw on access.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.blank_aspx @__ctrl) {
            // Theming, view state and event validation are switched off; the view-state MAC stays on.
            // This page keeps no state across postbacks.
            @__ctrl.EnableTheming = false;
            @__ctrl.Theme = "";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = true;
            // InitializeCulture is a virtual Page method that the base class can override to set
            // culture. It is called here while the tree is being built during framework
            // initialization.
            this.InitializeCulture();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call runs first, so the page's own initialization is done before options
            // and dependencies are applied.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Every instance adds the same static dependency object captured by the first
            // constructor call.
            this.AddWrappedFileDependencies(ASP.blank_aspx.@__fileDependencies);
            // Reflection with ?. sets ValidateRequestMode to the integer 1 only when the Control
            // type exposes that property. When GetProperty returns null, the call is skipped
            // without error.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant and does not compute anything from the type, so the value
            // is the same for every request.
            return 5381;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Adds nothing of its own; request handling goes entirely through the base page.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// DornenoSubTitle 的引用
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class DornenoSubTitle : global::Dorneno.TorraDex.DornenoSubTitle {
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoSubTitle() {
            // DornenoSubTitle sets no file dependencies, so its initialized flag only records that
            // the first construction happened.
            base.AppRelativeVirtualPath = "~/DornenoSubTitle.ascx";
            if ((ASP.DornenoSubTitle.@__initialized == false)) {
                ASP.DornenoSubTitle.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Same cast as in the page class: any profile type other than DefaultProfile throws on
        /// access.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same pattern for the application object, which must be ASP.global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlimgPendingItemsList() {
            // Each builder uses ((System.IServiceProvider)null) when one is registered so controls
            // can be made by dependency injection. If none is registered, the control is created
            // directly.
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ImageButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.ImageButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            }
            // Stored in the field before configuring, so handlers such as
            // imgPendingItemsList_Click can reach this control once the tree exists.
            this.imgPendingItemsList = @__ctrl;
            // The skin is applied before the explicit properties below, so those later assignments
            // override any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgPendingItemsList";
            @__ctrl.ImageUrl = "images/HandlerUI/caret_left_large.png";
            // This browser script runs first on click. Since it does not return false, the
            // postback still follows and raises Click on the server.
            @__ctrl.OnClientClick = "javascript:SaveWorkflowItemDataForm(null);";
            // Removing and then re-adding the same handler leaves exactly one subscription, even
            // if this builder runs again on the same instance.
            @__ctrl.Click -= new System.Web.UI.ImageClickEventHandler(this.imgPendingItemsList_Click);
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgPendingItemsList_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControlimgBookType() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            }
            this.imgBookType = @__ctrl;
            @__ctrl.ID = "imgBookType";
            // HtmlImage takes its CSS class through the attribute collection, and no skin is
            // applied to this control.
            @__ctrl.Attributes.Add("class", "subtitlebooktypeimage");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblActionCode() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblActionCode = @__ctrl;
            // No Text is set here, so the label renders empty unless Text is assigned after the
            // tree is built.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblActionCode";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivPlus() {
            // Created directly with new, with no service-provider branch. The tag name fixes the
            // element as a div.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divPlus = @__ctrl;
            @__ctrl.ID = "divPlus";
            @__ctrl.Attributes.Add("class", "plusicon");
            // Starts hidden. An invisible control renders nothing, so this trigger does not appear
            // until Visible is set to true.
            @__ctrl.Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literal is the div's only child and keeps the markup layout.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnStatus() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnStatus = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnStatus";
            @__ctrl.CssClass = "button green right";
            // Hidden at start, like divPlus. Its Text is not set in this builder.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.PopupControlExtender @__BuildControlPopupControlExtender1() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::AjaxControlToolkit.PopupControlExtender @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::AjaxControlToolkit.PopupControlExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.PopupControlExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.PopupControlExtender();
            }
            this.PopupControlExtender1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PopupControlExtender1";
            // TargetControlID and PopupControlID name sibling controls by ID. Renaming divPlus or
            // pnlNewItemMenu means changing these strings too.
            @__ctrl.TargetControlID = "divPlus";
            @__ctrl.PopupControlID = "pnlNewItemMenu";
            // BehaviorID is the client-side name that scripts use to find this popup behavior.
            @__ctrl.BehaviorID = "mnuNewItemMenu";
            @__ctrl.Position = global::AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            // The popup is placed at the bottom of the target, then moved 228 pixels left and 25
            // pixels down.
            @__ctrl.OffsetX = -228;
            @__ctrl.OffsetY = 25;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlulNewItemMenu() {
            // This list is only nested inside pnlNewItemMenu and is never added to the user
            // control directly.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            this.ulNewItemMenu = @__ctrl;
            @__ctrl.ID = "ulNewItemMenu";
            @__ctrl.Attributes.Add("class", "submenu submenunewitemsetting submenuaccount ");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlNewItemMenu() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlNewItemMenu = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlNewItemMenu";
            @__ctrl.CssClass = "submenu";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            // The ul is built by its own builder and sits between two whitespace literals, making
            // it the panel's second of three children.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControlulNewItemMenu();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivSettings() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divSettings = @__ctrl;
            @__ctrl.ID = "divSettings";
            // The inline style supplies the background image. The onclick handler runs only in the
            // browser, because a plain div has no server click event here.
            @__ctrl.Attributes.Add("style", "background-image: url(\'images/expandoptions.png\');");
            @__ctrl.Attributes.Add("class", "ButtonBarButton subtitlemain settingslogo");
            @__ctrl.Attributes.Add("onclick", "javascript:SaveWorkflowItemData();");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<!-- DWE/7907 - Jordan -->\r\n\t\t\t\t\r\n\t\t\t"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.PopupControlExtender @__BuildControlpopupPendingItemSettings() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::AjaxControlToolkit.PopupControlExtender @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::AjaxControlToolkit.PopupControlExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.PopupControlExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.PopupControlExtender();
            }
            this.popupPendingItemSettings = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "popupPendingItemSettings";
            // Same layout as PopupControlExtender1, but it opens pnlSettings from divSettings and
            // is shifted 244 pixels left and 25 down.
            @__ctrl.BehaviorID = "WheelSettingsBehaviorId";
            @__ctrl.TargetControlID = "divSettings";
            @__ctrl.PopupControlID = "pnlSettings";
            @__ctrl.Position = global::AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            @__ctrl.OffsetX = -244;
            @__ctrl.OffsetY = 25;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllstColumns() {
            // Like ulNewItemMenu, this list only becomes a child of a panel, here pnlSettings.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            this.lstColumns = @__ctrl;
            @__ctrl.ID = "lstColumns";
            @__ctrl.Attributes.Add("class", "submenu submenunewitemsetting submenuaccount");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlSettings() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlSettings = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlSettings";
            // Unlike pnlNewItemMenu, which uses CssClass, this panel sets the class attribute
            // directly.
            @__ctrl.Attributes.Add("class", "submenu");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControllstColumns();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnPendingItemKey() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            // No skin is applied to the hidden fields. Their values are posted with the form on
            // postback.
            this.hdnPendingItemKey = @__ctrl;
            @__ctrl.ID = "hdnPendingItemKey";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnPostpone() {
            global::System.IServiceProvider _parser = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((_parser != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            // The last child added, so it takes the highest index in the render delegate.
            this.hdnPostpone = @__ctrl;
            @__ctrl.ID = "hdnPostpone";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.DornenoSubTitle @__ctrl) {
            // Children are added in this exact order, giving them Controls indexes 0 to 11.
            // __Render__control1 relies on these indexes, so inserting or moving a builder call
            // shifts every later index.
            global::System.Web.UI.WebControls.ImageButton @__ctrl1 = this.@__BuildControlimgPendingItemsList();
            // The control itself serves as the parser accessor, so each AddParsedSubObject call
            // appends to this user control's Controls collection.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl2 = this.@__BuildControlimgBookType();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllblActionCode();
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControldivPlus();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.WebControls.Button @__ctrl5 = this.@__BuildControlbtnStatus();
            @__parser.AddParsedSubObject(@__ctrl5);
            global::AjaxControlToolkit.PopupControlExtender @__ctrl6 = this.@__BuildControlPopupControlExtender1();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.WebControls.Panel @__ctrl7 = this.@__BuildControlpnlNewItemMenu();
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8 = this.@__BuildControldivSettings();
            @__parser.AddParsedSubObject(@__ctrl8);
            global::AjaxControlToolkit.PopupControlExtender @__ctrl9 = this.@__BuildControlpopupPendingItemSettings();
            @__parser.AddParsedSubObject(@__ctrl9);
            global::System.Web.UI.WebControls.Panel @__ctrl10 = this.@__BuildControlpnlSettings();
            @__parser.AddParsedSubObject(@__ctrl10);
            global::System.Web.UI.WebControls.HiddenField @__ctrl11 = this.@__BuildControlhdnPendingItemKey();
            @__parser.AddParsedSubObject(@__ctrl11);
            global::System.Web.UI.WebControls.HiddenField @__ctrl12 = this.@__BuildControlhdnPostpone();
            @__parser.AddParsedSubObject(@__ctrl12);
            // With a render delegate set, rendering goes through __Render__control1 instead of
            // rendering the children one after another, which lets the literal HTML sit between
            // them.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// parameterContainer is the control the delegate was set on, so its Controls are the
        /// twelve children added in __BuildControlTree.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\r\n  \r\n<!-- //<<Morgan/HandlerUI/241 -->\r\n<div class=\"row subtitlemain\">\r\n\t<di" +
                    "v class=\"col_12 omega\">\r\n\t\t<div class=\"subtitledivnavigation subtitlemain" +
                    "\">\r\n\t\t\t");
            // Index 0 is imgPendingItemsList and index 1 is imgBookType, both inside the
            // navigation div.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t<!-- Casey DDWE/7677 -->\r\n\t\t\t");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n\t\t</div>\r\n\t\t<div class=\"subtitledivtitle subtitlemain subtitletext\">\r\n\t\t\t");
            // Index 2, lblActionCode, is the only control in the title div.
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n\t\t</div>\r\n\t\t<div class=\"right\">\r\n\t\t\t");
            // Indexes 3 to 9, from divPlus through pnlSettings, all render inside the div with
            // class right, in the order they were added.
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n      ");
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write(" \r\n\t\t\t\r\n\t\t\t");
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("\r\n\r\n\t\t\t");
            parameterContainer.Controls[6].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t\r\n\r\n\t\t\t");
            parameterContainer.Controls[7].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t");
            parameterContainer.Controls[8].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t");
            parameterContainer.Controls[9].RenderControl(@__w);
            @__w.Write("\r\n\t\t</div>\r\n\t</div>\r\n</div>\r\n");
            // The two hidden fields, indexes 10 and 11, render after the layout divs close.
            parameterContainer.Controls[10].RenderControl(@__w);
            @__w.Write("\r\n");
            parameterContainer.Controls[11].RenderControl(@__w);
            @__w.Write("\r\n<script type=\"text/javascript\">\r\n\t var sPendingItemKeyClientid = document.getElem" +
                    "entById(\'");
            // ClientID is read during rendering, after the control is in its naming container, so
            // the script gets the id the hidden field renders with.
            @__w.Write(this.hdnPendingItemKey.ClientID);
            // Closes the getElementById call and the script block, then loads a script file
            // through an .axd handler URL.
            @__w.Write("\'); \r\n</script>\r\n<script  type=\"text/javascript\" src =\"Dorneno.TorraDex.Javascrip" +
                    "t.ascx.decossubtitle.js.axd?v=24.11.632.37598\"></script>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Unlike the page class, this adds no file dependencies and only builds the tree after
            // the base call.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}

#pragma warning restore 1591
