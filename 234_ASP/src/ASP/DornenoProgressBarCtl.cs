/*
 * Builds the control tree for a progress bar user control and renders it, followed by a script
 * block. The outer table tblProgressImage has three rows: one whose cell holds a hidden report
 * button, a 4px spacer row, and one of static markup with the bar container, the percentage span
 * PrgProgress and the status span PrgStatus. FrameworkInitialize starts the build, and each
 * builder method creates one element, stores it in its inherited field where there is one, and
 * adds its children in markup order. The render delegate writes the table, then the base class's
 * ClientScriptBlock, then a setProgress function that passes a percentage to a client-side
 * progress object.
 */
namespace ASP {
    #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
    /// <summary>
    /// Control class for the progress bar user control; it derives from DornenoProgressBarCtl,
    /// which declares the btnShowReport, tdShowResult, trReportProgressImage and tblProgressImage
    /// fields and the ClientScriptBlock this class fills and renders.
    /// </summary>
    public class DornenoProgressBarCtl : global::Dorneno.TorraDex.DornenoProgressBarCtl {
        
        /// <summary>
        /// Shared by every instance in the application domain; the constructor sets it to true the
        /// first time an instance is created.
        /// </summary>
        private static bool __initialized;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DornenoProgressBarCtl() {
            // The app-relative path ties this instance to its markup file; the framework derives
            // the control's template directory from it, and relative URLs are resolved against
            // that directory.
            this.AppRelativeVirtualPath = "~/DornenoProgressBarCtl.ascx";
            if ((global::ASP.DornenoProgressBarCtl.__initialized == false)) {
                global::ASP.DornenoProgressBarCtl.__initialized = true;
            }
        }
        
