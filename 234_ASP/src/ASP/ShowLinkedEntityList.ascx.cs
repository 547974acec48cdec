/*
 * Builds a Repeater for a user control at ~/ShowLinkedEntityList.ascx, inside a plain div. The
 * header template opens a centred table with id tblList and adds a trHeader row. The item template
 * adds one trItemRow for each data item, and the footer template adds a trFooter row and closes
 * the table. Each template row is a server-side HtmlTableRow with an ID, so code can find it
 * inside each RepeaterItem. ItemDataBound is wired to the base-class handler
 * rptList_ItemDataBound, which can work with those rows as items bind.
 */
namespace ASP {
    
    
    public class ShowLinkedEntityList : global::Dorneno.TorraDex.ShowLinkedEntityList {
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// This is a direct cast, so it throws InvalidCastException if the running application
        /// object is not global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public ShowLinkedEntityList() {
            this.AppRelativeVirtualPath = "~/ShowLinkedEntityList.ascx";
            if ((global::ASP.ShowLinkedEntityList.__initialized == false)) {
                global::ASP.ShowLinkedEntityList.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control3() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((activator == null)) {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            else {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            // Setting TemplateControl ties the row to this user control, which matters because the
            // row is created inside a template and not directly in the control's tree.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trHeader";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "decosbooktablerowD53 relatedlistHeader");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      <table id=\"tblList\" style=\"width: 50%; margin-left: auto; margin-right" +
                        ": auto;\">\r\n        "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.__BuildControl__control3();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control5() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((activator == null)) {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            else {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trItemRow";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "decosbooktablerowD53");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.__BuildControl__control5();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control7() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((activator == null)) {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            else {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(activator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trFooter";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "decosbooktablerowD53");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control6(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.__BuildControl__control7();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </table>\r\n    "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Repeater __BuildControlrptList() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Repeater rptList;
            if ((activator == null)) {
                rptList = new global::System.Web.UI.WebControls.Repeater();
            }
            else {
                rptList = ((global::System.Web.UI.WebControls.Repeater)(activator.GetService(typeof(global::System.Web.UI.WebControls.Repeater))));
            }
            this.rptList = rptList;
            // CompiledTemplateBuilder calls the given method each time the Repeater instantiates
            // the template, so every header, item or footer gets new control instances.
            rptList.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control2);
            rptList.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control4);
            rptList.FooterTemplate = new global::System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control6);
            rptList.ID = "rptList";
            // Removing the handler before adding it keeps rptList_ItemDataBound attached at most
            // once, even if this builder runs again on the same instance.
            rptList.ItemDataBound -= new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptList_ItemDataBound);
            rptList.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.rptList_ItemDataBound);
            return rptList;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.ShowLinkedEntityList __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<div>\r\n  "));
            System.Web.UI.WebControls.Repeater @__ctrl1 = this.__BuildControlrptList();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</div>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base class runs first, then the tree is built, so rptList exists before
            // base-class code binds data to it.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
