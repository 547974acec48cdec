namespace ASP {
    
    
    /// <summary>
    /// DornenoMergeTemplate 
    /// </summary>
    public class DornenoMergeTemplate : global::Dorneno.TorraDex.DornenoMergeTemplate {
        
        /// <summary>
        /// The flag is set once by the first instance, and nothing shown reads it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Initializes the AppRelativeVirtualPath.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoMergeTemplate() {
            // Each instance sets its own virtual path for resolving relative URLs in
            // DornenoMergeTemplate.ascx.
            this.AppRelativeVirtualPath = "~/DornenoMergeTemplate.ascx";
            if ((global::ASP.DornenoMergeTemplate.@__initialized == false)) {
                global::ASP.DornenoMergeTemplate.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance control.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControllblLabel builds the instance of System.Web.UI.HtmlControls.HtmlGenericControl type used in DornenoMergeTemplate.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblLabel() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            // The label is always created with new and never through the object activator.
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblLabel = @__ctrl;
            @__ctrl.ID = "lblLabel";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyleWhite");
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlddlTemplates builds the instance of TorraDex.DornenoDropDownList type used in DornenoMergeTemplate.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoDropDownList __BuildControlddlTemplates() {
            global::ASP.DornenoDropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            // The field is set before InitializeAsUserControl, so the code-behind sees the
            // drop-down while its tree is built.
            this.ddlTemplates = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "ddlTemplates";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControldbbExecute builds the instance of TorraDex.DornenoButtonBar type used in DornenoMergeTemplate.ascx.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoButtonBar __BuildControldbbExecute() {
            global::Dorneno.TorraDex.DornenoButtonBar @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoButtonBar)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoButtonBar))));
            }
            else {
                @__ctrl = new global::ASP.DornenoButtonBar();
            }
            // The execute bar is initialized against this page the same way as the template
            // drop-down.
            this.dbbExecute = @__ctrl;
            ((global::System.Web.UI.UserControl)(@__ctrl)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(@__ctrl)).ID = "dbbExecute";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree builds instances of all child controls.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <see cref="FrameworkInitialize"/>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.DornenoMergeTemplate __ctrl) {
            // This control installs no render delegate. The table markup is stored as literal
            // controls, and everything renders in the order added: label, template list, execute
            // bar.
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The opening markup and the closing literal must stay balanced. Each control sits in
            // its own td, and the label td does not wrap (nowrap, with 4px right padding).
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\" class=\"ProgressTable\">\r\n" +
                        "\t<tbody>\r\n\t\t<tr>\r\n\t\t\t<td nowrap=\"nowrap\" style=\"padding-right:4px\">\r\n\t\t\t\t"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControllblLabel();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t\t<td>\r\n\t\t\t\t"));
            global::ASP.DornenoDropDownList __ctrl2 = this.__BuildControlddlTemplates();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t\t<td>\r\n\t\t\t\t"));
            global::Dorneno.TorraDex.DornenoButtonBar __ctrl3 = this.__BuildControldbbExecute();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\t\t\t</td>\r\n\t\t</tr>\r\n\t</tbody>\r\n</table>\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize initializes the DornenoMergeTemplate.ascx control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// Do not modify, or your changes will be lost. 
        /// If you need to customize the instantiation code of this control you can place the instantiation code in <c>ConstructControlTree()</c>.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs before the child tree is built.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
