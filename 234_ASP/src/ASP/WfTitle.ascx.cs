namespace ASP {
    
    
    /// <summary>
    /// WfTitle Class.
    /// </summary>
    public class WfTitle : Dorneno.TorraDex.WfTitle {
        
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        private static bool __initialized;
        
        /// <remarks>
        /// Auto-generated constructor implementation.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        public WfTitle() {
            // The runtime resolves relative URLs in this control, such as
            // images/editform/btn_info.gif, against this virtual path, so it must match where the
            // .ascx file actually lives.
            this.AppRelativeVirtualPath = "~/WfTitle.ascx";
            // The flag is static, so it is shared across every instance in the application domain.
            // Only the first constructed instance sets it, and nothing else in this class reads
            // it.
            if ((ASP.WfTitle.__initialized == false)) {
                ASP.WfTitle.__initialized = true;
            }
        }
        
        /// <summary>
        /// Gets the Profile property. This property hides the HttpContext.Profile
        /// property available in most ASP.NET pages.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // This is a hard cast: it throws if the configured profile is not a
                // DefaultProfile.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Gets the ApplicationInstance property. This property hides the HttpContext.ApplicationInstance
        /// property available in most ASP.NET pages.
        /// </summary>
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                // This is a hard cast: it throws if the application instance is not the
                // global_asax type.
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControllblWfTitle builds the instance of Label type. It is used for
        /// instantiating the Label control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblWfTitle() {
            // When a WebObjectActivator is registered, it supplies the Label. Its GetService must
            // return a Label for this type, or the assignments below run on null.
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            // The field is assigned before any property is set, so the inherited code works on the
            // same instance that ends up in the tree.
            this.lblWfTitle = @__ctrl;
            // The skin is applied before ID, Text and CssClass are set, so the values below win
            // over the skin's values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblWfTitle";
            // The title starts empty and shows nothing until other code sets Text.
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblElapsedTime builds the instance of Label type. It is used
        /// for instantiating the Label control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblElapsedTime() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblElapsedTime = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblElapsedTime";
            @__ctrl.CssClass = "workflowlinkdefault";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control3 builds the instance of __Control2 type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control3() {
            // This cell has no ID and is kept in no field, so code can reach it only through the
            // row's Cells collection.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes.Add("style", "padding-right: 30px;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n      "));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblElapsedTime();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("      \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControltdCompletedPercentageEstimated builds the instance of HtmlTableCell
        /// type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdCompletedPercentageEstimated() {
            // The estimated "completed" part of the bar. It is kept in a field so its width can be
            // set from code.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdCompletedPercentageEstimated = @__ctrl;
            @__ctrl.ID = "tdCompletedPercentageEstimated";
            // The completed/pending classes give the two parts of the bar their look. The
            // actual-progress completed cell gets no class attribute here.
            @__ctrl.Attributes.Add("class", "workflowlinkcompleted");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControltdPendingPercentageEstimated builds the instance of HtmlTableCell
        /// type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdPendingPercentageEstimated() {
            // The estimated "pending" part, which sits to the right of the completed part.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdPendingPercentageEstimated = @__ctrl;
            @__ctrl.ID = "tdPendingPercentageEstimated";
            @__ctrl.Attributes.Add("class", "workflowlinkpending");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control6 builds the instance of __Control5 type.
        /// </summary>
        /// <param name="__ctrl">
        /// The __Control5 instance.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control6(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            // The completed cell is added before the pending one, which fixes their left-to-right
            // order in the bar.
            __ctrl1 = this.__BuildControltdCompletedPercentageEstimated();
            @__ctrl.Add(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControltdPendingPercentageEstimated();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// __BuildControl__control5 builds the instance of __Control5 type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableRow class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control5() {
            // The same activator rule applies as for the labels: GetService must return an
            // HtmlTableRow.
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // The cells are added to the row's Cells collection, not through the parser, because
            // an HtmlTableRow takes only cells as children.
            this.__BuildControl__control6(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control4 builds the instance of __Control2 type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The inner table is plain literal markup. Only the row inside it is a server control,
            // so code cannot reach the table itself.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("            \r\n      <table class=\"workflowlinkpercentage\">\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl1;
            __ctrl1 = this.__BuildControl__control5();
            @__parser.AddParsedSubObject(__ctrl1);
            // This closing literal must stay paired with the opening "<table" in the literal
            // before the row.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      </table>           \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblPercentageEstimated builds the instance of Label type. It is used
        /// for instantiating the Label control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblPercentageEstimated() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            // Holds the estimated percentage text, shown in the third cell of the estimated row.
            this.lblPercentageEstimated = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPercentageEstimated";
            @__ctrl.Text = "";
            @__ctrl.CssClass = "workflowlinkdefault";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control7 builds the instance of __Control2 type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblPercentageEstimated();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control2 builds the instance of __Control2 type.
        /// </summary>
        /// <param name="__ctrl">
        /// The __Control2 instance.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            // The order of the cells is fixed: elapsed time, then the bar, then the percentage
            // text.
            __ctrl1 = this.__BuildControl__control3();
            @__ctrl.Add(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            @__ctrl.Add(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl3;
            __ctrl3 = this.__BuildControl__control7();
            @__ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// __BuildControltrProgressEstimated builds the instance of HtmlTableRow type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableRow class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrProgressEstimated() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // The row is kept in a field so code can hide or show the whole estimated line.
            this.trProgressEstimated = @__ctrl;
            @__ctrl.ID = "trProgressEstimated";
            this.__BuildControl__control2(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblPercentageCompleted builds the instance of Label type. It is
        /// used for instantiating the Label control in a template. This method sets all
        /// the properties and invokes methods and events specified in the markup on
        /// the Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblPercentageCompleted() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblPercentageCompleted = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPercentageCompleted";
            @__ctrl.CssClass = "workflowlinkdefault";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control9 builds the instance of __Control8 type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            // The extra top padding separates the actual row from the estimated row above it.
            @__ctrl.Attributes.Add("style", "padding-right:30px;padding-top:10px;");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(" \r\n      "));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblPercentageCompleted();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControltdCompletedPercentageActual builds the instance of HtmlTableCell
        /// type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdCompletedPercentageActual() {
            // Unlike the estimated completed cell, this one has no class attribute at this point.
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdCompletedPercentageActual = @__ctrl;
            @__ctrl.ID = "tdCompletedPercentageActual";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControltdPendingPercentageActual builds the instance of HtmlTableCell
        /// type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControltdPendingPercentageActual() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdPendingPercentageActual = @__ctrl;
            @__ctrl.ID = "tdPendingPercentageActual";
            @__ctrl.Attributes.Add("class", "workflowlinkpending");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control10 builds the instance of __Control2 type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control10() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Here the <tr> itself is literal markup. The two cells are added through the parser
            // rather than through an HtmlTableRow.Cells collection, so they are children of this
            // outer cell.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("           \r\n      <table class=\"workflowlinkpercentage\">\r\n        <tr>\r\n          "));
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            __ctrl1 = this.__BuildControltdCompletedPercentageActual();
            @__parser.AddParsedSubObject(__ctrl1);
            // The whitespace literal between the cells keeps the completed cell before the pending
            // cell.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n          "));
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControltdPendingPercentageActual();
            @__parser.AddParsedSubObject(__ctrl2);
            // This closes the <tr> and <table> opened in the first literal of this cell, so the
            // two literals must change together.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        </tr> \r\n      </table>          \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblPercentageActual builds the instance of Label type. It is used
        /// for instantiating the Label control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblPercentageActual() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            this.lblPercentageActual = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPercentageActual";
            @__ctrl.CssClass = "workflowlinkdefault";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control11 builds the instance of __Control2 type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableCell class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblPercentageActual();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control8 builds the instance of __Control2 type.
        /// </summary>
        /// <param name="__ctrl">
        /// The __Control2 instance.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control8(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            // The same cell order as the estimated row: text, bar, percentage. This keeps the two
            // bars aligned column by column.
            __ctrl1 = this.__BuildControl__control9();
            @__ctrl.Add(__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control10();
            @__ctrl.Add(__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlTableCell __ctrl3;
            __ctrl3 = this.__BuildControl__control11();
            @__ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// __BuildControltrProgressActual builds the instance of HtmlTableRow type.
        /// </summary>
        /// <returns>
        /// The instance of HtmlTableRow class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrProgressActual() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlTableRow)(((System.IServiceProvider)null).GetService(typeof(global::System.Web.UI.HtmlControls.HtmlTableRow))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            }
            // The row is kept in a field so the actual-progress line can be toggled independently
            // of the estimated line.
            this.trProgressActual = @__ctrl;
            @__ctrl.ID = "trProgressActual";
            this.__BuildControl__control8(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControllblEstimation builds the instance of Label type. It is used for
        /// instantiating the Label control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Label control.
        /// </summary>
        /// <returns>
        /// The instance of Label class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblEstimation() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Label @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Label)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Label))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Label();
            }
            // Holds the end-date estimate text. It shares its cell with imgInfo.
            this.lblEstimation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblEstimation";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlimgInfo builds the instance of Image type. It is used for
        /// instantiating the Image control in a template. This method sets all the
        /// properties and invokes methods and events specified in the markup on the
        /// Image control.
        /// </summary>
        /// <returns>
        /// The instance of Image class.
        /// </returns>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControlimgInfo() {
            System.IServiceProvider serviceProvider = ((System.IServiceProvider)null);
            System.Web.UI.WebControls.Image @__ctrl;
            if ((serviceProvider != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Image)(((System.IServiceProvider)null).GetService(typeof(System.Web.UI.WebControls.Image))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Image();
            }
            this.imgInfo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgInfo";
            // The info icon is hidden until code sets Visible to true. While hidden, it renders no
            // markup at all.
            @__ctrl.Visible = false;
            // The path is relative, so it resolves against the control's virtual path
            // ~/WfTitle.ascx.
            @__ctrl.ImageUrl = "images/editform/btn_info.gif";
            @__ctrl.CssClass = "WFEndDateInfo";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlTree builds the control tree.
        /// </summary>
        /// <param name="__ctrl">
        /// The WfTitle control instance.
        /// </param>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.WfTitle __ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // rowspan="4" spans the title row, the two progress rows and the estimation row.
            // Adding or removing a row means changing this count.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<table>\r\n  <tr>\r\n    <td rowspan=\"4\">\r\n        \r\n    </td>\r\n    <td>&nbsp;</td>\r\n    <td class=\"workflowlinktitle\" colspan=\"2\">\r\n      "));
            global::System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControllblWfTitle();
            @__parser.AddParsedSubObject(__ctrl1);
            // This closes the title row opened in the previous literal.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </td>\r\n  </tr>\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl2;
            __ctrl2 = this.__BuildControltrProgressEstimated();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  "));
            global::System.Web.UI.HtmlControls.HtmlTableRow __ctrl3;
            __ctrl3 = this.__BuildControltrProgressActual();
            @__parser.AddParsedSubObject(__ctrl3);
            // The estimation row is literal markup. Only lblEstimation and imgInfo inside it are
            // server controls.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <tr>\r\n    <td>&nbsp;</td>\r\n    <td class=\"workflowlinkdefault\" colspan=\"2\">\r\n      "));
            global::System.Web.UI.WebControls.Label __ctrl4;
            __ctrl4 = this.__BuildControllblEstimation();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n      "));
            global::System.Web.UI.WebControls.Image __ctrl5;
            __ctrl5 = this.__BuildControlimgInfo();
            @__parser.AddParsedSubObject(__ctrl5);
            // This closes the estimation row and the outer table opened in the first literal.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("  \r\n    </td>\r\n  </tr>\r\n</table>"));
        }
        
        /// <summary>
        /// FrameworkInitialize method. This method is used for initializing the control
        /// tree created using markup.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base initialization runs before the tree is built so that page-level setup is in
            // place first.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
