/*
 * Builds the server control tree for a decision-list page and serves it as an HTTP handler with
 * session access. FrameworkInitialize drives the setup on each request: it sets the theme and
 * culture, then registers one content template named "MainContent". A master page that looks up
 * that name calls __BuildControlContent1 later, and that method builds the script manager, help
 * text, document placeholder, confidentiality checkbox list, warning div, template dropdown,
 * concept checkbox and handle button. Each builder stores its control in a base-class field, so
 * code in the base class works on the same instances that render. A static flag lets the first
 * instance compute the file dependency list, which every request then reuses.
 */
using System;
using System.Web;
using System.Web.Caching;
using System.Web.Compilation;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace ASP {
    /// <summary>
    /// Request handler for this page. It inherits behaviour, the control fields and btnHandle_Click
    /// from its base page class. IRequiresSessionState gives the request read and write session
    /// access, and IHttpHandler lets ASP.NET send requests straight to ProcessRequest.
    /// </summary>
    public class decosdecisionlist_aspx : global::Dorneno.SydaFen.DornenoDecisionList, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain. The first
        /// constructor sets it to true so the dependency list is built only once.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list holding the page's own virtual path. It is built once in the
        /// constructor and handed to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public decosdecisionlist_aspx() {
            string[] dependencies;
            // Set on every instance, because it is per-object state, while the dependency work
            // below is static and runs only for the first instance.
            base.AppRelativeVirtualPath = "~/DornenoDecisionList.aspx";
            if ((global::ASP.decosdecisionlist_aspx.@__initialized == false)) {
                // Exactly one dependency, the page's own file. When FrameworkInitialize adds it to
                // the response, any output-cached copy of the page depends on that file.
                dependencies = new string[1];
                dependencies[0] = "~/DornenoDecisionList.aspx";
                global::ASP.decosdecisionlist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.decosdecisionlist_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed access to the request's profile. The cast throws InvalidCastException if the
        /// configured profile is some other type, and a null profile comes back as null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed access to the HttpApplication serving the request. The cast fails if the running
        /// application object is not a global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ServiceReference @__BuildControl__control3() {
            global::System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            
            #line 788 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.ServiceReferenceCollection @__ctrl) {
            global::System.Web.UI.ServiceReference @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl3);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlsmDecisionList() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoScriptManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.TorraDex.DornenoScriptManager))));
            }
            else {
                @__ctrl = new global::Dorneno.TorraDex.DornenoScriptManager();
            }
            
            #line 788 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // The field is assigned as soon as the instance exists, so the base class reaches this
            // same object.
            this.smDecisionList = @__ctrl;
            
            #line default
            #line hidden
            // Ties the control to this page, so relative URLs and event wiring resolve against it.
            @__ctrl.TemplateControl = this;
            
            #line 788 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Applies the page's stylesheet-theme skin before any explicit property is set, so the
            // values assigned below win over skin values; moving this call after them would let
            // the skin overwrite them.
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 788 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "smDecisionList";
            
            #line default
            #line hidden
            
            #line 788 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // For ScriptManager these flags make culture-specific formatting and localized script
            // resources available on the client; both are set before the service list is attached.
            @__ctrl.EnableScriptGlobalization = true;
            
            #line default
            #line hidden
            
            #line 788 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.EnableScriptLocalization = true;
            
            #line default
            #line hidden
            // Services are added last, after ID and flags are in place, through the shared helper
            // that builds the BackgroundService reference.
            this.@__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblHelpText() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 794 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.lblHelpText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 794 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 794 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "lblHelpText";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivHelpText() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 793 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.divHelpText = @__ctrl;
            
            #line default
            #line hidden
            
            #line 793 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 793 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "helpText");
            
            #line default
            #line hidden
            
            #line 793 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "divHelpText";
            
            #line default
            #line hidden
            
            #line 793 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 793 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Children render in the order they are added, so the image always appears before the
            // label text.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<img src=\"images/notificon_info.png\" />"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label @__ctrl3;
            
            #line 794 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // The label is built by its own method, which also assigns the lblHelpText field, and
            // then becomes the div's second child.
            @__ctrl3 = this.@__BuildControllblHelpText();
            
            #line default
            #line hidden
            
            #line 794 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.PlaceHolder @__BuildControldocumentPlaceHolder() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.PlaceHolder)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.PlaceHolder))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            }
            
            #line 818 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.documentPlaceHolder = @__ctrl;
            
            #line default
            #line hidden
            
            #line 818 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 817 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "documentPlaceHolder";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblConfidentiality() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            
            #line 832 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.lblConfidentiality = @__ctrl;
            
            #line default
            #line hidden
            
            #line 832 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 832 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "lblConfidentiality";
            
            #line default
            #line hidden
            
            #line 832 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtablecell");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBoxList @__BuildControlchkConfidentiality() {
            global::System.Web.UI.WebControls.CheckBoxList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBoxList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBoxList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBoxList();
            }
            
            #line 841 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.chkConfidentiality = @__ctrl;
            
            #line default
            #line hidden
            
            #line 844 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 844 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "chkConfidentiality";
            
            #line default
            #line hidden
            
            #line 841 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // With a static id, only one control in the rendered page may use
            // "chkConfidentiality"; a second copy would give duplicate ids.
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            
            #line default
            #line hidden
            
            #line 842 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformtablecellformfield");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivConfidentiality() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 828 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.divConfidentiality = @__ctrl;
            
            #line default
            #line hidden
            
            #line 828 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 828 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "divConfidentiality";
            
            #line default
            #line hidden
            
            #line 828 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.Visible = true;
            
            #line default
            #line hidden
            
            #line 828 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: 14px;text-align:left;padding:20px;margin-left: 20px;");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 830 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // This literal opens the table, row and first cell; the literals further down close
            // that cell, open the second and close the table. The label and checkbox list must
            // stay between these exact literals, or the table nesting breaks.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n\t\t<table>\r\n\t\t  <tr>\r\n\t\t    <td style=\"vertical-align:top;\">\r\n\t\t\t    "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Label @__ctrl2;
            
            #line 832 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl2 = this.@__BuildControllblConfidentiality();
            
            #line default
            #line hidden
            
            #line 832 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 836 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Closes the caption cell and opens the cell that will hold the checkbox list.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t    </td>\r\n\t\t    <td>\r\n          \r\n\t\t\t     \r\n\t\t\t    "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.CheckBoxList @__ctrl3;
            
            #line 841 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl3 = this.@__BuildControlchkConfidentiality();
            
            #line default
            #line hidden
            
            #line 841 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 848 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Closes the second cell, the row and the table, matching the opening literal above.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t    \r\n\t\t    </td>\r\n\t\t  </tr>\r\n\t\t</table>\t\t\t\t\t\r\n    "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivDecisionListWarning() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line 855 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.divDecisionListWarning = @__ctrl;
            
            #line default
            #line hidden
            
            #line 855 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 856 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "errorMessage");
            
            #line default
            #line hidden
            
            #line 853 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "divDecisionListWarning";
            
            #line default
            #line hidden
            
            #line 855 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            
            #line default
            #line hidden
            
            #line 854 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-weight:bold;display:none;");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlddlDecisionListTemplate() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            
            #line 859 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.ddlDecisionListTemplate = @__ctrl;
            
            #line default
            #line hidden
            
            #line 859 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 859 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 859 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "ddlDecisionListTemplate";
            
            #line default
            #line hidden
            
            #line 859 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "decisionlisttemplatedropdown");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchkIncludeConcept() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            
            #line 864 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.chkIncludeConcept = @__ctrl;
            
            #line default
            #line hidden
            
            #line 864 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 864 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 864 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "chkIncludeConcept";
            
            #line default
            #line hidden
            
            #line 864 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "decisionlistconceptcheckbox");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnHandle() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            
            #line 868 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            this.btnHandle = @__ctrl;
            
            #line default
            #line hidden
            
            #line 873 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 898 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 898 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.ID = "btnHandle";
            
            #line default
            #line hidden
            
            #line 894 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.CssClass = "button green right";
            
            #line default
            #line hidden
            
            #line 898 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Removing the handler before adding it means this method leaves at most one
            // btnHandle_Click subscription on the button; removing a delegate that was never added
            // does nothing.
            @__ctrl.Click -= new System.EventHandler(this.btnHandle_Click);
            
            #line default
            #line hidden
            
            #line 898 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnHandle_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n  "));
            
            #line default
            #line hidden
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl2;
            
            #line 788 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // The script manager comes first, ahead of any control or script that depends on it.
            @__ctrl2 = this.@__BuildControlsmDecisionList();
            
            #line default
            #line hidden
            
            #line 789 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 814 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Adds a spacer div between the script manager and the help box.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n\t\r\n  \r\n  <div class=\"singlemargin\"></div>\r\n"));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            
            #line 793 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl3 = this.@__BuildControldivHelpText();
            
            #line default
            #line hidden
            
            #line 801 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // The help div is added even while invisible, so server code can show it later without
            // rebuilding the tree.
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 805 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Opens the scrollable divDecisionsList div; the literal after the placeholder closes
            // it, so the placeholder must stay between the two.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t<div id=\"divDecisionsList\" style=\"padding: 20px; font-size: 14px; margin-left: 20px;overflow-y:auto;\">  \r\n\t\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl4;
            
            #line 818 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl4 = this.@__BuildControldocumentPlaceHolder();
            
            #line default
            #line hidden
            
            #line 819 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Puts the document placeholder inside divDecisionsList, the only child of that div.
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 825 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Closes divDecisionsList and opens divConfidentialityContainer, which the literal
            // after divConfidentiality closes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\t\t\t\t\r\n    \r\n\t</div>\r\n  <div id=\"divConfidentialityContainer\">  \r\n    "));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl5;
            
            #line 828 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl5 = this.@__BuildControldivConfidentiality();
            
            #line default
            #line hidden
            
            #line 849 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Puts the confidentiality block inside divConfidentialityContainer.
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            
            #line 852 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Closes divConfidentialityContainer. The warning div follows it outside any wrapper.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>  \r\n  "));
            
            #line default
            #line hidden
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl6;
            
            #line 855 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl6 = this.@__BuildControldivDecisionListWarning();
            
            #line default
            #line hidden
            
            #line 857 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Places the warning box between the confidentiality block and the footer.
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line default
            #line hidden
            
            #line 858 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Opens the divbtn footer, which holds the dropdown, the checkbox and the button and
            // is closed by the final literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n  \r\n  <div id=\"divbtn\" class=\"decisionlistfooter\">  \r\n      "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.DropDownList @__ctrl7;
            
            #line 859 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl7 = this.@__BuildControlddlDecisionListTemplate();
            
            #line default
            #line hidden
            
            #line 859 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // The dropdown is the footer's first control.
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line default
            #line hidden
            
            #line 864 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.CheckBox @__ctrl8;
            
            #line 864 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl8 = this.@__BuildControlchkIncludeConcept();
            
            #line default
            #line hidden
            
            #line 866 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // The checkbox comes second, followed by the handle button.
            @__parser.AddParsedSubObject(@__ctrl8);
            
            #line default
            #line hidden
            
            #line 869 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      \r\n\t\t\t"));
            
            #line default
            #line hidden
            global::System.Web.UI.WebControls.Button @__ctrl9;
            
            #line 868 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            @__ctrl9 = this.@__BuildControlbtnHandle();
            
            #line default
            #line hidden
            
            #line 902 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // The button is the last control in the footer, just before the literal that closes
            // divbtn.
            @__parser.AddParsedSubObject(@__ctrl9);
            
            #line default
            #line hidden
            
            #line 905 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Closes the footer, then includes the page script after every element. A script that
            // runs when it loads can therefore already find chkConfidentiality and
            // divDecisionListWarning by their static ids.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t</div>\r\n  \r\n\t  \r\n  <script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.aspx.decosdecisionlist.js.axd?v=24.11.632.37598\"></script>" +
                    " \r\n"));
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.decosdecisionlist_aspx @__ctrl) {
            // Set during FrameworkInitialize, which runs before PreInit. ASP.NET accepts a change
            // to Theme only up to PreInit, so this is early enough.
            @__ctrl.Theme = "Dorneno";
            // Runs before any template is built, so whatever culture it sets is in place when the
            // controls are created and localized.
            this.InitializeCulture();
            // Registers the builder under the name "MainContent"; decosspamaster_master, for one,
            // looks up exactly that key when it builds its MainContent placeholder. The delegate
            // runs only when the master instantiates the template.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

#line 908 "E:\Opdracht 209 - Portal 24.11\wapl\Dorneno.SydaFen\DornenoDecisionList.aspx"
            // Apart from the content template, the page's only direct child is this newline
            // literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Reuses the static list built by the first constructor rather than building it again
            // on every request.
            this.AddWrappedFileDependencies(global::ASP.decosdecisionlist_aspx.@__fileDependencies);
            // Turns on request validation for form fields, query string and cookies. Values are
            // checked when they are first read, so reading a potentially dangerous value
            // afterwards throws HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1615312792;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
