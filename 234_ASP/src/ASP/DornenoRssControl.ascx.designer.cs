namespace ASP {


    public class DornenoRssControl : global::Dorneno.TorraDex.DornenoRssControl {

        public DornenoRssControl() {
            base.AppRelativeVirtualPath = "~/DornenoRssControl.ascx";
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

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.BuildControlTree();
        }

        private void BuildControlTree() {
            global::System.Web.UI.IParserAccessor parser = this;
            parser.AddParsedSubObject(this.BuildBookContentPanel());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<table border='0' cellpadding='0' cellspacing='0' width=\"100%\"><tr><td align=\"center\">"));
            parser.AddParsedSubObject(this.BuildPagination());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n<td align=\"left\" width=\"32\" valign=\"middle\" style=\"border-left:solid white 4px;background-color:#2d3d53\">"));
            parser.AddParsedSubObject(this.BuildRefreshButton());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr>\r\n</table>\r\n"));
        }

        private global::System.Web.UI.WebControls.Panel BuildBookContentPanel() {
            global::System.Web.UI.WebControls.Panel panel = new global::System.Web.UI.WebControls.Panel();
            this.pnlBookContent = panel;
            panel.ApplyStyleSheetSkin(this.Page);
            panel.ID = "pnlBookContent";
            ((global::System.Web.UI.IParserAccessor)(panel)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return panel;
        }

        private DornenoPaginationControl BuildPagination() {
            DornenoPaginationControl pagination = new DornenoPaginationControl();
            this.dpc = pagination;
            pagination.InitializeAsUserControl(this.Page);
            pagination.ID = "dpc";
            ((global::System.Web.UI.IAttributeAccessor)(pagination)).SetAttribute("width", "100%");
            pagination.Layout = global::Dorneno.TorraDex.DornenoPaginationControl.PaginationLayout.Compact;
            return pagination;
        }

        private global::System.Web.UI.WebControls.ImageButton BuildRefreshButton() {
            global::System.Web.UI.WebControls.ImageButton button = new global::System.Web.UI.WebControls.ImageButton();
            this.btnRefresh = button;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "btnRefresh";
            button.ImageUrl = "images/tlbbtn_refresh-24.gif";
            button.Width = global::System.Web.UI.WebControls.Unit.Pixel(24);
            button.Height = global::System.Web.UI.WebControls.Unit.Pixel(24);
            button.Click += new global::System.Web.UI.ImageClickEventHandler(this.btnRefresh_Click);
            return button;
        }
    }
}
