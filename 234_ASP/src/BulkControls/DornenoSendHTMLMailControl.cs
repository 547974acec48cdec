/*
 * Builds the control tree and page output of a bulk HTML-mail user control. The tree holds a
 * hidden error label, a hidden data panel and two buttons. The panel's table has a mailing
 * dropdown, a role-selection row that hosts a nested role user control, and fields for subject,
 * reply address, reply name and link-files. The custom render method writes client script around
 * the child controls, and that script reads the fields by their ClientID values. It joins the
 * values into one pipe-separated string, opens a progress popup and calls a web service to start
 * the mailing. FrameworkInitialize starts the build, and rendering depends on the order in which
 * the children are added.
 */
namespace BulkControls {
    
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    
    
    /// <summary>
    /// The fields this class assigns (lblError, ddlMailings, txtSubject and the rest) and the
    /// BulkAction property are not declared here, so they come from the base class, whose
    /// code-behind logic works on the controls built below.
    /// </summary>
    public class DornenoSendHTMLMailControl : Dorneno.TorraDex.BulkControls.DornenoSendHTMLMailControl {
        
        /// <summary>
        /// Static, so one value is shared by every instance in the process; the first constructor
        /// call sets it to true, nothing resets it, and no other member here reads it.
        /// </summary>
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public DornenoSendHTMLMailControl() {
            // Ties this instance to the virtual path of its markup file, which ASP.NET uses to
            // resolve relative URLs and theme lookups for the control.
            this.AppRelativeVirtualPath = "~/DornenoSendHTMLMailControl.ascx";
            if ((global::BulkControls.DornenoSendHTMLMailControl.__initialized == false)) {
                global::BulkControls.DornenoSendHTMLMailControl.__initialized = true;
            }
        }
        
        /// <summary>
        /// Hard cast of the request's profile. If the site is set up with a profile type that is
        /// not DefaultProfile, reading this property throws InvalidCastException instead of
        /// returning null.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Hard cast of the running HttpApplication to the site's global application class. It
        /// throws InvalidCastException if the context holds a different application type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the error label and stores it in its field so server code and the render method
        /// can reach it later.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblError() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblError = @__ctrl;
            // The theme skin is applied before ID and Visible are set, so these explicit values
            // win over anything the skin sets for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblError";
            // Starts hidden, so the label renders no markup at all until server code sets Visible
            // to true.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the mailing dropdown. It sits in the first cell of the panel's first
        /// table row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblMailings() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblMailings = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMailings";
            return @__ctrl;
        }
        
