/*
 * Builds the editor user control: a two-column table with the HTML editor on the left and, in a
 * 30% wide right column, an UpdatePanel holding the item-profile control. FrameworkInitialize
 * calls __BuildControlTree, which adds the table markup, the editor and the UpdatePanel in that
 * order. The UpdatePanel's content is not built at that point. Its ContentTemplate wraps
 * __BuildControl__control2 in a CompiledTemplateBuilder, so the profile control is created only
 * when the panel instantiates that template, and the ItemProfile field stays null until then.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DataAccess;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public class IxviDexEditor : Dorneno.TorraDex.IxviDexEditor {
        
        /// <summary>
        /// Static flag shared by every instance of this control type; the constructor sets it on
        /// the first construction.
        /// </summary>
        private static bool @__initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public IxviDexEditor() {
            // Ties each instance to its .ascx markup path, which relative URLs inside the control
            // resolve against.
            this.AppRelativeVirtualPath = "~/IxviDexEditor.ascx";
            if ((@__initialized == false)) {
                @__initialized = true;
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
        private global::Dorneno.TorraDex.DornenoHtmlEditor @__BuildControlHTMLEditor() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.DornenoHtmlEditor @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.DornenoHtmlEditor)(@__service.GetService(typeof(global::Dorneno.TorraDex.DornenoHtmlEditor))));
            }
            else {
                @__ctrl = new global::ASP.DornenoHtmlEditor();
            }
            this.@HTMLEditor = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "HTMLEditor";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::Dorneno.TorraDex.GaltaNiaProfile @__BuildControlItemProfile() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::Dorneno.TorraDex.GaltaNiaProfile @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::Dorneno.TorraDex.GaltaNiaProfile)(@__service.GetService(typeof(global::Dorneno.TorraDex.GaltaNiaProfile))));
            }
            else {
                @__ctrl = new global::ASP.GaltaNiaProfile();
            }
            this.@ItemProfile = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "ItemProfile";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(global::System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            global::Dorneno.TorraDex.GaltaNiaProfile ItemProfile = this.@__BuildControlItemProfile();
            @__parser.AddParsedSubObject(ItemProfile);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.UpdatePanel @__BuildControlUpdatePanelItemProfile() {
            global::System.IServiceProvider @__service = ((System.IServiceProvider)null);
            global::System.Web.UI.UpdatePanel @__ctrl;
            if ((@__service != null)) {
                @__ctrl = ((global::System.Web.UI.UpdatePanel)(@__service.GetService(typeof(global::System.Web.UI.UpdatePanel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.UpdatePanel();
            }
            this.@UpdatePanelItemProfile = @__ctrl;
            // Wraps the template method in a CompiledTemplateBuilder, which defers building the
            // profile control until the panel instantiates its content template.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "UpdatePanelItemProfile";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.IxviDexEditor @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The first literal opens the editor table and its left cell. The next literals close
            // that cell and open the right-hand cell, so the editor and the UpdatePanel each sit
            // in their own td.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<table id=\"tblEditor\" style=\"width: 100%; height: 100%;\" border=\"0\">\r\n  <tr>\r\n    <td valign=\"top\" style=\"padding-left:20px;\">\r\n      "));
            global::Dorneno.TorraDex.DornenoHtmlEditor HTMLEditor = this.@__BuildControlHTMLEditor();
            @__parser.AddParsedSubObject(HTMLEditor);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </td>\r\n    <td style=\"vertical-align: top; text-align: left; width: 30%; padding-right:20px;\">\r\n      "));
            global::System.Web.UI.UpdatePanel UpdatePanelItemProfile = this.@__BuildControlUpdatePanelItemProfile();
            @__parser.AddParsedSubObject(UpdatePanelItemProfile);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </td>\r\n  </tr>\r\n</table>\r\n"));
        }

        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // The base initialization runs first, then this control's children are added.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
