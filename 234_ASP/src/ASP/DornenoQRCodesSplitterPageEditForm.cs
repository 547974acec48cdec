/*
 * Builds the control tree of an edit form for a QR splitter page and renders it with its client
 * script. FrameworkInitialize calls __BuildControlTree, which adds a full-width panel and a div.
 * The div holds a table of labels, two drop-downs, two checkbox lists with link and unlink
 * buttons, a nested EditForm, the generate and close buttons and a message label. Each builder
 * stores its control in the matching field declared by the base class, so base-class code works on
 * the same instances. A render delegate then writes script blocks around the two children, filling
 * in the client IDs of the nested form, the hidden close button and the div. The script routes the
 * generate and close buttons through SaveDefaultValues, and sends link selections to a web
 * service, reloading the page when that call succeeds.
 */
namespace ASP {
    using System;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.Util;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// Derives from the form class that declares the control fields and the two unlink click
    /// handlers used below. This class only creates, configures and lays out those controls, and
    /// writes the surrounding markup and script.
    /// </summary>
    public class DornenoQRCodesSplitterPageEditForm : global::Dorneno.TorraDex.DornenoQRCodesSplitterPageEditForm {
        
        private static bool @__initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoQRCodesSplitterPageEditForm() {
            // Ties the instance to its .ascx path, so relative paths resolved by the control (for
            // example through ResolveUrl) are taken from that location.
            this.AppRelativeVirtualPath = "~/DornenoQRCodesSplitterPageEditForm.ascx";
            if ((global::ASP.DornenoQRCodesSplitterPageEditForm.@__initialized == false)) {
                global::ASP.DornenoQRCodesSplitterPageEditForm.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile; if the configured profile is some other
        /// type, the cast throws InvalidCastException when the property is read.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the current HttpApplication to the application class; the cast throws if the
        /// running application object is of a different type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the panel that becomes the first child of this control. The render method writes
        /// it out through Controls[0], so it must stay the first child added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControlQRSplitterPageXMLContent() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Panel QRSplitterPageXMLContent;
            if ((_tempServiceProvider != null)) {
                QRSplitterPageXMLContent = ((global::System.Web.UI.WebControls.Panel)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Panel))));
            }
            else {
                QRSplitterPageXMLContent = new global::System.Web.UI.WebControls.Panel();
            }
            // The field is assigned before the control is configured, so base-class code and the
            // control tree refer to one and the same instance.
            this.QRSplitterPageXMLContent = QRSplitterPageXMLContent;
            