        /// <summary>
        /// Dropdown of mailings. The client script reads the value of its selected option and sends
        /// it as the template key, the second segment of the parameter string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlMailings() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddlMailings = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlMailings";
            // Unit.Parse turns "200px" into a pixel Unit of 200, which renders as an inline width
            // style.
            @__ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("200px");
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label shown in the left cell of the role-selection row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblRoleSelectionText() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblRoleSelectionText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblRoleSelectionText";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the left cell of the role-selection row. Its whitespace literals and the label
        /// are added in markup order, so they render as whitespace, then label, then whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "LabelStyle");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblRoleSelectionText();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the nested role-selection user control in code. The render method later reads
        /// its SelectRolesDropdown and SelectedAdrAndContItems children by ClientID, so both must
        /// exist once this control is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private ASP.decosselectrolescontrol_ascx __BuildControlDornenoSelectRolesControl() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::ASP.decosselectrolescontrol_ascx @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::ASP.decosselectrolescontrol_ascx)(((System.IServiceProvider)null).GetService(typeof(global::ASP.decosselectrolescontrol_ascx))));
            }
            else {
                @__ctrl = new global::ASP.decosselectrolescontrol_ascx();
            }
            this.DornenoSelectRolesControl = @__ctrl;
            // A user control created with new has no page and has not built its own tree yet.
            // InitializeAsUserControl attaches it to this page and runs its framework
            // initialization, which LoadControl would otherwise do.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "DornenoSelectRolesControl";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the right cell of the role-selection row, which holds only the nested role
        /// control padded with whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            \r\n            "));
            global::ASP.decosselectrolescontrol_ascx @__ctrl1 = this.__BuildControlDornenoSelectRolesControl();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            \r\n          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's cell collection in display order, label cell first and selector cell
        /// second, so the caption renders to the left of the selector.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl8 = this.__BuildControl__control3();
            __ctrl.Add(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl9 = this.__BuildControl__control4();
            __ctrl.Add(@__ctrl9);
        }
        
        /// <summary>
        /// The role-selection row is a server-side HtmlTableRow with an ID and a field. Unlike the
        /// literal rows around it, server code can reach it, for example to change its visibility.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrRoleSelectionStep() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            this.trRoleSelectionStep = @__ctrl;
            @__ctrl.ID = "trRoleSelectionStep";
            this.__BuildControl__control2(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the subject text box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSubject() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSubject = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSubject";
            return @__ctrl;
        }
        
        /// <summary>
        /// Subject text box. The client script sends its value unchanged as the third segment of
        /// the parameter string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSubject() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtSubject = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtSubject";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the reply address field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSenderAddress() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSenderAddress = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSenderAddress";
            return @__ctrl;
        }
        
        /// <summary>
        /// Reply address text box. Its value becomes the fourth segment, sReplyAddress, in the
        /// client parameter string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSenderAddress() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtSenderAddress = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtSenderAddress";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the reply name field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblSenderName() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblSenderName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSenderName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Reply name text box. Its value becomes the fifth segment, sReplyName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtSenderName() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtSenderName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtSenderName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the link-files checkbox.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblLinkFiles() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.lblLinkFiles = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblLinkFiles";
            return @__ctrl;
        }
        
        /// <summary>
        /// The script reads this checkbox's checked state. JavaScript string concatenation turns it
        /// into the text "true" or "false" in the sixth segment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox __BuildControlchkLinkFiles() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkLinkFiles = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkLinkFiles";
            return @__ctrl;
        }
        
        /// <summary>
        /// The panel wraps the whole input table and starts hidden, so none of the fields render
        /// until server code makes it visible. The error label outside it can still be shown on its
        /// own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpnlData() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Panel();
            }
            this.pnlData = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlData";
            @__ctrl.Visible = false;
            // Static HTML is added as LiteralControl children between the server controls. The
            // order of these AddParsedSubObject calls is the exact order in which the table markup
            // and controls are written out.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the wrapper div, the table and the first row's caption cell; the closing tags
            // come in later literals, so every literal must stay paired with its neighbours.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n      <table style=\"text-align: left; vertical-align: top;width: 100%;height: 100%;\">\r\n        <tr>\r\n          <td class=\"LabelStyle\">\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.__BuildControllblMailings();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td>\r\n            "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl2 = this.__BuildControlddlMailings();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        \r\n        "));
            // The role row is added as a server control between the mailing row and the subject
            // row, so it renders as the table's second row.
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3 = this.__BuildControltrRoleSelectionStep();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        \r\n        <tr>\r\n          <td class=\"LabelStyle\">\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl4 = this.__BuildControllblSubject();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td>\r\n            "));
            global::System.Web.UI.WebControls.TextBox @__ctrl5 = this.__BuildControltxtSubject();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td class=\"LabelStyle\">\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl6 = this.__BuildControllblSenderAddress();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td>\r\n            "));
            global::System.Web.UI.WebControls.TextBox @__ctrl7 = this.__BuildControltxtSenderAddress();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td class=\"LabelStyle\">\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl8 = this.__BuildControllblSenderName();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td>\r\n            "));
            global::System.Web.UI.WebControls.TextBox @__ctrl9 = this.__BuildControltxtSenderName();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td class=\"LabelStyle\">\r\n            "));
            global::System.Web.UI.WebControls.Label @__ctrl10 = this.__BuildControllblLinkFiles();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td>\r\n            "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl11 = this.__BuildControlchkLinkFiles();
            @__parser.AddParsedSubObject(@__ctrl11);
            // Closes the last row, the table and the wrapper div that the first literal opened.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n      </table>\r\n    </div>\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Outer div holding the error label and the data panel. Its ClientID is written into the
        /// second script block as the global variable main.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivMain() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divMain = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "editformgridemail");
            @__ctrl.ID = "divMain";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100%;text-align: left;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            // The error label is added before the panel, so any error message renders above the
            // input table.
            global::System.Web.UI.WebControls.Label @__ctrl11 = this.__BuildControllblError();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.WebControls.Panel @__ctrl12 = this.__BuildControlpnlData();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Preview button. The client handler calls GenerateMailing(true) and then returns false,
        /// which cancels the form submit, so no server-side click event fires.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnPreview() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnPreview = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnPreview";
            @__ctrl.OnClientClick = "javascript:{GenerateMailing(true);return false;}";
            @__ctrl.CssClass = "button blue";
            return @__ctrl;
        }
        
        /// <summary>
        /// Send button. It runs the same client function with bPreview false, which leads to the
        /// button-disabling or window-closing branch at the end of the script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnSendMailing() {
            global::System.IServiceProvider activator = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((activator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnSendMailing = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSendMailing";
            @__ctrl.OnClientClick = "javascript:{GenerateMailing(false); return false;}";
            @__ctrl.CssClass = "button green";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds exactly three children in a fixed order: divMain at index 0, the preview button at
        /// 1 and the send button at 2. The render method fetches them by these indexes, so changing
        /// the order swaps what renders where.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::BulkControls.DornenoSendHTMLMailControl __ctrl) {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.__BuildControldivMain();
            __ctrl.Controls.Add(@__ctrl2);
            System.Web.UI.WebControls.Button @__ctrl13 = this.__BuildControlbtnPreview();
            __ctrl.Controls.Add(@__ctrl13);
            System.Web.UI.WebControls.Button @__ctrl14 = this.__BuildControlbtnSendMailing();
            __ctrl.Controls.Add(@__ctrl14);
            // Replaces the default rendering of the child collection with the method below, which
            // writes script and wrapper markup between the children.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        // Generate the method that processes the output in this user control.
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n   \r\n  //<<DDWE/6509[Rem]-Alex\r\n  function GenerateMailing(bPreview) {\r\n  var sItemKey = QueryStringValue(\"I\");\r\n  var sTemplateKey = (document.getElementById(\'");
            __w.Write(this.ddlMailings.ClientID);
            __w.Write("\').options[document.getElementById(\'");
            __w.Write(this.ddlMailings.ClientID);
            __w.Write("\').selectedIndex]).value;\r\n  var sSubject = (document.getElementById(\'");
            __w.Write(this.txtSubject.ClientID);
            __w.Write("\')).value;\r\n  var sReplyAddress = (document.getElementById(\'");
            __w.Write(this.txtSenderAddress.ClientID);
            __w.Write("\')).value;\r\n  var sReplyName = (document.getElementById(\'");
            __w.Write(this.txtSenderName.ClientID);
            __w.Write("\')).value;\r\n  var bLinkFiles = (document.getElementById(\'");
            __w.Write(this.chkLinkFiles.ClientID);
            __w.Write("\')).checked;\r\n  var sSelectedRoleKey = getSelectedRoleKey(); //DDWE/6509[04]-Kim\r\n  var sSelectedAddressContacts = \'\';//DDWE/6509[Rem]-Alex\r\n  //>> DDWE/5660-Sam\r\n  var sBulkAction = \'");
            // BulkAction is written straight into a single-quoted JavaScript string literal, so
            // its text becomes part of the script as it stands.
            __w.Write(this.BulkAction);
            // If the action is CLAIMDELIVERIES in any case, '|' plus the selected keys is added to
            // it, so those keys arrive as an extra segment right after the action name. A role key
            // of '<Selection>' is replaced by the selected address contacts, and the role key is
            // emptied. The ten values are joined in a fixed order: item, template, subject, reply
            // address, reply name, link files, preview, action, role, contacts. For example, a
            // preview with no contact selection gives "...|true|true|SENDMAIL|R1|". After the web
            // service starts the action, a non-preview run disables the buttons on WebKit and IE
            // browsers and closes the window on others.
            __w.Write("\';  //NB Issue/1899\r\n  if (sBulkAction.toUpperCase() == \'CLAIMDELIVERIES\')\r\n    sBulkAction = sBulkAction + \'|\' + GetSelectedKeys();\r\n  //<< DDWE/5660-Sam  \r\n  //>>DDWE/6509[Rem]-Alex\r\n  if (sSelectedRoleKey == \'<Selection>\') {\r\n    sSelectedAddressContacts = getSelectedAddressContacts();\r\n    sSelectedRoleKey = \'\';\r\n  }\r\n  var sParameters = sItemKey + \'|\' + sTemplateKey + \'|\' + sSubject + \'|\' + sReplyAddress + \'|\' + sReplyName + \'|\' + bLinkFiles + \'|\' + bPreview + \'|\' + sBulkAction + \'|\' + sSelectedRoleKey + \'|\' + sSelectedAddressContacts; //DDWE/5660-Sam //DDWE/6509[04]-Kim\r\n  //<<DDWE/6509[Rem]-Alex\r\n\r\n  //>> DWNET/713-Sam    \r\n  var sUrl = \'DornenoProgressWindow.aspx?I=\' + sItemKey;\r\n  var oWindow = showpopup(sUrl, \'\', 1 / 3, 1 / 3, \'toolbar=no,directories=no,status=no,menubar=no,scrolling=no,status=no,width=400,height=140\', false);\r\n  var userContext = null;\r\n  if (oWindow) userContext = { Window: oWindow };\r\n  Dorneno.TorraDex.WebServices.BackgroundService.WebSvcStartBulkAction(\'SENDHTMLMAILING\', sItemKey, sParameters, SucceededBackgroundCallback, SucceededBackgroundCallback, userContext); // DDWE/5515 - Max // Jo web/6150\r\n  //<< DWNET/713-Sam\r\n  //> Jo web/6150: closing the window crashes webservice engine on Google Chrome\r\n  if (!bPreview) {\r\n    if (IsWebkitBrowser() || IsIEBrowser()) { // DDWE/6989-Ray\r\n      var aButtons = document.getElementsByTagName(\"button\");\r\n      for (var i = 0; i < aButtons.length; i++)\r\n        aButtons[i].disabled = true;\r\n    } else\r\n      window.close();  // DDWE/5660-Sam\r\n  }\r\n  //< Jo web/6150\r\n}\r\n\r\n</script>\r\n");
            // divMain, the first child added in the tree builder, is rendered right after the
            // first script so the form appears below the function definition.
            parameterContainer.Controls[0].RenderControl(__w);
            // Both buttons are wrapped in a bottomright div. Index 1 is the preview button and
            // index 2 is the send button, so preview renders first.
            __w.Write("\r\n\r\n<div class=\"bottomright\">\r\n  ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n  ");
            parameterContainer.Controls[2].RenderControl(__w);
            // The second script block stores the main div, the nested role dropdown and the hidden
            // field of selected address and contact keys in page-level variables, using the
            // ClientID values of these server controls.
            __w.Write("\r\n</div>\r\n\r\n<script type=\"text/javascript\" language=\"javascript\">\t\r\n\tvar main = document.getElementById(\'");
            __w.Write(this.divMain.ClientID);
            __w.Write("\');\r\n\tvar oRoleDropdown = document.getElementById(\'");
            __w.Write(this.DornenoSelectRolesControl.SelectRolesDropdown.ClientID);
            __w.Write("\') //DDWE/6509[Rem]-Alex\r\n  var sSelectedKeys = GetValueFromHiddenVar(\'");
            __w.Write(this.DornenoSelectRolesControl.SelectedAdrAndContItems.ClientID);
            // These variables are set before the external script include that follows, so the
            // included script finds them defined when the browser runs it in document order.
            __w.Write("\'); \r\n\t</script>\r\n<script type=\"text/javascript\" src=\"Dorneno.TorraDex.Javascript.ascx.decossendhtmlmailcontrol.js.axd?v=24.11.632.37598\"></script>\r\n\r\n");
        }
        
        /// <summary>
        /// Runs base initialization first, then builds the whole child tree. The controls therefore
        /// exist before the Init phase, when view state and postback data are mapped to them by ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
