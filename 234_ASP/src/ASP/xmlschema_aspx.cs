/*
 * Defines the handler for the XML schema page. The constructor computes the dependency list once
 * per application domain, and FrameworkInitialize builds the tree and then adds that shared list
 * to the page. The tree builder turns view state on, sets validation and theme options,
 * initializes culture and registers a MainContent template. When the template is instantiated, it
 * emits a script defining a JavaScript function, a panel holding the schema user control, and a
 * script call placed after the panel. The schema control's texts are read from the page's local
 * resources under keys prefixed with xmlSchema. and converted with the current culture.
 */
namespace ASP {
    using ObleRixSchemaControl = global::Dorneno.TorraDex.ObleRixSchemaControl;
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using Dorneno.SydaFen;
    using System.Globalization;
    using static Dorneno.TorraDex.Common;
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    
    public class xmlschema_aspx : Dorneno.SydaFen.XmlSchema, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// True once the dependency list below has been stored; every constructor call checks it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Shared by every instance and added to each page in FrameworkInitialize; it covers the
        /// page and its embedded schema control.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public xmlschema_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/XmlSchema.aspx";
            if ((global::ASP.xmlschema_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/XmlSchema.aspx";
                dependencies[1] = "~/ObleRixSchemaControl.ascx";
                global::ASP.xmlschema_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.xmlschema_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Cast of the request's profile; throws if the configured profile is of another type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Cast of the application object; fails unless it is global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the schema user control, stores it in xmlSchema, initializes it against this
        /// page and names it. It then assigns the label and button texts, so the texts are set
        /// after the control has built its own children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private ObleRixSchemaControl @__BuildControlxmlSchema() {
            ObleRixSchemaControl @__ctrl;
            
            #line 21 "C:\\Temp\\XmlSchema.aspx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 21 "C:\\Temp\\XmlSchema.aspx"
                @__ctrl = new ObleRixSchemaControl();
                
                #line default
                #line hidden
                
                #line 21 "C:\\Temp\\XmlSchema.aspx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 21 "C:\\Temp\\XmlSchema.aspx"
                @__ctrl = ((ObleRixSchemaControl)(((System.IServiceProvider)null).GetService(typeof(ObleRixSchemaControl))));
                
                #line default
                #line hidden
                
                #line 21 "C:\\Temp\\XmlSchema.aspx"
            }
            
            #line default
            #line hidden
            
            #line 21 "C:\\Temp\\XmlSchema.aspx"
            this.xmlSchema = @__ctrl;
            
            #line default
            #line hidden
            
            #line 21 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line default
            #line hidden
            
            #line 21 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.ID = "xmlSchema";
            
            #line default
            #line hidden
            
            #line 29 "C:\\Temp\\XmlSchema.aspx"
            // Convert.ToString returns an empty string for a null resource value instead of
            // throwing, so a missing key leaves the text blank. The lookup follows the UI culture
            // set by InitializeCulture, and the formatting uses the current culture.
            @__ctrl.OKButtonText = global::System.Convert.ToString(this.GetLocalResourceObject("xmlSchema.OKButtonText"), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 30 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.XPathLabelText = global::System.Convert.ToString(this.GetLocalResourceObject("xmlSchema.XPathLabelText"), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            #line 31 "C:\\Temp\\XmlSchema.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("OperatorLabelText", global::System.Convert.ToString(this.GetLocalResourceObject("xmlSchema.OperatorLabelText"), global::System.Globalization.CultureInfo.CurrentCulture));
            
            #line default
            #line hidden
            
            #line 32 "C:\\Temp\\XmlSchema.aspx"
            // Among these texts, OperatorLabelText goes through IAttributeAccessor.SetAttribute,
            // so it is stored as a string in the control's Attributes collection rather than
            // assigned to a property.
            @__ctrl.AddButtonText = global::System.Convert.ToString(this.GetLocalResourceObject("xmlSchema.AddButtonText"), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 33 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.CancelButtonText = global::System.Convert.ToString(this.GetLocalResourceObject("xmlSchema.CancelButtonText"), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 34 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.ConditionLabelText = global::System.Convert.ToString(this.GetLocalResourceObject("xmlSchema.ConditionLabelText"), global::System.Globalization.CultureInfo.CurrentCulture);
            
            #line default
            #line hidden
            
            #line 35 "C:\\Temp\\XmlSchema.aspx"
            // Last text assigned; the control is returned fully set up.
            @__ctrl.XPathQueryLabelText = global::System.Convert.ToString(this.GetLocalResourceObject("xmlSchema.XPathQueryLabelText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the pnlData panel. It records the field, sets TemplateControl, applies the skin
        /// and the ID, then adds whitespace, the schema control and whitespace as the panel's
        /// children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlData() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            
            #line 15 "C:\\Temp\\XmlSchema.aspx"
            if ((((System.IServiceProvider)null) == null)) {
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\XmlSchema.aspx"
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\XmlSchema.aspx"
            }
            else {
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\XmlSchema.aspx"
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
                
                #line default
                #line hidden
                
                #line 15 "C:\\Temp\\XmlSchema.aspx"
            }
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\XmlSchema.aspx"
            this.pnlData = @__ctrl;
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.ID = "pnlData";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 17 "C:\\Temp\\XmlSchema.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n   "));
            
            #line default
            #line hidden
            
            #line 21 "C:\\Temp\\XmlSchema.aspx"
            ObleRixSchemaControl @__ctrl1 = this.@__BuildControlxmlSchema();
            
            #line default
            #line hidden
            
            #line 21 "C:\\Temp\\XmlSchema.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 36 "C:\\Temp\\XmlSchema.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The script defined at the start and the call at the end bracket the panel, so the
        /// function exists before the trailing block runs. The trailing block calls
        /// DornenoEventInitAdvFilter, which is not the name defined above it and is resolved by
        /// name in the browser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 11 "C:\\Temp\\XmlSchema.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n  <script language=\"javascript\" type=\"text/javascript\">\r\n    function Deco" +
                        "sEventInitAdvFilter() {\r\n      DornenoEventRegisterWindow(\'XmlSchema\', null, nu" +
                        "ll);\r\n    }\r\n</script>\r\n "));
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\XmlSchema.aspx"
            global::System.Web.UI.WebControls.Panel @__ctrl1 = this.@__BuildControlpnlData();
            
            #line default
            #line hidden
            
            #line 15 "C:\\Temp\\XmlSchema.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 37 "C:\\Temp\\XmlSchema.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n <script type=\"text/javascript\">\r\n   DornenoEventInitAdvFilter();\r\n </script>\r\n"));
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.xmlschema_aspx @__ctrl) {
            
            #line 13 "C:\\Temp\\XmlSchema.aspx"
            // View state is on for this page and its children, unlike the notification control, so
            // values kept in view state survive postbacks.
            @__ctrl.EnableViewState = true;
            
            #line default
            #line hidden
            
            #line 12 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 11 "C:\\Temp\\XmlSchema.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 10 "C:\\Temp\\XmlSchema.aspx"
            // The theme must be in place before the template's builders run ApplyStyleSheetSkin on
            // pnlData.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            System.Web.UI.CompiledTemplateBuilder @__tb1 = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1);
            // Runs before the template is registered and instantiated, so the culture it sets
            // decides which localized texts the schema control gets.
            this.InitializeCulture();
            
            #line 14 "C:\\Temp\\XmlSchema.aspx"
            // Stores the builder; the content is built when MainContent is instantiated.
            this.AddContentTemplate("MainContent", @__tb1);
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 38 "C:\\Temp\\XmlSchema.aspx"
            // Whitespace added straight to the page, outside the content template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the shared list after the tree exists; each instance adds the same object.
            this.AddWrappedFileDependencies(global::ASP.xmlschema_aspx.@__fileDependencies);
            // Reflection sets ValidateRequestMode only if Control has that property; otherwise
            // GetProperty returns null and ?. skips the call.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed for every instance of this page type.
            return -793249454;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Passes the request to the base page, whose lifecycle runs FrameworkInitialize.
            base.ProcessRequest(context);
        }
    }
}
