/*
 * Builds a user control that renders a small script followed by a table holding one row, trThumbs.
 * The script defines GetThumbViewClientID, which prefixes an ID with this control's client ID and
 * an underscore, and GetThumbWidth, which returns 116. FrameworkInitialize builds the tree, and
 * the custom render method writes the script ahead of the table.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public class ThumbView : Dorneno.TorraDex.ThumbView {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ThumbView() {
            this.AppRelativeVirtualPath = "~/ThumbView.ascx";
            if ((global::ASP.ThumbView.@__initialized == false)) {
                global::ASP.ThumbView.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrThumbs() {
            // service is null, so the else branch creates a new HtmlTableRow.
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(service.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // Stored in trThumbs so other code of the control can reach the row and fill it.
            this.trThumbs = @__ctrl;
            @__ctrl.ID = "trThumbs";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "trThumbs");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            // The row joins the table through its Rows collection rather than through
            // IParserAccessor.
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.@__BuildControltrThumbs();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControltableThumbs() {
            global::System.IServiceProvider service = ((global::System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((service != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(service.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            this.tableThumbs = @__ctrl;
            @__ctrl.ID = "tableThumbs";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "tableThumbs");
            // Padding, spacing and border are all zero, so the table adds no space around its
            // cells.
            @__ctrl.CellPadding = 0;
            @__ctrl.CellSpacing = 0;
            @__ctrl.Border = 0;
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.ThumbView @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl1 = this.@__BuildControltableThumbs();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            // The control renders through __Render__control1, which places the script ahead of its
            // single child.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n  function GetThumbViewCli" +
                    "entID(sID) {\r\n    return \'");
            // Example: with a ClientID of ctl00_view and an sID of img2, GetThumbViewClientID
            // returns ctl00_view_img2.
            @__w.Write(this.ClientID);
            @__w.Write("_\' + sID;\r\n  }\r\n\r\n  function GetThumbWidth() {\r\n    return ");
            // Written as a bare number, so GetThumbWidth returns a number rather than a string.
            @__w.Write(116);
            @__w.Write(";\r\n  }\r\n</script>\r\n");
            // Controls[0] is the table, the only child added in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(@__w);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first, then the tree is built on this instance.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