            // Applies the page's stylesheet-theme skin before the explicit settings below, so the
            // ID, width and view-state flag set afterwards override any skin values.
            QRSplitterPageXMLContent.ApplyStyleSheetSkin(this.Page);
            QRSplitterPageXMLContent.ID = "QRSplitterPageXMLContent";
            // Unit(100, Percentage) renders as width:100%, so the panel stretches to the width of
            // its container.
            QRSplitterPageXMLContent.Width = new System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            // With view state off, property or child-control state set on the panel is not carried
            // across postbacks, so any content it needs must be supplied again on every request.
            QRSplitterPageXMLContent.EnableViewState = false;
            return QRSplitterPageXMLContent;
        }
        
        /// <summary>
        /// Creates a plain &lt;label&gt; element with the editformfielddesc class. No inner text is
        /// set here, so it renders empty unless content is added before rendering; the other three
        /// label builders below follow the same pattern.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblBooks() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl lblBooks = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblBooks = lblBooks;
            lblBooks.ID = "lblBooks";
            ((global::System.Web.UI.IAttributeAccessor)(lblBooks)).SetAttribute("class", "editformfielddesc");
            return lblBooks;
        }
        
        /// <summary>
        /// Creates the book drop-down, 400 pixels wide, that sits in the first row of the
        /// definition table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControlddBooks() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList ddBooks;
            if ((_tempServiceProvider != null)) {
                ddBooks = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                ddBooks = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddBooks = ddBooks;
            
            ddBooks.ApplyStyleSheetSkin(this.Page);
            ddBooks.ID = "ddBooks";
            ddBooks.Width = new System.Web.UI.WebControls.Unit(400D, global::System.Web.UI.WebControls.UnitType.Pixel);
            // AutoPostBack makes the browser submit the form as soon as the selection changes, so
            // the server sees the new book on that same request.
            ddBooks.AutoPostBack = true;
            return ddBooks;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblWorkflow() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl lblWorkflow = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblWorkflow = lblWorkflow;
            lblWorkflow.ID = "lblWorkflow";
            ((global::System.Web.UI.IAttributeAccessor)(lblWorkflow)).SetAttribute("class", "editformfielddesc");
            return lblWorkflow;
        }
        
        /// <summary>
        /// Creates the workflow drop-down with the same 400-pixel width as the book list, in the
        /// second table row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControlddWorkflows() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.DropDownList ddWorkflows;
            if ((_tempServiceProvider != null)) {
                ddWorkflows = ((global::System.Web.UI.WebControls.DropDownList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.DropDownList))));
            }
            else {
                ddWorkflows = new global::System.Web.UI.WebControls.DropDownList();
            }
            this.ddWorkflows = ddWorkflows;
            
            ddWorkflows.ApplyStyleSheetSkin(this.Page);
            ddWorkflows.ID = "ddWorkflows";
            ddWorkflows.Width = new System.Web.UI.WebControls.Unit(400D, global::System.Web.UI.WebControls.UnitType.Pixel);
            // Without AutoPostBack, a new workflow choice reaches the server only with the next
            // postback caused by another control.
            ddWorkflows.AutoPostBack = false;
            return ddWorkflows;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblAddresses() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl lblAddresses = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblAddresses = lblAddresses;
            lblAddresses.ID = "lblAddresses";
            ((global::System.Web.UI.IAttributeAccessor)(lblAddresses)).SetAttribute("class", "editformfielddesc");
            return lblAddresses;
        }
        
        /// <summary>
        /// Creates the checkbox list for linked addresses; each item renders as its own checkbox,
        /// so any number of items can be ticked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBoxList __BuildControlcblLinkedAddresses() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBoxList cblLinkedAddresses;
            if ((_tempServiceProvider != null)) {
                cblLinkedAddresses = ((global::System.Web.UI.WebControls.CheckBoxList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBoxList))));
            }
            else {
                cblLinkedAddresses = new global::System.Web.UI.WebControls.CheckBoxList();
            }
            this.cblLinkedAddresses = cblLinkedAddresses;
            
            cblLinkedAddresses.ApplyStyleSheetSkin(this.Page);
            cblLinkedAddresses.ID = "cblLinkedAddresses";
            ((global::System.Web.UI.IAttributeAccessor)(cblLinkedAddresses)).SetAttribute("SelectionMode", "Multiple");
            cblLinkedAddresses.AutoPostBack = false;
            return cblLinkedAddresses;
        }
        
        /// <summary>
        /// Creates the green Link addresses button. No server Click handler is attached in this
        /// builder, so a click only posts back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnButtonAddress() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button btnButtonAddress;
            if ((_tempServiceProvider != null)) {
                btnButtonAddress = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                btnButtonAddress = new global::System.Web.UI.WebControls.Button();
            }
            this.btnButtonAddress = btnButtonAddress;
            
            btnButtonAddress.ApplyStyleSheetSkin(this.Page);
            btnButtonAddress.ID = "btnButtonAddress";
            btnButtonAddress.Text = "Link addresses";
            btnButtonAddress.CssClass = "button green";
            return btnButtonAddress;
        }
        
        /// <summary>
        /// Creates the red Unlink addresses button, whose server-side click runs
        /// btnUnlinkAddressesClick.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnButtonUnlinkAddress() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button btnButtonUnlinkAddress;
            if ((_tempServiceProvider != null)) {
                btnButtonUnlinkAddress = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                btnButtonUnlinkAddress = new global::System.Web.UI.WebControls.Button();
            }
            this.btnButtonUnlinkAddress = btnButtonUnlinkAddress;
            
            btnButtonUnlinkAddress.ApplyStyleSheetSkin(this.Page);
            btnButtonUnlinkAddress.ID = "btnButtonUnlinkAddress";
            btnButtonUnlinkAddress.Text = "Unlink addresses";
            btnButtonUnlinkAddress.CssClass = "button red";
            // Removing the handler before adding it keeps exactly one subscription, even if the
            // same button instance were configured a second time.
            btnButtonUnlinkAddress.Click -= new System.EventHandler(this.btnUnlinkAddressesClick);
            btnButtonUnlinkAddress.Click += new System.EventHandler(this.btnUnlinkAddressesClick);
            return btnButtonUnlinkAddress;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblFolders() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl lblFolders = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblFolders = lblFolders;
            lblFolders.ID = "lblFolders";
            ((global::System.Web.UI.IAttributeAccessor)(lblFolders)).SetAttribute("class", "editformfielddesc");
            return lblFolders;
        }
        
        /// <summary>
        /// Creates the checkbox list for linked folders, configured the same way as the address
        /// list, including the SelectionMode markup attribute.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBoxList __BuildControlcblLinkedFolders() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.CheckBoxList cblLinkedFolders;
            if ((_tempServiceProvider != null)) {
                cblLinkedFolders = ((global::System.Web.UI.WebControls.CheckBoxList)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.CheckBoxList))));
            }
            else {
                cblLinkedFolders = new global::System.Web.UI.WebControls.CheckBoxList();
            }
            this.cblLinkedFolders = cblLinkedFolders;
            
            cblLinkedFolders.ApplyStyleSheetSkin(this.Page);
            cblLinkedFolders.ID = "cblLinkedFolders";
            ((global::System.Web.UI.IAttributeAccessor)(cblLinkedFolders)).SetAttribute("SelectionMode", "Multiple");
            cblLinkedFolders.AutoPostBack = false;
            return cblLinkedFolders;
        }
        
        /// <summary>
        /// Creates the green Link folders button; as with the address link button, no server Click
        /// handler is attached here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnButtonFolder() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button btnButtonFolder;
            if ((_tempServiceProvider != null)) {
                btnButtonFolder = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                btnButtonFolder = new global::System.Web.UI.WebControls.Button();
            }
            this.btnButtonFolder = btnButtonFolder;
            
            btnButtonFolder.ApplyStyleSheetSkin(this.Page);
            btnButtonFolder.ID = "btnButtonFolder";
            btnButtonFolder.Text = "Link folders";
            // An empty OnClientClick adds no onclick script of its own, so a click submits the
            // form without a client-side check first.
            btnButtonFolder.OnClientClick = "";
            btnButtonFolder.CssClass = "button green";
            return btnButtonFolder;
        }
        
        /// <summary>
        /// Creates the red Unlink folders button, wired to btnUnlinkFoldersClick with the same
        /// remove-then-add step used for addresses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnButtonUnlinkFolder() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button btnButtonUnlinkFolder;
            if ((_tempServiceProvider != null)) {
                btnButtonUnlinkFolder = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                btnButtonUnlinkFolder = new global::System.Web.UI.WebControls.Button();
            }
            this.btnButtonUnlinkFolder = btnButtonUnlinkFolder;
            
            btnButtonUnlinkFolder.ApplyStyleSheetSkin(this.Page);
            btnButtonUnlinkFolder.ID = "btnButtonUnlinkFolder";
            btnButtonUnlinkFolder.Text = "Unlink folders";
            btnButtonUnlinkFolder.CssClass = "button red";
            // The -= before += guarantees a single subscription, so one click runs
            // btnUnlinkFoldersClick once.
            btnButtonUnlinkFolder.Click -= new System.EventHandler(this.btnUnlinkFoldersClick);
            btnButtonUnlinkFolder.Click += new System.EventHandler(this.btnUnlinkFoldersClick);
            return btnButtonUnlinkFolder;
        }
        
        /// <summary>
        /// Label for the row that holds the nested default-data edit form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControllblDefaultData() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl lblDefaultData = new global::System.Web.UI.HtmlControls.HtmlGenericControl("label");
            this.lblDefaultData = lblDefaultData;
            lblDefaultData.ID = "lblDefaultData";
            ((global::System.Web.UI.IAttributeAccessor)(lblDefaultData)).SetAttribute("class", "editformfielddesc");
            return lblDefaultData;
        }
        
        /// <summary>
        /// Creates the nested EditForm user control. Because it is constructed directly rather than
        /// loaded from its .ascx, InitializeAsUserControl is called with this page to run its own
        /// initialization and build its control tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.EditForm __BuildControlMainEditForm() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::ASP.EditForm MainEditForm;
            if ((_tempServiceProvider != null)) {
                MainEditForm = ((global::ASP.EditForm)(((System.IServiceProvider)null).GetService(typeof(global::ASP.EditForm))));
            }
            else {
                MainEditForm = new global::ASP.EditForm();
            }
            this.MainEditForm = MainEditForm;
            
            ((global::System.Web.UI.UserControl)(MainEditForm)).InitializeAsUserControl(this.Page);
            ((global::System.Web.UI.Control)(MainEditForm)).ID = "MainEditForm";
            // The ID is set after initialization; the render script reads MainEditForm.ClientID,
            // which is derived from this ID and the naming containers above it.
            return MainEditForm;
        }
        
        /// <summary>
        /// Creates the blue generate button. Its Text is left empty in this builder, so the button
        /// shows a caption only if one is assigned before rendering.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnGenerateSplitterPage() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button btnGenerateSplitterPage;
            if ((_tempServiceProvider != null)) {
                btnGenerateSplitterPage = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                btnGenerateSplitterPage = new global::System.Web.UI.WebControls.Button();
            }
            this.btnGenerateSplitterPage = btnGenerateSplitterPage;
            
            btnGenerateSplitterPage.ApplyStyleSheetSkin(this.Page);
            btnGenerateSplitterPage.ID = "btnGenerateSplitterPage";
            btnGenerateSplitterPage.Text = "";
            // The onclick returns the result of SaveDefaultValues. A false result cancels the
            // browser's normal submit, so the postback happens only through the path that function
            // chooses.
            btnGenerateSplitterPage.OnClientClick = "return SaveDefaultValues(this);";
            btnGenerateSplitterPage.CssClass = "button blue";
            return btnGenerateSplitterPage;
        }
        
        /// <summary>
        /// Creates the close button that is hidden on the page and clicked only through script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnCloseForm() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Button btnCloseForm;
            if ((_tempServiceProvider != null)) {
                btnCloseForm = ((global::System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                btnCloseForm = new global::System.Web.UI.WebControls.Button();
            }
            this.btnCloseForm = btnCloseForm;
            
            btnCloseForm.ApplyStyleSheetSkin(this.Page);
            btnCloseForm.ID = "btnCloseForm";
            btnCloseForm.Text = "";
            btnCloseForm.OnClientClick = "return SaveDefaultValues(this);";
            // Besides the green class, an inline display:none style hides the button.
            // CloseHoverPopup in the render script looks it up by client ID and passes it to
            // SaveDefaultValues, so the resulting postback carries this button's ID.
            btnCloseForm.CssClass = "button green";
            ((global::System.Web.UI.IAttributeAccessor)(btnCloseForm)).SetAttribute("style", "display: none;");
            return btnCloseForm;
        }
        
        /// <summary>
        /// Creates the status label shown beneath the action buttons.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControllblMessage() {
            global::System.IServiceProvider _tempServiceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.WebControls.Label lblMessage;
            if ((_tempServiceProvider != null)) {
                lblMessage = ((global::System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                lblMessage = new global::System.Web.UI.WebControls.Label();
            }
            this.lblMessage = lblMessage;
            
            lblMessage.ApplyStyleSheetSkin(this.Page);
            lblMessage.ID = "lblMessage";
            lblMessage.Text = "";
            // An invisible server control writes no markup at all, so the message stays absent
            // from the page until Visible is set to true and Text is filled.
            lblMessage.Visible = false;
            return lblMessage;
        }
        
        /// <summary>
        /// Builds the div with class qrpanel that becomes the second child of this control. Literal
        /// HTML and child controls are appended in sequence, and the div renders them in that same
        /// order, producing the layout.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlQRSplitterPageDefinition() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl QRSplitterPageDefinition = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.QRSplitterPageDefinition = QRSplitterPageDefinition;
            QRSplitterPageDefinition.ID = "QRSplitterPageDefinition";
            ((global::System.Web.UI.IAttributeAccessor)(QRSplitterPageDefinition)).SetAttribute("class", "qrpanel");
            global::System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(QRSplitterPageDefinition));
            // Opens the two-column outer table and the inner form table. Opening and closing tags
            // are split across separate literals, so moving or removing a control means keeping
            // the surrounding literals matched.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<table id=\"tblTwoColumns\" width=\"100%\">\r\n  <tr>\r\n    <td>\r\n      <table id=\"tb" +
                    "lQRSplitterPageContent\" width=\"100%\" class=\"editformtable\">\r\n        <tr>\r\n     " +
                    "     <td class=\"editformtablecell\">\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl;
            // Each row pairs a label in the left cell with its input in the right cell: here the
            // book label followed by the book drop-down.
            __ctrl = this.__BuildControllblBooks();
            __parser.AddParsedSubObject(__ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td class=\"editformtablecell qrfield\">\r\n          "));
            global::System.Web.UI.WebControls.DropDownList __ctrl1;
            __ctrl1 = this.__BuildControlddBooks();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td class=\"editformtable" +
                    "cell\">\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControllblWorkflow();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td class=\"editformtablecell qrfield\" >\r\n       " +
                    "     "));
            global::System.Web.UI.WebControls.DropDownList __ctrl3;
            __ctrl3 = this.__BuildControlddWorkflows();
            __parser.AddParsedSubObject(__ctrl3);
            // Inserts a full-width rule row (colspan 2 with an hr) between the workflow row and
            // the address section; the same pattern separates the later sections.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        <tr class=\"editformrulerrow" +
                    "\">\r\n          <td colspan=\"2\" class=\"editformrulercell qreditformrulercell\">\r\n       " +
                    "     <hr class=\"editformrulerline\" />\r\n          </td>\r\n        </tr>\r\n " +
                    "       <tr>\r\n          <td class=\"editformtablecell\">\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl4;
            __ctrl4 = this.__BuildControllblAddresses();
            __parser.AddParsedSubObject(__ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td class=\"editformfield qrfield\" style=\"t" +
                    "ext-align:left\">  \r\n            "));
            global::System.Web.UI.WebControls.CheckBoxList __ctrl5;
            __ctrl5 = this.__BuildControlcblLinkedAddresses();
            __parser.AddParsedSubObject(__ctrl5);
            // Adds a row with an empty left cell and a right-aligned div for the link and unlink
            // buttons, separated by a non-breaking space.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td>\r\n          " +
                    "</td>\r\n          <td class=\"editformtablecell\">\r\n            <div class=\"r" +
                    "ight\">\r\n              "));
            global::System.Web.UI.WebControls.Button __ctrl6;
            __ctrl6 = this.__BuildControlbtnButtonAddress();
            __parser.AddParsedSubObject(__ctrl6);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              &nbsp;\r\n              "));
            global::System.Web.UI.WebControls.Button __ctrl7;
            __ctrl7 = this.__BuildControlbtnButtonUnlinkAddress();
            __parser.AddParsedSubObject(__ctrl7);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n          </td>\r\n        </tr>      \r\n " +
                    "       <tr class=\"editformrulerrow\">\r\n          <td colspan=\"2\" class=\"e" +
                    "ditformrulercell qreditformrulercell\">\r\n            <hr class=\"editformrulerl" +
                    "ine\" />\r\n          </td>\r\n        </tr>\t\t\r\n        <tr>\r\n          <td " +
                    "class=\"editformtablecell\">\r\n            "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl8;
            __ctrl8 = this.__BuildControllblFolders();
            __parser.AddParsedSubObject(__ctrl8);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td class=\"editformfield qrfield\" style=\"te" +
                    "xt-align:left\">  \r\n            "));
            global::System.Web.UI.WebControls.CheckBoxList __ctrl9;
            __ctrl9 = this.__BuildControlcblLinkedFolders();
            __parser.AddParsedSubObject(__ctrl9);
            // Same button row layout as for addresses, this time holding the folder link and
            // unlink buttons.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>        \r\n        <tr>\r\n          <td" +
                    ">\r\n          </td>\r\n          <td class=\"editformtablecell\">\r\n            <div c" +
                    "lass=\"right\">\r\n              "));
            global::System.Web.UI.WebControls.Button __ctrl10;
            __ctrl10 = this.__BuildControlbtnButtonFolder();
            __parser.AddParsedSubObject(__ctrl10);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              &nbsp;\r\n              "));
            global::System.Web.UI.WebControls.Button __ctrl11;
            __ctrl11 = this.__BuildControlbtnButtonUnlinkFolder();
            __parser.AddParsedSubObject(__ctrl11);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n          </td>\r\n        </tr>\r\n\t\t        <tr cl" +
                    "ass=\"editformrulerrow\">\r\n          <td colspan=\"2\" class=\"editformrulercell qr" +
                    "editformrulercell\">\r\n            <hr class=\"editformrulerline\" />\r\n          </" +
                    "td>\r\n        </tr>\r\n        <tr>\r\n          <td class=\"editformtablecell\">\r\n   " +
                    "         "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl12;
            __ctrl12 = this.__BuildControllblDefaultData();
            __parser.AddParsedSubObject(__ctrl12);
            // The nested EditForm is placed in a cell with class editformfield, next to the
            // default-data label.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n          <td class=\"editformfield\">\r\n            "));
            global::ASP.EditForm __ctrl13;
            __ctrl13 = this.__BuildControlMainEditForm();
            __parser.AddParsedSubObject(__ctrl13);
            // After another rule row, a right-aligned cell receives the generate and hidden close
            // buttons.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n\t\t        <tr class=\"editformrulerrow" +
                    "\">\r\n          <td colspan=\"2\" class=\"editformrulercell qreditformrulercell\">\r\n   " +
                    "         <hr class=\"editformrulerline\" />\r\n          </td>\r\n        </tr>\r\n" +
                    "        <tr>\r\n          <td>\r\n          </td>\r\n          <td class=\"editformt" +
                    "ablecell\">\r\n            <div class=\"right\">\r\n              "));
            global::System.Web.UI.WebControls.Button __ctrl14;
            __ctrl14 = this.__BuildControlbtnGenerateSplitterPage();
            __parser.AddParsedSubObject(__ctrl14);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n              "));
            global::System.Web.UI.WebControls.Button __ctrl15;
            __ctrl15 = this.__BuildControlbtnCloseForm();
            __parser.AddParsedSubObject(__ctrl15);
            // The last row puts the message label under the buttons, again with an empty left
            // cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n            </div>\r\n          </td>\r\n        </tr>\r\n  " +
                    "      <tr>\r\n          <td>\r\n          </td>\r\n          <td class=\"editformt" +
                    "ablecell\">\r\n            "));
            global::System.Web.UI.WebControls.Label __ctrl16;
            __ctrl16 = this.__BuildControllblMessage();
            __parser.AddParsedSubObject(__ctrl16);
            // Closes both tables; the outer table's second column is left as an empty cell.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n          </td>\r\n        </tr>\r\n      </table>\r\n    </td>\r\n    <td" +
                    ">\r\n\r\n    </td>\r\n  </tr>\r\n</table>\r\n"));
            return QRSplitterPageDefinition;
        }
        
        /// <summary>
        /// Adds the panel and then the definition div to this control. It then sets a render
        /// delegate, so the custom render method replaces the default rendering of the children.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.DornenoQRCodesSplitterPageEditForm __ctrl) {
            global::System.Web.UI.WebControls.Panel __ctrl1;
            __ctrl1 = this.__BuildControlQRSplitterPageXMLContent();
            System.Web.UI.IParserAccessor __parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The panel becomes Controls[0]; the render method relies on this index.
            __parser.AddParsedSubObject(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            __ctrl2 = this.__BuildControlQRSplitterPageDefinition();
            // The definition div becomes Controls[1]; adding any child before these two would
            // shift the indexes the render method uses.
            __parser.AddParsedSubObject(__ctrl2);
            // With a render delegate set, only what __Render__control1 writes appears in the
            // output, and the children render only where it calls them.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes two script includes and the page's client functions, then renders the panel and
        /// the div by index. A short script after them sizes the div, with the client IDs of three
        /// controls written into the script text.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // SetEditFormPrefix receives the nested form's client ID. btnButtonAddressClick builds
            // event data such as key "A1" giving "A1|ADDRESS|QRSPLITADR|true" and opens the
            // selection window. The folder variant uses "FOLDER|QRSPLITFOLD".
            // onLinkSelectionComplete falls back to a context like "FOLDER|QRSPLITFOLD|1" when
            // bIsParent is true and none is given. It then calls WebSvcHandleLinkAction and hides
            // the selection frame.
            __w.Write("\r\n<script type=\"text/javascript\" language=\"javascript\" src=\"Dorneno.TorraDex.Eve" +
                    "nt.axd?v=24.11.632.37598\"></script>\r\n<script type=\"text/javascript\" language" +
                    "=\"javascript\" src=\"Dorneno.TorraDex.Javascript.Dorneno.TorraDex.EditForm.js.axd?v=" +
                    "24.11.632.37598\"></script>\r\n<script language=\"javascript\" type=\"text/javascri" +
                    "pt\">\r\n  SetEditFormPrefix(\'");
            // ClientID is read at render time, after the control hierarchy is complete, so the
            // prefix matches the IDs actually emitted for the nested form's fields.
            __w.Write(this.MainEditForm.ClientID);
            __w.Write("\');\r\n\r\n  function DornenoEventInit() {\r\n    DornenoEventRegisterWindow(\"QRSplitterGen" +
                    "erator\", null, null);\r\n  }\r\n  \r\n  function btnButtonAddressClick(sAddressItem" +
                    "Key) {\r\n    var sEditAction = \"LINK\";\r\n    var sEventData = sAddressItemKey + \"|AD" +
                    "DRESS|QRSPLITADR|true\";\r\n    ShowSelectWindow(sEventData, sEditAction);\r\n    re" +
                    "turn false;\r\n  }\r\n\r\n  function btnButtonFolderClick(sFolderItemKey) {\r\n    var s" +
                    "EditAction = \"LINK\";\r\n    var sEventData = sFolderItemKey + \"|FOLDER|QRSPLITFOLD|t" +
                    "rue\";\r\n    ShowSelectWindow(sEventData, sEditAction);\r\n    return false;\r\n  }\r\n\r" +
                    "\n  function onLinkSelectionComplete(sSelectionItem, sSourceItem, sItemType, sRel" +
                    "Type, bIsParent, sUserContext, sSourceElement) {\r\n\t  if ((typeof(sUserContext) ==" +
                    " \'undefined\') || !sUserContext)\r\n\t    sUserContext = sItemType + \'|\' + sRelType +" +
                    " \'|\' + (bIsParent ? \"1\" : \"0\");\r\n    var oUserContext = {ItemInfo : sUserContext, S" +
                    "ourceElement : (typeof sSourceElement == \'undefined\' ? \"\" : sSourceElement)}; \t" +
                    "\r\n    Dorneno.TorraDex.EditFormControls.EditFormServices.WebSvcHandleLinkAction(s" +
                    "SelectionItem, sSourceItem, sItemType, sRelType, bIsParent, \r\n        \'\', Succeede" +
                    "dCallback, FailedCallback, oUserContext);\r\n    HideSelectionFrame(); // Morgan 2" +
                    "0121017\r\n    return false;\r\n  }\r\n\r\n  function CloseHoverPopup() {\r\n    var send" +
                    "er = document.getElementById(\'");
            // The hidden close button is found by this client ID. If it is missing from the page,
            // CloseHoverPopup returns false and nothing is posted.
            __w.Write(this.btnCloseForm.ClientID);
            // SaveDefaultValues asks EditFormIsChanged and, if the form changed, returns the
            // result of ValidateAndSaveEditForm with the sender's ID. Otherwise it calls
            // __doPostBack with that ID and returns false, so the browser does not also submit
            // normally. A successful link call reloads the whole page.
            __w.Write("\');\r\n    if (sender)\r\n      return SaveDefaultValues(sender);\r\n    else return f" +
                    "alse;\r\n  }\r\n\r\n  \r\n  function SaveDefaultValues(sender) {\r\n    if (sender != null" +
                    ") {\r\n      var sPostbackId = sender.id;\r\n      if (EditFormIsChanged(false))\r\n     " +
                    "   return ValidateAndSaveEditForm(sPostbackId, null, null);\r\n      else {\r\n      " +
                    "  __doPostBack(sender.id, \'\');\r\n        return false;\r\n      }\r\n    }\r\n    else r" +
                    "eturn false;\r\n    \r\n  }\r\n  \r\n  function SucceededCallback(result, userContext, " +
                    "sMethodName) {\r\n    RefreshPage();\r\n  }\r\n\r\n  function FailedCallback(error, userC" +
                    "ontext, sMethodName) {\r\n  }\r\n\r\n  function RefreshPage() {\r\n    window.location.re" +
                    "load();\r\n  }\r\n</script>\r\n\r\n");
            // Renders the panel, the first child added in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n");
            // Renders the definition div, the second child.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n\r\n<script type=\"text/javascript\">\r\n  function setHeightQRPageContainer() {\r\n   " +
                    " var div = document.getElementById(\'");
            // The div's client ID is written into the sizing script so getElementById finds the
            // element rendered just above.
            __w.Write(this.QRSplitterPageDefinition.ClientID);
            // setHeightQRPageContainer runs inline right after the div's markup, so the element
            // already exists. It sets maxHeight to the value from getWindowHeight plus "px", for
            // example 600 giving "600px".
            __w.Write("\');\r\n    if (div) {\r\n      div.style.maxHeight = getWindowHeight() + \"px\";      \r" +
                    "\n    }\r\n  }\r\n  setHeightQRPageContainer();\r\n</script>\r\n\r\n");
        }
        
        /// <summary>
        /// Runs the base initialization first and then builds the control tree, so every control
        /// field is set before the Init and Load stages reach base-class code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
