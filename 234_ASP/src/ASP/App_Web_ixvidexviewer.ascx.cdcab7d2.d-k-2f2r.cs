/*
 * Builds the fixed control tree of an email viewer user control bound to "~/IxviDexViewer.ascx",
 * as a subclass of Dorneno.TorraDex.IxviDexViewer. FrameworkInitialize calls __BuildControlTree,
 * which adds an inline script, a hidden item-key field, a title bar, a content panel and a message
 * panel, in that render order. Each section builder calls smaller builders depth-first and stores
 * each named control in its inherited field before attaching it to its parent. Many controls come
 * from HttpRuntime.WebObjectActivator when one is registered, otherwise from a plain constructor.
 * divOptions, table and divMessage start with Visible false, so they render nothing unless that is
 * changed after this build.
 */
namespace ASP {
    using System;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class IxviDexViewer : global::Dorneno.TorraDex.IxviDexViewer {
        
        /// <summary>
        /// Static, so all instances share it; the first constructor run sets it to true, and every
        /// later instance sees true and skips the assignment.
        /// </summary>
        private static bool @__initialized;
        
        #pragma warning disable 1591
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public IxviDexViewer() {
            // Ties the instance to its markup location so that app-relative paths resolved by this
            // control are taken relative to "~/IxviDexViewer.ascx".
            this.AppRelativeVirtualPath = "~/IxviDexViewer.ascx";
            // Reads and writes the static flag without a lock, so two instances built at once on
            // different threads may both enter this branch; the only effect is the same true
            // assignment twice.
            if ((global::ASP.IxviDexViewer.@__initialized == false)) {
                global::ASP.IxviDexViewer.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Returns the current request's profile cast to DefaultProfile; the cast throws
        /// InvalidCastException if the configured profile is of another type, and a missing Context
        /// fails before the cast.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.@Profile));
            }
        }
        
        /// <summary>
        ///  获取文件生成的应用程序类型。
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            // Casts the request's application object to the type built from global.asax; an
            // application object of any other type makes this getter throw.
            get {
                return ((global::ASP.global_asax)(this.Context.@ApplicationInstance));
            }
        }
        
