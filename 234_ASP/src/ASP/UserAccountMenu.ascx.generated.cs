namespace ASP {
    
    
    /// <summary>
    /// UserAccountMenu 
    /// </summary>
    public class UserAccountMenu : global::Dorneno.TorraDex.UserAccountMenu {
        
        /// <summary>
        /// The flag is set by the first instance only, and nothing shown reads it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Initializes the AppRelativeVirtualPath.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UserAccountMenu() {
            // Each instance sets its own virtual path for resolving relative URLs in
            // UserAccountMenu.ascx.
            this.AppRelativeVirtualPath = "~/UserAccountMenu.ascx";
            if ((global::ASP.UserAccountMenu.@__initialized == false)) {
                global::ASP.UserAccountMenu.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControldivAccount builds the instance of System.Web.UI.HtmlControls.HtmlGenericControl type used in UserAccountMenu.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivAccount() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // divAccount is always created with new and never through the object activator, and it
            // has no children of its own.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divAccount = @__ctrl;
            @__ctrl.ID = "divAccount";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlpnlUserAccount builds the instance of System.Web.UI.HtmlControls.HtmlGenericControl type used in UserAccountMenu.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlpnlUserAccount() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.pnlUserAccount = @__ctrl;
            @__ctrl.ID = "pnlUserAccount";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "submenu hidden");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlhovMenuUserAccount builds the instance of AjaxControlToolkit.PopupControlExtender type used in UserAccountMenu.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.PopupControlExtender __BuildControlhovMenuUserAccount() {
            global::AjaxControlToolkit.PopupControlExtender @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::AjaxControlToolkit.PopupControlExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.PopupControlExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.PopupControlExtender();
            }
            // The field is set before the ID and targets are assigned, so the code-behind sees the
            // same extender instance.
            this.hovMenuUserAccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hovMenuUserAccount";
            // TargetControlID and PopupControlID are matched against controls by ID. Renaming
            // mnuUserAccount or pnlUserAccount without updating these strings breaks the popup.
            @__ctrl.TargetControlID = "mnuUserAccount";
            @__ctrl.PopupControlID = "pnlUserAccount";
            @__ctrl.Position = global::AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            // The popup is placed below the target (Bottom) and then moved by these pixel offsets:
            // 297 to the left and 25 down.
            @__ctrl.OffsetX = -297;
            @__ctrl.OffsetY = 25;
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlmnuUserAccount builds the instance of System.Web.UI.HtmlControls.HtmlGenericControl type used in UserAccountMenu.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlmnuUserAccount() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // The menu item is an li, so the markup around this control is expected to supply the
            // enclosing list.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.mnuUserAccount = @__ctrl;
            @__ctrl.ID = "mnuUserAccount";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "menu-item");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            // The account div, popup panel and extender are children of the li, in that order. The
            // extender comes after both controls it refers to.
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControldivAccount();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" <!--//JoinNow/7257-Kim-->\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2 = this.__BuildControlpnlUserAccount();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::AjaxControlToolkit.PopupControlExtender __ctrl3 = this.__BuildControlhovMenuUserAccount();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  \r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree builds instances of all child controls.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.UserAccountMenu __ctrl) {
            // View state is switched off for this control before its children are added, so no
            // state of the menu is kept across postbacks.
            __ctrl.EnableViewState = false;
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControlmnuUserAccount();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // Without a render delegate, the li and the trailing newline render as children in the
            // order added.
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize initializes the UserAccountMenu.ascx control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <c>ConstructControlTree()</c>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs before the child tree is built.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
