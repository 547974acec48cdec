/*
 * Builds the notification panel user control on top of Dorneno.TorraDex.Notifications.
 * __BuildControlTree adds four server controls as direct children: a title label, a mark-all-read
 * link, a list area with a wait image and a repeater of Notification controls, and a clickable
 * bottom bar. It then installs __Render__control1 as the render method. That method writes the
 * surrounding HTML itself and renders the four children by position, so their order in the tree is
 * part of the layout. View state is off for the whole control.
 */
namespace ASP {
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Profile;
    using Dorneno.TorraDex;
    
    
    public class Notifications : global::Dorneno.TorraDex.Notifications {
        
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public Notifications() {
            // The application-relative path lets relative URLs inside the control, such as the
            // image sources, resolve against this markup's location.
            this.AppRelativeVirtualPath = "~/Notifications.ascx";
            if ((global::ASP.Notifications.@__initialized == false)) {
                global::ASP.Notifications.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the request's profile is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Only the CSS class is fixed here; the title text must be set through the lblTopTitle
        /// field. ApplyStyleSheetSkin runs before CssClass is assigned, so the class set here takes
        /// precedence over a stylesheet-theme skin value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblTopTitle() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblTopTitle = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblTopTitle";
            @__ctrl.CssClass = "notificationTitle";
            return @__ctrl;
        }

        /// <summary>
        /// The "return false" after the script call cancels the link's postback. Marking everything
        /// as read therefore happens only in client script, and this link never raises a server
        /// click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllbMarkAllRead() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.LinkButton();
            }
            this.lbMarkAllRead = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbMarkAllRead";
            @__ctrl.CssClass = "notificationoptions";
            @__ctrl.OnClientClick = "MarkAllNotificationsAsRead(); return false;";
            return @__ctrl;
        }
        
        /// <summary>
        /// A wait image placed ahead of the repeater in the list area. It has no server-side
        /// visibility setting here, so any showing or hiding is left to client styles or script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlimgNotifWait() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            }
            this.imgNotifWait = @__ctrl;
            @__ctrl.Src = "images/wait16trans.gif";
            @__ctrl.ID = "imgNotifWait";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "notificationwait");
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs once per notification item. The ID "singleNotification" repeats on every row but
        /// stays unique inside each RepeaterItem naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private Notification @__BuildControl__control3() {
            Notification @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((Notification)(((System.IServiceProvider)null).GetService(typeof(Notification))));
            }
            else {
                @__ctrl = new Notification();
            }
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "singleNotification";
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template: whitespace, the Notification control, whitespace. The control therefore
        /// sits at Controls[1] of each item.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            Notification @__ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
        }
        
        /// <summary>
        /// Creates the repeater, assigns it to the inherited rptNotifications field, and attaches
        /// the base ItemDataBound handler exactly once by removing it before adding it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptNotifications() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Repeater)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Repeater))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Repeater();
            }
            this.rptNotifications = @__ctrl;
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(@__BuildControl__control2));
            @__ctrl.ID = "rptNotifications";
            @__ctrl.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(base.rptNotifications_ItemDataBound);
            @__ctrl.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(base.rptNotifications_ItemDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Children of the list div in order: literal, wait image (index 1), literal, repeater
        /// (index 3), literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivNotificationList() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divNotificationList = @__ctrl;
            @__ctrl.ID = "divNotificationList";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.HtmlControls.HtmlImage @__ctrl1 = this.@__BuildControlimgNotifWait();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Repeater @__ctrl2 = this.@__BuildControlrptNotifications();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblBottomText() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblBottomText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblBottomText";
            @__ctrl.CssClass = "notificationTitle";
            return @__ctrl;
        }
        
        /// <summary>
        /// The whole bottom bar is clickable. Its onclick calls showNotification with the
        /// all-notifications page and returns that function's result to the browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivBottom() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divBottom = @__ctrl;
            @__ctrl.ID = "divBottom";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "row notificationbottomtextcontent");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onclick", "javascript:return showNotification(\'AllNotifications.aspx\');");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblBottomText();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// With view state off, this control and its children save nothing between requests. Label
        /// texts and repeater items are not restored on postback and have to be set or bound again
        /// on every request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.Notifications @__ctrl) {
            @__ctrl.EnableViewState = false;
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblTopTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControllbMarkAllRead();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControldivNotificationList();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControldivBottom();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Once a render method is set, the control's output comes only from
            // __Render__control1. That method does not loop over Controls; it renders indices 0 to
            // 3, which match the four Add calls above.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// parameterContainer is the control whose tree was built above. Index 0 is the title
        /// label, 1 the mark-all link, 2 the list div and 3 the bottom div. Inserting a child
        /// before these shifts every index, and removing one makes Controls[3] throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n<!-- //>>Mara/HandlerUI/408 -->\r\n");
            @__w.Write("\r\n\r\n<div class=\"row\">\r\n  <div class=\"col_12 last notificationMainDiv\">\r\n    <div id=\"divTop\" class=\"r" +
                    "ow notificationtoptextcontent\" style=\"text-align:left;\"> \r\n      ");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write(" \r\n           \r\n      <div style=\"float:right;\">\r\n        ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n        <input type=\"image\" src=\"images/settings_blue.png\" id=\"imgManageNotifications\" " +
                    "title=\"");
            // The inherited SettingsTooltip value is written straight into the title attribute of
            // the settings image, with no encoding step in this method.
            @__w.Write(this.SettingsTooltip);
            // The image input's onclick opens the manage-notifications popup and returns false, so
            // clicking it does not submit the form.
            @__w.Write("\" class=\"arrangecolssettingsbutton\" onclick=\"showpopup(\'ManageNotifications.aspx\', " +
                    "\'\', \'0.7\', \'0.6\', \'\', \'\', \'\', \'\', true, \'\', PopupBehaviour.DynamicTitleBar); r" +
                    "eturn false;\" style=\"float:right; padding-left: 5px;\" />  \r\n      </div>\r\n      \r" +
                    "\n    </div>\r\n    ");
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n    ");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n  </div>\r\n</div>\r\n<!-- //<<Mara/HandlerUI/408 -->\r\n");
        }
        
        /// <summary>
        /// The base runs first, then the tree and render delegate are set up, so the four child
        /// controls exist before any lifecycle stage that uses them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
