/*
 * Builds the email part of the weekly Telerik report. It configures a bar chart of average
 * handling time per period, plus three panels that each stack a title, a description, a dark red
 * divider line and a table. Each table is bound to one collection field of the current data item.
 * The method only sets properties on objects already held in the report's fields, and attaches
 * locally created graph groups, table groups and formatting rules to them, so every this.* item
 * must be constructed before it runs. Tables get their rows at processing time through DataSource
 * bindings, and per-row flags (IsMailbox, IsTotal) switch on bold or indented formatting.
 */
namespace Dorneno.Kcs.Reports.Native
{
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    using System.ComponentModel;
    
    public partial class GeneralWeeklyReport : Telerik.Reporting.Report
    {
        #region Component initialization

        /// <summary>
        /// Sets layout, data expressions and styling for the handling-time chart and for the Email
        /// handling summary, Working on Email and Completed Email in duration panels. It has no
        /// branching and no return value: it is a straight run of property assignments and
        /// collection adds, so calling it a second time would run those adds again on the same
        /// items.
        /// </summary>
        private void InitializeEmailSummariesWorkingAndCompleted()
        {

            // Reads resources keyed by the GeneralWeeklyReport type, used once below for the chart
            // section's description text. ResourceManager.GetString returns null when the key is
            // absent, so changing the key on only one side would leave that value null rather than
            // stop the build.
            var resources = new ComponentResourceManager(typeof(GeneralWeeklyReport));

            // Both graph groups group on Fields.Period: one supplies the chart's categories (x
            // positions), the other its series, so each period gets both its own slot and its own
            // series entry.
            GraphGroup graphGroupEmailHandlingPeriod = new Telerik.Reporting.GraphGroup();
            GraphTitle graphTitle6 = new Telerik.Reporting.GraphTitle();
            CategoryScale categoryScale1 = new Telerik.Reporting.CategoryScale();
            NumericalScale numericalScale2 = new Telerik.Reporting.NumericalScale();
            GraphGroup seriesGroupEmailHandlingPeriod = new Telerik.Reporting.GraphGroup();
            // Column header groups of the summary table, one per body column, in the order they
            // are added to ColumnGroups below; tableGroup38 and tableGroup39 become its row
            // groups.
            TableGroup tableGroup31 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup32 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup33 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup38 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup39 = new Telerik.Reporting.TableGroup();

            // Conditional rules for the summary table, one for mailbox rows and one for the rest.
            // Each rule is created once and the same instance is attached to several textboxes, so
            // editing a rule's style changes every cell that shares it.
            FormattingRule formattingRule37 = new Telerik.Reporting.Drawing.FormattingRule();
            FormattingRule formattingRule38 = new Telerik.Reporting.Drawing.FormattingRule();

            // tableGroup44 to tableGroup46 become the three column headers of the working table;
            // tableGroup47 and tableGroup48 become its row groups.
            TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();

            // The only conditional rule of the working table, shared by all three of its body
            // cells.
            FormattingRule formattingRule39 = new Telerik.Reporting.Drawing.FormattingRule();

            // tableGroup49 to tableGroup53 become the five column headers of the completed table;
            // tableGroup54 and tableGroup55 become its row groups.
            TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup52 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup53 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup54 = new Telerik.Reporting.TableGroup();
            TableGroup tableGroup55 = new Telerik.Reporting.TableGroup();

            //
            // grphHandlingTimeEmail1
            //
            graphGroupEmailHandlingPeriod.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroupEmailHandlingPeriod.Name = "periodGroup2";
            // Adding the Period grouping as a category group gives one x-axis slot per distinct
            // Period value in the chart's data; for example, data covering four periods yields
            // four slots.
            this.grphHandlingTimeEmail1.CategoryGroups.Add(graphGroupEmailHandlingPeriod);
            // The coordinate system is attached here, but its x and y axes are only assigned
            // further down, where cartesianCoordinateSystem6 receives graphAxis21 and graphAxis22.
            this.grphHandlingTimeEmail1.CoordinateSystems.Add(this.cartesianCoordinateSystem6);
            // The chart gets no data source here and no DataSource binding. The three tables below
            // are different: each binds its data source to a field of the current data item.
            this.grphHandlingTimeEmail1.DataSource = null;
            this.grphHandlingTimeEmail1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // Position is in centimetres within its container. Starting 6.61 cm down with a height
            // of 5.08 cm (exactly two inches), the chart ends at about 11.69 cm.
            this.grphHandlingTimeEmail1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.17636649310588837D), Telerik.Reporting.Drawing.Unit.Cm(6.6145830154418945D));
            this.grphHandlingTimeEmail1.Name = "grphHandlingTimeEmail1";
            this.grphHandlingTimeEmail1.NoDataMessage = "";
            // NoDataStyle formats the chart's no-data area: solid border, firebrick text in 11 pt
            // Century Gothic, centred both ways. The same block is repeated on each of the three
            // tables.
            this.grphHandlingTimeEmail1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.grphHandlingTimeEmail1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Name = "Century Gothic";
            this.grphHandlingTimeEmail1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.grphHandlingTimeEmail1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.grphHandlingTimeEmail1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.grphHandlingTimeEmail1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // A single bar series is added. Its category and series groups are the two Period
            // groups, so it is split into one series instance per period, and that is what the
            // legend lists.
            this.grphHandlingTimeEmail1.Series.Add(this.barSeries7);
            this.grphHandlingTimeEmail1.SeriesGroups.Add(seriesGroupEmailHandlingPeriod);
            // Width 19.07 cm starting at x 0.18 cm puts the right edge at 19.25 cm, inside the
            // 19.558 cm width used by the divider lines and panels.
            this.grphHandlingTimeEmail1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.074909210205078D), Telerik.Reporting.Drawing.Unit.Cm(5.079999923706055D));
            this.grphHandlingTimeEmail1.Style.Font.Name = "Century Gothic";
            // The 10 px padding on each side lies inside the chart's 19.07 by 5.08 cm box, so it
            // shrinks the drawing area rather than moving the chart.
            this.grphHandlingTimeEmail1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.grphHandlingTimeEmail1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // 
            // graphTitle6
            // 
            graphTitle6.Position = Telerik.Reporting.GraphItemPosition.TopCenter;
            // Zero line width on the title, legend and plot area means none of them draws a
            // border; the light grey colour only shows if a width is given.
            graphTitle6.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle6.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle6.Text = "Average handling time";
            // The title is added to the chart after its position, style and text are set;
            // TopCenter places it above the plot.
            this.grphHandlingTimeEmail1.Titles.Add(graphTitle6);
            this.cartesianCoordinateSystem6.Name = "cartesianCoordinateSystem5";
            this.cartesianCoordinateSystem6.XAxis = this.graphAxis21;
            this.cartesianCoordinateSystem6.YAxis = this.graphAxis22;
            // Only major grid lines are drawn, 1 px and light grey; the minor grid style is
            // configured but hidden, here and on graphAxis22.
            this.graphAxis21.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis21.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis21.MinorGridLineStyle.Visible = false;
            this.graphAxis21.Name = "graphAxis20";
            // The category scale spaces one slot per category group instance evenly along the x
            // axis, so that axis has no numeric range to tune.
            this.graphAxis21.Scale = categoryScale1;
            this.graphAxis22.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis22.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis22.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis22.MinorGridLineStyle.Visible = false;
            this.graphAxis22.Name = "graphAxis19";
            // The y axis uses a numeric scale with no minimum or maximum set here, so its range is
            // left to the scale's defaults.
            this.graphAxis22.Scale = numericalScale2;
            this.graphAxis22.Style.Font.Name = "Century Gothic";
            this.graphAxis22.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The y axis title is literal text shown beside the axis, labelling the unit of the
            // bar heights.
            this.graphAxis22.Title = "Minuten";

            // The series points at the same category group object that was added to the chart's
            // CategoryGroups, and at the same coordinate system, so its bars line up with the
            // Period slots on graphAxis21.
            this.barSeries7.CategoryGroup = graphGroupEmailHandlingPeriod;
            this.barSeries7.CoordinateSystem = this.cartesianCoordinateSystem6;
            // A label expression is set, but its style is hidden, so nothing is printed on the
            // bars. Setting DataPointLabelStyle.Visible to true would print each bar's
            // DoubleValue.
            this.barSeries7.DataPointLabel = "= (Fields.DoubleValue)";
            this.barSeries7.DataPointLabelStyle.Visible = false;
            // Zero line width removes the bar outline, while DataPointStyle.Visible keeps the bars
            // themselves drawn.
            this.barSeries7.DataPointStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            this.barSeries7.DataPointStyle.Visible = true;
            // Each legend entry shows the Period value of its series instance, so the legend lists
            // one entry per period.
            this.barSeries7.LegendItem.Value = "= Fields.Period";
            this.barSeries7.Name = "barSeries5";
            // The series are grouped on Fields.Period, just as the categories are, so a series
            // only has data in its own category slot. With periods A and B, series A has a bar at
            // slot A and nothing at slot B.
            seriesGroupEmailHandlingPeriod.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            seriesGroupEmailHandlingPeriod.Name = "periodGroup3";
            this.barSeries7.SeriesGroup = seriesGroupEmailHandlingPeriod;
            // Bar height reads Fields.DoubleValue directly, with no aggregate function around it.
            // It is the same expression the hidden data point label uses.
            this.barSeries7.Y = "= (Fields.DoubleValue)";
            // 
            // shape5
            // 
            this.shape5.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7620012760162354D));
            // shape5, txtHandlingTimeEmailTitle and txtHandlingTimeEmailDescription form the chart
            // section's heading. They use the same layout as the three panels below: title on top,
            // divider at 0.762 cm, description under it.
            this.shape5.Name = "shape5";
            // An east-west LineShape draws a horizontal line across the full 19.558 cm width. Its
            // height of 0.072 in (about 0.18 cm) is only the box the line is drawn in.
            this.shape5.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape5.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape5.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            // The line takes its colour from Style.Color. The same RGB (176, 21, 19) is set on
            // every section title and divider in this method, so a colour change must be made at
            // each of those places.
            this.shape5.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // txtHandlingTimeEmailTitle
            // 
            this.txtHandlingTimeEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.09166717529296875D));
            this.txtHandlingTimeEmailTitle.Name = "txtHandlingTimeEmailTitle";
            // The title box spans 0.0917 in to 0.2917 in down, about 0.74 cm, so its bottom sits
            // just above the divider at 0.762 cm. VerticalAlign.Bottom below sets the text against
            // that edge.
            this.txtHandlingTimeEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtHandlingTimeEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtHandlingTimeEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtHandlingTimeEmailTitle.Style.Font.Strikeout = false;
            this.txtHandlingTimeEmailTitle.Style.Font.Underline = false;
            this.txtHandlingTimeEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtHandlingTimeEmailTitle.Value = "Contacts handling time [Email channel]";
            // 
            // txtHandlingTimeEmailDescription
            // 
            this.txtHandlingTimeEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(1.0001262426376343D));
            this.txtHandlingTimeEmailDescription.Name = "txtHandlingTimeEmailDescription";
            // The description starts at 1.0 cm, just under the divider, and is 1.016 cm (0.4 in)
            // tall.
            this.txtHandlingTimeEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtHandlingTimeEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtHandlingTimeEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // This description comes from the resource set rather than from a literal, unlike the
            // three panel descriptions further down.
            this.txtHandlingTimeEmailDescription.Value = resources.GetString("txtHandlingTimeEmailDescription.Value");
            // 
            // panelEmailHandlingSummary
            // 
            this.panelEmailHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailHandlingDescription,
            this.txtEmailHandlingTitle,
            this.shape27,
            this.tblEmailHandlingSummary});
            // Panels are placed in inches: Working on Email at 7.283 in, Completed Email at 9.094
            // in and this summary panel at 12.677 in. The summary is configured first but is the
            // lowest of the three.
            this.panelEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(12.677165031433105D));
            this.panelEmailHandlingSummary.Name = "panelEmailHandlingSummary";
            // The locations of the panel's children are measured from the panel's own corner. At
            // 4.4 cm (about 1.73 in) tall, the panel ends near 14.41 in.
            this.panelEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.399998188018799D));
            // 
            // txtEmailHandlingDescription
            // 
            this.txtEmailHandlingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            // The description sits at 0.979 cm, below the divider at 0.762 cm. With its 1.016 cm
            // height it ends at 1.995 cm, above the table at 2.4 cm.
            this.txtEmailHandlingDescription.Name = "txtEmailHandlingDescription";
            this.txtEmailHandlingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailHandlingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailHandlingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // The value is inline HTML. The inner span's 9pt size is the one that reaches the
            // text, matching the 9 pt font also set on the item.
            this.txtEmailHandlingDescription.Value = @"<span style=""font-size: 13px""><span style=""font-size: 9pt"">Email section description</span></span>";
            // 
            // txtEmailHandlingTitle
            // 
            this.txtEmailHandlingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtEmailHandlingTitle.Name = "txtEmailHandlingTitle";
            // Same title geometry as the chart heading, but starting at 0.0833 in, so its bottom
            // is at 0.2833 in (about 0.72 cm), again just above the divider.
            this.txtEmailHandlingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailHandlingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailHandlingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailHandlingTitle.Style.Font.Strikeout = false;
            this.txtEmailHandlingTitle.Style.Font.Underline = false;
            this.txtEmailHandlingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtEmailHandlingTitle.Value = "Email handling summary";
            // 
            // shape27
            // 
            this.shape27.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape27.Name = "shape27";
            this.shape27.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            // Same full-width horizontal divider as shape5, placed 0.762 cm down inside the panel.
            this.shape27.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape27.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape27.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailHandlingSummary
            // 
            this.tblEmailHandlingSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailMailboxSummary"));
            // Rows come from EmailMailboxSummary on the current data item, through the DataSource
            // binding. Column widths add up to 19.3486 cm (7.6514 + 1.9498 + 1.7096 + 1.5876 +
            // 2.0490 + 2.2009 + 2.2003), the table width set below. Each body textbox is as wide
            // as its column, so resizing one means changing the column, the cell and the table
            // size together.
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.65140438079834D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9498025178909302D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.7095999717712402D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.5875695943832397D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.0490474700927734D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.2009172439575195D)));
            this.tblEmailHandlingSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.200287103652954D)));
            // A single body row, 0.6826 cm tall, repeated once per record by the detail row group
            // set up below.
            this.tblEmailHandlingSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D)));
            // Cells are set out of column order. By index, the columns read MailboxPerAnswer,
            // TimeInInbox, WithInStardard, OutsideStandard, HandlingTime, ParkedTime,
            // TotalDuration. The column index, not the order of these calls, decides where each
            // value appears.
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 0, this.textBox228);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 4, this.textBox229);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 3, this.textBox230);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 2, this.textBox231);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 1, this.textBox232);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 6, this.textBox234);
            this.tblEmailHandlingSummary.Body.SetCellContent(0, 5, this.textBox235);
            // Each column group carries one header textbox, and the groups are added in sequence,
            // so textBox237 heads column 0 and textBox243 heads column 6. No Groupings are added
            // to these groups, so each gives a single static header column.
            tableGroup31.ReportItem = this.textBox237;
            tableGroup32.Name = "group3";
            tableGroup32.ReportItem = this.textBox238;
            tableGroup33.Name = "group2";
            tableGroup33.ReportItem = this.textBox239;
            tableGroup34.Name = "group";
            tableGroup34.ReportItem = this.textBox240;
            tableGroup35.ReportItem = this.textBox241;
            tableGroup36.Name = "group11";
            tableGroup36.ReportItem = this.textBox242;
            tableGroup37.Name = "group10";
            tableGroup37.ReportItem = this.textBox243;
            // The order of these adds is the left-to-right order of the headers; it must stay
            // aligned with the body column indices used in SetCellContent.
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup31);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup32);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup33);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup34);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup35);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup36);
            this.tblEmailHandlingSummary.ColumnGroups.Add(tableGroup37);
            // The null only clears the direct data source. The DataSource binding above fills it
            // with EmailMailboxSummary when the report is processed.
            this.tblEmailHandlingSummary.DataSource = null;
            this.tblEmailHandlingSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox228,
            this.textBox229,
            this.textBox230,
            this.textBox231,
            this.textBox232,
            this.textBox234,
            this.textBox235,
            this.textBox237,
            this.textBox238,
            this.textBox239,
            this.textBox240,
            this.textBox241,
            this.textBox242,
            this.textBox243});
            // KeepTogether set to false lets the table break across a page boundary instead of
            // moving whole to the next page.
            this.tblEmailHandlingSummary.KeepTogether = false;
            // At 2.4 cm down and 1.4446 cm tall, the table ends at 3.8446 cm, inside the 4.4 cm
            // panel.
            this.tblEmailHandlingSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.07911144942045212D), Telerik.Reporting.Drawing.Unit.Cm(2.399998188018799D));
            this.tblEmailHandlingSummary.Name = "tblEmailHandlingSummary";
            this.tblEmailHandlingSummary.NoDataMessage = "";
            this.tblEmailHandlingSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailHandlingSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailHandlingSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailHandlingSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // The row side is a Detail group with a null grouping, which repeats the body row once
            // per record of the bound collection. Its single child group lines up with that one
            // body row.
            tableGroup38.Name = "group1";
            tableGroup39.ChildGroups.Add(tableGroup38);
            tableGroup39.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup39.Name = "Detail";
            this.tblEmailHandlingSummary.RowGroups.Add(tableGroup39);
            // Height 1.4446 cm is the 0.6826 cm body row plus 0.762 cm for the header row formed
            // by the column groups.
            this.tblEmailHandlingSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.348628997802734D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            // Borders are off and transparent by default, with only the bottom edge solid light
            // grey. Each cell repeats this pattern, so every row gets its own bottom rule.
            this.tblEmailHandlingSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailHandlingSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailHandlingSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailHandlingSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailHandlingSummary.Style.Font.Name = "Century Gothic";
            this.tblEmailHandlingSummary.StyleName = "Normal.TableNormal";
            // Rows whose IsMailbox field equals "False" get a 1 cm left padding, which indents
            // them relative to mailbox rows.
            formattingRule37.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", FilterOperator.Equal, "False"));
            formattingRule37.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Cm(1D);
            // Rows whose IsMailbox equals "True" are set in bold. Both filters compare against
            // text values, so a row matching neither value gets neither style.
            formattingRule38.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsMailbox", FilterOperator.Equal, "True"));
            formattingRule38.Style.Font.Bold = true;
            // Only this first-column cell carries both rules. A non-mailbox row has its 0.1 in
            // padding replaced by 1 cm, while a mailbox row keeps 0.1 in and turns bold. The other
            // six cells carry only the bold rule, so indentation shows in the first column alone.
            this.textBox228.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule37,
            formattingRule38});
            this.textBox228.Name = "textBox228";
            this.textBox228.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(7.651404857635498D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox228.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox228.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox228.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox228.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox228.Style.Font.Name = "Century Gothic";
            this.textBox228.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox228.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox228.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox228.StyleName = "Normal.TableBody";
            // The first column shows MailboxPerAnswer, left aligned; the columns after it are
            // centred.
            this.textBox228.Value = "= Fields.MailboxPerAnswer";
            // Bold rule only. For a row whose IsMailbox is "True", all seven cells share this
            // rule, so the whole row turns bold.
            this.textBox229.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule38});
            this.textBox229.Name = "textBox229";
            this.textBox229.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.049046516418457D), Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D));
            this.textBox229.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox229.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox229.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox229.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox229.Style.Font.Name = "Century Gothic";
            this.textBox229.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox229.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox229.StyleName = "Normal.TableBody";
            // HandlingTime sits at column index 4, 2.049 cm wide, matching that column.
            this.textBox229.Value = "= Fields.HandlingTime";
            this.textBox230.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule38});
            this.textBox230.Name = "textBox230";
            this.textBox230.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.5875699520111084D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox230.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox230.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox230.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox230.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox230.Style.Font.Name = "Century Gothic";
            this.textBox230.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox230.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox230.StyleName = "Normal.TableBody";
            // OutsideStandard sits at column index 3.
            this.textBox230.Value = "= Fields.OutsideStandard";
            this.textBox231.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule38});
            this.textBox231.Name = "textBox231";
            this.textBox231.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.7095996141433716D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox231.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox231.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox231.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox231.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox231.Style.Font.Name = "Century Gothic";
            this.textBox231.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox231.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox231.StyleName = "Normal.TableBody";
            // WithInStardard sits at column index 2.
            this.textBox231.Value = "= Fields.WithInStardard";
            this.textBox232.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule38});
            this.textBox232.Name = "textBox232";
            this.textBox232.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9498015642166138D), Telerik.Reporting.Drawing.Unit.Cm(0.6826257109642029D));
            this.textBox232.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox232.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox232.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox232.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox232.Style.Font.Name = "Century Gothic";
            this.textBox232.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox232.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox232.StyleName = "Normal.TableBody";
            // TimeInInbox sits at column index 1, 1.9498 cm wide, the same as that column.
            this.textBox232.Value = "= Fields.TimeInInbox";
            this.textBox234.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule38});
            this.textBox234.Name = "textBox234";
            this.textBox234.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.200286388397217D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox234.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox234.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox234.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox234.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox234.Style.Font.Name = "Century Gothic";
            this.textBox234.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox234.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox234.StyleName = "Normal.TableBody";
            // TotalDuration sits at column index 6, the last column.
            this.textBox234.Value = "= Fields.TotalDuration";
            this.textBox235.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule38});
            this.textBox235.Name = "textBox235";
            this.textBox235.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2009174823760986D), Telerik.Reporting.Drawing.Unit.Cm(0.6826256513595581D));
            this.textBox235.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox235.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox235.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox235.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox235.Style.Font.Name = "Century Gothic";
            this.textBox235.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox235.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox235.StyleName = "Normal.TableBody";
            // ParkedTime sits at column index 5.
            this.textBox235.Value = "= Fields.ParkedTime";
            // 
            // panelEmailWorking
            // 
            this.panelEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtEmailWorkingDescription,
            this.txtEmailWorkingTitle,
            this.shape26,
            this.tblEmailWorking});
            // The working panel starts at 7.283 in and is 4.3526 cm (about 1.714 in) tall. It ends
            // near 8.997 in, just above the completed panel at 9.094 in.
            this.panelEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0D), Telerik.Reporting.Drawing.Unit.Inch(7.283465385437012D));
            this.panelEmailWorking.Name = "panelEmailWorking";
            this.panelEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.352631568908691D));
            // 
            // txtEmailWorkingDescription
            // 
            this.txtEmailWorkingDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtEmailWorkingDescription.Name = "txtEmailWorkingDescription";
            this.txtEmailWorkingDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtEmailWorkingDescription.Style.Font.Name = "Century Gothic";
            this.txtEmailWorkingDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            // Same HTML wrapping as the summary description; the inner 9pt span sets the text
            // size.
            this.txtEmailWorkingDescription.Value = @"<span style=""font-size: 13px""><span style=""font-size: 9pt"">Email working section description</span></span>";
            // 
            // txtEmailWorkingTitle
            // 
            this.txtEmailWorkingTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtEmailWorkingTitle.Name = "txtEmailWorkingTitle";
            this.txtEmailWorkingTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtEmailWorkingTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtEmailWorkingTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtEmailWorkingTitle.Style.Font.Strikeout = false;
            this.txtEmailWorkingTitle.Style.Font.Underline = false;
            this.txtEmailWorkingTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Title, divider and description use the same offsets as in the summary panel. Only
            // the table position differs: 2.15 cm here versus 2.4 cm there.
            this.txtEmailWorkingTitle.Value = "Working on Email";
            // 
            // shape26
            // 
            this.shape26.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape26.Name = "shape26";
            this.shape26.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape26.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape26.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape26.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblEmailWorking
            // 
            this.tblEmailWorking.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailWorkingTableData"));
            // Rows come from EmailWorkingTableData on the current data item. The three columns
            // total 19.2138 cm (10.5893 + 4.8465 + 3.7780), equal to the table width set below.
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(10.589349746704102D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(4.846489906311035D)));
            this.tblEmailWorking.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D)));
            this.tblEmailWorking.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D)));
            // Body cells in column order: Mailbox, TotalInbox, TotalParked.
            this.tblEmailWorking.Body.SetCellContent(0, 0, this.textBox208);
            this.tblEmailWorking.Body.SetCellContent(0, 1, this.textBox212);
            this.tblEmailWorking.Body.SetCellContent(0, 2, this.textBox210);
            // Headers textBox217, textBox219 and textBox211 head columns 0, 1 and 2, in the order
            // their groups are added.
            tableGroup44.ReportItem = this.textBox217;
            tableGroup45.Name = "group2";
            tableGroup45.ReportItem = this.textBox219;
            tableGroup46.Name = "group24";
            tableGroup46.ReportItem = this.textBox211;
            this.tblEmailWorking.ColumnGroups.Add(tableGroup44);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup45);
            this.tblEmailWorking.ColumnGroups.Add(tableGroup46);
            // As with the summary table, the binding supplies the rows; this null only clears the
            // direct value.
            this.tblEmailWorking.DataSource = null;
            this.tblEmailWorking.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox208,
            this.textBox212,
            this.textBox210,
            this.textBox217,
            this.textBox219,
            this.textBox211});
            this.tblEmailWorking.KeepTogether = false;
            // Starts 2.1526 cm down. With a height of 1.4446 cm it ends at 3.5972 cm, inside the
            // 4.3526 cm panel.
            this.tblEmailWorking.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.08686032891273499D), Telerik.Reporting.Drawing.Unit.Cm(2.1526334285736084D));
            this.tblEmailWorking.Name = "tblEmailWorking";
            this.tblEmailWorking.NoDataMessage = "";
            this.tblEmailWorking.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblEmailWorking.NoDataStyle.Font.Name = "Century Gothic";
            this.tblEmailWorking.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblEmailWorking.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblEmailWorking.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Same Detail pattern as the summary table: the null grouping repeats the body row
            // once per record in EmailWorkingTableData.
            tableGroup47.Name = "group1";
            tableGroup48.ChildGroups.Add(tableGroup47);
            tableGroup48.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup48.Name = "Detail";
            this.tblEmailWorking.RowGroups.Add(tableGroup48);
            this.tblEmailWorking.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.21384048461914D), Telerik.Reporting.Drawing.Unit.Cm(1.4446254968643188D));
            this.tblEmailWorking.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblEmailWorking.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblEmailWorking.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblEmailWorking.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblEmailWorking.Style.Font.Name = "Century Gothic";
            this.tblEmailWorking.StyleName = "Normal.TableNormal";
            // Rows whose IsTotal equals "True" are bold. The rule is shared by all three body
            // cells, so a total row is bold across its width and other rows keep normal weight.
            formattingRule39.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", FilterOperator.Equal, "True"));
            formattingRule39.Style.Font.Bold = true;
            this.textBox208.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule39});
            this.textBox208.Name = "textBox208";
            this.textBox208.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(10.589350700378418D), Telerik.Reporting.Drawing.Unit.Cm(0.6826253533363342D));
            this.textBox208.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox208.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox208.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox208.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox208.Style.Font.Name = "Century Gothic";
            this.textBox208.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox208.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox208.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox208.StyleName = "Normal.TableBody";
            // Left aligned with 0.1 in padding, unlike the centred columns beside it; no indent
            // rule applies in this table.
            this.textBox208.Value = "= Fields.Mailbox";
            this.textBox212.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule39});
            this.textBox212.Name = "textBox212";
            this.textBox212.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(4.846489429473877D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox212.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox212.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox212.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox212.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox212.Style.Font.Name = "Century Gothic";
            this.textBox212.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox212.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox212.StyleName = "Normal.TableBody";
            // TotalInbox sits in the middle column, 4.8465 cm wide, matching its column.
            this.textBox212.Value = "= Fields.TotalInbox";
            this.textBox210.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
            formattingRule39});
            this.textBox210.Name = "textBox210";
            this.textBox210.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.7780003547668457D), Telerik.Reporting.Drawing.Unit.Cm(0.682625412940979D));
            this.textBox210.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox210.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox210.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox210.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox210.Style.Font.Name = "Century Gothic";
            this.textBox210.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.textBox210.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox210.StyleName = "Normal.TableBody";
            // TotalParked sits in the last column, 3.778 cm wide, the same as its column.
            this.textBox210.Value = "= Fields.TotalParked";
            // 
            // panelCompletedEmail
            // 
            this.panelCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.txtCompletedEmailDescription,
            this.txtCompletedEmailTitle,
            this.shape39,
            this.tblCompletedEmail});
            // This panel is offset 0.0159 in to the right, while the other two panels sit at x 0.
            // It starts at 9.094 in, after the working panel ends near 8.997 in.
            this.panelCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.015874989330768585D), Telerik.Reporting.Drawing.Unit.Inch(9.094488143920898D));
            this.panelCompletedEmail.Name = "panelCompletedEmail";
            this.panelCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Cm(4.352631568908691D));
            // 
            // txtCompletedEmailDescription
            // 
            this.txtCompletedEmailDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2381249964237213D), Telerik.Reporting.Drawing.Unit.Cm(0.9789583086967468D));
            this.txtCompletedEmailDescription.Name = "txtCompletedEmailDescription";
            this.txtCompletedEmailDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtCompletedEmailDescription.Style.Font.Name = "Century Gothic";
            this.txtCompletedEmailDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtCompletedEmailDescription.Value = @"<span style=""font-size: 13px""><span style=""font-size: 9pt"">Email working section description</span></span>";
            // 
            // txtCompletedEmailTitle
            // 
            this.txtCompletedEmailTitle.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.09375D), Telerik.Reporting.Drawing.Unit.Inch(0.0833333358168602D));
            this.txtCompletedEmailTitle.Name = "txtCompletedEmailTitle";
            this.txtCompletedEmailTitle.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.4750390052795410D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtCompletedEmailTitle.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtCompletedEmailTitle.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtCompletedEmailTitle.Style.Font.Strikeout = false;
            this.txtCompletedEmailTitle.Style.Font.Underline = false;
            this.txtCompletedEmailTitle.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            // Same heading layout as the other panels: title ending about 0.72 cm down, divider at
            // 0.762 cm, description from 0.979 cm.
            this.txtCompletedEmailTitle.Value = "Completed Email in duration";
            // 
            // shape39
            // 
            this.shape39.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.7619996666908264D));
            this.shape39.Name = "shape39";
            this.shape39.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape39.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape39.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape39.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 
            // tblCompletedEmail
            // 
            this.tblCompletedEmail.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmailCompletedInDurationTableData"));
            // Rows come from EmailCompletedInDurationTableData. The five columns sum to 19.3403 cm
            // (7.9647 + 3.1218 + 2.8780 + 2.8890 + 2.4868), equal to the table width set below.
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(7.964681148529053D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.1218338012695312D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8779900074005127D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.8890020847320557D)));
            this.tblCompletedEmail.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.4868338108062744D)));
            this.tblCompletedEmail.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826254725456238D)));
            // By column index, the body cells are textBox213, textBox373, textBox216, textBox218
            // and textBox221. textBox373 is set last but lands in column 1.
            this.tblCompletedEmail.Body.SetCellContent(0, 0, this.textBox213);
            this.tblCompletedEmail.Body.SetCellContent(0, 2, this.textBox216);
            this.tblCompletedEmail.Body.SetCellContent(0, 3, this.textBox218);
            this.tblCompletedEmail.Body.SetCellContent(0, 4, this.textBox221);
            this.tblCompletedEmail.Body.SetCellContent(0, 1, this.textBox373);
            // Headers follow column order: textBox220, textBox372, textBox222, textBox227 and
            // textBox251 for columns 0 to 4, so textBox372 heads the column holding textBox373.
            tableGroup49.ReportItem = this.textBox220;
            tableGroup50.Name = "group30";
            tableGroup50.ReportItem = this.textBox372;
            tableGroup51.Name = "group2";
            tableGroup51.ReportItem = this.textBox222;
            tableGroup52.Name = "group24";
            tableGroup52.ReportItem = this.textBox227;
            tableGroup53.Name = "group28";
            tableGroup53.ReportItem = this.textBox251;
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup49);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup50);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup51);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup52);
            this.tblCompletedEmail.ColumnGroups.Add(tableGroup53);
            // The direct data source is cleared; the binding above supplies
            // EmailCompletedInDurationTableData when the report is processed.
            this.tblCompletedEmail.DataSource = null;
            this.tblCompletedEmail.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
            this.textBox213,
            this.textBox216,
            this.textBox218,
            this.textBox221,
            this.textBox220,
            this.textBox222,
            this.textBox227,
            this.textBox251,
            this.textBox373,
            this.textBox372});
            // Same page-break setting and position as the working table: 2.1526 cm down, ending at
            // 3.5972 cm inside the 4.3526 cm panel.
            this.tblCompletedEmail.KeepTogether = false;
            this.tblCompletedEmail.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.08686032891273499D), Telerik.Reporting.Drawing.Unit.Cm(2.1526334285736084D));
            this.tblCompletedEmail.Name = "tblCompletedEmail";
            this.tblCompletedEmail.NoDataMessage = "";
            this.tblCompletedEmail.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCompletedEmail.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblCompletedEmail.NoDataStyle.Font.Name = "Century Gothic";
            this.tblCompletedEmail.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblCompletedEmail.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblCompletedEmail.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // A Detail row group with a null grouping repeats the single body row once per record.
            tableGroup54.Name = "group1";
            tableGroup55.ChildGroups.Add(tableGroup54);
            tableGroup55.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup55.Name = "Detail";
            this.tblCompletedEmail.RowGroups.Add(tableGroup55);
            // 1.4446 cm tall, again the 0.6826 cm body row plus a 0.762 cm header row.
            this.tblCompletedEmail.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.340341567993164D), Telerik.Reporting.Drawing.Unit.Cm(1.4446256160736084D));
            this.tblCompletedEmail.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblCompletedEmail.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblCompletedEmail.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblCompletedEmail.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblCompletedEmail.Style.Font.Name = "Century Gothic";
            // Same outer border, font and style name as the other two tables; only the bottom edge
            // draws a light grey line.
            this.tblCompletedEmail.StyleName = "Normal.TableNormal";

        }

        #endregion
    }
}
