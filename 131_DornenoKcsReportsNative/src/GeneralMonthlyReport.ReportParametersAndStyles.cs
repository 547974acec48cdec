/*
 * Builds the fixed setup of a Telerik monthly report. It creates local scale, parameter, selector
 * and style-rule objects, then sets up chart axes and coordinate systems, hides most of those
 * axes, and binds an object data source to the GetMonthlyData member of ReportDataBuilder. The
 * data source's arguments are expressions that read the ten report parameters declared further
 * down, so parameter names and argument names must stay in step. A text box is bound to a field of
 * the returned rows, and page setup and a six-rule stylesheet finish the method. The constructor
 * runs all of this when the report is instantiated.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Building a report object always runs the full parameter and style setup, so every
        /// instance starts with the same data source, parameters, page settings and stylesheet
        /// before any caller changes them.
        /// </summary>
        public GeneralMonthlyReport()
        {
            // Required for telerik Reporting designer support
            this.InitializeReportParametersAndStyles();
        }

        /// <summary>
        /// Assigns properties on existing instance fields such as the axes, coordinate systems,
        /// data source, text box, header, detail and footer. Those fields must already hold objects
        /// when this runs, or the first property assignment throws a NullReferenceException.
        /// Objects used only here are created as locals at the top and then wired into the fields.
        /// </summary>
        private void InitializeReportParametersAndStyles()
        {
            // Each chart axis below gets its own scale instance, and none is shared. Numerical
            // scales go to the value axes and category scales to the category axes, which lets one
            // axis be changed without affecting another.
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale3 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale3 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale4 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale4 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale5 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale5 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale6 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale6 = new Telerik.Reporting.NumericalScale();
            // These ten parameters receive names, types and defaults only after the page setup
            // further down. They are registered with ReportParameters in the same order, which is
            // the order they are listed in the parameter collection.
            Telerik.Reporting.ReportParameter reportParameter1 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter2 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter3 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter4 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter5 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter6 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter7 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter8 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter9 = new Telerik.Reporting.ReportParameter();
            Telerik.Reporting.ReportParameter reportParameter10 = new Telerik.Reporting.ReportParameter();
            // Style rules 2, 3, 5 and 6 each match through a descendant selector created alongside
            // them. The selector's own chain has to be filled before it is handed to its rule.
            Telerik.Reporting.Drawing.StyleRule styleRule1 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.StyleRule styleRule2 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector1 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule3 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector2 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule4 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.StyleRule styleRule5 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector3 = new Telerik.Reporting.Drawing.DescendantSelector();
            Telerik.Reporting.Drawing.StyleRule styleRule6 = new Telerik.Reporting.Drawing.StyleRule();
            Telerik.Reporting.Drawing.DescendantSelector descendantSelector4 = new Telerik.Reporting.Drawing.DescendantSelector();
            // 
            // polarCoordinateSystem10
            // 
            this.polarCoordinateSystem10.Name = "polarCoordinateSystem10";
            // Only the radial axis is attached to this polar system here. Its category scale is
            // set up under graphAxis38 below.
            this.polarCoordinateSystem10.RadialAxis = this.graphAxis38;
            // 
            // graphAxis37
            // 
            this.graphAxis37.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis37.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            // Major and minor grid lines get a colour and width but are switched off, so these
            // values only matter if Visible is turned back on.
            this.graphAxis37.MajorGridLineStyle.Visible = false;
            this.graphAxis37.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis37.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis37.MinorGridLineStyle.Visible = false;
            this.graphAxis37.Name = "graphAxis37";
            this.graphAxis37.Scale = numericalScale1;
            // Hiding the axis style suppresses the axis line and labels, so with grid lines also
            // off this axis draws nothing visible.
            this.graphAxis37.Style.Visible = false;
            // 
            // graphAxis38
            // 
            this.graphAxis38.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis38.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis38.MajorGridLineStyle.Visible = false;
            this.graphAxis38.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis38.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis38.MinorGridLineStyle.Visible = false;
            this.graphAxis38.Name = "graphAxis38";
            // OnTicks puts each category on a tick mark rather than in the middle of the band
            // between two ticks.
            categoryScale1.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            // Zero spacing slots means no empty category slot is reserved at either end of the
            // axis, so the first and last categories sit at its edges.
            categoryScale1.SpacingSlotCount = 0D;
            this.graphAxis38.Scale = categoryScale1;
            this.graphAxis38.Style.Visible = false;
            // 
            // polarCoordinateSystem11
            // 
            this.polarCoordinateSystem11.AngularAxis = this.graphAxis39;
            this.polarCoordinateSystem11.Name = "polarCoordinateSystem11";
            this.polarCoordinateSystem11.RadialAxis = this.graphAxis40;
            // 
            // graphAxis39
            // 
            this.graphAxis39.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis39.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis39.MajorGridLineStyle.Visible = false;
            this.graphAxis39.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis39.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis39.MinorGridLineStyle.Visible = false;
            this.graphAxis39.Name = "graphAxis39";
            this.graphAxis39.Scale = numericalScale2;
            this.graphAxis39.Style.Visible = false;
            // 
            // graphAxis40
            // 
            this.graphAxis40.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis40.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis40.MajorGridLineStyle.Visible = false;
            this.graphAxis40.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis40.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis40.MinorGridLineStyle.Visible = false;
            this.graphAxis40.Name = "graphAxis40";
            // Same category scale setup as graphAxis38: categories on ticks and no spacing slots
            // at the ends.
            categoryScale2.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale2.SpacingSlotCount = 0D;
            this.graphAxis40.Scale = categoryScale2;
            this.graphAxis40.Style.Visible = false;
            // 
            // graphAxis53
            // 
            this.graphAxis53.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis53.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis53.MajorGridLineStyle.Visible = false;
            this.graphAxis53.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis53.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis53.MinorGridLineStyle.Visible = false;
            this.graphAxis53.Name = "graphAxis53";
            // graphAxis53 and graphAxis54 repeat the hidden numerical/category pair used for
            // graphAxis37 and graphAxis38.
            this.graphAxis53.Scale = numericalScale3;
            this.graphAxis53.Style.Visible = false;
            // 
            // graphAxis54
            // 
            this.graphAxis54.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis54.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis54.MajorGridLineStyle.Visible = false;
            this.graphAxis54.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis54.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis54.MinorGridLineStyle.Visible = false;
            this.graphAxis54.Name = "graphAxis54";
            // Categories are placed on ticks with no end slots, matching the other hidden category
            // axes.
            categoryScale3.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale3.SpacingSlotCount = 0D;
            this.graphAxis54.Scale = categoryScale3;
            this.graphAxis54.Style.Visible = false;
            // 
            // graphAxis57
            // 
            this.graphAxis57.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis57.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis57.MajorGridLineStyle.Visible = false;
            this.graphAxis57.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis57.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis57.MinorGridLineStyle.Visible = false;
            this.graphAxis57.Name = "graphAxis57";
            this.graphAxis57.Scale = numericalScale4;
            this.graphAxis57.Style.Visible = false;
            // 
            // graphAxis58
            // 
            this.graphAxis58.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis58.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis58.MajorGridLineStyle.Visible = false;
            this.graphAxis58.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis58.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis58.MinorGridLineStyle.Visible = false;
            this.graphAxis58.Name = "graphAxis58";
            // graphAxis57 and graphAxis58 are the last hidden pair. Every axis in this group has
            // its grid lines and axis style turned off.
            categoryScale4.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale4.SpacingSlotCount = 0D;
            this.graphAxis58.Scale = categoryScale4;
            this.graphAxis58.Style.Visible = false;
            // 
            // MonthlyReportDataSource
            // 
            this.MonthlyReportDataSource.DataMember = "GetMonthlyData";
            // A Type is given rather than an instance, so Telerik resolves the member on that type
            // itself when it fetches data.
            this.MonthlyReportDataSource.DataSource = typeof(Dorneno.Kcs.Reports.DataSource.ReportDataBuilder);
            this.MonthlyReportDataSource.Name = "MonthlyReportDataSource";
            // Each entry names a GetMonthlyData argument, its .NET type and an expression
            // evaluated at render time. For example, "= Parameters.StartDate.Value" reads the
            // report parameter named StartDate and passes it as startDate. A report parameter
            // renamed without changing its expression here makes that expression fail. The boolean
            // and DateTime entries rely on the matching report parameters being typed Boolean and
            // DateTime further down.
            this.MonthlyReportDataSource.Parameters.AddRange(new Telerik.Reporting.ObjectDataSourceParameter[] {
            new Telerik.Reporting.ObjectDataSourceParameter("startDate", typeof(System.DateTime), "= Parameters.StartDate.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("endDate", typeof(System.DateTime), "= Parameters.EndDate.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("departmentName", typeof(string), "= Parameters.Department.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("reportSettings", typeof(string), "= Parameters.ReportSettings.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("location", typeof(string), "= Parameters.Location.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("includeWeekend", typeof(bool), "= Parameters.IncludeWeekend.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("role", typeof(string), "= Parameters.Role.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("localGroup", typeof(string), "= Parameters.LocalGroup.Value"),
            new Telerik.Reporting.ObjectDataSourceParameter("userRole", typeof(string), "= Parameters.UserRole.Value")});
            // 
            // graphAxis65
            // 
            this.graphAxis65.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            // graphAxis65 and graphAxis66 leave major grid line visibility unchanged and only
            // switch off minor grid lines. The axis style itself is still hidden.
            this.graphAxis65.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis65.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis65.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis65.MinorGridLineStyle.Visible = false;
            // The Name string differs from the field name. Anything that finds this item by name,
            // such as a designer or a name lookup, sees "GraphAxis2", not graphAxis65.
            this.graphAxis65.Name = "GraphAxis2";
            this.graphAxis65.Scale = numericalScale5;
            this.graphAxis65.Style.Visible = false;
            // 
            // graphAxis66
            // 
            this.graphAxis66.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis66.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis66.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis66.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis66.MinorGridLineStyle.Visible = false;
            this.graphAxis66.Name = "GraphAxis1";
            // Only the spacing slots are set on this category scale, so its position mode keeps
            // the library default, unlike the OnTicks category axes above.
            categoryScale5.SpacingSlotCount = 0D;
            this.graphAxis66.Scale = categoryScale5;
            this.graphAxis66.Style.Visible = false;
            // 
            // graphAxis67
            // 
            this.graphAxis67.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis67.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis67.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis67.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis67.MinorGridLineStyle.Visible = false;
            // graphAxis67 and graphAxis68 keep their axis style visible, so these are the axes
            // that actually draw lines and labels. Their Names again differ from their field
            // names.
            this.graphAxis67.Name = "graphAxis20";
            this.graphAxis67.Scale = categoryScale6;
            // 
            // graphAxis68
            // 
            this.graphAxis68.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis68.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis68.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis68.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis68.MinorGridLineStyle.Visible = false;
            this.graphAxis68.Name = "graphAxis19";
            this.graphAxis68.Scale = numericalScale6;
            // Only graphAxis68 gets its own font and a title. The axis title is a fixed string,
            // not an expression.
            this.graphAxis68.Style.Font.Name = "Century Gothic";
            this.graphAxis68.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graphAxis68.Title = "Minuten";
            // 
            // textBox371
            // 
            this.textBox371.Name = "textBox371";
            // The size is set in centimetres, matching the report's UnitOfMeasure set at the end
            // of this method.
            this.textBox371.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.0583336353302D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255321502686D));
            this.textBox371.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox371.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            // Only the bottom border is drawn, as a light grey dashed line. The other sides use
            // the transparent default colour, so the dashes separate rows without boxing each
            // cell.
            this.textBox371.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox371.Style.Font.Name = "Century Gothic";
            this.textBox371.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox371.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The "Normal.TableBody" style name lets styleRule3 below match this box, but only
            // when it sits inside a Table, because that rule uses a descendant selector. Settings
            // made directly on this box, such as its Century Gothic font, take precedence over the
            // rule's Tahoma font.
            this.textBox371.StyleName = "Normal.TableBody";
            // Each row from GetMonthlyData must expose ReceivedInboxCount, or the expression
            // yields an error in this cell instead of a number.
            this.textBox371.Value = "= Fields.ReceivedInboxCount";
            // 
            // GeneralMonthlyReport
            // 
            this.DataSource = this.MonthlyReportDataSource;
            // The report gets three sections (header, detail and footer). All three fields must be
            // built elsewhere in the class before this call, or null entries end up in Items.
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.header,
            this.detail,
            this.footer});
            // As with the axes, the report's Name is a fixed string unrelated to the class name.
            this.Name = "Dashboard";
            this.PageSettings.Landscape = false;
            // MarginsU takes left, right, top and bottom, so the sides get 0.4 cm each and the top
            // and bottom 1 cm each. Portrait A4 is 21 cm wide, which leaves 21 − 0.4 − 0.4 = 20.2
            // cm. The report width of 20.1955 cm set at the end fits with under 0.01 cm to spare,
            // so widening the report or these margins pushes content past the printable width.
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Cm(0.4D), Telerik.Reporting.Drawing.Unit.Cm(0.4D), Telerik.Reporting.Drawing.Unit.Cm(1D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // The parameter Names must match the Parameters.X references in the data source
            // expressions above, including case.
            reportParameter1.Name = "StartDate";
            reportParameter1.Type = Telerik.Reporting.ReportParameterType.DateTime;
            // The DateTime default is given as a string in month/day/year form and is converted to
            // a date by the library.
            reportParameter1.Value = "01/01/2011";
            reportParameter2.Name = "EndDate";
            reportParameter2.Type = Telerik.Reporting.ReportParameterType.DateTime;
            reportParameter2.Value = "12/31/2011";
            // Title is not passed to the data source, so it can only be read by report items
            // through an expression.
            reportParameter3.Name = "Title";
            reportParameter3.Value = "Jaarrapport 2011";
            reportParameter4.Name = "Department";
            // Department, ReportSettings and Location get no default Value. They still feed the
            // departmentName, reportSettings and location arguments above, so whatever value they
            // have at render time reaches GetMonthlyData unchanged.
            reportParameter5.Name = "ReportSettings";
            reportParameter6.Name = "Location";
            // The Boolean type lets the "false" default convert to the bool that the
            // includeWeekend argument expects.
            reportParameter7.Name = "IncludeWeekend";
            reportParameter7.Type = Telerik.Reporting.ReportParameterType.Boolean;
            reportParameter7.Value = "false";
            reportParameter8.Name = "Role";
            // Role, LocalGroup and UserRole default to an empty string, which is passed to
            // GetMonthlyData unless a caller supplies another value.
            reportParameter8.Value = "";
            reportParameter9.Name = "LocalGroup";
            reportParameter9.Value = "";
            reportParameter10.Name = "UserRole";
            reportParameter10.Value = "";
            // Parameters are added one at a time in numeric order. Adding the same parameter
            // object twice would give a duplicate entry in the collection.
            this.ReportParameters.Add(reportParameter1);
            this.ReportParameters.Add(reportParameter2);
            this.ReportParameters.Add(reportParameter3);
            this.ReportParameters.Add(reportParameter4);
            this.ReportParameters.Add(reportParameter5);
            this.ReportParameters.Add(reportParameter6);
            this.ReportParameters.Add(reportParameter7);
            this.ReportParameters.Add(reportParameter8);
            this.ReportParameters.Add(reportParameter9);
            this.ReportParameters.Add(reportParameter10);
            this.Style.BackgroundColor = System.Drawing.Color.White;
            // This font is the report-wide base style. Stylesheet rules and any item's own style
            // settings override it where they match.
            this.Style.Font.Name = "Segoe UI Semibold";
            // A StyleSelector with a type and a style name matches only Table items whose
            // StyleName is "Normal.TableNormal", so this rule sets the outer table defaults for
            // that style family.
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Normal.TableNormal")});
            styleRule1.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule1.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule1.Style.Color = System.Drawing.Color.Black;
            styleRule1.Style.Font.Name = "Tahoma";
            styleRule1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The descendant chain matches any report item styled "Normal.TableHeader" that is
            // nested inside a Table. The same style name on an item outside a table does not
            // match.
            descendantSelector1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Normal.TableHeader")});
            // Header cells get a 10 pt font against 9 pt for body cells, plus middle vertical
            // alignment, while keeping the same 1 px solid black border as the rest of the table.
            styleRule2.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector1});
            styleRule2.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule2.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule2.Style.Font.Name = "Tahoma";
            styleRule2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            styleRule2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Matches "Normal.TableBody" items inside a Table. This is the rule that textBox371's
            // style name points at.
            descendantSelector2.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Normal.TableBody")});
            styleRule3.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector2});
            styleRule3.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule3.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule3.Style.Font.Name = "Tahoma";
            styleRule3.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Rules 4 to 6 repeat the Normal family for the "Office" style names: same borders and
            // font sizes, a different font and text colour.
            styleRule4.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Office.TableNormal")});
            styleRule4.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule4.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule4.Style.Color = System.Drawing.Color.FromArgb(20, 34, 77);
            styleRule4.Style.Font.Name = "Calibri";
            styleRule4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            descendantSelector3.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Office.TableHeader")});
            styleRule5.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector3});
            // Only the Office header rule sets a background colour. Office body cells and every
            // Normal-family cell get none from the stylesheet.
            styleRule5.Style.BackgroundColor = System.Drawing.Color.FromArgb(121, 167, 227);
            styleRule5.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule5.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule5.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule5.Style.Color = System.Drawing.Color.FromArgb(20, 34, 77);
            styleRule5.Style.Font.Name = "Calibri";
            styleRule5.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            styleRule5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            descendantSelector4.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
            new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Office.TableBody")});
            styleRule6.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
            descendantSelector4});
            styleRule6.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule6.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule6.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule6.Style.Font.Name = "Calibri";
            styleRule6.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // All six rules go into the report's stylesheet together. Items pick them up by type
            // and StyleName, so changing a rule here restyles every matching item in the report.
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
            styleRule1,
            styleRule2,
            styleRule3,
            styleRule4,
            styleRule5,
            styleRule6});
            // Sets centimetres as the report's unit of measure, in line with the Unit.Cm sizes
            // used throughout this method.
            this.UnitOfMeasure = Telerik.Reporting.Drawing.UnitType.Cm;
            // This width, plus the 0.4 cm left and right margins, comes to about 20.9955 cm, just
            // inside the 21 cm width of portrait A4.
            this.Width = Telerik.Reporting.Drawing.Unit.Cm(20.19554901123047D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
