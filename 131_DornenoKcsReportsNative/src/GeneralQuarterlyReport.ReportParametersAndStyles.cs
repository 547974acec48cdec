/*
 * Sets up the quarterly report's chart axes, its object data source, two table cells, page layout,
 * parameters and style sheet, and then ends the report's ISupportInitialize batch with EndInit.
 * Scale, group, parameter and style-rule objects are first created as locals, then configured and
 * attached to the fields or collections that keep them. The data source's bindings read report
 * parameters by name, so the parameter names set near the end must match the Parameters
 * expressions in the binding list. Style rules reach items only through style names such as
 * Normal.TableBody, which items like the two text boxes carry. EndInit is the last call, after
 * every property in the method has been set.
 */
namespace Dorneno.Kcs.Reports.Native
{
    public partial class GeneralQuarterlyReport : Telerik.Reporting.Report
    {
        #region Designer generated code
        void InitializeReportParametersAndStyles()
        {
            // Scales and graph groups are locals because each one is assigned to a single axis or
            // series below; reusing one for two axes would make both read the same settings.
            Telerik.Reporting.NumericalScale numericalScale11 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale17 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale12 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale18 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.CategoryScale categoryScale19 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale13 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.NumericalScale numericalScale14 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale20 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup37 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup38 = new Telerik.Reporting.GraphGroup();
            // Ten parameter objects, configured and added to ReportParameters near the end of the
            // method.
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
            // Six style rules in two families, Normal and Office; each of the four descendant
            // selectors limits a header or body rule to items nested in a table.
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
            // graphAxis57
            // 
            this.graphAxis57.MajorGridLineStyle.Visible = false;
            // The axis and both its grid lines are hidden, so this minor line colour and width
            // have no visible effect unless the grid is switched back on.
            this.graphAxis57.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis57.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis57.MinorGridLineStyle.Visible = false;
            this.graphAxis57.Name = "graphAxis57";
            this.graphAxis57.Scale = numericalScale11;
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
            // OnTicks puts each category on a tick mark rather than between two ticks, and a
            // spacing slot count of zero leaves no empty slots between category positions.
            categoryScale17.PositionMode = Telerik.Reporting.AxisPositionMode.OnTicks;
            categoryScale17.SpacingSlotCount = 0D;
            this.graphAxis58.Scale = categoryScale17;
            this.graphAxis58.Style.Visible = false;
            // 
            // QuarterlyReportDataSource
            // 
            this.QuarterlyReportDataSource.DataMember = "GetQuarterlyData";
            // At render time the report calls the GetQuarterlyData member of this builder type,
            // and each ObjectDataSourceParameter below is matched by name to an argument of that
            // member.
            this.QuarterlyReportDataSource.DataSource = typeof(Dorneno.Kcs.Reports.DataSource.ReportDataBuilder);
            this.QuarterlyReportDataSource.Name = "QuarterlyReportDataSource";
            // Each expression reads a report parameter's Value, so renaming a parameter further
            // down must be mirrored here. Title is the only report parameter not passed on. The
            // declared CLR types have to suit the member's arguments; for example, the Boolean
            // IncludeWeekend parameter reaches includeWeekend as a bool.
            this.QuarterlyReportDataSource.Parameters.AddRange(new Telerik.Reporting.ObjectDataSourceParameter[] {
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
            this.graphAxis65.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis65.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis65.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis65.MinorGridLineStyle.Visible = false;
            this.graphAxis65.Name = "GraphAxis2";
            this.graphAxis65.Scale = numericalScale12;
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
            // Only the spacing is changed here, so this scale keeps the default position mode
            // instead of OnTicks.
            categoryScale18.SpacingSlotCount = 0D;
            this.graphAxis66.Scale = categoryScale18;
            this.graphAxis66.Style.Visible = false;
            // 
            // graphAxis67
            // 
            this.graphAxis67.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis67.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis67.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis67.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis67.MinorGridLineStyle.Visible = false;
            this.graphAxis67.Name = "graphAxis20";
            this.graphAxis67.Scale = categoryScale19;
            // 
            // graphAxis68
            // 
            this.graphAxis68.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis68.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis68.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis68.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis68.MinorGridLineStyle.Visible = false;
            this.graphAxis68.Name = "graphAxis19";
            this.graphAxis68.Scale = numericalScale13;
            // This is the only axis in the method that sets a font and a title; the other axes
            // keep the inherited font.
            this.graphAxis68.Style.Font.Name = "Century Gothic";
            this.graphAxis68.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graphAxis68.Title = "Minuten";
            // 
            // graphAxis21
            // 
            this.graphAxis21.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.Visible = false;
            this.graphAxis21.Name = "GraphAxis2";
            this.graphAxis21.Scale = numericalScale14;
            this.graphAxis21.Style.Visible = false;
            // 
            // graphAxis71
            // 
            this.graphAxis71.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis71.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis71.MinorGridLineStyle.Visible = false;
            this.graphAxis71.Name = "GraphAxis1";
            categoryScale20.SpacingSlotCount = 0D;
            this.graphAxis71.Scale = categoryScale20;
            this.graphAxis71.Style.Visible = false;
            // 
            // polarCoordinateSystem13
            // 
            this.polarCoordinateSystem13.AngularAxis = this.graphAxis21;
            // The angular axis is numeric and the radial axis is categorical. Both are hidden, so
            // a chart on this system shows only its bars and their labels.
            this.polarCoordinateSystem13.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem13.RadialAxis = this.graphAxis71;
            // 
            // barSeries14
            // 
            this.barSeries14.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            // This category group has no groupings, so every row falls into one category and all
            // periods stack together within it.
            graphGroup37.Name = "ctgGrpPhoneChannel";
            this.barSeries14.CategoryGroup = graphGroup37;
            this.barSeries14.CoordinateSystem = this.polarCoordinateSystem13;
            // Each part is labelled with its raw Value, not with the rescaled percentage that sets
            // its size.
            this.barSeries14.DataPointLabel = "= Fields.Value";
            this.barSeries14.LegendItem.Value = "= Fields.Period";
            // Grouping by Period gives one series for each distinct period, and the legend entry
            // shows that period, so each legend item names one stacked part.
            graphGroup38.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup38.Name = "srsGrpPhoneChannel";
            this.barSeries14.SeriesGroup = graphGroup38;
            this.barSeries14.X = "= Fields.Value";
            // 
            // textBox373
            // 
            this.textBox373.Name = "textBox373";
            // The width is the same as the header cell below, about 2.97 cm, so header and body
            // line up in one column; only the heights differ.
            this.textBox373.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9736666679382324D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            // The default border colour is transparent and only the bottom edge gets its own
            // colour and style, so only a dashed light grey rule under the cell shows.
            this.textBox373.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox373.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox373.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox373.Style.Font.Name = "Century Gothic";
            this.textBox373.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox373.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Normal.TableBody links this cell to the body style rule when it sits inside a table;
            // the font and alignment set directly on the box take precedence over the rule's
            // Tahoma.
            this.textBox373.StyleName = "Normal.TableBody";
            // Shows the ReceivedInboxCount field of the current data row.
            this.textBox373.Value = "= Fields.ReceivedInboxCount";
            // 
            // textBox372
            // 
            this.textBox372.Name = "textBox372";
            this.textBox372.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.9736666679382324D), Telerik.Reporting.Drawing.Unit.Cm(0.7620000839233398D));
            // The header cell differs from the body cell by its lavender fill and by also setting
            // the default border style to none.
            this.textBox372.Style.BackgroundColor = System.Drawing.Color.Lavender;
            this.textBox372.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox372.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox372.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Dashed;
            this.textBox372.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox372.Style.Font.Name = "Century Gothic";
            this.textBox372.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            // The header rule supplies the 10 pt size, since no font size is set on the box
            // itself.
            this.textBox372.StyleName = "Normal.TableHeader";
            this.textBox372.Value = "Total Received";
            // 
            // GeneralQuarterlyReport
            // 
            this.DataSource = this.QuarterlyReportDataSource;
            this.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.header,
            this.detail,
            this.footer});
            this.Name = "Dashboard";
            this.PageSettings.Landscape = false;
            // MarginsU takes left, right, top and bottom, giving 0.4 cm on each side and 1 cm at
            // top and bottom. Portrait A4 is 21 cm wide, which leaves 21 − 0.8 = 20.2 cm of
            // printable width.
            this.PageSettings.Margins = new Telerik.Reporting.Drawing.MarginsU(Telerik.Reporting.Drawing.Unit.Cm(0.4D), Telerik.Reporting.Drawing.Unit.Cm(0.4D), Telerik.Reporting.Drawing.Unit.Cm(1D), Telerik.Reporting.Drawing.Unit.Cm(1D));
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // Default values are written as strings that the declared Type converts, so both date
            // defaults must parse as DateTime values.
            reportParameter1.Name = "StartDate";
            reportParameter1.Type = Telerik.Reporting.ReportParameterType.DateTime;
            reportParameter1.Value = "01/01/2011";
            reportParameter2.Name = "EndDate";
            reportParameter2.Type = Telerik.Reporting.ReportParameterType.DateTime;
            reportParameter2.Value = "12/31/2011";
            reportParameter3.Name = "Title";
            reportParameter3.Value = "Jaarrapport 2011";
            // Department, ReportSettings and Location set neither a Type nor a Value, so they keep
            // the library defaults until a caller supplies values.
            reportParameter4.Name = "Department";
            reportParameter5.Name = "ReportSettings";
            reportParameter6.Name = "Location";
            reportParameter7.Name = "IncludeWeekend";
            reportParameter7.Type = Telerik.Reporting.ReportParameterType.Boolean;
            reportParameter7.Value = "false";
            reportParameter8.Name = "Role";
            // Role, LocalGroup and UserRole each get an explicit empty default instead of none,
            // and it is passed unchanged to the matching string argument.
            reportParameter8.Value = "";
            reportParameter9.Name = "LocalGroup";
            reportParameter9.Value = "";
            reportParameter10.Name = "UserRole";
            reportParameter10.Value = "";
            // Parameters are added only after all of them are configured; each name must be unique
            // because the data source bindings look them up by name.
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
            // This is the report-wide base font; cells with their own font or a matching style
            // rule use that instead.
            this.Style.Font.Name = "Segoe UI Semibold";
            // A StyleSelector matches on both item type and StyleName, so this rule applies only
            // to Table items whose StyleName is Normal.TableNormal.
            styleRule1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
                new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Normal.TableNormal")});
            styleRule1.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule1.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule1.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule1.Style.Color = System.Drawing.Color.Black;
            styleRule1.Style.Font.Name = "Tahoma";
            styleRule1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // A descendant selector applies its last selector only inside an item matching the
            // first. Here it matches any report item styled Normal.TableHeader, but only when it
            // is nested in a Table, so the header text box gets this rule only while it sits in a
            // table.
            descendantSelector1.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
                new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
                new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Normal.TableHeader")});
            styleRule2.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
                descendantSelector1});
            styleRule2.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule2.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule2.Style.Font.Name = "Tahoma";
            // In each family, header rules use 10 pt and body rules 9 pt.
            styleRule2.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            styleRule2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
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
            // The Office family repeats the Normal structure with Calibri and its own text colour.
            // Rules 4 and 5 set the same colour value, so they must be changed together.
            styleRule4.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
                new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.Table), "Office.TableNormal")});
            styleRule4.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule4.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule4.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule4.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(34)))), ((int)(((byte)(77)))));
            styleRule4.Style.Font.Name = "Calibri";
            styleRule4.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            descendantSelector3.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
                new Telerik.Reporting.Drawing.TypeSelector(typeof(Telerik.Reporting.Table)),
                new Telerik.Reporting.Drawing.StyleSelector(typeof(Telerik.Reporting.ReportItem), "Office.TableHeader")});
            styleRule5.Selectors.AddRange(new Telerik.Reporting.Drawing.ISelector[] {
                descendantSelector3});
            // Only the Office header rule sets a background fill.
            styleRule5.Style.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(167)))), ((int)(((byte)(227)))));
            styleRule5.Style.BorderColor.Default = System.Drawing.Color.Black;
            styleRule5.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            styleRule5.Style.BorderWidth.Default = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            styleRule5.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(34)))), ((int)(((byte)(77)))));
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
            // TableNormal rules style the table item itself, while header and body rules style the
            // cells nested in it, so the two kinds never select the same item.
            this.StyleSheet.AddRange(new Telerik.Reporting.Drawing.StyleRule[] {
                styleRule1,
                styleRule2,
                styleRule3,
                styleRule4,
                styleRule5,
                styleRule6});
            // Centimetres are the measuring unit, matching the Unit.Cm values used for sizes and
            // margins throughout.
            this.UnitOfMeasure = Telerik.Reporting.Drawing.UnitType.Cm;
            // The width has to stay within the 20.2 cm printable width worked out from the
            // margins; 20.093 cm leaves about 0.11 cm to spare.
            this.Width = Telerik.Reporting.Drawing.Unit.Cm(20.093000411987305D);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
