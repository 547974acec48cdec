/*
 * Builds the child controls of a filter bar user control: a panel holding a field drop-down, a
 * condition text box and an image link button, followed by an inline script. FrameworkInitialize
 * calls __BuildControlTree, which calls __BuildControlpnlFilterControl, which in turn calls one
 * builder per child and adds the results in markup order. Each builder stores its control in a
 * field inherited from the base class (ddlFilterFields, tbFilterCondition, lbFilter, Img1,
 * pnlFilterControl), so base-class code reaches the same instances. The tree must exist before the
 * base class uses those fields, which is why the build happens in FrameworkInitialize.
 */
namespace ASP {
    using System;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.Caching;
    using System.Web.Compilation;
    using System.Web.Configuration;
    using System.Web.Handlers;
    using System.Web.Hosting;
    using System.Web.Security;
    using System.Web.Profile;
    using Dorneno.TorraDex;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///DornenoFilterControl 的类。
    ///</summary>
    public class DornenoFilterControl : global::Dorneno.TorraDex.DornenoFilterControl {
        
        /// <summary>
        /// Static, so it is shared by every instance; the first constructor to run sets it to true
        /// and later constructors skip that branch.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoFilterControl() {
            // The control's base directory comes from this path, and "~/" URLs such as the image
            // Src below are resolved against the application root when the control renders.
            this.AppRelativeVirtualPath = "~/DornenoFilterControl.ascx";
            if ((global::ASP.DornenoFilterControl.@__initialized == false)) {
                global::ASP.DornenoFilterControl.@__initialized = true;
            }
        }
        
        /// <summary>
        /// A plain cast of the request's profile, so it throws InvalidCastException if the
        /// configured profile is of another type, and it returns null when Context.Profile is null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to the site's global_asax type; any other application
        /// type makes the cast throw.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlFilterFields() {
            // The provider local is null, so control flow reaches the else branch and the
            // drop-down is created with its parameterless constructor.
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.DropDownList();
            }
            // The field is assigned before any property is set, so the base class sees this exact
            // instance from the moment the tree exists.
            this.ddlFilterFields = @__ctrl;
            // The theme skin is applied first and ID and CssClass are set after it, so these
            // explicit values override anything the skin sets for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlFilterFields";
            @__ctrl.CssClass = "LabelStyleNoBold";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltbFilterCondition() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            this.tbFilterCondition = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "tbFilterCondition";
            // View state is off for the text box, but the typed value still comes back with each
            // postback through the posted form data; properties changed in code are not kept
            // between requests.
            @__ctrl.EnableViewState = false;
            @__ctrl.CssClass = "LabelStyleNoBold";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlImg1() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlImage)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlImage))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlImage();
            }
            this.Img1 = @__ctrl;
            @__ctrl.ID = "Img1";
            // An empty Alt and a zero Border keep the image from showing alternative text or a
            // frame inside the link.
            @__ctrl.Alt = "";
            @__ctrl.Border = 0;
            @__ctrl.Src = "~/images/btn_filter.gif";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllbFilter() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.LinkButton @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.LinkButton();
            }
            this.lbFilter = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lbFilter";
            // The image is built here and added as the link button's only child, so the image is
            // the clickable content of the filter link.
            System.Web.UI.HtmlControls.HtmlImage @__ctrl0 = this.@__BuildControlImg1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl0);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlFilterControl() {
            System.IServiceProvider FactoryServiceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((FactoryServiceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlFilterControl = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlFilterControl";
            @__ctrl.CssClass = "FilterControl";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace literals between the inline controls reproduce the spacing the browser
            // shows between drop-down, text box and button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.DropDownList @__ctrl0 = this.@__BuildControlddlFilterFields();
            @__parser.AddParsedSubObject(@__ctrl0);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControltbFilterCondition();
            @__parser.AddParsedSubObject(@__ctrl1);
            // A non-breaking space keeps a visible gap between the text box and the filter button.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  &nbsp;\r\n  "));
            System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControllbFilter();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.DornenoFilterControl @__ctrl) {
            // The panel goes first and the script literal second, so the script is emitted after
            // all filter controls.
            System.Web.UI.WebControls.Panel @__ctrl0 = this.@__BuildControlpnlFilterControl();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl0);
            // submitFilter reacts to key codes 13 or 10 (Enter), looks up the element whose id is
            // passed in and, when found, stops event bubbling, cancels the default action and
            // clicks that element, so Enter runs the given control's action instead of submitting
            // the form.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n <script language=javascript>\r\n   function submitFilter(executeId)\r\n   {\r\n      var key= event.keyCode; \r\n      if ((key==13) || (key==10)) {\r\n       var oLB = document.getElementById(executeId);\r\n       if(oLB){\r\n         event.cancelBubble = true;\r\n         event.returnValue = false;\r\n         oLB.click();\r\n       }\r\n     }\r\n   }\r\n   </script>\r\n \r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first; then the tree is built on this instance, so the
            // fields are filled before later lifecycle events use them.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
