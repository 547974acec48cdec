/*
 * Builds the server-side control tree of a modal popup user control: an AJAX Control Toolkit
 * ModalPopupExtender followed by a div panel that holds a header label, a close div showing an
 * image, and a content div. FrameworkInitialize calls the tree builder, which creates the extender
 * and then the panel. The panel builder calls the header, close and content builders in turn,
 * placing literal HTML between them, so the children render in the order they are added. Each
 * builder also stores its new control in the same-named field declared in the base class.
 */
namespace ASP
{
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using AjaxControlToolkit;

    
    public class DornenoModalPopup : global::Dorneno.TorraDex.DornenoModalPopup {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoModalPopup() {
            // The framework uses this app-relative path as the location of the control's markup,
            // and resolves template-relative URLs from its directory.
            this.AppRelativeVirtualPath = "~/DornenoModalPopup.ascx";
            if ((DornenoModalPopup.@__initialized == false)) {
                DornenoModalPopup.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the profile configured for the request is not a
        /// DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if the running application object is not the
        /// application's global_asax type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ModalPopupExtender @__BuildControlmdlPopup() {
            global::AjaxControlToolkit.ModalPopupExtender @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::AjaxControlToolkit.ModalPopupExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.ModalPopupExtender))));
            }
            else {
                @__ctrl = new global::AjaxControlToolkit.ModalPopupExtender();
            }
            this.mdlPopup = @__ctrl;
            // The skin is applied before the properties below are set, so these explicit values
            // win over any skin values for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "mdlPopup";
            @__ctrl.BackgroundCssClass = "modalPopupBackground";
            // This must equal the ID assigned in __BuildControlpnlModalPopup; renaming either side
            // breaks the link between extender and panel.
            @__ctrl.PopupControlID = "pnlModalPopup";
            // The popup is re-centred both when the browser window is resized and when it is
            // scrolled.
            @__ctrl.RepositionMode = global::AjaxControlToolkit.ModalPopupRepositionMode.RepositionOnWindowResizeAndScroll;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblPopUpHeader() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblPopUpHeader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPopUpHeader";
            @__ctrl.CssClass = "pendingitempopupheader";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlbtnCancel() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.btnCancel = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btnpopupclose");
            @__ctrl.ID = "btnCancel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            // The literal is written out as is, so the image path is not resolved by the server
            // and is relative to the URL of the page hosting the control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
      <img src=""images/remove@2x.png"" class=""imgremove"" />
    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivModalPopupIFrame() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divModalPopupIFrame = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "row pendingitempopupcontent");
            @__ctrl.ID = "divModalPopupIFrame";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    
  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpnlModalPopup() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.pnlModalPopup = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "row last pendingitempopupouterdiv");
            @__ctrl.ID = "pnlModalPopup";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  
  <div id=""divTop"" class=""row pendingitempopupheader"">
    <div class=""pendingitempopupheaderleft"">
      "));
            // The header label goes inside the left header div that the literal just before it
            // opens; the following literal closes that div.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblPopUpHeader();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    </div>
    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
  </div>
  
  "));
            // The content div is added after the literal that closes the header row, so it renders
            // below the header.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControldivModalPopupIFrame();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.DornenoModalPopup @__ctrl) {
            global::AjaxControlToolkit.ModalPopupExtender @__ctrl1 = this.@__BuildControlmdlPopup();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlpnlModalPopup();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
