/*
 * Builds the fixed child-control tree of a user control that shows a collapsible list under a
 * clickable header row. FrameworkInitialize calls __BuildControlTree, which adds a collapsible
 * panel extender, a header panel holding an expand/collapse image and a description span, and a
 * list panel, in that order. Each builder also stores its control in the inherited field of the
 * same name, so code in the base class works with these same instances. The extender finds the
 * other controls only by string ID, so the IDs set in the builders must stay equal to the
 * extender's TargetControlID, ExpandControlID, CollapseControlID and ImageControlID.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;


    #line 1 "../../DornenoRelatedListItem.ascx"
    using Dorneno.TorraDex;

    #line default
    #line hidden
    
    #line 2 "../../DornenoRelatedListItem.ascx"
    using Dorneno.TorraDex.EditFormControls;

    #line default
    #line hidden

    
    #line 1 "../../DornenoRelatedListItem.ascx"
    /// <summary>
    /// The control adds no logic of its own beyond building its children; behaviour lives in the
    /// base class, which must declare the cpHeader, imgExpandCollapse, lblDescription,
    /// pnlRelatedItemTypeHeader and pnlRelatedItemList fields assigned below.
    /// </summary>
    public class DornenoRelatedListItem : global::Dorneno.TorraDex.DornenoRelatedListItem {
        
        #line hidden
        /// <summary>
        /// Static, so it is shared by every instance in the process; the constructor sets it on
        /// first construction and no other work depends on it here.
        /// </summary>
        static bool @__initialized;
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public DornenoRelatedListItem() {

            #line default
            #line hidden
            #line 1 "../../DornenoRelatedListItem.ascx"
            // The app-relative path ties this instance to its markup file; the framework derives
            // the control's template directory from it, and relative URLs such as the image paths
            // below resolve against that directory.
            this.AppRelativeVirtualPath = "~/DornenoRelatedListItem.ascx";
            // Checked and set without a lock; because the block only sets the flag, two
            // constructors racing through it reach the same end state.
            if ((global::ASP.DornenoRelatedListItem.@__initialized == false)) {
                global::ASP.DornenoRelatedListItem.@__initialized = true;
            }
            #line hidden
        }
        
        #line hidden
        #line 1 "../../DornenoRelatedListItem.ascx"
        /// <summary>
        /// The cast runs on every read and is not cached; if the configured profile is not a
        /// DefaultProfile, the read throws InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        #line default
        #line hidden
        #line 1 "../../DornenoRelatedListItem.ascx"
        /// <summary>
        /// Like Profile, this casts on each read and throws InvalidCastException if the running
        /// application object is not of type ASP.global_asax.
        /// </summary>
        protected ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line default
        #line hidden
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        /// <summary>
        /// Builds the extender that shows and hides the list panel in the browser; it points at the
        /// other controls through ID strings, which are resolved later, so it can be created before
        /// the controls it names.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.CollapsiblePanelExtender @__BuildControlcpHeader() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            AjaxControlToolkit.CollapsiblePanelExtender @__ctrl;
            if ((serviceProvider != null)) {
                #line 29 "../../DornenoRelatedListItem.ascx"
                @__ctrl = ((AjaxControlToolkit.CollapsiblePanelExtender)(((System.IServiceProvider)null).GetService(typeof(AjaxControlToolkit.CollapsiblePanelExtender))));
                
                #line default
                #line hidden
            }
            else {
                #line 29 "../../DornenoRelatedListItem.ascx"
                @__ctrl = new AjaxControlToolkit.CollapsiblePanelExtender();
                
                #line default
                #line hidden
            }
            
            #line 29 "../../DornenoRelatedListItem.ascx"
            // The field is assigned before any property is set, so the base class sees this exact
            // instance once the tree is built.
            this.cpHeader = @__ctrl;
            
            #line default
            #line hidden
            
            #line 29 "../../DornenoRelatedListItem.ascx"
            // The stylesheet skin is applied before the properties below, so each value set
            // afterwards overrides whatever the theme's stylesheet supplied.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 29 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ID = "cpHeader";
            
            #line default
            #line hidden
            
            #line 30 "../../DornenoRelatedListItem.ascx"
            // Together with CollapsedSize 0, the list starts fully hidden on first render until
            // the header is clicked.
            @__ctrl.Collapsed = true;
            
            #line default
            #line hidden
            
            #line 31 "../../DornenoRelatedListItem.ascx"
            @__ctrl.CollapsedSize = 0;
            
            #line default
            #line hidden
            
            #line 32 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ExpandDirection = AjaxControlToolkit.CollapsiblePanelExpandDirection.Vertical;
            
            #line default
            #line hidden
            
            #line 33 "../../DornenoRelatedListItem.ascx"
            // Must equal the ID given to the list panel in __BuildControlpnlRelatedItemList; a
            // mismatch leaves the extender without a target.
            @__ctrl.TargetControlID = "pnlRelatedItemList";
            
            #line default
            #line hidden
            
            #line 34 "../../DornenoRelatedListItem.ascx"
            // The same header panel is used as both expand and collapse trigger, so each click on
            // it toggles the list.
            @__ctrl.ExpandControlID = "pnlRelatedItemTypeHeader";
            
            #line default
            #line hidden
            
            #line 35 "../../DornenoRelatedListItem.ascx"
            @__ctrl.CollapseControlID = "pnlRelatedItemTypeHeader";
            
            #line default
            #line hidden
            
            #line 36 "../../DornenoRelatedListItem.ascx"
            // With postback suppressed, a header click toggles the panel in the browser only and
            // no request goes to the server.
            @__ctrl.SuppressPostBack = true;
            
            #line default
            #line hidden
            
            #line 37 "../../DornenoRelatedListItem.ascx"
            // Names the image inside the header whose source the extender swaps between
            // ExpandedImage and CollapsedImage on each toggle.
            @__ctrl.ImageControlID = "imgExpandCollapse";
            
            #line default
            #line hidden
            
            #line 38 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ExpandedImage = "images/HandlerUI/expanded@2x.png";
            
            #line default
            #line hidden
            
            #line 39 "../../DornenoRelatedListItem.ascx"
            // This matches the ImageUrl set in __BuildControlimgExpandCollapse, so the first
            // render shows the collapsed icon in step with Collapsed = true.
            @__ctrl.CollapsedImage = "images/HandlerUI/collapsed@2x.png";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControlimgExpandCollapse() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Image @__ctrl;
            if ((serviceProvider != null)) {
                #line 40 "../../DornenoRelatedListItem.ascx"
                @__ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
                
                #line default
                #line hidden
            }
            else {
                #line 40 "../../DornenoRelatedListItem.ascx"
                @__ctrl = new System.Web.UI.WebControls.Image();
                
                #line default
                #line hidden
            }
            
            #line 40 "../../DornenoRelatedListItem.ascx"
            this.imgExpandCollapse = @__ctrl;
            
            #line default
            #line hidden
            
            #line 40 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 40 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ID = "imgExpandCollapse";
            
            #line default
            #line hidden
            
            #line 41 "../../DornenoRelatedListItem.ascx"
            @__ctrl.CssClass = "imgexpandcollapseheader";
            
            #line default
            #line hidden
            
            #line 40 "../../DornenoRelatedListItem.ascx"
            // ImageUrl is set after CssClass here; order does not matter for these two since
            // neither depends on the other.
            @__ctrl.ImageUrl = "images/HandlerUI/collapsed@2x.png";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblDescription() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("span");
            
            #line 42 "../../DornenoRelatedListItem.ascx"
            this.lblDescription = @__ctrl;
            
            #line default
            #line hidden
            
            #line 42 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ID = "lblDescription";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlRelatedItemTypeHeader() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                #line 45 "../../DornenoRelatedListItem.ascx"
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
                
                #line default
                #line hidden
            }
            else {
                #line 45 "../../DornenoRelatedListItem.ascx"
                @__ctrl = new System.Web.UI.WebControls.Panel();
                
                #line default
                #line hidden
            }
            
            #line 45 "../../DornenoRelatedListItem.ascx"
            this.pnlRelatedItemTypeHeader = @__ctrl;
            
            #line default
            #line hidden
            
            #line 45 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 45 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ID = "pnlRelatedItemTypeHeader";
            
            #line default
            #line hidden
            
            #line 46 "../../DornenoRelatedListItem.ascx"
            @__ctrl.CssClass = "row separatorrow relateditemlistheader";
            
            #line default
            #line hidden
            // AddParsedSubObject on a Panel appends each object to its Controls collection, so the
            // add order below is the render order.
            global::System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 43 "../../DornenoRelatedListItem.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlimgExpandCollapse();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 44 "../../DornenoRelatedListItem.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControllblDescription();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 45 "../../DornenoRelatedListItem.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlRelatedItemList() {
            global::System.IServiceProvider serviceProvider;
            serviceProvider = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((serviceProvider != null)) {
                #line 48 "../../DornenoRelatedListItem.ascx"
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
                
                #line default
                #line hidden
            }
            else {
                #line 48 "../../DornenoRelatedListItem.ascx"
                @__ctrl = new System.Web.UI.WebControls.Panel();
                
                #line default
                #line hidden
            }
            
            #line 48 "../../DornenoRelatedListItem.ascx"
            this.pnlRelatedItemList = @__ctrl;
            
            #line default
            #line hidden
            
            #line 48 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 48 "../../DornenoRelatedListItem.ascx"
            @__ctrl.ID = "pnlRelatedItemList";
            
            #line default
            #line hidden
            
            #line 49 "../../DornenoRelatedListItem.ascx"
            @__ctrl.CssClass = "row";
            
            #line default
            #line hidden
            
            #line 48 "../../DornenoRelatedListItem.ascx"
            // The height is set through the raw attribute collection, so it is written into the
            // style attribute as given.
            @__ctrl.Attributes["style"] = "height:auto;";
            
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 49 "../../DornenoRelatedListItem.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(DornenoRelatedListItem @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            AjaxControlToolkit.CollapsiblePanelExtender @__ctrl1;
            @__ctrl1 = this.@__BuildControlcpHeader();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.@__BuildControlpnlRelatedItemTypeHeader();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 47 "../../DornenoRelatedListItem.ascx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = this.@__BuildControlpnlRelatedItemList();
            @__parser.AddParsedSubObject(@__ctrl3);
        }
        
        #line 1 "../../DornenoRelatedListItem.ascx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591
