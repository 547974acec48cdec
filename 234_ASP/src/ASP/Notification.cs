/*
 * Builds the control tree for one notification item. FrameworkInitialize runs the tree builder,
 * which turns view state off and places divOuter inside a row div written as literal markup.
 * divOuter holds a wrapper div with a nested DornenoUserImage, then divTextContent with litContent
 * and lblDateTime, then an empty divMarkAsReadImage. Each container builder calls its children's
 * builders in document order and adds the results through IParserAccessor, so call order is render
 * order. Every named control is stored in an inherited field before being returned, so code-behind
 * can reach it.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Caching;
using System.Web.DynamicData;
using System.Web.Profile;
using System.Web.SessionState;

namespace ASP {
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    
    public class Notification : global::Dorneno.TorraDex.Notification {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Notification() {
            // Path against which this control's relative URLs and local resources are resolved; it
            // is assigned on every construction.
            this.AppRelativeVirtualPath = "~/Notification.ascx";
            if ((global::ASP.Notification.@__initialized == false)) {
                global::ASP.Notification.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Cast of the request's profile; throws InvalidCastException if the configured profile has
        /// another type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Cast of the running application object; fails unless it is global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the nested user-image control, records it in dui, initializes it against this
        /// control's page and names it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoUserImage @__BuildControldui() {
            global::ASP.DornenoUserImage @__ctrl;
            
            #line 17 "C:\\Temp\\Notification.ascx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 17 "C:\\Temp\\Notification.ascx"
                @__ctrl = new global::ASP.DornenoUserImage();
                
                #line default
                #line hidden
                
                #line 17 "C:\\Temp\\Notification.ascx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 17 "C:\\Temp\\Notification.ascx"
                @__ctrl = ((global::ASP.DornenoUserImage)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoUserImage))));
                
                #line default
                #line hidden
                
                #line 17 "C:\\Temp\\Notification.ascx"
            }
            
            #line default
            #line hidden
            
            #line 17 "C:\\Temp\\Notification.ascx"
            // Stored before InitializeAsUserControl, so the field already points at the nested
            // control while that control builds its own children; the same object is later added
            // under divOuter.
            this.dui = @__ctrl;
            
            #line default
            #line hidden
            
            #line 17 "C:\\Temp\\Notification.ascx"
            // Runs DornenoUserImage.FrameworkInitialize, so its divImg and imgUsr exist when this
            // returns. Passing this.Page ties the nested control to the same page and theme.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 17 "C:\\Temp\\Notification.ascx"
            // Because user controls are naming containers, the nested divImg and imgUsr get client
            // IDs that include dui, after this notification's own ID.
            @__ctrl.ID = "dui";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Literal for the notification text, with no Text set here. In its default mode a Literal
        /// writes Text without encoding, so whatever is assigned is emitted as markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControllitContent() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            
            #line 25 "C:\\Temp\\Notification.ascx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 25 "C:\\Temp\\Notification.ascx"
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
                
                #line default
                #line hidden
                
                #line 25 "C:\\Temp\\Notification.ascx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 25 "C:\\Temp\\Notification.ascx"
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Literal))));
                
                #line default
                #line hidden
                
                #line 25 "C:\\Temp\\Notification.ascx"
            }
            
            #line default
            #line hidden
            
            #line 25 "C:\\Temp\\Notification.ascx"
            this.litContent = @__ctrl;
            
            #line default
            #line hidden
            
            #line 25 "C:\\Temp\\Notification.ascx"
            @__ctrl.ID = "litContent";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblDateTime() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            
            #line 27 "C:\\Temp\\Notification.ascx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 27 "C:\\Temp\\Notification.ascx"
                @__ctrl = new global::System.Web.UI.WebControls.Label();
                
                #line default
                #line hidden
                
                #line 27 "C:\\Temp\\Notification.ascx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 27 "C:\\Temp\\Notification.ascx"
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
                
                #line default
                #line hidden
                
                #line 27 "C:\\Temp\\Notification.ascx"
            }
            
            #line default
            #line hidden
            
            #line 27 "C:\\Temp\\Notification.ascx"
            this.lblDateTime = @__ctrl;
            
            #line default
            #line hidden
            
            #line 27 "C:\\Temp\\Notification.ascx"
            // The theme skin is applied before CssClass is assigned, so the empty CssClass below
            // overrides any class the skin gives the label.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 27 "C:\\Temp\\Notification.ascx"
            @__ctrl.ID = "lblDateTime";
            
            #line default
            #line hidden
            
            #line 27 "C:\\Temp\\Notification.ascx"
            // An empty CssClass renders no class attribute on the label's span.
            @__ctrl.CssClass = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the text area. After the class and ID are set, children are added in render
        /// order: whitespace, litContent, a literal with a br tag, lblDateTime, and whitespace. The
        /// break puts the date on its own line under the text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTextContent() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 23 "C:\\Temp\\Notification.ascx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 23 "C:\\Temp\\Notification.ascx"
            this.divTextContent = @__ctrl;
            
            #line default
            #line hidden
            
            #line 23 "C:\\Temp\\Notification.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "notificationtextcontent");
            
            #line default
            #line hidden
            
            #line 23 "C:\\Temp\\Notification.ascx"
            @__ctrl.ID = "divTextContent";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 24 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            
            #line 25 "C:\\Temp\\Notification.ascx"
            // litContent is built right after the leading whitespace literal, so it is the first
            // visible content of the text area.
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControllitContent();
            
            #line default
            #line hidden
            
            #line 25 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 25 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n      "));
            
            #line default
            #line hidden
            
            #line 27 "C:\\Temp\\Notification.ascx"
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblDateTime();
            
            #line default
            #line hidden
            
            #line 27 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 27 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a div with only an ID and no children or attributes, so it renders as an empty
        /// element unless code-behind changes it through divMarkAsReadImage.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivMarkAsReadImage() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 29 "C:\\Temp\\Notification.ascx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 29 "C:\\Temp\\Notification.ascx"
            this.divMarkAsReadImage = @__ctrl;
            
            #line default
            #line hidden
            
            #line 29 "C:\\Temp\\Notification.ascx"
            @__ctrl.ID = "divMarkAsReadImage";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivOuter() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 13 "C:\\Temp\\Notification.ascx"
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 13 "C:\\Temp\\Notification.ascx"
            this.divOuter = @__ctrl;
            
            #line default
            #line hidden
            
            #line 13 "C:\\Temp\\Notification.ascx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "col_12 last singlenotification");
            
            #line default
            #line hidden
            
            #line 13 "C:\\Temp\\Notification.ascx"
            @__ctrl.ID = "divOuter";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 15 "C:\\Temp\\Notification.ascx"
            // Opens a plain wrapper div for the user image. Its closing tag is in the literal
            // added after dui, so dui must stay between these two adds.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"notificationuserimage\">\r\n      "));
            
            #line default
            #line hidden
            
            #line 17 "C:\\Temp\\Notification.ascx"
            global::ASP.DornenoUserImage @__ctrl1 = this.@__BuildControldui();
            
            #line default
            #line hidden
            
            #line 17 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 19 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));
            
            #line default
            #line hidden
            
            #line 23 "C:\\Temp\\Notification.ascx"
            // The text area follows the closed image wrapper, and the mark-as-read div follows the
            // text area, with whitespace literals between them.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivTextContent();
            
            #line default
            #line hidden
            
            #line 23 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 29 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            
            #line default
            #line hidden
            
            #line 29 "C:\\Temp\\Notification.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControldivMarkAsReadImage();
            
            #line default
            #line hidden
            
            #line 29 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 31 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.Notification @__ctrl) {
            
            #line 4 "C:\\Temp\\Notification.ascx"
            // Turning view state off here also turns it off for every child. Values set on
            // litContent, lblDateTime or the nested control are therefore not kept across
            // postbacks and have to be set on each request.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 2 "C:\\Temp\\Notification.ascx"
            // HTML comment sent to the browser ahead of the row markup; no control stands behind
            // it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!-- //>>Alex/HandlerUI/408 -->\r\n"));
            
            #line default
            #line hidden
            
            #line 3 "C:\\Temp\\Notification.ascx"
            // Opens the row div that the literal added after divOuter closes, so divOuter must be
            // added between these two literals.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div class=\"row\">\r\n  "));
            
            #line default
            #line hidden
            
            #line 13 "C:\\Temp\\Notification.ascx"
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivOuter();
            
            #line default
            #line hidden
            
            #line 13 "C:\\Temp\\Notification.ascx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 33 "C:\\Temp\\Notification.ascx"
            // Closes the row div, then emits the matching closing HTML comment.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n<!-- //<<Alex/HandlerUI/408 -->\r\n"));
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base setup runs first, then the tree. A parent's InitializeAsUserControl leads here,
            // and this in turn builds dui and runs that control's own initialization.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