        /// <summary>
        /// Direct cast of the request's profile; it throws InvalidCastException if the configured
        /// profile object is not a DefaultProfile, so an application with another profile type must
        /// not read this property.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Same pattern for the application object: the cast throws unless the request's
        /// HttpApplication is the global_asax type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Creates the report button and stores it in the inherited btnShowReport field, where the
        /// base class's code can reach it. Because Visible is false, it renders nothing until
        /// server code sets Visible to true.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputButton __BuildControlbtnShowReport() {
            global::System.Web.UI.HtmlControls.HtmlInputButton @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputButton)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputButton))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputButton();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            // From here on the inherited field and the tree share this one object, so changes made
            // through the field show in the rendered output.
            this.btnShowReport = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.ID = "btnShowReport";
            
            #line default
            #line hidden
            // These values go into the raw attribute collection and are written out as given, both
            // class names included.
            @__ctrl.Attributes["class"] = "ProgressTable subtitlegreen";
            @__ctrl.Attributes["type"] = "button";
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            // An invisible control is left out of the HTML altogether rather than hidden with CSS,
            // so client script finds no element with this ID until server code makes the button
            // visible.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the result cell: a literal opens a footer div, the hidden button is built and
        /// added, and a second literal closes the div. The three children must be added in exactly
        /// this order for the button to render inside the div.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdShowResult() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            this.tdShowResult = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.Attributes["class"] = "ProgressTable";
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.ID = "tdShowResult";
            
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Literal text is rendered verbatim, line breaks and spaces included, so the output
            // matches the markup exactly.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      \r\n      <div class=\"pendingitempopupfooter\">\r\n        "));
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            // Building the button here also sets this.btnShowReport, so that field is filled only
            // once this cell has been built.
            global::System.Web.UI.HtmlControls.HtmlInputButton __ctrl1 = this.__BuildControlbtnShowReport();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </div>\r\n      \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the first row's cell collection with the single result cell; adding it to Cells
        /// makes the cell a child of that row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control3(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControltdShowResult();
            
            #line default
            #line hidden
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Creates the first table row, stores it in the inherited trReportProgressImage field,
        /// sets its ID, and only then fills in its cells.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrReportProgressImage() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            this.trReportProgressImage = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.ID = "trReportProgressImage";
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            // The row's own Cells collection is passed in, so the helper adds the cell straight
            // into this row.
            this.__BuildControl__control3(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell for the second row. It spans two columns, has no content, and takes its
        /// height only from the inline style.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.ColSpan = 2;
            
            #line default
            #line hidden
            @__ctrl.Attributes["style"] = "height: 4px;";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control5(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control6();
            
            #line default
            #line hidden
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Second row, with no ID and no field, so server code can reach it only through the
        /// table's Rows collection. Given the order in which the rows are added, it sits at index
        /// 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            this.__BuildControl__control5(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Third row's cell. A single literal holds the whole progress bar markup, so
        /// tblPrgContainer, divPrgMain, PrgProgress, divPrgbar and PrgStatus are plain HTML rather
        /// than server controls. They can be changed only from client script or by editing this
        /// string. PrgProgress starts as 0% and PrgStatus as the text Status.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes["class"] = "ProgressTable";
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.ColSpan = 2;
            
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      <table id=\"tblPrgContainer\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width: 450px; height: 19px; margin: auto\">\r\n        \r\n        <tr>\r\n          <td align=\"left\" valign=\"middle\">\r\n            \r\n            <div id=\"divPrgMain\" class=\"progressbar\" style=\"width: 430px;\">\r\n              \r\n              <span id=\"PrgProgress\">0%</span> \r\n              <div id=\"divPrgbar\">\r\n              </div>\r\n            </div>\r\n          </td>\r\n        </tr>\r\n        <tr>\r\n          <td colspan=\"2\" style=\"height: 10px;\"></td>\r\n        </tr>\r\n        \r\n        <tr>\r\n          <td align=\"left\" valign=\"middle\">\r\n            <span id=\"PrgStatus\" style=\"font-size: 14px; font-family: \'Proxima Nova Lt\', \'Proxima Nova Rg\', sans-serif; margin: 0px; margin-right: auto\">Status</span> \r\n          </td>\r\n        </tr>\r\n      </table>\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the progress bar cell as the only cell of the third row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control9();
            
            #line default
            #line hidden
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Third row, built like the second: it has no ID or field, and its single cell comes from
        /// the helper above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            this.__BuildControl__control8(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Appends the three rows in display order: report row, spacer, progress bar row.
        /// Reordering these calls reorders the rendered rows, and any code that indexes Rows would
        /// then get different rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl1 = this.__BuildControltrReportProgressImage();
            
            #line default
            #line hidden
            @__ctrl.Add(__ctrl1);
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl2 = this.__BuildControl__control4();
            
            #line default
            #line hidden
            @__ctrl.Add(__ctrl2);
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl3 = this.__BuildControl__control7();
            
            #line default
            #line hidden
            @__ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// Builds the outer table and stores it in the inherited tblProgressImage field before
        /// setting its layout: no border, 4px cell padding, no cell spacing, full width and a white
        /// background.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTable __BuildControltblProgressImage() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            if ((((System.IServiceProvider)null) != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTable)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTable))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            }
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            this.tblProgressImage = @__ctrl;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.Border = 0;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.CellPadding = 4;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.CellSpacing = 0;
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.Width = "100%";
            
            #line default
            #line hidden
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            @__ctrl.ID = "tblProgressImage";
            
            #line default
            #line hidden
            @__ctrl.Attributes["style"] = "background-color: white";
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            // Rows are added last, after the table's own settings. Because they carry every nested
            // control, building this table also builds the report row and button and sets their
            // fields.
            this.__BuildControl__control2(@__ctrl.Rows);

            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the table as the user control's only parsed child and installs a render delegate.
        /// Once a delegate is set, the control renders by calling it instead of rendering its
        /// children in turn, so the delegate has to write the table itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.DornenoProgressBarCtl __ctrl) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            global::System.Web.UI.HtmlControls.HtmlTable __ctrl1 = this.__BuildControltblProgressImage();
            
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
            // Index 0 is the table because it was the only child added to this control. If another
            // control were inserted before it, this line would render that control and skip the
            // table. Controls added after it are not rendered by this delegate at all.
            parameterContainer.Controls[0].RenderControl(__w);
            
            #line default
            #line hidden
            // Opens a script element directly after the table's markup.
            __w.Write("\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n  //>>DWE/181985 - Jordan\r\n  ");
            
            #line 1 "/_Universe_/_Source_/DornenoDevelopment.Global/DornenoProgressBarCtl.ascx"
             // ClientScriptBlock from the base class is written as is between the script tags, so
             // it must be valid JavaScript; nothing here escapes or wraps it.
             __w.Write(base.ClientScriptBlock);
            
            #line default
            #line hidden
            // setProgress does nothing when the percentage is null or undefined, or while the
            // global g_oProgress is null or undefined. Otherwise it stores the value in
            // g_oProgress._iProgress and calls ShowProgress. There is no range check here, so
            // setProgress(150) stores 150 exactly as given.
            __w.Write("\r\n  function setProgress(percentage) {\r\n    if (!isNullOrUndefined(percentage) && !isNullOrUndefined(g_oProgress)) {\r\n      g_oProgress._iProgress = percentage;\r\n      g_oProgress.ShowProgress();\r\n    }\r\n  }\r\n  //<<DWE/181985 - Jordan\r\n</script>\r\n");
        }
        
        /// <summary>
        /// Base initialization runs first and then the tree is built, so every field set by the
        /// builders is filled once this method returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

#line default
#line hidden
