/*
 * Lays out the first three sections of the monthly report's detail band and fills in two parameter
 * header lines above them. The three sections cover contacts per weekday, contacts per channel and
 * contacts per handling type. Each section is a panel holding a title, a red divider line, a
 * description, a graph, a table and a totals line. In each section the graph and the table bind to
 * the same collection field of the report data, so both show the same rows. The method only sets
 * properties on existing `this.*` items, so all of those items must already be created before it
 * runs.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using System.Drawing;
    using Telerik.Reporting.Drawing;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing.Shapes;
    using System.Collections.Generic;

    public partial class GeneralMonthlyReport : Telerik.Reporting.Report
    {
        /// <summary>
        /// Wires the day, channel and handling sections into the detail band and configures every
        /// item they contain, including graph series, axes, table groups and cell text boxes. The
        /// group, title and scale objects it needs are created as locals at the top and attached to
        /// their owners further down.
        /// </summary>
        private void InitializeContactsPerDayChannelAndHandling()
        {
            // Each GraphGroup, GraphTitle, scale and TableGroup below is attached to exactly one
            // graph, axis or table. Do not reuse one across sections, because each section groups
            // its rows by a different field.
            Telerik.Reporting.GraphGroup graphGroup1 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle5 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.NumericalScale numericalScale1 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.GraphGroup graphGroup2 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tableGroup3 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup4 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup5 = new Telerik.Reporting.TableGroup();
            // Reads long text values from the report's resource file by key. Each key is the item
            // name followed by ".Value", for example "txtTotalContactHistories_Day.Value".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralMonthlyReport));
            Telerik.Reporting.GraphGroup graphGroup3 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle6 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale2 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup4 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tblGrpChannel = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup7 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup8 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup9 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.GraphGroup graphGroup5 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle7 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale3 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale3 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup graphGroup6 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.TableGroup tblIGrpHanlingType = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup11 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup12 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup13 = new Telerik.Reporting.TableGroup();
            // Header line showing the selected location. Only its style and text are set here; it
            // keeps its placement from elsewhere.
            this.textLocationName.Style.Color = Color.Firebrick;
            this.textLocationName.Style.Font.Size = Unit.Point(12D);
            this.textLocationName.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textLocationName.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The braces embed the Location report parameter into the literal text. Renaming that
            // parameter would break this line at render time.
            this.textLocationName.Value = "Locatie : {Parameters.Location.Value}";
            this.txtLocalGroupTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.027000000700354577D), Unit.Cm(1.7109999656677246D));
            this.txtLocalGroupTitle.Name = "txtLocalGroupTitle";
            this.txtLocalGroupTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(15.947999954223633D), Unit.Inch(0.25D));
            this.txtLocalGroupTitle.Style.Color = Color.Firebrick;
            this.txtLocalGroupTitle.Style.Font.Size = Unit.Point(12D);
            this.txtLocalGroupTitle.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.txtLocalGroupTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The same embedded-expression pattern as the location line, here showing the
            // LocalGroup parameter value.
            this.txtLocalGroupTitle.Value = "Lokale groepen : {Parameters.LocalGroup.Value}";
            // Fixed design height of the detail band. It has to be large enough to contain every
            // panel added below at its stated location.
            this.detail.Height = Unit.Cm(320.8000183105469D);
            // Registers all section panels as children of the detail band. A panel that is
            // configured but left out of this list would not be rendered. Only the first three
            // panels are laid out in this method.
            this.detail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.panelContactsPerDay,
                        this.panelContactsPerChannel,
                        this.panelContactsPerHandling,
                        this.panelPhone,
                        this.panelEmail,
                        this.panelContactsPerQuestionAnswer,
                        this.panelCallbackNotes,
                        this.panelCallbackNotesAverageHandlingTime,
                        this.panelCallbackFailedAttempts,
                        this.panelTotalCreatedCasesDocuments,
                        this.panelPopularProducts,
                        this.panelPopularFaq,
                        this.panelEmployeeSummary,
                        this.panelPopularThemepage,
                        this.panelSocialMedia,
                        this.panelEmployeeProductivitySummary,
                        this.panel1,
                        this.panelHandlingTimeCounter,
                        this.panelPopularTags});
            this.detail.Name = "detail";
            // No page break is forced around the detail band, so the sections flow one after
            // another onto pages.
            this.detail.PageBreak = Telerik.Reporting.PageBreak.None;
            this.detail.Style.BackgroundColor = Color.White;
            // Children of the contacts-per-day panel. Their Location values below are relative to
            // the panel, not to the band.
            this.panelContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtContactsPerDayDescription,
                        this.txtContactsPerDayTitle,
                        this.shape1,
                        this.grphContactsPerDay,
                        this.tblContactsPerDay,
                        this.txtTotalContactHistories_Day});
            // The first section sits at the top-left corner of the detail band. The channel and
            // handling panels are stacked below it by inch offsets.
            this.panelContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0D), Unit.Inch(0D));
            this.panelContactsPerDay.Name = "panelContactsPerDay";
            // The height 7.366 cm is 2.9 in (7.366 / 2.54). That is exactly the inch offset at
            // which the channel panel starts, so the two panels touch without overlapping.
            this.panelContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.571083068847656D), Unit.Cm(7.365999698638916D));
            // 
            // txtContactsPerDayDescription
            // 
            this.txtContactsPerDayDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.2381249964237213D), Unit.Cm(0.97895830869674683D));
            this.txtContactsPerDayDescription.Name = "txtContactsPerDayDescription";
            this.txtContactsPerDayDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.050003051757812D), Unit.Cm(0.79904162883758545D));
            this.txtContactsPerDayDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerDayDescription.Style.Font.Size = Unit.Point(9D);
            // Fixed explanatory text placed under the divider line. At y 0.979 cm it starts just
            // below the line at 0.762 cm.
            this.txtContactsPerDayDescription.Value = "Deze grafiek toont de verdeling van de contacten over de weekdagen. De rode lijn " +
                "toont het gemiddelde aantal contacten op de betreffende dag van dit jaar.";
            // 
            // txtContactsPerDayTitle
            // 
            this.txtContactsPerDayTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0.09375D), Unit.Inch(0.083333335816860199D));
            this.txtContactsPerDayTitle.Name = "txtContactsPerDayTitle";
            this.txtContactsPerDayTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Inch(7.475039005279541D), Unit.Inch(0.20000021159648895D));
            // Uses the same RGB colour (176, 21, 19) as the divider line, so title and line match.
            // The same pairing repeats in the channel and handling sections.
            this.txtContactsPerDayTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerDayTitle.Style.Font.Size = Unit.Point(14D);
            this.txtContactsPerDayTitle.Style.Font.Strikeout = false;
            this.txtContactsPerDayTitle.Style.Font.Underline = false;
            this.txtContactsPerDayTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerDayTitle.Value = "Contacts per day";
            // 
            // shape1
            // 
            this.shape1.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(0.76199966669082642D));
            this.shape1.Name = "shape1";
            // An east-west line shape draws a horizontal rule across the full width set below.
            this.shape1.ShapeType = new LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // The width 19.558 cm matches the right edge of the day graph (7.874 + 11.684 = 19.558
            // cm), so the rule spans the table and the graph.
            this.shape1.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.558000564575195D), Unit.Inch(0.072004638612270355D));
            this.shape1.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape1.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // At processing time the graph's rows come from the ContactsPerWeek field of the
            // current report data item. The table further down binds to the same field.
            this.grphContactsPerDay.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerWeek"));
            // Each distinct Period value becomes one category slot on the X axis. For example,
            // rows for Mon and Tue give two bars.
            graphGroup1.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup1.Name = "periodGroup";
            this.grphContactsPerDay.CategoryGroups.Add(graphGroup1);
            this.grphContactsPerDay.CoordinateSystems.Add(this.cartesianCoordinateSystem1);
            // The design-time data source is left empty; data reaches the graph only through the
            // DataSource binding above.
            this.grphContactsPerDay.DataSource = null;
            this.grphContactsPerDay.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerDay.Legend.Style.LineWidth = Unit.Inch(0D);
            // The graph starts at x 7.874 cm, just right of the table, which ends at 0.254 + 7.392
            // = 7.646 cm. This leaves a gap of about 0.23 cm.
            this.grphContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(7.8740000724792481D), Unit.Cm(1.7779998779296875D));
            this.grphContactsPerDay.Name = "grphContactsPerDay";
            // The no-data message is empty. The NoDataStyle settings below take effect only when
            // the bound collection yields no rows.
            this.grphContactsPerDay.NoDataMessage = "";
            this.grphContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphContactsPerDay.NoDataStyle.Color = Color.Firebrick;
            this.grphContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerDay.NoDataStyle.Font.Size = Unit.Point(11D);
            this.grphContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerDay.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerDay.PlotAreaStyle.LineWidth = Unit.Inch(0D);
            // The single bar series is added here, and the series group added next splits it per
            // Period value.
            this.grphContactsPerDay.Series.Add(this.barSeries1);
            this.grphContactsPerDay.SeriesGroups.Add(graphGroup2);
            this.grphContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(11.6838960647583D), Unit.Cm(5.37084150314331D));
            this.grphContactsPerDay.Style.Font.Name = "Century Gothic";
            this.grphContactsPerDay.Style.Padding.Bottom = Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Left = Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Right = Unit.Pixel(10D);
            this.grphContactsPerDay.Style.Padding.Top = Unit.Pixel(10D);
            // The graph carries a title object with placeholder text, but it is hidden. The
            // visible heading comes from the panel's title text box instead.
            graphTitle5.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle5.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle5.Style.LineWidth = Unit.Inch(0D);
            graphTitle5.Style.Visible = false;
            graphTitle5.Text = "graph1";
            this.grphContactsPerDay.Titles.Add(graphTitle5);
            // 
            // cartesianCoordinateSystem1
            // 
            this.cartesianCoordinateSystem1.Name = "cartesianCoordinateSystem1";
            // The X axis uses a category scale for the Period groups. The Y axis uses a numerical
            // scale for the summed values.
            this.cartesianCoordinateSystem1.XAxis = this.graphAxis6;
            this.cartesianCoordinateSystem1.YAxis = this.graphAxis4;
            this.graphAxis6.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MajorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis6.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis6.MinorGridLineStyle.LineWidth = Unit.Pixel(1D);
            // Only major grid lines are drawn. Minor lines get a colour and width but stay hidden.
            this.graphAxis6.MinorGridLineStyle.Visible = false;
            this.graphAxis6.Name = "graphAxis6";
            this.graphAxis6.Scale = categoryScale1;
            this.graphAxis4.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MajorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis4.MinorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis4.MinorGridLineStyle.Visible = false;
            this.graphAxis4.Name = "graphAxis4";
            this.graphAxis4.Scale = numericalScale1;
            // Stacked mode places series that share a category on top of each other. Because the
            // series group below also splits by Period, each bar has exactly one segment.
            this.barSeries1.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked;
            this.barSeries1.CategoryGroup = graphGroup1;
            this.barSeries1.CoordinateSystem = this.cartesianCoordinateSystem1;
            // The label expression repeats the Y value but is hidden, so bars show no numbers. The
            // table beside the graph gives the exact counts.
            this.barSeries1.DataPointLabel = "= (Fields.Value)";
            this.barSeries1.DataPointLabelStyle.Visible = false;
            this.barSeries1.DataPointStyle.LineWidth = Unit.Inch(0D);
            this.barSeries1.DataPointStyle.Visible = true;
            // The legend entry would show the Period, but it is hidden because the category axis
            // already names each bar.
            this.barSeries1.LegendItem.Style.Visible = false;
            this.barSeries1.LegendItem.Value = "= Fields.Period";
            this.barSeries1.Name = "barSeries1";
            // Grouping the series by Period as well gives every period its own series and
            // therefore its own bar colour. For example, Mon and Tue become two differently
            // coloured bars.
            graphGroup2.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup2.Name = "periodGroup1";
            // Series are ordered by Period ascending. With text periods this is an alphabetical
            // order, not a calendar order.
            graphGroup2.Sortings.Add(new Telerik.Reporting.Sorting("= Fields.Period", Telerik.Reporting.SortDirection.Asc));
            this.barSeries1.SeriesGroup = graphGroup2;
            // Bar height is the Value field summed within each Period group. Two rows for Mon with
            // values 10 and 5 would give one bar of 15.
            this.barSeries1.Y = "= (Fields.Value)";
            // The table uses the same binding as the graph, so it lists exactly the rows the graph
            // plots.
            this.tblContactsPerDay.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerWeek"));
            // The column widths add up to the table width: 3.808 + 3.585 = 7.392 cm.
            this.tblContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(3.8077847957611084D)));
            this.tblContactsPerDay.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(3.584672212600708D)));
            this.tblContactsPerDay.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm(0.68262535333633423D)));
            // Places the period and value text boxes in the single body row. The indices are (row,
            // column).
            this.tblContactsPerDay.Body.SetCellContent(0, 0, this.textBox5);
            this.tblContactsPerDay.Body.SetCellContent(0, 1, this.textBox6);
            // Each column group's ReportItem becomes that column's header cell. The order in which
            // the groups are added sets the column order.
            tableGroup3.ReportItem = this.textBox1;
            tableGroup4.ReportItem = this.textBox4;
            this.tblContactsPerDay.ColumnGroups.Add(tableGroup3);
            this.tblContactsPerDay.ColumnGroups.Add(tableGroup4);
            this.tblContactsPerDay.DataSource = null;
            // The cell and header text boxes must also be registered as table items so the table
            // owns and renders them.
            this.tblContactsPerDay.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox5,
                        this.textBox6,
                        this.textBox1,
                        this.textBox4});
            this.tblContactsPerDay.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.25399994850158691D), Unit.Cm(2.0319995880126953D));
            this.tblContactsPerDay.Name = "tblContactsPerDay";
            this.tblContactsPerDay.NoDataMessage = "";
            this.tblContactsPerDay.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerDay.NoDataStyle.Color = Color.Firebrick;
            this.tblContactsPerDay.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerDay.NoDataStyle.Font.Size = Unit.Point(11D);
            this.tblContactsPerDay.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerDay.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A grouping with a null expression is a detail group, which repeats the body row once
            // per data record. For example, seven weekday records give seven rows.
            tableGroup5.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup5.Name = "Detail";
            this.tblContactsPerDay.RowGroups.Add(tableGroup5);
            // The design size holds the header and one body row. At run time the table grows by
            // one 0.683 cm row per extra record.
            this.tblContactsPerDay.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(7.392457485198975D), Unit.Cm(1.4446256160736084D));
            this.tblContactsPerDay.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerDay.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerDay.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerDay.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerDay.Style.Font.Name = "Century Gothic";
            // The named style supplies defaults, and the explicit border and font settings above
            // override it.
            this.tblContactsPerDay.StyleName = "Normal.TableNormal";
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.8077847957611084D), Unit.Cm(0.68262529373168945D));
            this.textBox5.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox5.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox5.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox5.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox5.Style.Font.Name = "Century Gothic";
            this.textBox5.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox5.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox5.StyleName = "Normal.TableBody";
            // Body cells show each record's Period and Value unformatted. They are centred
            // horizontally and vertically.
            this.textBox5.Value = "= Fields.Period";
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.584672451019287D), Unit.Cm(0.68262529373168945D));
            this.textBox6.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox6.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox6.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox6.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox6.Style.Font.Name = "Century Gothic";
            this.textBox6.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox6.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox6.StyleName = "Normal.TableBody";
            this.textBox6.Value = "= Fields.Value";
            // The totals line sits at y 3.556 cm, just below the table's design bottom of 2.032 +
            // 1.445 = 3.477 cm.
            this.txtTotalContactHistories_Day.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.25399994850158691D), Unit.Cm(3.555999755859375D));
            this.txtTotalContactHistories_Day.Name = "txtTotalContactHistories_Day";
            this.txtTotalContactHistories_Day.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(7.392457962036133D), Unit.Cm(0.50800156593322754D));
            this.txtTotalContactHistories_Day.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Day.Style.Font.Size = Unit.Point(9D);
            // The text comes from the resource file rather than a literal, so it is changed there
            // and not in this code.
            this.txtTotalContactHistories_Day.Value = resources.GetString("txtTotalContactHistories_Day.Value");
            this.panelContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtContactsPerChannelDescription,
                        this.txtContactsPerChannelTitle,
                        this.shape2,
                        this.grphContactsPerChannel,
                        this.tblContactsPerChannel,
                        this.txtTotalContactHistories_Channel});
            // The channel panel starts 2.9 in down, exactly where the 7.366 cm day panel ends.
            this.panelContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0D), Unit.Inch(2.8999998569488525D));
            this.panelContactsPerChannel.Name = "panelContactsPerChannel";
            // The height 6.604 cm is 2.6 in, so this panel ends at 2.9 + 2.6 = 5.5 in. That leaves
            // a 0.1 in gap before the handling panel at 5.6 in.
            this.panelContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.571083068847656D), Unit.Cm(6.6041145324707031D));
            // 
            // txtContactsPerChannelDescription
            // 
            this.txtContactsPerChannelDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.2381249964237213D), Unit.Cm(0.97895830869674683D));
            this.txtContactsPerChannelDescription.Name = "txtContactsPerChannelDescription";
            this.txtContactsPerChannelDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.050003051757812D), Unit.Cm(0.79904240369796753D));
            this.txtContactsPerChannelDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerChannelDescription.Style.Font.Size = Unit.Point(9D);
            // A fixed one-sentence description placed under the divider line, at the same offset
            // as in the day section.
            this.txtContactsPerChannelDescription.Value = "Deze grafiek toont de verdeling van de contacten over de kanalen.";
            // 
            // txtContactsPerChannelTitle
            // 
            this.txtContactsPerChannelTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0.09375D), Unit.Inch(0.083333335816860199D));
            this.txtContactsPerChannelTitle.Name = "txtContactsPerChannelTitle";
            this.txtContactsPerChannelTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Inch(7.475039005279541D), Unit.Inch(0.20000021159648895D));
            this.txtContactsPerChannelTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerChannelTitle.Style.Font.Size = Unit.Point(14D);
            this.txtContactsPerChannelTitle.Style.Font.Strikeout = false;
            this.txtContactsPerChannelTitle.Style.Font.Underline = false;
            this.txtContactsPerChannelTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtContactsPerChannelTitle.Value = "Contacts per channel";
            // 
            // shape2
            // 
            this.shape2.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(0.76199966669082642D));
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = new LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape2.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.558000564575195D), Unit.Inch(0.072004638612270355D));
            this.shape2.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape2.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The graph and table in this section both draw from the ContactsPerChannel
            // collection.
            this.grphContactsPerChannel.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerChannel"));
            // This category group has no grouping expression, so all rows fall into one category.
            // In a polar chart that single category forms one full circle, which is the pie.
            graphGroup3.Name = "ctgGrpChannel";
            this.grphContactsPerChannel.CategoryGroups.Add(graphGroup3);
            // The polar coordinate system turns the bar series into pie slices instead of vertical
            // bars.
            this.grphContactsPerChannel.CoordinateSystems.Add(this.polarCoordinateSystem1);
            this.grphContactsPerChannel.DataSource = null;
            this.grphContactsPerChannel.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerChannel.Legend.Style.LineWidth = Unit.Inch(0D);
            // The pie starts at x 9.652 cm, right of the table, which ends at 0.254 + 8.834 =
            // 9.088 cm.
            this.grphContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(9.6520004272460938D), Unit.Cm(1.5240001678466797D));
            this.grphContactsPerChannel.Name = "grphContactsPerChannel";
            this.grphContactsPerChannel.NoDataMessage = "";
            this.grphContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphContactsPerChannel.NoDataStyle.Color = Color.Firebrick;
            this.grphContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerChannel.NoDataStyle.Font.Size = Unit.Point(11D);
            this.grphContactsPerChannel.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerChannel.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerChannel.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerChannel.PlotAreaStyle.LineWidth = Unit.Inch(0D);
            this.grphContactsPerChannel.Series.Add(this.barSeries2);
            this.grphContactsPerChannel.SeriesGroups.Add(graphGroup4);
            this.grphContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(9.5727233886718746D), Unit.Cm(4.825998783111572D));
            this.grphContactsPerChannel.Style.Font.Name = "Century Gothic";
            this.grphContactsPerChannel.Style.Padding.Bottom = Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Left = Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Right = Unit.Pixel(10D);
            this.grphContactsPerChannel.Style.Padding.Top = Unit.Pixel(10D);
            graphTitle6.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle6.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle6.Style.LineWidth = Unit.Inch(0D);
            graphTitle6.Style.Visible = false;
            graphTitle6.Text = "graph1";
            this.grphContactsPerChannel.Titles.Add(graphTitle6);
            // The angular axis carries the numeric totals around the circle, and the radial axis
            // carries the single category.
            this.polarCoordinateSystem1.AngularAxis = this.graphAxis44;
            this.polarCoordinateSystem1.Name = "polarCoordinateSystem1";
            this.polarCoordinateSystem1.RadialAxis = this.graphAxis43;
            this.graphAxis44.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MajorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis44.MinorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis44.MinorGridLineStyle.Visible = false;
            this.graphAxis44.Name = "GraphAxis2";
            this.graphAxis44.Scale = numericalScale2;
            // Both polar axes are hidden, leaving only the slices, their labels and the legend
            // visible.
            this.graphAxis44.Style.Visible = false;
            this.graphAxis43.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MajorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis43.MinorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis43.MinorGridLineStyle.Visible = false;
            this.graphAxis43.Name = "GraphAxis1";
            // With zero spacing slots the single category fills the whole radius. This gives a
            // solid pie with no inner gap.
            categoryScale2.SpacingSlotCount = 0D;
            this.graphAxis43.Scale = categoryScale2;
            this.graphAxis43.Style.Visible = false;
            // Stacked100 scales the slices so they always fill 100% of the circle. For example,
            // totals 30 and 10 become slices of 75% and 25%.
            this.barSeries2.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries2.CategoryGroup = graphGroup3;
            this.barSeries2.CoordinateSystem = this.polarCoordinateSystem1;
            // Each slice is labelled with its raw Total, not with a percentage. The legend names
            // each slice by its Channel.
            this.barSeries2.DataPointLabel = "= Fields.Total";
            this.barSeries2.LegendItem.Value = "= Fields.Channel";
            // One series per distinct Channel value, so each channel becomes its own coloured
            // slice.
            graphGroup4.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Channel"));
            graphGroup4.Name = "srsGrpChannel";
            this.barSeries2.SeriesGroup = graphGroup4;
            // The slice size comes from Total summed within each channel group.
            this.barSeries2.X = "= Fields.Total";
            this.tblContactsPerChannel.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerChannel"));
            // Three columns for channel, total and percentage. Their widths sum to the table
            // width: 3.113 + 2.875 + 2.847 = 8.834 cm.
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(3.1127502918243408D)));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(2.8746240139007568D)));
            this.tblContactsPerChannel.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(2.8466670513153076D)));
            this.tblContactsPerChannel.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm(0.68262529373168945D)));
            this.tblContactsPerChannel.Body.SetCellContent(0, 0, this.textBox2);
            this.tblContactsPerChannel.Body.SetCellContent(0, 1, this.textBox3);
            this.tblContactsPerChannel.Body.SetCellContent(0, 2, this.textBox14);
            tblGrpChannel.ReportItem = this.textBox7;
            tableGroup7.ReportItem = this.textBox8;
            // The third column group, which holds the percentage header, is the only one given an
            // explicit name here.
            tableGroup8.Name = "group";
            tableGroup8.ReportItem = this.textBox9;
            this.tblContactsPerChannel.ColumnGroups.Add(tblGrpChannel);
            this.tblContactsPerChannel.ColumnGroups.Add(tableGroup7);
            this.tblContactsPerChannel.ColumnGroups.Add(tableGroup8);
            this.tblContactsPerChannel.DataSource = null;
            this.tblContactsPerChannel.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox2,
                        this.textBox3,
                        this.textBox14,
                        this.textBox7,
                        this.textBox8,
                        this.textBox9});
            this.tblContactsPerChannel.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.25399994850158691D), Unit.Cm(2.0320005416870117D));
            this.tblContactsPerChannel.Name = "tblContactsPerChannel";
            // The no-data style here sets only the border and font; colour and alignment are left
            // at their defaults.
            this.tblContactsPerChannel.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerChannel.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.NoDataStyle.Font.Size = Unit.Point(11D);
            // Detail group: one body row per channel record.
            tableGroup9.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup9.Name = "Detail";
            this.tblContactsPerChannel.RowGroups.Add(tableGroup9);
            this.tblContactsPerChannel.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(8.8340415954589844D), Unit.Cm(1.4446257352828979D));
            this.tblContactsPerChannel.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerChannel.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblContactsPerChannel.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerChannel.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.tblContactsPerChannel.Style.Font.Name = "Century Gothic";
            this.tblContactsPerChannel.StyleName = "Normal.TableNormal";
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(3.1127502918243408D), Unit.Cm(0.68262529373168945D));
            this.textBox2.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox2.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox2.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox2.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox2.Style.Font.Name = "Century Gothic";
            this.textBox2.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox2.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox2.StyleName = "Normal.TableBody";
            this.textBox2.Value = "= Fields.Channel";
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.8746240139007568D), Unit.Cm(0.68262529373168945D));
            this.textBox3.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox3.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox3.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox3.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Dotted;
            this.textBox3.Style.Font.Name = "Century Gothic";
            this.textBox3.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox3.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox3.StyleName = "Normal.TableBody";
            this.textBox3.Value = "= Fields.Total";
            // Shows the value with exactly two decimals. For example, 12.5 displays as 12.50 and 3
            // as 3.00.
            this.textBox14.Format = "{0:0.00}";
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(2.8466670513153076D), Unit.Cm(0.68262529373168945D));
            this.textBox14.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox14.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox14.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox14.Style.Font.Name = "Century Gothic";
            this.textBox14.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox14.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox14.StyleName = "Normal.TableBody";
            // The percentage comes from the data as supplied. It is not computed from the Total
            // column or from the pie's proportions.
            this.textBox14.Value = "= Fields.Percentage";
            // The totals line for the channel section, again using resource text, at the same
            // vertical offset as in the day section.
            this.txtTotalContactHistories_Channel.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.26458331942558289D), Unit.Cm(3.555999755859375D));
            this.txtTotalContactHistories_Channel.Name = "txtTotalContactHistories_Channel";
            this.txtTotalContactHistories_Channel.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(7.9480829238891602D), Unit.Cm(0.50800156593322754D));
            this.txtTotalContactHistories_Channel.Style.Font.Name = "Century Gothic";
            this.txtTotalContactHistories_Channel.Style.Font.Size = Unit.Point(9D);
            this.txtTotalContactHistories_Channel.Value = resources.GetString("txtTotalContactHistories_Channel.Value");
            this.panelContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtContactsPerHandlingDescription,
                        this.txtContactsPerHandlingTitle,
                        this.shape3,
                        this.grphContactsPerHandling,
                        this.tblContactsPerHandling,
                        this.txtTotalContactHistories_Type});
            // The handling panel starts at 5.6 in, 0.1 in below the end of the channel panel.
            this.panelContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0D), Unit.Inch(5.600000381469727D));
            this.panelContactsPerHandling.Name = "panelContactsPerHandling";
            // The height 6.858 cm is 2.7 in, so this panel ends at 8.3 in from the top of the
            // band.
            this.panelContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.571083068847656D), Unit.Cm(6.858113765716553D));
            // 
            // txtContactsPerHandlingDescription
            // 
            this.txtContactsPerHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.2381249964237213D), Unit.Cm(0.97895830869674683D));
            this.txtContactsPerHandlingDescription.Name = "txtContactsPerHandlingDescription";
            this.txtContactsPerHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.050003051757812D), Unit.Cm(0.79903995990753174D));
            this.txtContactsPerHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtContactsPerHandlingDescription.Style.Font.Size = Unit.Point(9D);
            // Unlike the other two sections, this description comes from the resource file instead
            // of a literal.
            this.txtContactsPerHandlingDescription.Value = resources.GetString("txtContactsPerHandlingDescription.Value");
            // 
            // txtContactsPerHandlingTitle
            // 
            this.txtContactsPerHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Unit.Inch(0.09375D), Unit.Inch(0.083333335816860199D));
            this.txtContactsPerHandlingTitle.Name = "txtContactsPerHandlingTitle";
            this.txtContactsPerHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Inch(7.475039005279541D), Unit.Inch(0.20000021159648895D));
            this.txtContactsPerHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtContactsPerHandlingTitle.Style.Font.Size = Unit.Point(14D);
            this.txtContactsPerHandlingTitle.Style.Font.Strikeout = false;
            this.txtContactsPerHandlingTitle.Style.Font.Underline = false;
            this.txtContactsPerHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // The section title uses the same colour, size and vertical alignment as the other two
            // titles.
            this.txtContactsPerHandlingTitle.Value = "Contacts handling";
            // 
            // shape3
            // 
            this.shape3.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0D), Unit.Cm(0.76199966669082642D));
            this.shape3.Name = "shape3";
            this.shape3.ShapeType = new LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape3.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(19.558000564575195D), Unit.Inch(0.072004638612270355D));
            this.shape3.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape3.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The graph and table in this section both use the ContactsPerHandling collection.
            this.grphContactsPerHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandling"));
            // An empty category group again yields one category, so the polar series draws a
            // single full pie.
            graphGroup5.Name = "ctgGrpContactType";
            this.grphContactsPerHandling.CategoryGroups.Add(graphGroup5);
            this.grphContactsPerHandling.CoordinateSystems.Add(this.polarCoordinateSystem2);
            this.grphContactsPerHandling.DataSource = null;
            this.grphContactsPerHandling.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerHandling.Legend.Style.LineWidth = Unit.Inch(0D);
            // The pie starts at x 9.144 cm and is 10.081 cm wide. Its right edge at 19.225 cm
            // matches the channel pie's right edge.
            this.grphContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(9.1440000534057617D), Unit.Cm(1.7779986858367920D));
            this.grphContactsPerHandling.Name = "grphContactsPerHandling";
            this.grphContactsPerHandling.NoDataMessage = "";
            this.grphContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphContactsPerHandling.NoDataStyle.Color = Color.Firebrick;
            this.grphContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.grphContactsPerHandling.NoDataStyle.Font.Size = Unit.Point(11D);
            this.grphContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphContactsPerHandling.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphContactsPerHandling.PlotAreaStyle.LineWidth = Unit.Inch(0D);
            this.grphContactsPerHandling.Series.Add(this.barSeries3);
            this.grphContactsPerHandling.SeriesGroups.Add(graphGroup6);
            this.grphContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(10.080723762512207D), Unit.Cm(5.079999923706055D));
            this.grphContactsPerHandling.Style.Font.Name = "Century Gothic";
            this.grphContactsPerHandling.Style.Padding.Bottom = Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Left = Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Right = Unit.Pixel(10D);
            this.grphContactsPerHandling.Style.Padding.Top = Unit.Pixel(10D);
            graphTitle7.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            graphTitle7.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle7.Style.LineWidth = Unit.Inch(0D);
            graphTitle7.Style.Visible = false;
            graphTitle7.Text = "graph1";
            this.grphContactsPerHandling.Titles.Add(graphTitle7);
            // Same axis arrangement as the channel pie: numeric angular axis, category radial
            // axis, both hidden below.
            this.polarCoordinateSystem2.AngularAxis = this.graphAxis46;
            this.polarCoordinateSystem2.Name = "polarCoordinateSystem2";
            this.polarCoordinateSystem2.RadialAxis = this.graphAxis45;
            this.graphAxis46.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MajorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis46.MinorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis46.MinorGridLineStyle.Visible = false;
            this.graphAxis46.Name = "GraphAxis2";
            this.graphAxis46.Scale = numericalScale3;
            this.graphAxis46.Style.Visible = false;
            this.graphAxis45.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MajorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis45.MinorGridLineStyle.LineWidth = Unit.Pixel(1D);
            this.graphAxis45.MinorGridLineStyle.Visible = false;
            this.graphAxis45.Name = "GraphAxis1";
            // Zero spacing slots make the single category fill the radius, giving a solid pie.
            categoryScale3.SpacingSlotCount = 0D;
            this.graphAxis45.Scale = categoryScale3;
            this.graphAxis45.Style.Visible = false;
            // Slices are normalised to fill the circle. For example, ContactType totals 6, 3 and 1
            // become 60%, 30% and 10%.
            this.barSeries3.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            this.barSeries3.CategoryGroup = graphGroup5;
            this.barSeries3.CoordinateSystem = this.polarCoordinateSystem2;
            this.barSeries3.DataPointLabel = "= Fields.Total";
            this.barSeries3.LegendItem.Value = "= Fields.ContactType";
            // One slice per distinct ContactType value. The legend shows that value and each slice
            // is labelled with its Total.
            graphGroup6.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.ContactType"));
            graphGroup6.Name = "srsGrpHandlingType";
            this.barSeries3.SeriesGroup = graphGroup6;
            this.barSeries3.X = "= Fields.Total";
            // Binds the handling table to the same rows as its pie.
            this.tblContactsPerHandling.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.ContactsPerHandling"));
            // The two column widths sum to the table width: 4.152 + 3.976 = 8.128 cm.
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(4.1522340774536133D)));
            this.tblContactsPerHandling.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Unit.Cm(3.9757647514343262D)));
            this.tblContactsPerHandling.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Unit.Cm(0.68262553215026855D)));
            this.tblContactsPerHandling.Body.SetCellContent(0, 0, this.textBox18);
            this.tblContactsPerHandling.Body.SetCellContent(0, 1, this.textBox19);
            // Header cells for the type and total columns, added in display order.
            tblIGrpHanlingType.ReportItem = this.textBox21;
            tableGroup12.ReportItem = this.textBox22;
            this.tblContactsPerHandling.ColumnGroups.Add(tblIGrpHanlingType);
            this.tblContactsPerHandling.ColumnGroups.Add(tableGroup12);
            this.tblContactsPerHandling.DataSource = null;
            this.tblContactsPerHandling.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox18,
                        this.textBox19,
                        this.textBox21,
                        this.textBox22});
            this.tblContactsPerHandling.Location = new Telerik.Reporting.Drawing.PointU(Unit.Cm(0.25399994850158691D), Unit.Cm(2.0319995880126953D));
            this.tblContactsPerHandling.Name = "tblContactsPerHandling";
            this.tblContactsPerHandling.NoDataMessage = "";
            this.tblContactsPerHandling.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblContactsPerHandling.NoDataStyle.Color = Color.Firebrick;
            this.tblContactsPerHandling.NoDataStyle.Font.Name = "Century Gothic";
            this.tblContactsPerHandling.NoDataStyle.Font.Size = Unit.Point(11D);
            this.tblContactsPerHandling.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblContactsPerHandling.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The detail group contains a child group with no grouping of its own, so the body row
            // sits under that child and still repeats once per record.
            tableGroup13.Name = "group1";
            tableGroup11.ChildGroups.Add(tableGroup13);
            tableGroup11.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup11.Name = "Detail";
            this.tblContactsPerHandling.RowGroups.Add(tableGroup11);
            // The design height again holds the header plus one body row, and the table grows per
            // record at run time.
            this.tblContactsPerHandling.Size = new Telerik.Reporting.Drawing.SizeU(Unit.Cm(8.1279993057250977D), Unit.Cm(1.4446259737014770D));
            this.tblContactsPerHandling.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblContactsPerHandling.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            // The table gets a solid bottom border in light grey, the colour set just above.
            this.tblContactsPerHandling.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
        }
    }
}
