/*
 * Builds the control tree for the folder-tabs page. The constructor records, once per type, the
 * page file and its two user-control files as dependencies. FrameworkInitialize then applies page
 * settings and registers a template for the master page's MainContent placeholder. When the master
 * page instantiates that template, __BuildControlContent1 writes the script includes, builds the
 * divFolderTabs container and appends a client resize script. The container's builder calls one
 * builder per server control in markup order, and each builder stores its control in an inherited
 * field before configuring it. The two Add buttons submit to inherited handlers, while btnShowTabs
 * is handled entirely in the browser.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlClient;
    using static Dorneno.TorraDex.Common;
    using System.Collections.Generic;
    /// <summary>
    /// Page class for FolderTabs.aspx, a content page whose markup is built into the "MainContent"
    /// template and rendered inside the master page. Controls are assigned to fields inherited from
    /// Dorneno.SydaFen.FolderTabs, and both Add buttons are wired to that class's click handlers.
    /// </summary>
    public class foldertabs_aspx : Dorneno.SydaFen.FolderTabs, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Static flag shared by every instance of this page type. Only the first constructor call
        /// builds the dependency list; later instances see true and reuse the stored result.
        /// </summary>
        private static bool @__initialized;
        /// <summary>
        /// Holds the wrapped dependency list built by the first constructor. FrameworkInitialize
        /// reads it, and the constructor always runs before FrameworkInitialize on the same
        /// instance, so the field is set by then.
        /// </summary>
        private static object @__fileDependencies;
        [System.Diagnostics.DebuggerNonUserCode()]
        public foldertabs_aspx() {
            // Sets the page's own app-relative location, which is the path relative URLs and page
            // resources are resolved against.
            this.AppRelativeVirtualPath = "~/FolderTabs.aspx";
            if ((foldertabs_aspx.@__initialized == false)) {
                string[] dependencies;
                // The array length must match the number of entries below. Adding another user
                // control to the markup means raising this size and adding an entry, or indexing
                // fails with IndexOutOfRangeException.
                dependencies = new string[3];
                dependencies[0] = "~/FolderTabs.aspx";
                dependencies[1] = "~/DornenoDropDownList.ascx";
                dependencies[2] = "~/FolderTabsList.ascx";
                // GetWrappedFileDependencies turns the virtual paths into the object that
                // AddWrappedFileDependencies accepts, so the framework tracks the page file and
                // both user-control files for changes.
                foldertabs_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                foldertabs_aspx.@__initialized = true;
            }
        }
        /// <summary>
        /// Typed view of the request's profile. The cast throws InvalidCastException if the
        /// configured profile object is not a DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        /// <summary>
        /// Typed view of the running application object. The cast throws if the application
        /// instance is not of type global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line 56 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the column-header label for the new-tab side and stores it in the inherited
        /// thNewFolderTab field, so code in the base class works on the same instance that renders.
        /// No Text is set here, so any caption must be supplied at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlthNewFolderTab() {
            System.Web.UI.WebControls.Label @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            
            #line 56 "..\\..\\FolderTabs.aspx"
            // The field is assigned first so the base class can reach the label even if a later
            // step throws.
            this.thNewFolderTab = @__ctrl;
            
            #line default
            #line hidden
            
            #line 56 "..\\..\\FolderTabs.aspx"
            // The theme skin is applied before ID and the other properties are set, so any
            // property set explicitly afterwards overrides what the skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 56 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "thNewFolderTab";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 60 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the column-header label for the standard-tab side. Like thNewFolderTab it has no
        /// text here, so its caption comes from code that runs later.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblStandardTab() {
            System.Web.UI.WebControls.Label @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            
            #line 60 "..\\..\\FolderTabs.aspx"
            this.lblStandardTab = @__ctrl;
            
            #line default
            #line hidden
            
            #line 60 "..\\..\\FolderTabs.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 60 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "lblStandardTab";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 66 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the plain HTML text box for a new tab name. It gets no skin because skins apply
        /// to web controls, and it starts empty on every build; on a postback the posted value is
        /// loaded later in the page cycle, so typed text still reaches the control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputText @__BuildControltxtNewFolderTab() {
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlInputText)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.HtmlControls.HtmlInputText))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlInputText();
            }
            
            #line 66 "..\\..\\FolderTabs.aspx"
            this.txtNewFolderTab = @__ctrl;
            
            #line default
            #line hidden
            
            #line 66 "..\\..\\FolderTabs.aspx"
            // Writes type="text" out explicitly, so the rendered input is a text box even without
            // the default.
            @__ctrl.Attributes["type"] = "text";
            
            #line default
            #line hidden
            
            #line 66 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "txtNewFolderTab";
            
            #line default
            #line hidden
            
            #line 66 "..\\..\\FolderTabs.aspx"
            @__ctrl.Value = "";
            
            #line default
            #line hidden
            
            #line 66 "..\\..\\FolderTabs.aspx"
            // A tabindex of 0 keeps the box in the normal keyboard tab order instead of giving it
            // a priority position.
            @__ctrl.Attributes["tabindex"] = "0";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 70 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the Add button for a typed new tab name. Clicking it submits the form and raises
        /// btnAddNewFolderTab_Click, which the base class defines.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAddNewFolderTab() {
            System.Web.UI.WebControls.Button @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            
            #line 70 "..\\..\\FolderTabs.aspx"
            this.btnAddNewFolderTab = @__ctrl;
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "btnAddNewFolderTab";
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            @__ctrl.Text = "Add";
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["class"] = "button blue";
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["style"] = "padding-right: 10px;";
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            // Removing the handler before adding it leaves exactly one subscription of
            // btnAddNewFolderTab_Click on this control, so a click cannot run the handler twice.
            @__ctrl.Click -= new System.EventHandler(this.btnAddNewFolderTab_Click);
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnAddNewFolderTab_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 77 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the drop-down user control for choosing a standard tab and stores it in
        /// ddlStandardTabs. The max-width style stops the list from growing past its 65%-wide
        /// column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private DornenoDropDownList @__BuildControlddlStandardTabs() {
            DornenoDropDownList @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((DornenoDropDownList)(((System.IServiceProvider)null).GetService(typeof(DornenoDropDownList))));
            }
            else {
                @__ctrl = new DornenoDropDownList();
            }
            
            #line 77 "..\\..\\FolderTabs.aspx"
            this.ddlStandardTabs = @__ctrl;
            
            #line default
            #line hidden
            // InitializeAsUserControl binds the user control to this page, which its own markup
            // and lifecycle rely on. It runs right after the field assignment and before ID and
            // attributes are set.
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line 77 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "ddlStandardTabs";
            
            #line default
            #line hidden
            
            #line 77 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["style"] = "max-width:100%;";
            
            #line default
            #line hidden
            
            #line 77 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["class"] = "editformselect";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 81 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the link that shows the tab list. OnClientClick runs ShowTabs_OnClick in the
        /// browser and then returns false, which cancels the postback, so no server-side event is
        /// raised for this link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnShowTabs() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.LinkButton)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.LinkButton))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.LinkButton();
            }
            
            #line 81 "..\\..\\FolderTabs.aspx"
            this.btnShowTabs = @__ctrl;
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "btnShowTabs";
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            @__ctrl.OnClientClick = "javascript:ShowTabs_OnClick();return false;";
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["class"] = "foldertablink";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 85 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the Add button for the selected standard tab. Clicking it submits and raises
        /// btnAddStandardTab_Click from the base class; subscription works the same way as on
        /// btnAddNewFolderTab.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAddStandardTab() {
            System.Web.UI.WebControls.Button @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            
            #line 85 "..\\..\\FolderTabs.aspx"
            this.btnAddStandardTab = @__ctrl;
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "btnAddStandardTab";
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__ctrl.Text = "Add";
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["class"] = "button blue";
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["style"] = "padding-right:10px;";
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__ctrl.Click -= new System.EventHandler(this.btnAddStandardTab_Click);
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnAddStandardTab_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 92 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the folder-tabs list user control and stores it in dftFolderTabs. It gets no
        /// attributes here, so its layout depends on its own markup and the scrolling div it sits
        /// in.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private FolderTabsList @__BuildControldftFolderTabs() {
            FolderTabsList @__ctrl;
            System.IServiceProvider @isp = ((System.IServiceProvider)null);
            if ((@isp != null)) {
                @__ctrl = ((FolderTabsList)(((System.IServiceProvider)null).GetService(typeof(FolderTabsList))));
            }
            else {
                @__ctrl = new FolderTabsList();
            }
            
            #line 92 "..\\..\\FolderTabs.aspx"
            this.dftFolderTabs = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.InitializeAsUserControl(this.Page);
            
            #line 92 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "dftFolderTabs";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        
        #line 53 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Builds the server-side div that holds the whole editing area. Children are added in
        /// markup order, with literal HTML between the controls; the order of the
        /// AddParsedSubObject calls below is exactly the order in which the HTML renders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivFolderTabs() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            
            #line 53 "..\\..\\FolderTabs.aspx"
            // Created with the tag name "div" so it renders as a div element; this control takes
            // no other constructor argument.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            
            #line default
            #line hidden
            
            #line 53 "..\\..\\FolderTabs.aspx"
            this.divFolderTabs = @__ctrl;
            
            #line default
            #line hidden
            
            #line 53 "..\\..\\FolderTabs.aspx"
            // Tying the container to this page makes URL and resource resolution inside it use
            // FolderTabs.aspx as the template control.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 53 "..\\..\\FolderTabs.aspx"
            @__ctrl.ID = "divFolderTabs";
            
            #line default
            #line hidden
            
            #line 53 "..\\..\\FolderTabs.aspx"
            @__ctrl.Attributes["style"] = "width:100%; text-align:left; margin-top: 10px; margin-bottom:20px;";
            
            #line default
            #line hidden
            // AddParsedSubObject on this interface adds each object to the div's Controls
            // collection in call order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            
            #line 54 "..\\..\\FolderTabs.aspx"
            // Opens the outer wrapper and the left header column, which is 50% wide and holds
            // thNewFolderTab.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("    \r\n    <div>\r\n      <div class=\"left separatorrow decosbooktable" +
                        "headerD53\" style=\"width:50%;\">\r\n        "));
            
            #line default
            #line hidden
            
            #line 56 "..\\..\\FolderTabs.aspx"
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControlthNewFolderTab();
            
            #line default
            #line hidden
            
            #line 56 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 56 "..\\..\\FolderTabs.aspx"
            // Closes the left header and opens the right one, also 50% wide, for lblStandardTab.
            // Together the two columns fill the full width.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      <div class=\"right separatorrow decosbookt" +
                        "ableheaderD53\" style=\"width:50%;\">\r\n        "));
            
            #line default
            #line hidden
            
            #line 60 "..\\..\\FolderTabs.aspx"
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblStandardTab();
            
            #line default
            #line hidden
            
            #line 60 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 60 "..\\..\\FolderTabs.aspx"
            // Opens divAddNewPanel, which is not a server control, so its id reaches the browser
            // unchanged. resizeInfoPage finds it by that exact id, and renaming it here stops the
            // resize.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>\r\n      <div id=\"divAddNewPanel\" class=\"row col_12" +
                        "\" style=\"margin-top:10px;\">   \r\n        <div class=\"left col_6\">          \r" +
                        "\n          <div class=\"left col_3\" style=\"margin-left:10px;\">\r\n          "));
            
            #line default
            #line hidden
            
            #line 66 "..\\..\\FolderTabs.aspx"
            System.Web.UI.HtmlControls.HtmlInputText @__ctrl3 = this.@__BuildControltxtNewFolderTab();
            
            #line default
            #line hidden
            
            #line 66 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 66 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" </div>\r\n          <div class=\"right\">\r\n          "));
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            System.Web.UI.WebControls.Button @__ctrl4 = this.@__BuildControlbtnAddNewFolderTab();
            
            #line default
            #line hidden
            
            #line 70 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 70 "..\\..\\FolderTabs.aspx"
            // Closes the new-tab half and opens the standard-tab half. The drop-down sits in a
            // left block 65% wide, and its link sits below it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n        </div>\r\n        <div class=\"right col_6\" style=\"m" +
                        "argin:0px;\">          \r\n          <div class=\"left\" style=\"width:65%;\">      " +
                        "      \r\n          "));
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            DornenoDropDownList @__ctrl5 = this.@__BuildControlddlStandardTabs();
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line 81 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div class=\"bottomleft\">\r\n          "));
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl6 = this.@__BuildControlbtnShowTabs();
            
            #line default
            #line hidden
            
            #line 81 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line 81 "..\\..\\FolderTabs.aspx"
            // Closes the drop-down block and opens the right-aligned block that holds
            // btnAddStandardTab.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div>\r\n          </div>\r\n          <div class=\"right\" style=\"m" +
                        "argin-right:10px;\">\r\n          "));
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            System.Web.UI.WebControls.Button @__ctrl7 = this.@__BuildControlbtnAddStandardTab();
            
            #line default
            #line hidden
            
            #line 85 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line 85 "..\\..\\FolderTabs.aspx"
            // Closes the add panel and opens a full-width div with overflow:auto, so a long tab
            // list scrolls inside it instead of stretching the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </div>\r\n            </div>        \r\n      </div>       \r\n  " +
                        "    <div style=\"width:100%;overflow:auto; margin-top:10px; margin-bottom:10px;\"" +
                        " >\r\n        "));
            
            #line default
            #line hidden
            
            #line 92 "..\\..\\FolderTabs.aspx"
            FolderTabsList @__ctrl8 = this.@__BuildControldftFolderTabs();
            
            #line default
            #line hidden
            
            #line 92 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);
            
            #line 92 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n      </div>        \r\n    </div>  \r\n  "));
            // Returns the filled container to __BuildControlContent1, which adds it to the
            // MainContent template.
            return @__ctrl;
        }
        
        #line default
        
        #line 53 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Fills the MainContent template. It is not called during construction; it runs only when
        /// the master page instantiates the template into its placeholder, so the controls and
        /// fields set by the builders exist only after that point.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            
            #line 1 "..\\..\\FolderTabs.aspx"
            // Script tags load and run in order. The event script must come before the inline
            // block that calls DornenoEventRegisterWindow('FolderTabs', null, null), and jQuery
            // must load before any later page script that uses it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n    <script type=\"text/javascript\" language=\"javascript\" src=\"De" +
                        "cos.TorraDex.Event.axd\"></script>\r\n    <script type=\'text/javascript\' langu" +
                        "age=\'javascript\' src=\'Dorneno.TorraDex.Javascript.jquery-3.7.1.js.axd?v=24.11.63" +
                        "2.37598\'></script>\r\n  <script language=\"javascript\" type=\"text/javascript\">\r" +
                        "\n    DornenoEventRegisterWindow(\'FolderTabs\', null, null);\r\n  </script>\r\n\t"));
            
            #line default
            #line hidden
            
            #line 53 "..\\..\\FolderTabs.aspx"
            // The container sits between the header scripts and the trailing resize script, so its
            // elements, including divAddNewPanel, are already in the document when that script
            // runs.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivFolderTabs();
            
            #line default
            #line hidden
            
            #line 53 "..\\..\\FolderTabs.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 94 "..\\..\\FolderTabs.aspx"
            // After a 500 ms delay, resizeInfoPage sets the tab list's height to the window height
            // minus the add panel's height minus 140 px. For example, an 800 px window and a 60 px
            // panel give 800 - 60 - 140 = 600px. If the result is zero or negative, the height is
            // left unchanged. It runs once and does not react to later window resizes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  \r\n\r\n  \r\n<script language=\"javascript\" type=\"text/javascript\">\r" +
                        "\n  function resizeInfoPage() {\r\n    var iHeight = getWindowHeight();\r\n    var" +
                        " odivAddNewPanel = document.getElementById(\"divAddNewPanel\");\r\n    var odivTa" +
                        "bList = document.getElementById(\"divTabList\");\r\n    if (odivAddNewPanel && di" +
                        "vTabList && iHeight) {\r\n      var ITabListheight = iHeight - odivAddNewPanel.c" +
                        "lientHeight - 140;  //140 for New tab header row, separator and List header\r\n" +
                        "      if (ITabListheight && ITabListheight > 0)\r\n        divTabList.style." +
                        "height = ITabListheight + \"px\";\r\n    }\r\n  }\r\n  window.setTimeout(resizeInfo" +
                        "Page, 500);\r\n  </script>\r\n\r\n"));
            
            #line default
            #line hidden
        }
        
        #line default
        
        #line 1 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Applies page-level settings and registers the content template. Page content itself is
        /// built later, when the master page instantiates the template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(foldertabs_aspx @__ctrl) {
            
            #line 1 "..\\..\\FolderTabs.aspx"
            // With view state off, values that code sets on the controls are not carried across
            // postbacks and must be set again on every request.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\FolderTabs.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\FolderTabs.aspx"
            @__ctrl.EnableViewStateMac = true;
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\FolderTabs.aspx"
            // Setting the theme here, before the page's PreInit stage, is what lets the
            // ApplyStyleSheetSkin calls in the builders find the theme's skins.
            @__ctrl.Theme = "Dorneno";
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\FolderTabs.aspx"
            // InitializeCulture runs before any content is built, so culture-dependent formatting
            // inside the template uses the request's culture.
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 1 "..\\..\\FolderTabs.aspx"
            // Registers __BuildControlContent1 under the key "MainContent". The master page's
            // placeholder with that same ID instantiates it; if the key and the placeholder ID
            // differ, the framework rejects the page.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            
            #line 95 "..\\..\\FolderTabs.aspx"
            // Only this whitespace literal sits directly on the page outside the content template;
            // a content page allows nothing but whitespace and content templates at that level.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
        }
        
        #line default
        
        #line 1 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Order matters here: base initialization first, then the control tree, then the file
        /// dependencies stored by the constructor. The last call sets ValidateRequestMode only
        /// where the runtime's Control type has that property.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(foldertabs_aspx.@__fileDependencies);
            // The property is looked up by reflection; when it does not exist, GetProperty returns
            // null and the null-conditional skips SetValue. Otherwise the page's
            // ValidateRequestMode is set to the enum value 1.
            typeof(System.Web.UI.Control).GetProperty("ValidateRequestMode")?.SetValue(this, 1, null);
        }
        
        #line default
        
        #line 1 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 2018906608;
        }
        
        #line default
        
        #line 1 "..\\..\\FolderTabs.aspx"
        /// <summary>
        /// Passes the request straight to the base page pipeline, which runs the full page
        /// lifecycle, including FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
