/*
 * Builds the layout and data bindings for three parts of the report: the phone handling-time
 * section, a phone metric panel, and the email handling-time panel inside the email panel. One
 * method works through report items held in the report's instance fields. It wires each graph to
 * its coordinate system, axes, scales and bar series, places text boxes, line shapes and tables at
 * fixed coordinates, and binds cells, groups and series to data fields such as Location, Period,
 * Total, Total1, Total2, DoubleValue and Value. Every graph and two of the three tables get a null
 * DataSource here, so this code sets only field expressions and layout, not the data itself.
 * Positions are absolute within each item's container, so the top-to-bottom order of a panel comes
 * from the coordinates, not from the order of the statements.
 */
namespace Dorneno.Kcs.Reports.Native
{
    #region Using Directives
    using System.Collections.Generic;
    using System.Drawing;
    using System.ComponentModel;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;

    using Telerik.Reporting.Processing;
    #endregion

    public partial class LocationQuarterlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Sets properties on items already stored in instance fields, so every field it touches
        /// must hold an instance before this runs, or the first property write on it throws a
        /// NullReferenceException. Each call creates new local group, title and scale objects and
        /// adds them, along with columns, rows, series and items, to the items' collections.
        /// Running it twice on the same instances would therefore append a second copy of each.
        /// </summary>
        private void InitializePhoneSectionAndEmailHandlingTime()
        {
            //Resources
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationQuarterlyReport));

            //Phone
            Telerik.Reporting.GraphGroup categoryGroup12 = new Telerik.Reporting.GraphGroup();
            // Title, category scale and numerical scale for grphHandlingTimePhone1. Both scales
            // are created with default settings and only assigned to the axes, never configured
            // further.
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale14 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale14 = new Telerik.Reporting.NumericalScale();

            // seriesGroup8 splits the phone graph's bars by location. group3 to group6 become the
            // four column groups of tblHandlingTimePhone, and group7 and group8 become its row
            // groups.
            Telerik.Reporting.GraphGroup seriesGroup8 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group5 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group6 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group8 = new Telerik.Reporting.TableGroup();

            // graphTitle6 belongs to the hidden grphPhoneMetric. tableGroup2 and detailTableGroup
            // are the single column group and the detail row group of tblPhoneMetric.
            Telerik.Reporting.GraphTitle graphTitle6 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.TableGroup tableGroup2 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup detailTableGroup = new Telerik.Reporting.TableGroup();

            //Email
            Telerik.Reporting.GraphGroup categoryGroup13 = new Telerik.Reporting.GraphGroup();
            // Title and scales for grphHandlingTimeEmail, whose category group is categoryGroup13
            // declared just above.
            Telerik.Reporting.GraphTitle graphTitle7 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale15 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale15 = new Telerik.Reporting.NumericalScale();

            // seriesGroup9 splits grphHandlingTimeEmail's bars by period. Despite its name,
            // groupServicesGroup is the category group of the second email graph,
            // grphHandlingTimeEmail1, which uses graphTitle8, categoryScale16 and
            // numericalScale16.
            Telerik.Reporting.GraphGroup seriesGroup9 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup groupServicesGroup = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle8 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale16 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale16 = new Telerik.Reporting.NumericalScale();

            // seriesGroup10 splits grphHandlingTimeEmail1's bars by location. group9 to group14
            // play the same roles for tblHandlingTimeEmail that group3 to group8 play for the
            // phone table.
            Telerik.Reporting.GraphGroup seriesGroup10 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup group9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group10 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group13 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup group14 = new Telerik.Reporting.TableGroup();

            // 
            // grphHandlingTimePhone1
            // 
            categoryGroup12.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // Grouping the category group on Fields.Period (set just above) makes each distinct
            // period one slot on the X axis. The Name string "graphGroup2" is unrelated to the
            // variable name, so any code that looks this group up by name must use the string.
            categoryGroup12.Name = "graphGroup2";
            // The coordinate system added here is configured further down. Because both statements
            // act on the same object before any rendering, the order of these blocks does not
            // matter.
            this.grphHandlingTimePhone1.CategoryGroups.Add(categoryGroup12);
            this.grphHandlingTimePhone1.CoordinateSystems.Add(this.cartesianCoordinateSystem14);
            // No data source is bound here. The graph's groupings and series expressions only name
            // fields, and they resolve against whatever data the graph is given at run time.
            this.grphHandlingTimePhone1.DataSource = null;
            // The legend sits below the plot. Its entries come from barSeries4.LegendItem, one
            // entry per location group.
            this.grphHandlingTimePhone1.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphHandlingTimePhone1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            // A line width of zero means the light gray legend border color set just above draws
            // nothing visible. The same pairing is used for the plot area and for every graph
            // title in this method.
            this.grphHandlingTimePhone1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Placed 0.2117 cm from the left and 12.192 cm from the top of its container. With its
            // height of 8.382 cm it ends at 20.574 cm, so items added below it must start lower.
            this.grphHandlingTimePhone1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.21166665852069855D), Telerik.Reporting.Drawing.Unit.Cm(12.19200325012207D));
            this.grphHandlingTimePhone1.Name = "grphHandlingTimePhone1";
            this.grphHandlingTimePhone1.NoDataMessage = "";
            // This style applies when the graph has no data to plot: a solid border and 11 pt
            // Century Gothic text in Firebrick, centered both ways. The same block is repeated on
            // every graph and on two of the tables here, so keep them in step when changing it.
            this.grphHandlingTimePhone1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimePhone1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimePhone1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimePhone1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimePhone1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimePhone1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimePhone1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // A graph needs both pieces. The series says what to draw and where its bars read
            // their values, and the series group in SeriesGroups defines how that series is split
            // into one bar set per location.
            this.grphHandlingTimePhone1.Series.Add(this.barSeries4);
            this.grphHandlingTimePhone1.SeriesGroups.Add(seriesGroup8);
            // Width 18.987 cm is the same length as the section title's 7.475 inch width, so the
            // graph and the title line up at their right edges when both start near the left
            // margin.
            this.grphHandlingTimePhone1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.98659896850586D), Telerik.Reporting.Drawing.Unit.Cm(8.381994247436523D));
            this.grphHandlingTimePhone1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimePhone1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Padding of 10 pixels on each side insets the plot, legend and title from the graph's
            // outer edge.
            this.grphHandlingTimePhone1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimePhone1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title is centered above the plot. Unlike the hidden titles on grphPhoneMetric
            // and grphHandlingTimeEmail, this one stays visible.
            graphTitle5.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle5.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle5.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle5.Text = "Average call duration";
            this.grphHandlingTimePhone1.Titles.Add(graphTitle5);
            // 
            // cartesianCoordinateSystem14
            // 
            this.cartesianCoordinateSystem14.Name = "cartesianCoordinateSystem14";
            this.cartesianCoordinateSystem14.XAxis = this.graphAxis77;
            this.cartesianCoordinateSystem14.YAxis = this.graphAxis78;
            // 
            // graphAxis77
            // 
            this.graphAxis77.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis77.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis77.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis77.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis77.MinorGridLineStyle.Visible = false;
            // The names "GraphAxis1" and "GraphAxis2" recur on the axes of all three configured
            // graphs. A name therefore identifies an axis only within its own graph.
            this.graphAxis77.Name = "GraphAxis1";
            // The category scale gives each Period group its own discrete slot along X.
            // numericalScale14 on the Y axis keeps its defaults because no property of it is set
            // here.
            this.graphAxis77.Scale = categoryScale14;
            // 
            // graphAxis78
            // 
            this.graphAxis78.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis78.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis78.MinorGridLineStyle.Visible = false;
            this.graphAxis78.Name = "GraphAxis2";
            this.graphAxis78.Scale = numericalScale14;
            // 
            // barSeries4
            // 
            this.barSeries4.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries4.CategoryGroup = categoryGroup12;
            this.barSeries4.CoordinateSystem = this.cartesianCoordinateSystem14;
            // The legend text uses the same expression as the series grouping, so each legend
            // entry names exactly the location whose bars it colors.
            this.barSeries4.LegendItem.Value = "= Fields.Location";
            seriesGroup8.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            seriesGroup8.Name = "graphGroup3";
            // Ascending sort on Location fixes both the bar order within a cluster and the legend
            // order. Rows with locations "North" and "East" would show East first in every
            // cluster.
            seriesGroup8.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries4.SeriesGroup = seriesGroup8;
            // Bar heights read Fields.DoubleValue. The first email graph reads Fields.Value
            // instead, so the data feeding each graph must carry the field its series names.
            this.barSeries4.Y = "= (Fields.DoubleValue)";
            // 
            // shape4
            // 
            this.shape4.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape4.Name = "shape4";
            // LineDirection.EW draws the line horizontally across the shape's 19.558 cm width.
            this.shape4.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape4.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape4.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line is drawn in Color, which uses the same RGB triple as the section titles.
            // The AppWorkspace background is a separate setting.
            this.shape4.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimePhoneTitle
            // 
            this.txtHandlingTimePhoneTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09999974817037582D));
            this.txtHandlingTimePhoneTitle.Name = "txtHandlingTimePhoneTitle";
            this.txtHandlingTimePhoneTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimePhoneTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimePhoneTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimePhoneTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimePhoneTitle.Style.Font.Underline = false;
            // Bottom alignment puts the 14 pt text at the bottom of its 0.2 inch box, right above
            // the rule that starts where the box ends.
            this.txtHandlingTimePhoneTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The title is a literal string. The description below comes from the resources
            // instead.
            this.txtHandlingTimePhoneTitle.Value = "Contacts handling time [Phone channel]";
            // 
            // txtHandlingTimePhoneDescription
            // 
            this.txtHandlingTimePhoneDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001246929168701D));
            this.txtHandlingTimePhoneDescription.Name = "txtHandlingTimePhoneDescription";
            this.txtHandlingTimePhoneDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimePhoneDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimePhoneDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Reads the description text from the report's resources under this exact key.
            // Renaming the text box does not rename the key.
            this.txtHandlingTimePhoneDescription.Value = resources.GetString("txtHandlingTimePhoneDescription.Value");
            // 
            // tblHandlingTimePhone
            // 
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.356196403503418D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimePhone.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D)));
            // There is one body row 0.6826 cm high. The table height of 1.4446 cm leaves 0.762 cm
            // for the header row that the column groups' report items form.
            this.tblHandlingTimePhone.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
            // SetCellContent takes the row first, then the column. The calls are out of column
            // order, but the result is column 0 textBox20 (Location), column 1 textBox26 (Total1),
            // column 2 textBox25 (Total2) and column 3 textBox23 (Total).
            this.tblHandlingTimePhone.Body.SetCellContent(0, 0, this.textBox20);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 3, this.textBox23);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 2, this.textBox25);
            this.tblHandlingTimePhone.Body.SetCellContent(0, 1, this.textBox26);
            // Each column group's ReportItem is that column's header cell. The groups are added to
            // ColumnGroups below in the order group3, group4, group5, group6, so textBox38,
            // textBox39, textBox40 and textBox43 head columns 0 to 3 from left to right.
            group3.ReportItem = this.textBox38;
            // group4 is named "group3" and group5 "group2", while group3 and group6 get no Name.
            // These strings are the names to use when finding groups by name.
            group4.Name = "group3";
            group4.ReportItem = this.textBox39;
            group5.Name = "group2";
            group5.ReportItem = this.textBox40;
            group6.ReportItem = this.textBox43;
            this.tblHandlingTimePhone.ColumnGroups.Add(group3);
            this.tblHandlingTimePhone.ColumnGroups.Add(group4);
            this.tblHandlingTimePhone.ColumnGroups.Add(group5);
            this.tblHandlingTimePhone.ColumnGroups.Add(group6);
            // As with the graphs, no data source is bound here. The body row's expressions resolve
            // against whatever data the table is given at run time.
            this.tblHandlingTimePhone.DataSource = null;
            // The table's Items must contain every body cell and header text box. Each of them was
            // also placed through SetCellContent or a group's ReportItem above.
            this.tblHandlingTimePhone.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox20,
            this.textBox23,
            this.textBox25,
            this.textBox26,
            this.textBox38,
            this.textBox39,
            this.textBox40,
            this.textBox43});
            // With KeepTogether off, the table may break across pages instead of moving whole to
            // the next page when it does not fit.
            this.tblHandlingTimePhone.KeepTogether = false;
            // The table's top at 2.286 cm sits just below the description's bottom at 2.016 cm.
            this.tblHandlingTimePhone.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29104167222976685D), Telerik.Reporting.Drawing.Unit.Cm(2.2860004901885986D));
            this.tblHandlingTimePhone.Name = "tblHandlingTimePhone";
            this.tblHandlingTimePhone.NoDataMessage = "";
            this.tblHandlingTimePhone.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimePhone.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblHandlingTimePhone.NoDataStyle.Font.Name = "Century Gothic";
            this.tblHandlingTimePhone.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblHandlingTimePhone.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblHandlingTimePhone.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group7 is the Detail row group: a Grouping with a null expression does not merge
            // rows, so the body row repeats once per data record. group8, named "group1", is
            // nested under it without a grouping of its own.
            group8.Name = "group1";
            group7.ChildGroups.Add(group8);
            group7.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group7.Name = "Detail";
            this.tblHandlingTimePhone.RowGroups.Add(group7);
            // The width, 17.235 cm, equals the sum of the four column widths, and the height
            // equals the header row plus one body row.
            this.tblHandlingTimePhone.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(17.23495864868164D), Telerik.Reporting.Drawing.Unit.Cm(1.4446262121200562D));
            // All borders are transparent and off by default. Only the bottom edge is turned back
            // on as a solid light gray line, and the body cells repeat the same pattern so that
            // each row gets a single rule beneath it.
            this.tblHandlingTimePhone.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblHandlingTimePhone.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblHandlingTimePhone.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimePhone.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblHandlingTimePhone.Style.Font.Name = "Century Gothic";
            // Names a style entry for the table. The font and borders are also set explicitly just
            // above.
            this.tblHandlingTimePhone.StyleName = "Normal.TableNormal";
            // 
            // textBox20
            // 
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.356196880340576D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            // The same bottom-only light gray border as the table draws the line under each detail
            // row.
            this.textBox20.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox20.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox20.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox20.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox20.Style.Font.Name = "Century Gothic";
            this.textBox20.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox20.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox20.StyleName = "Normal.TableBody";
            // This expression is evaluated once per detail row and shows that row's Location.
            this.textBox20.Value = "= Fields.Location";
            // 
            // textBox23
            // 
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox23.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox23.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox23.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox23.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox23.Style.Font.Name = "Century Gothic";
            this.textBox23.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox23.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox23.StyleName = "Normal.TableBody";
            // Shows Fields.Total in the right-most column, after Total1 and Total2.
            this.textBox23.Value = "= Fields.Total";
            // 
            // textBox25
            // 
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox25.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox25.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox25.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox25.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox25.Style.Font.Name = "Century Gothic";
            this.textBox25.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox25.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox25.StyleName = "Normal.TableBody";
            // Shows Fields.Total2 in the third column.
            this.textBox25.Value = "= Fields.Total2";
            // 
            // textBox26
            // 
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.353851318359375D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox26.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox26.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox26.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox26.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox26.Style.Font.Name = "Century Gothic";
            this.textBox26.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox26.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox26.StyleName = "Normal.TableBody";
            // Shows Fields.Total1, so the columns read Location, Total1, Total2, Total from left
            // to right.
            this.textBox26.Value = "= Fields.Total1";
            // 
            // panelPhoneMetric
            // 
            this.panelPhoneMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtPhoneMetricDescription,
            this.txtPhoneMetricTitle,
            this.shape13,
            this.txtTotalCallsMade,
            this.grphPhoneMetric,
            this.tblPhoneMetric});
            // The six items added above are positioned relative to this panel. Its own top is 8.3
            // inch, which is 21.082 cm, below the top of its container.
            this.panelPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(8.300003051757812D));
            this.panelPhoneMetric.Name = "panelPhoneMetric";
            // The 11.43 cm height holds the lowest child, grphPhoneMetric, which ends at 4.572 +
            // 6.604 = 11.176 cm.
            this.panelPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.571083068847656D), Telerik.Reporting.Drawing.Unit.Cm(11.429999351501465D));
            // 
            // txtPhoneMetricDescription
            // 
            this.txtPhoneMetricDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtPhoneMetricDescription.Name = "txtPhoneMetricDescription";
            this.txtPhoneMetricDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtPhoneMetricDescription.Style.Font.Name = "Century Gothic";
            this.txtPhoneMetricDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // A literal value, not read from the resources like the other descriptions in this
            // method.
            this.txtPhoneMetricDescription.Value = "Phone description";
            // 
            // txtPhoneMetricTitle
            // 
            this.txtPhoneMetricTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtPhoneMetricTitle.Name = "txtPhoneMetricTitle";
            this.txtPhoneMetricTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtPhoneMetricTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtPhoneMetricTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtPhoneMetricTitle.Style.Font.Strikeout = false;
            this.txtPhoneMetricTitle.Style.Font.Underline = false;
            this.txtPhoneMetricTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The section heading is set as a literal here, styled like the other section titles.
            this.txtPhoneMetricTitle.Value = "Phone calls handled/forwarded";
            // 
            // shape13
            // 
            this.shape13.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape13.Name = "shape13";
            this.shape13.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape13.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape13.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape13.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtTotalCallsMade
            // 
            this.txtTotalCallsMade.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(3.809999942779541D));
            this.txtTotalCallsMade.Name = "txtTotalCallsMade";
            this.txtTotalCallsMade.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(9.159875869750977D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalCallsMade.Style.Font.Name = "Century Gothic";
            this.txtTotalCallsMade.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // Text comes from the resources under this key.
            this.txtTotalCallsMade.Value = resources.GetString("txtTotalCallsMade.Value");
            // 
            // grphPhoneMetric
            // 
            this.grphPhoneMetric.DataSource = null;
            this.grphPhoneMetric.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphPhoneMetric.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2645833194255829D), Telerik.Reporting.Drawing.Unit.Cm(4.571994781494141D));
            this.grphPhoneMetric.Name = "grphPhoneMetric";
            this.grphPhoneMetric.NoDataMessage = "";
            this.grphPhoneMetric.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphPhoneMetric.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphPhoneMetric.NoDataStyle.Font.Name = "Century Gothic";
            this.grphPhoneMetric.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphPhoneMetric.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphPhoneMetric.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphPhoneMetric.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphPhoneMetric.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.grphPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.02541732788086D), Telerik.Reporting.Drawing.Unit.Cm(6.6039958000183105D));
            this.grphPhoneMetric.Style.Font.Name = "Century Gothic";
            this.grphPhoneMetric.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphPhoneMetric.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPhoneMetric.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPhoneMetric.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphPhoneMetric.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // This hides the whole graph, including its title and plot, while it still occupies
            // its place in the panel layout.
            this.grphPhoneMetric.Style.Visible = false;
            graphTitle6.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle6.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle6.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The title is hidden separately, so showing the graph later would not show the
            // placeholder text "graph2" unless this flag is changed too.
            graphTitle6.Style.Visible = false;
            graphTitle6.Text = "graph2";
            this.grphPhoneMetric.Titles.Add(graphTitle6);
            // 
            // tblPhoneMetric
            // 
            this.tblPhoneMetric.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D)));
            this.tblPhoneMetric.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D)));
            // textBox84 is the table's only cell, at row 0, column 0.
            this.tblPhoneMetric.Body.SetCellContent(0, 0, this.textBox84);
            // The single column group gets no ReportItem, which matches the table having no header
            // row height.
            tableGroup2.Name = "tableGroup2";
            this.tblPhoneMetric.ColumnGroups.Add(tableGroup2);
            // If the table ever spans pages, its column headers repeat on each page.
            this.tblPhoneMetric.ColumnHeadersPrintOnEveryPage = true;
            this.tblPhoneMetric.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox84});
            this.tblPhoneMetric.KeepTogether = false;
            this.tblPhoneMetric.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.29459118843078613D), Telerik.Reporting.Drawing.Unit.Cm(2.2859973907470703D));
            this.tblPhoneMetric.Name = "tblPhoneMetric";
            this.tblPhoneMetric.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblPhoneMetric.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblPhoneMetric.NoDataStyle.Font.Name = "Century Gothic";
            this.tblPhoneMetric.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblPhoneMetric.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblPhoneMetric.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A null grouping expression makes this the detail group, one body row per data
            // record.
            detailTableGroup.Groupings.Add(new Telerik.Reporting.Grouping(null));
            detailTableGroup.Name = "detailTableGroup";
            this.tblPhoneMetric.RowGroups.Add(detailTableGroup);
            this.tblPhoneMetric.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.339415073394775D), Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D));
            // The bottom edge is drawn solid light gray and the other edges are transparent.
            // BorderStyle.Default is not set for this table, unlike tblHandlingTimePhone.
            this.tblPhoneMetric.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblPhoneMetric.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblPhoneMetric.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            // Font, size and alignment are set on the table's own style rather than on textBox84.
            this.tblPhoneMetric.Style.Font.Name = "Century Gothic";
            this.tblPhoneMetric.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.tblPhoneMetric.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblPhoneMetric.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // 
            // textBox84
            // 
            this.textBox84.Name = "textBox84";
            this.textBox84.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.339415550231934D), Telerik.Reporting.Drawing.Unit.Cm(0.6349999904632568D));
            // 
            // panelEmail
            // 
            this.panelEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.panelHandlingTimeEmail,
            this.panelEmailMetric});
            // The email panel starts 29 inch, which is 73.66 cm, from the top of its container and
            // holds the handling-time panel and the email metric panel.
            this.panelEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(29D));
            this.panelEmail.Name = "panelEmail";
            // Of the 31.846 cm height, the handling-time panel takes 19.946 cm, which leaves 11.9
            // cm.
            this.panelEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.17108154296875D), Telerik.Reporting.Drawing.Unit.Cm(31.846004486083984D));
            // 
            // panelHandlingTimeEmail
            // 
            this.panelHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtTotalEmailContacts,
            this.grphHandlingTimeEmail,
            this.grphHandlingTimeEmail1,
            this.shape5,
            this.txtHandlingTimeEmailTitle,
            this.txtHandlingTimeEmailDescription,
            this.tblHandlingTimeEmail});
            // Placed at the panel's origin, so the handling-time part forms the top of the email
            // panel.
            this.panelHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(0D));
            this.panelHandlingTimeEmail.Name = "panelHandlingTimeEmail";
            // The children stack inside this 19.946 cm height: title, rule at 0.762, description
            // 1.0 to 2.016, table 2.286 to 3.731, totals text 3.81 to 4.318, first graph 4.572 to
            // 11.684, and second graph 11.938 to 19.558 cm.
            this.panelHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.17108154296875D), Telerik.Reporting.Drawing.Unit.Cm(19.946012496948242D));
            // 
            // txtTotalEmailContacts
            // 
            this.txtTotalEmailContacts.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(3.809999465942383D));
            this.txtTotalEmailContacts.Name = "txtTotalEmailContacts";
            this.txtTotalEmailContacts.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.381875038146973D), Telerik.Reporting.Drawing.Unit.Cm(0.5080015659332275D));
            this.txtTotalEmailContacts.Style.Font.Name = "Century Gothic";
            this.txtTotalEmailContacts.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(10D);
            // Text comes from the resources under this key.
            this.txtTotalEmailContacts.Value = resources.GetString("txtTotalEmailContacts.Value");
            // 
            // ctgGrpEmailChannel
            // 
            categoryGroup13.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            // Here the categories are Locations rather than Periods. The X axis therefore lists
            // locations, and each location gets one bar per period, the reverse of the phone
            // graph.
            categoryGroup13.Name = "ctgGrpEmailChannel";
            this.grphHandlingTimeEmail.CategoryGroups.Add(categoryGroup13);
            // cartesianCoordinateSystem5, configured below, also serves as barSeries5's coordinate
            // system.
            this.grphHandlingTimeEmail.CoordinateSystems.Add(this.cartesianCoordinateSystem5);
            this.grphHandlingTimeEmail.DataSource = null;
            this.grphHandlingTimeEmail.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphHandlingTimeEmail.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Starts at 4.572 cm and, at 7.112 cm tall, ends at 11.684 cm, just above
            // grphHandlingTimeEmail1 at 11.938 cm.
            this.grphHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.35444217920303345D), Telerik.Reporting.Drawing.Unit.Cm(4.572000980377197D));
            this.grphHandlingTimeEmail.Name = "grphHandlingTimeEmail";
            this.grphHandlingTimeEmail.NoDataMessage = "";
            this.grphHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries5 draws the bars, and seriesGroup9 splits them by Period.
            this.grphHandlingTimeEmail.Series.Add(this.barSeries5);
            this.grphHandlingTimeEmail.SeriesGroups.Add(seriesGroup9);
            this.grphHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.95839500427246D), Telerik.Reporting.Drawing.Unit.Cm(7.112001419067383D));
            this.grphHandlingTimeEmail.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeEmail.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle7.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle7.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle7.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The title is hidden, so the placeholder text "graph2" does not appear.
            graphTitle7.Style.Visible = false;
            graphTitle7.Text = "graph2";
            this.grphHandlingTimeEmail.Titles.Add(graphTitle7);
            // 
            // cartesianCoordinateSystem5
            // 
            this.cartesianCoordinateSystem5.Name = "cartesianCoordinateSystem5";
            // X is the category axis graphAxis79, which holds locations, and Y is the numerical
            // axis graphAxis80.
            this.cartesianCoordinateSystem5.XAxis = this.graphAxis79;
            this.cartesianCoordinateSystem5.YAxis = this.graphAxis80;
            // 
            // graphAxis79
            // 
            this.graphAxis79.LabelAngle = 315;
            this.graphAxis79.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis79.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis79.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis79.MinorGridLineStyle.Visible = false;
            this.graphAxis79.Name = "GraphAxis1";
            // Each location gets its own slot on X.
            this.graphAxis79.Scale = categoryScale15;
            // 
            // graphAxis80
            // 
            this.graphAxis80.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis80.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis80.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis80.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis80.MinorGridLineStyle.Visible = false;
            this.graphAxis80.Name = "GraphAxis2";
            this.graphAxis80.Scale = numericalScale15;
            // 
            // barSeries5
            // 
            this.barSeries5.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries5.CategoryGroup = categoryGroup13;
            this.barSeries5.CoordinateSystem = this.cartesianCoordinateSystem5;
            // Legend entries name periods, matching the series grouping expression.
            this.barSeries5.LegendItem.Value = "= Fields.Period";
            seriesGroup9.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            seriesGroup9.Name = "srsGrpEmailChannel";
            // The ascending sort on Period sets both the bar order inside each cluster and the
            // legend order.
            seriesGroup9.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries5.SeriesGroup = seriesGroup9;
            // Reads Fields.Value. The other two configured graphs read Fields.DoubleValue, so this
            // graph's data must supply Value.
            this.barSeries5.Y = "= (Fields.Value)";
            // 
            // groupServicesGroup
            // 
            groupServicesGroup.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            // Grouped on Fields.Period (set just above), this makes grphHandlingTimeEmail1 follow
            // the phone graph's layout: periods on X, one bar per location.
            groupServicesGroup.Name = "graphGroup4";
            this.grphHandlingTimeEmail1.CategoryGroups.Add(groupServicesGroup);
            // The graph uses its own coordinate system, cartesianCoordinateSystem15, which is
            // configured below.
            this.grphHandlingTimeEmail1.CoordinateSystems.Add(this.cartesianCoordinateSystem15);
            this.grphHandlingTimeEmail1.DataSource = null;
            this.grphHandlingTimeEmail1.Legend.Position = Telerik.Reporting.GraphItemPosition.BottomCenter;
            this.grphHandlingTimeEmail1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Starts at 11.938 cm and, at 7.62 cm tall, ends at 19.558 cm, inside the panel's
            // 19.946 cm height.
            this.grphHandlingTimeEmail1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(11.93799877166748D));
            this.grphHandlingTimeEmail1.Name = "grphHandlingTimeEmail1";
            this.grphHandlingTimeEmail1.NoDataMessage = "";
            this.grphHandlingTimeEmail1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeEmail1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries6 and seriesGroup10, both configured below, split the bars by Location.
            this.grphHandlingTimeEmail1.Series.Add(this.barSeries6);
            this.grphHandlingTimeEmail1.SeriesGroups.Add(seriesGroup10);
            this.grphHandlingTimeEmail1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(18.989999771118164D), Telerik.Reporting.Drawing.Unit.Cm(7.619999885559082D));
            this.grphHandlingTimeEmail1.Style.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.grphHandlingTimeEmail1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            graphTitle8.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle8.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle8.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // A visible title, like the phone graph's "Average call duration".
            graphTitle8.Text = "Average handling time";
            this.grphHandlingTimeEmail1.Titles.Add(graphTitle8);
            // 
            // cartesianCoordinateSystem15
            // 
            this.cartesianCoordinateSystem15.Name = "cartesianCoordinateSystem15";
            // Pairs category axis graphAxis81 with numerical axis graphAxis82.
            this.cartesianCoordinateSystem15.XAxis = this.graphAxis81;
            this.cartesianCoordinateSystem15.YAxis = this.graphAxis82;
            // 
            // graphAxis81
            // 
            this.graphAxis81.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis81.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis81.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis81.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis81.MinorGridLineStyle.Visible = false;
            this.graphAxis81.Name = "GraphAxis1";
            // Each period gets its own slot on X.
            this.graphAxis81.Scale = categoryScale16;
            // 
            // graphAxis82
            // 
            this.graphAxis82.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis82.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis82.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis82.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis82.MinorGridLineStyle.Visible = false;
            this.graphAxis82.Name = "GraphAxis2";
            // numericalScale16 is assigned with its default settings.
            this.graphAxis82.Scale = numericalScale16;
            // 
            // barSeries6
            // 
            this.barSeries6.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Clustered;
            this.barSeries6.CategoryGroup = groupServicesGroup;
            this.barSeries6.CoordinateSystem = this.cartesianCoordinateSystem15;
            this.barSeries6.LegendItem.Value = "= Fields.Location";
            seriesGroup10.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Location"));
            seriesGroup10.Name = "graphGroup5";
            seriesGroup10.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Location", Telerik.Reporting.SortDirection.Asc));
            this.barSeries6.SeriesGroup = seriesGroup10;
            // Reads Fields.DoubleValue, like the phone handling-time graph.
            this.barSeries6.Y = "= (Fields.DoubleValue)";
            // 
            // shape5
            // 
            this.shape5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620012760162354D));
            this.shape5.Name = "shape5";
            this.shape5.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape5.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape5.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimeEmailTitle
            // 
            this.txtHandlingTimeEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.15208333730697632D), Telerik.Reporting.Drawing.Unit.Inch(0.03333333507180214D));
            this.txtHandlingTimeEmailTitle.Name = "txtHandlingTimeEmailTitle";
            this.txtHandlingTimeEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimeEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeEmailTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeEmailTitle.Style.Font.Underline = false;
            this.txtHandlingTimeEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // A literal title. The description that follows comes from the resources.
            this.txtHandlingTimeEmailTitle.Value = "Contacts handling time [Email channel]";
            // 
            // txtHandlingTimeEmailDescription
            // 
            this.txtHandlingTimeEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001262426376343D));
            this.txtHandlingTimeEmailDescription.Name = "txtHandlingTimeEmailDescription";
            this.txtHandlingTimeEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Text comes from the resources under this key.
            this.txtHandlingTimeEmailDescription.Value = resources.GetString("txtHandlingTimeEmailDescription.Value");
            // 
            // tblHandlingTimeEmail
            // 
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.356196403503418D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.353851795196533D)));
            this.tblHandlingTimeEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.171058654785156D)));
            this.tblHandlingTimeEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D)));
            // Body cells map to columns as textBox24 to 0, textBox45 to 1, textBox44 to 2 and
            // textBox42 to 3. Their values are not set in this method.
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 0, this.textBox24);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 3, this.textBox42);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 2, this.textBox44);
            this.tblHandlingTimeEmail.Body.SetCellContent(0, 1, this.textBox45);
            // Headers are textBox47 to textBox50, assigned to columns 0 to 3 by the order in which
            // the groups are added to ColumnGroups.
            group9.ReportItem = this.textBox47;
            // The group names "group3" and "group2" repeat those in the phone table. Each table
            // holds its own group collections.
            group10.Name = "group3";
            group10.ReportItem = this.textBox48;
            group11.Name = "group2";
            group11.ReportItem = this.textBox49;
            group12.ReportItem = this.textBox50;
            this.tblHandlingTimeEmail.ColumnGroups.Add(group9);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group10);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group11);
            this.tblHandlingTimeEmail.ColumnGroups.Add(group12);
            // As with the phone table, no data source is bound here.
            this.tblHandlingTimeEmail.DataSource = null;
            // Every body cell and header text box must also be in the table's Items.
            this.tblHandlingTimeEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox24,
            this.textBox42,
            this.textBox44,
            this.textBox45,
            this.textBox47,
            this.textBox48,
            this.textBox49,
            this.textBox50});
            // The table may split across pages.
            this.tblHandlingTimeEmail.KeepTogether = false;
            // The x of 0.254 cm differs slightly from the phone table's 0.291 cm, while both tops
            // are 2.286 cm.
            this.tblHandlingTimeEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2539999485015869D), Telerik.Reporting.Drawing.Unit.Cm(2.2859973907470703D));
            this.tblHandlingTimeEmail.Name = "tblHandlingTimeEmail";
            this.tblHandlingTimeEmail.NoDataMessage = "";
            this.tblHandlingTimeEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblHandlingTimeEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblHandlingTimeEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.tblHandlingTimeEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblHandlingTimeEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblHandlingTimeEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // group13, "Detail", is the detail row group with a null grouping, and group14, named
            // "group1", is nested beneath it.
            group14.Name = "group1";
            group13.ChildGroups.Add(group14);
            group13.Groupings.Add(new Telerik.Reporting.Grouping(null));
            group13.Name = "Detail";
            this.tblHandlingTimeEmail.RowGroups.Add(group13);
            // The same size as the phone table: the sum of the column widths by a header row plus
            // one body row.
            this.tblHandlingTimeEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(17.23495864868164D), Telerik.Reporting.Drawing.Unit.Cm(1.4446262121200562D));
            // The bottom edge gets the same light gray color as the phone table's bottom border.
            this.tblHandlingTimeEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
        }
    }
}
