/*
 * Builds the controls for a password-change form and the markup and script around them.
 * FrameworkInitialize calls __BuildControlTree, which builds the pnlLogin panel. The panel holds
 * the divWeakPwd div, the cpwChange ChangePassword control, the lblMustChange literal, a hidden
 * default button and two hidden fields. Each builder method creates one control, sets its ID and
 * styles, and stores it in a member when the form needs it again. cpwChange does not build its
 * template right away: it calls __BuildControl__control2 to lay out the text boxes, validators and
 * button. Label and error texts are written at render time from DornenoApp.LoadString through
 * render delegates.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Ties the ~/DornenoMember.ascx markup to Dorneno.TorraDex.DornenoMember. The
    /// ChangingPassword, CancelButtonClick and ContinueButtonClick handlers are bound by casting to
    /// that base type, so renaming or changing the signature of those base methods breaks the
    /// wiring in __BuildControlcpwChange.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class DornenoMember : Dorneno.TorraDex.DornenoMember {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoMember() {
            this.AppRelativeVirtualPath = "~/DornenoMember.ascx";
            if ((DornenoMember.@__initialized == false)) {
                DornenoMember.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile. If the site is configured with a
        /// different profile type, the cast throws InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application object to global_asax. The cast throws if the
        /// HttpApplication serving the request is a different type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivWeakPwd() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            divWeakPwd = @__ctrl;
            @__ctrl.ID = "divWeakPwd";
            // Wraps long unbroken text and indents the div by 12px on each side, so long messages
            // stay inside the panel.
            @__ctrl.Attributes.CssStyle.Value = "word-wrap: break-word; margin-left:12px;margin-right:12px";
            @__ctrl.Attributes["class"] = "LabelStyleNoBold ShowFileMetaDataDescription";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control3() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            // Makes this user control the label's template control, even though the label sits
            // inside cpwChange's template container. Relative paths then resolve against this
            // control.
            @__ctrl.TemplateControl = this;
            // Applies the page's stylesheet theme before the explicit properties below are set.
            // The values assigned here therefore win over any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSuccessMessage";
            @__ctrl.CssClass = "helpText";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control4() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "PasswordLabel";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            @__ctrl.AssociatedControlID = "CurrentPassword";
            // Once a render delegate is set, the label renders its inner content through
            // __Render__control4 instead of its Text property. The caption is looked up again on
            // every render.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control4));
            return @__ctrl;
        }
        
        private void @__Render__control4(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // HtmlTextWriter.Write does not encode, so any markup in the resource string reaches
            // the browser as markup.
            @__w.Write(Dorneno.TorraDex.Common.DornenoApp.LoadString("PASSWORDLABEL_TEXT"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control5() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CurrentPassword";
            // In Password mode the browser masks the input, and the box does not write its value
            // back into the page after a postback. A failed attempt therefore leaves the fields
            // empty.
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control6() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NewPasswordLabel";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            @__ctrl.AssociatedControlID = "NewPassword";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control6));
            return @__ctrl;
        }
        
        private void @__Render__control6(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the new-password caption from resources, unencoded, every time the label
            // renders.
            @__w.Write(Dorneno.TorraDex.Common.DornenoApp.LoadString("NEWPASSWORDLABEL_TEXT"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control7() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NewPassword";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControl__control8() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NewPasswordRequired";
            @__ctrl.ControlToValidate = "NewPassword";
            @__ctrl.ValidationGroup = "ChangePassword1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The "*" child is the marker the validator shows beside the field when the check
            // fails.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control9() {
            System.Web.UI.WebControls.Label @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ConfirmNewPasswordLabel";
            @__ctrl.CssClass = "LabelStyleNoBold ShowFileMetaDataDescription";
            @__ctrl.AssociatedControlID = "ConfirmNewPassword";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control9));
            return @__ctrl;
        }
        
        private void @__Render__control9(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the confirmation caption from resources, unencoded, every time the label
            // renders.
            @__w.Write(Dorneno.TorraDex.Common.DornenoApp.LoadString("CONFIRMNEWPASSWORDLABEL_TEXT"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControl__control10() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ConfirmNewPassword";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.CssClass = "editformfield";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControl__control11() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.RequiredFieldValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.RequiredFieldValidator))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ConfirmPasswordRequired";
            @__ctrl.ControlToValidate = "ConfirmNewPassword";
            @__ctrl.ValidationGroup = "ChangePassword1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("*"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator @__BuildControl__control12() {
            System.Web.UI.WebControls.CompareValidator @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.CompareValidator)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.CompareValidator))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CompareValidator();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ConfirmPasswordCompare";
            @__ctrl.Attributes["class"] = "errorMessage";
            @__ctrl.ControlToCompare = "NewPassword";
            @__ctrl.ControlToValidate = "ConfirmNewPassword";
            // With Dynamic display the message takes no layout space until the comparison fails.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            @__ctrl.ValidationGroup = "ChangePassword1";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control12));
            return @__ctrl;
        }
        
        private void @__Render__control12(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the mismatch message from resources as the validator's content, unencoded.
            @__w.Write(Dorneno.TorraDex.Common.DornenoApp.LoadString("CONFIRMPASSWORDCOMPARE_ERRORMESSAGE"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControl__control13() {
            System.Web.UI.WebControls.Literal @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Literal();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "FailureText";
            // With view state off, a failure message shown on one postback does not come back by
            // itself on the next request.
            @__ctrl.EnableViewState = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControl__control14() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ChangePasswordImageButton";
            // The browser runs ChangePasswordImageButton_OnClientClick before it posts. The
            // function empties the tdFailureText cell, so an old error does not stay visible while
            // the new attempt is sent.
            @__ctrl.OnClientClick = "ChangePasswordImageButton_OnClientClick();";
            @__ctrl.CommandName = "ChangePassword";
            @__ctrl.ValidationGroup = "ChangePassword1";
            @__ctrl.CssClass = "button green rightbutton";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table class=\"changepasswordtable\"> \r\n          <tr>\r\n            <td>\r\n              <table border=\"0\" cellpadding=\"0\">\r\n                <tr>\r\n                  <td align=\"center\" colspan=\"2\">\r\n                    "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                </tr>\r\n                <tr class=\"editformtablerow\">\r\n                  <td width=\"350\">\r\n                    "));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                  </td>\r\n                  <td class=\"editformtablecellformfield\">\r\n                    "));
            System.Web.UI.WebControls.TextBox __ctrl3;
            __ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                </tr>\r\n                <tr class=\"editformtablerow\">\r\n                  <td>\r\n                    "));
            System.Web.UI.WebControls.Label __ctrl4;
            __ctrl4 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n                  </td>\r\n                  <td class=\"editformtablecellformfield\">\r\n                    "));
            System.Web.UI.WebControls.TextBox __ctrl5;
            __ctrl5 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl6;
            __ctrl6 = this.@__BuildControl__control8();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                </tr>\r\n                <tr class=\"editformtablerow\">\r\n                  <td>\r\n                    "));
            System.Web.UI.WebControls.Label __ctrl7;
            __ctrl7 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n                  </td>\r\n                  <td class=\"editformtablecellformfield\">\r\n                    "));
            System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.@__BuildControl__control10();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl9;
            __ctrl9 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                 \r\n                </tr>\r\n                <tr>\r\n                  <td align=\"center\" colspan=\"2\">\r\n                    "));
            System.Web.UI.WebControls.CompareValidator __ctrl10;
            __ctrl10 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(__ctrl10);
            // The id tdFailureText on this cell is looked up by
            // ChangePasswordImageButton_OnClientClick in the script written by __Render__control1.
            // Renaming it here requires the same change there.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("   \r\n                  </td>\r\n                </tr>\r\n                <tr>\r\n                  <td align=\"center\" colspan=\"2\" class=\"errorMessage\" id=\"tdFailureText\">\r\n                    "));
            System.Web.UI.WebControls.Literal __ctrl11;
            __ctrl11 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                  </td>\r\n                </tr>\r\n                <tr>\r\n                  \r\n                  <td></td>\r\n                 \r\n                  <td class=\"editformtablecellformfield\">\r\n                    "));
            System.Web.UI.WebControls.Button __ctrl12;
            __ctrl12 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                  </td>\r\n                  \r\n                  </tr>\r\n              </table>\r\n            </td>\r\n          </tr>\r\n        </table>\r\n      "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ChangePassword @__BuildControlcpwChange() {
            System.Web.UI.WebControls.ChangePassword @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.ChangePassword)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.ChangePassword))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.ChangePassword();
            }
            this.cpwChange = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ChangePasswordTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "cpwChange";
            @__ctrl.CssClass = "loginform";
            @__ctrl.CancelButtonType = System.Web.UI.WebControls.ButtonType.Image;
            @__ctrl.ChangePasswordButtonType = System.Web.UI.WebControls.ButtonType.Image;
            @__ctrl.LabelStyle.CssClass = "loginform";
            @__ctrl.TextBoxStyle.CssClass = "loginform";
            @__ctrl.HyperLinkStyle.CssClass = "loginform";
            @__ctrl.LabelStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.TitleTextStyle.CssClass = "loginpanelcaption";
            @__ctrl.SuccessTextStyle.CssClass = "loginform";
            // Each handler is removed before it is added. If this setup runs again on the same
            // instance, each event still has exactly one subscription and the handler does not
            // fire twice.
            @__ctrl.ChangingPassword -= new System.Web.UI.WebControls.LoginCancelEventHandler(((Dorneno.TorraDex.DornenoMember)(this)).cpwChange_ChangingPassword);
            @__ctrl.ChangingPassword += new System.Web.UI.WebControls.LoginCancelEventHandler(((Dorneno.TorraDex.DornenoMember)(this)).cpwChange_ChangingPassword);
            @__ctrl.CancelButtonClick -= new System.EventHandler(((Dorneno.TorraDex.DornenoMember)(this)).cpwChange_CancelButtonClick);
            @__ctrl.CancelButtonClick += new System.EventHandler(((Dorneno.TorraDex.DornenoMember)(this)).cpwChange_CancelButtonClick);
            @__ctrl.ContinueButtonClick -= new System.EventHandler(((Dorneno.TorraDex.DornenoMember)(this)).cpwChange_ContinueButtonClick);
            @__ctrl.ContinueButtonClick += new System.EventHandler(((Dorneno.TorraDex.DornenoMember)(this)).cpwChange_ContinueButtonClick);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllblMustChange() {
            System.Web.UI.WebControls.Literal @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Literal)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Literal();
            }
            this.lblMustChange = @__ctrl;
            @__ctrl.ID = "lblMustChange";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnHiddenSubmit() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            this.btnHiddenSubmit = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnHiddenSubmit";
            // Returning false cancels the button's own postback. btnHiddenSubmit_OnClientClick
            // clicks the template's change button instead, so pressing Enter runs that button's
            // validators and command.
            @__ctrl.OnClientClick = "btnHiddenSubmit_OnClientClick();return false;";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhdnAction() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            this.hdnAction = @__ctrl;
            @__ctrl.ID = "hdnAction";
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhdnReturnUrl() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.HiddenField)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.HiddenField))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.HiddenField();
            }
            this.hdnReturnUrl = @__ctrl;
            @__ctrl.ID = "hdnReturnUrl";
            @__ctrl.EnableViewState = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel @__BuildControlpnlLogin() {
            System.Web.UI.WebControls.Panel @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Panel();
            }
            this.pnlLogin = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlLogin";
            // DefaultButton makes the panel send the Enter key to btnHiddenSubmit. That button
            // must stay inside this panel and keep this ID.
            @__ctrl.DefaultButton = "btnHiddenSubmit";
            @__ctrl.CssClass = "loginpanel";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.@__BuildControldivWeakPwd();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n    "));
            System.Web.UI.WebControls.ChangePassword __ctrl2;
            __ctrl2 = this.@__BuildControlcpwChange();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div style=\"color: Red\">\r\n      "));
            System.Web.UI.WebControls.Literal __ctrl3;
            __ctrl3 = this.@__BuildControllblMustChange();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n    <div style=\"display: none\">\r\n      "));
            System.Web.UI.WebControls.Button __ctrl4;
            __ctrl4 = this.@__BuildControlbtnHiddenSubmit();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.HiddenField __ctrl5;
            __ctrl5 = this.@__BuildControlhdnAction();
            @__parser.AddParsedSubObject(__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      "));
            System.Web.UI.WebControls.HiddenField __ctrl6;
            __ctrl6 = this.@__BuildControlhdnReturnUrl();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n  "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(DornenoMember @__ctrl) {
            System.Web.UI.WebControls.Panel __ctrl1;
            __ctrl1 = this.@__BuildControlpnlLogin();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes leading markup, then the panel, then the script that links the Enter key and
            // the change button.
            @__w.Write(" \r\n  \r\n  \r\n  <br />\r\n  ");
            parameterContainer.Controls[0].RenderControl(@__w);
            // The script finds the change button by joining cpwChange's client ID with the
            // container and button IDs. With a client ID of ctl00_cpwChange, it looks for
            // ctl00_cpwChange_ChangePasswordContainerID_ChangePasswordImageButton. If no element
            // has that ID, the if guard makes Enter do nothing.
            @__w.Write("\r\n\r\n  <script type=\"text/javascript\" language=\"javascript\">\r\n    function btnHiddenSubmit_OnClientClick() {\r\n      var oChangeBtn = document.getElementById(\'");
            // ClientID is read during rendering, after the control tree is complete, so it
            // includes every naming-container prefix.
            @__w.Write(this.cpwChange.ClientID);
            @__w.Write("\' + \'_ChangePasswordContainerID_ChangePasswordImageButton\') \r\n      if (oChangeBtn)\r\n        oChangeBtn.click();\r\n    }\r\n    //> Kester SaaS/28: clear previous error message on change button click\r\n    function ChangePasswordImageButton_OnClientClick() {\r\n      var oTdFailureText = document.getElementById(\"tdFailureText\");\r\n      if (oTdFailureText)\r\n        oTdFailureText.innerHTML = \"\";\r\n    }\r\n    //< Kester SaaS/28\r\n  </script>\r\n\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
