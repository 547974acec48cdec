/*
 * Serves a themed page whose form holds a ListView that renders each data item as a paragraph of
 * its text. FrameworkInitialize builds the head, with a title that has no content, and then the
 * form with the list, in render order. It then attaches the file dependencies that the constructor
 * prepared once and turns on request validation. The item template's binding handler writes the
 * whole data item rather than a named field, so a plain list of strings or numbers can be bound.
 * The list and the form are stored in fields inherited from the base type.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Dorneno.SydaFen;

    
    public class precompileascx_aspx : global::Dorneno.SydaFen.PrecompileAscx, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Static flag: only the first construction builds the dependency list into
        /// __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public precompileascx_aspx() {
            this.AppRelativeVirtualPath = "~/PrecompileAscx.aspx";
            if ((precompileascx_aspx.@__initialized == false)) {
                // Wraps this page's own path once, so FrameworkInitialize can attach it on every
                // instance.
                precompileascx_aspx.@__fileDependencies = this.GetWrappedFileDependencies(new string[] {
                        "~/PrecompileAscx.aspx"});
                precompileascx_aspx.@__initialized = true;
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
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTitle)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlTitle))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            }
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control5() {
            // Two static strings surround one bound slot. For a data item of 42, the output is a
            // line break and indentation followed by "<p>42</p>".
            System.Web.UI.DataBoundLiteralControl @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n               <p>");
            @__ctrl.SetStaticString(1, "</p>\r\n            ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control5);
            return @__ctrl;
        }
        
        public void @__DataBind__control5(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // The binding container is the ListViewDataItem created for this row. The cast would
            // throw if the template were used under any other container.
            System.Web.UI.WebControls.ListViewDataItem Container = ((System.Web.UI.WebControls.ListViewDataItem)(@__ctrl.BindingContainer));
            // Converts the item using the current culture, so 1.5 renders as "1,5" under a culture
            // that uses a comma as the decimal separator. A null item gives empty text.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(Container.DataItem, System.Globalization.CultureInfo.CurrentCulture));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control4(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListView @__BuildControllstPrecompiledControls() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.ListView @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.ListView)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.ListView))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.ListView();
            }
            // Stored in an inherited field, where code outside this builder can set the list's
            // data source and bind it.
            this.lstPrecompiledControls = @__ctrl;
            // The skin comes from the page's "Dorneno" theme. It is applied before the ID and
            // template are set, so values set here afterwards win over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            // The null second argument gives the template no extraction method, so it supplies no
            // values back for two-way binding.
            System.Web.UI.CompiledBindableTemplateBuilder @__tb = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control4), null);
            @__ctrl.ItemTemplate = @__tb;
            @__ctrl.ID = "lstPrecompiledControls";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.IServiceProvider customWebObjectActivator = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((customWebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.WebControls.ListView @__ctrl1;
            @__ctrl1 = this.@__BuildControllstPrecompiledControls();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div>\r\n          "));
            // The list sits in a plain div inside the form, so it renders within the form element.
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.precompileascx_aspx @__ctrl) {
            // The theme is assigned during FrameworkInitialize, before PreInit ends, which is the
            // latest point at which a page theme can be set.
            @__ctrl.Theme = "Dorneno";
            // InitializeCulture runs before any control is built, so culture set in an override is
            // in place for everything after it.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = @__ctrl;
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.precompileascx_aspx.@__fileDependencies);
            // ValidateInput runs last, after the tree exists. It marks the request's form, query
            // string and cookie collections, so reading a value from them later throws
            // HttpRequestValidationException if the value looks dangerous.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed value, the same for every instance, rather than one computed at run
            // time.
            return -468827715;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
