/*
 * Builds and renders a form for sending a signing request: recipient and CC fields with
 * autocomplete, a file-selection link, option checkboxes, a remarks editor and send/cancel
 * buttons, all inside the master page's MainContent region. FrameworkInitialize runs the tree
 * builder, which registers a content template. When that template is instantiated, each
 * __BuildControl method creates one control, stores it in the inherited field of the same name so
 * the base page class works on the same instance, and adds it to its parent in markup order.
 * Render delegates then write the static HTML around those children by index, so each parent's add
 * order and its Controls[n] reads must stay in step. The closing script block passes client IDs
 * and server-side strings to an external script.
 */
namespace ASP {
    using System;
    using System.IO;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    
    
    /// <summary>
    /// IRequiresSessionState gives this handler read and write access to session state during the
    /// request. IHttpHandler lets the runtime send requests for SubmitSigningRequest.aspx straight
    /// to this class, whose behaviour and event handlers come from the base page class.
    /// </summary>
    public class submitsigningrequest_aspx : global::Dorneno.SydaFen.SubmitSigningRequest, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so all instances of the page share it. It is set once the dependency list below
        /// has been built, and later constructions skip that work.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped list of files this page is compiled from. It is filled on the first
        /// construction and attached to every instance in FrameworkInitialize, so a change to
        /// either file causes the page to be rebuilt.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public submitsigningrequest_aspx() {
            // Set before anything else so that app-relative and relative URLs used later, such as
            // "images/..." sources and the "~/Webservices/..." paths, resolve against this page's
            // location.
            this.AppRelativeVirtualPath = "~/SubmitSigningRequest.aspx";
            // Only the first instance builds the dependency list. Every later instance reuses the
            // cached object in __fileDependencies.
            if ((submitsigningrequest_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/SubmitSigningRequest.aspx";
                // The editor user control is listed because HtmlEditor1 is built from it, so an
                // edit to that .ascx also invalidates this page.
                dependencies[1] = "~/DornenoHTMLEditor.ascx";
                submitsigningrequest_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                submitsigningrequest_aspx.@__initialized = true;
            }
        }

        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // Casts the request's profile to DefaultProfile. A profile object of an unrelated
                // type would make this cast throw InvalidCastException.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                // Gives typed access to the application object for this request, cast to the
                // application class defined in global.asax.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static T CreateControl<T>() where T : new() {
            // The activator is set to null, so the branch below is not taken and every control is
            // created through its parameterless constructor on the last line.
            System.IServiceProvider activator;
            activator = ((System.IServiceProvider)null);
            if ((activator != null)) {
                return ((T)(((System.IServiceProvider)null).GetService(typeof(T))));
            }
            return new T();
        }
        
        // Build a control tree.
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfSelectedFiles() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.HiddenField>();
            // The new control is stored in the inherited field before any property is set. Code in
            // the base class that reads hfSelectedFiles therefore sees the same instance that is
            // rendered and posted back.
            this.hfSelectedFiles = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfSelectedFiles";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfSelectedChangedFileNames() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.HiddenField>();
            this.hfSelectedChangedFileNames = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfSelectedChangedFileNames";
            // Starts with an empty value so the hidden input renders with an empty value
            // attribute. The client script reads this field through the hfField variable.
            @__ctrl.Value = "";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfVisibleRows() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.HiddenField>();
            this.hfVisibleRows = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfVisibleRows";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfLastError() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.HiddenField>();
            this.hfLastError = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfLastError";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference @__BuildControl__control3() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            // Each ServiceReference added to the script manager makes it emit a client-side proxy,
            // so page script can call this web service directly. The second reference below does
            // the same for the autocomplete service.
            @__ctrl.Path = "~/Webservices/BackgroundService.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ServiceReference @__BuildControl__control4() {
            System.Web.UI.ServiceReference @__ctrl;
            @__ctrl = new System.Web.UI.ServiceReference();
            @__ctrl.Path = "~/WebServices/AutoCompleteServices.asmx";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.ServiceReferenceCollection @__ctrl) {
            System.Web.UI.ServiceReference @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.ServiceReference @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::Dorneno.TorraDex.DornenoScriptManager @__BuildControlScriptManager() {
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl;
            @__ctrl = CreateControl<global::Dorneno.TorraDex.DornenoScriptManager>();
            this.ScriptManager = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Applies the skin for this control type from the page theme, which the tree builder
            // sets. It is called before ID and the other properties so that values set here take
            // precedence over the skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ScriptManager";
            // Services can only be filled once the script manager exists, which is why this call
            // comes after the manager has been created and given its ID.
            this.@__BuildControl__control2(@__ctrl.Services);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllitSign_EmailTo() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Literal>();
            this.litSign_EmailTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "litSign_EmailTo";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkSign_IWantToSign() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.CheckBox>();
            this.chkSign_IWantToSign = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkSign_IWantToSign";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "checkbox");
            @__ctrl.Text = "I want to sign this";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtMail_EmailTo_Value() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.TextBox>();
            this.txtMail_EmailTo_Value = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "EditFieldKeyDown(this,event)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "EditFieldKeyUp(this,event)");
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.CssClass = "editformfield disableclearinput";
            @__ctrl.ID = "txtMail_EmailTo_Value";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.AutoCompleteExtender @__BuildControlaceEmailTo() {
            AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            @__ctrl = CreateControl<AjaxControlToolkit.AutoCompleteExtender>();
            this.aceEmailTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "aceEmailTo";
            // TargetControlID must match the ID of the To text box exactly. Renaming either one
            // without the other leaves the extender with no control to attach to.
            @__ctrl.TargetControlID = "txtMail_EmailTo_Value";
            // ContextKey is sent to the completion service with each lookup, so one service can
            // tell the To field ("SIGNERS") apart from the CC field ("EMAIL_CC").
            @__ctrl.ContextKey = "SIGNERS";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlcmbDropdownTo() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.HtmlControls.HtmlImage>();
            this.cmbDropdownTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "cmbDropdownTo";
            @__ctrl.Src = "images/editform/combobtn.gif";
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllitSign_Files() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Literal>();
            this.litSign_Files = @__ctrl;
            @__ctrl.ID = "litSign_Files";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // This cell has no render delegate, so its children render in the order they were
            // added: the opening literal, litSign_Files, then the closing "</b>" markup.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                <b>"));
            System.Web.UI.WebControls.Literal @__ctrl1;
            @__ctrl1 = this.@__BuildControllitSign_Files();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n              "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllitSign_SelectFile() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Literal>();
            this.litSign_SelectFile = @__ctrl;
            @__ctrl.ID = "litSign_SelectFile";
            // Starts hidden. While Visible stays false, RenderControl writes nothing for it, so
            // the anchor rendered in __Render__control7 gets no text from this literal.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMail_FileCount() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Label>();
            this.lblMail_FileCount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMail_FileCount";
            @__ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "color:gray;font-size: 14px;");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // Only the two server controls are added as children. The surrounding markup is
            // written by __Render__control7 because the cell contains the SelectFileURL
            // expression, which has to be evaluated at render time.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.WebControls.Literal @__ctrl1;
            @__ctrl1 = this.@__BuildControllitSign_SelectFile();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControllblMail_FileCount();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Setting a render delegate replaces the cell's default child rendering. From now on
            // only __Render__control7 decides what appears between the <td> tags.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control7));
            return @__ctrl;
        }
        
        /// <summary>
        /// Renders the file-selection link by position. Controls[0] is litSign_SelectFile and
        /// Controls[1] is lblMail_FileCount, matching the add order in __BuildControl__control7.
        /// Inserting another child there would shift both indices.
        /// </summary>
        private void @__Render__control7(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("                                      \r\n                <table cellpadding=\"0\" cellspacing=\"0\" border" +
                    "=\"0\"> \r\n                  <tr>\r\n                    <td><a href=\"#\" onclick=\"");
            // The value of SelectFileURL is written into the anchor's onclick attribute, so the
            // link runs it as client script. href="#" only gives the anchor a target.
            @__w.Write(this.SelectFileURL);
            @__w.Write("\" style=\"color:#0AA5C3;font-size: 14px;\">");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("</a> ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("</td>\r\n                  </tr>\r\n               </table>                                  \r\n     " +
                    "         ");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrFileSelection() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.trFileSelection = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trFileSelection";
            // The cells are added through Cells rather than AddParsedSubObject because
            // HtmlTableRow only accepts table cells as children.
            this.@__BuildControl__control5(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // An empty first cell puts the checkbox in the second column, under the field column
            // of the rows above.
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkSendAsDraft() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.CheckBox>();
            this.chkSendAsDraft = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkSendAsDraft";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "checkbox");
            // The Text is rendered as the checkbox's label. Setting it here means any Text value
            // from the theme skin is overridden.
            @__ctrl.Text = "Edit before signing";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlchkSendAsDraft();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrTransactionType() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.trTransactionType = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trTransactionType";
            // The whole row starts hidden, so neither the empty cell nor the draft checkbox
            // renders unless the base class sets Visible to true. The row still occupies index 11
            // in __RenderContent1.
            @__ctrl.Visible = false;
            this.@__BuildControl__control8(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkSignInOrder() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.CheckBox>();
            this.chkSignInOrder = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkSignInOrder";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "checkbox");
            @__ctrl.Text = "Send signing request in order";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlchkSignInOrder();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrSignInOrder() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.trSignInOrder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trSignInOrder";
            // This row also starts hidden. While it stays hidden, its checkbox renders nothing and
            // index 12 in __RenderContent1 produces no output.
            @__ctrl.Visible = false;
            this.@__BuildControl__control11(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The label cell of the audit row holds only whitespace, so the checkbox in the second
            // cell lines up with the field column.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkSign_SeparateAuditFile() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.CheckBox>();
            this.chkSign_SeparateAuditFile = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkSign_SeparateAuditFile";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "checkbox");
            @__ctrl.Text = "Save audit file separately";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                                      \r\n                 "));
            System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControlchkSign_SeparateAuditFile();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("                              \r\n              "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrSigningAuditFile() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.trSigningAuditFile = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trSigningAuditFile";
            // Hidden at first, like the other option rows. It renders through index 13 in
            // __RenderContent1 once it is made visible.
            @__ctrl.Visible = false;
            this.@__BuildControl__control14(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllitSign_Cc() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Literal>();
            this.litSign_Cc = @__ctrl;
            @__ctrl.ID = "litSign_Cc";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control18() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            // VAlign top and a width of 250 match the To label cell that __RenderContent1 writes
            // as static markup, so the labels in both rows line up.
            @__ctrl.VAlign = "top";
            @__ctrl.Width = "250";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <b>"));
            System.Web.UI.WebControls.Literal @__ctrl1;
            @__ctrl1 = this.@__BuildControllitSign_Cc();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n              "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtMail_Cc_Value() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.TextBox>();
            this.txtMail_Cc_Value = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "EditFieldKeyDown(this,event)");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeyup", "EditFieldKeyUp(this,event)");
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ID = "txtMail_Cc_Value";
            @__ctrl.CssClass = "editformfield disableclearinput";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlImage @__BuildControlcmbDropdownCC() {
            System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.HtmlControls.HtmlImage>();
            this.cmbDropdownCC = @__ctrl;
            @__ctrl.ID = "cmbDropdownCC";
            @__ctrl.Src = "images/editform/combobtn.gif";
            @__ctrl.Alt = "";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.AutoCompleteExtender @__BuildControlaceEmailCC() {
            AjaxControlToolkit.AutoCompleteExtender @__ctrl;
            @__ctrl = CreateControl<AjaxControlToolkit.AutoCompleteExtender>();
            this.aceEmailCC = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "aceEmailCC";
            @__ctrl.TargetControlID = "txtMail_Cc_Value";
            @__ctrl.ContextKey = "EMAIL_CC";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // NoWrap keeps the text box and the dropdown image on one line inside the nested
            // table.
            @__ctrl.NoWrap = true;
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The nested table puts the text box in a full-width cell and the dropdown image in
            // the next cell. The extender adds no visible element of its own, so it can sit after
            // the image.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <table border=\'0\' cellspacing=\'0\' cellpadding=\'0\' width=\'100%\'><tr><td>\r\n   " +
                    "             "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtMail_Cc_Value();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n                </td><td>"));
            System.Web.UI.HtmlControls.HtmlImage @__ctrl2;
            @__ctrl2 = this.@__BuildControlcmbDropdownCC();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            AjaxControlToolkit.AutoCompleteExtender @__ctrl3;
            @__ctrl3 = this.@__BuildControlaceEmailCC();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr></table>\r\n              "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlCCTR() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.HtmlControls.HtmlTableRow>();
            this.CCTR = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "CCTR";
            // CCTR is a server control so that its ClientID can be handed to script as
            // cctrclientID, which gives client code a handle on the whole CC row.
            this.@__BuildControl__control17(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllitSign_Remarks() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Literal>();
            this.litSign_Remarks = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "litSign_Remarks";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DornenoHtmlEditor @__BuildControlHtmlEditor1() {
            DornenoHtmlEditor @__ctrl;
            @__ctrl = CreateControl<DornenoHtmlEditor>();
            this.HtmlEditor1 = @__ctrl;
            // The editor is created with its constructor rather than loaded from its .ascx. This
            // call attaches it to the page so it goes through the normal user-control setup before
            // it is added to the tree.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "HtmlEditor1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSign_SendEmail() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Button>();
            this.btnSign_SendEmail = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSign_SendEmail";
            @__ctrl.Text = "Send request";
            // The value returned by ValidateForm decides whether the postback happens. If it
            // returns false, the browser stays on the page and the server Click handler does not
            // run.
            @__ctrl.OnClientClick = "return ValidateForm(this)";
            @__ctrl.CssClass = "subtitlegreen";
            // The handler is removed before it is added, so it is attached exactly once even if
            // this builder runs again on the same instance. The handler is defined on the base
            // page class.
            @__ctrl.Click -= new System.EventHandler(base.btnSign_SendEmail_Click);
            @__ctrl.Click += new System.EventHandler(base.btnSign_SendEmail_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSign_Cancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = CreateControl<System.Web.UI.WebControls.Button>();
            this.btnSign_Cancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSign_Cancel";
            @__ctrl.Text = "Cancel";
            // Returning the result of CloseWindow lets the client cancel the postback. The button
            // also starts hidden, so it renders nothing until the base class shows it.
            @__ctrl.OnClientClick = "return CloseWindow()";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.WebControls.HiddenField @__ctrl1;
            @__ctrl1 = this.@__BuildControlhfSelectedFiles();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.HiddenField @__ctrl2;
            @__ctrl2 = this.@__BuildControlhfSelectedChangedFileNames();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.HiddenField @__ctrl3;
            @__ctrl3 = this.@__BuildControlhfVisibleRows();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.HiddenField @__ctrl4;
            @__ctrl4 = this.@__BuildControlhfLastError();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::Dorneno.TorraDex.DornenoScriptManager @__ctrl5;
            @__ctrl5 = this.@__BuildControlScriptManager();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.Literal @__ctrl6;
            @__ctrl6 = this.@__BuildControllitSign_EmailTo();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.CheckBox @__ctrl7;
            @__ctrl7 = this.@__BuildControlchkSign_IWantToSign();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControltxtMail_EmailTo_Value();
            @__parser.AddParsedSubObject(@__ctrl8);
            AjaxControlToolkit.AutoCompleteExtender @__ctrl9;
            @__ctrl9 = this.@__BuildControlaceEmailTo();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlImage @__ctrl10;
            @__ctrl10 = this.@__BuildControlcmbDropdownTo();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl11;
            @__ctrl11 = this.@__BuildControltrFileSelection();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl12;
            @__ctrl12 = this.@__BuildControltrTransactionType();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl13;
            @__ctrl13 = this.@__BuildControltrSignInOrder();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl14;
            @__ctrl14 = this.@__BuildControltrSigningAuditFile();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl15;
            @__ctrl15 = this.@__BuildControlCCTR();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.WebControls.Literal @__ctrl16;
            @__ctrl16 = this.@__BuildControllitSign_Remarks();
            @__parser.AddParsedSubObject(@__ctrl16);
            DornenoHtmlEditor @__ctrl17;
            @__ctrl17 = this.@__BuildControlHtmlEditor1();
            @__parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.WebControls.Button @__ctrl18;
            @__ctrl18 = this.@__BuildControlbtnSign_SendEmail();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.WebControls.Button @__ctrl19;
            @__ctrl19 = this.@__BuildControlbtnSign_Cancel();
            @__parser.AddParsedSubObject(@__ctrl19);
            // From this point the content container renders through __RenderContent1, which writes
            // all of the static markup between the children.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n     \r\n    ");
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n    ");
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n    ");
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n    ");
            parameterContainer.Controls[3].RenderControl(@__w);
            @__w.Write("\r\n    ");
            parameterContainer.Controls[4].RenderControl(@__w);
            @__w.Write("\r\n    <div style=\"margin:10px\"> \r\n    <table ID=\"tblMail\" style=\"text-align:left; width:100%;\">    \r\n" +
                    "      <tr>\r\n        <td>\r\n          <table ID=\"tblMailHeader\" border='0' cellpadding='0' cellspacing='0' width='100%'>\r\n" +
                    "            <tr>\r\n              <td class=\"LabelStyle\" valign=\"top\" stype=\"padding-top: 0px !important\" width=\"250\">\r\n" +
                    "                <b>");
            parameterContainer.Controls[5].RenderControl(@__w);
            @__w.Write("</b>\r\n              </td>\r\n              <td>\r\n\t\t\t          <table ID=\"tblEmailTo\" border='0' cellspacing='0' cellpadding='0' width='100%'>\r\n" +
                    "                  <tr><td>");
            parameterContainer.Controls[6].RenderControl(@__w);
            @__w.Write("</td></tr>\r\n                  <tr><td>\r\n                    ");
            parameterContainer.Controls[7].RenderControl(@__w);
            @__w.Write(" \r\n                    ");
            parameterContainer.Controls[8].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t            </td><td>\r\n                    ");
            parameterContainer.Controls[9].RenderControl(@__w);
            @__w.Write("\r\n\t\t\t            </td><td>\r\n\t\t\t            </td></tr>\r\n\t\t\t          </table>\r\n              </td>\r\n" +
                    "            </tr>\r\n            <tr id=\"trSignInfoMsg\">\r\n              <td>&nbsp;</td>\r\n" +
                    "              <td class=\"LabelStyle\"><img id=\"imgSignInfoMsg\" src=\"images/notificon_info.png\" /><label id=\"litSignInfoMsg\">");
            // InfoMessage is written as the text of the info label under the recipient field.
            @__w.Write(this.InfoMessage);
            @__w.Write("</label></td>\r\n            </tr>  \r\n            ");
            // Controls[10] to [12] are the file-selection, transaction-type and sign-in-order
            // rows. They sit directly inside tblMailHeader because each one renders its own <tr>.
            parameterContainer.Controls[10].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[11].RenderControl(@__w);
            @__w.Write("\r\n            \r\n            ");
            parameterContainer.Controls[12].RenderControl(@__w);
            @__w.Write("\r\n            \r\n            <tr id=\"trEmailSizeError\">\r\n              <td>&nbsp;</td>\r\n              <td class=" +
                    "\"LabelStyle\"><img id=\"imgMail_MaxSize_Error\" src=\"images/notificon_info.png\" width=\"16" +
                    "\" height=\"16\"/><label id=\"litSign_MaxSize_Error\" visible=\"false\">");
            // The size error text is always written into the markup. visible="false" is a plain
            // HTML attribute here and is not processed on the server.
            @__w.Write(this.MaxEmailSizeErrorMessage);
            @__w.Write("</label></td>\r\n            </tr>  \r\n            ");
            // Controls[13] is the audit-file row and Controls[14] is the CC row, the last two rows
            // of the header table.
            parameterContainer.Controls[13].RenderControl(@__w);
            @__w.Write("\r\n            ");
            parameterContainer.Controls[14].RenderControl(@__w);
            @__w.Write("\r\n          </table>\r\n        </td>\r\n      </tr>\r\n\r\n      <tr>\r\n        <td style=\"height:5px;" +
                    "\"></td>\r\n      </tr>  \r\n      <tr>\r\n        <td class=\"LabelStyle\">\r\n          <b>");
            // Controls[15] is the remarks caption literal. It is followed by the editor at index
            // 16 inside tdMailBody.
            parameterContainer.Controls[15].RenderControl(@__w);
            @__w.Write("</b>\r\n        </td>\r\n      </tr>\r\n      <tr>\r\n        <td ID=\"tdMailBody\"> \r\n" +
                    "          <table ID=\"tblMailBody\" border='0' cellpadding='0' cellspacing='0' width='100%'> \r\n" +
                    "            <tr>\r\n              <td>                                \r\n                ");
            parameterContainer.Controls[16].RenderControl(@__w);
            @__w.Write("\r\n              </td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n      \r\n      \r\n" +
                    "    </table>\r\n      \r\n      <div id=\"divBottom\" class=\"row\" >\r\n        <div class=\"pendingitempopupfooter\" >  \r\n" +
                    "          ");
            // Controls[17] is the send button inside the footer div. Controls[18], the cancel
            // button, is rendered just after that div.
            parameterContainer.Controls[17].RenderControl(@__w);
            @__w.Write(" \r\n        </div> \r\n        ");
            parameterContainer.Controls[18].RenderControl(@__w);
            @__w.Write(" \r\n      </div> \r\n      \r\n    </div>\r\n<script type=\"text/javascript\">\r\n  var iMaxEmailSiz" +
                    "e = ");
            // From here the script block copies server values into global client variables.
            // MaxEmailSize is written unquoted, so it has to produce a valid script number.
            @__w.Write(this.MaxEmailSize);
            @__w.Write("; \r\n  var oFileSize = document.getElementById(\'");
            // Client IDs are read at render time because the content container adds its naming
            // prefix to the IDs. A hard-coded "lblMail_FileCount" would not match the rendered
            // element id.
            @__w.Write(this.lblMail_FileCount.ClientID);
            @__w.Write("\');\r\n  var sEditorClientID = \'");
            @__w.Write(this.EditorClientID);
            @__w.Write("\';\r\n  var hfField = document.getElementById(\'");
            @__w.Write(this.hfSelectedChangedFileNames.ClientID);
            @__w.Write("\');\r\n  var hfFilesFieldDropDownOption = null;\r\n  var hfFieldSelectedFiles = docu" +
                    "ment.getElementById(\'");
            @__w.Write(this.hfSelectedFiles.ClientID);
            @__w.Write("\');\r\n  var sEmailtovalue = document.getElementById(\'");
            @__w.Write(this.txtMail_EmailTo_Value.ClientID);
            @__w.Write("\');\r\n  var oEditor = document.getElementById(\'");
            // CKClientID is a property of the editor user control and gives the client id of its
            // inner editor element.
            @__w.Write(this.HtmlEditor1.CKClientID);
            @__w.Write("\');\r\n  var sControlXml = \'");
            // ControlXml and the message strings that follow are written inside single quotes, so
            // a single quote or a line break in any of them would end the script string early.
            @__w.Write(this.ControlXml);
            @__w.Write("\'; \r\n  var sValidationError = \'");
            @__w.Write(this.ValidationError);
            @__w.Write("\';\r\n  var sFilesValidationError = \'");
            @__w.Write(this.FilesValidationError);
            @__w.Write("\';\r\n  var cctrclientID = \'");
            @__w.Write(this.CCTR.ClientID);
            @__w.Write("\';\r\n  var hfVisible = document.getElementById(\'");
            @__w.Write(this.hfVisibleRows.ClientID);
            @__w.Write("\');\r\n  var busytext = \'");
            @__w.Write(this.BusyText);
            @__w.Write("\';\r\n  var sMaxemailsizeerrmsg = \'");
            @__w.Write(this.MaxEmailSizeSendErrorMessage);
            @__w.Write("\';\r\n  var oFileCount = document.getElementById(\'");
            @__w.Write(this.lblMail_FileCount.ClientID);
            @__w.Write("\');\r\n  var sCommonlang = \'");
            // The current user's language code is passed to the client script as sCommonlang.
            @__w.Write(global::Dorneno.TorraDex.Common.DornenoApp.User.Language);
            @__w.Write("\';\r\n  var filenoun = \'");
            @__w.Write(this.FilesNoun);
            @__w.Write("\';\r\n  var chkMe = document.getElementById(\'");
            @__w.Write(this.chkSign_IWantToSign.ClientID);
            // The external script is loaded after the variables block, so by the time it runs it
            // can read every variable defined above.
            @__w.Write("\');\r\n   \r\n</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javasc" +
                    "ript.aspx.decossendemail.js.axd?v=24.11.632.37598\"></script>\r\n\t");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(submitsigningrequest_aspx @__ctrl) {
            // View state, event validation and the view state MAC check are all turned off for
            // this page, so posted values are processed without those checks.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewStateMac = false;
            // The theme is set before any control is built, so the ApplyStyleSheetSkin calls in
            // the builders find the page theme.
            @__ctrl.Theme = "Dorneno";
            // Culture is initialized before the content template and literals are registered, so
            // the rest of page processing runs under the chosen culture.
            this.InitializeCulture();
            // "MainContent" must match a content placeholder ID in the master page. The template
            // is not run here; __BuildControlContent1 runs later, when the master instantiates
            // that placeholder.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The only direct child of the page is a line-break literal. Everything visible comes
            // from the content template, because a page with a master page renders only through
            // its content regions.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call comes first so the page is fully set up by the framework before the
            // control tree is added to it.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the dependency list cached by the first constructor, so each instance
            // reports the same source files.
            this.AddWrappedFileDependencies(submitsigningrequest_aspx.@__fileDependencies);
            // Reflection with a null-conditional sets ValidateRequestMode to the enum member with
            // value 1 when the running framework's Control type has that property, and does
            // nothing when the property is absent.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value that the framework uses as this page type's hash, so it stays
            // the same across requests and instances.
            return 245378682;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Request handling is left entirely to the base page pipeline. The override exists
            // only so this class implements IHttpHandler.
            base.ProcessRequest(context);
        }
    }
}
