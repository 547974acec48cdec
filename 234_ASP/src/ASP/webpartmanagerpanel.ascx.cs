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
    using System.Web.UI.WebControls.WebParts;
    using System.Drawing;
    using System.Data.SqlClient;
    using Dorneno.SydaFen;
    using Dorneno.TorraDex;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviderAppliesToType", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class webpartmanagerpanel_ascx : global::WebPartManagerPanel {

        private static bool @__initialized;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public webpartmanagerpanel_ascx() {
            AppRelativeVirtualPath = "~/WebPartManagerPanel.ascx";
            if ((webpartmanagerpanel_ascx.@__initialized == false)) {
                webpartmanagerpanel_ascx.@__initialized = true;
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

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.SydaFen.DornenoFMWebPartManager @__BuildControlMideTecPartManager() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.SydaFen.DornenoFMWebPartManager @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::Dorneno.SydaFen.DornenoFMWebPartManager)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.SydaFen.DornenoFMWebPartManager))));
            }
            else {
                @__ctrl = new global::Dorneno.SydaFen.DornenoFMWebPartManager();
            }
            this.MideTecPartManager = @__ctrl;
            @__ctrl.ID = "MideTecPartManager";
            @__ctrl.DeleteWarning = System.Convert.ToString(base.GetLocalResourceObject("MideTecPartManager.DeleteWarning"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.SelectedWebPartChanged -= new global::System.Web.UI.WebControls.WebParts.WebPartEventHandler(this.Manager_SelectedWebPartChanged);
            @__ctrl.SelectedWebPartChanged += new global::System.Web.UI.WebControls.WebParts.WebPartEventHandler(this.Manager_SelectedWebPartChanged);
            @__ctrl.SelectedWebPartChanging -= new global::System.Web.UI.WebControls.WebParts.WebPartCancelEventHandler(this.Manager_SelectedWebPartChanging);
            @__ctrl.SelectedWebPartChanging += new global::System.Web.UI.WebControls.WebParts.WebPartCancelEventHandler(this.Manager_SelectedWebPartChanging);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField @__BuildControlhdnLastChangedWebPart() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
            }
            this.hdnLastChangedWebPart = @__ctrl;
            @__ctrl.ID = "hdnLastChangedWebPart";
            @__ctrl.Value = "";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivAddWebPart() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divAddWebPart = @__ctrl;
            @__ctrl.ID = "divAddWebPart";
            @__ctrl.Attributes.Add("class", "webpartmodeaddbutton");
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivCommitWebParts() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divCommitWebParts = @__ctrl;
            @__ctrl.ID = "divCommitWebParts";
            @__ctrl.Attributes.Add("class", "webpartmodeokbutton");
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div style=\"position:relative;height:45px\">\r\n          "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivAddWebPart();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            @__ctrl2 = this.@__BuildControldivCommitWebParts();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("   \r\n        </div>\r\n      "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1_control = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1_control);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrWpEdit() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trWpEdit = @__ctrl;
            @__ctrl.ID = "trWpEdit";
            @__ctrl.Visible = false;
            @__ctrl.Attributes.Add("style", "height:45px");
            this.@__BuildControl__control2(@__ctrl.Cells);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.SydaFen.MideTecPartZoneTemplate @__BuildControlwpzTop() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.SydaFen.MideTecPartZoneTemplate @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::Dorneno.SydaFen.MideTecPartZoneTemplate)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.SydaFen.MideTecPartZoneTemplate))));
            }
            else {
                @__ctrl = new global::Dorneno.SydaFen.MideTecPartZoneTemplate();
            }
            this.wpzTop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ZoneTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control4));
            @__ctrl.ID = "wpzTop";
            @__ctrl.WebPartVerbRenderMode = System.Web.UI.WebControls.WebParts.WebPartVerbRenderMode.TitleBar;
            @__ctrl.Attributes.Add("VerbStyle", "Image");
            @__ctrl.CssClass = "WebPartZone";
            @__ctrl.ChromeTemplateFile = "WebPartTemplate.chrome";
            @__ctrl.EmptyZoneText = System.Convert.ToString(base.GetLocalResourceObject("EmptyZoneText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("wpzTop.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdTop() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdTop = @__ctrl;
            @__ctrl.ColSpan = 3;
            @__ctrl.ID = "tdTop";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            global::Dorneno.SydaFen.MideTecPartZoneTemplate @__ctrl1 = this.@__BuildControlwpzTop();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.SydaFen.MideTecPartZoneTemplate @__BuildControlwpzLeftBottom() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.SydaFen.MideTecPartZoneTemplate @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::Dorneno.SydaFen.MideTecPartZoneTemplate)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.SydaFen.MideTecPartZoneTemplate))));
            }
            else {
                @__ctrl = new global::Dorneno.SydaFen.MideTecPartZoneTemplate();
            }
            this.wpzLeftBottom = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ZoneTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
            @__ctrl.ID = "wpzLeftBottom";
            @__ctrl.WebPartVerbRenderMode = System.Web.UI.WebControls.WebParts.WebPartVerbRenderMode.TitleBar;
            @__ctrl.Attributes.Add("VerbStyle", "Image");
            @__ctrl.CssClass = "WebPartZone";
            @__ctrl.ChromeTemplateFile = "WebPartTemplate.chrome";
            @__ctrl.EmptyZoneText = System.Convert.ToString(base.GetLocalResourceObject("EmptyZoneText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("wpzLeftBottom.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdLeftBottom() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdLeftBottom = @__ctrl;
            @__ctrl.VAlign = "top";
            @__ctrl.Width = "49%";
            @__ctrl.ID = "tdLeftBottom";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            global::Dorneno.SydaFen.MideTecPartZoneTemplate @__ctrl1 = this.@__BuildControlwpzLeftBottom();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.SydaFen.MideTecPartZoneTemplate @__BuildControlwpzRightBottom() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.SydaFen.MideTecPartZoneTemplate @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::Dorneno.SydaFen.MideTecPartZoneTemplate)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.SydaFen.MideTecPartZoneTemplate))));
            }
            else {
                @__ctrl = new global::Dorneno.SydaFen.MideTecPartZoneTemplate();
            }
            this.wpzRightBottom = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ZoneTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));
            @__ctrl.ID = "wpzRightBottom";
            @__ctrl.WebPartVerbRenderMode = System.Web.UI.WebControls.WebParts.WebPartVerbRenderMode.TitleBar;
            @__ctrl.Attributes.Add("VerbStyle", "Image");
            @__ctrl.CssClass = "WebPartZone";
            @__ctrl.ChromeTemplateFile = "WebPartTemplate.chrome";
            @__ctrl.EmptyZoneText = System.Convert.ToString(base.GetLocalResourceObject("EmptyZoneText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("wpzRightBottom.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdRightBottom() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdRightBottom = @__ctrl;
            @__ctrl.VAlign = "top";
            @__ctrl.Width = "49%";
            @__ctrl.ID = "tdRightBottom";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            global::Dorneno.SydaFen.MideTecPartZoneTemplate @__ctrl1 = this.@__BuildControlwpzRightBottom();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.WebParts.PropertyGridEditorPart @__BuildControlPropertyGridEditorPart1() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.WebParts.PropertyGridEditorPart @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.WebParts.PropertyGridEditorPart)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WebParts.PropertyGridEditorPart))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.WebParts.PropertyGridEditorPart();
            }
            this.PropertyGridEditorPart1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.CssClass = "EditorPart";
            @__ctrl.ID = "PropertyGridEditorPart1";
            @__ctrl.Title = System.Convert.ToString(base.GetLocalResourceObject("PropertyGridEditorPart1.Title"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            global::System.Web.UI.WebControls.WebParts.PropertyGridEditorPart @__ctrl1;
            @__ctrl1 = this.@__BuildControlPropertyGridEditorPart1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.WebParts.EditorZone @__BuildControlEditorZone1() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.WebParts.EditorZone @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.WebParts.EditorZone)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WebParts.EditorZone))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.WebParts.EditorZone();
            }
            this.EditorZone1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ZoneTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.CssClass = "EditorZone";
            @__ctrl.ID = "EditorZone1";
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("EditorZone1.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.OKVerb.Text = System.Convert.ToString(base.GetLocalResourceObject("EditorZone1.OKVerb.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.InstructionText = System.Convert.ToString(base.GetLocalResourceObject("EditorZone1.InstructionText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.CancelVerb.Text = System.Convert.ToString(base.GetLocalResourceObject("EditorZone1.CancelVerb.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ApplyVerb.Text = System.Convert.ToString(base.GetLocalResourceObject("EditorZone1.ApplyVerb.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivEditor() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divEditor = @__ctrl;
            @__ctrl.ID = "divEditor";
            @__ctrl.Attributes.Add("class", "WebPartEditorHidden");
            @__ctrl.Attributes.Add("style", "display:none");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.WebControls.WebParts.EditorZone @__ctrl1;
            @__ctrl1 = this.@__BuildControlEditorZone1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.SydaFen.DornenoCatalogPart @__BuildControlDornenoCatalogPart1() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::Dorneno.SydaFen.DornenoCatalogPart @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::Dorneno.SydaFen.DornenoCatalogPart)(((System.IServiceProvider)null).GetService(typeof(global::Dorneno.SydaFen.DornenoCatalogPart))));
            }
            else {
                @__ctrl = new global::Dorneno.SydaFen.DornenoCatalogPart();
            }
            this.DornenoCatalogPart1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DornenoCatalogPart1";
            @__ctrl.Title = System.Convert.ToString(base.GetLocalResourceObject("DeclarativeCatalogPart1.Title"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(global::System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            global::Dorneno.SydaFen.DornenoCatalogPart @__ctrl1 = this.@__BuildControlDornenoCatalogPart1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.WebParts.CatalogZone @__BuildControlCatalogZone1() {
            System.IServiceProvider svc = ((System.IServiceProvider)(((System.IServiceProvider)null)));
            global::System.Web.UI.WebControls.WebParts.CatalogZone @__ctrl;
            if ((svc != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.WebParts.CatalogZone)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.WebParts.CatalogZone))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.WebParts.CatalogZone();
            }
            this.CatalogZone1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ZoneTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));
            @__ctrl.ID = "CatalogZone1";
            @__ctrl.CloseVerb.Description = System.Convert.ToString(base.GetLocalResourceObject("CatalogZone1.CloseVerb.Description"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.CloseVerb.Text = System.Convert.ToString(base.GetLocalResourceObject("CatalogZone1.CloseVerb.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.SelectTargetZoneText = System.Convert.ToString(base.GetLocalResourceObject("CatalogZone1.SelectTargetZoneText"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AddVerb.Text = System.Convert.ToString(base.GetLocalResourceObject("CatalogZone1.AddVerb.Text"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.AddVerb.Description = System.Convert.ToString(base.GetLocalResourceObject("CatalogZone1.AddVerb.Description"), global::System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.HeaderText = System.Convert.ToString(base.GetLocalResourceObject("CatalogZone1.HeaderText"), global::System.Globalization.CultureInfo.CurrentCulture);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivCatalog() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divCatalog = @__ctrl;
            @__ctrl.ID = "divCatalog";
            @__ctrl.Attributes.Add("class", "WebPartEditorHidden");
            @__ctrl.Attributes.Add("style", "display: none");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.WebControls.WebParts.CatalogZone @__ctrl1;
            @__ctrl1 = this.@__BuildControlCatalogZone1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.webpartmanagerpanel_ascx @__ctrl) {
            global::Dorneno.SydaFen.DornenoFMWebPartManager @__ctrl1 = this.@__BuildControlMideTecPartManager();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.WebControls.HiddenField @__ctrl2;
            @__ctrl2 = this.@__BuildControlhdnLastChangedWebPart();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<div id=\"webpartscontainer\"> \r\n  <table class=\"WebPartPageMaster\" border=\"0\" cellpadding=\"2\" cellspacing=\"2\" width=\"100%\" height=\"100%\">\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3;
            @__ctrl3 = this.@__BuildControltrWpEdit();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <tr>\r\n      <td style=\"vertical-align: top;\">\r\n        <table width=\"100%\">\r\n          \r\n          <tr>\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControltdTop();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </tr>\r\n          <tr>\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl5;
            @__ctrl5 = this.@__BuildControltdLeftBottom();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <td width=\"10\">&nbsp;</td>\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl6;
            @__ctrl6 = this.@__BuildControltdRightBottom();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </tr>\r\n          \r\n        </table>\r\n      </td>\r\n    </tr>\r\n  </table>\r\n</div>\r\n\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl7;
            @__ctrl7 = this.@__BuildControldivEditor();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl8;
            @__ctrl8 = this.@__BuildControldivCatalog();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