        /// <summary>
        ///  构建 hdnItemKey。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControlhdnItemKey() {
            // Every activator-based builder starts the same way: if a WebObjectActivator is
            // registered, the control is requested from it so dependency injection can supply or
            // wrap it; otherwise it is created with new.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((serviceProvider != null)) {
                // The GetService result is cast and then used with no null check, so a registered
                // activator must return an instance of HtmlInputHidden here or the SetAttribute
                // call below throws.
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            // The field is assigned before the ID and attributes are set, but it points to the
            // same object, so the later settings show up through the field too.
            this.@hdnItemKey = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // The ID is what the browser-side OpenFile function looks up via getElementById, so
            // its rendered client id must match the value put in the second placeholder of
            // aOpenFile's link.
            @__ctrl.@ID = "hdnItemKey";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblSubject。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblSubject() {
            // Same activator-or-new pattern as hdnItemKey, here for the subject Label.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblSubject = @__ctrl;
            // Applies the page's style-sheet skin first, so the Text and CssClass set on the next
            // lines override any value the skin gives; applying it after them would let the skin
            // win instead.
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblSubject";
            // Starts empty; the label renders no visible text until its Text is assigned later in
            // the lifecycle.
            @__ctrl.@Text = "";
            // CssClass renders as the class attribute on the span, here "emlsubject".
            @__ctrl.@CssClass = "emlsubject";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 divTitle。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTitle() {
            // Built with new and the tag name "div" rather than through the activator, because
            // HtmlGenericControl needs the tag passed to its constructor.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divTitle = @__ctrl;
            @__ctrl.@ID = "divTitle";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emltitle");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals keep the markup's line breaks between elements; children
            // render in the order they are added, so whitespace, subject label, whitespace.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            // The subject label is built fully, skin and text included, before it is attached as a
            // child of the title div.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblSubject();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 aPrint。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlaPrint() {
            // Builds the print link with the activator-or-new pattern.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlAnchor)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.@aPrint = @__ctrl;
            // The %1 token is left unchanged here; the rendered href stays
            // ViewEmail.aspx?I=%1&view=print unless it is replaced before render, and only then
            // does it carry a real item identifier.
            @__ctrl.@HRef = "ViewEmail.aspx?I=%1&view=print";
            // Target "_blank" makes the browser open the print view in a new window or tab.
            @__ctrl.@Target = "_blank";
            @__ctrl.@ID = "aPrint";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emllink");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      Print"));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 aSource。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlaSource() {
            // Builds the original-message link; unlike aPrint it gets no HRef or Target at this
            // point.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlAnchor)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.@aSource = @__ctrl;
            @__ctrl.@ID = "aSource";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emllink");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The link's only child is its text, with a leading space and line break that collapse
            // to ordinary whitespace in the browser.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n        Original message"));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 divOptions。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivOptions() {
            // Container for the Print and Original message links, placed to the right of the title
            // in the header.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divOptions = @__ctrl;
            @__ctrl.@ID = "divOptions";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emltopright");
            // Hidden by default; while Visible is false neither aPrint nor aSource renders, even
            // though both exist and their fields are set.
            @__ctrl.@Visible = false;
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n    "));
            // aPrint is added before aSource, so Print renders on the left and Original message
            // after it.
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl1 = this.@__BuildControlaPrint();
            @__parser.@AddParsedSubObject(@__ctrl1);
            // A non-breaking space separates the two links so they never sit flush against each
            // other.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("&nbsp; "));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl2 = this.@__BuildControlaSource();
            @__parser.@AddParsedSubObject(@__ctrl2);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 divTitleBar。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivTitleBar() {
            // Header wrapper with class "emlheader" that holds the title and the options block.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divTitleBar = @__ctrl;
            @__ctrl.@ID = "divTitleBar";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emlheader");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            // The title div is built and attached first, so the subject comes before the links in
            // document order.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivTitle();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("      \r\n  "));
            // The options block is attached second; because it starts hidden, by default the
            // header shows only the subject.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivOptions();
            @__parser.@AddParsedSubObject(@__ctrl2);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblFromName。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblFromName() {
            // Caption label for the sender row; it sits in the name column of the header table and
            // starts with empty text.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblFromName = @__ctrl;
            // Same skin-first ordering as the other labels, so the empty Text below overrides any
            // skin text.
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblFromName";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblFrom。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblFrom() {
            // Value label for the sender row, placed in the value cell next to lblFromName.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblFrom = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblFrom";
            // Empty until filled in; an empty label renders as an empty span, so the row keeps its
            // layout.
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblToName。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblToName() {
            // Caption label for the recipients row of the header table.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblToName = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblToName";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblTo。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblTo() {
            // Value label for the recipients row, paired with lblToName.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblTo = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblTo";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblCcName。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblCcName() {
            // Caption label for the carbon-copy row.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblCcName = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblCcName";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblCc。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblCc() {
            // Value label for the carbon-copy row, paired with lblCcName.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblCc = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblCc";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblReceivedDateName。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblReceivedDateName() {
            // Caption label for the received-date row.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblReceivedDateName = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblReceivedDateName";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblReceivedDate。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblReceivedDate() {
            // Value label for the received-date row; it takes only text, and any date formatting
            // happens wherever that text is set.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblReceivedDate = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblReceivedDate";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblAttachmentsName。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblAttachmentsName() {
            // Caption label for the attachments row, placed inside the unnamed name cell built by
            // __BuildControl__control3.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblAttachmentsName = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblAttachmentsName";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 &lt;td class=&quot;emlfieldname&quot;&gt; 的类型为 System.Web.UI.HtmlControls.HtmlTableCell。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control3() {
            // This cell gets no ID and no field, so it can be reached only through
            // trAttachments.Cells (index 0, added first by __BuildControl__control2).
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emlfieldname");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            // The attachments caption is the cell's only server child, between two whitespace
            // literals.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblAttachmentsName();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }
        
        /// <summary>
        /// DornenoDropDownList is a user control type itself, so it is started with
        /// InitializeAsUserControl below instead of being used as a plain web control.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.DornenoDropDownList @__BuildControlddlAttachments() {
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::ASP.DornenoDropDownList @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::ASP.DornenoDropDownList)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::ASP.DornenoDropDownList))));
            }
            else {
                @__ctrl = new global::ASP.DornenoDropDownList();
            }
            this.@ddlAttachments = @__ctrl;
            // Passing the page lets the nested user control take part in the page lifecycle as if
            // it had been declared in markup.
            @__ctrl.@InitializeAsUserControl(this.@Page);
            @__ctrl.@ID = "ddlAttachments";
            // The CssClass value is passed as written; the stylesheet has to use the same spelling
            // for the dropdown to be styled.
            @__ctrl.@CssClass = "dropdownlist_attatchment";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 aOpenFile。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlAnchor @__BuildControlaOpenFile() {
            // Builds the link that opens the attachment chosen in ddlAttachments.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlAnchor)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlAnchor))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            }
            this.@aOpenFile = @__ctrl;
            // The href calls the script's OpenFile with %1 as the dropdown element id and %2 as
            // the hidden item-key id; until those tokens are replaced by the rendered ids,
            // getElementById finds nothing and the click does nothing.
            @__ctrl.@HRef = "javascript:OpenFile(\'%1\', \'%2\');";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emllink");
            @__ctrl.@ID = "aOpenFile";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // "Open" is the link's only child, so it renders as the link text.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("Open"));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 divAttachments。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivAttachments() {
            // Interactive attachment picker; it shares the value cell with divAttachmentsPrint, so
            // which of the two shows depends on their Visible settings later on.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divAttachments = @__ctrl;
            @__ctrl.@ID = "divAttachments";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The table, row and cell tags here are plain literal markup, not server controls;
            // only the dropdown and the link between them are objects in the tree.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          <table><tr><td> "));
            global::ASP.DornenoDropDownList @__ctrl1 = this.@__BuildControlddlAttachments();
            @__parser.@AddParsedSubObject(@__ctrl1);
            // Closes the dropdown's cell and opens a second cell whose leading non-breaking space
            // separates the dropdown from the Open link.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n          <td>&nbsp;"));
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl2 = this.@__BuildControlaOpenFile();
            @__parser.@AddParsedSubObject(@__ctrl2);
            // Closes the literal table opened above; the opening and closing literals have to stay
            // paired or the rendered markup is unbalanced.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td></tr></table>\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 lblAttachments。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblAttachments() {
            // Label for a plain-text list of attachments, used by divAttachmentsPrint instead of
            // the dropdown.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Label)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Label();
            }
            this.@lblAttachments = @__ctrl;
            @__ctrl.@ApplyStyleSheetSkin(this.@Page);
            @__ctrl.@ID = "lblAttachments";
            @__ctrl.@Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 divAttachmentsPrint。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivAttachmentsPrint() {
            // Print-friendly alternative to divAttachments; it holds only a label, with no
            // dropdown and no script link.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divAttachmentsPrint = @__ctrl;
            @__ctrl.@ID = "divAttachmentsPrint";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            // lblAttachments is this div's only server child.
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblAttachments();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 &lt;td class=&quot;emlfieldvalue&quot;&gt; 的类型为 System.Web.UI.HtmlControls.HtmlTableCell。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control4() {
            // Value cell of the attachments row; like __control3 it has no ID or field and is
            // reachable only as trAttachments.Cells[1].
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emlfieldvalue");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            // The interactive block comes first in the cell, and the print block follows it in the
            // same cell.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControldivAttachments();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            // Both blocks stay in the tree whatever their visibility, so code can switch between
            // them by changing Visible alone.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivAttachmentsPrint();
            @__parser.@AddParsedSubObject(@__ctrl2);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills a row's cell collection directly: first the name cell, then the value cell. This
        /// order fixes their indexes (0 and 1) and their left-to-right order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            // Each cell is built in full, with its nested controls, before it is added to the
            // collection.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.@Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.@Add(@__ctrl2);
        }
        
        /// <summary>
        ///  构建 trAttachments。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrAttachments() {
            // The attachments row is a server control, so the whole row can be hidden at once when
            // a message has no attachments.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // The field is set before the cells are filled, so it already points to the row while
            // its children are added.
            this.@trAttachments = @__ctrl;
            @__ctrl.@ID = "trAttachments";
            // Cells are added through the row's Cells collection instead of AddParsedSubObject,
            // because a table row holds only table cells.
            this.@__BuildControl__control2(@__ctrl.@Cells);
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 hrBody。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlhrBody() {
            // Server-side horizontal rule between the header table and the body, kept in a field
            // so its visibility can be changed.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("hr");
            this.@hrBody = @__ctrl;
            @__ctrl.@ID = "hrBody";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 preBodyText。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpreBodyText() {
            // A pre element keeps the whitespace and line breaks of a plain-text body; its CSS
            // class is "emlTextMessage".
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("pre");
            this.@preBodyText = @__ctrl;
            @__ctrl.@ID = "preBodyText";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emlTextMessage");
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 pnlBodyText。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpnlBodyText() {
            // Wrapper for the plain-text body; hiding it hides the pre inside as well.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@pnlBodyText = @__ctrl;
            @__ctrl.@ID = "pnlBodyText";
            // The pre is built before the parser accessor is obtained; only the add order matters,
            // and pre is the only child.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.@__BuildControlpreBodyText();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Unlike most containers here, no whitespace literals are added around the child, so
            // the div renders with the pre directly inside.
            @__parser.@AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 pnlBodyHtml。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlIframe @__BuildControlpnlBodyHtml() {
            // Iframe for an HTML body; no src is set here, and frameborder "0" removes the default
            // border.
            global::System.IServiceProvider serviceProvider = ((global::System.IServiceProvider)(global::System.Web.HttpRuntime.@WebObjectActivator));
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlIframe)(global::System.Web.HttpRuntime.@WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlIframe))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlIframe();
            }
            this.@pnlBodyHtml = @__ctrl;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emliframe");
            // This id is the one the tablet script functions expect, since both look up the frame
            // with getElementById(id) and then reach into its contentWindow.
            @__ctrl.@ID = "pnlBodyHtml";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("frameborder", "0");
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 pnlBodyPrint。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpnlBodyPrint() {
            // Empty div for a print rendering of the body; it has no children, so anything it
            // shows has to be added to it later.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@pnlBodyPrint = @__ctrl;
            @__ctrl.@ID = "pnlBodyPrint";
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 divBodyHtml。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivBodyHtml() {
            // Holds the HTML iframe and the print div; the overflow:hidden style clips content
            // that extends past its box.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divBodyHtml = @__ctrl;
            @__ctrl.@ID = "divBodyHtml";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "overflow:hidden");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            // The iframe is added first and the print div second, so in document order the print
            // content comes after the frame.
            global::System.Web.UI.HtmlControls.HtmlIframe @__ctrl1 = this.@__BuildControlpnlBodyHtml();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControlpnlBodyPrint();
            @__parser.@AddParsedSubObject(@__ctrl2);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 table。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltable() {
            // Main content panel with class "emlcontent"; the header fields, attachments, rule and
            // both body variants all live inside it.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@table = @__ctrl;
            @__ctrl.@ID = "table";
            // Hidden by default, so none of the message details render until Visible is set true.
            @__ctrl.@Visible = false;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emlcontent");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The literals build a plain table with class "emltable"; each row has a name cell and
            // a value cell, and the server labels are inserted between the literal fragments.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n  <table class=\"emltable\">\r\n    \r\n    <tr>\r\n      <td class=\"emlfieldname\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblFromName();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"emlfieldvalue\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControllblFrom();
            @__parser.@AddParsedSubObject(@__ctrl2);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr>\r\n      <td class=\"emlfieldname\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControllblToName();
            @__parser.@AddParsedSubObject(@__ctrl3);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"emlfieldvalue\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl4 = this.@__BuildControllblTo();
            @__parser.@AddParsedSubObject(@__ctrl4);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr>\r\n      <td class=\"emlfieldname\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl5 = this.@__BuildControllblCcName();
            @__parser.@AddParsedSubObject(@__ctrl5);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"emlfieldvalue\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl6 = this.@__BuildControllblCc();
            @__parser.@AddParsedSubObject(@__ctrl6);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    <tr>\r\n      <td class=\"emlfieldname\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl7 = this.@__BuildControllblReceivedDateName();
            @__parser.@AddParsedSubObject(@__ctrl7);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n      <td class=\"emlfieldvalue\">\r\n        "));
            global::System.Web.UI.WebControls.Label @__ctrl8 = this.@__BuildControllblReceivedDate();
            @__parser.@AddParsedSubObject(@__ctrl8);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </td>\r\n    </tr>\r\n    "));
            // Unlike the four literal rows above, the attachments row is a server control, so it
            // can be hidden without touching the literal markup around it.
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl9 = this.@__BuildControltrAttachments();
            @__parser.@AddParsedSubObject(@__ctrl9);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  </table>\r\n  "));
            // The rule goes after the closing table literal, so it separates the header fields
            // from the body.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl10 = this.@__BuildControlhrBody();
            @__parser.@AddParsedSubObject(@__ctrl10);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  \r\n  "));
            // The plain-text body comes before the HTML body; both are always in the tree, and
            // visibility decides which one shows.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl11 = this.@__BuildControlpnlBodyText();
            @__parser.@AddParsedSubObject(@__ctrl11);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  \r\n  "));
            // The HTML body wrapper is the last child of the content panel, followed only by a
            // line-break literal.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl12 = this.@__BuildControldivBodyHtml();
            @__parser.@AddParsedSubObject(@__ctrl12);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            return @__ctrl;
        }
        
        /// <summary>
        ///  构建 divMessage。
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldivMessage() {
            // Empty message panel with class "emlMessage", shown in place of or next to the
            // content once its Visible is set true.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.@divMessage = @__ctrl;
            @__ctrl.@ID = "divMessage";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "emlMessage");
            // Starts hidden; the panel has no children, so it shows something only after content
            // is added and Visible is set.
            @__ctrl.@Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the top-level tree in render order: script, hidden item key, title bar, content
        /// panel, message panel; any function or element the script looks up at run time must exist
        /// in the final page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.IxviDexViewer @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // OpenFile reads the chosen option value and the item key; for value "CID=:abc" and
            // key K it strips 4 characters to ":abc" and calls
            // OpenFileWindow("ViewEmail.aspx?I=K:abc"), otherwise it opens
            // ShowAttachment.aspx?I=K&value, with target "_blank" when TabletMode() is true. The
            // frame-loaded handler shrinks the frame to fit: with ph=800 the limit is 775, and a
            // frame at top 300 with height 600 (bottom at 900) gets 475px, but only if the new
            // height is over 40. It then starts the scroller inside the frame when the wrapper div
            // and the size function exist.
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<script language=\"javascript\" type=\"text/javascript\">\r\n  function OpenFile(sDropDownId, sItemKeyId) {\r\n    var elDropDown = document.getElementById(sDropDownId);\r\n    var elItemKey = document.getElementById(sItemKeyId);\r\n    if (elDropDown && elItemKey) {\r\n      var sValue = elDropDown.options[elDropDown.selectedIndex].value;\r\n      var sItemKey = elItemKey.value;\r\n      //> Arno 20091106\r\n      if (sValue.indexOf(\'CID=:\') == 0) { // If CID starts with \':\' embedded e-mail message should be opened in viewer\r\n        sValue = sValue.substr(4);\r\n        //> Arno tablet issue 69\r\n        OpenFileWindow(\'ViewEmail.aspx?I=\' + sItemKey + sValue); // Arno D5.3\r\n      } else if (TabletMode())\r\n        window.open(\'ShowAttachment.aspx?I=\' + sItemKey + \"&\" + sValue, \'_blank\'); // Arno DWE/9309\r\n        //< Arno tablet issue 69\r\n      else\r\n      //< Arno 20091106\r\n        window.open(\'ShowAttachment.aspx?I=\' + sItemKey + \"&\" + sValue);\r\n    }\r\n  }\r\n\r\n  //> Arno tablet issue 69\r\n  function IxviDexViewerFrameLoadedOnTablet(id) {\r\n    var oFrame = document.getElementById(id);\r\n    if (oFrame && oFrame.contentWindow) {\r\n      // Correct the size of the iframe, it is automatically extended on iOS.\r\n      var iWindowHeight = parseInt(QueryStringValue(\"ph\"));\r\n      if (iWindowHeight && !isNaN(iWindowHeight)) {\r\n        iWindowHeight -= 25;\r\n        var iFrameTop = getTop(oFrame);\r\n        var iFrameHeight = getElementHeight(oFrame);\r\n        if (iFrameTop + iFrameHeight > iWindowHeight) {\r\n          iFrameHeight = iWindowHeight - iFrameTop;\r\n          if (iFrameHeight > 40) {\r\n            oFrame.style.height = iFrameHeight.toString() + \'px\';\r\n          }\r\n        }\r\n      }\r\n\r\n      // Enable iScroll\r\n      var oWrapperDiv = oFrame.contentWindow.document.getElementById(\'DornenoTabletWrapper\');\r\n      if (oWrapperDiv && typeof oFrame.contentWindow.DornenoSetVerticalIScrollSize != \'undefined\') {\r\n        oFrame.contentWindow.DornenoSetVerticalIScrollSize(\'DornenoTabletWrapper\');\r\n        oFrame.contentWindow.DornenoInitIScroll(\'DornenoTabletWrapper\');\r\n      }\r\n    }\r\n  }\r\n\r\n  function IxviDexViewerRefreshIScroll(id) {\r\n    var oFrame = document.getElementById(id);\r\n    if (oFrame && oFrame.contentWindow) {\r\n      var oWrapperDiv = oFrame.contentWindow.document.getElementById(\'DornenoTabletWrapper\');\r\n      if (oWrapperDiv && oWrapperDiv.oIScroll)\r\n        oWrapperDiv.oIScroll.refresh();\r\n    }\r\n  }\r\n  //< Arno tablet issue 69\r\n</script>\r\n\r\n"));
            // The hidden item key comes right after the script, so it exists in the document
            // before any link that calls OpenFile can be clicked.
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1 = this.@__BuildControlhdnItemKey();
            @__parser.@AddParsedSubObject(@__ctrl1);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            // The title bar is added before the content panel, so the subject and options render
            // above the message details.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldivTitleBar();
            @__parser.@AddParsedSubObject(@__ctrl2);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            // The content panel is added third; it stays hidden until its Visible is set true.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControltable();
            @__parser.@AddParsedSubObject(@__ctrl3);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            // The message panel is added last, after the content panel.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl4 = this.@__BuildControldivMessage();
            @__parser.@AddParsedSubObject(@__ctrl4);
            @__parser.@AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n"));
        }
        
        /// <summary>
        /// The framework calls this during initialization; once it returns, every field assigned by
        /// the builders points to a control in this instance's tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first, so the control is set up before children are
            // added to it.
            base.FrameworkInitialize();
            // Passes this instance as the root, so all top-level children are added straight to
            // the user control's own Controls collection.
            this.@__BuildControlTree(this);
        }
    }
}
