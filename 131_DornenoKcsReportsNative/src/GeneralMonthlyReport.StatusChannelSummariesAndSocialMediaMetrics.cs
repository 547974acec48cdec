#pragma warning disable 1591

namespace Dorneno.Kcs.Reports.Native {
    #region Module Report Functions
    
    public partial class GeneralMonthlyReport : Telerik.Reporting.Report {
        /// <summary>
        /// Each this.-prefixed item is used without a null check, so calling this before those
        /// items exist throws NullReferenceException. The method only wires objects together and
        /// computes nothing. Groups are plain references, so a group can be finished after it is
        /// handed to a graph or table, as tableGroup28 gets its name before its header and
        /// tableGroup35 gets its child after.
        /// </summary>
        private void InitializeStatusChannelSummariesAndSocialMediaMetrics() {
            // The graph groups come in two pairs, the 90 pair for the graph and the 91 pair for
            // its bar series. The two scales become the chart's axis scales. Each local reaches
            // the report only through the collection or property it is assigned to further down.
            Telerik.Reporting.GraphGroup categoryGroup90 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup90 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphTitle graphTitle8 = new Telerik.Reporting.GraphTitle();
            Telerik.Reporting.NumericalScale numericalScale9 = new Telerik.Reporting.NumericalScale();
            Telerik.Reporting.CategoryScale categoryScale9 = new Telerik.Reporting.CategoryScale();
            Telerik.Reporting.GraphGroup categoryGroup91 = new Telerik.Reporting.GraphGroup();
            Telerik.Reporting.GraphGroup graphGroup91 = new Telerik.Reporting.GraphGroup();
            // tableGroup27 to tableGroup34 become the eight column headers of the status table and
            // tableGroup35 and tableGroup36 its detail row groups. tableGroup37 to tableGroup46
            // become the ten column headers of the channel table and tableGroup47 and tableGroup48
            // its detail row groups.
            Telerik.Reporting.TableGroup tableGroup27 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup28 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup29 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup30 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup31 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup32 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup33 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup34 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup35 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup36 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup37 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup38 = new Telerik.Reporting.TableGroup();
            // One rule object is shared by all eight status-table body cells, so a single filter
            // decides whether a whole row is bold.
            Telerik.Reporting.Drawing.FormattingRule formattingRule2 = new Telerik.Reporting.Drawing.FormattingRule();
            Telerik.Reporting.TableGroup tableGroup39 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup40 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup41 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup42 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup43 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup44 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup45 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup46 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup47 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup48 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup49 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup50 = new Telerik.Reporting.TableGroup();
            Telerik.Reporting.TableGroup tableGroup51 = new Telerik.Reporting.TableGroup();
            // The binding makes the chart read the SocialMediaContactsMetric collection from the
            // current data item of its enclosing scope at render time. The null assigned to
            // DataSource a few lines down is only the design-time value that the binding replaces.
            this.graph1.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.SocialMediaContactsMetric"));
            // This category group has no grouping expression, so every record falls into one
            // category. On the category-scaled radial axis that gives a single ring, which all the
            // series slices share.
            categoryGroup90.Name = "ctgGrpPhoneChannel";
            this.graph1.CategoryGroups.Add(categoryGroup90);
            // Polar coordinates combined with the Stacked100 bar series set further down turn the
            // bars into pie slices. The angle carries the numbers and the radius carries the one
            // category.
            this.graph1.CoordinateSystems.Add(this.polarCoordinateSystem15);
            this.graph1.DataSource = null;
            // A zero-width border leaves the LightGray colour with no visible outline around the
            // legend. The plot area further down uses the same pair.
            this.graph1.Legend.Style.LineColor = System.Drawing.Color.LightGray;
            this.graph1.Legend.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // The position is measured in the chart's container. The 13.26 cm left offset plus the
            // 6.03 cm width set below puts the right edge at about 19.29 cm.
            this.graph1.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(13.260738372802734D), Telerik.Reporting.Drawing.Unit.Cm(14.73749828338623D));
            this.graph1.Name = "graph1";
            this.graph1.NoDataMessage = "";
            this.graph1.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.graph1.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.graph1.NoDataStyle.Font.Name = "Century Gothic";
            this.graph1.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.graph1.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.graph1.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.graph1.PlotAreaStyle.LineColor = System.Drawing.Color.LightGray;
            this.graph1.PlotAreaStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            // barSeries17 is the only series added, so every slice comes from it. Its own groups,
            // coordinate system and fields are set after the axes below.
            this.graph1.Series.Add(this.barSeries17);
            // Grouping on Period splits the records into one series per distinct Period value.
            // Each series becomes its own slice and its own legend entry.
            graphGroup90.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup90.Name = "srsGrpPhoneChannel";
            this.graph1.SeriesGroups.Add(graphGroup90);
            // The box is 6.03 by 4.77 cm, and the 10 px padding on each side below comes out of
            // that box before the plot area is drawn.
            this.graph1.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(6.027390480041504D), Telerik.Reporting.Drawing.Unit.Cm(4.768874168395996D));
            this.graph1.Style.Font.Name = "Century Gothic";
            this.graph1.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.graph1.Style.Padding.Bottom = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Right = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            this.graph1.Style.Padding.Top = Telerik.Reporting.Drawing.Unit.Pixel(10D);
            // The title sits on the right but is hidden, so its Text never shows. If Visible is
            // turned on, that Text value renders beside the chart.
            graphTitle8.Position = Telerik.Reporting.GraphItemPosition.Right;
            graphTitle8.Style.LineColor = System.Drawing.Color.LightGray;
            graphTitle8.Style.LineWidth = Telerik.Reporting.Drawing.Unit.Inch(0D);
            graphTitle8.Style.Visible = false;
            graphTitle8.Text = "graph2";
            this.graph1.Titles.Add(graphTitle8);
            // The angular axis takes the numerical scale, so values are measured around the
            // circle. The radial axis takes the category scale, which holds the single category.
            this.polarCoordinateSystem15.AngularAxis = this.graphAxis76;
            this.polarCoordinateSystem15.Name = "polarCoordinateSystem3";
            this.polarCoordinateSystem15.RadialAxis = this.graphAxis77;
            this.graphAxis76.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis76.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis76.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis76.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis76.MinorGridLineStyle.Visible = false;
            this.graphAxis76.Name = "GraphAxis2";
            this.graphAxis76.Scale = numericalScale9;
            // Hiding this axis, and the radial one below, leaves a bare circle. Readers get the
            // numbers from the data point labels and the Period names from the legend.
            this.graphAxis76.Style.Visible = false;
            this.graphAxis77.MajorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis77.MajorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis77.MinorGridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.graphAxis77.MinorGridLineStyle.LineWidth = Telerik.Reporting.Drawing.Unit.Pixel(1D);
            this.graphAxis77.MinorGridLineStyle.Visible = false;
            this.graphAxis77.Name = "GraphAxis1";
            // A spacing slot count of zero leaves no empty slot around the single category, so the
            // ring is not inset from the edge of the plot area.
            categoryScale9.SpacingSlotCount = 0D;
            this.graphAxis77.Scale = categoryScale9;
            this.graphAxis77.Style.Visible = false;
            // Stacked100 turns each Period's Value into its share of the category total. With two
            // periods valued 30 and 10, the slices cover 75% and 25% of the circle.
            this.barSeries17.ArrangeMode = Telerik.Reporting.GraphSeriesArrangeMode.Stacked100;
            // The series gets its own group objects, and their names and Period grouping repeat
            // the graph-level pair. A change to the grouping has to be made in both pairs to keep
            // the series and the graph's groups in step.
            categoryGroup91.Name = "ctgGrpPhoneChannel";
            this.barSeries17.CategoryGroup = categoryGroup91;
            this.barSeries17.CoordinateSystem = this.polarCoordinateSystem15;
            // Slices are labelled with the raw Value, not the percentage. In the example above,
            // the labels read 30 and 10 while the slices span 75% and 25%.
            this.barSeries17.DataPointLabel = "= Fields.Value";
            // Legend entries show the Period, the same expression the series is grouped on, so
            // each legend colour matches exactly one slice.
            this.barSeries17.LegendItem.Value = "= Fields.Period";
            graphGroup91.Groupings.Add(new Telerik.Reporting.Grouping("= Fields.Period"));
            graphGroup91.Name = "srsGrpPhoneChannel";
            this.barSeries17.SeriesGroup = graphGroup91;
            // In these polar coordinates X feeds the angular, numerical axis, which is why Value
            // goes here.
            this.barSeries17.X = "= Fields.Value";
            // Twenty-four items go into the panel: six blocks, each made of a title, a
            // description, a horizontal line and a table. Their locations are measured from the
            // panel's top-left corner. This method sets layout and style only for the status and
            // channel blocks among them.
            this.panelEmployeeProductivitySummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.txtStatusWiseEmployeeSummary,
                        this.txtStatusWiseEmployeeDescription,
                        this.tblStatusWiseEmployeeSummary,
                        this.shape29,
                        this.txtChannelWiseEmployeeSummary,
                        this.shape30,
                        this.txtChannelWiseEmployeeDescription,
                        this.tblChannelWiseEmployeeSummary,
                        this.txtEmailWiseEmployeeTitle,
                        this.txtEmailWiseEmployeeDescription,
                        this.shape31,
                        this.tblEmailWiseEmployeeSummary,
                        this.txtLetterWiseEmployeeSummaryTitle,
                        this.shape32,
                        this.txtLetterWiseEmployeeSummaryDescription,
                        this.tblLetterWiseEmployeeSummary,
                        this.txtPhoneWiseEmployeeSummaryTitle,
                        this.txtPhoneWiseEmployeeSummaryDescription,
                        this.shape34,
                        this.tblPhoneWiseEmployeeSummary,
                        this.txtEmployeeEmailHandlingTitle,
                        this.txtEmployeeEmailHandlingDescription,
                        this.shape40,
                        this.tblEmployeeEmailHandling});
            // The 294.7 cm vertical offset and the 25.6 cm height set below are in the coordinates
            // of the panel's parent. The height has to hold all six blocks.
            this.panelEmployeeProductivitySummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.04421435296535492D), Telerik.Reporting.Drawing.Unit.Cm(294.70001220703125D));
            this.panelEmployeeProductivitySummary.Name = "panelEmployeeProductivitySummary";
            // The panel is 20.006 cm wide, and both tables here end inside it. The status table
            // ends at 0 + 19.381 cm, and the channel table at 0.048 + 19.850 = 19.898 cm.
            this.panelEmployeeProductivitySummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(20.006139755249023D), Telerik.Reporting.Drawing.Unit.Cm(25.599994659423828D));
            // The title is placed in inches. 0.1575 in is 0.40 cm down and the 0.2 in height is
            // 0.508 cm, so the text box ends at about 0.908 cm, just above the line at 0.929 cm.
            this.txtStatusWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.07702433317899704D), Telerik.Reporting.Drawing.Unit.Inch(0.15747883915901184D));
            this.txtStatusWiseEmployeeSummary.Name = "txtStatusWiseEmployeeSummary";
            this.txtStatusWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            // The same RGB triple is used for both lines and for the channel title. Change all
            // four together to keep each title and its line in one colour.
            this.txtStatusWiseEmployeeSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtStatusWiseEmployeeSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtStatusWiseEmployeeSummary.Style.Font.Strikeout = false;
            this.txtStatusWiseEmployeeSummary.Style.Font.Underline = false;
            // Bottom alignment keeps the 14 pt text against the line just below it, whatever the
            // font's actual height.
            this.txtStatusWiseEmployeeSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtStatusWiseEmployeeSummary.Value = "Status-wise employee\'s summary";
            // The description starts at 1.183 cm and is 1.016 cm tall, so it ends at about 2.199
            // cm. That clears the table, which starts at 2.453 cm.
            this.txtStatusWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.19564180076122284D), Telerik.Reporting.Drawing.Unit.Cm(1.1831629276275635D));
            this.txtStatusWiseEmployeeDescription.Name = "txtStatusWiseEmployeeDescription";
            this.txtStatusWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtStatusWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtStatusWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtStatusWiseEmployeeDescription.Value = "Status-wise employee\'s summary description";
            // This is bound like the chart: each record of EmployeeStatusWiseSummary becomes one
            // body row. The later null on DataSource is again only the design-time value.
            this.tblStatusWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeStatusWiseSummary"));
            // The eight column widths add up to the 19.381 cm table width set below: 3.266 + 3.005
            // + 2.366 + 2.150 + 2.271 + 2.007 + 2.000 + 2.317. Each body cell further down is
            // sized to its column's width.
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2656939029693604D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.004990339279175D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.3656582832336426D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.149554491043091D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.271263599395752D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.006682872772217D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.9999984502792358D)));
            this.tblStatusWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.317499876022339D)));
            // There is one body row, 0.683 cm tall. The table's design height of 1.445 cm leaves
            // 0.762 cm for the header row above it.
            this.tblStatusWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D)));
            // The cells are assigned out of order, so the column index decides where each one
            // lands. Column 0 is EmployeeName, 1 is LoginTime, 2 to 6 are Column1 to Column5, and
            // 7 is Unknown.
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox255);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox257);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox260);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox261);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox262);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox263);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox264);
            this.tblStatusWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox250);
            // Each column group carries one header text box in its ReportItem. The eight groups
            // match the eight body columns, and the order they are added in decides which header
            // sits above which column.
            tableGroup27.ReportItem = this.textBox266;
            tableGroup28.Name = "group3";
            tableGroup28.ReportItem = this.textBox267;
            tableGroup29.ReportItem = this.textBox270;
            tableGroup30.Name = "group11";
            tableGroup30.ReportItem = this.textBox271;
            tableGroup31.Name = "group10";
            tableGroup31.ReportItem = this.textBox272;
            tableGroup32.Name = "group9";
            tableGroup32.ReportItem = this.textBox273;
            tableGroup33.Name = "group19";
            tableGroup33.ReportItem = this.textBox274;
            tableGroup34.Name = "group23";
            tableGroup34.ReportItem = this.textBox258;
            // The add order sets the headers from left to right. tableGroup27 heads column 0 with
            // EmployeeName, tableGroup28 heads column 1 with LoginTime, and so on up to
            // tableGroup34 over column 7.
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup27);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup28);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup29);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup30);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup31);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup32);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup33);
            this.tblStatusWiseEmployeeSummary.ColumnGroups.Add(tableGroup34);
            // Headers repeat on every page the table spans. This pairs with KeepTogether set to
            // false below, which lets the rows break across pages.
            this.tblStatusWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblStatusWiseEmployeeSummary.DataSource = null;
            // Items lists all sixteen text boxes: the eight body cells and the eight headers. The
            // same boxes are placed in cells through SetCellContent and through the column groups'
            // ReportItem.
            this.tblStatusWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox255,
                        this.textBox257,
                        this.textBox260,
                        this.textBox261,
                        this.textBox262,
                        this.textBox263,
                        this.textBox264,
                        this.textBox250,
                        this.textBox266,
                        this.textBox267,
                        this.textBox270,
                        this.textBox271,
                        this.textBox272,
                        this.textBox273,
                        this.textBox274,
                        this.textBox258});
            // With KeepTogether off, a long table can start on the current page and continue on
            // the next instead of moving down as one whole block.
            this.tblStatusWiseEmployeeSummary.KeepTogether = false;
            // At design size the table spans 2.453 to 3.898 cm, about 1.1 cm above the channel
            // title at 5.0 cm. At render time it gains one 0.683 cm row for each record beyond the
            // first.
            this.tblStatusWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(2.453162908554077D));
            this.tblStatusWiseEmployeeSummary.Name = "tblStatusWiseEmployeeSummary";
            this.tblStatusWiseEmployeeSummary.NoDataMessage = "";
            this.tblStatusWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblStatusWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblStatusWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblStatusWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // Grouping(null) makes tableGroup35 the detail group, so it produces one instance per
            // record. tableGroup36 is its child, the row level that the body cells repeat in.
            tableGroup36.Name = "group1";
            tableGroup35.ChildGroups.Add(tableGroup36);
            tableGroup35.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup35.Name = "Detail";
            this.tblStatusWiseEmployeeSummary.RowGroups.Add(tableGroup35);
            // The width of 19.381 cm equals the sum of the column widths. The height of 1.445 cm
            // is the 0.762 cm header row plus the 0.683 cm body row.
            this.tblStatusWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.3813419342041D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            // The table's own borders match its cells: a LightGray solid bottom edge, with every
            // other edge set to None and a transparent colour.
            this.tblStatusWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblStatusWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblStatusWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblStatusWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblStatusWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // StyleName selects named styles from the report's style sheet. The explicit Style
            // values set on the table and on each cell are set in addition to that name.
            this.tblStatusWiseEmployeeSummary.StyleName = "Normal.TableNormal";
            // The filter compares IsTotal with the string True. A record where the two are equal
            // renders bold in all eight status cells, and every other record keeps the regular
            // weight.
            formattingRule2.Filters.Add(new Telerik.Reporting.Filter("=Fields.IsTotal", Telerik.Reporting.FilterOperator.Equal, "True"));
            formattingRule2.Style.Font.Bold = true;
            // The same rule object goes on each status cell, so editing formattingRule2 changes
            // the total-row look across the whole table.
            this.textBox255.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox255.Name = "textBox255";
            // The width of 3.266 cm matches column 0 and the height of 0.683 cm matches the body
            // row. Every status cell repeats this match with its own column, so keep the two equal
            // when changing either one.
            this.textBox255.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.2656941413879395D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            // Only a LightGray bottom border is drawn, which gives one thin rule under each
            // repeated row. The other edges stay invisible.
            this.textBox255.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox255.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox255.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox255.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox255.Style.Font.Name = "Century Gothic";
            // A 0.1 inch left padding with left alignment indents every value the same distance
            // from its column edge, numbers included.
            this.textBox255.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox255.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox255.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox255.StyleName = "Normal.TableBody";
            this.textBox255.Value = "= Fields.EmployeeName";
            this.textBox257.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox257.Name = "textBox257";
            this.textBox257.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.365656614303589D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox257.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox257.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox257.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox257.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox257.Style.Font.Name = "Century Gothic";
            this.textBox257.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox257.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox257.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox257.StyleName = "Normal.TableBody";
            // textBox257 sits in column 2 because its SetCellContent index is 2. LoginTime, in
            // textBox260, fills column 1 between it and the name.
            this.textBox257.Value = "= Fields.Column1";
            this.textBox260.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox260.Name = "textBox260";
            this.textBox260.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(3.004988670349121D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox260.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox260.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox260.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox260.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox260.Style.Font.Name = "Century Gothic";
            this.textBox260.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox260.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox260.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox260.StyleName = "Normal.TableBody";
            // LoginTime is shown as the field arrives; no format string is set here, so its text
            // depends on the value's own conversion.
            this.textBox260.Value = "= Fields.LoginTime";
            this.textBox261.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox261.Name = "textBox261";
            this.textBox261.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.006682872772217D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox261.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox261.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox261.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox261.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox261.Style.Font.Name = "Century Gothic";
            this.textBox261.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox261.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox261.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox261.StyleName = "Normal.TableBody";
            this.textBox261.Value = "= Fields.Column4";
            this.textBox262.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox262.Name = "textBox262";
            this.textBox262.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.2712628841400146D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox262.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox262.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox262.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox262.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox262.Style.Font.Name = "Century Gothic";
            this.textBox262.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox262.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox262.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox262.StyleName = "Normal.TableBody";
            this.textBox262.Value = "= Fields.Column3";
            this.textBox263.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox263.Name = "textBox263";
            this.textBox263.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.1495537757873535D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox263.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox263.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox263.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox263.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox263.Style.Font.Name = "Century Gothic";
            this.textBox263.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox263.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox263.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox263.StyleName = "Normal.TableBody";
            this.textBox263.Value = "= Fields.Column2";
            this.textBox264.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox264.Name = "textBox264";
            this.textBox264.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(1.9999985694885254D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox264.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox264.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox264.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox264.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox264.Style.Font.Name = "Century Gothic";
            this.textBox264.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox264.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox264.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox264.StyleName = "Normal.TableBody";
            this.textBox264.Value = "= Fields.Column5";
            this.textBox250.ConditionalFormatting.AddRange(new Telerik.Reporting.Drawing.FormattingRule[] {
                        formattingRule2});
            this.textBox250.Name = "textBox250";
            this.textBox250.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(2.317499876022339D), Telerik.Reporting.Drawing.Unit.Cm(0.6826252937316895D));
            this.textBox250.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.textBox250.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.textBox250.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.textBox250.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.textBox250.Style.Font.Name = "Century Gothic";
            this.textBox250.Style.Padding.Left = Telerik.Reporting.Drawing.Unit.Inch(0.10000000149011612D);
            this.textBox250.Style.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Left;
            this.textBox250.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            this.textBox250.StyleName = "Normal.TableBody";
            // Column 7 shows the field named Unknown and is styled the same as the numbered
            // columns.
            this.textBox250.Value = "= Fields.Unknown";
            // The line sits 0.929 cm down and spans the 19.558 cm box under the status title,
            // drawn east to west. Style.Color gives it the title's RGB value, and AppWorkspace is
            // the background colour.
            this.shape29.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0D), Telerik.Reporting.Drawing.Unit.Cm(0.9291629195213318D));
            this.shape29.Name = "shape29";
            this.shape29.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape29.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape29.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape29.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // 1.9685 inches is 5.0 cm, so this block starts 5 cm from the panel top. Its title
            // ends at 5.508 cm and its line follows at 5.529 cm, the same spacing the status block
            // uses.
            this.txtChannelWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Inch(0.11245930939912796D), Telerik.Reporting.Drawing.Unit.Inch(1.968505859375D));
            this.txtChannelWiseEmployeeSummary.Name = "txtChannelWiseEmployeeSummary";
            this.txtChannelWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Inch(7.475039005279541D), Telerik.Reporting.Drawing.Unit.Inch(0.20000021159648895D));
            this.txtChannelWiseEmployeeSummary.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            this.txtChannelWiseEmployeeSummary.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(14D);
            this.txtChannelWiseEmployeeSummary.Style.Font.Strikeout = false;
            this.txtChannelWiseEmployeeSummary.Style.Font.Underline = false;
            this.txtChannelWiseEmployeeSummary.Style.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Bottom;
            this.txtChannelWiseEmployeeSummary.Value = "Channel-wise employee\'s summary";
            // The line is shifted 0.048 cm right of the status line, which lines it up with the
            // channel table's left offset of 0.048 cm.
            this.shape30.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.047521647065877914D), Telerik.Reporting.Drawing.Unit.Cm(5.529171466827393D));
            this.shape30.Name = "shape30";
            this.shape30.ShapeType = new Telerik.Reporting.Drawing.Shapes.LineShape(Telerik.Reporting.Drawing.Shapes.LineDirection.EW);
            this.shape30.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.558000564575195D), Telerik.Reporting.Drawing.Unit.Inch(0.07200463861227036D));
            this.shape30.Style.BackgroundColor = System.Drawing.SystemColors.AppWorkspace;
            this.shape30.Style.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(21)))), ((int)(((byte)(19)))));
            // The description spans 5.767 to 6.783 cm, leaving about 0.27 cm before the channel
            // table starts at 7.053 cm.
            this.txtChannelWiseEmployeeDescription.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.2856466472148895D), Telerik.Reporting.Drawing.Unit.Cm(5.767296314239502D));
            this.txtChannelWiseEmployeeDescription.Name = "txtChannelWiseEmployeeDescription";
            this.txtChannelWiseEmployeeDescription.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.050003051757812D), Telerik.Reporting.Drawing.Unit.Cm(1.0160002708435059D));
            this.txtChannelWiseEmployeeDescription.Style.Font.Name = "Century Gothic";
            this.txtChannelWiseEmployeeDescription.Style.Font.Size = Telerik.Reporting.Drawing.Unit.Point(9D);
            this.txtChannelWiseEmployeeDescription.Value = "Channel-wise employee\'s summary description";
            // Each record of EmployeeChannelWiseSummary becomes one body row, following the same
            // binding and null design-time pattern as the status table.
            this.tblChannelWiseEmployeeSummary.Bindings.Add(new Telerik.Reporting.Binding("DataSource", "= Fields.EmployeeChannelWiseSummary"));
            // Ten columns whose widths add up to the 19.850 cm table width set below. The first is
            // 3.205 cm and the last six are each between 1.6 and 2.0 cm.
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(3.2051689624786377D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1332733631134033D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1699492931365967D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2.1220366954803467D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(2D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.6101704835891724D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.599313735961914D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.677423119544983D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.635827660560608D)));
            this.tblChannelWiseEmployeeSummary.Body.Columns.Add(new Telerik.Reporting.TableBodyColumn(Telerik.Reporting.Drawing.Unit.Cm(1.697119951248169D)));
            // The body row is 0.683 cm tall, and the table's 1.445 cm height again leaves 0.762 cm
            // for the header row.
            this.tblChannelWiseEmployeeSummary.Body.Rows.Add(new Telerik.Reporting.TableBodyRow(Telerik.Reporting.Drawing.Unit.Cm(0.6826255917549133D)));
            // The cells are again set out of order, so the index decides placement. textBox252 is
            // at 0, textBox254 at 1, textBox253 at 2, textBox265 at 3, textBox276 at 4, textBox259
            // at 5 and textBox256 at 6. textBox268, textBox269 and textBox275 fill 7 to 9.
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 0, this.textBox252);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 2, this.textBox253);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 1, this.textBox254);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 6, this.textBox256);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 5, this.textBox259);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 3, this.textBox265);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 7, this.textBox268);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 8, this.textBox269);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 9, this.textBox275);
            this.tblChannelWiseEmployeeSummary.Body.SetCellContent(0, 4, this.textBox276);
            // Ten column groups carry textBox277 to textBox286 as headers, one per body column, in
            // the order they are added below.
            tableGroup37.ReportItem = this.textBox277;
            tableGroup38.Name = "group3";
            tableGroup38.ReportItem = this.textBox278;
            tableGroup39.ReportItem = this.textBox279;
            tableGroup40.Name = "group11";
            tableGroup40.ReportItem = this.textBox280;
            tableGroup41.Name = "group22";
            tableGroup41.ReportItem = this.textBox281;
            tableGroup42.Name = "group10";
            tableGroup42.ReportItem = this.textBox282;
            tableGroup43.Name = "group9";
            tableGroup43.ReportItem = this.textBox283;
            tableGroup44.Name = "group19";
            tableGroup44.ReportItem = this.textBox284;
            tableGroup45.Name = "group21";
            tableGroup45.ReportItem = this.textBox285;
            tableGroup46.Name = "group20";
            tableGroup46.ReportItem = this.textBox286;
            // The add order puts textBox277 over column 0 and continues left to right, ending with
            // textBox286 over column 9.
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup37);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup38);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup39);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup40);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup41);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup42);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup43);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup44);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup45);
            this.tblChannelWiseEmployeeSummary.ColumnGroups.Add(tableGroup46);
            // Headers repeat on each page the table spans, as in the status table, and
            // KeepTogether below is likewise off.
            this.tblChannelWiseEmployeeSummary.ColumnHeadersPrintOnEveryPage = true;
            this.tblChannelWiseEmployeeSummary.DataSource = null;
            // Twenty text boxes: the ten body cells and the ten headers placed above them.
            this.tblChannelWiseEmployeeSummary.Items.AddRange(new Telerik.Reporting.ReportItemBase[] {
                        this.textBox252,
                        this.textBox253,
                        this.textBox254,
                        this.textBox256,
                        this.textBox259,
                        this.textBox265,
                        this.textBox268,
                        this.textBox269,
                        this.textBox275,
                        this.textBox276,
                        this.textBox277,
                        this.textBox278,
                        this.textBox279,
                        this.textBox280,
                        this.textBox281,
                        this.textBox282,
                        this.textBox283,
                        this.textBox284,
                        this.textBox285,
                        this.textBox286});
            this.tblChannelWiseEmployeeSummary.KeepTogether = false;
            // At design size the table spans 7.053 to about 8.498 cm. It grows by one 0.683 cm row
            // for each record beyond the first.
            this.tblChannelWiseEmployeeSummary.Location = new Telerik.Reporting.Drawing.PointU(Telerik.Reporting.Drawing.Unit.Cm(0.047821853309869766D), Telerik.Reporting.Drawing.Unit.Cm(7.053150653839111D));
            this.tblChannelWiseEmployeeSummary.Name = "tblChannelWiseEmployeeSummary";
            this.tblChannelWiseEmployeeSummary.NoDataMessage = "";
            this.tblChannelWiseEmployeeSummary.NoDataStyle.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Color = System.Drawing.Color.Firebrick;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Name = "Century Gothic";
            this.tblChannelWiseEmployeeSummary.NoDataStyle.Font.Size = Telerik.Reporting.Drawing.Unit.Point(11D);
            this.tblChannelWiseEmployeeSummary.NoDataStyle.TextAlign = Telerik.Reporting.Drawing.HorizontalAlign.Center;
            this.tblChannelWiseEmployeeSummary.NoDataStyle.VerticalAlign = Telerik.Reporting.Drawing.VerticalAlign.Middle;
            // tableGroup47 repeats the status table's detail setup. Its null grouping gives one
            // row per record, and tableGroup48 is the child row level the body cells sit in.
            tableGroup48.Name = "group1";
            tableGroup47.ChildGroups.Add(tableGroup48);
            tableGroup47.Groupings.Add(new Telerik.Reporting.Grouping(null));
            tableGroup47.Name = "Detail";
            this.tblChannelWiseEmployeeSummary.RowGroups.Add(tableGroup47);
            // The width of 19.850 cm equals the sum of the ten column widths. The height is the
            // 0.762 cm header plus the 0.683 cm body row.
            this.tblChannelWiseEmployeeSummary.Size = new Telerik.Reporting.Drawing.SizeU(Telerik.Reporting.Drawing.Unit.Cm(19.850282669067383D), Telerik.Reporting.Drawing.Unit.Cm(1.444625735282898D));
            this.tblChannelWiseEmployeeSummary.Style.BorderColor.Bottom = System.Drawing.Color.LightGray;
            this.tblChannelWiseEmployeeSummary.Style.BorderColor.Default = System.Drawing.Color.Transparent;
            this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Bottom = Telerik.Reporting.Drawing.BorderType.Solid;
            this.tblChannelWiseEmployeeSummary.Style.BorderStyle.Default = Telerik.Reporting.Drawing.BorderType.None;
            this.tblChannelWiseEmployeeSummary.Style.Font.Name = "Century Gothic";
            // This uses the same named table style as the status table, so both tables take their
            // base look from the same style-sheet entry.
            this.tblChannelWiseEmployeeSummary.StyleName = "Normal.TableNormal";
        }
    }
    #endregion
}

#pragma warning restore 1591
