/*
 * Builds a notification menu entry. It is a list item showing an icon with a hidden pending-count
 * bubble, containing a hidden panel that loads notifications in an iframe. An AjaxControlToolkit
 * popup extender opens that panel beneath the item. FrameworkInitialize runs the base setup, then
 * the tree builder disables view state and adds the list item and the extender in that order. The
 * list-item builder calls the panel builder, so the panel is nested inside the item, and the
 * extender links the two by their server IDs.
 */
namespace ASP
{
    
    
    public class NotificationMenu : Dorneno.TorraDex.NotificationMenu
    {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public NotificationMenu()
        {
            // The framework resolves this control's relative URLs against this app-relative path.
            this.AppRelativeVirtualPath = "~/NotificationMenu.ascx";
            if ((NotificationMenu.@__initialized == false))
            {
                NotificationMenu.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Gives typed access to the request's profile. The cast throws if the profile object is
        /// not a DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlNotifications()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel)));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            // Kept in the inherited field so the base class can reach the panel.
            this.pnlNotifications = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlNotifications";
            @__ctrl.CssClass = "submenu notificationPanel hidden";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The panel's content is static markup: a list with one item holding an iframe that
            // loads Notifications.aspx with R=0. The notifications themselves are rendered by that
            // page, not by this control.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        \r\n        <ul class=\"submenu submenunotification\">\r\n            <li cla" +
                        "ss=\"submenu-item notificationSubPanel\">\r\n                <iframe id=\"frmNotificati" +
                        "on\" class=\"notificationframe\" scrolling=\"no\" src=\"Notifications.aspx?R=0\"></ifra" +
                        "me>\r\n            </li>\r\n        </ul>\r\n    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNotification()
        {
            // Created directly as an li element with a server ID, so the extender built later can
            // target it.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("li");
            this.divNotification = @__ctrl;
            @__ctrl.ID = "divNotification";
            @__ctrl.Attributes.Add("class", "menu-item liNotification");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The count span starts with the text 0 and display: none. It is part of a literal
            // string, not a server control, so server code has no field for it.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    \r\n    <div id=\"divNotificationIcon\" class=\"notification\">\r\n        <d" +
                        "iv class=\"bubblemaindiv\"><span id=\"lblPendingItemsCount\" style=\"display: none;\" " +
                        "class=\"bubble\">0</span></div>\r\n    </div>\r\n    \r\n    "));
            global::System.Web.UI.WebControls.Panel @__ctrl1;
            // The panel is built here, inside the list item, so it renders after the icon markup
            // within the same li.
            @__ctrl1 = this.@__BuildControlpnlNotifications();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.PopupControlExtender @__BuildControlpopUpNotifications()
        {
            global::System.IServiceProvider @__serviceProvider = ((System.IServiceProvider)null);
            global::AjaxControlToolkit.PopupControlExtender @__ctrl;
            if ((@__serviceProvider != null))
            {
                @__ctrl = (global::AjaxControlToolkit.PopupControlExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.PopupControlExtender)));
            }
            else
            {
                @__ctrl = new global::AjaxControlToolkit.PopupControlExtender();
            }
            this.popUpNotifications = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "popUpNotifications";
            // A fixed behavior ID lets client script look up the popup behavior by this name.
            @__ctrl.BehaviorID = "popUpNotificationBehavior";
            // Static mode keeps the extender's client ID equal to its plain ID, with no container
            // prefixes.
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            // Both IDs are server IDs of controls built in this tree. Renaming the list item or
            // the panel in its builder without updating these strings breaks the popup.
            @__ctrl.TargetControlID = "divNotification";
            @__ctrl.PopupControlID = "pnlNotifications";
            // The panel opens below the target, shifted from that position 430 pixels left and 25
            // pixels down.
            @__ctrl.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            @__ctrl.OffsetX = -430;
            @__ctrl.OffsetY = 25;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(NotificationMenu @__ctrl)
        {
            // View state is off for this control and its children, so their property changes are
            // not kept across postbacks.
            @__ctrl.EnableViewState = false;
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControldivNotification();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The list item is added before the extender, so the extender's target already exists
            // in the tree when the extender is added.
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            global::AjaxControlToolkit.PopupControlExtender @__ctrl2;
            @__ctrl2 = this.@__BuildControlpopUpNotifications();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // Base initialization runs first, then the list item and extender are added as
            // children.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
