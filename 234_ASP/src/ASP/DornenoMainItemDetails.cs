/*
 * Builds the control tree of a user control in which clicking a header panel expands or collapses
 * a details panel beneath it. FrameworkInitialize calls __BuildControlTree, which appends the
 * children in markup order: a CollapsiblePanelExtender, the header panel and the details panel,
 * with literal markup between them. Each __BuildControl method creates one control, stores it in
 * the matching inherited field (cpHeader, imgExpandCollapse, lblTitle, pnlItemHeader,
 * pnlItemDetails) so base-class code can reach it, sets its ID and styling, and returns it to its
 * caller. The extender finds the other controls only through ID strings, so pnlItemDetails,
 * pnlItemHeader and imgExpandCollapse must keep exactly those IDs.
 */
namespace ASP
{
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using AjaxControlToolkit;
    
    
    /// <summary>
    /// The fields assigned in the builders are not declared in this class, so they come from the
    /// base class, which is where run-time code can fill the title and details.
    /// </summary>
    public class DornenoMainItemDetails : Dorneno.TorraDex.DornenoMainItemDetails
    {
        
        #line hidden
        
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoMainItemDetails()
        {
            // Records the .ascx this control comes from; ASP.NET derives the control's template
            // directory from it, and that directory is what relative URLs such as the image
            // ImageUrl are resolved against.
            this.AppRelativeVirtualPath = "~/DornenoMainItemDetails.ascx";
            if ((ASP.DornenoMainItemDetails.@__initialized == false))
            {
                ASP.DornenoMainItemDetails.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Returns the request's profile typed as DefaultProfile; the explicit cast throws
        /// InvalidCastException if the profile object is of another type, and yields null if
        /// Context.Profile is null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the running HttpApplication as global_asax; like Profile, this is an explicit
        /// cast and throws if the instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.CollapsiblePanelExtender @__BuildControlcpHeader()
        {
            global::AjaxControlToolkit.CollapsiblePanelExtender @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((global::AjaxControlToolkit.CollapsiblePanelExtender)(((System.IServiceProvider)null).GetService(typeof(global::AjaxControlToolkit.CollapsiblePanelExtender))));
            }
            else
            {
                @__ctrl = new global::AjaxControlToolkit.CollapsiblePanelExtender();
            }
            this.cpHeader = @__ctrl;
            // The skin from the page's stylesheet theme is applied before the property assignments
            // below, so these explicit values win over any skin values for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "cpHeader";
            @__ctrl.Collapsed = false;
            // With CollapsedSize 0, collapsing shrinks the details panel to zero height, hiding it
            // fully; Collapsed false makes it start expanded.
            @__ctrl.CollapsedSize = 0;
            @__ctrl.ExpandDirection = global::AjaxControlToolkit.CollapsiblePanelExpandDirection.Vertical;
            @__ctrl.TargetControlID = "pnlItemDetails";
            @__ctrl.ExpandControlID = "pnlItemHeader";
            @__ctrl.CollapseControlID = "pnlItemHeader";
            // Keeps header clicks on the client, so toggling does not post the page back to the
            // server.
            @__ctrl.SuppressPostBack = true;
            @__ctrl.ScrollContents = false;
            // Names the header image by ID; the extender swaps its source between ExpandedImage
            // and CollapsedImage as the panel toggles.
            @__ctrl.ImageControlID = "imgExpandCollapse";
            @__ctrl.ExpandedImage = "images/HandlerUI/expanded@2x.png";
            @__ctrl.CollapsedImage = "images/HandlerUI/collapsed@2x.png";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlimgExpandCollapse()
        {
            global::System.Web.UI.WebControls.Image @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((global::System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Image))));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.Image();
            }
            this.imgExpandCollapse = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgExpandCollapse";
            @__ctrl.CssClass = "imgexpandcollapseheader";
            @__ctrl.ImageUrl = "images/HandlerUI/collapsed@2x.png";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllblTitle()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.lblTitle = @__ctrl;
            @__ctrl.ID = "lblTitle";
            @__ctrl.Attributes["class"] = "expandtitle";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlItemHeader()
        {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlItemHeader = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlItemHeader";
            @__ctrl.CssClass = "row separatorrow expandheader";
            @__ctrl.Attributes["style"] = "margin-top : 0px;cursor:pointer;";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControlimgExpandCollapse();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControllblTitle();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlItemDetails()
        {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null))
            {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else
            {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlItemDetails = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlItemDetails";
            @__ctrl.CssClass = "row ShowFileMetaData";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(DornenoMainItemDetails @__ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("<!-- //>>Alex/HandlerUI/151 -->\r\n"));
            global::AjaxControlToolkit.CollapsiblePanelExtender @__ctrl1;
            @__ctrl1 = this.@__BuildControlcpHeader();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.Panel @__ctrl2;
            @__ctrl2 = this.@__BuildControlpnlItemHeader();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            global::System.Web.UI.WebControls.Panel @__ctrl3;
            @__ctrl3 = this.@__BuildControlpnlItemDetails();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<!-- //<<Alex/HandlerUI/151 -->"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
